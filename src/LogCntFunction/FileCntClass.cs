/*
 * Writes logged samples as Shift-JIS CSV files. SaveStart asks the user for a target and splits it
 * into base path and extension. Header builds three setup rows and a column-title row, opens the
 * file and writes them. FileEnd, called before each Body, closes the file and opens a numbered one
 * with a fresh header once the row count reaches the configured split size. Body appends one row
 * from the Date, Time, Timer, Data and AccessTimer fields the caller has filled in. Open, Write
 * and Close show a message box on failure and return false instead of throwing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace LogCntFunction
{
  public class FileCntClass
  {
    public StreamWriter File;

    /// <summary>
    /// Per-channel values for the next Body row; only the first LineSize entries are read.
    /// </summary>
    public string[] Data = new string[MainCntFunction.MAINCNT.LINESIZE];
    public string PathName;
    public string FullName;
    public string NumberName;
    public string ExtName;
    public string Message;

    public const string OpenErr = "が開けません。";
    public const string WriteErr = "に書き込めません。";
    public const string CloseErr = "が閉じれません。";

    public string StartDate;
    public string StartTime;
    public string Date;
    public string Time;
    public string Timer;
    public string AccessTimer;
    /// <summary>
    /// Suffix counter for split files; zero means the first, unnumbered file.
    /// </summary>
    public int FileNumber;
    /// <summary>
    /// Rows counted for the current file, compared against the split size in FileEnd.
    /// </summary>
    public int LogSize;

    private Tools.MsgBoxClass MsgBox;
    private SaveFileDialog SaveDialog;

    public FileCntClass()
    {
      this.MsgBox = new Tools.MsgBoxClass();
      this.SaveDialog = new SaveFileDialog();
      this.SaveDialog.Filter = "ＣＳＶファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
    }

    public bool SaveStart()
    {
      bool Status = false;

      if (this.SaveDialog.ShowDialog() == DialogResult.OK)
      {
        string FileName = this.SaveDialog.FileName;
        // A dot counts as the extension separator only if it lies after the last backslash. For
        // C:\a.b\log the dot is at 4 and the backslash at 6, so the whole name becomes PathName
        // and ExtName is empty.
        int Dot = FileName.LastIndexOf('.');
        if (Dot <= FileName.LastIndexOf('\\'))
        {
          Dot = FileName.Length;
        }
        this.PathName = FileName.Substring(0, Dot);
        this.NumberName = "";
        // For C:\d\log.csv, PathName is C:\d\log and ExtName is csv. With no extension ExtName is
        // empty, and Set_FileName still appends the dot.
        this.ExtName = (Dot < FileName.Length) ? FileName.Substring(Dot + 1) : "";
        this.Set_FileName();
        this.LogSize = 0;
        this.FileNumber = 0;
        Status = true;
      }
      return Status;
    }

    //ログファイル作成
    public bool Header()
    {
      bool Status = true;

      int i;
      StringBuilder SB = new StringBuilder();

      //ログファイル作成開始の日付・時刻保存
      SB.Append(this.StartDate);
      SB.Append(",");
      SB.Append(this.StartTime);
      SB.Append(",");
      SB.Append("ｲﾝﾀｰﾊﾞﾙ時間(mSec)");
      SB.Append(",");
      SB.Append(ComSetFunction.COMSET.Common.IntervalTimer.Text);
      SB.Append("\r\n");

      //チャンネル番号
      SB.Append(",,CH番号");
      // The channel row lists every configured line, whether switched on or not.
      for (i = 0; i < InitSetFunction.INITSET.Disp.LineSize.Data; i++)
      {
        SB.Append(",");
        SB.Append(AppData.App.Number[i]);
      }
      SB.Append("\r\n");

      //選択スイッチ
      SB.Append(",,選択SW");
      for (i = 0; i < InitSetFunction.INITSET.Disp.LineSize.Data; i++)
      {
        SB.Append(",");
        SB.Append(SetDataFunction.SETDATA.Lines[i].Switch.Text);
      }
      SB.Append("\r\n");

      //ヘッダ
      SB.Append("日付");
      SB.Append(",");
      SB.Append("時刻");
      SB.Append(",");
      SB.Append("時間(Sec)");
      for (i = 0; i < InitSetFunction.INITSET.Disp.LineSize.Data; i++)
      {
        SB.Append(",");
        // Every line gets a comma, but only switched-on lines get a bracketed name. Body leaves
        // off lines blank in the same way, so the columns stay aligned.
        if (SetDataFunction.SETDATA.Lines[i].Switch.Data == SetDataFunction.SWITCH.ON)
        {
          SB.Append("[" + SetDataFunction.SETDATA.Lines[i].TxData.Text + "]");
        }
      }
      SB.Append(",");
      SB.Append("ｱｸｾｽ時間(mSec)");
      SB.Append("\r\n");

      string TEXT = SB.ToString();

      // This is an assignment, not a comparison: the header is written only if Open succeeded, and
      // a failed Open leaves Status false.
      if (Status = Open())         //File Open
      {
        Status = Write(TEXT);      //Header 書き込み
      }
      return Status;               //状態返送
    }

    //ログファイル作成
    public bool Body()
    {
      int i;
      StringBuilder SB = new StringBuilder();
      SB.Append(this.Date);       //日付
      SB.Append(",");
      SB.Append(this.Time);       //時刻
      SB.Append(",");
      SB.Append(this.Timer);      //時間
      for (i = 0; i < InitSetFunction.INITSET.Disp.LineSize.Data; i++)
      {
        SB.Append(",");
        if (SetDataFunction.SETDATA.Lines[i].Switch.Data == SetDataFunction.SWITCH.ON)
        {
          SB.Append(Data[i]);       //データ
        }
      }
      SB.Append(",");
      SB.Append(this.AccessTimer);    //アクセス時間
      SB.Append("\r\n");

      string TEXT = SB.ToString();

      // Writes through the StreamWriter that Header opened, so Header must have run first.
      return Write(TEXT);      //Body 書き込み
    }

    public bool FileEnd()
    {
      bool Status = true;

      //ファイル分割量の設定に従う
      if (InitSetFunction.INITSET.Log.LogSize.Data > 0)					        //分割時
      {
        // With a split size of 3, LogSize reads 0, 1 and 2 before rows 1 to 3. Before row 4 it is
        // 3, so file (1) is opened with a new header and LogSize restarts at 1; that file holds
        // rows 4 to 6.
        if (this.LogSize >= InitSetFunction.INITSET.Log.LogSize.Data)			//データ量が分割値(行)になった場合
        {
          this.Close();					//File Close
          this.LogSize = 0;
          this.FileNumber++;
          // Split files are named base(1).ext, base(2).ext and so on.
          this.NumberName = "(" + Convert.ToString(this.FileNumber) + ")";
          this.Set_FileName();
          Status = this.Header();
        }
        this.LogSize++;
      }
      return Status;
    }

    public void Set_FileName()
    {
      this.FullName = PathName + NumberName + "." + ExtName;
    }

    public bool Open()    //File open処理
    {
      bool Status = true;
      string TEXT = "";
      try
      {
        // The false argument overwrites an existing file instead of appending to it.
        this.File = new StreamWriter(this.FullName, false, Encoding.GetEncoding("shift-jis"));
      }
      catch (Exception)
      {
        TEXT = this.FullName + OpenErr;
        this.MsgBox.Error(TEXT);
        Status = false;
      }
      return Status;
    }

    public bool Write(in string TEXT)      //File save処理
    {
      bool Status = true;
      string AppMsg = "";

      try
      {
        this.File.Write(TEXT);
      }
      catch (Exception)
      {
        AppMsg = this.FullName + WriteErr;
        this.MsgBox.Error(AppMsg);
        Status = false;
      }
      return Status;
    }

    public bool Close()    //File Close処理
    {
      bool Status = true;
      string AppMsg = "";

      try
      {
        this.File.Close();
      }
      catch (Exception)
      {
        AppMsg = this.FullName + CloseErr;
        this.MsgBox.Error(AppMsg);
        Status = false;
      }
      return Status;
    }
  }
}
