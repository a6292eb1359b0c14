/*
 * The send text of one line, empty by default; Save accepts any string, including null or empty,
 * and always returns true.
 */
namespace SetDataFunction
{
    public class TXDATA
    {
        public string Dflt;
        public string Text;
        public string Message;

        public TXDATA()
        {
            Dflt = "";
            Text = "";
            Message = "SendDataの設定が範囲外です。\r\n";
        }

        public void Default()
        {
            Text = this.Dflt;
        }

        public bool Save(string TEXT)
        {
            Text = TEXT;
            return true;
        }
    }
}
