/*
 * Column-count setting with a default of 60 and an allowed range of 20 to 100.
 */
namespace Analyzer.Set
{
    public class COLUMN : Tools.SetClass
    {
        public COLUMN()
        {
            Name = "Column";
            Dflt = 60;
            Max = 100;
            Min = 20;
            Message = "文字数設定が範囲外です。\r\n";
        }
    }
}
