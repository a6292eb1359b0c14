/*
 * Runs one request and reply over a serial port for a configured channel. Transmit reads the
 * channel's settings from COMSET.ComCh and copies them into the SIOPORT chosen by the channel's
 * port index. It then encodes the text with the channel's protocol encoder, waits the channel
 * delay, enables receive and sends, leaving Sts at TXWAIT or ERREND. Receive must follow Transmit:
 * it polls the same port while Sts is TXWAIT and decodes each finished reply with the matching
 * decoder, stopping on success, on an error or when the channel timeout passes. ChNum and PortNum
 * carry the channel between these calls and the private helpers, and the results stay in Sts,
 * TxSum, RxData and RxSum.
 */
using static LogCntFunction.LogCntClass;
using Protocol;
using SioPortFunction;

namespace ComPortFunction
{
    public class COMPORT
    {
        /// <summary>
        /// Status codes for Sts. TXWAIT means a reply is still awaited; the other three are end
        /// states of Receive.
        /// </summary>
        public const int TXWAIT = 0;
        public const int RXEND = 1;
        public const int ERREND = 2;
        public const int TIMEOUT = 3;

        /// <summary>
        /// Transmit sets this to TXWAIT or ERREND, and Receive loops only while it is still TXWAIT.
        /// </summary>
        public int Sts;
        /// <summary>
        /// Transmit clears this before encoding, so after an exception it may still hold an empty
        /// string.
        /// </summary>
        public string TxSum;
        /// <summary>
        /// Receive clears RxData and RxSum at its start, so they stay empty after a timeout or an
        /// error.
        /// </summary>
        public string RxData;
        public string RxSum;

        /// <summary>
        /// TimeOutTimer is started at the beginning of Receive and checked on every poll;
        /// DelayTimer only supplies the wait before sending in Transmit.
        /// </summary>
        private QueryPerfCounter TimeOutTimer;
        private QueryPerfCounter DelayTimer;
        /// <summary>
        /// Holds one port object per name in PORTLIST.List, in the same order, and is indexed by
        /// the channel's Port.Data().
        /// </summary>
        public SIOPORT[] SioPort;

        /// <summary>
        /// One codec per protocol, built once and reused. Each send resets only the decoder of the
        /// protocol in use.
        /// </summary>
        private Protocol.Alrelia.CntClass Alrelia;
        private Protocol.Modbus1.CntClass Modbus1;
        private Protocol.Modbus2.CntClass Modbus2;
        private Protocol.Type1.CntClass Type1;
        private Protocol.Type2.CntClass Type2;

        /// <summary>
        /// Both are set by Transmit and by Receive and read by DataSet and DataRead. Calls for
        /// different channels must therefore not overlap on one instance.
        /// </summary>
        private int ChNum;
        private int PortNum;

        public COMPORT()
        {
            TimeOutTimer = new QueryPerfCounter();
            DelayTimer = new QueryPerfCounter();

            // Port_Config runs first because it builds SioPort. Its Port_Close call finds SioPort
            // still null here and closes nothing.
            Port_Config();

            Alrelia = new Protocol.Alrelia.CntClass();
            Modbus1 = new Protocol.Modbus1.CntClass();
            Modbus2 = new Protocol.Modbus2.CntClass();
            Type1 = new Protocol.Type1.CntClass();
            Type2 = new Protocol.Type2.CntClass();
        }

        /// <summary>
        /// Rebuilds the port objects from the current port list. Any channel whose saved port name
        /// is not in that list is reset with Default().
        /// </summary>
        public void Port_Config()
        {
            // The old port objects are closed before the array that refers to them is replaced.
            Port_Close();

            int Index;
            int Line;
            bool PortExist;

            SioPort = new SIOPORT[PORTLIST.List.Length];
            for (Index = 0; Index < PORTLIST.List.Length; Index++)
            {
                SioPort[Index] = new SIOPORT();
            }

            for (Line = 0; Line < ComSetFunction.COMSET.CHSIZE; Line++)
            {
                PortExist = false;

                for (Index = 0; Index < PORTLIST.List.Length; Index++)
                {
                    // This is an exact, case-sensitive string comparison, so a name that differs
                    // only in letter case counts as missing.
                    if (ComSetFunction.COMSET.ComCh[Line].Port.Text == SioPortFunction.PORTLIST.List[Index])
                    {
                        PortExist = true;
                    }
                }

                if (PortExist == false)
                {
                    ComSetFunction.COMSET.ComCh[Line].Port.Default();
                }
            }
        }

