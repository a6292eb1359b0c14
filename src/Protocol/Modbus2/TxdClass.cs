/*
 * Builds a Modbus ASCII frame: a ':' start, each character of the text as one byte, the LRC as two
 * characters for its high and low nibble, then CR and LF. Check gets the LRC as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AppData;

namespace Protocol.Modbus2
{
    public class TxdClass
    {
        //----- public変数定義 -----//
        public string Check;

        //----- private変数定義 -----//
        private AppData.Encode Encode;
        private List<byte> Buff;
        private LRCClass LRC;

        //----- public定数定義 -----//

        //----- private定数定義 -----//
        public TxdClass()
        {
            Encode = new AppData.Encode();
            Buff = new List<byte>();
            LRC = new LRCClass();
        }
        public byte[] Converter(in string TEXT)
        {
            /* ｺｰﾄﾞ変換 */
            byte M;
            byte P;
            // Data is two bytes longer than TEXT, and only the text positions are filled before it
            // goes to LRC.Calc.
            byte[] Data = new byte[TEXT.Length + 2];

            /* 初期化 */
            Buff.Clear();

            /* ヘッダ */
            Buff.Add((byte)':');

            /* 本体 */
            for (int cnt = 0; cnt < TEXT.Length; cnt++)
            {
                P = Convert.ToByte(TEXT[cnt]);
                Data[cnt] = P;
                Buff.Add(P);
            }

            M = LRC.Calc(Data);
            // E.g. an LRC of 0x3A adds entries 3 and then 10 of ByteToSJisCode.
            Buff.Add(Encode.ByteToSJisCode[M / 0x10]);
            Buff.Add(Encode.ByteToSJisCode[M % 0x10]);
            Buff.Add(0x0D);
            Buff.Add(0x0A);
            Check = Encode.ByteToHexText[M];
            return Buff.ToArray();
        }

    }
}
