/*
 * Scroll-direction setting kept as an index: ROLLDN = 0 by default or ROLLUP = 1, each naming its
 * List entry.
 */
namespace Analyzer.Set
{
    public class SCRDIR : Tools.SetClass
    {
        public const int ROLLDN = 0;
        public const int ROLLUP = 1;

        public SCRDIR()
        {
            Name = "Scroll";
            Dflt = ROLLDN;
            Max = ROLLUP;
            Min = ROLLDN;
            Message = "ｽｸﾛｰﾙ方向設定が範囲外です。\r\n";
            List = new string[] { "ﾛｰﾙﾀﾞｳﾝ", "ﾛｰﾙｱｯﾌﾟ" };
        }
    }
}
