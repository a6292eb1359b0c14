using System;
using System.Windows.Forms;

namespace Analyzer
{
    /// <summary>
    /// Send button: one pass of every ticked line, as the main window's Send.
    /// </summary>
    public class SendClass : ToolStripButton
    {
        public SendClass() : base()
        {
            DisplayStyle = ToolStripItemDisplayStyle.Text;
            Text = "Send";
            Font = AppData.App.USERFONT;
            Click += (sender, e) => MainCntFunction.MAINCNT.OneLoop();
        }

        public void TimeEv()
        {
            Enabled = (MainCntFunction.MAINCNT.Mode == SENDMODE.WAIT) || (MainCntFunction.MAINCNT.Mode == SENDMODE.ONELOOP);
            Checked = (MainCntFunction.MAINCNT.Mode == SENDMODE.ONELOOP);
        }
    }

    /// <summary>
    /// Repeat button: the graph window's start button, polled by the tool bar.
    /// </summary>
    public class RepeatClass : GraphWindow.StartClass
    {
        public void TimeEv()
        {
            Control();
        }
    }

    /// <summary>
    /// Logging button: the graph window's logging button, polled by the tool bar.
    /// </summary>
    public class LoggingClass : GraphWindow.RecStartClass
    {
        public void TimeEv()
        {
            Control();
        }
    }

    /// <summary>
    /// Scroll switch: the graph window's AUTO/OFF toggle, telling the display on each click.
    /// </summary>
    public class ScrollSwClass : GraphWindow.ScrollSwClass
    {
        public delegate void ScrollHandler();
        public event ScrollHandler ScrollOnInvoke;
        public event ScrollHandler ScrollOffInvoke;

        public ScrollSwClass() : base()
        {
            // Runs after the base class has flipped Status.
            Click += (sender, e) =>
            {
                if (Status) ScrollOnInvoke?.Invoke();
                else ScrollOffInvoke?.Invoke();
            };
        }

        public void TimeEv()
        {
            Control();
        }
    }

    /// <summary>
    /// Bin/Asc toggle between hex and text display.
    /// </summary>
    public class BinAscClass : ToolStripButton
    {
        public delegate void BinAscHandler();
        public event BinAscHandler AsciiInvoke;
        public event BinAscHandler BinaryInvoke;
        public bool Ascii;

        public BinAscClass() : base()
        {
            DisplayStyle = ToolStripItemDisplayStyle.Text;
            Font = AppData.App.USERFONT;
            Click += BinAsc_Click;
            TimeEv();
        }

        private void BinAsc_Click(object sender, EventArgs e)
        {
            Ascii = !Ascii;
            if (Ascii) AsciiInvoke?.Invoke();
            else BinaryInvoke?.Invoke();
            TimeEv();
        }

        public void TimeEv()
        {
            Text = Ascii ? "Asc" : "Bin";
        }
    }

    /// <summary>
    /// Clear button: the graph window's, which asks first; either view's answer clears the display.
    /// </summary>
    public class ClearClass : GraphWindow.ClearClass
    {
        public delegate void ClearHandler();
        public event ClearHandler ClearInvoke;

        public ClearClass() : base()
        {
            Text = "Clear";
            RealClear += () => ClearInvoke?.Invoke();
            HistClear += () => ClearInvoke?.Invoke();
        }
    }

    public class CloseClass : GraphWindow.CloseClass
    {
    }

    /// <summary>
    /// Menu bar with the display settings.
    /// </summary>
    public class MenuBarClass : MenuStrip
    {
        public SetupClass Setup;

        public MenuBarClass() : base()
        {
            Setup = new SetupClass();
            Items.Add(Setup);
        }

        public void TimeEv()
        {
        }
    }

    /// <summary>
    /// Opens the display settings dialog; OK saves Analyzer.xml and tells the display.
    /// </summary>
    public class SetupClass : ToolStripMenuItem
    {
        public delegate void DispSetHandler();
        public event DispSetHandler DispSetEvent;
        public SetWindowClass SetWindow;

        public SetupClass() : base()
        {
            Text = "設定";
            Font = AppData.App.USERFONT;
            Click += Setup_Click;
            SetWindow = new SetWindowClass();
        }

        private void Setup_Click(object sender, EventArgs e)
        {
            SetWindow.Read();
            if (SetWindow.ShowDialog() == DialogResult.OK)
            {
                SetWindow.Save();
                Set.ANALYZERSET.Save();
                DispSetEvent?.Invoke();
            }
        }
    }
}
