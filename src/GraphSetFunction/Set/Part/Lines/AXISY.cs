/*
 * Line part named "AxisY" that picks a Y axis: 0 is AXISY1, 1 is AXISY2, and the default is 0.
 */
using Tools;

namespace GraphSetFunction.Set.Part.Lines
{
    public class AXISY : SetClass
    {
        public const int AXISY1 = 0;
        public const int AXISY2 = 1;
        public AXISY()
        {
            Name = "AxisY";
            Dflt = 0;
            Max = 1;
            Min = 0;
            Message = "Ｙ軸選択設定が範囲外です。\r\n";
        }
    }
}
