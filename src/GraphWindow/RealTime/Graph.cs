using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using GraphSetFunction.RealTime;

namespace GraphWindow.RealTime
{
    /// <summary>
    /// The real-time graph: one series per send line, fed from GraphData.Record by the window
    /// timer, on the areas and legend that REALTIMESET configures.
    /// </summary>
    public class Graph : Chart
    {
        public AreasClass Areas;
        public LegendsClass Legend;
        public bool Run;
        private int DrawTimer;
        private Tools.ConversionClass Conversion;

        public Graph() : base()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
            Font = AppData.App.USERFONT;
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Conversion = new Tools.ConversionClass();
            Areas = new AreasClass();
            ChartAreas.Add(Areas);
            Legend = new LegendsClass();
            Legends.Add(Legend);
            Create();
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

        public void Create()
        {
            Series.Clear();
            for (int LINE = 0; LINE < InitSetFunction.INITSET.Disp.LineSize.Data; LINE++)
            {
                Series SERIES = new Series(AppData.App.Number[LINE]);
                SERIES.ChartArea = Areas.Name;
                SERIES.Legend = Legend.Name;
                Series.Add(SERIES);
            }
            Read();
        }

        /// <summary>
        /// Applies REALTIMESET to the areas, the legend and every series.
        /// </summary>
        public void Read()
        {
            Areas.Read();
            Legend.Read();
            for (int LINE = 0; LINE < Series.Count; LINE++)
            {
                LINES SET = REALTIMESET.Lines[LINE];
                Series SERIES = Series[LINE];
                SERIES.Enabled = Conversion.ToEnabled(SET.Switch.Data);
                SERIES.Color = Color.FromArgb(SET.Color.Data);
                SERIES.BorderWidth = SET.Thick.Data;
                SERIES.YAxisType = Conversion.ToAxisType(SET.AxisY.Data);
                SERIES.LegendText = (SET.Legends.Text == "") ? SERIES.Name : SET.Legends.Text;
                SERIES.ChartType = Conversion.ToSeriesChartType(REALTIMESET.Others.Resolution.Data);
            }
            Invalidate();
        }

        public void Start()
        {
            foreach (Series SERIES in Series)
            {
                SERIES.Points.Clear();
            }
            DrawTimer = 0;
            Areas.Reset();
            Invalidate();
        }

        /// <summary>
        /// Called every 100 ms; every AxisX.Draw ticks the new samples go into the series.
        /// </summary>
        public void Control()
        {
            if (++DrawTimer < REALTIMESET.AxisX.Draw.Data)
            {
                return;
            }
            DrawTimer = 0;

            Record RECORD = GraphData.Record;
            if (RECORD.Rp == RECORD.Wp)
            {
                return;
            }
            while (RECORD.Rp != RECORD.Wp)
            {
                for (int LINE = 0; LINE < Series.Count; LINE++)
                {
                    double VALUE = RECORD.Data[LINE, RECORD.Rp];
                    if (!double.IsNaN(VALUE))
                    {
                        Series[LINE].Points.AddXY(RECORD.Timer[RECORD.Rp], VALUE);
                    }
                }
                RECORD.Rp = (RECORD.Rp + 1) % Record.SIZE;
            }
            Areas.Draw();
            // Points that scrolled off the whole X range are dropped.
            foreach (Series SERIES in Series)
            {
                while ((SERIES.Points.Count > 1) && (SERIES.Points[1].XValue < Areas.AxisX.Minimum))
                {
                    SERIES.Points.RemoveAt(0);
                }
            }
            Invalidate();
        }

        public void Clear()
        {
            GraphData.Record.Reset();
            Start();
        }
    }
}
