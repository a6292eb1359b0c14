using Tools;

namespace Scheduler.Set
{
  /// <summary>
  /// Hour setting limited to 0 to 23.
  /// </summary>
  public class HourClass : SetClass
  {
    public HourClass()
    {
      this.Name = "Hour";
      this.Dflt = 0;
      this.Max = 23;
      this.Min = 0;
      this.Message = "時設定が範囲外です。\r\n";
    }
  }
}
