/*
 * Builds a labeled drop-down for the window style and maps the setting to the selected item by
 * index. Because of that mapping, the item order must match the setting's values: index 0 is fixed
 * and index 1 is sizable.
 */
using InitSetFunction;
using System.Drawing;
using System.Windows.Forms;

namespace InitSetWindow.Disp
{
    public class WindowStyleClass : Control
    {
        public Label Title;
        public ComboBox Data;

        public WindowStyleClass()
        {
            TabStop = false;
            Size = new Size(212, 20);
            ForeColor = SystemColors.ControlText;
            Title = new Label();
            Title.TabStop = false;
            Title.Location = new Point(0, 4);
            Title.AutoSize = true;
            Title.Text = "Window Style";
            Controls.Add(Title);
            Data = new ComboBox();
            Data.TabStop = false;
            // DropDownList accepts only the listed items, so the user can select only one of the
            // List entries.
            Data.DropDownStyle = ComboBoxStyle.DropDownList;
            Data.FormattingEnabled = true;
            Data.Location = new Point(90, 0);
            Data.Size = new Size(120, 0);
            Data.Items.AddRange(INITSET.Disp.WindowStyle.List);
            Controls.Add(Data);
        }

        public void Set()
        {
            Data.SelectedIndex = INITSET.Disp.WindowStyle.Data;
        }

        public void Get()
        {
            // With no item selected, SelectedIndex is -1, and that value is what gets passed to
            // Save.
            INITSET.Disp.WindowStyle.Save(Data.SelectedIndex);
        }
    }
}
