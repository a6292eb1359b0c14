using System;
using System.Runtime.InteropServices;

/// <summary>
/// Times with the high-resolution performance counter, whose rate is read once at construction.
/// </summary>
public class QueryPerfCounter					//クエリーパフォーマンスカウンター
{
  [DllImport("Kernel32.dll")]					//APIの呼び出しを宣言する
  static extern short QueryPerformanceCounter(ref long lpPerformanceCount);       //パフォーマンスカウンターの値を返す
  [DllImport("Kernel32.dll")]					//APIの呼び出しを宣言する
  static extern short QueryPerformanceFrequency(ref long lpFrequency);						//パフォーマンスカウンターの1秒当たりの分解能を返す

  public long Frequency;              // Contains the Clock Frequency In Seconds
  public long StartTime;              // Used To Store The Start Time
  public long Time;                   // Used To Store The Time

  public QueryPerfCounter()
  {
    QueryPerformanceFrequency(ref Frequency);
  }

  public void Start()
  {
    QueryPerformanceCounter(ref StartTime);
  }

  //処理時間計測(ミリ秒)
  public long Duration()
  {
    // Returns The Time Lapsed Since The Last Call To Start() in mSec
    QueryPerformanceCounter(ref Time);
    // Counts are scaled to milliseconds; for example, 30000 ticks at 10000000 per second gives 3
    // ms.
    return ((Time - StartTime) * 1000 / Frequency);
  }

  //タイムアウトチェック
  public bool TimeOut(int SETT)
  {
    bool Status = false;

    // The limit is turned into counter ticks once, so each check is only a subtraction and
    // compare.
    long Set_Time = (System.Convert.ToInt64(SETT) * Frequency / 1000);

    QueryPerformanceCounter(ref Time);
    if ((Time - StartTime) >= Set_Time)
    {
      Status = true;
    }
    return Status;
  }

  /// <summary>
  /// Spins on the CPU for the whole period without yielding, and resets StartTime as a side effect.
  /// </summary>
  public void Delay(int SETT)				//MAXミリ秒
  {
    long Set_Time = (System.Convert.ToInt64(SETT) * Frequency / 1000);
    long Data_Time;

    QueryPerformanceCounter(ref StartTime);

    do
    {
      QueryPerformanceCounter(ref Time);
      Data_Time = Time - StartTime;
    }
    while (Data_Time < Set_Time);             //規定時間経過で終了
  }
}
