/*
 * Draws the column headings for the historical line rows as fixed-size, centered labels: select,
 * send, legend, color, thickness and Y axis. Each label's x offset matches the column of the same
 * name in LineClass, so the headings sit above the editors. None of the labels takes focus.
 */
using System.Windows;
using System.Drawing;
using System.Windows.Forms;

namespace GraphSetWindow.Historical
{
	public class TitleClass : Control
	{
		public Label Switch;
		public Label Send;
		public Label Legends;
		public Label Colors;
		public Label Thick;
		public Label AxisY;

		public TitleClass()
		{
			// The 460 px width matches a LineClass row, and the 16 px height fits the single line
			// of labels.
			Size = new Size(460, 16);

			BackColor = SystemColors.Control;
			ForeColor = SystemColors.ControlText;

			// The select heading starts at x = 2 and is 40 px wide, which places it over the
			// switch column between 0 and the send column at 45.
			Switch = new Label();
			Switch.TabStop = false;
			Switch.Location = new Point(2, 0);
			Switch.AutoSize = false;
			Switch.Size = new Size(40, 16);
			Switch.TextAlign = ContentAlignment.MiddleCenter;
			Switch.Text = "選択";
			Controls.Add(Switch);

			Send = new Label();
			Send.TabStop = false;
			Send.Location = new Point(45, 0);
			Send.AutoSize = false;
			Send.Size = new Size(120, 16);
			Send.TextAlign = ContentAlignment.MiddleCenter;
			Send.Text = "Send";
			Controls.Add(Send);

			Legends = new Label();
			Legends.TabStop = false;
			Legends.Location = new Point(170, 0);
			Legends.AutoSize = false;
			Legends.Size = new Size(120, 16);
			Legends.TextAlign = ContentAlignment.MiddleCenter;
			Legends.Text = "凡例";
			Controls.Add(Legends);

			Colors = new Label();
			Colors.TabStop = false;
			Colors.Location = new Point(295, 0);
			Colors.AutoSize = false;
			Colors.Size = new Size(35, 16);
			Colors.TextAlign = ContentAlignment.MiddleCenter;
			Colors.Text = "色";
			Controls.Add(Colors);

			Thick = new Label();
			Thick.TabStop = false;
			Thick.Location = new Point(335, 0);
			Thick.AutoSize = false;
			Thick.Size = new Size(60, 16);
			Thick.TextAlign = ContentAlignment.MiddleCenter;
			Thick.Text = "太";
			Controls.Add(Thick);

			AxisY = new Label();
			AxisY.TabStop = false;
			AxisY.Location = new Point(400, 0);
			AxisY.AutoSize = false;
			AxisY.Size = new Size(60, 16);
			AxisY.TextAlign = ContentAlignment.MiddleCenter;
			AxisY.Text = "Ｙ軸";
			Controls.Add(AxisY);
		}
	}
}
