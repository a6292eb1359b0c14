/*
 * Row-count setting with a default of 20 and an allowed range of 5 to 50.
 */
namespace Analyzer.Set
{
    public class ROW : Tools.SetClass
    {
        public ROW()
        {
            Name = "Row";
            Dflt = 20;
            Max = 50;
            Min = 5;
            Message = "行数設定が範囲外です。\r\n";
        }
    }
}
