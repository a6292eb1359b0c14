/*
 * Legend for the live chart, docked at the top with every background and border color transparent,
 * so only its text in the system control color shows over the chart. Whether it is drawn comes
 * from the real-time graph settings, which are read at construction.
 */
using GraphSetFunction.RealTime;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using Tools;
using System.Windows.Forms;

namespace GraphWindow.RealTime
{
    public class LegendsClass : Legend
    {
        public LegendsClass() : base()
        {
            this.Name = "Legends";
            this.BackColor = Color.Transparent;
            this.ShadowColor = Color.Transparent;
            this.ForeColor = SystemColors.Control;
            this.BorderDashStyle = ChartDashStyle.NotSet;
            this.BorderColor = Color.Transparent;
            this.BackImageTransparentColor = Color.Transparent;
            this.BackSecondaryColor = Color.Transparent;
            this.InterlacedRowsColor = Color.Transparent;
            this.TitleBackColor = Color.Transparent;
            this.Docking = Docking.Top;
            Read();
        }
        /// <summary>
        /// Can be called again after the settings change; any value other than ON disables the
        /// legend.
        /// </summary>
        public void Read()
        {
            if (REALTIMESET.Others.Legends.Data == GraphSetFunction.Set.Part.Others.LEGENDS.ON)
            {
                Enabled = true;
                return;
            }
            Enabled = false;
        }
    }
}
