/*
 * The stored settings of one line: its on/off switch and its send text. Enabled is true only when
 * the switch is ON and the text is not empty; Default resets both.
 */
namespace SetDataFunction
{
    public class LinesClass
    {
        public SWITCH Switch;
        public TXDATA TxData;

        public LinesClass()
        {
            Switch = new SWITCH();
            TxData = new TXDATA();
        }

        public void Default()
        {
            Switch.Default();
            TxData.Default();
        }

        public bool Enabled()
        {
            bool Data = false;

            if (Switch.Data == SWITCH.ON) {
                if (TxData.Text != "") {
                    Data = true;
                }
            }
            return Data;
        }
    }
}
