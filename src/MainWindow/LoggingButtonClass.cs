/*
 * A check box drawn as a 60×25 push button whose caption switches between "Logging" and "Stop".
 * Pop, Push and Disable each set Enabled, Checked and the caption together, so after any of them
 * the caption matches Checked. Setting Checked raises CheckedChanged whenever the value changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MainWindow
{
    public class LoggingButtonClass : CheckBox
    {
        const string START = "Logging";
        const string STOP  = "Stop";

        public LoggingButtonClass()
        {
            this.TabStop = false;
            this.Appearance = Appearance.Button;
            this.AutoSize = false;
            this.Size = new Size(60, 25);
            this.Text = START;
            this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.UseVisualStyleBackColor = true;
        }

        public void Pop()
        {
            this.Enabled = true;
            this.Checked = false;
            this.Text = START;
        }

        public void Push()
        {
            this.Enabled = true;
            this.Checked = true;
            this.Text = STOP;
        }

        public void Disable()
        {
            this.Enabled = false;
            this.Checked = false;
            this.Text = START;
        }
    }
}
