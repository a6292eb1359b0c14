/*
 * Y-axis part named "View" with default 1000, Max 20000000 and Min 1.
 */
using Tools;

namespace GraphSetFunction.Set.Part.AxisY
{
    public class VIEW : SetClass
    {
        public VIEW()
        {
            Name = "View";
            Dflt = 1000;
            Max = 20000000;
            Min = 1;
            Message = "表示範囲設定が範囲外です。\r\n";
        }
    }
}
