/*
 * Label and drop-down row bound to ANALYZERSET.IntervalTime, whose two choices are indexes OFF = 0
 * and ON = 1. Set shows the stored index, and Get saves the current selection back to the setting.
 */
using System.Drawing;
using System.Windows.Forms;
using Analyzer.Set;

namespace Analyzer
{
    public class IntervalTimeClass : Control
    {
        public Label Title;
        public ComboBox Data;

        public IntervalTimeClass()
        {
            Size = new Size(212, 25);
            Title = new Label();
            Title.TabStop = false;
            Title.Location = new Point(0, 0);
            Title.AutoSize = false;
            Title.Size = new Size(70, 25);
            Title.TextAlign = ContentAlignment.MiddleLeft;
            Title.Text = "ﾀｲﾏ表示";
            Controls.Add(Title);
            Data = new ComboBox();
            Data.TabStop = false;
            Data.Location = new Point(71, 0);
            // DropDownList stops typed text, so a user can only pick one of the listed entries,
            // and its index is what Get saves.
            Data.DropDownStyle = ComboBoxStyle.DropDownList;
            Data.FormattingEnabled = true;
            Data.Size = new Size(80, 25);
            Data.Items.AddRange(ANALYZERSET.IntervalTime.List);
            Data.SelectedIndex = 0;
            Controls.Add(Data);
        }

        public void Set()
        {
            Data.SelectedIndex = ANALYZERSET.IntervalTime.Data;
        }

        public void Get()
        {
            ANALYZERSET.IntervalTime.Save(Data.SelectedIndex);
        }
    }
}
