/*
 * Defines the protocol choice as indices 0 to 4, with 0 as the default. The labels show MODBUS1 as
 * Modbus RTU and MODBUS2 as Modbus ASCII, with TYPE1 and TYPE2 as ASCII ending in CR+LF and in CR.
 */
using System.Collections.Generic;
using Tools;

namespace ComSetFunction
{
    public class PROTOCOL : SetClass
    {
        /* プロトコル列挙 */
        public const int ALRELIA = 0x00;
        public const int MODBUS1 = 0x01;
        public const int MODBUS2 = 0x02;
        public const int TYPE1 = 0x03;
        public const int TYPE2 = 0x04;


        public PROTOCOL()
        {
            Name = "Protocol";
            Dflt = ALRELIA;
            Max = TYPE2;
            Min = ALRELIA;
            Message = "プロトコル設定が範囲外です。" + "\r\n";
            List = new string[] { "Alrelia", "Modbus(RTU)", "Modbus(ASCII)", "ASCII+CR+LF", "ASCII+CR" };
        }
    }
}
