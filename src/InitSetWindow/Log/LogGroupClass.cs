/*
 * Lays out the logging-settings group box with the saved-line-count editor above the
 * data-conversion check box. Read fills both controls from INITSET, and Save writes both back to
 * INITSET without touching the file; WindowClass writes the file afterwards.
 */
using InitSetFunction;
using System.Drawing;
using System.Windows.Forms;

namespace InitSetWindow.Log
{
    public class LogGroupClass : GroupBox
    {
        private DataConvClass DataConv;
        private LogSizeClass LogSize;

        public LogGroupClass()
        {
            BackColor = Color.Transparent;
            ForeColor = Color.Blue;
            Text = "Logging Setting";
            Name = "Log";
            Size = new Size(232, 80);
            TabStop = false;
            LogSize = new LogSizeClass();
            LogSize.Location = new Point(13, 18);
            Controls.Add(LogSize);
            DataConv = new DataConvClass();
            DataConv.Location = new Point(13, 45);
            Controls.Add(DataConv);
        }

        public void Read()
        {
            LogSize.Set();
            DataConv.Set();
        }

        public void Save()
        {
            LogSize.Get();
            DataConv.Get();
        }
    }
}
