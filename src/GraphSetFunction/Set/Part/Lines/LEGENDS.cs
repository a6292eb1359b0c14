/*
 * Line legend text, kept as a plain string under the "Legends" element and reset to an empty
 * string by Default.
 */
using System;
using System.Xml.Linq;

namespace GraphSetFunction.Set.Part.Lines
{
    public class LEGENDS
    {
        public String Text;

        public String Name = "Legends";
        public String Dflt = "";
        public String Message = "凡例設定が範囲外です。\r\n";
        public LEGENDS() { }
        public void Default()
        {
            Text = Dflt;
        }

        public Boolean Save(in String TEXT)
        {
            this.Text = TEXT;
            return true ;
        }
        public XElement ToXml()
        {
            return new XElement(Name, Text);
        }
        /// <summary>
        /// Save always returns true, so F is set only by an exception. That happens with a null
        /// XML, or with a missing child whose null makes Value throw; Text then keeps its old
        /// value.
        /// </summary>
        public String ToSetting( in XElement XML, String MESSAGE )
        {
            var D = "" ;
            var F = false;

            try
            {
                D = XML.Element(Name).Value;
                if (!Save(in D)) F = true;
            }
            catch(Exception)
            {
                F = true;
            }
            if (F && !MESSAGE.Contains(Message)) MESSAGE += Message;
            return MESSAGE;
        }
    }
}
