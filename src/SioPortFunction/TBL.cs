/*
 * Maps setting indices to SerialPort values: data bits 7 and 8, parity None, Odd and Even, stop
 * bits One and Two, and nine baud rates. The order of each array must match the codes in the
 * ComSetFunction setting classes.
 */
using System.IO.Ports;

namespace SioPortFunction
{
    public class TBL
    {
        //----- public変数定義 -----//
        public int[] DataBits;
        public Parity[] Parity;
        public StopBits[] StopBits;
        public int[] BaudRate;

        //----- private変数定義 -----//

        //----- public定数定義 -----//

        //----- private定数定義 -----//
        public TBL()
        {
            DataBits = new int[] { 0x07, 0x08 };
            Parity = new System.IO.Ports.Parity[] { System.IO.Ports.Parity.None, System.IO.Ports.Parity.Odd, System.IO.Ports.Parity.Even };
            StopBits = new System.IO.Ports.StopBits[] { System.IO.Ports.StopBits.One, System.IO.Ports.StopBits.Two };
            BaudRate = new int[] { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 76800, 115200 };
        }
    }
}
