/*
 * Composite control that pairs a fixed label with a drop-down of the update-period choices in
 * ANALYZERSET.DrawTime. Set copies the stored index into the drop-down, and Get writes the chosen
 * index back.
 */
using System.Drawing;
using System.Windows.Forms;
using Analyzer.Set;

namespace Analyzer
{
    public class DrawTimeClass : Control
    {
        public Label Title;
        public ComboBox Data;

        public DrawTimeClass()
        {
            Size = new Size(151, 25);
            Title = new Label();
            Title.TabStop = false;
            Title.Location = new Point(0, 0);
            Title.AutoSize = false;
            Title.Size = new Size(70, 25);
            Title.TextAlign = ContentAlignment.MiddleLeft;
            Title.Text = "更新周期";
            Controls.Add(Title);
            Data = new ComboBox();
            Data.TabStop = false;
            Data.Location = new Point(71, 0);
            Data.DropDownStyle = ComboBoxStyle.DropDownList;
            Data.FormattingEnabled = true;
            Data.Size = new Size(80, 25);
            // ANALYZERSET must be constructed before this control, because DrawTime is a static
            // field filled by its constructor. Selecting index 0 also needs a non-empty list.
            Data.Items.AddRange(ANALYZERSET.DrawTime.List);
            Data.SelectedIndex = 0;
            Controls.Add(Data);
        }

        public void Set()
        {
            Data.SelectedIndex = ANALYZERSET.DrawTime.Data;
        }

        public void Get()
        {
            ANALYZERSET.DrawTime.Save(Data.SelectedIndex);
        }
    }
}
