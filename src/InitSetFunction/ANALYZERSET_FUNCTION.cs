/*
 * Declares the analyzer on/off switch as an integer setting limited to 0..1 that starts OFF, with
 * its out-of-range message.
 */
using Tools;

namespace InitSetFunction
{
    public class ANALYZERSET_FUNCTION : SetClass
    {
        public const int OFF = 0;
        public const int ON = 1;

        public ANALYZERSET_FUNCTION()
        {
            Name = "Analyzer";
            Dflt = OFF;
            Max = 1;
            Min = 0;
            Message = "プロトコルアナライザ機能設定が範囲外です。\r\n";
        }
    }
}
