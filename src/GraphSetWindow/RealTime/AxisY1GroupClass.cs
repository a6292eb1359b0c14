/*
 * Group box that edits the real-time Y1 axis range and display options stored in
 * REALTIMESET.AxisY1. High and Low bound each other and also bound the view span. Every change to
 * either one recomputes the control limits and copies them into the settings, so the stored limits
 * follow what the user sees.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GraphSetFunction.RealTime;
using GraphSetWindow.GUI.Part.AxisY;

namespace GraphSetWindow.RealTime
{
	public class AxisY1GroupClass : GroupBox
	{
		private LowClass Low;
		private HighClass High;
		private ViewClass View;
		private IndexClass Index;
		private GridClass Grid;

		public AxisY1GroupClass() {
			BackColor = Color.Transparent;
			ForeColor = Color.Blue;
			Text = "Ｙ１軸";
			Size = new Size(174, 125);

			High = new HighClass();
			High.Location = new Point(5, 15);
			High.TabStop = false;
			High.ForeColor = SystemColors.ControlText;
			// High and Low are both watched, since a change to either one moves all three limits.
			High.Data.ValueChanged += new EventHandler(ValueChanged);
			Controls.Add(High);

			Low = new LowClass();
			Low.Location = new Point(5, 35);
			Low.TabStop = false;
			Low.ForeColor = SystemColors.ControlText;
			Low.Data.ValueChanged += new EventHandler(ValueChanged);
			Controls.Add(Low);

			View = new ViewClass();
			View.Location = new Point(5, 55);
			View.ForeColor = SystemColors.ControlText;
			View.TabStop = false;
			Controls.Add(View);

			Index = new IndexClass();
			Index.Location = new Point(5, 75);
			Index.ForeColor = SystemColors.ControlText;
			Index.TabStop = false;
			Controls.Add(Index);

			Grid = new GridClass();
			Grid.Location = new Point(5, 95);
			Grid.ForeColor = SystemColors.ControlText;
			Grid.TabStop = false;
			Controls.Add(Grid);
		}

		public void Read() {
			High.Set(REALTIMESET.AxisY1.High.Data);
			Low.Set(REALTIMESET.AxisY1.Low.Data);
			View.Set(REALTIMESET.AxisY1.View.Data);
			Index.Set(REALTIMESET.AxisY1.Index.Data);
			Grid.Set(REALTIMESET.AxisY1.Grid.Data);
			// The limits are computed after all five values are set, so they reflect the loaded
			// High and Low together rather than a half-updated pair.
			LimiterRead();
		}

		/// <summary>
		/// Keeps High at least one above Low and limits the view to the span between them. For
		/// example, Low 0 and High 100 give High a minimum of 1, Low a maximum of 99 and View a
		/// maximum of 100.
		/// </summary>
		private void LimiterRead() {
			High.Data.Minimum = Low.Data.Value + 1;
			Low.Data.Maximum = High.Data.Value - 1;
			View.Data.Maximum = High.Data.Value - Low.Data.Value;
			REALTIMESET.AxisY1.High.Min = Convert.ToInt32(High.Data.Minimum);
			REALTIMESET.AxisY1.Low.Max = Convert.ToInt32(Low.Data.Maximum);
			REALTIMESET.AxisY1.View.Max = Convert.ToInt32(View.Data.Maximum);
		}

		public void Save() {
			REALTIMESET.AxisY1.High.Save(High.Get());
			REALTIMESET.AxisY1.Low.Save(Low.Get());
			REALTIMESET.AxisY1.View.Save(View.Get());
			REALTIMESET.AxisY1.Index.Save(Index.Get());
			REALTIMESET.AxisY1.Grid.Save(Grid.Get());
		}
		public void ValueChanged(object sender, EventArgs e) { LimiterRead(); }
	}
}
