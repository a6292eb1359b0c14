/*
 * Builds the real-time "Lines Setting" group: a header row of column labels above a scrolling
 * panel with one row control for each possible line. The panel creates all MAINCNT.LINESIZE rows
 * once and shows only the first INITSET.Disp.LineSize.Data of them. Reconstruction re-applies that
 * count without rebuilding the rows, and Read and Save touch only the rows that are shown. The
 * group itself just forwards its calls to the panel.
 */
using System.Drawing;
using System.Windows.Forms;

using GraphSetFunction.RealTime;

namespace GraphSetWindow.RealTime
{
	public class LinesGroupClass : GroupBox
	{
		public TitleClass Title;
		public PanelClass Set;

		public LinesGroupClass() {
			Name = "LINES";
			Text = "Lines Setting";
			TabStop = false;
			// RealTimeSet moves the group to (5, 0) after creating it, which overrides this
			// position.
			Location = new Point(5, 15);
			Size = new Size(490, 475);
			BackColor = SystemColors.Control;
			ForeColor = Color.Blue;

			Title = new TitleClass();
			Title.Location = new Point(5, 13);
			Controls.Add(Title);

			Set = new PanelClass();
			Set.Location = new Point(5, 30);
			Controls.Add(Set);
		}

		public void Reconstruction() { Set.Reconstruction(); }
		public void Read() { Set.Read(); }
		public void Save() { Set.Save(); }
	}

	public class TitleClass : Control
	{
		public Label Switch;
		public Label Send;
		public Label Legends;
		public Label Colors;
		public Label Thick;
		public Label AxisY;

		public TitleClass() {
			Size = new Size(460, 16);
			BackColor = SystemColors.Control;
			ForeColor = SystemColors.ControlText;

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

	public class PanelClass : Panel
	{
		public LineClass[] Line;

		public PanelClass() {
			// AutoScroll lets the panel scroll when the rows reach past its 440 px height.
			AutoScroll = true;
			TabStop = false;
			Size = new Size(480, 440);
			BackColor = SystemColors.Control;
			Line = new LineClass[MainCntFunction.MAINCNT.LINESIZE];
			int I, Y;
			for(I = 0; I < MainCntFunction.MAINCNT.LINESIZE; I++) {
				// Rows are 20 px apart, with an extra 10 px before every fifth row so they form
				// groups of five. For example, row 4 sits at 80, row 5 at 110 and row 10 at 220.
				Y = (I / 5 * 10) + (I * 20);
				Line[I] = new LineClass(I);
				Line[I].Location = new Point(0, Y);
				if(I < InitSetFunction.INITSET.Disp.LineSize.Data) { Line[I].Visible = true; } else { Line[I].Visible = false; }
			}
			Controls.AddRange(Line);
		}

		/// <summary>
		/// Call this after the configured line count changes. Hidden rows keep their controls and
		/// are simply shown again later.
		/// </summary>
		public void Reconstruction() {
			for(int i = 0; i < MainCntFunction.MAINCNT.LINESIZE; i++) {
				if(i < InitSetFunction.INITSET.Disp.LineSize.Data) { Line[i].Visible = true; } else { Line[i].Visible = false; }
			}
		}
		/// <summary>
		/// Rows beyond the configured count are neither read nor saved, so their stored settings
		/// stay as they were.
		/// </summary>
		public void Read() { for(int I = 0; I < InitSetFunction.INITSET.Disp.LineSize.Data; I++) { Line[I].Read(); } }
		public void Save() { for(int I = 0; I < InitSetFunction.INITSET.Disp.LineSize.Data; I++) { Line[I].Save(); } }
	}
}
