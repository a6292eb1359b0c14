/*
 * Shows a labelled drop-down for the baud rate of channel index 0. Set copies the stored code into
 * the selection, and Get writes the selected index back. The item order must match the codes in
 * ComSetFunction.BAUDRATE, because the index is passed straight through with no conversion.
 */
using System.Drawing;
using System.Windows.Forms;
using ComSetFunction;

namespace ComSetWindow.Hard
{
	public class BAUDRATE : Control
	{
		public Label Title;

		public ComboBox Data;

		public string[] List = new string[9] { "1200bps", "2400bps", "4800bps", "9600bps", "19200bps", "38400bps", "57600bps", "76800bps", "115200bps" };

		public BAUDRATE()
		{
			TabStop = false;
			Size = new Size(212, 20);
			ForeColor = SystemColors.ControlText;
			Title = new Label();
			Title.TabStop = false;
			Title.Location = new Point(0, 4);
			Title.AutoSize = true;
			Title.TextAlign = ContentAlignment.MiddleLeft;
			Title.Text = "Speed";
			Controls.Add(Title);
			Data = new ComboBox();
			Data.TabStop = false;
			Data.DropDownStyle = ComboBoxStyle.DropDownList;
			Data.FormattingEnabled = true;
			Data.Location = new Point(90, 0);
			Data.Size = new Size(120, 20);
			Data.Items.AddRange(List);
			Controls.Add(Data);
		}

		public void Set()
		{
			Data.SelectedIndex = COMSET.ComCh[0].BaudRate.Data;
		}

		public void Get()
		{
			// Always writes to the CH1 entry, ComCh[0].
			COMSET.ComCh[0].BaudRate.Save(Data.SelectedIndex);
		}
	}
}
