/*
 * Builds one row of the historical line settings for a given line index. The row holds a switch
 * captioned from AppData.App.Number, then the send, legend, color, thickness and Y-axis editors,
 * laid out left to right. Read fills the editors from HISTORICALSET.Lines[Line], and Save writes
 * values back to that same entry. Line must therefore be a valid index into both tables.
 */
using System.Windows;
using System.Drawing;
using System.Windows.Forms;
using GraphSetFunction.Historical;

namespace GraphSetWindow.Historical
{
	public class LineClass : Control
	{
		public int Line;

		public GUI.Part.Lines.SwitchClass Switch;
		public GUI.Part.Lines.SendClass Send;
		public GUI.Part.Lines.LegendsClass Legends;
		public GUI.Part.Lines.ColorClass Colors;
		public GUI.Part.Lines.ThickClass Thick;
		public GUI.Part.Lines.AxisYClass AxisY;

		public LineClass(int LINE)
		{
			// The index is kept so that Read and Save can address the stored settings after
			// construction.
			Line = LINE;

			TabStop = false;

			Size = new Size(460, 20);

			BackColor = SystemColors.Control;
			ForeColor = SystemColors.ControlText;

			// The x offsets 0, 45, 170, 295, 335 and 400 line up with the column headings in
			// TitleClass, and the 460 px row width matches it.
			Switch = new GUI.Part.Lines.SwitchClass();
			Switch.Location = new Point(0, 0);
			Switch.Text = AppData.App.Number[LINE];
			Controls.Add(Switch);

			Send = new GUI.Part.Lines.SendClass();
			Send.Location = new Point(45, 0);
			Controls.Add(Send);

			Legends = new GUI.Part.Lines.LegendsClass();
			Legends.Location = new Point(170, 0);
			Controls.Add(Legends);

			Colors = new GUI.Part.Lines.ColorClass();
			Colors.Location = new Point(295, 0);
			Controls.Add(Colors);

			Thick = new GUI.Part.Lines.ThickClass();
			Thick.Location = new Point(335, 0);
			Controls.Add(Thick);

			AxisY = new GUI.Part.Lines.AxisYClass();
			AxisY.Location = new Point(400, 0);
			Controls.Add(AxisY);

		}

		public void Read()
		{
			Switch.Set(HISTORICALSET.Lines[Line].Switch.Data);
			Send.Set(HISTORICALSET.Lines[Line].Send.Data);
			Legends.Set(HISTORICALSET.Lines[Line].Legends.Text);
			Colors.Set(HISTORICALSET.Lines[Line].Color.Data);
			Thick.Set(HISTORICALSET.Lines[Line].Thick.Data);
			AxisY.Set(HISTORICALSET.Lines[Line].AxisY.Data);
		}
		public void Save()
		{
			HISTORICALSET.Lines[Line].Switch.Save(Switch.Get());
			string Name = Legends.Get();
			HISTORICALSET.Lines[Line].Legends.Save(Name);
			HISTORICALSET.Lines[Line].Color.Save(Colors.Get());
			HISTORICALSET.Lines[Line].Thick.Save(Thick.Get());
			HISTORICALSET.Lines[Line].AxisY.Save(AxisY.Get());
		}

	}
}
