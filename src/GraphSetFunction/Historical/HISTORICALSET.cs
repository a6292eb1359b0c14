/*
 * Holds the historical graph settings in static fields and keeps them in step with an XML file in
 * the user's application data folder. Creating an instance builds every static part, resets the
 * parts to defaults, and then either loads the file if it exists or writes a fresh defaults file.
 * Loading passes one shared element and a growing error message through each part's ToSetting in a
 * fixed order. Saving builds the matching tree through each part's ToXml in that same order.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using ErrLogFunction;

namespace GraphSetFunction.Historical
{
	public class HISTORICALSET
	{
		/// <summary>
		/// Only the constructor sets this, so an instance must exist before the static methods are
		/// used.
		/// </summary>
		private static string Path;
		private const string NAME = "HistoricalSet.xml";
		private const string SETTING = "Setting";
		private const string LOADERR = "読み込めませんでした。\r\n";
		private const string SAVEERR = "書き込めませんでした。\r\n";
		private static XElement Xml;

		public static LINES[] Lines;
		public static AXISX AxisX;
		public static AXISY1 AxisY1;
		public static AXISY2 AxisY2;
		public static OTHERS Others;

		public static string Message;

		public HISTORICALSET() {
			Path = Application.UserAppDataPath + "\\" + NAME;
			Lines = new LINES[MainCntFunction.MAINCNT.LINESIZE];
			for(int i = 0; i < MainCntFunction.MAINCNT.LINESIZE; i++) { Lines[i] = new LINES(i); }
			AxisX = new AXISX();
			AxisY1 = new AXISY1();
			AxisY2 = new AXISY2();
			Others = new OTHERS();
			Init();
		}

		public static void Init() {
			Default();
			// Defaults are applied first, so anything the file does not overwrite keeps its
			// default. With no file, the defaults are written out at once.
			if(File.Exists(Path)) { Load(); }
			else { Save(); }
		}

		public static void Default() {
			for(int i = 0; i < MainCntFunction.MAINCNT.LINESIZE; i++) { Lines[i].Default(); }
			AxisX.Default();
			AxisY1.Default();
			AxisY2.Default();
			Others.Default();
		}

		/// <summary>
		/// A parse failure leaves Xml as it was, and ToSetting still runs so members can fall back
		/// or report; any message is logged with the file path.
		/// </summary>
		public static void Load() {
			Message = "";
			// If the root or Setting element is missing, the chained Element call throws, and that
			// also ends up here.
			try { Xml = XDocument.Load(Path).Element(NAME).Element(SETTING); }
			catch(Exception) { Message = LOADERR; }
			Message = ToSetting(Message);
			if(Message != "") { ERRLOG.Save(Path + "\r\n" + Message); }
		}

		public static string ToSetting(string MESSAGE) {
			try {
				for(int i = 0; i < MainCntFunction.MAINCNT.LINESIZE; i++) { MESSAGE = Lines[i].ToSetting(Xml, MESSAGE); }
				MESSAGE = AxisX.ToSetting(Xml, MESSAGE);
				MESSAGE = AxisY1.ToSetting(Xml, MESSAGE);
				MESSAGE = AxisY2.ToSetting(Xml, MESSAGE);
				MESSAGE = Others.ToSetting(Xml, MESSAGE);
			}
			catch(Exception) { if(!MESSAGE.Contains(LOADERR)) { MESSAGE += LOADERR; } }
			return MESSAGE;
		}

		public static void Save() {
			Xml = new XElement(NAME);
			Xml.Add(ToXml());
			try {
				// FileMode.Create truncates an existing file. A write failure is only logged and
				// is not passed back to the caller.
				using(FileStream fs = new FileStream(Path, FileMode.Create)) {
					Xml.Save(fs);
				}
			}
			catch(Exception) { ERRLOG.Save(Path + "\r\n" + SAVEERR); }
		}

		public static XElement ToXml() {
			XElement XML = new XElement(SETTING);
			for(int i = 0; i < MainCntFunction.MAINCNT.LINESIZE; i++) { XML.Add(Lines[i].ToXml()); }
			XML.Add(AxisX.ToXml());
			XML.Add(AxisY1.ToXml());
			XML.Add(AxisY2.ToXml());
			XML.Add(Others.ToXml());
			return XML;
		}
	}
}
