/*
 * Keeps the whole communication configuration as static state: one LINES per line
 * (MAINCNT.LINESIZE), eight COMCH channels and one COMMON block. It is stored as ComSet.xml in
 * Application.UserAppDataPath. The constructor must run before any static method, because it sets
 * Path and builds the arrays; it then calls Init. Load and ToSetting read the parts in the order
 * lines, channels, common, and collect error text into Message. Save and ToXml write them back in
 * the same order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;

namespace ComSetFunction
{
    public class COMSET
    {
        /* ファイル名 */
        private static string Path;
        private const string NAME = "ComSet.xml";
        private const string SETTING = "Setting";
        private const string LOADERR = "読み込めませんでした。" +"\r\n";
        private const string SAVEERR = "書き込めませんでした。" +"\r\n";
        /// <summary>
        /// Sets the size of ComCh and the bound of every channel loop; 8 matches the CH1 to CH8
        /// codes in CHANNEL.
        /// </summary>
        public static int CHSIZE = 0x08;

        /* 設定 */
        private static XElement Xml;
        public static LINES[] Lines;
        public static COMCH[] ComCh;
        public static COMMON Common;
        /// <summary>
        /// Error text from the last Load; an empty string means every part was read.
        /// </summary>
        public static string Message;

        /* 初期化 */
        public COMSET()
        {
            Path = Application.UserAppDataPath + "\\" + NAME;

            Lines = new LINES[MainCntFunction.MAINCNT.LINESIZE];
            for (int LINE = 0; LINE < MainCntFunction.MAINCNT.LINESIZE; LINE++)
            {
                Lines[LINE] = new LINES(LINE);
            }
            ComCh = new COMCH[CHSIZE];
            for (int CH = 0; CH < CHSIZE; CH++)
            {
                ComCh[CH] = new COMCH(CH);
            }

            Common = new COMMON();
            Init();
        }
        /// <summary>
        /// Defaults are applied first, so any part that the file lacks, or that fails to read,
        /// keeps its default. On the first run the file is created from those defaults.
        /// </summary>
        public static void Init()
        {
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
        // ch設定
        public static int ChSearch(int LINE)
        {
            int CH;

            // 連報設定が「無」の場合、CH1代入
            if (InitSetFunction.INITSET.Exp.GateWay.Data == InitSetFunction.GATEWAY_FUNCTION.OFF)
            {
                CH = CHANNEL.CH1;
            }
            // 連報設定が「有」の場合、行代入
            else
            {
                // LINE must be in 0 to LINESIZE-1; the result is that line's stored channel index.
                CH = Lines[LINE].Channel.Data;
            }

            return CH;
        }
        public static void Default()
        {
            /* 初期値 */
            for (int LINE = 0; LINE < MainCntFunction.MAINCNT.LINESIZE; LINE++)
            {
                Lines[LINE].Default();
            }
            for (int CH = 0; CH < CHSIZE; CH++)
            {
                ComCh[CH].Default();
            }
            Common.Default();
        }
        public static void Load()
        {
            /* ロード */
            Message = "";
            try
            {
                // Reads the root named NAME and its SETTING child, the shape Save writes. On
                // failure Xml keeps its earlier value, the parts keep their defaults, and LOADERR
                // appears once.
                Xml = (XDocument.Load(Path)).Element(NAME).Element(SETTING);
            }
            catch (Exception)
            {
                Message = LOADERR;
            }

            // ToSetting still runs after a failed load. When Xml is null, each part's own catch
            // finds LOADERR already in the message and adds nothing more.
            Message = ToSetting(Message);
            // Any collected text is logged, with the file path in front.
            if (Message != "")
            {
                ErrLogFunction.ERRLOG.Save(Path +"\r\n" + Message);
            }
        }
        public static string ToSetting(string MESSAGE)
        {
            try
            {
                for (int LINE = 0; LINE < MainCntFunction.MAINCNT.LINESIZE; LINE++)
                {
                    MESSAGE = Lines[LINE].ToSetting(Xml, MESSAGE);
                }
                for (int CH = 0; CH < CHSIZE; CH++)
                {
                    MESSAGE = ComCh[CH].ToSetting(Xml, MESSAGE);
                }
                MESSAGE = Common.ToSetting(Xml, MESSAGE);
            }
            catch (Exception)
            {
                if (MESSAGE.Contains(LOADERR) == false)
                {
                    MESSAGE += LOADERR;
                }
            }
            return MESSAGE;
        }
        /// <summary>
        /// Builds a root element named NAME around the Setting tree, which is the shape Load
        /// expects, and keeps it in Xml. FileMode.Create replaces an existing file. A write failure
        /// is only logged, and the caller is not told.
        /// </summary>
        public static void Save()
        {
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
                ErrLogFunction.ERRLOG.Save(Path + "\r\n" + SAVEERR);
            }
        }
        public static XElement ToXml()
        {
            XElement SET = new XElement(SETTING);

            for (int LINE = 0; LINE < MainCntFunction.MAINCNT.LINESIZE; LINE++)
            {
                SET.Add(Lines[LINE].ToXml());
            }
            for (int CH = 0; CH < CHSIZE; CH++)
            {
                SET.Add(ComCh[CH].ToXml());
            }
            SET.Add(Common.ToXml());

            return SET;
        }
    }
}
