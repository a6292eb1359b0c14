// -------------------------------
// グラフ・領域クラス Area.cs
// -------------------------------

using System;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using GraphSetFunction.Set.Part.AxisX;

namespace GraphWindow.RealTime
{
    /// <summary>
    /// Wraps one chart area whose X axis holds elapsed seconds since the recording started and
    /// whose two Y axes are configured from the real-time settings. The constructor copies the
    /// settings into fields and then sets up all three axes. Reset and Read rebuild every axis.
    /// Draw, meant for timer ticks, only advances the X axis to follow new data and leaves the Y
    /// axes untouched, because AxisY1_Draw and AxisY2_Draw are empty.
    /// </summary>
    public class AreasClass : ChartArea
    {
        /// <summary>
        /// XIndex is fixed here rather than read from settings, so the visible X window is always
        /// split into 12 grid divisions; XFs is the initial full X range and XView the visible
        /// width.
        /// </summary>
        private double XFs, XView, XIndex = 12;
        private string Title;
        private int Data;
        private bool XGrid;
        private double Y1High, Y1Low, Y1View, Y1Index;
        private bool Y1Grid;
        private double Y2High, Y2Low, Y2View, Y2Index;
        private bool Y2Grid;
        /// <summary>
        /// Right and left edges of the auto-follow window, in seconds. They advance one X interval
        /// at a time as data arrives, whether or not the view is actually moved.
        /// </summary>
        private double ViewMax, ViewMin;
        /// <summary>
        /// When true, AxisX_View moves the scroll view along with the newest data; when false, the
        /// user's scroll position is kept while ViewMax and ViewMin still advance.
        /// </summary>
        public bool ScrollSw;
        /// <summary>
        /// Index of the next X custom label to be recycled when the axis shifts right; it wraps to
        /// 0 at the label count.
        /// </summary>
        private int Pointer;

        public AreasClass()
        {
            Name = "Areas";
            BackColor = Color.Transparent;
            BackSecondaryColor = Color.Transparent;
            BorderColor = Color.Transparent;
            ShadowColor = Color.Transparent;

            // Update must run before the Init calls, since they read XView, Y1Low and the other
            // fields; otherwise every field would still be 0.
            Update();

            AxisX_Init();
            AxisY1_Init();
            AxisY2_Init();
        }

        // ChartArea Parameter Update
        public void Update()
        {
            XFs = GraphSetFunction.RealTime.REALTIMESET.AxisX.Full.Value;
            XView = GraphSetFunction.RealTime.REALTIMESET.AxisX.View.Value;
            Title = GraphSetFunction.RealTime.REALTIMESET.AxisX.Unit.Disp;
            Data = GraphSetFunction.RealTime.REALTIMESET.AxisX.Unit.Data;
            // Convert.ToBoolean turns the stored grid setting into the on/off flag applied by the
            // Config and Read methods.
            XGrid = Convert.ToBoolean(GraphSetFunction.RealTime.REALTIMESET.AxisX.Grid.Data);

            Y1High = GraphSetFunction.RealTime.REALTIMESET.AxisY1.High.Value;
            Y1Low = GraphSetFunction.RealTime.REALTIMESET.AxisY1.Low.Value;
            Y1View = GraphSetFunction.RealTime.REALTIMESET.AxisY1.View.Value;
            Y1Index = GraphSetFunction.RealTime.REALTIMESET.AxisY1.Index.Value;
            Y1Grid = Convert.ToBoolean(GraphSetFunction.RealTime.REALTIMESET.AxisY1.Grid.Data);

            Y2High = GraphSetFunction.RealTime.REALTIMESET.AxisY2.High.Value;
            Y2Low = GraphSetFunction.RealTime.REALTIMESET.AxisY2.Low.Value;
            Y2View = GraphSetFunction.RealTime.REALTIMESET.AxisY2.View.Value;
            Y2Index = GraphSetFunction.RealTime.REALTIMESET.AxisY2.Index.Value;
            Y2Grid = Convert.ToBoolean(GraphSetFunction.RealTime.REALTIMESET.AxisY2.Grid.Data);
        }

        // ChartArea Parameter Reset
        public void Reset()
        {
            Update();
            AxisX_Reset();
            AxisY1_Reset();
            AxisY2_Reset();
        }

        // Graph & AxisX Redraw
        public void Draw()
        {
            Update();
            AxisX_Draw();
            AxisY1_Draw();
            AxisY2_Draw();
        }

