/*
 * Declares the saved-line-count logging setting, 0 to 99999, starting at 0.
 */
using Tools;

namespace InitSetFunction
{
    public class LOGSIZE : SetClass
    {
        public LOGSIZE()
        {
            Name = "LogSize";
            Dflt = 0;
            Max = 99999;
            Min = 0;
            Message = "ロギングデータ行数設定が範囲外です。\r\n";
        }
    }
}
