/*
 * Declares the graph-chart on/off switch as a 0..1 integer setting that starts OFF, with its
 * out-of-range message.
 */
using Tools;

namespace InitSetFunction
{
    public class GRAPHCHART : SetClass
    {
        public const int OFF = 0;
        public const int ON = 1;

        public GRAPHCHART()
        {
            Name = "GraphChart";
            Dflt = OFF;
            Max = 1;
            Min = 0;
            Message = "グラフチャート機能設定が範囲外です。\r\n";
        }
    }
}