        // Analysis File Read
        public void Read()
        {
            Update();
            AxisX_Read();
            AxisY1_Read();
            AxisY2_Read();
        }

        // Axis Y-Unit Calcurate
        private string YUnit(double INTERVAL)
        {
            string UNIT;
            // Picks enough decimals to tell adjacent Y labels apart. An interval of 0.05 gives
            // "#0.00", 0.5 gives "#0.0", and anything of 1 or more gives "#0".
            if (INTERVAL < 0.01)
                UNIT = "#0.000";
            else if (INTERVAL < 0.1)
                UNIT = "#0.00";
            else if (INTERVAL < 1)
                UNIT = "#0.0";
            else
                UNIT = "#0";
            return UNIT;
        }

        private void AxisX_Init()
        {
            AxisX.Enabled = AxisEnabled.True;
            AxisX.IsMarginVisible = false;
            // LabelStyle
            AxisX.LabelStyle.ForeColor = Color.White;
            // Axis-X Line
            AxisX.LineColor = Color.White;
            AxisX.LineWidth = 2;
            // Axis-X Tick
            AxisX.MajorTickMark.Enabled = true;
            AxisX.MajorTickMark.LineColor = Color.White;
            AxisX.MajorTickMark.LineWidth = 2;
            // Grid-Line
            AxisX.MajorGrid.LineColor = Color.DimGray;
            AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            // ScaleBreak
            AxisX.ScaleBreakStyle.LineColor = Color.White;
            // Other properties
            AxisX.TextOrientation = TextOrientation.Horizontal;
            AxisX.TitleForeColor = Color.White;

            // The scroll bar arrows step by SmallScrollSize, which AxisX_Config sets to one
            // interval, the same step AxisX_UpDown uses.
            AxisX.ScrollBar.Enabled = true;
            AxisX.ScrollBar.Size = 18.0;
            AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
            AxisX.ScrollBar.BackColor = SystemColors.Control;
            AxisX.ScrollBar.ButtonColor = SystemColors.ScrollBar;
            AxisX.ScrollBar.LineColor = SystemColors.ControlText;
            AxisX_Reset();
        }

        private void AxisX_Config()
        {
            AxisX.Maximum = XFs;
            AxisX.Minimum = 0;
            // One grid division of the visible window. With XView 60 the interval is 60 / 12 = 5
            // seconds.
            AxisX.Interval = XView / XIndex;
            AxisX.ScaleView.Size = XView;
            // The view restarts at 0 and ViewMin is reset to match, so auto-follow starts from the
            // left edge.
            AxisX.ScaleView.Position = 0;
            AxisX.ScaleView.SmallScrollSize = AxisX.Interval;
            AxisX.ScaleView.SmallScrollMinSize = AxisX.Interval;
            AxisX.MajorGrid.Enabled = XGrid;
            ViewMax = XView;
            ViewMin = 0;
            AxisX.CustomLabels.Clear();
            // Builds one label per interval from 0 to XFs inclusive. For XFs 60 and interval 5
            // that is 13 labels, at 0, 5, …, 60, each spanning VALUE ± interval. AxisX_Label later
            // reuses these same label objects instead of adding new ones.
            for (double VALUE = AxisX.Minimum; VALUE <= AxisX.Maximum; VALUE += AxisX.Interval)
            {
                CustomLabel LABEL = new CustomLabel();
                LABEL.FromPosition = VALUE - AxisX.Interval;
                LABEL.ToPosition = VALUE + AxisX.Interval;
                LABEL.Text = AxisX_ToTime(VALUE);
                AxisX.CustomLabels.Add(LABEL);
            }
            // The first label created, the one at 0, is the first to be recycled.
            Pointer = 0;
        }

        // Axis-X Intialize
        private void AxisX_Reset()
        {
            // Rebuilds the labels and resets Pointer, then immediately catches up with any data
            // already recorded, so a reset mid-recording still shows the latest time range.
            AxisX_Config();
            AxisX_Label();
            AxisX_View();
        }

        // Analysis File Read
        private void AxisX_Read()
        {
            AxisX_Config();
            AxisX_Label();
            AxisX_View();
        }

        // Timer Update
        private void AxisX_Draw()
        {
            // Skips AxisX_Config, so existing labels, Pointer and the user's scroll position
            // survive each timer tick.
            AxisX_Label();
            AxisX_View();
        }

