/*
 * Builds the main graph window: a menu bar, a tool bar and two stacked graph views, a live one and
 * a log-playback one, with only one shown at a time. A 100 ms timer on the form polls the shared
 * send mode in MainCntFunction.MAINCNT.Mode and the static Selecter.Set view flag. On each tick
 * the menu and tool-bar items re-derive their labels, visibility and enabled state from those two
 * values. Buttons and menu items do not act on the graphs directly; they raise events or call
 * MAINCNT, and WindowClass wires those events to its own show, read and clear methods. Closing is
 * handed to the WindowCloseInvoke subscriber instead of being done by the form.
 */
using AppData;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace GraphWindow
{
    /// <summary>
    /// Red menu entry that opens the error log; Control hides it whenever the log holds no data.
    /// </summary>
    public class ErrLogClass : ToolStripMenuItem
    {
        public ErrLogFunction.WindowClass ErrLogWindow;
        public ErrLogClass() : base()
        {
            this.ForeColor = Color.Red;
            this.Text = "エラーログ";
            this.Click += new EventHandler(ErrLog_Click);
            // One log window is built here and reused as a modal dialog on every click.
            ErrLogWindow = new ErrLogFunction.WindowClass();
        }

        /// <summary>
        /// Called on each timer tick through MenuGroupClass.Control, so the entry appears within
        /// about 100 ms of the log gaining data and disappears once Data is empty again.
        /// </summary>
        public void Control()
        {
            if (ErrLogFunction.ERRLOG.Data.Length == 0)
            {
                this.Visible = false;
                return;
            }
            this.Visible = true;
        }

        private void ErrLog_Click(object sender, EventArgs e)
        {
            this.ErrLogWindow.ShowDialog();
        }
    }

    public class HelpClass : ToolStripMenuItem
    {
        private System.Diagnostics.Process PdfView;
        /// <summary>
        /// Static, so every HelpClass instance shares it and the last one constructed sets it; it
        /// holds a file URL of the program folder ending in a backslash.
        /// </summary>
        public static string Path;
        public ToolStripMenuItem Version;
        private ToolStripMenuItem Manual;
        private VersionWindow.WindowClass VersionWindow;
        private string VERSION = "バージョン";

        public HelpClass() : base()
        {
            Path = "file://" + Application.StartupPath + "\\";
            this.Name = "Help";
            this.Text = "ヘルプ";
            this.Font = App.USERFONT;

            this.Manual = new ToolStripMenuItem();
            this.Manual.Text = "取扱説明書";
            this.Manual.Font = App.USERFONT;
            this.Manual.Click += new EventHandler(Manual_Click);
            this.DropDownItems.Add(this.Manual);

            this.Version = new ToolStripMenuItem();
            this.Version.Text = VERSION;
            this.Version.Click += new EventHandler(Version_Click);
            this.DropDownItems.Add(this.Version);

            this.VersionWindow = new VersionWindow.WindowClass();
            this.PdfView = new System.Diagnostics.Process();
        }

        /// <summary>
        /// Reuses one Process object: each click overwrites FileName with Manual.pdf in the program
        /// folder and starts it again.
        /// </summary>
        private void Manual_Click(object sender, EventArgs e)
        {
            this.PdfView.StartInfo.FileName = Path + "Manual.pdf";
            this.PdfView.Start();
        }

        /// <summary>
        /// The version window is created once in the constructor and shown modally, blocking the
        /// main window until it is closed.
        /// </summary>
        private void Version_Click(object sender, EventArgs e)
        {
            this.VersionWindow.ShowDialog();
        }
    }

    /// <summary>
    /// Tool bar holding the repeat, logging, clear, view-switch, close and scroll buttons in that
    /// order; the scroll switch is right-aligned, so it sits at the far end.
    /// </summary>
    public class ToolBarClass : ToolStrip
    {
        public StartClass Start;
        public RecStartClass RecStart;

        public ClearClass Clear;

        public CloseClass Close;

        public SelecterClass Selecter;
        public ScrollSwClass ScrollSw;

        public ToolBarClass()
        {
            this.TabStop = false;
            this.BackColor = SystemColors.Control;

            this.Start = new StartClass();
            this.Items.Add(this.Start);

            this.RecStart = new RecStartClass();
            this.Items.Add(this.RecStart);


            this.Clear = new ClearClass();
            this.Items.Add(this.Clear);

            this.Selecter = new SelecterClass();
            this.Items.Add(this.Selecter);

            this.Close = new CloseClass();
            this.Items.Add(this.Close);

            this.ScrollSw = new ScrollSwClass();
            this.Items.Add(this.ScrollSw);
        }

        /// <summary>
        /// Refreshes every button except Close, whose state never changes; WindowClass calls this
        /// on each timer tick.
        /// </summary>
        public void Control()
        {
            this.Start.Control();
            this.RecStart.Control();
            this.Clear.Control();
            this.Selecter.Control();
            this.ScrollSw.Control();
        }
    }

    /// <summary>
    /// Two-state toggle for the live graph's auto scroll: Status is the state and Text only mirrors
    /// it.
    /// </summary>
    public class ScrollSwClass : ToolStripButton
    {
        const string AUTO = "AUTO";
        const string OFF = "OFF";
        /// <summary>
        /// Starts true, but the constructor sets no Text, so the button shows AUTO only after the
        /// first Control call.
        /// </summary>
        public Boolean Status = true;
        public ScrollSwClass() : base()
        {
            this.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.Margin = new Padding(0);
            this.Name = "ScrollSw";
            this.AutoSize = false;
            this.Size = new Size(50, 20);
            this.Font = App.USERFONT;
            this.Alignment = ToolStripItemAlignment.Right;
            this.Click += new EventHandler(ScrollSw_Click);
        }

        /// <summary>
        /// Re-applies the label from Status and never changes Status itself.
        /// </summary>
        public void Control()
        {
            if (Status == true)
            {
                Auto();
                return;
            }
            Off();
        }

        /// <summary>
        /// Flips Status and its label together; WindowClass.Control copies the new Status into the
        /// live graph on the next tick.
        /// </summary>
        private void ScrollSw_Click(object sender, EventArgs e)
        {
            if (Status == true)
            {
                Status = false;
                Off();
                return;
            }
            Status = true;
            Auto();
        }

        private void Off()
        {
            this.Text = OFF;
        }

        private void Auto()
        {
            this.Text = AUTO;
        }
    }

    /// <summary>
    /// Main form that owns the menu bar, the tool bar, both graphs and the polling timer, and
    /// exposes WindowCloseInvoke so a subscriber can decide how the window closes.
    /// </summary>
    public class WindowClass : Form
    {
        private System.ComponentModel.IContainer components;
        private System.ComponentModel.ComponentResourceManager resources;
        public delegate void WindowCloseHandler();
        public event WindowCloseHandler WindowCloseInvoke;

        private MenuGroupClass MenuBar;
        private ToolBarClass ToolBar;

        public RealTime.Graph RealTime;
        public Historical.Graph Historical;

        private System.Windows.Forms.Timer IntTimer;

        public WindowClass() : base()
        {
            this.resources = new System.ComponentModel.ComponentResourceManager(typeof(WindowClass));

            this.SuspendLayout();
            this.Name = "WindowClass";
            this.Text = "ComSamp4";
            this.Icon = ((System.Drawing.Icon)(this.resources.GetObject("$this.Icon")));
            this.AllowDrop = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(958, 653);
            this.MinimumSize = new System.Drawing.Size(707, 530);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new FormClosingEventHandler(Form_Close);

            // Starts in the live view; the tool-bar, clear and setup logic all read this static
            // flag to decide which graph they act on.
            Selecter.Set = Selecter.SET.REALTIME;

            this.ToolBar = new ToolBarClass();
            // Tool-bar and menu events are routed to this form's methods, so those items never
            // touch the graphs directly.
            this.ToolBar.Clear.RealClear += RealTime_Clear;
            this.ToolBar.Clear.HistClear += Historical_Clear;
            this.ToolBar.Close.Click += Close_Click;
            this.ToolBar.Selecter.RealSelect += RealTime_Show;
            this.ToolBar.Selecter.HistSelect += Historical_Show;
            this.Controls.Add(this.ToolBar);

            this.MenuBar = new MenuGroupClass();
            this.MenuBar.Files.Open.Click += Open_Click;
            this.MenuBar.Setup.RealSetInvoke += RealTime_Read;
            this.MenuBar.Setup.HistSetInvoke += Historical_Read;
            this.Controls.Add(this.MenuBar);

            this.RealTime = new RealTime.Graph();
            // Both graphs share the location (0, 40), just under the menu and tool bar, and
            // overlap; the show methods hide one and show the other.
            this.RealTime.Location = new System.Drawing.Point(0, 40);
            this.Controls.Add(this.RealTime);

            this.Historical = new Historical.Graph();
            this.Historical.Location = new System.Drawing.Point(0, 40);
            this.Controls.Add(this.Historical);

            this.MainMenuStrip = this.MenuBar;
            this.DragDrop += new DragEventHandler(Drop_Handler);
            this.DragEnter += new DragEventHandler(Drag_Handler);
            this.ResumeLayout(false);
            this.PerformLayout();

            // The timer is enabled last, after all controls exist, and drives the state polling
            // every 100 ms on the UI thread.
            this.IntTimer = new System.Windows.Forms.Timer();
            this.IntTimer.Interval = 100;
            this.IntTimer.Tick += new System.EventHandler(IntTimer_Handler);
            this.IntTimer.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void Create()
        {
            this.RealTime.Create();
            this.Historical.Create();
        }

        /// <summary>
        /// Starts the live graph and brings it to the front, replacing the historical view if that
        /// was showing; Control calls this each time sending begins.
        /// </summary>
        public void Start()
        {
            this.RealTime.Start();
            RealTime_Show();
        }

        public void Read()
        {
            this.RealTime.Read();
            this.Historical.Read();
        }

        /// <summary>
        /// Control runs first, so the scroll setting and the Run flag are already updated when
        /// RealTime.Control runs later in the same tick.
        /// </summary>
        private void IntTimer_Handler(object sender, EventArgs e)
        {
            Control();
            this.MenuBar.Control();
            this.ToolBar.Control();
            this.RealTime.Control();
        }

        /// <summary>
        /// Keeps RealTime.Run in step with the send mode. Run is set only on the change into REPEAT
        /// or LOGGING, so Start runs once per run rather than on every tick; any other mode clears
        /// Run, so the next REPEAT or LOGGING starts the graph again. Example: ticks reading WAIT,
        /// REPEAT, REPEAT, WAIT, LOGGING call Start on the second and fifth tick.
        /// </summary>
        public void Control()
        {
            // Copied on every tick, so a click on the scroll switch reaches the live graph within
            // one timer period.
            this.RealTime.Areas.ScrollSw = this.ToolBar.ScrollSw.Status;

            switch (MainCntFunction.MAINCNT.Mode)
            {
                case SENDMODE.REPEAT:
                case SENDMODE.LOGGING:
                    if (!this.RealTime.Run)
                    {
                        this.RealTime.Run = true;
                        this.Start();
                    }
                    break;

                default:
                    this.RealTime.Run = false;
                    break;
            }
        }

        /// <summary>
        /// Both show methods update Selecter.Set before switching, so the tool-bar labels and the
        /// clear and setup actions follow the visible view.
        /// </summary>
        public void RealTime_Show()
        {
            Selecter.Set = Selecter.SET.REALTIME;
            this.Historical.Hide();
            this.RealTime.Show();
        }

        public void Historical_Show()
        {
            Selecter.Set = Selecter.SET.HISTORICAL;
            this.RealTime.Hide();
            this.Historical.Show();
        }

        /// <summary>
        /// Target of SetupClass.RealSetInvoke, which is raised only after the live-graph settings
        /// dialog returns OK.
        /// </summary>
        public void RealTime_Read()
        {
            this.RealTime.Read();
        }

        /// <summary>
        /// Target of SetupClass.HistSetInvoke, which is raised only after the historical settings
        /// dialog returns OK.
        /// </summary>
        public void Historical_Read()
        {
            this.Historical.Read();
        }

        /// <summary>
        /// Target of ClearClass.RealClear, which is raised only after the user confirms the clear
        /// prompt.
        /// </summary>
        public void RealTime_Clear()
        {
            this.RealTime.Clear();
        }

        public void Historical_Clear()
        {
            this.Historical.Clear();
        }

        /// <summary>
        /// Forwards to the menu bar, which resets the communication window and both graph settings
        /// windows.
        /// </summary>
        public void Reconstruction()
        {
            this.MenuBar.Reconstruction();
        }

        /// <summary>
        /// A close by the user is cancelled here and left to the WindowCloseInvoke subscriber. If
        /// nothing is subscribed, the window stays open. Application exit and shutdown close it.
        /// </summary>
        private void Form_Close(object sender, FormClosingEventArgs e)
        {
            e.Cancel = (e.CloseReason == CloseReason.UserClosing);
            // Raised for every close reason, so the subscriber also runs on application exit and
            // shutdown, when the close itself is not cancelled.
            this.WindowCloseInvoke?.Invoke();
        }
        /// <summary>
        /// The tool-bar Close button raises the same event as the title-bar close instead of
        /// closing the form itself.
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {
            this.WindowCloseInvoke?.Invoke();
        }
        /// <summary>
        /// Accepts a drag only when it carries a file list in the FileDrop format.
        /// </summary>
        private void Drag_Handler(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
        }
        /// <summary>
        /// Switches to the historical view before handing the dropped paths, which may be several,
        /// to the historical graph to load.
        /// </summary>
        private void Drop_Handler(object sender, DragEventArgs e)
        {
            string[] FILES = (string[])e.Data.GetData(DataFormats.FileDrop);
            Historical_Show();
            this.Historical.DropDownLoad(FILES);
        }

        /// <summary>
        /// Switches to the historical view only when DownLoad reports success; on false the current
        /// view stays.
        /// </summary>
        public void Open_Click(object sender, EventArgs e)
        {
            if (this.Historical.DownLoad() == true)
            {
                this.Historical_Show();
            }
        }
    }

    /// <summary>
    /// Clear button that asks for confirmation and then asks the form to clear whichever graph is
    /// currently shown.
    /// </summary>
    public class ClearClass : ToolStripButton
    {
        private Tools.MsgBoxClass MsgBox;

        public delegate void RealClearHandler();
        public event RealClearHandler RealClear;

        public delegate void HistClearHandler();
        public event HistClearHandler  HistClear;

        public ClearClass() : base()
        {
            this.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.Margin = new Padding(0);
            this.Name = "Clear";
            this.AutoSize = true;
            this.Font = App.USERFONT;
            this.Text = "グラフ消去";
            this.Enabled = true;
            this.Click += new EventHandler(Clear_Click);

            MsgBox = new Tools.MsgBoxClass();
            Enable();
        }

        /// <summary>
        /// Always enabled while the mode is WAIT. In any other mode it is disabled only while the
        /// live view is selected, so the live graph cannot be cleared during sending or logging but
        /// the historical one can. Example: REPEAT with HISTORICAL gives enabled; REPEAT with
        /// REALTIME gives disabled.
        /// </summary>
        public void Control()
        {
            if (MainCntFunction.MAINCNT.Mode == SENDMODE.WAIT)
            {
                Enable();
                return;
            }

            if (Selecter.Set == Selecter.SET.REALTIME)
            {
                Disable();
                return;
            }
            Enable();
        }

        public void Enable()
        {
            this.Enabled = true;
        }
        public void Disable()
        {
            this.Enabled = false;
        }

        /// <summary>
        /// Selecter.Set is read after the dialog closes, so the graph cleared is the one selected
        /// when the user confirms; Cancel clears nothing.
        /// </summary>
        private void Clear_Click(object sender, EventArgs e)
        {
            string MESSAGE = "消去してよろしいですか？";
            if (MsgBox.Question(MESSAGE) == DialogResult.OK)
            {
                if (Selecter.Set == Selecter.SET.REALTIME)
                {
                    RealClear?.Invoke();
                    return;
                }
                HistClear?.Invoke();
            }
        }
    }
    /// <summary>
    /// Close button with no handler of its own; WindowClass subscribes to its Click.
    /// </summary>
    public class CloseClass : ToolStripButton
    {
        public CloseClass() : base()
        {
            this.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.Margin = new Padding(0);
            this.Name = "Close";
            this.AutoSize = true;
            this.Text = "閉じる";
            this.Font = App.USERFONT;
        }
    }

    /// <summary>
    /// File menu whose Open item is wired by WindowClass to Open_Click.
    /// </summary>
    public class FilesClass : ToolStripMenuItem
    {
        private string FILE = "ファイル";
        public ToolStripMenuItem Open;

        private string OPEN = "開く";
        public FilesClass() : base()
        {
            this.Text = this.FILE;

            Open = new ToolStripMenuItem();
            Open.Text = this.OPEN;
            Open.Enabled = true;
            this.DropDownItems.Add(Open);

            Enable();
        }

        /// <summary>
        /// Enable and Disable toggle only the Open item, not the File menu itself.
        /// </summary>
        public void Enable()
        {
            Open.Enabled = true;
        }
        public void Disable()
        {
            Open.Enabled = false;
        }
    }

    /// <summary>
    /// Menu bar holding File, Setup, Help and the error-log entry, in that order.
    /// </summary>
    public class MenuGroupClass : MenuStrip
    {
        public FilesClass Files;
        public SetupClass Setup;
        public HelpClass Help;
        public ErrLogClass ErrLog;

        public MenuGroupClass() : base()
        {
            this.TabStop = false;
            this.BackColor = SystemColors.Control;
            Files = new FilesClass();
            this.Items.Add(Files);
            Setup = new SetupClass();
            this.Items.Add(Setup);
            Help = new HelpClass();
            this.Items.Add(Help);
            ErrLog = new ErrLogClass();
            this.Items.Add(ErrLog);
        }

        /// <summary>
        /// Only the error-log entry depends on polled state, so it is the only item refreshed on
        /// each tick.
        /// </summary>
        public void Control()
        {
            ErrLog.Control();
        }

        public void Reconstruction()
        {
            Setup.Reconstruction();
        }
    }

    public class RecStartClass : ToolStripButton
    {
        const string START = "ログ開始";
        const string STOP = "ログ停止";
        public RecStartClass() : base()
        {
            this.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.Margin = new Padding(0);
            this.Name = "Logging";
            this.AutoSize = true;
            this.Font = App.USERFONT;
            this.Click += new EventHandler(RecStart_Click);

            Pop();
        }

        /// <summary>
        /// Start label while WAIT, stop label while LOGGING, and disabled with the start label in
        /// any other mode, such as REPEAT, so it cannot be pressed while a repeat run is active.
        /// </summary>
        public void Control()
        {
            switch (MainCntFunction.MAINCNT.Mode)
            {
                case SENDMODE.WAIT:
                    Pop();
                    break;
                case SENDMODE.LOGGING:
                    Push();
                    break;
                default:
                    Disable();
                    break;
            }
        }

        public void Pop()
        {
            this.Enabled = true;
            this.Text = START;
        }

        public void Push()
        {
            this.Enabled = true;
            this.Text = STOP;
        }
        public void Disable()
        {
            this.Enabled = false;
            this.Text = START;
        }

        /// <summary>
        /// Each click hands control to MAINCNT.Logging; the button's label changes only on the next
        /// tick, once Control sees the new mode.
        /// </summary>
        private void RecStart_Click(object sender, EventArgs e)
        {
            MainCntFunction.MAINCNT.Logging();
        }
    }

    /// <summary>
    /// View-switch button whose label names the view a click would switch to, not the one being
    /// shown.
    /// </summary>
    public class SelecterClass : ToolStripButton
    {
        public delegate void RealSelectHandler();
        public event RealSelectHandler RealSelect;

        public delegate void HistSelectHandler();
        public event HistSelectHandler HistSelect;

        private string REAL = "リアルタイム";
        private string HIST = "ログ再生";

        public SelecterClass() : base()
        {
            this.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.Margin = new Padding(0);
            this.Name = "Selecter";
            this.AutoSize = true;
            this.Font = App.USERFONT;
            this.Text = this.HIST;
            this.Enabled = true;
            this.Click += new EventHandler(Selecter_Click);
        }

        /// <summary>
        /// In the live view the label reads the log-playback name, and in the historical view it
        /// reads the live name.
        /// </summary>
        public void Control()
        {
            if (Selecter.Set == Selecter.SET.REALTIME)
            {
                this.Text = this.HIST;
                return;
            }
            this.Text = this.REAL;
        }


        /// <summary>
        /// Raises the event for the other view; the WindowClass handlers set Selecter.Set, and with
        /// no subscriber nothing changes.
        /// </summary>
        public void Selecter_Click(object sender, EventArgs e)
        {
            if (Selecter.Set == Selecter.SET.REALTIME)
            {
                HistSelect?.Invoke();
                return;
            }
            RealSelect?.Invoke();
        }
    }

    /// <summary>
    /// Setup menu with communication and graph settings entries; the three settings windows are
    /// created once and reused.
    /// </summary>
    public class SetupClass : ToolStripMenuItem
    {
        public delegate void RealSetInvokeHandler();
        public event RealSetInvokeHandler RealSetInvoke;

        public delegate void HistSetInvokeHandler();
        public event HistSetInvokeHandler HistSetInvoke;

        private string COMSET = "通信設定";
        private string GRAPHSET = "グラフ設定";

        public ToolStripMenuItem ComSet;
        public ToolStripMenuItem GraphSet;

        public ComSet.ComSetClass ComSetWindow;
        public GraphSetWindow.RealTimeSet RealTimeSetWindow;
        public GraphSetWindow.HistoricalSet HistoricalSetWindow;

        public SetupClass() : base()
        {
            this.Text = "設定";

            this.ComSet = new ToolStripMenuItem();
            this.ComSet.Text = this.COMSET;
            this.ComSet.Click += new EventHandler(ComSet_Click);
            this.DropDownItems.Add(this.ComSet);

            this.GraphSet = new ToolStripMenuItem();
            GraphSet.Text = this.GRAPHSET;
            GraphSet.Click += new EventHandler(GraphSet_Click);
            this.DropDownItems.Add(GraphSet);

            this.ComSetWindow = new ComSet.ComSetClass();
            this.RealTimeSetWindow = new GraphSetWindow.RealTimeSet();
            this.HistoricalSetWindow = new GraphSetWindow.HistoricalSet();

        }
        private void ComSet_Click(object sender, EventArgs e)
        {
            this.ComSetWindow.PopUp();
        }

        /// <summary>
        /// Opens the graph settings for the view currently selected; the form is told to reload
        /// that graph only when the dialog returns OK.
        /// </summary>
        private void GraphSet_Click(object sender, EventArgs e)
        {
            if (Selecter.Set == Selecter.SET.REALTIME)
            {
                if (RealTimeSetWindow.PopUp() == DialogResult.OK)
                {
                    RealSetInvoke?.Invoke();
                }
                return;
            }

            if (HistoricalSetWindow.PopUp() == DialogResult.OK)
            {
                HistSetInvoke?.Invoke();
            }

        }

        /// <summary>
        /// Resets the communication window and rebuilds both graph settings windows; it is reached
        /// from WindowClass.Reconstruction.
        /// </summary>
        public void Reconstruction()
        {
            this.ComSetWindow.Reset();
            this.RealTimeSetWindow.Reconstruction();
            this.HistoricalSetWindow.Reconstruction();
        }
    }

    /// <summary>
    /// Repeat-run button, the counterpart of RecStartClass for REPEAT mode.
    /// </summary>
    public class StartClass : ToolStripButton
    {
        const string SEND = "開始";
        const string STOP = "停止";
        public StartClass() : base()
        {
            this.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.Margin = new Padding(0);
            this.Name = "Repeat";
            this.AutoSize = true;
            this.Font = App.USERFONT;
            this.Click += new EventHandler(Start_Click);

            Pop();
        }

        /// <summary>
        /// Start label while WAIT, stop label while REPEAT, and disabled in any other mode, such as
        /// LOGGING.
        /// </summary>
        public void Control()
        {
            switch (MainCntFunction.MAINCNT.Mode)
            {
                case SENDMODE.WAIT:
                    Pop();
                    break;
                case SENDMODE.REPEAT:
                    Push();
                    break;
                default:
                    Disable();
                    break;
            }
        }

        public void Pop()
        {
            this.Enabled = true;
            this.Text = SEND;
        }

        public void Push()
        {
            this.Enabled = true;
            this.Text = STOP;
        }
        public void Disable()
        {
            this.Enabled = false;
            this.Text = SEND;
        }

        /// <summary>
        /// Each click hands control to MAINCNT.Repeat; the label follows on the next tick.
        /// </summary>
        private void Start_Click(object sender, EventArgs e)
        {
            MainCntFunction.MAINCNT.Repeat();
        }
    }
}
