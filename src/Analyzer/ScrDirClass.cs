/*
 * Label and drop-down row for the scroll direction held in ANALYZERSET.ScrDir, where the selected
 * index is the stored value: 0 for ROLLDN and 1 for ROLLUP. Set loads the stored index into the
 * control, and Get saves the selection.
 */
using System.Drawing;
using System.Windows.Forms;
using Analyzer.Set;

namespace Analyzer
{
    public class ScrDirClass : Control
    {
        public Label Title;
        public ComboBox Data;

        public ScrDirClass()
        {
            Size = new Size(151, 25);
            Title = new Label();
            Title.TabStop = false;
            Title.Location = new Point(0, 0);
            Title.AutoSize = false;
            Title.Size = new Size(70, 25);
            Title.TextAlign = ContentAlignment.MiddleLeft;
            Title.Text = "ｽｸﾛｰﾙ方向";
            Controls.Add(Title);
            Data = new ComboBox();
            Data.TabStop = false;
            Data.Location = new Point(71, 0);
            Data.DropDownStyle = ComboBoxStyle.DropDownList;
            Data.FormattingEnabled = true;
            Data.Size = new Size(80, 25);
            Data.Items.AddRange(ANALYZERSET.ScrDir.List);
            Data.SelectedIndex = 0;
            Controls.Add(Data);
        }

        public void Set()
        {
            // The stored value must lie within 0..1, the range of the list, or the ComboBox throws
            // ArgumentOutOfRangeException.
            Data.SelectedIndex = ANALYZERSET.ScrDir.Data;
        }

        public void Get()
        {
            ANALYZERSET.ScrDir.Save(Data.SelectedIndex);
        }
    }
}
