/*
 * Turns a line's received text into the value shown for it. Converter takes the line's send text
 * from SETDATA and its reply from MAINCNT.RxData, then branches on the channel's protocol code.
 * Alrelia and Modbus replies are parsed; for Modbus, a function 03 register reply is read as a
 * signed number in the order set by the channel's endian option. Other replies just have the frame
 * end stripped, and the result is stored in MAINCNT.Value. The parsers catch their own exceptions
 * and give "0" when the reply does not fit. SendClear and ReceiveClear reset the per-line arrays
 * in MAINCNT and AccessTimer.
 */
using System;
using ComSetFunction;
using MainCntFunction;
using AppData;

//----------------------------
//受信データ読み込みクラス
//----------------------------
namespace ReadDataFunction
{
    public class READDATA
    {
        //受信形態ディフォルト値
        private const string STX = "[STX]";
        private const string ETX = "[ETX]";
        private const string ACK = "[ACK]";

        //実行プログラムファンクション定義
        public const int ALRELIA = 0;
        public const int MODBUS1 = 1;
        public const int MODBUS2 = 2;
        public const int TYPE1 = 3;
        public const int TYPE2 = 4;

        //比較変数
        private Encode Encode;
        /// <summary>
        /// Separators for the Alrelia reply; split on all three, empty parts removed.
        /// </summary>
        private string[] AlreliaFmt = { STX, ETX, ACK };

        public READDATA()
        {
            Encode = new Encode();
        }

        //*********************************
        // DataCounter
        //*********************************
        public void SendClear()
        {
            // Clears all LINESIZE slots, not only the displayed lines.
            for (int LINE = 0; LINE < MAINCNT.LINESIZE; LINE++)
            {
                MainCntFunction.MAINCNT.TxSum[LINE] = "";
            }

            MainCntFunction.MAINCNT.AccessTimer = 0;
        }

        public void ReceiveClear()
        {

            for (int LINE = 0; LINE < MAINCNT.LINESIZE; LINE++)
            {
                MainCntFunction.MAINCNT.RxData[LINE] = "";
                MainCntFunction.MAINCNT.RxSum[LINE] = "";
                MainCntFunction.MAINCNT.Lamp[LINE] = System.Drawing.Color.Transparent;
                MainCntFunction.MAINCNT.Value[LINE] = "";
            }

            MainCntFunction.MAINCNT.AccessTimer = 0;
        }

        /// <summary>
        /// Fills the line's value from its send text and reply, by the channel's protocol.
        /// </summary>
        public void Converter(int LINE, int CH)
        {
            string TXD = SetDataFunction.SETDATA.Lines[LINE].TxData.Text;
            string RXD = MainCntFunction.MAINCNT.RxData[LINE];

            // The case labels are this class's constants 0 to 4, compared with the channel's
            // Protocol.Data, so they must stay equal to the codes used there.
            switch (COMSET.ComCh[CH].Protocol.Data)
            {
                case ALRELIA:
                    MainCntFunction.MAINCNT.Value[LINE] = Alrelia(in TXD, in RXD);
                    break;
                case MODBUS1:
                    MainCntFunction.MAINCNT.Value[LINE] = Modbus1(CH, in TXD, in RXD);
                    break;
                case MODBUS2:
                    MainCntFunction.MAINCNT.Value[LINE] = Modbus2(CH, in TXD, in RXD);
                    break;
                // No parser: the value is the received text without its CR LF or CR frame end.
                case TYPE1:
                    MainCntFunction.MAINCNT.Value[LINE] = TrimEnd(RXD, Encode.ByteToSJis[Encode.CR] + Encode.ByteToSJis[Encode.LF]);
                    break;
                default:
                    MainCntFunction.MAINCNT.Value[LINE] = TrimEnd(RXD, Encode.ByteToSJis[Encode.CR]);
                    break;
            }
        }

        /// <summary>
        /// Removes END once, and only when the text ends with it. For example, "12\r\n" with END CR
        /// LF gives "12", while "12\r" is returned unchanged.
        /// </summary>
        private string TrimEnd(string TEXT, string END)
        {
            return TEXT.EndsWith(END) ? TEXT.Substring(0, TEXT.Length - END.Length) : TEXT;
        }

