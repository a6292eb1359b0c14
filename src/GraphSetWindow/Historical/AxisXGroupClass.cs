/*
 * Groups the X-axis view, unit and grid editors in one box and moves their values to and from
 * HISTORICALSET.AxisX. Read loads each editor from the stored Data. Save hands each editor's
 * current value to the Save of the matching setting. The three editors are stacked 20 px apart
 * starting at y = 15, and all use the normal control text color inside the blue-captioned box.
 */
using System.Windows;
using System.Windows.Forms;
using System.Drawing;

using GraphSetFunction.Historical;

namespace GraphSetWindow.Historical
{
	public class AxisXGroupClass : GroupBox
	{
		GUI.Part.AxisX.ViewClass View; 
		GUI.Part.AxisX.UnitClass Unit;
		GUI.Part.AxisX.GridClass Grid;

		public AxisXGroupClass()
		{
			TabStop = false;

			this.BackColor = Color.Transparent;
			this.ForeColor = Color.Blue;
			this.Size = new Size(174, 125);
			this.Text = "Ｘ軸";

			View = new GUI.Part.AxisX.ViewClass();
			View.Location = new Point(5, 15);
			View.ForeColor = SystemColors.ControlText;
			this.Controls.Add(View);

			Unit = new GUI.Part.AxisX.UnitClass();
			Unit.Location = new Point(5, 35);
			Unit.ForeColor = SystemColors.ControlText;
			this.Controls.Add(Unit);

			Grid = new GUI.Part.AxisX.GridClass();
			Grid.Location = new Point(5, 55);
			Grid.ForeColor = SystemColors.ControlText;
			this.Controls.Add(Grid);
		}

		public void Read()
		{
			View.Set( HISTORICALSET.AxisX.View.Data );
			Unit.Set( HISTORICALSET.AxisX.Unit.Data );
			Grid.Set( HISTORICALSET.AxisX.Grid.Data );
		}
		public void Save()
		{
			HISTORICALSET.AxisX.View.Save(View.Get());
			HISTORICALSET.AxisX.Unit.Save(Unit.Get());
			HISTORICALSET.AxisX.Grid.Save(Grid.Get());
		}
	}
}
