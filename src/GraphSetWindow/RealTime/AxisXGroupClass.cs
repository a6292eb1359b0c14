/*
 * Group box for the real-time X axis that copies five settings between REALTIMESET.AxisX and its
 * editor controls. The upper bound of the view control follows the full value. It is set once at
 * construction and again whenever the full value changes, so the view span is capped by the full
 * span.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GraphSetFunction.RealTime;
using GraphSetWindow.GUI.Part.AxisX;

namespace GraphSetWindow.RealTime
{
	public class AxisXGroupClass : GroupBox
	{
		private FullClass Full;
		private ViewClass View;
		private UnitClass Unit;
		private DrawClass Draw;
		private GridClass Grid;

		public AxisXGroupClass() {
			TabStop = false;
			BackColor = Color.Transparent;
			ForeColor = Color.Blue;
			Text = "Ｘ軸";
			Size = new Size(174, 125);

			Full = new FullClass();
			Full.Location = new Point(5, 15);
			Full.ForeColor = SystemColors.ControlText;
			// Only Full is watched, because the limit on View depends on Full alone.
			Full.Data.ValueChanged += new EventHandler(ValueChanged);
			Controls.Add(Full);

			View = new ViewClass();
			View.Location = new Point(5, 35);
			View.ForeColor = SystemColors.ControlText;
			Controls.Add(View);

			Unit = new UnitClass();
			Unit.Location = new Point(5, 55);
			Unit.ForeColor = SystemColors.ControlText;
			Controls.Add(Unit);

			Draw = new DrawClass();
			Draw.Location = new Point(5, 75);
			Draw.ForeColor = SystemColors.ControlText;
			Controls.Add(Draw);

			Grid = new GridClass();
			Grid.Location = new Point(5, 95);
			Grid.ForeColor = SystemColors.ControlText;
			Controls.Add(Grid);

			ViewMax_Update();
		}

		public void Read() {
			Full.Set(REALTIMESET.AxisX.Full.Data);
			View.Set(REALTIMESET.AxisX.View.Data);
			Unit.Set(REALTIMESET.AxisX.Unit.Data);
			Draw.Set(REALTIMESET.AxisX.Draw.Data);
			Grid.Set(REALTIMESET.AxisX.Grid.Data);
		}

		public void Save() {
			REALTIMESET.AxisX.Full.Save(Full.Get());
			// The new full value becomes the View limit before View is saved, so View.Save runs
			// with the limit the user just chose rather than the old one.
			REALTIMESET.AxisX.View.Max = REALTIMESET.AxisX.Full.Data;
			REALTIMESET.AxisX.View.Save(View.Get());
			REALTIMESET.AxisX.Unit.Save(Unit.Get());
			REALTIMESET.AxisX.Draw.Save(Draw.Get());
			REALTIMESET.AxisX.Grid.Save(Grid.Get());
		}

		public void ViewMax_Update() { View.Data.Maximum = Full.Data.Value; }
		public void ValueChanged(object sender, EventArgs e) { ViewMax_Update(); }
	}
}
