/*
 * Defines the BCC setting as 0 for off and 1 for on, with on as the default and the labels "off"
 * and "on" at those indices.
 */
using System.Collections.Generic;
using Tools;

namespace ComSetFunction
{
    public class BCCFUNC : SetClass
    {
        /* BCC列挙 */
        public const int OFF = 0x00;
        public const int ON = 0x01;
        public BCCFUNC()
        {
            Name = "BccFunc";
            Dflt = ON;
            Max = ON;
            Min = OFF;
            Message = "ＢＣＣ設定が範囲外です。" + "\r\n";
            List = new string[] { "off", "on" };
        }
    }
}
