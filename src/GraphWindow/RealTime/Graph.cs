using System.Windows.Forms.DataVisualization.Charting;
using GraphSetFunction.RealTime;

namespace GraphWindow.RealTime
{
    /// <summary>
    /// The real-time graph: one series per send line, fed from GraphData.Record by the window
    /// timer, on the areas and legend that REALTIMESET configures.
    /// </summary>
    public class Graph : GraphClass
    {
        public AreasClass Areas;
        public LegendsClass Legend;
        public bool Run;
        private int DrawTimer;

        public Graph() : base()
        {
            Areas = new AreasClass();
            ChartAreas.Add(Areas);
            Legend = new LegendsClass();
            Legends.Add(Legend);
            Create();
        }

        public void Create()
        {
            CreateSeries(Areas.Name, Legend.Name);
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
                Apply(Series[LINE], SET.Switch, SET.Color, SET.Thick, SET.AxisY, SET.Legends, REALTIMESET.Others.Resolution.Data);
            }
            Invalidate();
        }

        public void Start()
        {
            // The number of send lines may have changed since the series were made.
            if (Series.Count != InitSetFunction.INITSET.Disp.LineSize.Data)
            {
                Create();
            }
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
