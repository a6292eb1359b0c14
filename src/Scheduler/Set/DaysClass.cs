/*
 * One on/off weekday flag. The constructor's index picks the XML element name and display
 * character from parallel arrays, from 0 for Sunday to 6 for Saturday. Every store goes through
 * Update, which clamps the value to Min..Max, keeps both the number and its text, and returns
 * false when clamping was needed. ToSetting reads the element text and, on failure, appends this
 * day's out-of-range message once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using AppData;

namespace Scheduler.Set
{
  public class DaysClass
  {
    private Encode Encode;

    public const int OFF = 0;
    public const int ON = 1;
    public string Name;
    public string Disp;
    public int Dflt;
    public int Min;
    public int Data;
    public string Text;
    /// <summary>
    /// Min and Dflt stay 0, so the default is OFF and only 0 or 1 pass the limiter unchanged.
    /// </summary>
    public int Max = 1;
    public string Message;

    public string[] NameList = { "SunDay", "MonDay", "TueDay", "WedDay", "ThuDay", "FriDay", "SatDay" };
    public string[] List = { "日", "月", "火", "水", "木", "金", "土" };

    /// <summary>
    /// WEEK must be 0 to 6, or the array lookups throw.
    /// </summary>
    public DaysClass(int WEEK)
    {
      this.Name = NameList[WEEK];
      this.Disp = List[WEEK];
      this.Message = List[WEEK] + "曜日設定が範囲外です。\r\n";
      this.Encode = new Encode();
    }

    public void Default()
    {
      this.Update(this.Dflt);
    }

    public bool Save(int DATA)
    {
      return this.Update(DATA);
    }

    public bool Save(string TEXT)
    {
      int DATA = this.Encode.ToInt32(TEXT);
      return this.Update(DATA);
    }

    public bool Update(int DATA)
    {
      bool Status = this.Limiter(ref DATA);
      this.Data = DATA;
      this.Text = Convert.ToString(DATA);

      return Status;
    }

    public bool Limiter(ref int DATA)
    {
      bool Status = true;

      // For example, 5 becomes 1 and -2 becomes 0, each returning false. Update still stores the
      // clamped value.
      if (DATA > Max)
      {
        DATA = Max;
        Status = false;
      }
      else if (DATA < Min)
      {
        DATA = Min;
        Status = false;
      }
      return Status;
    }

    public XElement ToXml()
    {
      XElement XML = new XElement(this.Name, this.Text);
      return XML;
    }

    public string ToSetting(XElement XML, string MESSAGE)
    {
      string Odd = "";
      bool Error = false;
      try
      {
        // A missing element, or a null XML parent, throws here and is reported the same way as an
        // out-of-range value.
        Odd = XML.Element(Name).Value;
        if (Save(Odd) == false)
        {
          Error = true;
        }
      }
      catch (Exception)
      {
        Error = true;
      }
      if (Error)
      {
        if (MESSAGE.Contains(this.Message))
        {
          //既にメッセージあり
        }
        else
        {
          MESSAGE = MESSAGE + this.Message;
        }
      }
      return MESSAGE;
    }
  }
}
