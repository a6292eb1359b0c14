/*
 * Declares the window style setting, 0 for fixed and 1 for sizable, starting fixed; List holds one
 * display label per value, indexed by value.
 */
using Tools;

namespace InitSetFunction
{
    public class WINDOWSTYLE : SetClass
    {
        public const int FIXED = 0;
        public const int SIZABLE = 1;

        public WINDOWSTYLE()
        {
            Name = "WindowStyle";
            Dflt = FIXED;
            Max = 1;
            Min = 0;
            Message = "ウインドスタイル設定が範囲外です。\r\n";
            List = new string[] { "固定", "可変" };
        }
    }
}
