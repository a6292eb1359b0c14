/*
 * The settings menu, with entries for initial settings, communication settings and the scheduler,
 * each owning a dialog created once in the constructor. Accepting the initial-settings or
 * scheduler dialog with OK raises InitSetEvent or SchedulerEvent. Read enables the
 * initial-settings entry from the MAINCNT mode. The scheduler entry is visible only while INITSET
 * has the scheduler function switched on.
 */
using System.Windows.Forms;

using InitSetFunction;
using MainCntFunction;

namespace MainWindow
{
    public class SetupClass : ToolStripMenuItem
    {
        public ToolStripMenuItem InitSet;
        public ToolStripMenuItem ComSet;
        public ToolStripMenuItem Scheduler;

        InitSetWindow.WindowClass InitSetWindow;
        ComSet.ComSetClass ComSetWindow;
        Scheduler.MainWindow.MainClass SchedulerWindow;

        public event InitSetEventHandler InitSetEvent;
        public delegate void InitSetEventHandler();

        public event SchedulerEventHandler SchedulerEvent;
        public delegate void SchedulerEventHandler();

        public SetupClass()
        {
            this.Text = "設定";

            InitSet = new ToolStripMenuItem();
            InitSet.Text = "初期設定";
            InitSet.Click += new System.EventHandler(InitSet_Click);
            this.DropDownItems.Add(InitSet);

            ComSet = new ToolStripMenuItem();
            ComSet.Text = "通信設定";
            ComSet.Click += new System.EventHandler(ComSet_Click);
            this.DropDownItems.Add(ComSet);

            Scheduler = new ToolStripMenuItem();
            Scheduler.Text = "スケジューラ設定";
            Scheduler.Click += new System.EventHandler(this.Scheduler_Click);
            // Visibility is decided before the item is added and is checked again after each
            // initial-settings dialog accepted with OK.
            SchedulerVisible();
            this.DropDownItems.Add(Scheduler);

            this.InitSetWindow = new InitSetWindow.WindowClass();
            this.ComSetWindow = new ComSet.ComSetClass();
            SchedulerWindow = new Scheduler.MainWindow.MainClass();
        }

        /// <summary>
        /// Initial settings can be opened only while MAINCNT is in WAIT mode.
        /// </summary>
        public void Read()
        {
            if (MAINCNT.Mode == SENDMODE.WAIT) {
                InitSet.Enabled = true;
            }
            else {
                InitSet.Enabled = false;
            }
        }

        /// <summary>
        /// After OK, subscribers run first; then the communication dialog is reset and the
        /// scheduler entry's visibility is recomputed from the possibly changed INITSET. Any other
        /// result changes nothing here.
        /// </summary>
        void InitSet_Click(object sender, System.EventArgs e)
        {
            if (this.InitSetWindow.PopUp() == DialogResult.OK) {
                // The event is null when nothing has subscribed, and this check keeps the call
                // from throwing.
                if (this.InitSetEvent != null) {
                    this.InitSetEvent();
                }
                this.ComSetWindow.Reset();
                SchedulerVisible();
            }
        }

        public void SchedulerVisible()
        {
            if (INITSET.Exp.Scheduler.Data == SCHEDULER_FUNCTION.ON) {
                this.Scheduler.Visible = true;
            }
            else {
                this.Scheduler.Visible = false;
            }
        }

        /// <summary>
        /// The result of the communication dialog is ignored, so no event is raised for it.
        /// </summary>
        void ComSet_Click(object sender, System.EventArgs e)
        {
            this.ComSetWindow.PopUp();
        }

        void Scheduler_Click(object sender, System.EventArgs e)
        {
            if (SchedulerWindow.PopUp() == DialogResult.OK) {
                if (this.SchedulerEvent != null) {
                    this.SchedulerEvent();
                }
            }
        }
    }
}
