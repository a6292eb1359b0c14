/*
 * Holds one date-and-time setting (year, month, day, hour, minute) and converts it to and from an
 * XML element named Date plus the line number. Loading passes a message string through each field
 * in turn, and each field appends its own range message. If an exception escapes, a general load
 * error is appended instead. The string methods format the stored values for display.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace Scheduler.Set
{
  public class DateClass
  {
    private string SETTING;
    private const string LOADERR = "読み込めませんでした。\r\n";

    public YearClass Year;
    public MonthClass Month;
    public DayClass Day;
    public HourClass Hour;
    public MinuteClass Minute;

    public DateClass(int LINE)
    {
      this.SETTING = "Date" + LINE.ToString();

      this.Year = new YearClass();
      this.Month = new MonthClass();
      this.Day = new DayClass();
      this.Hour = new HourClass();
      this.Minute = new MinuteClass();
    }

    public void Default()
    {
      this.Year.Default();
      this.Month.Default();
      this.Day.Default();
      this.Hour.Default();
      this.Minute.Default();
    }

    public string ToSetting(XElement XML, string MESSAGE)
    {
      try
      {
        // XElement.Element returns null when no DateN child exists, and that null is handed to
        // every field.
        XML = XML.Element(this.SETTING);

        MESSAGE = this.Year.ToSetting(XML, MESSAGE);
        MESSAGE = this.Month.ToSetting(XML, MESSAGE);
        MESSAGE = this.Day.ToSetting(XML, MESSAGE);
        MESSAGE = this.Hour.ToSetting(XML, MESSAGE);
        MESSAGE = this.Minute.ToSetting(XML, MESSAGE);
      }
      catch (Exception)
      {
        // The load message is added only once, even when several setting groups fail.
        if (MESSAGE.Contains(LOADERR))
        {
          //既にメッセージあり
        }
        else
        {
          MESSAGE = MESSAGE + LOADERR;
        }
      }
      return MESSAGE;
    }

    public XElement ToXml()
    {
      XElement XML = new XElement(SETTING);

      XML.Add(this.Year.ToXml());
      XML.Add(this.Month.ToXml());
      XML.Add(this.Day.ToXml());
      XML.Add(this.Hour.ToXml());
      XML.Add(this.Minute.ToXml());

      return XML;
    }

    public string DateToString()
    {
      // Pads to a four-digit year and a two-digit month and day, joined with slashes.
      string Year = this.Year.Data.ToString("0000");
      string Month = this.Month.Data.ToString("00");
      string Day = this.Day.Data.ToString("00");

      return Year + "/" + Month + "/" + Day;
    }

    public string TimeToString()
    {
      string HH = this.Hour.Data.ToString("00");
      string MM = this.Minute.Data.ToString("00");

      return HH + ":" + MM;
    }

    /// <summary>
    /// Unlike TimeToString, the hour here is not padded: 7 hours 5 minutes gives 7:05, where
    /// TimeToString gives 07:05.
    /// </summary>
    public string TimerToString()
    {
      string HH = this.Hour.Data.ToString();
      string MM = this.Minute.Data.ToString("00");

      return HH + ":" + MM;
    }
  }
}
