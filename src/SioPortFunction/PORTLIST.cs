/*
 * Keeps a static list of the machine's serial port names, sorted, or the single entry "---" when
 * no ports exist. The constructor fills List at once and starts a 100 ms timer that refreshes it.
 * The Elapsed handler runs on a thread-pool thread, and each refresh puts in a new array instead
 * of changing the old one.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Timers;

namespace SioPortFunction
{
    public class PORTLIST
    {
        public static string Dflt = "---";
        //----- public変数定義 -----//
        public static string[] List;
        public static System.Timers.Timer IntTimer;

        //----- private変数定義 -----//

        //----- public定数定義 -----//

        //----- private定数定義 -----//

        public PORTLIST()
        {
            Update();

            /* 割り込みタイマ */
            IntTimer = new System.Timers.Timer();
            IntTimer.Interval = 100;
            IntTimer.Elapsed += IntTimer_Handler;
            IntTimer.Enabled = true;          
        }
        public void Update()
        {
            string[] Names = SerialPort.GetPortNames();
            switch (Names.Length)
            {
                case 0x00:
                    Names = new string[1];
                    Names[0] = Dflt;
                    break;
                case 0x01:
                    break;
                default:
                    // The sort is by string, e.g. COM10 comes before COM2.
                    Array.Sort(Names);
                    break;
            }
            List = Names;
        }
        private void IntTimer_Handler(Object sender, EventArgs e)
        {
            Update();
        }
    }
}
