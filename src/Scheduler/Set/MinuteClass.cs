/*
 * Configures SetClass as the minute field: default 0, range 0 to 59.
 */
using Tools;

namespace Scheduler.Set
{
  public class MinuteClass : SetClass
  {
    public MinuteClass()
    {
      this.Name = "Minute";
      this.Dflt = 0;
      this.Max = 59;
      this.Min = 0;
      this.Message = "分設定が範囲外です。\r\n";
    }
  }
}
