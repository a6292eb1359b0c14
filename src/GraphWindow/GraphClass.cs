using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using GraphSetFunction.Set.Part.Lines;

namespace GraphWindow
{
    /// <summary>
    /// What the real-time and the log replay graphs share: a black chart below the menu and tool
    /// bar, one series per send line, and the line settings applied to each series.
    /// </summary>
    public class GraphClass : Chart
    {
        private Tools.ConversionClass Conversion;

        public GraphClass() : base()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
            Font = AppData.App.USERFONT;
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Conversion = new Tools.ConversionClass();
        }

        // Fills the window below the menu and tool bar.
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
            {
                Size = new Size(Parent.ClientSize.Width, Parent.ClientSize.Height - Top);
            }
        }

        /// <summary>
        /// One series per displayed send line, named by its number label.
        /// </summary>
        protected void CreateSeries(string AREA, string LEGEND)
        {
            Series.Clear();
            for (int LINE = 0; LINE < InitSetFunction.INITSET.Disp.LineSize.Data; LINE++)
            {
                Series SERIES = new Series(AppData.App.Number[LINE]);
                SERIES.ChartArea = AREA;
                SERIES.Legend = LEGEND;
                Series.Add(SERIES);
            }
        }

        /// <summary>
        /// On/off, colour, thickness, Y1/Y2, legend text and resolution of one series.
        /// </summary>
        protected void Apply(Series SERIES, SWITCH SW, COLOR COLOR, THICK THICK, AXISY AXIS, LEGENDS LEGEND, int RESOLUTION)
        {
            SERIES.Enabled = Conversion.ToEnabled(SW.Data);
            SERIES.Color = Color.FromArgb(COLOR.Data);
            SERIES.BorderWidth = THICK.Data;
            SERIES.YAxisType = Conversion.ToAxisType(AXIS.Data);
            SERIES.LegendText = (LEGEND.Text == "") ? SERIES.Name : LEGEND.Text;
            SERIES.ChartType = Conversion.ToSeriesChartType(RESOLUTION);
        }
    }
}
