/*
 * Builds the main window out of a display panel, a tool bar and a menu bar, and relays their
 * events. The tool bar's ascii/binary, scroll on/off and clear actions each call one method on the
 * panel, and the menu's setup event calls the panel's Reset. A 100 ms timer drives all three parts
 * by calling their TimeEv methods in turn. A close by the user only hides the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Analyzer
{
    public class AnalyzerClass : Form
    {
        private IContainer components = null;
        private ComponentResourceManager resources;
        public MenuBarClass MenuBar;
        public ToolBarClass ToolBar;
        public PanelClass Display;
        private Timer IntTimer;

        public AnalyzerClass()
        {
            resources = new ComponentResourceManager(typeof(AnalyzerClass));

            // Layout is suspended while properties and child controls are set. ResumeLayout(false)
            // and PerformLayout then run one layout pass at the end instead of one per change.
            SuspendLayout();
            Name = "Analyzer";
            Text = "ComSamp4";
            Icon = (Icon)resources.GetObject("$this.Icon");
            BackColor = SystemColors.Control;
            ClientSize = new Size(1562, 1050);
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += Form_Close;

            Display = new PanelClass();
            Display.Location = new Point(0, 50);
            Controls.Add(Display);

            ToolBar = new ToolBarClass();
            // Tool bar actions reach the panel only through these handlers, and each handler wraps
            // a single Display call.
            ToolBar.BinAsc.AsciiInvoke += Display_Ascii;
            ToolBar.BinAsc.BinaryInvoke += Display_Binary;
            ToolBar.ScrollSw.ScrollOnInvoke += Display_Scroll_On;
            ToolBar.ScrollSw.ScrollOffInvoke += Display_Scroll_Off;
            ToolBar.Clear.ClearInvoke += Display_Clear;
            ToolBar.Close.Click += Close_Click;
            Controls.Add(ToolBar);

            MenuBar = new MenuBarClass();
            MenuBar.Setup.DispSetEvent += Display_Reset;
            Controls.Add(MenuBar);

            // This is the Windows Forms timer, so each Tick runs on the UI thread and the TimeEv
            // calls may touch controls directly.
            IntTimer = new Timer();
            IntTimer.Interval = 100;
            IntTimer.Tick += IntTimer_Handler;
            IntTimer.Enabled = true;

            ResumeLayout(false);
            PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Close_Click(object sender, EventArgs e)
        {
            WindowClose();
        }

        /// <summary>
        /// A close by the user is cancelled and the window only hidden, so the form and its state
        /// survive and it can be shown again; application exit and shutdown close it.
        /// </summary>
        private void Form_Close(object sender, FormClosingEventArgs e)
        {
            e.Cancel = (e.CloseReason == CloseReason.UserClosing);
            WindowClose();
        }

        public void WindowClose()
        {
            Hide();
        }

        private void IntTimer_Handler(object sender, EventArgs e)
        {
            MenuBar.TimeEv();
            ToolBar.TimeEv();
            Display.TimeEv();
        }

        public void Display_Ascii()
        {
            Display.Ascii();
        }

        public void Display_Binary()
        {
            Display.Binary();
        }

        public void Display_Scroll_On()
        {
            Display.Scroll_On();
        }

        public void Display_Scroll_Off()
        {
            Display.Scroll_Off();
        }

        public void Display_Clear()
        {
            Display.Clear();
        }

        /// <summary>
        /// Called through the menu setup's DispSetEvent, which the constructor wires up.
        /// </summary>
        public void Display_Reset()
        {
            Display.Reset();
        }
    }
}
