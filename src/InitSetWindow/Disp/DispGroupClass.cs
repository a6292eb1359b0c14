/*
 * Lays out the display-settings group box with the window style editor above the line size editor
 * and forwards loading and saving to both. Read copies the INITSET values into the controls, and
 * Save writes the controls back to INITSET. Neither touches the file; WindowClass writes it
 * afterwards.
 */
using InitSetFunction;
using System.Drawing;
using System.Windows.Forms;

namespace InitSetWindow.Disp
{
    public class DispGroupClass : GroupBox
    {
        private LineSizeClass LineSize;
        private WindowStyleClass WindowStyle;

        public DispGroupClass()
        {
            BackColor = Color.Transparent;
            ForeColor = Color.Blue;
            Text = "Display Setting";
            Size = new Size(232, 80);
            Name = "Disp";
            TabStop = false;
            LineSize = new LineSizeClass();
            LineSize.Location = new Point(13, 45);
            Controls.Add(LineSize);
            WindowStyle = new WindowStyleClass();
            WindowStyle.Location = new Point(13, 18);
            Controls.Add(WindowStyle);
        }

        public void Read()
        {
            WindowStyle.Set();
            LineSize.Set();
        }

        public void Save()
        {
            WindowStyle.Get();
            LineSize.Get();
        }
    }
}