        // Axis-X Label Calcurate
        private void AxisX_Label()
        {
            // EndTime is the timer value of the last sample saved by Record.Save. The loop shifts
            // the whole axis one interval at a time until that sample fits. For example, with
            // Maximum 60, interval 5 and EndTime 62, one pass makes the range 5..65 and relabels
            // the oldest label as 65. The loop only ends because the interval is positive.
            while (GraphData.Record.EndTime > AxisX.Maximum)
            {
                AxisX.Maximum += AxisX.Interval;
                AxisX.Minimum += AxisX.Interval;
                AxisX.CustomLabels[Pointer].ToPosition = AxisX.Maximum - AxisX.Interval;
                AxisX.CustomLabels[Pointer].FromPosition = AxisX.Maximum + AxisX.Interval;
                AxisX.CustomLabels[Pointer].Text = AxisX_ToTime(AxisX.Maximum);
                // Labels form a ring: after the last label, Pointer wraps back to 0, so the oldest
                // label is always the one reused.
                if (++Pointer >= AxisX.CustomLabels.Count)
                    Pointer = 0;
            }
        }

        // Axis-X Data View Calcurate
        private void AxisX_View()
        {
            // Moves the follow window in whole intervals until it covers EndTime. With ViewMax 60
            // and EndTime 62, the window becomes 5..65, and the view jumps to 5 only if ScrollSw
            // is on.
            while (GraphData.Record.EndTime > ViewMax)
            {
                ViewMax += AxisX.Interval;
                ViewMin += AxisX.Interval;
                if (ScrollSw) AxisX.ScaleView.Position = ViewMin;
            }
        }

        // Axis-X Scroll
        public void AxisX_UpDown(int DELTA)
        {
            double POSITION = AxisX.ScaleView.Position;
            // Only the sign of DELTA matters: any positive value moves one interval right, any
            // negative value one interval left, and 0 just re-clamps.
            if (DELTA > 0) POSITION += AxisX.Interval;
            else if (DELTA < 0) POSITION -= AxisX.Interval;
            // Keeps the whole visible window inside Minimum..Maximum. The Minimum check comes
            // last, so if the axis is narrower than the view, the view pins to Minimum. With
            // Minimum 5, Maximum 65 and size 60, the only allowed position is 5.
            double MAX = AxisX.Maximum - AxisX.ScaleView.Size;
            double MIN = AxisX.Minimum;
            if (POSITION > MAX) POSITION = MAX;
            if (POSITION < MIN) POSITION = MIN;
            AxisX.ScaleView.Position = POSITION;
        }

        // Axis-X Time-Scaling
        private string AxisX_ToTime(double VALUE)
        {
            // Convert.ToInt32 rounds to the nearest whole second, with halves going to the even
            // value, so 2.5 becomes 2 and 3.5 becomes 4.
            int TIME = Convert.ToInt32(VALUE);
            int HH, MM, SS;
            string TIMES, YY, MC, DD, HS, MS, SS1;
            DateTime DATE;
            switch (Data)
            {
                case UNIT.SECOND:  // セッション時間・秒
                    TIMES = TIME.ToString();
                    break;
                case UNIT.HHMMSS:  // セッション時間
                    // Hours are not wrapped at 24 and are not zero-padded. For example, 3725
                    // seconds gives 1, 2 and 5, shown as "1:02:05".
                    HH = TIME / 3600;
                    MM = (TIME % 3600) / 60;
                    SS = TIME % 60;
                    HS = HH.ToString();
                    MS = MM.ToString("00");
                    SS1 = SS.ToString("00");
                    TIMES = HS + ":" + MS + ":" + SS1;
                    break;
                case UNIT.TIME:  // 実時間
                    // Wall-clock modes add the elapsed seconds to the recording's StartTime. Here
                    // the fractional part of VALUE is kept, unlike the rounded TIME used by the
                    // elapsed-time modes.
                    DATE = GraphData.Record.StartTime.AddSeconds(VALUE);
                    HS = DATE.Hour.ToString("00");
                    MS = DATE.Minute.ToString("00");
                    SS1 = DATE.Second.ToString("00");
                    TIMES = HS + ":" + MS + ":" + SS1;
                    break;
                default:  // 実時間
                    DATE = GraphData.Record.StartTime.AddSeconds(VALUE);
                    YY = DATE.Year.ToString();
                    MC = DATE.Month.ToString();
                    DD = DATE.Day.ToString();
                    HS = DATE.Hour.ToString("00");
                    MS = DATE.Minute.ToString("00");
                    SS1 = DATE.Second.ToString("00");
                    // The date goes on its own line above the time, with month and day not
                    // zero-padded, e.g. "2024/3/7" over "09:05:00".
                    TIMES = YY + "/" + MC + "/" + DD + "\r\n" + HS + ":" + MS + ":" + SS1;
                    break;
            }
            return TIMES;
        }

