using System.Collections.Generic;
using Tools;

namespace ComSetFunction
{
    /// <summary>
    /// The order none, odd, even must match TBL.Parity; List follows the same order.
    /// </summary>
    public class PARITY : SetClass
    {
        /* パリティ列挙 */
        public const int NONE = 0x00;
        public const int ODD = 0x01;
        public const int EVEN = 0x02;


        public PARITY()
        {
            Name = "Parity";
            Dflt = NONE;
            Max = EVEN;
            Min = NONE;
            Message = "パリティ設定が範囲外です。" + "\r\n";
            List = new string[] { "none", "odd", "even" };
        }
    }
}
