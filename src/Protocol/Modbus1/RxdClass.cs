/*
 * Builds a Modbus RTU reply from bytes that arrive in chunks. Reset must run before each reply; it
 * sets Bytes to int.MaxValue so that no frame can end before its length is known. Converter
 * appends each byte to Buff and its text form to Data. At the fourth byte it works out the frame
 * length from the function code. When Buff reaches that length, it puts the CRC of all but the
 * last two bytes into Check.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using AppData;

namespace Protocol.Modbus1
{
    public class RxdClass
    {
        //----- public変数定義 -----//
        public string Data;
        public string Check;

        //----- private変数定義 -----//
        private int Bytes;
        private List<byte> Buff;
        private CRC16Class CRC16;

        //----- public定数定義 -----//

        //----- private定数定義 -----//
        public RxdClass()
        {
            Buff = new List<byte>();
            CRC16 = new CRC16Class();
        }
        public void Reset()
        {
            Data = "";
            Check = "";
            Bytes = Int32.MaxValue;
            Buff.Clear();
        }
        public bool Converter(in List<byte> RBF)
        {
            bool RxEnd = false;

            for (int i = 0; i < RBF.Count; i++)
            {
                byte P = RBF[i];
                Data += Encode.ByteToHexText[P];
                Buff.Add(P);
                if (Buff.Count == 0x04)
                {
                    switch (Buff[1])
                    {
                        case 0x01:
                        case 0x02:
                        case 0x03:
                        case 0x04:
                        case 0x0C:
                        case 0x11:
                        case 0x14:
                        case 0x15:
                        case 0x17:
                            // Length comes from the byte-count field: address, function, count,
                            // the data and two CRC bytes. E.g. a count of 4 gives 9.
                            Bytes = Buff[2] + 0x05;
                            break;
                        case 0x05:
                        case 0x06:
                        case 0x08:
                        case 0x0B:
                        case 0x0F:
                        case 0x10:
                            // These function codes get a fixed reply length of eight bytes.
                            Bytes = 0x08;
                            break;
                        case 0x16:
                            Bytes = 0x0A;
                            break;
                        case 0x18:
                            // The byte count is 16 bits; address, function, the two count bytes,
                            // the data and two CRC bytes. E.g. 0x00, 0x06 gives 12.
                            Bytes = (Buff[2] * 0x100) + Buff[3] + 0x06;
                            break;
                        default:
                            // Any other code, including an exception reply with its high bit set,
                            // is taken as five bytes: address, function, exception code and two
                            // CRC bytes.
                            Bytes = 0x05;
                            break;
                    }
                }
                // Until four bytes have arrived, Bytes is still int.MaxValue, so no shorter frame
                // can end.
                if (Buff.Count == Bytes)
                {
                    UInt16 CRC16H = CRC16.Calc(Buff.ToArray());

                    // Check holds the high byte first, e.g. 0x1234 gives the text for 0x12 and
                    // then the text for 0x34.
                    Check += Encode.ByteToHexText[CRC16H / 0x100];
                    Check += Encode.ByteToHexText[CRC16H % 0x100];
                    RxEnd = true;
                }
            }

            return RxEnd;
        }
    }
}
