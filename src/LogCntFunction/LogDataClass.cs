/*
 * A ring buffer of 256 log entries, written by the sampling side and read by LogCntClass. Save
 * stamps the date and time, copies the timer values and the per-channel readings into slot Wp,
 * then advances Wp. The readings are either converted values or raw received text, depending on
 * the DataConvert setting. The reader consumes entries from Rp, and Reset empties the buffer by
 * setting both pointers to 0.
 */
using System;

namespace LogCntFunction
{
  public class LogDataClass
  {
    public int Wp;                  //書き込みポインタ
    public int Rp;                  //読み出しポインタ

    public const int SIZE = 256;

    public string[] Date = new string[SIZE];                //日付
    public string[] Time = new string[SIZE];                //時刻
    public string[] Timer = new string[SIZE];               //時間
    /// <summary>
    /// Indexed as [channel, slot]. Save does not write channels whose switch is off, so those keep
    /// old contents, but Body skips them anyway.
    /// </summary>
    public string[,] Data = new string[MainCntFunction.MAINCNT.LINESIZE,SIZE];           //読み出しデータ格納領域
    public string[] AccessTimer = new string[SIZE];         //アクセス時間

    public LogDataClass()
    {
      this.Reset();
    }

    public void Reset()
    {
      this.Wp = 0;                 //書き込みポインタをリセット
      this.Rp = 0;                 //読み出しポインタをリセット
    }

    public void Save()
    {
      this.Date[this.Wp] = DateTime.Now.ToString("yyyy/MM/dd");
      this.Time[this.Wp] = DateTime.Now.ToString("HH:mm:ss");
      this.Timer[this.Wp] = MainCntFunction.MAINCNT.Timer.ToString();
      this.AccessTimer[this.Wp] = MainCntFunction.MAINCNT.AccessTimer.ToString();
      int i;
      for (i = 0; i < InitSetFunction.INITSET.Disp.LineSize.Data; i++)
      {
        if (SetDataFunction.SETDATA.Lines[i].Switch.Data == SetDataFunction.SWITCH.ON)
        {
          if (InitSetFunction.INITSET.Log.DataConvert.Data == InitSetFunction.DATACONVERT.ON)
          {
          	this.Data[i, this.Wp] = MainCntFunction.MAINCNT.Value[i];
          }
          else
          {
          	this.Data[i, this.Wp] = MainCntFunction.MAINCNT.RxData[i];
          }
        }
      }

      // After slot 255 Wp returns to 0.
      if (++(this.Wp) >= LogDataClass.SIZE)                 //ポインタのセット
      {
        this.Wp = 0;
      }
    }

    public void Clear()
    {
    }
  }
}
