/*
 * Defines byte order as 0 for little endian and 1 for big endian, with little endian as the
 * default and a label at each index.
 */
using System.Collections.Generic;
using Tools;

namespace ComSetFunction
{
    public class ENDIAN : SetClass
    {
        /* ｴﾝﾃﾞｨｱﾝ列挙 */
        public const int LITTLE = 0x00;
        public const int BIG = 0x01;

        public ENDIAN()
        {
            Name = "Endian";
            Dflt = LITTLE;
            Max = BIG;
            Min = LITTLE;
            Message = "ｴﾝﾃﾞｨｱﾝ設定が範囲外です。" + "\r\n";
            List = new string[] { "Little Endian", "Big Endian" };
        }
    }
}
