using System;
using System.Linq;
using System.Xml.Linq;

namespace Scheduler.Set
{
  /// <summary>
  /// Holds one schedule line's sequence setting under a numbered element.
  /// </summary>
  public class FunctionClass
  {
    private string SETTING;
    private const string LOADERR = "読み込めませんでした。\r\n";
    public SequenceClass Sequence;

    public FunctionClass(int LINE)
    {
      this.SETTING = "Function" + LINE.ToString();
      this.Sequence = new SequenceClass();
    }

    public void Default()
    {
      this.Sequence.Default();
    }

    public string ToSetting(XElement XLM, string MESSAGE)
    {
      try
      {
        XLM = XLM.Element(this.SETTING);

        MESSAGE = this.Sequence.ToSetting(XLM, MESSAGE);
      }
      catch (Exception)
      {
        // Avoids repeating the load message when several lines fail.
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

    public XElement ToXlm()
    {
      XElement XLM = new XElement(SETTING);

      XLM.Add(this.Sequence.ToXlm());

      return XLM;
    }
  }
}
