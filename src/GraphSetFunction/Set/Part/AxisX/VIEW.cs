/*
 * X-axis part named "View" with default 600, Max 86400 and Min 60 on SetClass fields.
 */
using Tools;

namespace GraphSetFunction.Set.Part.AxisX
{
    public class VIEW : SetClass
    {
        public VIEW()
        {
            Name = "View";
            Dflt = 600;
            Max = 86400;
            Min = 60;
            Message = "Ｘ軸 表示範囲設定が範囲外です。\r\n";
        }
    }
}
