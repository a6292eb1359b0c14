/*
 * Defines the baud-rate setting as codes 0 to 8, for 1200 to 115200 bps, with 9600 as the default;
 * each code matches the same position in TBL.BaudRate.
 */
using System.Collections.Generic;
using Tools;

namespace ComSetFunction
{
    public class BAUDRATE : SetClass
    {
        /* 通信速度列挙 */
        public const int _1200 = 0x00;
        public const int _2400 = 0x01;
        public const int _4800 = 0x02;
        public const int _9600 = 0x03;
        public const int _19200 = 0x04;
        public const int _38400 = 0x05;
        public const int _57600 = 0x06;
        public const int _76800 = 0x07;
        public const int _115200 = 0x08;


        public BAUDRATE()
        {
            Name = "BaudRate";
            Dflt = _9600;
            Max = _115200;
            Min = _1200;
            Message = "通信速度設定が範囲外です。" + "\r\n";
            // The labels are indexed by the codes above, e.g. _9600 = 3 gives "9600bps".
            List = new string[] { "1200bps", "2400bps", "4800bps", "9600bps", "19200bps", "38400bps", "57600bps", "76800bps", "115200bps" };
        }
    }
}
