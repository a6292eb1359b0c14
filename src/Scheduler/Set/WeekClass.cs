/*
 * Groups seven weekday flags under an XML element named Week plus the line number. Loading and
 * saving run through the days from Sunday to Saturday. WeekToString joins the display characters
 * of the days that are switched on.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace Scheduler.Set
{
  public class WeekClass
  {
    public string SETTING;
    private const string LOADERR = "読み込めませんでした。\r\n";

    public DaysClass[] Days;

    public WeekClass(int LINE)
    {
      this.SETTING = "Week" + LINE.ToString();

      this.Days = new DaysClass[7];
      for (int i = 0; i < 7; i++)
      {
        this.Days[i] = new DaysClass(i);
      }
    }

    public void Default()
    {
      for (int i = 0; i < 7; i++)
      {
        this.Days[i].Default();
      }
    }

    public string ToSetting(XElement XML, string MESSAGE)
    {
      try
      {
        // If no WeekN element exists, XML becomes null and each day's lookup fails inside
        // DaysClass. The result is then seven day messages rather than the load message.
        XML = XML.Element(this.SETTING);

        for (int i = 0; i < 7; i++)
        {
          MESSAGE = Days[i].ToSetting(XML, MESSAGE);
        }
      }
      catch (Exception)
      {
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

      for (int i = 0; i < 7; i++)
      {
        XML.Add(Days[i].ToXml());
      }

      return XML;
    }

    public string WeekToString()
    {
      string ANS = "";
      for (int i = 0; i < 7; i++)
      {
        if (Days[i].Data == DaysClass.ON)
        {
          // With Monday and Wednesday on, the result is 月/水; with no days on, it is an empty
          // string.
          if (ANS == "")
          {
            ANS = Days[i].Disp;
          }
          else
          {
            ANS = ANS + "/" + Days[i].Disp;
          }
        }
      }
      return ANS;
    }
  }
}
