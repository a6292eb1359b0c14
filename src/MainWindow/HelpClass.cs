/*
 * A help menu with two entries: one opens Manual.pdf from the program folder, and the other shows
 * a version window modally.
 */
using System.Windows.Forms;

using AppData;

namespace MainWindow
{
    public class HelpClass : ToolStripMenuItem
    {
        /// <summary>
        /// Static, so each HelpClass that is constructed rewrites it; it holds a file URL for the
        /// startup folder, ending in a backslash, and the manual name is appended to it.
        /// </summary>
        public static string Path;

        /// <summary>
        /// One Process object is kept and started again on each click.
        /// </summary>
        System.Diagnostics.Process PdfView;

        ToolStripMenuItem Manual;
        public ToolStripMenuItem Version;

        public VersionWindow.WindowClass VersionWindow;

        const string MANUAL = "Manual.pdf";

        public HelpClass()
        {
            Path = "file://" + Application.StartupPath + "\\";

            this.Margin = new Padding(0);
            this.Name = "Help";
            this.Text = "ヘルプ";
            this.Font = App.USERFONT;

            Manual = new ToolStripMenuItem();
            Manual.Text = "取扱説明書";
            Manual.Font = App.USERFONT;
            Manual.Click += new System.EventHandler(this.Manual_Click);
            this.DropDownItems.Add(Manual);

            Version = new ToolStripMenuItem();
            Version.Text = "バージョン";
            Version.Font = App.USERFONT;
            Version.Click += new System.EventHandler(this.Version_Click);
            this.DropDownItems.Add(Version);

            this.VersionWindow = new VersionWindow.WindowClass();

            PdfView = new System.Diagnostics.Process();
        }

        void Manual_Click(object sender, System.EventArgs e)
        {
            // The name is rebuilt on every click from the static Path, so a HelpClass created
            // later changes where this instance looks.
            PdfView.StartInfo.FileName = Path + MANUAL;
            PdfView.Start();
        }

        void Version_Click(object sender, System.EventArgs e)
        {
            this.VersionWindow.ShowDialog();
        }
    }
}
