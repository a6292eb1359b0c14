/*
 * Builds the "その他" menu with a single "終了" item. Close is exposed without a handler here, and Read
 * does nothing.
 */
using System.Windows.Forms;
using GraphWindow;

namespace MainWindow
{
    public class OthersClass : ToolStripMenuItem
    {
        public ToolStripMenuItem Close;

        public OthersClass()
        {
            Text = "その他";

            Close = new ToolStripMenuItem();
            Close.Text = "終了";

            DropDownItems.Add(Close);
        }

        public void Read()
        {
        }
    }
}