        /*********************************
        * 東邦プロトコル(666)
        *********************************/
        string Alrelia(in string TXD, in string RXD)
        {
            string Return;
            string[] Split;
            string Command;

            // "0" is the result for any reply that does not match the expected frame.
            Return = "0";

            try
            {
                // All three markers must be present; otherwise no parsing is tried.
                if ((RXD.Contains(STX) == true) &&
                    (RXD.Contains(ETX) == true) &&
                    (RXD.Contains(ACK) == true))
                {
                    Split = RXD.Split(AlreliaFmt, StringSplitOptions.RemoveEmptyEntries);
                    // The first part's length plus one separator character is cut from the send
                    // text to get the command, and the command's length is then cut from the
                    // second part. For example, RXD "01[STX]RD1234[ETX][ACK]" splits into "01" and
                    // "RD1234"; with TXD "01,RD" the command is "RD" and the result is "1234".
                    Command = TXD.Substring(Split[0].Length + 1);
                    Return = Split[1].Substring(Command.Length);
                }
            }
            catch (System.Exception)
            {
                ;
            }

            return Return;
        }

        /*********************************
        * MODBUS RTU Slave
        *********************************/
        string Modbus1(int CH, in string TXD, in string RXD)
        {
            // The reply is passed to the common parser unchanged.
            return Modbus(CH, in TXD, in RXD);
        }

        /*********************************
        * MODBUS TCP Slave
        *********************************/
        string Modbus2(int CH, in string TXD, in string RXD)
        {
            string Data;

            try
            {
                // Drops the first character before the common parse. An empty reply throws here,
                // gives "0", and the common parser then also returns "0".
                Data = RXD.Substring(1);
            }
            catch (System.Exception)
            {
                Data = "0";
            }
            
            return Modbus( CH, in TXD, in Data);
        }

        /*********************************
        * MODBUS Common
        *********************************/
        string Modbus(int CH, in string TXD, in string RXD)
        {
            short Data16;
            Int32 Data32;
            Int64 Data64;
            string Temp;

            string Return="0";

            try
            {
                // Characters 2 and 3 of both texts must be "03", the function code as hex text.
                // Characters 4 and 5 give the byte count, and register data starts at character 6
                // with 4 hex digits per register.
                if ((TXD.Substring(2, 2) == "03") &&
                    (RXD.Substring(2, 2) == "03"))
                {
                    //SCADA→CONTROLLR
                    if (ComSetFunction.COMSET.ComCh[CH].Endian.Data == ENDIAN.LITTLE)
                    {
                        // With the LITTLE setting, the registers are joined last first. For
                        // example, with byte count "04" and registers "000A" and "0001", the hex
                        // text passed on is "0001000A".
                        switch (RXD.Substring(4, 2))
                        {
                            case "02":
                                Temp = RXD.Substring(6, 4);

                                Data16 = Encode.Hex4ToValue(in Temp);
                                Return = Data16.ToString();
                                break;

                            case "04":
                                Temp = RXD.Substring(10, 4);
                                Temp += RXD.Substring(6, 4);

                                Data32 = Encode.Hex8ToValue(in Temp);
                                Return = Data32.ToString();
                                break;

                            case "06":
                                Temp = RXD.Substring(14, 4);
                                Temp += RXD.Substring(10, 4);
                                Temp += RXD.Substring(6, 4);

                                Data64 = Encode.Hex16ToValue(in Temp);
                                Return = Data64.ToString();
                                break;

                            case "08":
                                Temp = RXD.Substring(18, 4);
                                Temp += RXD.Substring(14, 4);
                                Temp += RXD.Substring(10, 4);
                                Temp += RXD.Substring(6, 4);

                                Data64 = Encode.Hex16ToValue(in Temp);
                                Return = Data64.ToString();
                                break;

                            // A byte count other than 02, 04, 06 or 08 leaves the result at "0".
                            default:
                                break;
                        }
                    }

                    //SCADA←CONTROLLR
                    else
                    {
                        // Here the registers are joined in received order, so the same example
                        // gives "000A0001".
                        switch (RXD.Substring(4, 2))
                        {
                            case "02":
                                Temp = RXD.Substring(6, 4);

                                Data16 = Encode.Hex4ToValue(in Temp);
                                Return = Data16.ToString();
                                break;

                            case "04":
                                Temp = RXD.Substring(6, 4);
                                Temp += RXD.Substring(10, 4);

                                Data32 = Encode.Hex8ToValue(in Temp);
                                Return = Data32.ToString();
                                break;

                            case "06":
                                Temp = RXD.Substring(6, 4);
                                Temp += RXD.Substring(10, 4);
                                Temp += RXD.Substring(14, 4);

                                Data64 = Encode.Hex16ToValue(in Temp);
                                Return = Data64.ToString();
                                break;

                            case "08":
                                Temp = RXD.Substring(6, 4);
                                Temp += RXD.Substring(10, 4);
                                Temp += RXD.Substring(14, 4);
                                Temp += RXD.Substring(18, 4);

                                Data64 = Encode.Hex16ToValue(in Temp);
                                Return = Data64.ToString();
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // A reply shorter than its byte count implies throws on a Substring and leaves
                // "0".
                ;
            }

            return Return;
        }

    }
}
