/*
 * Legend docked at the top with transparent styling. It is shown only when the Others.Legends
 * setting equals LEGENDS.ON. The constructor applies this once; Read applies it again.
 */
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace GraphWindow.Historical
{
	public class LegendsClass : Legend
	{
		public LegendsClass()
		{
			//凡例の名前を付ける。
			this.Name = "Legends";

			BackColor = Color.Transparent;
			ShadowColor = Color.Transparent;
			ForeColor = SystemColors.Control;
			BorderDashStyle = ChartDashStyle.NotSet;
			BorderColor = Color.Transparent;
			BackImageTransparentColor = Color.Transparent;
			BackSecondaryColor = Color.Transparent;
			InterlacedRowsColor = Color.Transparent;
			TitleBackColor = Color.Transparent;

			Docking = Docking.Top;

			Read();
		}

		/// <summary>
		/// 項目表示を更新する。
		/// </summary>
		public void Read()
		{
			// Any value other than ON hides the legend.
			if (GraphSetFunction.Historical.HISTORICALSET.Others.Legends.Data == GraphSetFunction.Set.Part.Others.LEGENDS.ON)
			{ Enabled = true; }
			else
			{ Enabled = false; }
		}
	}
}
