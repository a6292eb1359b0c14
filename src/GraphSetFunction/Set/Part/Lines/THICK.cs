/*
 * Line part named "Thick" with default 1, Max 5 and Min 1.
 */
using Tools;

namespace GraphSetFunction.Set.Part.Lines
{
    public class THICK : SetClass
    {
        public THICK()
        {
            Name = "Thick";
            Dflt = 1;
            Max = 5;
            Min = 1;
            Message = "線太さ設定が範囲外です。\r\n";
        }
    }
}
