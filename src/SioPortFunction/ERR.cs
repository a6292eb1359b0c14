/*
 * Holds the Japanese error texts, one per kind of failure, that SIOPORT adds after the port name
 * when it logs failures with the port, with each setting, and with sending and receiving.
 */
namespace SioPortFunction
{
    public class ERR
    {
        //----- public変数定義 -----//

        public string Port;
        public string BaudRate;
        public string DataBits;
        public string Parity;
        public string StopBits;
        public string Txd;
        public string Rxd;

        //----- public定数定義 -----//

        //----- private定数定義 -----//
        public ERR()
        {
            Port = "通信ポートの使用できません。";
            BaudRate = "通信速度の設定ができません。";
            DataBits = "データ長の設定ができません。";
            Parity = "パリティの設定ができません。";
            StopBits = "ストップビットの設定ができません。";
            Txd = "送信できませんでした。";
            Rxd = "受信できませんでした。";
        }
    }
}
