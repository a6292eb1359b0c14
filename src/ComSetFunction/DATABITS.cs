/*
 * Defines data length as 0 for 7 bits and 1 for 8 bits, with 8 as the default; TBL.DataBits maps
 * the same indices to 7 and 8.
 */
using System.Collections.Generic;
using Tools;

namespace ComSetFunction
{
    public class DATABITS : SetClass
    {
        /* データ長列挙 */
        public const int BIT7 = 0x00;
        public const int BIT8 = 0x01;
        public DATABITS()
        {
            Name = "DataBits";
            Dflt = BIT8;
            Max = BIT8;
            Min = BIT7;
            Message = "データ長設定が範囲外です。" + "\r\n";
            List = new string[] { "7bit", "8bit" };
        }
    }
}
