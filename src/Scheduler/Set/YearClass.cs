/*
 * Configures SetClass as the year field: default 2000, allowed range 2000 to 2100.
 */
using Tools;

namespace Scheduler.Set
{
  public class YearClass : SetClass
  {
    public YearClass()
    {
      this.Name = "Year";
      this.Dflt = 2000;
      this.Max = 2100;
      this.Min = 2000;
      this.Message = "年設定が範囲外です。\r\n";
    }
  }
}
