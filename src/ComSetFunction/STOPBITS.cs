/*
 * Defines stop bits as 0 for one and 1 for two, with two as the default; TBL.StopBits maps the
 * same indices to One and Two.
 */
using System.Collections.Generic;
using Tools;

namespace ComSetFunction
{
    public class STOPBITS : SetClass
    {
        /* ストップビット列挙 */
        public const int BIT1 = 0x00;
        public const int BIT2 = 0x01;


        public STOPBITS()
        {
            Name = "StopBits";
            Dflt = BIT2;
            Max = BIT2;
            Min = BIT1;
            Message = "ストップビット設定が範囲外です。" + "\r\n";
            List = new string[] { "1bit", "2bit" };
        }
    }
}
