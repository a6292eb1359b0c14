/*
 * Groups the first Y axis's high, low, view, index and grid editors and keeps their limits
 * consistent. Read loads every editor from HISTORICALSET.AxisY1 and then derives the limits, and
 * Save writes each editor's value back. High and Low are wired to ValueChanged, so editing either
 * one recomputes the limits. Those limits are also copied into the stored settings' Min and Max
 * fields.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;

using GraphSetFunction.Historical;

namespace GraphSetWindow.Historical
{
	public class AxisY1GroupClass : GroupBox
	{
		GUI.Part.AxisY.LowClass Low;
		GUI.Part.AxisY.HighClass High;
		GUI.Part.AxisY.ViewClass View;
		GUI.Part.AxisY.IndexClass Index;
		GUI.Part.AxisY.GridClass Grid;

		public AxisY1GroupClass()
		{
			TabStop = false;

			this.BackColor = Color.Transparent;
			this.ForeColor = Color.Blue;
			this.Text = "Ｙ１軸";
			this.Size = new Size(174, 125);

			High = new GUI.Part.AxisY.HighClass();
			High.Location = new Point(5, 15);
			High.ForeColor = SystemColors.ControlText;
			// High and Low share one handler because each one bounds the other.
			High.Data.ValueChanged += new EventHandler(ValueChanged);

			Low = new GUI.Part.AxisY.LowClass();
			Low.Location = new Point(5, 35);
			Low.ForeColor = SystemColors.ControlText;
			Low.Data.ValueChanged += new EventHandler(ValueChanged);

			View = new GUI.Part.AxisY.ViewClass();
			View.Location = new Point(5, 55);
			View.ForeColor = SystemColors.ControlText;
			View.TabStop = false;

			Index = new GUI.Part.AxisY.IndexClass();
			Index.Location = new Point(5, 75);
			Index.ForeColor = SystemColors.ControlText;
			Index.TabStop = false;

			Grid = new GUI.Part.AxisY.GridClass();
			Grid.Location = new Point(5, 95);
			Grid.ForeColor = SystemColors.ControlText;
			Grid.TabStop = false;

			this.Controls.Add(High);
			this.Controls.Add(Low);
			this.Controls.Add(View);
			this.Controls.Add(Index);
			this.Controls.Add(Grid);
		}

		public void Read()
		{
			High.Set(HISTORICALSET.AxisY1.High.Data);
			Low.Set(HISTORICALSET.AxisY1.Low.Data);
			View.Set(HISTORICALSET.AxisY1.View.Data);
			Index.Set(HISTORICALSET.AxisY1.Index.Data);
			Grid.Set(HISTORICALSET.AxisY1.Grid.Data);

			// Limits are derived only after every value is loaded, so they reflect the new High
			// and Low rather than the previous pair.
			LimiterRead();
		}
		/// <summary>
		/// Keeps Low below High and caps View at the span between them. For example, High 100 and
		/// Low 20 give High a minimum of 21, Low a maximum of 99 and View a maximum of 80.
		/// </summary>
		private void LimiterRead()
		{
			High.Data.Minimum = Low.Data.Value + 1;
			Low.Data.Maximum = High.Data.Value - 1;
			View.Data.Maximum = High.Data.Value - Low.Data.Value;

			HISTORICALSET.AxisY1.High.Min = Convert.ToInt32(High.Data.Minimum);
			HISTORICALSET.AxisY1.Low.Max = Convert.ToInt32(Low.Data.Maximum);
			HISTORICALSET.AxisY1.View.Max = Convert.ToInt32(View.Data.Maximum);
		}
		public void Save()
		{
			HISTORICALSET.AxisY1.High.Save(High.Get());
			HISTORICALSET.AxisY1.Low.Save(Low.Get());
			HISTORICALSET.AxisY1.View.Save(View.Get());
			HISTORICALSET.AxisY1.Index.Save(Index.Get());
			HISTORICALSET.AxisY1.Grid.Save(Grid.Get());
		}
		public void ValueChanged(object sender, EventArgs e)
		{
			LimiterRead();
		}
	}
}
