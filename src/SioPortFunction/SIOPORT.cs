/*
 * Extends SerialPort into a Shift-JIS port that applies requested settings only when needed.
 * Callers fill Req and call Setup, which changes only the fields that differ from Use, the
 * settings last applied. Transmit sends a frame and waits until it has left the output buffer. The
 * receive and error events read every waiting byte into a 4096-byte ring buffer, but only after
 * RxEn. Receive moves what has arrived into Rxd. A one-second UI timer closes the port when it is
 * no longer open.
 */
using System;
using System.Text;
using System.IO;
using System.IO.Ports;
using System.Collections.Generic;
using System.Windows.Forms;
using Analyzer;

namespace SioPortFunction
{
    public class SIOPORT : SerialPort
    {
        //----- public変数定義 -----//
        public byte[] Txd;
        public List<byte> Rxd;
        /// <summary>
        /// The settings wanted next; Setup applies them.
        /// </summary>
        public USE Req;

        //----- private変数定義 -----//
        private bool RbEn;
        /// <summary>
        /// Ring buffer of SIZE bytes: Save moves Wp and Receive moves Rp, and Wp equal to Rp means
        /// empty. If SIZE bytes are left unread, Wp wraps onto Rp and the buffer reads as empty.
        /// </summary>
        private byte[] Rb;
        private USE Use;
        private TBL Tbl;
        private ERR Err;
        /// <summary>
        /// Set by Open, so the timer can tell a port that was opened here and has stopped, from one
        /// that was never opened.
        /// </summary>
        private bool OpenSts;
        /// <summary>
        /// Kept from the moment of opening, because BaseStream throws once the port is closed,
        /// while Dispose still needs to close the stream.
        /// </summary>
        private Stream SafeBaseStream;
        private uint Wp;
        private uint Rp;
        private System.Windows.Forms.Timer IntTimer;
        private string DfltPort = "---";
        private bool ReplyTimeSaved;

        //----- public定数定義 -----//
        public const uint WAIT = 0x00;
        public const uint END = 0x01;
        public const uint ERR = 0x02;

        //----- private定数定義 -----//
        private uint SIZE = 0x1000;
        public SIOPORT()
        {
            /* 初期化 */
            Req = new USE();
            Use = new USE();
            Tbl = new TBL();
            Err = new ERR();
            Rxd = new List<byte>();
            Rb = new byte[SIZE];

            /* ｲﾍﾞﾝﾄﾊﾝﾄﾞﾗ設定 */
            DataReceived += new SerialDataReceivedEventHandler(ReceiveEv);
            ErrorReceived += new SerialErrorReceivedEventHandler(ErrorEv);

            /* ｴﾝｺｰﾄﾞｾｯﾄ子設定 */
            Encoding = Encoding.GetEncoding("Shift-JIS");

            // A Windows Forms timer ticks on the UI thread, so it fires only if this object is
            // created on a thread with a message loop.
            IntTimer = new System.Windows.Forms.Timer();
            IntTimer.Interval = 1000;
            IntTimer.Tick += IntTimer_Handler;
            IntTimer.Enabled = true;
        }

        /// <summary>
        /// Clears OpenSts and closes the saved stream; a failure here is logged as a port error.
        /// </summary>
        protected override void Dispose(bool DISPOSING)
        {
            OpenSts = false;
            try
            {
                if ((DISPOSING) && (SafeBaseStream != null))
                {
                    SafeBaseStream.Close();
                }
            }
            catch (Exception)
            {
                ErrLogFunction.ERRLOG.Save(Use.Port + Err.Port);
            }
            base.Dispose(DISPOSING);
        }
        /// <summary>
        /// Hides SerialPort.Open with a private method that also stores BaseStream and sets
        /// OpenSts; Set_Port calls this version.
        /// </summary>
        private void Open()
        {
            /* ｵｰﾌﾟﾝ */
            base.Open();
            SafeBaseStream = BaseStream;
            OpenSts = true;
        }
        /// <summary>
        /// Does nothing while Req.Port is "---". Use is updated before each attempt, so a setting
        /// that failed is not tried again until Req changes. The later settings are still set after
        /// a failed open, because SerialPort keeps them while closed. All failures are logged
        /// together in one entry.
        /// </summary>
        public void Setup()
        {
            string ERRSTR ="";

            /* 通信ポートは色々な理由で切断されることがある */
            if (Req.Port != DfltPort)
            {
                if (Req.Port != Use.Port)
                {
                    Use.Port = Req.Port;
                    ERRSTR += Set_Port();
                }
                if (Req.Bps != Use.Bps)
                {
                    Use.Bps = Req.Bps;
                    ERRSTR += Set_BaudRate();
                }
                if (Req.Data != Use.Data)
                {
                    Use.Data = Req.Data;
                    ERRSTR += Set_DataBits();
                }
                if (Req.Pari != Use.Pari)
                {
                    Use.Pari = Req.Pari;
                    ERRSTR += Set_Parity();
                }
                if (Req.Stop != Use.Stop)
                {
                    Use.Stop = Req.Stop;
                    ERRSTR += Set_StopBits();
                }
            }
            if (ERRSTR != "")
            {
                ErrLogFunction.ERRLOG.Save(Use.Port + ERRSTR);
            }
        }
        /// <summary>
        /// The port is closed first, because PortName cannot be changed while the port is open.
        /// </summary>
        private string Set_Port()
        {
            string STR = "";
            try
            {
                if (IsOpen)
                {
                    Close();
                }
                PortName = Use.Port;
                Open();
            }
            catch (Exception)
            {
                STR = Err.Port;
            }
            return STR;
        }
        private string Set_BaudRate()
        {
            string STR = "";
            try
            {
                // Use.Bps indexes TBL.BaudRate, e.g. 3 gives 9600. An index outside 0 to 8, such
                // as -1, throws and is reported as a speed error.
                BaudRate = Tbl.BaudRate[Use.Bps];
            }
            catch (Exception)
            {
                STR = Err.BaudRate;

            }
            return STR;
        }
        private string Set_DataBits()
        {
            string STR = "";
            try
            {
                // Index 0 gives 7 bits and index 1 gives 8.
                DataBits = Tbl.DataBits[Use.Data];
            }
            catch (Exception)
            {
                STR = Err.DataBits;
            }
            return STR;
        }

