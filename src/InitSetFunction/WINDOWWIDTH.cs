/*
 * Declares the window width setting, which starts at 502 and whose Min and Max span the whole int
 * range.
 */
using Tools;

namespace InitSetFunction
{
    public class WINDOWWIDTH : SetClass
    {
        public WINDOWWIDTH()
        {
            Name = "WindowWidth";
            Dflt = 502;
            Max = int.MaxValue;
            Min = int.MinValue;
            Message = "幅設定が範囲外です。\r\n";
        }
    }
}