        // 左軸表示領域の初期値
        private void AxisY1_Init()
        {
            AxisY.Enabled = AxisEnabled.True;
            AxisY.IsMarginVisible = false;
            // LabelStyle
            AxisY.LabelStyle.ForeColor = Color.White;
            // Axis-Y Line
            AxisY.LineColor = Color.White;
            AxisY.LineWidth = 2;
            // Seeds the view at Y1Low so that AxisY1_Position, called from AxisY1_Read, snaps and
            // clamps from the bottom of the configured range.
            AxisY.ScaleView.Position = Y1Low;
            // Axis-Y Tick
            AxisY.MajorTickMark.Enabled = true;
            AxisY.MajorTickMark.LineColor = Color.White;
            AxisY.MajorTickMark.LineWidth = 2;
            // Grid-Line
            AxisY.MajorGrid.LineColor = Color.DimGray;
            AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;

            AxisY.ScrollBar.Enabled = true;
            AxisY.ScrollBar.Size = 18.0;
            AxisY.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
            AxisY.ScrollBar.BackColor = SystemColors.Control;
            AxisY.ScrollBar.ButtonColor = SystemColors.ScrollBar;
            AxisY.ScrollBar.LineColor = SystemColors.ControlText;
            AxisY1_Reset();
        }

        // 左軸表示領域の生成
        private void AxisY1_Reset()
        {
            AxisY1_Read();
        }

        // 左軸表示領域の生成
        private void AxisY1_Read()
        {
            // Maximum, Minimum, view size and interval must all be set before AxisY1_Position
            // runs, because its clamp is computed from them.
            AxisY.Maximum = Y1High;
            AxisY.Minimum = Y1Low;
            // For example, Y1View 100 and Y1Index 10 give an interval of 10; a labelled tick then
            // goes at every 10 from Y1Low to Y1High inclusive.
            AxisY.Interval = Y1View / Y1Index;
            AxisY.ScaleView.Size = Y1View;
            AxisY.ScaleView.SmallScrollSize = AxisY.Interval;
            AxisY.ScaleView.SmallScrollMinSize = AxisY.Interval;
            AxisY.MajorGrid.Enabled = Y1Grid;
            AxisY1_Position();
            AxisY.CustomLabels.Clear();
            double VALUE;
            CustomLabel LABEL;
            // The decimal format is chosen once from the interval, so every label on this axis
            // shows the same number of decimals.
            string UNIT = YUnit(AxisY.Interval);
            for (VALUE = AxisY.Minimum; VALUE <= AxisY.Maximum; VALUE += AxisY.Interval)
            {
                LABEL = new CustomLabel();
                LABEL.ToPosition = VALUE - AxisY.Interval;
                LABEL.FromPosition = VALUE + AxisY.Interval;
                LABEL.Text = VALUE.ToString(UNIT);
                AxisY.CustomLabels.Add(LABEL);
            }
        }

        /// <summary>
        /// Intentionally empty on timer ticks: the left axis only changes through Reset, Read or
        /// scrolling.
        /// </summary>
        private void AxisY1_Draw()
        {
        }

        // 位置決め
        public void AxisY1_Position()
        {
            double POSITION, MIN;
            double MAX = AxisY.Maximum - AxisY.ScaleView.Size;
            MIN = AxisY.Minimum;
            double INT = AxisY.Interval;
            POSITION = AxisY.ScaleView.Position;
            // Snaps the position down to a multiple of the interval before clamping. With interval
            // 10, a position of 23 becomes 20, and -3 becomes -10 before the Minimum clamp.
            POSITION = INT * Math.Floor(POSITION / INT);
            if (POSITION > MAX) POSITION = MAX;
            if (POSITION < MIN) POSITION = MIN;
            AxisY.ScaleView.Position = POSITION;
        }

        // 左軸スクロール
        public void AxisY1_UpDown(int DELTA)
        {
            // Same step-and-clamp rule as AxisX_UpDown, applied to the left axis: one interval per
            // call in the sign of DELTA.
            double POSITION = AxisY.ScaleView.Position;
            if (DELTA > 0) POSITION += AxisY.Interval;
            else if (DELTA < 0) POSITION -= AxisY.Interval;
            double MAX = AxisY.Maximum - AxisY.ScaleView.Size;
            double MIN = AxisY.Minimum;
            if (POSITION > MAX) POSITION = MAX;
            if (POSITION < MIN) POSITION = MIN;
            AxisY.ScaleView.Position = POSITION;
        }

