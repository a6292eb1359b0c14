/*
 * Declares the display line-count setting, 1 to MAINCNT.LINESIZE (500) lines, starting at 20.
 */
using Tools;

namespace InitSetFunction
{
    public class LINESIZE : SetClass
    {
        public LINESIZE()
        {
            Name = "LineSize";
            Dflt = 20;
            Max = MainCntFunction.MAINCNT.LINESIZE;
            Min = 1;
            Message = "行数設定が範囲外です。\r\n";
        }
    }
}
