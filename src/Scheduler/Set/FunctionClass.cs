/*
 * Wraps a single sequence setting under an XML element named Function plus the line number.
 * Defaults, loading and saving are passed on to SequenceClass.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace Scheduler.Set
{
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

    public string ToSetting(XElement XML, string MESSAGE)
    {
      try
      {
        XML = XML.Element(this.SETTING);

        MESSAGE = this.Sequence.ToSetting(XML, MESSAGE);
      }
      catch (Exception)
      {
        // Any exception while reading adds the load message, but only if that message is not
        // already present.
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

      XML.Add(this.Sequence.ToXml());

      return XML;
    }
  }
}
