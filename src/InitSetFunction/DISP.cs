/*
 * Groups the four display settings under one "Display" XML element so the settings tree can reset,
 * load and write them as a unit. Default, ToSetting and ToXml visit the children in the same fixed
 * order, so the file holds window style, line size, width and height in that order. ToSetting
 * passes one message string through each child in turn and returns the last result.
 */
using System;
using System.Xml.Linq;
using Tools;

namespace InitSetFunction
{
    public class DISP
    {
        /// <summary>
        /// Element name used both to find this section when loading and to create it when saving,
        /// so the two always match.
        /// </summary>
        public const string SETTING = "Display";
        /// <summary>
        /// The same text as the LOADERR of the other groups and of INITSET, so the Contains check
        /// below also finds a copy that one of them added.
        /// </summary>
        public const string LOADERR = "読み込めませんでした。\r\n";
        public WINDOWSTYLE WindowStyle;
        public LINESIZE LineSize;
        public WINDOWWIDTH WindowWidth;
        public WINDOWHEIGHT WindowHeight;

        public DISP()
        {
            WindowStyle = new WINDOWSTYLE();
            LineSize = new LINESIZE();
            WindowWidth = new WINDOWWIDTH();
            WindowHeight = new WINDOWHEIGHT();
        }

        public void Default()
        {
            WindowStyle.Default();
            LineSize.Default();
            WindowWidth.Default();
            WindowHeight.Default();
        }

        /// <summary>
        /// XML is the parent element. If the section or one child is missing, the exception skips
        /// the remaining children, which keep their defaults, and the load error is appended only
        /// once.
        /// </summary>
        public string ToSetting(XElement XML, string MESSAGE)
        {
            try
            {
                XML = XML.Element(SETTING);
                MESSAGE = WindowStyle.ToSetting(XML, MESSAGE);
                MESSAGE = LineSize.ToSetting(XML, MESSAGE);
                MESSAGE = WindowWidth.ToSetting(XML, MESSAGE);
                MESSAGE = WindowHeight.ToSetting(XML, MESSAGE);
            }
            catch (Exception)
            {
                // When the file could not be read at startup, INITSET.Load has already put LOADERR
                // in MESSAGE and XML is null, so Element throws and nothing more is added.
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
            XML.Add(WindowStyle.ToXml());
            XML.Add(LineSize.ToXml());
            XML.Add(WindowWidth.ToXml());
            XML.Add(WindowHeight.ToXml());
            return XML;
        }
    }
}
