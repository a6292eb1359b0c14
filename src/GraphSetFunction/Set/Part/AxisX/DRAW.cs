/*
 * X-axis part named "Draw" with default 5, Max 20 and Min 1 set on the SetClass base fields.
 */
using Tools;

namespace GraphSetFunction.Set.Part.AxisX
{
    public class DRAW : SetClass
    {
        public DRAW()
        {
            Name = "Draw";
            Dflt = 5;
            Max = 20;
            Min = 1;
            Message = "Ｘ軸 更新周期 設定が範囲外です。\r\n";
        }
    }
}
