/*
 * Declares the scheduler on/off switch as an integer setting limited to 0..1 that starts OFF, with
 * its out-of-range message.
 */
using Tools;

namespace InitSetFunction
{
    public class SCHEDULER_FUNCTION : SetClass
    {
        public const int OFF = 0;
        public const int ON = 1;

        public SCHEDULER_FUNCTION()
        {
            Name = "Scheduler";
            Dflt = OFF;
            Max = 1;
            Min = 0;
            Message = "スケジューラ機能設定が範囲外です。\r\n";
        }
    }
}
