/*
 * Y-axis part named "Index" with default 20, Max 100 and Min 1.
 */
using Tools;

namespace GraphSetFunction.Set.Part.AxisY
{
    public class INDEX : SetClass
    {
        public INDEX()
        {
            Name = "Index";
            Dflt = 20;
            Max = 100;
            Min = 1;
            Message = "目盛数設定が範囲外です。\r\n";
        }
    }
}
