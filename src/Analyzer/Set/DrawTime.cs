/*
 * Update-period setting stored as an index 0 to 9 into List, so index 0 means "100ms" and index 9
 * means "1000ms".
 */
namespace Analyzer.Set
{
    public class DRAWTIME : Tools.SetClass
    {
        public DRAWTIME()
        {
            Name = "DrawTime";
            Dflt = 0;
            Max = 9;
            Min = 0;
            Message = "更新周期設定が範囲外です。\r\n";
            List = new string[] { "100ms", "200ms", "300ms", "400ms", "500ms", "600ms", "700ms", "800ms", "900ms", "1000ms" };
        }
    }
}
