/*
 * Configures SetClass as the month field: default 1, range 1 to 12.
 */
using Tools;

namespace Scheduler.Set
{
  public class MonthClass : SetClass
  {
    public MonthClass()
    {
      this.Name = "Month";
      this.Dflt = 1;
      this.Max = 12;
      this.Min = 1;
      this.Message = "月設定が範囲外です。\r\n";
    }
  }
}
