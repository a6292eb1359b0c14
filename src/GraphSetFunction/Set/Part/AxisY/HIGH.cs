/*
 * Y-axis part named "High" with default 10000, Max 20000000 and Min -20000000.
 */
using Tools;

namespace GraphSetFunction.Set.Part.AxisY
{
    public class HIGH : SetClass
    {
        public HIGH()
        {
            Name = "High";
            Dflt = 10000;
            Max = 20000000;
            Min = -20000000;
            Message = "上限設定が範囲外です。\r\n";
        }
    }
}
