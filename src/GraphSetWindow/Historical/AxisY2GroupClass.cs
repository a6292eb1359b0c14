/*
 * Edits the second Y axis's high, low, view, index and grid settings against HISTORICALSET.AxisY2.
 * Read copies the stored values into the editors and then derives the limits, and Save sends each
 * editor's value back. Changing High or Low triggers LimiterRead through ValueChanged. That
 * narrows the editors' own ranges and mirrors those ranges into the stored Min and Max fields.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;

using GraphSetFunction.Historical;

namespace GraphSetWindow.Historical
{
	public class AxisY2GroupClass : GroupBox
	{
		GUI.Part.AxisY.HighClass High;
		GUI.Part.AxisY.LowClass Low;
		GUI.Part.AxisY.ViewClass View;
		GUI.Part.AxisY.IndexClass Index;
		GUI.Part.AxisY.GridClass Grid;

		public AxisY2GroupClass()
		{
			TabStop = false;

			this.BackColor = Color.Transparent;
			this.ForeColor = Color.Blue;
			this.Text = "Ｙ２軸";
			this.Size = new Size(174, 125);

			High = new GUI.Part.AxisY.HighClass();
			High.Location = new Point(5, 15);
			High.ForeColor = SystemColors.ControlText;
			// High and Low share one handler, since a change to either shifts the other's bound
			// and View's maximum.
			High.Data.ValueChanged += new EventHandler(ValueChanged);
			this.Controls.Add(High);

			Low = new GUI.Part.AxisY.LowClass();
			Low.Location = new Point(5, 35);
			Low.ForeColor = SystemColors.ControlText;
			Low.Data.ValueChanged += new EventHandler(ValueChanged);
			this.Controls.Add(Low);

			View = new GUI.Part.AxisY.ViewClass();
			View.Location = new Point(5, 55);
			View.ForeColor = SystemColors.ControlText;
			View.TabStop = false;
			this.Controls.Add(View);

			Index = new GUI.Part.AxisY.IndexClass();
			Index.Location = new Point(5, 75);
			Index.ForeColor = SystemColors.ControlText;
			Index.TabStop = false;
			this.Controls.Add(Index);

			Grid = new GUI.Part.AxisY.GridClass();
			Grid.Location = new Point(5, 95);
			Grid.ForeColor = SystemColors.ControlText;
			Grid.TabStop = false;
			this.Controls.Add(Grid);
		}

		public void Read()
		{
			High.Set(HISTORICALSET.AxisY2.High.Data);
			Low.Set(HISTORICALSET.AxisY2.Low.Data);
			View.Set(HISTORICALSET.AxisY2.View.Data);
			Index.Set(HISTORICALSET.AxisY2.Index.Data);
			Grid.Set(HISTORICALSET.AxisY2.Grid.Data);

			// Runs after all the Set calls, so the limits come from the freshly loaded pair.
			LimiterRead();
		}
		/// <summary>
		/// For example, High 50 and Low -10 give High a minimum of -9, Low a maximum of 49 and View
		/// a maximum of 60. Convert.ToInt32 then stores these values in the settings.
		/// </summary>
		private void LimiterRead()
		{
			High.Data.Minimum = Low.Data.Value + 1;
			Low.Data.Maximum = High.Data.Value - 1;
			View.Data.Maximum = High.Data.Value - Low.Data.Value;

			HISTORICALSET.AxisY2.High.Min = Convert.ToInt32(High.Data.Minimum);
			HISTORICALSET.AxisY2.Low.Max = Convert.ToInt32(Low.Data.Maximum);
			HISTORICALSET.AxisY2.View.Max = Convert.ToInt32(View.Data.Maximum);
		}
		public void Save()
		{
			HISTORICALSET.AxisY2.High.Save(High.Get());
			HISTORICALSET.AxisY2.Low.Save(Low.Get());
			HISTORICALSET.AxisY2.View.Save(View.Get());
			HISTORICALSET.AxisY2.Index.Save(Index.Get());
			HISTORICALSET.AxisY2.Grid.Save(Grid.Get());
		}
		public void ValueChanged(object sender, EventArgs e)
		{
			LimiterRead();
		}
	}
}
