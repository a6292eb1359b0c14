/*
 * Groups the ten settings of one communication channel and moves them as a unit between their
 * defaults, XML and memory. The constructor names the channel's XML element "ComCh" plus the
 * number, e.g. ComCh3. Default resets every part. ToSetting reads each part from that element in a
 * fixed order and passes one message string through all of them. ToXml writes the parts back under
 * the same element in the same order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ComSetFunction
{
    public class COMCH
    {
        /// <summary>
        /// Port is a plain class that holds the port name as text; the other nine settings derive
        /// from SetClass.
        /// </summary>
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
        /// <summary>
        /// Each part appends its own error text to MESSAGE and returns it, so errors from all ten
        /// parts add up. An exception outside the parts, such as a null XML passed in, adds
        /// LOADERR, and any parts not yet read keep their current values.
        /// </summary>
        public string ToSetting(XElement XML, string MESSAGE)
        {
            try
            {
                // A missing channel element makes XML null; Port then adds its own message.
                XML = XML.Element(SETTING);

                MESSAGE = Port.ToSetting(XML, MESSAGE);
                MESSAGE = Protocol.ToSetting(XML, MESSAGE);
                MESSAGE = BccFunc.ToSetting(XML, MESSAGE);
                MESSAGE = Endian.ToSetting(XML, MESSAGE);
                MESSAGE = BaudRate.ToSetting(XML, MESSAGE);
                MESSAGE = DataBits.ToSetting(XML, MESSAGE);
                MESSAGE = StopBits.ToSetting(XML, MESSAGE);
                MESSAGE = Parity.ToSetting(XML, MESSAGE);
                MESSAGE = TimeOutTimer.ToSetting(XML, MESSAGE);
                MESSAGE = DelayTimer.ToSetting(XML, MESSAGE);
            }
            catch (Exception)
            {
                // The Contains check stops LOADERR from being repeated when several nested levels
                // catch a failure.
                if (MESSAGE.Contains(LOADERR) == false)
                {
                    MESSAGE += LOADERR;
                }
            }
            return MESSAGE;
        }
        public XElement ToXml()
        {
            XElement SET = new XElement(SETTING);

            SET.Add(Port.ToXml());
            SET.Add(Protocol.ToXml());
            SET.Add(BccFunc.ToXml());
            SET.Add(Endian.ToXml());
            SET.Add(BaudRate.ToXml());
            SET.Add(DataBits.ToXml());
            SET.Add(StopBits.ToXml());
            SET.Add(Parity.ToXml());
            SET.Add(TimeOutTimer.ToXml());
            SET.Add(DelayTimer.ToXml());

            return SET;
        }
    }
}
