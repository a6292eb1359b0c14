using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ComSetFunction
{
    /// <summary>
    /// Settings for one channel, stored as "ComCh" plus the channel index, e.g. "ComCh0".
    /// </summary>
    public class COMCH
    {
        public PORT Port;
        public PROTOCOL Protocol;
        public BCCFUNC BccFunc;
        public ENDIAN Endian;
        public BAUDRATE BaudRate;
        public DATABITS DataBits;
        public STOPBITS StopBits;
        public PARITY Parity;
        public TIMEOUTTIMER TimeOutTimer;
        public DELAYTIMER DelayTimer;

        private string SETTING;
        private const string LOADERR = "読み込めませんでした。" + "\r\n";
        public COMCH(int CH)
        {
            SETTING = "ComCh" + CH;
            Port = new PORT();
            Protocol = new PROTOCOL();
            BccFunc = new BCCFUNC();
            Endian = new ENDIAN();
            BaudRate = new BAUDRATE();
            DataBits = new DATABITS();
            StopBits = new STOPBITS();
            Parity = new PARITY();
            TimeOutTimer = new TIMEOUTTIMER();
            DelayTimer = new DELAYTIMER();
        }
        public void Default()
        {
            Port.Default();
            Protocol.Default();
            BccFunc.Default();
            Endian.Default();
            BaudRate.Default();
            DataBits.Default();
            StopBits.Default();
            Parity.Default();
            TimeOutTimer.Default();
            DelayTimer.Default();
        }
        public string ToSetting(XElement XLM, string MESSAGE)
        {
            // One try covers every field: if a call throws, the fields after it are skipped and
            // keep their current values, and LOADERR is added once.
            try
            {
                // A missing channel element makes XLM null; Port then adds its own message.
                XLM = XLM.Element(SETTING);

                MESSAGE = Port.ToSetting(XLM, MESSAGE);
                MESSAGE = Protocol.ToSetting(XLM, MESSAGE);
                MESSAGE = BccFunc.ToSetting(XLM, MESSAGE);
                MESSAGE = Endian.ToSetting(XLM, MESSAGE);
                MESSAGE = BaudRate.ToSetting(XLM, MESSAGE);
                MESSAGE = DataBits.ToSetting(XLM, MESSAGE);
                MESSAGE = StopBits.ToSetting(XLM, MESSAGE);
                MESSAGE = Parity.ToSetting(XLM, MESSAGE);
                MESSAGE = TimeOutTimer.ToSetting(XLM, MESSAGE);
                MESSAGE = DelayTimer.ToSetting(XLM, MESSAGE);
            }
            catch (Exception)
            {
                if (MESSAGE.Contains(LOADERR) == false)
                {
                    MESSAGE += LOADERR;
                }
            }
            return MESSAGE;
        }
        public XElement ToXlm()
        {
            // Reading is by element name, so this order only shapes the file.
            XElement SET = new XElement(SETTING);

            SET.Add(Port.ToXlm());
            SET.Add(Protocol.ToXlm());
            SET.Add(BccFunc.ToXlm());
            SET.Add(Endian.ToXlm());
            SET.Add(BaudRate.ToXlm());
            SET.Add(DataBits.ToXlm());
            SET.Add(StopBits.ToXlm());
            SET.Add(Parity.ToXlm());
            SET.Add(TimeOutTimer.ToXlm());
            SET.Add(DelayTimer.ToXlm());

            return SET;
        }
    }
}