        private string Set_Parity()
        {
            string STR = "";
            try
            {
                Parity = Tbl.Parity[Use.Pari];
            }
            catch (Exception)
            {
                STR = Err.Parity;
            }
            return STR;
        }

        private string Set_StopBits()
        {
            string STR = "";
            try
            {
                StopBits = Tbl.StopBits[Use.Stop];
            }
            catch (Exception)
            {
                STR = Err.StopBits;
            }
            return STR;
        }

        /// <summary>
        /// Writes all of Txd, then busy-waits until BytesToWrite reaches zero. Clearing
        /// ReplyTimeSaved lets the next receive or error event call TimerSave once. Returns false,
        /// after logging, if the write failed.
        /// </summary>
        public bool Transmit()
        {
            bool OKFLG = true;

            Analyzer.ANALYZER.TimerUpdate();
            Analyzer.ANALYZER.TimerSave();
            ReplyTimeSaved = false;
            try
            {
                Write(Txd, 0, Txd.Length);
                Analyzer.ANALYZER.Send(Txd);
                while (BytesToWrite != 0)
                {
                    /* 送信完了を確認 */
                }
            }
            catch (Exception)
            {
                ErrLogFunction.ERRLOG.Save(Use.Port + Err.Txd);
                OKFLG = false;
            }
            Analyzer.ANALYZER.TimerUpdate();

            return OKFLG;
        }
        /// <summary>
        /// Clears Rxd, then copies every unread ring byte into it in order. Returns END if at least
        /// one byte came and WAIT otherwise. E.g. Rp 4094 and Wp 2 read positions 4094, 4095, 0 and
        /// 1.
        /// </summary>
        public uint Receive()
        {
            uint STATUS = WAIT;

            Rxd.Clear();
            while (Wp != Rp)
            {
                Rxd.Add(Rb[Rp]);
                if (++Rp >= SIZE)
                { Rp = 0; }
                STATUS = END;
            }
            return STATUS;
        }
        /// <summary>
        /// While disabled, bytes are still read from the port and passed to the analyzer, but they
        /// are not stored.
        /// </summary>
        public void RxEn()
        {
            RbEn = true;
        }
        public void RxDs()
        {
            RbEn = false;
        }
        /// <summary>
        /// Stores one byte at Wp and wraps to 0 at SIZE; does nothing while disabled.
        /// </summary>
        public void Save(byte RB)
        {
            if (RbEn == true)
            {
                /* 格納 */
                Rb[Wp] = RB;
                if (++Wp >= SIZE)
                { Wp =0; }
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread raised by SerialPort. It drains every waiting byte, not
        /// just the ones that raised the event. A read failure is logged, and any bytes left stay
        /// in the port.
        /// </summary>
        private void ReceiveEv(Object sender, EventArgs e)
        {
            Analyzer.ANALYZER.TimerUpdate();
            if (ReplyTimeSaved == false)
            {
                Analyzer.ANALYZER.TimerSave();
                ReplyTimeSaved = true;
            }
            try
            {
                // The error event runs on another pool thread and reads into the same buffer.
                lock (Rb)
                {
                    while (BytesToRead > 0)
                    {
                        byte RXD = Convert.ToByte(ReadByte());
                        Analyzer.ANALYZER.Recive(RXD);
                        Save(RXD); 
                    }
                }
            }
            catch (Exception)
            {
                ErrLogFunction.ERRLOG.Save(Use.Port + Err.Rxd);
            }
            Analyzer.ANALYZER.TimerUpdate();
        }
        /// <summary>
        /// Drains the waiting bytes the same way, but reports them to the analyzer as error bytes;
        /// they still go into the ring.
        /// </summary>
        private void ErrorEv(Object sender, EventArgs e)
        {
            Analyzer.ANALYZER.TimerUpdate();
            if (ReplyTimeSaved == false)
            {
                Analyzer.ANALYZER.TimerSave();
                ReplyTimeSaved = true;
            }
            try
            {
                lock (Rb)
                {
                    while (BytesToRead > 0)
                    {
                        byte RXD = Convert.ToByte(ReadByte());
                        Analyzer.ANALYZER.Error(RXD);
                        Save(RXD);
                    }
                }
            }
            catch (Exception)
            {
                ErrLogFunction.ERRLOG.Save(Use.Port + Err.Rxd);
            }
            Analyzer.ANALYZER.TimerUpdate();
        }
        /// <summary>
        /// Closes the port when this class opened it but SerialPort no longer reports it open.
        /// Use.Port still holds the name, so Setup does not reopen it until Req.Port changes.
        /// </summary>
        private void IntTimer_Handler(Object sender, EventArgs e)
        {
            if ((OpenSts == true) && (IsOpen == false))
            {
                Close();
            }
        }
    }
}
