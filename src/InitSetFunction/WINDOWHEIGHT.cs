/*
 * Declares the window height setting, which starts at 509 and whose Min and Max span the whole int
 * range.
 */
using Tools;

namespace InitSetFunction
{
    public class WINDOWHEIGHT : SetClass
    {
        public WINDOWHEIGHT()
        {
            Name = "WindowHeight";
            Dflt = 509;
            Max = int.MaxValue;
            Min = int.MinValue;
            Message = "高さ設定が範囲外です。\r\n";
        }
    }
}
