/*
 * Defines the time-out timer setting as a number from 0 to 9999, with 1000 as the default.
 */
using Tools;

namespace ComSetFunction
{
    public class TIMEOUTTIMER : SetClass
    {
        public TIMEOUTTIMER()
        {
            Name = "TimeOutTimer";
            Dflt = 1000;
            Max = 9999;
            Min = 0;
            Message = "タイムアウトタイマ設定が範囲外です。" + "\r\n";
        }
    }
}
