/*
 * A red menu item that opens one error-log window, which is created once in the constructor and
 * shown modally on each click. Read hides the item while ERRLOG.Data is empty and shows it
 * otherwise.
 */
using System.Drawing;
using System.Windows.Forms;

using ErrLogFunction;

namespace MainWindow
{
    public class ErrLogClass : ToolStripMenuItem
    {
        public ErrLogFunction.WindowClass ErrLogWindow;

        public ErrLogClass()
        {
            this.ForeColor = Color.Red;
            this.Text = "エラーログ";
            this.Click += new System.EventHandler(this.ErrLog_Click);
            ErrLogWindow = new ErrLogFunction.WindowClass();
        }

        public void Read()
        {
            if (ERRLOG.Data.Length == 0) {
                this.Visible = false;
            }
            else {
                this.Visible = true;
            }
        }

        void ErrLog_Click(object sender, System.EventArgs e)
        {
            this.ErrLogWindow.ShowDialog();
        }
    }
}
