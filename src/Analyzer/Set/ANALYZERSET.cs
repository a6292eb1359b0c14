/*
 * Holds the application's settings in static fields and persists them as XML in the user's
 * application data folder. The constructor must run first, because it fills Path and the five
 * setting objects that every static method uses. It then calls Init, which resets everything to
 * defaults and either loads the file or, when none exists, writes a new one with the defaults.
 * Load and Save report their caught failures through the error log.
 */
using System;
using System.Xml.Linq;
using System.IO;

namespace Analyzer.Set
{
    public class ANALYZERSET
    {
        public static string Path;
        public const string NAME = "Analyzer.xml";
        public const string SETTING = "Setting";
        public const string LOADERR = "読み込めませんでした。\r\n";
        public const string SAVEERR = "書き込めませんでした。\r\n";
        public static XElement Xml;
        public static ROW Row;
        public static COLUMN Column;
        public static SCRDIR ScrDir;
        public static DRAWTIME DrawTime;
        public static INTERVALTIME IntervalTime;
        public static string Message;

        public ANALYZERSET()
        {
            Path = System.Windows.Forms.Application.UserAppDataPath + @"\" + NAME;
            Row = new ROW();
            Column = new COLUMN();
            ScrDir = new SCRDIR();
            DrawTime = new DRAWTIME();
            IntervalTime = new INTERVALTIME();
            Init();
        }

        public static void Init()
        {
            // Defaults come first, so a value stays at its default wherever Load does not
            // overwrite it.
            Default();
            if (File.Exists(Path))
            {
                Load();
            }
            else
            {
                Save();
            }
        }

        public static void Default()
        {
            Row.Default();
            Column.Default();
            ScrDir.Default();
            DrawTime.Default();
            IntervalTime.Default();
        }

        public static void Load()
        {
            Message = "";
            try
            {
                // The root must be named NAME and hold a SETTING child, as Save writes it. A root
                // with another name makes Element return null, so the chained call throws and
                // lands in the catch.
                Xml = XDocument.Load(Path).Element(NAME).Element(SETTING);
            }
            catch (Exception)
            {
                // On a failed read Xml keeps its prior value, possibly null, and ToSetting then
                // adds to this message.
                Message = LOADERR;
            }
            Message = ToSetting(Message);
            if (Message != "")
            {
                ErrLogFunction.ERRLOG.Save(Path + "\r\n" + Message);
            }
        }

        public static string ToSetting(string MESSAGE)
        {
            try
            {
                // Each setting adds to the running message in turn, and an exception in one skips
                // all the settings after it.
                MESSAGE = Row.ToSetting(Xml, MESSAGE);
                MESSAGE = Column.ToSetting(Xml, MESSAGE);
                MESSAGE = ScrDir.ToSetting(Xml, MESSAGE);
                MESSAGE = DrawTime.ToSetting(Xml, MESSAGE);
                MESSAGE = IntervalTime.ToSetting(Xml, MESSAGE);
            }
            catch (Exception)
            {
                // The Contains check keeps LOADERR from appearing twice when Load has already set
                // it after a failed read.
                if (!MESSAGE.Contains(LOADERR))
                {
                    MESSAGE += LOADERR;
                }
            }
            return MESSAGE;
        }

        public static void Save()
        {
            // Xml is replaced with the values in memory before writing, so it matches them even if
            // the write fails.
            Xml = new XElement(NAME);
            Xml.Add(ToXml());
            try
            {
                // FileMode.Create overwrites any existing file, and the using block closes the
                // stream even when the write throws.
                using (var F = new FileStream(Path, FileMode.Create))
                {
                    Xml.Save(F);
                }
            }
            catch (Exception)
            {
                ErrLogFunction.ERRLOG.Save(Path + "\r\n" + SAVEERR);
            }
        }

        public static XElement ToXml()
        {
            var E = new XElement(SETTING);
            E.Add(Row.ToXml());
            E.Add(Column.ToXml());
            E.Add(ScrDir.ToXml());
            E.Add(DrawTime.ToXml());
            E.Add(IntervalTime.ToXml());
            return E;
        }
    }
}
