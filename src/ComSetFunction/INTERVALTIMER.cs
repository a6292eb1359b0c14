/*
 * Defines the interval-timer setting as a number from 0 to 9999999, with 1000 as the default.
 */
using Tools;

namespace ComSetFunction
{
    public class INTERVALTIMER : SetClass
    {
        public INTERVALTIMER()
        {
            Name = "IntervalTimer";
            Dflt = 1000;
            Max = 9999999;
            Min = 0;
            Message = "インターバルタイマ設定が範囲外です。" + "\r\n";
        }
    }
}