        /// <summary>
        /// Null checks on both the array and its entries let this run before any ports exist.
        /// </summary>
        public void Port_Close()
        {
            int Index;

            if (SioPort != null)
            {
                for (Index = 0; Index < SioPort.Length; Index++)
                {
                    if (SioPort[Index] != null)
                    {
                        SioPort[Index].Close();
                    }
                }

            }
        }

        /// <summary>
        /// The channel settings are copied into the port and Setup runs on every call. A port
        /// shared by channels with different settings is therefore always set for the current
        /// channel.
        /// </summary>
        public void Transmit(int CH, in string TEXT)
        {
            ChNum = CH;
            TxSum = "";
            // This lookup is outside the try. An index past the end of SioPort is only caught
            // below, where it ends as ERREND.
            PortNum = ComSetFunction.COMSET.ComCh[ChNum].Port.Data();

            // Any exception from setup, encoding or sending gives ERREND instead of propagating to
            // the caller.
            try
            {
                SioPort[PortNum].Req.Port = ComSetFunction.COMSET.ComCh[ChNum].Port.Text;
                SioPort[PortNum].Req.Data = ComSetFunction.COMSET.ComCh[ChNum].DataBits.Data;
                SioPort[PortNum].Req.Pari = ComSetFunction.COMSET.ComCh[ChNum].Parity.Data;
                SioPort[PortNum].Req.Stop = ComSetFunction.COMSET.ComCh[ChNum].StopBits.Data;
                SioPort[PortNum].Req.Bps = ComSetFunction.COMSET.ComCh[ChNum].BaudRate.Data;
                SioPort[PortNum].Setup();

                // The BCC setting is applied to the Alrelia codec whatever the channel's protocol
                // is.
                Alrelia.SetBccFunc(ComSetFunction.COMSET.ComCh[ChNum].BccFunc.Data);

                // Txd must be filled and the decoder reset before receive is enabled and the frame
                // goes out.
                DataSet(in TEXT);

                DelayTimer.Delay(ComSetFunction.COMSET.ComCh[ChNum].DelayTimer.Data);
                // Receive is enabled before the frame is sent, so a reply can be collected from
                // the moment it leaves.
                SioPort[PortNum].RxEn();

                // On a failed send Sts becomes ERREND, and a following Receive then skips its
                // polling loop.
                if (SioPort[PortNum].Transmit() == true)
                {
                    Sts = TXWAIT;
                }
                else
                {
                    Sts = ERREND;
                }
            }
            catch (System.Exception)
            {
                Sts = ERREND;
            }
        }

        /// <summary>
        /// The PROTOCOL codes pick the encoder. Unknown codes leave Txd unchanged; TYPE1 and
        /// TYPE2 have no check, so TxSum stays as Transmit cleared it.
        /// </summary>
        private void DataSet(in string TEXT)
        {
            switch (ComSetFunction.COMSET.ComCh[ChNum].Protocol.Data)
            {
                default:
                    break;

                case ComSetFunction.PROTOCOL.ALRELIA:
                    // Each case also resets its own decoder, so the next Receive starts decoding
                    // with no data from an earlier reply.
                    SioPort[PortNum].Txd = Alrelia.Txd.Converter(in TEXT);
                    TxSum = Alrelia.Txd.Check;
                    Alrelia.Rxd.Reset();
                    break;

                case ComSetFunction.PROTOCOL.MODBUS1:
                    SioPort[PortNum].Txd = Modbus1.Txd.Converter(in TEXT);
                    TxSum = Modbus1.Txd.Check;
                    Modbus1.Rxd.Reset();
                    break;

                case ComSetFunction.PROTOCOL.MODBUS2:
                    SioPort[PortNum].Txd = Modbus2.Txd.Converter(in TEXT);
                    TxSum = Modbus2.Txd.Check;
                    Modbus2.Rxd.Reset();
                    break;

                case ComSetFunction.PROTOCOL.TYPE1:
                    SioPort[PortNum].Txd = Type1.Txd.Converter(in TEXT);
                    Type1.Rxd.Reset();
                    break;

                case ComSetFunction.PROTOCOL.TYPE2:
                    SioPort[PortNum].Txd = Type2.Txd.Converter(in TEXT);
                    Type2.Rxd.Reset();
                    break;

            }
        }

