/*
 * The on/off setting of one line, named "Switch", with a range of 0 to 1 and a default of 0 (OFF).
 */
namespace SetDataFunction
{
    public class SWITCH : Tools.SetClass
    {
        public const int OFF = 0;
        public const int ON  = 1;

        public SWITCH()
        {
            Name = "Switch";
            Dflt = 0;
            Max = 1;
            Min = 0;
            Message = "選択/非選択の設定が範囲外です。\r\n";
        }
    }
}
