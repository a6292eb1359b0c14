/*
 * Acts as the central send controller: Mode, Sending and the per-line result arrays are the shared
 * state through which the send modes start, stop and report. OneLine, OneLoop, Repeat and Logging
 * call their handler's Send only when Mode is WAIT and the previous Sending task has ended.
 * Calling the loop commands again while the matching mode runs stops it, with a confirmation for
 * repeat and logging. Workers call Send for each line, which transmits, receives and stores the
 * reply text, sums and lamp color at that line's index. The constructor must run before any static
 * member is used.
 */
using ComPortFunction;
using ComSetFunction;
using ReadDataFunction;
using SetDataFunction;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Tools;

namespace MainCntFunction
{
    public class MAINCNT
    {
        /// <summary>
        /// Also serves as the upper limit of the display line-count setting, so line indexes shown
        /// on screen stay inside these arrays.
        /// </summary>
        public const int LINESIZE = 500;
        public static SENDMODE Mode;
        private static OneLineClass OneLineCnt;
        private static OneLoopClass OneLoopCnt;
        private static RepeatClass RepeatCnt;
        private static LoggingClass LoggingCnt;
        public static string[] TxSum;
        public static string[] RxData;
        public static string[] RxSum;
        public static Color[] Lamp;
        public static string[] Value;
        /// <summary>
        /// RepeatClass sets this to SendTimer.Duration() divided by 1000 after each pass, and each
        /// loop start resets it to 0.
        /// </summary>
        public static double Timer;
        public static long AccessTimer;
        public static int RunTimer;
        public static READDATA ReadData;
        public static COMPORT ComPort;
        private static MsgBoxClass MsgBox;
        private static string STOPMEG = "停止してよろしいですか？";
        /// <summary>
        /// The task of the last single send or loop. A stop only sets WAIT, and the task sees it
        /// after its current send, so nothing new starts before this task has ended.
        /// </summary>
        public static Task Sending = Task.CompletedTask;

        public MAINCNT()
        {
            Mode = SENDMODE.WAIT;
            ReadData = new READDATA();
            OneLineCnt = new OneLineClass();
            OneLoopCnt = new OneLoopClass();
            RepeatCnt = new RepeatClass();
            LoggingCnt = new LoggingClass();
            ComPort = new COMPORT();
            MsgBox = new MsgBoxClass();
            TxSum = new string[LINESIZE];
            RxData = new string[LINESIZE];
            RxSum = new string[LINESIZE];
            Lamp = new Color[LINESIZE];
            Value = new string[LINESIZE];
        }

        public static void Stop()
        {
            // Only requests a stop; a running loop sees WAIT at its next round, and Sending stays
            // incomplete until that loop exits.
            Mode = SENDMODE.WAIT;
        }

        /// <summary>
        /// Ignored unless idle, so a single send cannot interleave with another send or a loop.
        /// </summary>
        public static void OneLine(int LINE)
        {
            if (Mode == SENDMODE.WAIT && Sending.IsCompleted)
            {
                OneLineCnt.Send(LINE);
            }
        }

        public static void OneLoop()
        {
            switch (Mode)
            {
                case SENDMODE.WAIT when Sending.IsCompleted:
                    OneLoopCnt.Send();
                    break;
                // A second OneLoop call during a pass stops it at once, without asking.
                case SENDMODE.ONELOOP:
                    Mode = SENDMODE.WAIT;
                    break;
            }
        }

        public static void Repeat()
        {
            switch (Mode)
            {
                case SENDMODE.WAIT when Sending.IsCompleted:
                    RepeatCnt.Send();
                    break;
                case SENDMODE.REPEAT:
                    // Any answer other than OK keeps the repeat run going.
                    if (MsgBox.Question(STOPMEG) == DialogResult.OK)
                    {
                        Mode = SENDMODE.WAIT;
                    }
                    break;
            }
        }

        public static void Logging()
        {
            switch (Mode)
            {
                case SENDMODE.WAIT when Sending.IsCompleted:
                    LoggingCnt.Send();
                    break;
                case SENDMODE.LOGGING:
                    if (MsgBox.Question(STOPMEG) == DialogResult.OK)
                    {
                        Mode = SENDMODE.WAIT;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the port status. The caller treats RXEND and TIMEOUT as "continue"; TIMEOUT
        /// still converts what was received; ERREND clears the line's reply and lights it red.
        /// </summary>
        public static int Send(int LINE)
        {
            // The same channel is used for transmit, receive and the data conversion of this line.
            int CH = COMSET.ChSearch(LINE);
            ComPort.Transmit(CH, SETDATA.Lines[LINE].TxData.Text);
            TxSum[LINE] = ComPort.TxSum;
            ComPort.Receive(CH);
            // A status matching none of the three cases leaves this line's previous reply, sums
            // and lamp untouched.
            switch (ComPort.Sts)
            {
                case COMPORT.TIMEOUT:
                    // The received text is kept inside the marker; for example, if ComPort.RxData
                    // is "AB", the line shows "Time Out[AB]".
                    RxData[LINE] = "Time Out[" + ComPort.RxData + "]";
                    RxSum[LINE] = "";
                    Lamp[LINE] = Color.Red;
                    ReadData.Converter(LINE, CH);
                    break;
                case COMPORT.ERREND:
                    RxData[LINE] = "";
                    RxSum[LINE] = "";
                    Lamp[LINE] = Color.Red;
                    break;
                case COMPORT.RXEND:
                    RxData[LINE] = ComPort.RxData;
                    RxSum[LINE] = ComPort.RxSum;
                    Lamp[LINE] = Color.Lime;
                    ReadData.Converter(LINE, CH);
                    break;
            }
            return ComPort.Sts;
        }

        public static void Reset()
        {
            ComPort.Port_Close();
            ComPort.Port_Config();
        }
    }
}
