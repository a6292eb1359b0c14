/*
 * Holds the settings shared by all channels, here only the interval timer. It reads and writes
 * them under a "Common" XML element, collecting error text the same way as COMCH and LINES.
 */
using System;
using System.Xml.Linq;

namespace ComSetFunction
{
	public class COMMON
	{
		public INTERVALTIMER IntervalTimer;

		private const string SETTING = "Common";

		private const string LOADERR = "読み込めませんでした。\r\n";

		public COMMON()
		{
			IntervalTimer = new INTERVALTIMER();
		}

		public void Default()
		{
			IntervalTimer.Default();
		}

		public string ToSetting(XElement XML, string MESSAGE)
		{
			try
			{
				XML = XML.Element(SETTING);
				MESSAGE = IntervalTimer.ToSetting(XML, MESSAGE);
			}
			catch (Exception)
			{
				// LOADERR is added only once, e.g. when the caller's XML is null.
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
			SET.Add(IntervalTimer.ToXml());
			return SET;
		}
	}
}
