/*
 * Holds the schedule of every send line in static arrays of FunctionClass, DateClass and
 * WeekClass, one element of each per line up to MAINCNT.LINESIZE. The constructor fills the arrays
 * and then calls Init, so it must run before any static member is used, or the arrays are null.
 * Init sets every line to its defaults and then either reads the XML file or, if the file does not
 * exist, writes those defaults to it. Read and write errors are not thrown to the caller; they go
 * to ERRLOG.
 */
using ErrLogFunction;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Scheduler.Set
{
  /// <summary>
  /// Loads and saves the schedule of every send line; the settings are held in static fields.
  /// </summary>
  public class SCHEDULER
  {
    //スケジュール種別
    public const int NON = 0;
    /// <summary>
    /// The kinds 0 to 4 are the range that SequenceClass checks, and also the indexes into its List
    /// of names.
    /// </summary>
    public const int DATE = 1;
    public const int CLOCK = 2;
    public const int WEEK = 3;
    public const int TIMER = 4;

    public const int USED = 1;

    public static string Path;
    public const string NAME = "Scheduler.xml";
    public const string SETTING = "Setting";
    public const string LOADERR = "読み込めませんでした。\r\n";
    public const string SAVEERR = "書き込めませんでした。\r\n";
    /// <summary>
    /// Both Load and Save replace Xml, so it holds whichever element was read or built last.
    /// </summary>
    public static XElement Xml;
    public static FunctionClass[] Function;
    public static DateClass[] Date;
    public static WeekClass[] Week;
    public static string Message;

    /// <summary>
    /// Construction also loads the file, or creates it with defaults if it is missing.
    /// </summary>
    public SCHEDULER()
    {
      Path = Application.UserAppDataPath + "\\" + NAME;
      Function = new FunctionClass[MainCntFunction.MAINCNT.LINESIZE];
      Date = new DateClass[MainCntFunction.MAINCNT.LINESIZE];
      Week = new WeekClass[MainCntFunction.MAINCNT.LINESIZE];
      for (int LINE = 0; LINE < MainCntFunction.MAINCNT.LINESIZE; LINE++)
      {
        Function[LINE] = new FunctionClass(LINE);
        Date[LINE] = new DateClass(LINE);
        Week[LINE] = new WeekClass(LINE);
      }
      // Init needs the elements created above, because Default calls a method on each one.
      Init();
    }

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

    public static void Default()
    {
      for (int LINE = 0; LINE < MainCntFunction.MAINCNT.LINESIZE; LINE++)
      {
        Function[LINE].Default();
        Date[LINE].Default();
        Week[LINE].Default();
      }
    }

    public static void Load()
    {
      Message = "";
      try
      {
        // If the root element named by NAME or its SETTING child is missing, Element returns null
        // and the chained call throws; the catch turns that into LOADERR.
        Xml = XDocument.Load(Path).Element(NAME).Element(SETTING);
      }
      catch (Exception)
      {
        Message = LOADERR;
      }
      // ToSetting still runs after a read error. The message is passed through each line's objects
      // in turn, so their texts add up in one string.
      Message = ToSetting(Message);
      if (Message != "")
      {
        ERRLOG.Save(Path + "\r\n" + Message);
      }
    }

    public static string ToSetting(string MESSAGE)
    {
      try
      {
        for (int LINE = 0; LINE < MainCntFunction.MAINCNT.LINESIZE; LINE++)
        {
          MESSAGE = Function[LINE].ToSetting(Xml, MESSAGE);
          MESSAGE = Date[LINE].ToSetting(Xml, MESSAGE);
          MESSAGE = Week[LINE].ToSetting(Xml, MESSAGE);
        }
      }
      catch (Exception)
      {
        // This check keeps LOADERR from appearing twice when the read in Load has already failed.
        if (!MESSAGE.Contains(LOADERR))
        {
          MESSAGE += LOADERR;
        }
      }
      return MESSAGE;
    }

    public static void Save()
    {
      Xml = new XElement(NAME);
      Xml.Add(ToXml());
      try
      {
        // FileMode.Create truncates an existing file, so each save replaces all of its content.
        using (FileStream FS = new FileStream(Path, FileMode.Create))
        {
          Xml.Save(FS);
        }
      }
      catch (Exception)
      {
        // A failed write is only logged. The caller is not told, and the settings in memory stay
        // as they were.
        ERRLOG.Save(Path + " " + SAVEERR);
      }
    }

    public static XElement ToXml()
    {
      XElement XML = new XElement(SETTING);
      for (int LINE = 0; LINE < MainCntFunction.MAINCNT.LINESIZE; LINE++)
      {
        XML.Add(Function[LINE].ToXml());
        XML.Add(Date[LINE].ToXml());
        XML.Add(Week[LINE].ToXml());
      }
      return XML;
    }

    /// <summary>
    /// LINE must be from 0 to LINESIZE - 1; any other value throws IndexOutOfRangeException.
    /// </summary>
    public static string DateToString(int LINE)
    {
      return Date[LINE].DateToString();
    }

    public static string TimeToString(int LINE)
    {
      return Date[LINE].TimeToString();
    }

    public static string WeekToString(int LINE)
    {
      return Week[LINE].WeekToString();
    }

    public static string TimerToString(int LINE)
    {
      return Date[LINE].TimerToString();
    }
  }
}
