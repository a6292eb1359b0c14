/*
 * Computes the Modbus RTU CRC-16. For each byte it XORs the byte into the low bits, then shifts
 * right eight times, XORing 0xA001 whenever a 1 bit drops out. The last two array bytes are
 * skipped, because callers reserve them for the CRC itself.
 */
using System;
using AppData;

namespace Protocol.Modbus1
{
    public class CRC16Class
    {
        //----- public変数定義 -----//

        //----- private変数定義 -----//

        //----- public定数定義 -----//

        //----- private定数定義 -----//
        public CRC16Class()
        {

        }
        public UInt16 Calc(byte[] BUFF)
        {
            // An array of two bytes or fewer returns this starting value 0xFFFF unchanged.
            UInt16 CRC16 = 0xFFFF;

            /* ｺｰﾄﾞ変換 */
            for (int cnt = 0; cnt < BUFF.Length - 2; cnt++)
            {
                CRC16 ^= Convert.ToUInt16(BUFF[cnt]);
                for (int bit = 0; bit < 8; bit++)
                {
                    if ((CRC16 & 0x01) == 0x01)
                    {
                        CRC16 >>= 1;
                        CRC16 ^= 0xA001;
                    }
                    else
                    {
                        CRC16 >>= 1;
                    }
                }
            }
            return CRC16;
        }

    }
}
