/*
 * Holds the whole settings tree in static fields and ties it to an XML file in the user's
 * application data folder. Constructing INITSET fills the statics and runs Init, which resets
 * every value and then either reads the file or, if the file does not exist, writes the defaults
 * to create it. Load hands the file's Setting element down through Disp, Log and Exp and writes
 * any collected messages to the error log. Save rebuilds the XML from the current values and
 * writes the file; the settings window calls it after OK.
 */
using ErrLogFunction;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

namespace InitSetFunction
{
    public class INITSET
    {
        public static string Path;
        /// <summary>
        /// Used both as the file name and as the name of the root element.
        /// </summary>
        public const string NAME = "InitSet.xml";
        public const string SETTING = "Setting";
        public const string LOADERR = "読み込めませんでした。\r\n";
        public const string SAVEERR = "書き込めませんでした。\r\n";
        public static XElement Xml;
        public static DISP Disp;
        public static LOG Log;
        public static EXP Exp;
        public static string Message;

        public INITSET()
        {
            Path = Application.UserAppDataPath + "\\" + NAME;
            Disp = new DISP();
            Log = new LOG();
            Exp = new EXP();
            Init();
        }

        /// <summary>
        /// Relies on the constructor having set Path, Disp, Log and Exp first; before that these
        /// statics are null.
        /// </summary>
        public static void Init()
        {
            // Defaults come first, so a value the file lacks or fails to read still has a defined
            // value.
            Default();
            if (File.Exists(Path))
            {
                Load();
            }
            else
            {
                // With no file present, the defaults just set are written out, which creates the
                // file for the next start.
                Save();
            }
        }

        public static void Default()
        {
            Disp.Default();
            Log.Default();
            Exp.Default();
        }

        public static void Load()
        {
            // Cleared so that messages from an earlier Load are not logged again.
            Message = "";
            try
            {
                // If this fails, Xml keeps its earlier value or null; ToSetting then catches the
                // resulting exception.
                Xml = XDocument.Load(Path).Element(NAME).Element(SETTING);
            }
            catch (Exception)
            {
                Message = LOADERR;
            }
            Message = ToSetting(Message);
            // Only a nonempty message is logged, with the file path on the line before it.
            if (Message != "")
            {
                ERRLOG.Save(Path + "\r\n" + Message);
            }
        }

        public static string ToSetting(string MESSAGE)
        {
            try
            {
                MESSAGE = Disp.ToSetting(Xml, MESSAGE);
                MESSAGE = Log.ToSetting(Xml, MESSAGE);
                MESSAGE = Exp.ToSetting(Xml, MESSAGE);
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

        /// <summary>
        /// Overwrites the file completely. A write failure is only logged, and Xml still holds the
        /// new tree.
        /// </summary>
        public static void Save()
        {
            // After Save, Xml holds the root element, one level above the Setting element that
            // Load stores there.
            Xml = new XElement(NAME);
            Xml.Add(ToXml());
            try
            {
                using (FileStream FS = new FileStream(Path, FileMode.Create))
                {
                    Xml.Save(FS);
                }
            }
            catch (Exception)
            {
                ERRLOG.Save(Path + " " + SAVEERR);
            }
        }

        public static XElement ToXml()
        {
            XElement XML = new XElement(SETTING);
            XML.Add(Disp.ToXml());
            XML.Add(Log.ToXml());
            XML.Add(Exp.ToXml());
            return XML;
        }
    }
}
