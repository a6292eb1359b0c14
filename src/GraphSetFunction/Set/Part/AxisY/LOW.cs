/*
 * Y-axis part named "Low" with default 0, Max 20000000 and Min -20000000.
 */
using Tools;

namespace GraphSetFunction.Set.Part.AxisY
{
    public class LOW : SetClass
    {
        public LOW()
        {
            Name = "Low";
            Dflt = 0;
            Max  = 20000000;
            Min  = -20000000;
            Message = "下限設定が範囲外です。\r\n";
        }
    }
}
