/*
 * Two-state timer-display setting stored as OFF = 0 or ON = 1, matching the two List entries by
 * index.
 */
namespace Analyzer.Set
{
    public class INTERVALTIME : Tools.SetClass
    {
        public const int OFF = 0;
        public const int ON = 1;
        public INTERVALTIME()
        {
            Name = "Timer";
            Dflt = OFF;
            Max = ON;
            Min = OFF;
            Message = "タイマー表示設定が範囲外です。\r\n";
            List = new string[] { "無し", "有り" };
        }
    }
}
