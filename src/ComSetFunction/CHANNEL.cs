/*
 * Defines the channel setting as indices 0 to 7, labelled CH1 to CH8, with CH1 as the default.
 */
using System.Collections.Generic;
using Tools;

namespace ComSetFunction
{
    public class CHANNEL : SetClass
    {
        /* 通信ﾁｬﾝﾈﾙ列挙 */
        public const int CH1 = 0x00;
        public const int CH2 = 0x01;
        public const int CH3 = 0x02;
        public const int CH4 = 0x03;
        public const int CH5 = 0x04;
        public const int CH6 = 0x05;
        public const int CH7 = 0x06;
        public const int CH8 = 0x07;


        public CHANNEL()
        {
            Name = "Channel";
            Dflt = CH1;
            // The range 0 to 7 matches the eight COMCH entries that COMSET builds, since
            // COMSET.CHSIZE is 8.
            Max = CH8;
            Min = CH1;
            Message = "チャンネル設定が範囲外です。" + "\r\n";
            List = new string[] { "CH1", "CH2", "CH3", "CH4", "CH5", "CH6", "CH7", "CH8" };
        }
    }
}
