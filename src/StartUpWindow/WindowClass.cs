/*
 * Splash form shown first at startup. It cannot be moved or closed by the user: WndProc swallows
 * the system move command, and CreateParams adds the no-close class style. When first shown, it
 * lets itself paint and then creates the error log, the port list, the per-user work folder and
 * each settings object, in that order. It then opens the main window and hides itself. Because the
 * form is hidden rather than closed, the message loop that StartUp started on it keeps running.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace StartUpWindow
{
  public class WindowClass : System.Windows.Forms.Form
  {
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.ComponentModel.ComponentResourceManager resources;

    private Label AppName;
    private Label Version;
    private Label Status;
    private PictureBox AppImage;
    private Label Company;

    //ウィンドウ移動禁止用
    int WM_SYSCOMMAND = 0x0112;
    long SC_MOVE = 0xF010L;
    /// <summary>
    /// This class style disables the close box and the Close item of the system menu; CreateParams
    /// ORs it in.
    /// </summary>
    int CS_NOCLOSE = 0x200;

    /// <summary>
    /// Created in Window_Shown rather than in the constructor, like the objects listed below it.
    /// </summary>
    private SioPortFunction.PORTLIST PortList;

    /// <summary>
    /// Each of these is constructed once in Window_Shown, after the work folder has been created,
    /// and held here only as a reference.
    /// </summary>
    private MainWindow.WindowClass MainWindow;
    private ErrLogFunction.ERRLOG ErrLog;
    private InitSetFunction.INITSET InitSet;
    private ComSetFunction.COMSET ComSet;
    private SetDataFunction.SETDATA SetData;
    private Scheduler.Set.SCHEDULER Scheduler;
    private Analyzer.Set.ANALYZERSET AnalyzerSet;
    private GraphSetFunction.RealTime.REALTIMESET RealTimeSet;
    private GraphSetFunction.Historical.HISTORICALSET HistoricalSet;

    //ウィンドウの移動を阻止する
    protected override void WndProc(ref Message msg)
    {
      if (msg.Msg == WM_SYSCOMMAND)                           //メッセージのタイプがシステムコマンドだったら
      {
        // The low four bits of wParam are used by the system, so they are masked off before
        // comparing with SC_MOVE. This catches a drag on the title bar as well as Move from the
        // system menu.
        if ((msg.WParam.ToInt64() & 0xFFF0L) == SC_MOVE)      //SC_MOVEだったら
        {
          // Returning without calling the base handler drops the move. Every other message falls
          // through to default processing.
          msg.Result = IntPtr.Zero;                           //メッセージの処理を中断させる
          return;
        }
      }
      base.WndProc(ref msg);
    }

    protected override CreateParams CreateParams
    {
      get
      {
        CreateParams param = base.CreateParams;
        // Windows reads this when the handle is created, so the style is in effect from the first
        // display.
        param.ClassStyle = param.ClassStyle | CS_NOCLOSE;
        return param;
      }
    }

    public WindowClass()
    {
      //
      // Windows フォーム デザイナ サポートに必要です。
      //
      components = new System.ComponentModel.Container();
      resources = new ComponentResourceManager(typeof(WindowClass));
      // Layout stays suspended while the controls are added, and resumes at the end of the
      // constructor.
      this.SuspendLayout();

      // 
      // WindowClass
      // 
      this.Text = "ComSamp4";
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(418, 119);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "WindowClass";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      // The heavy setup is deferred to the Shown event so that the splash is already visible when
      // it starts.
      this.Shown += new System.EventHandler(this.Window_Shown);           //フォームの表示時

      // 
      // AppImage
      // 
      this.AppImage = new PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.AppImage)).BeginInit();
      // The property calls ResourceManager.GetObject by name each time it is read.
      this.AppImage.Image = ComSamp4.Properties.Resources.app;
      this.AppImage.Location = new System.Drawing.Point(14, 25);
      this.AppImage.Name = "AppImage";
      this.AppImage.Size = new System.Drawing.Size(42, 42);
      this.AppImage.SizeMode = PictureBoxSizeMode.Zoom;
      this.AppImage.TabStop = false;
      this.Controls.Add(this.AppImage);

      //アプリ名文字列(ラベル)
      this.AppName = new Label();
      this.AppName.AutoSize = true;
      this.AppName.Font = new System.Drawing.Font("MS Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.AppName.Location = new System.Drawing.Point(62, 32);
      this.AppName.Name = "AppName";
      this.AppName.TabIndex = 0;
      this.AppName.Text = "ComSamp4";
      this.AppName.TabStop = false;
      this.Controls.Add(this.AppName);

      //バージョン文字列(ラベル)
      this.Version = new Label();
      this.Version.AutoSize = true;
      this.Version.Font = new System.Drawing.Font("MS Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Version.Location = new System.Drawing.Point(170, 40);
      this.Version.Name = "Version";
      this.Version.Text = "Ver.01.01";
      this.Version.TabStop = false;
      this.Controls.Add(this.Version);

      //アプリ状態1(ラベル)
      this.Status = new Label();
      // A fixed size keeps the centred status text inside a green box of 120 by 26 pixels.
      this.Status.AutoSize = false;
      this.Status.BackColor = System.Drawing.Color.Green;
      this.Status.BorderStyle = BorderStyle.Fixed3D;
      this.Status.Font = new System.Drawing.Font("MS Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Status.ForeColor = System.Drawing.Color.White;
      this.Status.Location = new System.Drawing.Point(280, 32);
      this.Status.Name = "Status";
      this.Status.Size = new System.Drawing.Size(120, 26);
      this.Status.TextAlign = ContentAlignment.MiddleCenter;
      this.Status.Text = "初期化中";
      this.Status.TabStop = false;
      this.Controls.Add(this.Status);

      //会社名文字列(ラベル)
      this.Company = new Label();
      this.Company.AutoSize = true;
      this.Company.Font = new System.Drawing.Font("MS Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Company.Location = new System.Drawing.Point(216, 94);
      this.Company.Name = "Company";
      this.Company.Size = new System.Drawing.Size(190, 16);
      this.Company.TabStop = false;
      this.Company.Text = "ALRELIA ELECTRONICS INC.";
      this.Controls.Add(this.Company);

      ((System.ComponentModel.ISupportInitialize)(this.AppImage)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    protected override void Dispose(bool disposing)
    {
      // No component is ever added to components; the child controls are released by the base Form
      // through its Controls collection.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void Config_WorkArea()
    {
      // Runs after the error log and port list are created and before any settings object is
      // built.
      string Dir = Application.UserAppDataPath;
      DirectoryInfo DIR_INFO = new DirectoryInfo(Dir);
      if (DIR_INFO.Exists == false)
      {
        System.IO.Directory.CreateDirectory(Dir);
      }
    }

    private void Window_Shown(object sender, EventArgs e)
    {
      // Processes pending messages so the splash and its labels paint before the long setup blocks
      // the UI thread.
      Application.DoEvents();   //イベント待ち行列を処理する

      this.ErrLog = new ErrLogFunction.ERRLOG();
      this.PortList = new SioPortFunction.PORTLIST();

      this.Config_WorkArea();   //作業用フォルダの作成

      this.InitSet = new InitSetFunction.INITSET();
      this.ComSet = new ComSetFunction.COMSET();
      this.SetData = new SetDataFunction.SETDATA();
      this.Scheduler = new Scheduler.Set.SCHEDULER();
      this.AnalyzerSet = new Analyzer.Set.ANALYZERSET();
      this.RealTimeSet = new GraphSetFunction.RealTime.REALTIMESET();
      this.HistoricalSet = new GraphSetFunction.Historical.HISTORICALSET();

      //メインウィンドウ起動
      this.MainWindow = new MainWindow.WindowClass();
      this.MainWindow.Show();
      // The form is hidden, not closed: closing it would end the message loop that Application.Run
      // started on it, and the program with it.
      this.Hide();
    }
  }
}
