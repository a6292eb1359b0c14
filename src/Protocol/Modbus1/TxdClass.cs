/*
 * Turns hex text into a Modbus RTU frame. Each pair of characters becomes one byte, and two bytes
 * at the end are kept for the CRC, written low byte first. Check gets the CRC as text, high byte
 * first.
 */
using System;
using AppData;

namespace Protocol.Modbus1
{
    public class TxdClass
    {
        //----- public変数定義 -----//
        public string Check;

        //----- private変数定義 -----//
        private byte[] Buff;
        private CRC16Class CRC16;

        //----- public定数定義 -----//

        //----- private定数定義 -----//
        public TxdClass()
        {
            CRC16 = new CRC16Class();
        }
        /// <summary>
        /// E.g. "0103" gives two data bytes plus two CRC bytes. An odd length such as "010" rounds
        /// up to two data bytes, and the last one holds only a high nibble.
        /// </summary>
        public byte[] Converter(in string TEXT)
        {
            /* ﾊﾞｯﾌｧｻｲｽﾞ確保 + CRC16 */
            Buff = new byte[((TEXT.Length + 1) / 2) + 2];

            /* ｺｰﾄﾞ変換 */
            for (int cnt =0; cnt < TEXT.Length; cnt++)
            {
                byte P = Encode.SJisCodeToByte[TEXT[cnt]];
                if (cnt % 2 == 0)
                {
                    Buff[(cnt / 2)] = Convert.ToByte(P << 4);
                }
                else
                {
                    Buff[(cnt / 2)] |= P;
                }
            }
            UInt16 CRC16H = CRC16.Calc(Buff);
            Buff[Buff.Length - 2] = Convert.ToByte(CRC16H % 0x100);
            Buff[Buff.Length - 1] = Convert.ToByte(CRC16H / 0x100);

            /* ﾁｪｯｸﾃｷｽﾄ */
            Check = Encode.ByteToHexText[CRC16H / 0x100];
            Check += Encode.ByteToHexText[CRC16H % 0x100];

            return Buff;
        }
    }
}
