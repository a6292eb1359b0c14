using System;
using System.Xml.Linq;

namespace InitSetFunction
{
    /// <summary>
    /// The Logging section of the settings file: log line count and the data conversion switch.
    /// </summary>
    public class LOG
    {
        public const string SETTING = "Logging";
        public const string LOADERR = "読み込めませんでした。\r\n";
        public LOGSIZE LogSize;
        public DATACONVERT DataConvert;

        public LOG()
        {
            LogSize = new LOGSIZE();
            DataConvert = new DATACONVERT();
        }

        public void Default()
        {
            LogSize.Default();
            DataConvert.Default();
        }

        /// <summary>
        /// Reads LogSize and then DataConvert. An exception keeps the defaults for the items not
        /// yet read and records the load error once.
        /// </summary>
        public string ToSetting(XElement XLM, string MESSAGE)
        {
            try
            {
                XLM = XLM.Element(SETTING);
                MESSAGE = LogSize.ToSetting(XLM, MESSAGE);
                MESSAGE = DataConvert.ToSetting(XLM, MESSAGE);
            }
            catch (Exception)
            {
                if (!MESSAGE.Contains(LOADERR))
                {
                    MESSAGE += LOADERR;
                }
            }
            return MESSAGE;
        }

        public XElement ToXlm()
        {
            XElement XLM = new XElement(SETTING);
            XLM.Add(LogSize.ToXlm());
            XLM.Add(DataConvert.ToXlm());
            return XLM;
        }
    }
}
