/*
 * Line part named "Switch"; Min 0 and Max 1 match OFF and ON, and the default is OFF.
 */
using Tools;

namespace GraphSetFunction.Set.Part.Lines
{
    public class SWITCH : SetClass
    {
        public const int OFF = 0;
        public const int ON  = 1;
        public SWITCH()
        {
            Name = "Switch";
            Dflt = 0;
            Max  = 1;
            Min  = 0;
            Message = "Ｓｗｉｔｃｈ設定が範囲外です。\r\n";
        }
    }
}