        // 右軸表示領域の初期値
        private void AxisY2_Init()
        {
            AxisY2.Enabled = AxisEnabled.True;
            AxisY2.IsMarginVisible = false;
            // LabelStyle
            AxisY2.LabelStyle.ForeColor = Color.White;
            // Axis-Y Line
            AxisY2.LineColor = Color.White;
            AxisY2.LineWidth = 2;
            // Seeds the right axis view at Y2Low, which AxisY2_Position then snaps and clamps,
            // mirroring the left axis.
            AxisY2.ScaleView.Position = Y2Low;
            // Axis-Y Tick
            AxisY2.MajorTickMark.Enabled = true;
            AxisY2.MajorTickMark.LineColor = Color.White;
            AxisY2.MajorTickMark.LineWidth = 2;
            // Grid-Line
            AxisY2.MajorGrid.LineColor = Color.DimGray;
            AxisY2.MajorGrid.LineDashStyle = ChartDashStyle.Dot;

            AxisY2.ScrollBar.Enabled = true;
            AxisY2.ScrollBar.Size = 18.0;
            AxisY2.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
            AxisY2.ScrollBar.BackColor = SystemColors.Control;
            AxisY2.ScrollBar.ButtonColor = SystemColors.ScrollBar;
            AxisY2.ScrollBar.LineColor = SystemColors.ControlText;
            AxisY2_Reset();
        }

        // 右軸表示領域の生成
        private void AxisY2_Reset()
        {
            AxisY2_Read();
        }

        // 右軸表示領域の生成
        private void AxisY2_Read()
        {
            AxisY2.Maximum = Y2High;
            AxisY2.Minimum = Y2Low;
            // The right axis interval comes from Y2View and Y2Index, independently of the left
            // axis, so the two axes can use different label decimals.
            AxisY2.Interval = Y2View / Y2Index;
            AxisY2.ScaleView.Size = Y2View;
            AxisY2.ScaleView.SmallScrollSize = AxisY2.Interval;
            AxisY2.ScaleView.SmallScrollMinSize = AxisY2.Interval;
            AxisY2.MajorGrid.Enabled = Y2Grid;
            AxisY2_Position();
            AxisY2.CustomLabels.Clear();
            double VALUE;
            CustomLabel LABEL;
            string UNIT = YUnit(AxisY2.Interval);
            for (VALUE = AxisY2.Minimum; VALUE <= AxisY2.Maximum; VALUE += AxisY2.Interval)
            {
                LABEL = new CustomLabel();
                LABEL.ToPosition = VALUE - AxisY2.Interval;
                LABEL.FromPosition = VALUE + AxisY2.Interval;
                LABEL.Text = VALUE.ToString(UNIT);
                AxisY2.CustomLabels.Add(LABEL);
            }
        }

        /// <summary>
        /// Intentionally empty, like AxisY1_Draw: timer redraws never rescale the right axis.
        /// </summary>
        private void AxisY2_Draw()
        {
        }

        // 位置決め
        public void AxisY2_Position()
        {
            double POSITION, MIN;
            double MAX = AxisY2.Maximum - AxisY2.ScaleView.Size;
            MIN = AxisY2.Minimum;
            double INT = AxisY2.Interval;
            POSITION = AxisY2.ScaleView.Position;
            // Snaps down to the nearest multiple of the right axis interval, then clamps into
            // Minimum..Maximum minus the view size.
            POSITION = INT * Math.Floor(POSITION / INT);
            if (POSITION > MAX) POSITION = MAX;
            if (POSITION < MIN) POSITION = MIN;
            AxisY2.ScaleView.Position = POSITION;
        }

        // 右軸スクロール
        public void AxisY2_UpDown(int DELTA)
        {
            // Scrolls the right axis by one interval in the direction of DELTA, keeping the whole
            // view inside the axis range.
            double POSITION = AxisY2.ScaleView.Position;
            if (DELTA > 0) POSITION += AxisY2.Interval;
            else if (DELTA < 0) POSITION -= AxisY2.Interval;
            double MAX = AxisY2.Maximum - AxisY2.ScaleView.Size;
            double MIN = AxisY2.Minimum;
            if (POSITION > MAX) POSITION = MAX;
            if (POSITION < MIN) POSITION = MIN;
            AxisY2.ScaleView.Position = POSITION;
        }
    }
}
