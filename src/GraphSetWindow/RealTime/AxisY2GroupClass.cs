/*
 * Group box that edits the real-time Y2 axis, matching the Y1 group but reading and writing
 * REALTIMESET.AxisY2. A change to High or Low recomputes the limits of High, Low and the view span
 * and stores them in the settings. Save copies all five controls back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GraphSetFunction.RealTime;
using GraphSetWindow.GUI.Part.AxisY;

namespace GraphSetWindow.RealTime
{
	public class AxisY2GroupClass : GroupBox
	{
		private HighClass High;
		private LowClass Low;
		private ViewClass View;
		private IndexClass Index;
		private GridClass Grid;

		public AxisY2GroupClass() {
			BackColor = Color.Transparent;
			ForeColor = Color.Blue;
			Text = "Ｙ２軸";
			Size = new Size(174, 125);

			High = new HighClass();
			High.Location = new Point(5, 15);
			High.ForeColor = SystemColors.ControlText;
			High.TabStop = false;
			High.Data.ValueChanged += new EventHandler(ValueChanged);
			Controls.Add(High);

			Low = new LowClass();
			Low.Location = new Point(5, 35);
			Low.ForeColor = SystemColors.ControlText;
			Low.TabStop = false;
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
			High.Set(REALTIMESET.AxisY2.High.Data);
			Low.Set(REALTIMESET.AxisY2.Low.Data);
			View.Set(REALTIMESET.AxisY2.View.Data);
			Index.Set(REALTIMESET.AxisY2.Index.Data);
			Grid.Set(REALTIMESET.AxisY2.Grid.Data);
			// Limits are recomputed after all values are set, as for the Y1 axis.
			LimiterRead();
		}

		/// <summary>
		/// Public here, so callers outside the group can also recompute the limits. With Low -50
		/// and High 50, High's minimum becomes -49, Low's maximum becomes 49 and View's maximum
		/// becomes 100. The stored limits are converted to int.
		/// </summary>
		public void LimiterRead() {
			High.Data.Minimum = Low.Data.Value + 1;
			Low.Data.Maximum = High.Data.Value - 1;
			View.Data.Maximum = High.Data.Value - Low.Data.Value;
			REALTIMESET.AxisY2.High.Min = Convert.ToInt32(High.Data.Minimum);
			REALTIMESET.AxisY2.Low.Max = Convert.ToInt32(Low.Data.Maximum);
			REALTIMESET.AxisY2.View.Max = Convert.ToInt32(View.Data.Maximum);
		}

		/// <summary>
		/// Only the values are stored here, because the last LimiterRead call has already pushed
		/// the limits into the settings.
		/// </summary>
		public void Save() {
			REALTIMESET.AxisY2.High.Save(High.Get());
			REALTIMESET.AxisY2.Low.Save(Low.Get());
			REALTIMESET.AxisY2.View.Save(View.Get());
			REALTIMESET.AxisY2.Index.Save(Index.Get());
			REALTIMESET.AxisY2.Grid.Save(Grid.Get());
		}
		public void ValueChanged(object sender, EventArgs e) { LimiterRead(); }
	}
}
