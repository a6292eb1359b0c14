/*
 * Defines the delay-timer setting as a number from 0 to 9999, with 2 as the default.
 */
using Tools;

namespace ComSetFunction
{
    public class DELAYTIMER : SetClass
    {
        public DELAYTIMER()
        {
            Name = "DelayTimer";
            Dflt = 2;
            Max = 9999;
            Min = 0;
            Message = "ディレイタイマ設定が範囲外です。" + "\r\n";
        }
    }
}
