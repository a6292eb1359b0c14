/*
 * Holds the serial port name as free text rather than as an index, with "---" as the default;
 * PORTLIST and SIOPORT use "---" for no port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SioPortFunction;
using System.Xml.Linq;

namespace ComSetFunction
{
    public class PORT
    {
        /* 通信ﾎﾟｰﾄ名 */
        public string Text;
        public string Name = "ComPort";
        public string Dflt = "---";
        public string Message = "通信ポートが使用できません。" +"\r\n";
        
        public PORT()
        {
        }
        public void Default()
        {
            Text = Dflt;
        }

        /// <summary>
        /// Returns the name's position in the current PORTLIST.List, or -1 if the name is not
        /// there, so PORTLIST must already have been constructed. E.g. "---" gives 0 when no ports
        /// exist, because List is then just "---", and gives -1 otherwise.
        /// </summary>
        public int Data()
        {
            for (int i = 0; i < PORTLIST.List.Length; i++)
            {
                if (Text == PORTLIST.List[i])
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Accepts any text, including a name that is not currently listed.
        /// </summary>
        public bool Save(in string TEXT)
        {
            Text = TEXT;
            return true;
        }
        public XElement ToXml()
        {
            return new XElement(Name, Text);
        }
        /// <summary>
        /// A missing ComPort element, or a null XML, throws here and adds Message once.
        /// </summary>
        public string ToSetting(in XElement XML, string MESSAGE)
        {
            string str;

            try
            {
                str = XML.Element(Name).Value;
                if (Save(str) == false)
                {
                    MESSAGE = AddMsg(MESSAGE);
                }
            }
            catch (Exception)
            {
                MESSAGE = AddMsg(MESSAGE);
            }
            return MESSAGE;
        }
        public string AddMsg(string MESSAGE)
        {
            if (MESSAGE.Contains(Message) == false)
            {
                MESSAGE += Message;
            }
            return MESSAGE;
        }
    }
}
