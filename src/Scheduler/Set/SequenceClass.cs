using Tools;

namespace Scheduler.Set
{
  /// <summary>
  /// Schedule kind of one line, NON to TIMER; the value indexes List.
  /// </summary>
  public class SequenceClass : SetClass
  {
    public SequenceClass()
    {
      this.Name = "Sequence";
      this.Dflt = SCHEDULER.NON;
      this.Max = SCHEDULER.TIMER;
      this.Min = SCHEDULER.NON;
      this.Message = "スケジュール設定が範囲外です。\r\n";
      this.List = new string[] { "無し", "日付", "時刻", "曜日", "タイマ" };
    }
  }
}
