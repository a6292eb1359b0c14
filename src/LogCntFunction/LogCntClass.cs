/*
 * Moves buffered samples into the log file on a background task. StartAndSave must run first: it
 * asks for the file, empties the ring buffer in LogData and writes the header. DataSave stores the
 * current values into the buffer. LogStart's loop drains the buffer one entry at a time through
 * FileCnt until the mode leaves LOGGING, then closes the file.
 */
using System;
using System.Threading.Tasks;

namespace LogCntFunction
{
  public class LogCntClass
  {
    public LogDataClass LogData;
    public FileCntClass FileCnt;
    public bool ErrorInfo;

    public LogCntClass()
    {
      this.LogData = new LogDataClass();
      this.FileCnt = new FileCntClass();
    }

    public void LogStart()
    {
      // The loop polls without pausing while the buffer is empty. ErrorInfo is set on a failed
      // save and is cleared only by StartAndSave.
      Task.Run(() =>
       {
         while (MainCntFunction.MAINCNT.Mode == SENDMODE.LOGGING)
         {
           if (this.UpLoad())
           {
             if (!this.FileSave())
             {
               this.ErrorInfo = true;
             }
           }
         }
         this.FileCnt.Close();
       });
    }

    //ログファイルへの転送処理
    private bool UpLoad()
    {
      bool Status = false;

      // Equal pointers mean there is no unread entry.
      if (this.LogData.Wp != this.LogData.Rp)
      {
        //ファイル用データ作成
        this.FileCnt.Date = LogData.Date[LogData.Rp];             //日付
        this.FileCnt.Time = LogData.Time[LogData.Rp];             //時刻
        this.FileCnt.Timer = LogData.Timer[LogData.Rp];           //時間
        this.FileCnt.AccessTimer = LogData.AccessTimer[LogData.Rp];           //アクセス時間

        //チャンネル分のデータ転送
        int i;
        for (i = 0; i < InitSetFunction.INITSET.Disp.LineSize.Data; i++)
        {
          this.FileCnt.Data[i] = LogData.Data[i, LogData.Rp];
        }

        //読み出しポインタを次へ進める
        if (++(LogData.Rp) >= LogDataClass.SIZE)
        {
          LogData.Rp = 0;
        }
        Status = true;
      }
      return Status;
    }

    //ログ開始ボタン処理
    public bool StartAndSave()
    {
      bool Status = false;

      //ファイル保存
      if (this.FileCnt.SaveStart())
      {
        this.ErrorInfo = false;
        this.LogData.Reset();
        this.FileCnt.StartDate = DateTime.Now.ToString("yyyy/MM/dd");
        this.FileCnt.StartTime = DateTime.Now.ToString("HH:mm:ss");
        //Header部作成
        if (this.FileCnt.Header())
        {
          Status = true;
        }
      }
      return Status;
    }

    //データ保存
    public void DataSave()
    {
      this.LogData.Save();
    }

    //ファイル保存
    private bool FileSave()
    {
      bool Status = false;

      //分割チェック
      if (this.FileCnt.FileEnd())
      {
        //Body部作成
        if (this.FileCnt.Body())
        {
          Status = true;
        }
      }
      return Status;
    }

    //データクリアボタン処理
    public void Clear()
    {
      this.LogData.Clear();
    }
  }
}
