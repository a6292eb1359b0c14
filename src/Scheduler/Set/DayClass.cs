/*
 * Configures SetClass as the day-of-month field: default 1, range 1 to 31.
 */
using Tools;

namespace Scheduler.Set
{
  public class DayClass : SetClass
  {
    public DayClass()
    {
      this.Name = "Day";
      this.Dflt = 1;
      this.Max = 31;
      this.Min = 1;
      this.Message = "日設定が範囲外です。\r\n";
    }
  }
}
