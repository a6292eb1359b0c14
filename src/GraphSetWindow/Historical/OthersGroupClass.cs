/*
 * Holds the resolution and legend editors in one box and moves their values between the editors
 * and HISTORICALSET.Others. Read copies each stored Data into its editor, and Save passes each
 * editor's current value to the matching Save. Both editors are left out of the tab order.
 */
using System.Windows;
using System.Windows.Forms;
using System.Drawing;

using GraphSetFunction.Historical;

namespace GraphSetWindow.Historical
{
	public class OthersGroupClass : GroupBox
	{
		GUI.Part.Others.ResolutionClass Resolution;
		GUI.Part.Others.LegendsClass Legends;

		public OthersGroupClass()
		{
			TabStop = false;

			this.BackColor = Color.Transparent;
			this.ForeColor = Color.Blue;
			this.Text = "他";
			this.Size = new Size(174, 65);

			Resolution = new GUI.Part.Others.ResolutionClass();
			Resolution.Location = new Point(5, 15);
			Resolution.ForeColor = SystemColors.ControlText;
			Resolution.TabStop = false;
			this.Controls.Add(Resolution);

			Legends = new GUI.Part.Others.LegendsClass();
			Legends.Location = new Point(5, 35);
			Legends.ForeColor = SystemColors.ControlText;
			Legends.TabStop = false;
			this.Controls.Add(Legends);
		}

		public void Read()
		{
			Resolution.Set(HISTORICALSET.Others.Resolution.Data);
			Legends.Set(HISTORICALSET.Others.Legends.Data);
		}

		public void Save()
		{
			HISTORICALSET.Others.Resolution.Save(Resolution.Get());
			HISTORICALSET.Others.Legends.Save(Legends.Get());
		}
	}
}
