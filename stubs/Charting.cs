// Stand-in for System.Windows.Forms.DataVisualization.Charting, compiled in off Windows only.
// Mono's assembly of that name is an empty shell (null axes and point lists, nothing painted), so
// this keeps the members the graph windows set and paints them plainly with System.Drawing: the
// plot rectangle, the axis lines, grid lines at the interval, the custom labels, each enabled
// series as a line over the visible range and the legend texts. It is not a chart renderer.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisEnabled { Auto, True, False }
    public enum AxisType { Primary, Secondary }
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum Docking { Top, Right, Bottom, Left }
    public enum ScrollBarButtonStyles { None = 0, SmallScroll = 1, ResetZoom = 2, All = 3 }
    public enum SeriesChartType { Point = 0, FastPoint = 1, Line = 3, FastLine = 6 }
    public enum TextOrientation { Auto, Horizontal, Rotated90, Rotated270, Stacked }

    public class Grid
    {
        public bool Enabled = true;
        public Color LineColor = Color.Black;
        public ChartDashStyle LineDashStyle = ChartDashStyle.Solid;
    }

    public class TickMark : Grid
    {
        public int LineWidth = 1;
    }

    public class LabelStyle
    {
        public Color ForeColor = Color.Black;
    }

    public class ScaleBreakStyle
    {
        public Color LineColor = Color.Black;
    }

    public class AxisScrollBar
    {
        public bool Enabled;
        public double Size;
        public ScrollBarButtonStyles ButtonStyle;
        public Color BackColor, ButtonColor, LineColor;
    }

    public class AxisScaleView
    {
        public double Position = double.NaN;
        public double Size = double.NaN;
        public double SmallScrollSize = double.NaN;
        public double SmallScrollMinSize = double.NaN;
    }

    public class CustomLabel
    {
        public double FromPosition;
        public double ToPosition;
        public string Text = "";
    }

    public class CustomLabelsCollection : Collection<CustomLabel> { }

    public class Axis
    {
        public AxisEnabled Enabled = AxisEnabled.Auto;
        public bool IsMarginVisible;
        public LabelStyle LabelStyle = new LabelStyle();
        public Color LineColor = Color.Black;
        public int LineWidth = 1;
        public TickMark MajorTickMark = new TickMark();
        public Grid MajorGrid = new Grid();
        public ScaleBreakStyle ScaleBreakStyle = new ScaleBreakStyle();
        public TextOrientation TextOrientation;
        public Color TitleForeColor = Color.Black;
        public AxisScrollBar ScrollBar = new AxisScrollBar();
        public AxisScaleView ScaleView = new AxisScaleView();
        public CustomLabelsCollection CustomLabels = new CustomLabelsCollection();
        /// <summary>
        /// Minimum, Maximum and Interval start at 0, 100 and 10 in this stub. In the real Axis,
        /// Minimum and Maximum default to NaN and Interval to 0, which all mean automatic. So a
        /// chart that never sets them gets a fixed 0 to 100 scale here instead of one fitted to its
        /// data.
        /// </summary>
        public double Minimum, Maximum = 100, Interval = 10;

        //表示範囲(ScaleViewが設定されていればその範囲)
        public double ViewMinimum
        {
            get { return (double.IsNaN(ScaleView.Size) || double.IsNaN(ScaleView.Position)) ? Minimum : ScaleView.Position; }
        }
        public double ViewMaximum
        {
            get { return (double.IsNaN(ScaleView.Size) || double.IsNaN(ScaleView.Position)) ? Maximum : ScaleView.Position + ScaleView.Size; }
        }
    }

    public class ChartArea
    {
        public string Name = "";
        public Color BackColor, BackSecondaryColor, BorderColor, ShadowColor;
        public Axis AxisX = new Axis();
        public Axis AxisY = new Axis();
        public Axis AxisY2 = new Axis();
    }

    public class Legend
    {
        public string Name = "";
        public bool Enabled = true;
        public Color BackColor, ShadowColor, BorderColor, BackImageTransparentColor, BackSecondaryColor, InterlacedRowsColor, TitleBackColor;
        public Color ForeColor = Color.Black;
        public ChartDashStyle BorderDashStyle;
        public Docking Docking;
    }

    public class DataPoint
    {
        public double XValue;
        public double[] YValues;

        public DataPoint(double X, double Y)
        {
            XValue = X;
            YValues = new double[] { Y };
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(double X, double Y)
        {
            Add(new DataPoint(X, Y));
            return Count - 1;
        }
    }

    public class Series
    {
        public string Name = "";
        public string ChartArea = "";
        public string Legend = "";
        public string LegendText = "";
        public bool Enabled = true;
        /// <summary>
        /// Color.Empty has zero alpha, so a series left at this value is drawn invisibly here. The
        /// real Chart gives such a series a palette color.
        /// </summary>
        public Color Color = Color.Empty;
        public int BorderWidth = 1;
        public AxisType YAxisType = AxisType.Primary;
        public SeriesChartType ChartType = SeriesChartType.Line;
        public DataPointCollection Points = new DataPointCollection();

        public Series(string NAME)
        {
            Name = NAME;
        }
    }

    public class Chart : Control
    {
        public List<ChartArea> ChartAreas = new List<ChartArea>();
        public List<Series> Series = new List<Series>();
        public List<Legend> Legends = new List<Legend>();

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics G = e.Graphics;
            int TOP = 16;

            //凡例
            foreach (Legend LEGEND in Legends)
            {
                if (!LEGEND.Enabled) continue;
                // The legend always goes in a row at the top from x = 60, and Docking and
                // Series.Legend are ignored. The real Chart places each legend by its Docking.
                float X = 60;
                using (Brush TEXT = new SolidBrush(LEGEND.ForeColor))
                {
                    foreach (Series SERIES in Series)
                    {
                        if (!SERIES.Enabled) continue;
                        string NAME = SERIES.LegendText == "" ? SERIES.Name : SERIES.LegendText;
                        using (Pen PEN = new Pen(SERIES.Color, 3)) G.DrawLine(PEN, X, 24, X + 20, 24);
                        G.DrawString(NAME, Font, TEXT, X + 24, 16);
                        X += 34 + G.MeasureString(NAME, Font).Width;
                    }
                }
                TOP = 40;
            }

            if (ChartAreas.Count == 0) return;
            // Only the first area is painted, whatever name Series.ChartArea gives. The real Chart
            // puts each series in the area its name matches.
            ChartArea AREA = ChartAreas[0];
            Rectangle PLOT = new Rectangle(70, TOP, Width - 140, Height - TOP - 50);
            if (PLOT.Width <= 0 || PLOT.Height <= 0) return;

            PaintGrid(G, PLOT, AREA.AxisX, true);
            PaintGrid(G, PLOT, AREA.AxisY, false);
            // AxisY2 is painted whenever Enabled is not False. The real Chart hides an Auto axis
            // that no series uses.
            PaintGrid(G, PLOT, AREA.AxisY2, false);

            //系列
            G.SetClip(PLOT);
            foreach (Series SERIES in Series)
            {
                if (!SERIES.Enabled || SERIES.Points.Count == 0) continue;
                Axis Y = SERIES.YAxisType == AxisType.Primary ? AREA.AxisY : AREA.AxisY2;
                List<PointF> LINE = new List<PointF>();
                foreach (DataPoint POINT in SERIES.Points)
                {
                    // ChartType is not read. Point and FastPoint series are joined into lines
                    // here, while the real Chart draws only markers for them.
                    LINE.Add(new PointF(ToPixel(AREA.AxisX, POINT.XValue, PLOT, true), ToPixel(Y, POINT.YValues[0], PLOT, false)));
                }
                using (Pen PEN = new Pen(SERIES.Color, SERIES.BorderWidth))
                {
                    if (LINE.Count == 1) G.DrawEllipse(PEN, LINE[0].X - 1, LINE[0].Y - 1, 2, 2);
                    else G.DrawLines(PEN, LINE.ToArray());
                }
            }
            G.ResetClip();

            //軸線とラベル
            PaintAxis(G, PLOT, AREA.AxisX, PLOT.Left, PLOT.Bottom, PLOT.Right, PLOT.Bottom, true, false);
            PaintAxis(G, PLOT, AREA.AxisY, PLOT.Left, PLOT.Top, PLOT.Left, PLOT.Bottom, false, false);
            PaintAxis(G, PLOT, AREA.AxisY2, PLOT.Right, PLOT.Top, PLOT.Right, PLOT.Bottom, false, true);
        }

        private static float ToPixel(Axis AXIS, double VALUE, Rectangle PLOT, bool HORIZONTAL)
        {
            double MIN = AXIS.ViewMinimum, MAX = AXIS.ViewMaximum;
            double RATE = (MAX > MIN) ? (VALUE - MIN) / (MAX - MIN) : 0;
            RATE = Math.Max(-10, Math.Min(10, RATE));
            return HORIZONTAL ? (float)(PLOT.Left + RATE * PLOT.Width) : (float)(PLOT.Bottom - RATE * PLOT.Height);
        }

        private static bool InView(Axis AXIS, double VALUE)
        {
            double SPAN = (AXIS.ViewMaximum - AXIS.ViewMinimum) * 1e-9;
            return VALUE >= AXIS.ViewMinimum - SPAN && VALUE <= AXIS.ViewMaximum + SPAN;
        }

        private static void PaintGrid(Graphics G, Rectangle PLOT, Axis AXIS, bool HORIZONTAL)
        {
            if (AXIS.Enabled == AxisEnabled.False || !AXIS.MajorGrid.Enabled || !(AXIS.Interval > 0)) return;
            double START = AXIS.Minimum + AXIS.Interval * Math.Ceiling((AXIS.ViewMinimum - AXIS.Minimum) / AXIS.Interval - 1e-9);
            using (Pen PEN = new Pen(AXIS.MajorGrid.LineColor))
            {
                if (AXIS.MajorGrid.LineDashStyle == ChartDashStyle.Dot) PEN.DashStyle = DashStyle.Dot;
                for (double VALUE = START; InView(AXIS, VALUE); VALUE += AXIS.Interval)
                {
                    float P = ToPixel(AXIS, VALUE, PLOT, HORIZONTAL);
                    if (HORIZONTAL) G.DrawLine(PEN, P, PLOT.Top, P, PLOT.Bottom);
                    else G.DrawLine(PEN, PLOT.Left, P, PLOT.Right, P);
                }
            }
        }

        private void PaintAxis(Graphics G, Rectangle PLOT, Axis AXIS, int X1, int Y1, int X2, int Y2, bool HORIZONTAL, bool RIGHT)
        {
            if (AXIS.Enabled == AxisEnabled.False) return;
            using (Pen PEN = new Pen(AXIS.LineColor, AXIS.LineWidth))
            using (Brush TEXT = new SolidBrush(AXIS.LabelStyle.ForeColor))
            {
                G.DrawLine(PEN, X1, Y1, X2, Y2);
                foreach (CustomLabel LABEL in AXIS.CustomLabels)
                {
                    double VALUE = (LABEL.FromPosition + LABEL.ToPosition) / 2;
                    if (!InView(AXIS, VALUE)) continue;
                    float P = ToPixel(AXIS, VALUE, PLOT, HORIZONTAL);
                    SizeF SIZE = G.MeasureString(LABEL.Text, Font);
                    if (HORIZONTAL)
                    {
                        G.DrawLine(PEN, P, Y1, P, Y1 + 5);
                        G.DrawString(LABEL.Text, Font, TEXT, P - SIZE.Width / 2, Y1 + 6);
                    }
                    else if (RIGHT)
                    {
                        G.DrawLine(PEN, X1, P, X1 + 5, P);
                        G.DrawString(LABEL.Text, Font, TEXT, X1 + 6, P - SIZE.Height / 2);
                    }
                    else
                    {
                        G.DrawLine(PEN, X1 - 5, P, X1, P);
                        G.DrawString(LABEL.Text, Font, TEXT, X1 - 6 - SIZE.Width, P - SIZE.Height / 2);
                    }
                }
            }
        }
    }
}
