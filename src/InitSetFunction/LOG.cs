/*
 * Groups the logging settings, the saved line count and data conversion, under a "Logging" XML
 * element. Default, ToSetting and ToXml handle both children in the same order, and ToSetting
 * reports a read failure as a single LOADERR line.
 */
using System;
using System.Xml.Linq;

namespace InitSetFunction
{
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

        public string ToSetting(XElement XML, string MESSAGE)
        {
            try
            {
                XML = XML.Element(SETTING);
                MESSAGE = LogSize.ToSetting(XML, MESSAGE);
                MESSAGE = DataConvert.ToSetting(XML, MESSAGE);
            }
            catch (Exception)
            {
                // Contains keeps one copy when INITSET.Load or the display group has already added
                // the same text.
                if (!MESSAGE.Contains(LOADERR))
                {
                    MESSAGE += LOADERR;
                }
            }
            return MESSAGE;
        }

        public XElement ToXml()
        {
            XElement XML = new XElement(SETTING);
            XML.Add(LogSize.ToXml());
            XML.Add(DataConvert.ToXml());
            return XML;
        }
    }
}