        /// <summary>
        /// Blocks the calling thread in a polling loop until Sts leaves TXWAIT. Must be called
        /// after Transmit for the same channel.
        /// </summary>
        public void Receive(int CH)
        {
            ChNum = CH;
            PortNum = ComSetFunction.COMSET.ComCh[ChNum].Port.Data();
            RxData = "";
            RxSum = "";

            TimeOutTimer.Start();

            while (Sts == TXWAIT)
            {
                //-------------------------
                // Time Out Check
                //-------------------------

                if (TimeOutTimer.TimeOut(ComSetFunction.COMSET.ComCh[ChNum].TimeOutTimer.Data) == true)
                {
                    // The read below still runs on this pass, so a reply or a port error seen now
                    // replaces TIMEOUT with RXEND or ERREND.
                    Sts = TIMEOUT;
                }

                // An exception while reading ends the exchange as ERREND, which also ends the
                // loop.
                try
                {
                    //------------------
                    // Read Data
                    //------------------

                    switch (SioPort[PortNum].Receive())
                    {
                        // END means data arrived and ERR a port error; other results keep
                        // waiting.
                        case SIOPORT.END:

                            // If the decoder rejects the data, Sts stays TXWAIT and polling goes
                            // on until it accepts a frame or the timeout passes.
                            if (DataRead() == true)
                            {
                                Sts = RXEND;
                            }
                            break;

                        case SIOPORT.ERR:
                            Sts = ERREND;
                            break;
                    }
                }
                catch (System.Exception)
                {
                    Sts = ERREND;
                }
            }

            // Receive is disabled after every exit from the loop, including a timeout. An
            // exception here overwrites the result with ERREND.
            try
            {
                SioPort[PortNum].RxDs();
            }
            catch (System.Exception)
            {
                Sts = ERREND;
            }
        }

        /// <summary>
        /// Returns true when the channel's decoder accepts SioPort.Rxd, and then copies the decoded
        /// data and check text.
        /// </summary>
        private bool DataRead()
        {
            bool Result = false;

            switch (ComSetFunction.COMSET.ComCh[ChNum].Protocol.Data)
            {
                case ComSetFunction.PROTOCOL.ALRELIA:
                    if (Alrelia.Rxd.Converter(in SioPort[PortNum].Rxd) == true)
                    {
                        RxData = Alrelia.Rxd.Data;
                        RxSum = Alrelia.Rxd.Check;
                        Result = true;
                    }
                    break;

                case ComSetFunction.PROTOCOL.MODBUS1:
                    if (Modbus1.Rxd.Converter(in SioPort[PortNum].Rxd) == true)
                    {
                        RxData = Modbus1.Rxd.Data;
                        RxSum = Modbus1.Rxd.Check;
                        Result = true;
                    }
                    break;

                case ComSetFunction.PROTOCOL.MODBUS2:
                    if (Modbus2.Rxd.Converter(in SioPort[PortNum].Rxd) == true)
                    {
                        RxData = Modbus2.Rxd.Data;
                        RxSum = Modbus2.Rxd.Check;
                        Result = true;
                    }
                    break;

                case ComSetFunction.PROTOCOL.TYPE1:
                    if (Type1.Rxd.Converter(in SioPort[PortNum].Rxd) == true)
                    {
                        RxData = Type1.Rxd.Data;
                        // TYPE1 and TYPE2 decoders give no check text, so RxSum is set to empty.
                        RxSum = "";
                        Result = true;
                    }
                    break;

                case ComSetFunction.PROTOCOL.TYPE2:
                    if (Type2.Rxd.Converter(in SioPort[PortNum].Rxd) == true)
                    {
                        RxData = Type2.Rxd.Data;
                        RxSum = "";
                        Result = true;
                    }
                    break;

                // An unknown protocol code accepts any reply with empty data, so Receive ends at
                // RXEND on the first END result.
                default:
                    RxData = "";
                    RxSum = "";
                    Result = true;
                    break;
            }

            return Result;
        }


    }

}
