/*
 * Holds the channel choice for one line, stored under an element named "Lines" plus the line
 * number, e.g. Lines0. It is read and written with the same message pattern as COMCH.
 */
using System;
using System.Xml.Linq;

namespace ComSetFunction
{
	public class LINES
	{
		public CHANNEL Channel;

		private string SETTING;

		private const string LOADERR = "読み込めませんでした。\r\n";

		public LINES(int LINE)
		{
			SETTING = "Lines" + LINE;
			Channel = new CHANNEL();
		}

		public void Default()
		{
			Channel.Default();
		}

		public string ToSetting(XElement XML, string MESSAGE)
		{
			try
			{
				XML = XML.Element(SETTING);
				MESSAGE = Channel.ToSetting(XML, MESSAGE);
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

		public XElement ToXml()
		{
			XElement SET = new XElement(SETTING);
			SET.Add(Channel.ToXml());
			return SET;
		}
	}
}
