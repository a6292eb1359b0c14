/*
 * Pairs the Modbus RTU transmit and receive converters in one object; each is created once with
 * its own CRC helper.
 */
using AppData;
using Protocol;

namespace Protocol.Modbus1
{
    public class CntClass
    {
        //----- public変数定義 -----//
        public TxdClass Txd;
        public RxdClass Rxd;
        //----- private変数定義 -----//

        //----- public定数定義 -----//

        //----- private定数定義 -----//
        public CntClass()
        {
            Txd = new TxdClass();
            Rxd = new RxdClass();
        }
    }
}
