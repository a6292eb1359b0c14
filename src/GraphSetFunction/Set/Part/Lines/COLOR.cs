/*
 * Line part named "Color"; Max and Min span the whole int range, and the default is -1.
 */
using Tools;
namespace GraphSetFunction.Set.Part.Lines
{
    public class COLOR : SetClass
    {
        public COLOR()
        {
            Name = "Color";
            Dflt = -1;
            Max = int.MaxValue;
            Min = int.MinValue;
            Message = "色設定が範囲外です。\r\n";
        }
    }
}
