/*
 * Sets up a chart area for the historical graph with one time axis (X) and two value axes (Y1,
 * Y2), copying display settings from the shared HISTORICALSET configuration into private fields.
 * Draw, Read and Clear each call Update first, then pass to per-axis methods in X, Y1, Y2 order.
 * The X axis range follows the Start and End of GraphData.Record and gets custom time labels. The
 * Y axes get custom numeric labels whose decimal places follow the tick interval. The UpDown
 * methods move each axis view by one interval, kept within the axis range.
 */
using System;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using GraphSetFunction.Set.Part.AxisX;

namespace GraphWindow.Historical
{
	public class AreasClass : ChartArea
	{
		private double XView;
		private string Title;
		private int Data;
		private bool XGrid;
		/// <summary>
		/// Number of intervals across the visible X width: with XView 600 the interval is 600 / 12
		/// = 50 seconds.
		/// </summary>
		private double XIndex = 12;

		private double Y1High;
		private double Y1Low;
		private double Y1View;
		private double Y1Index;
		private bool Y1Grid;

		private double Y2High;
		private double Y2Low;
		private double Y2View;
		private double Y2Index;
		private bool Y2Grid;

		private Tools.ConversionClass Conversion;

		/// <summary>
		/// Update runs before the Init methods because they read the cached fields, such as Y1Low,
		/// Y2Low and XView.
		/// </summary>
		public AreasClass()
		{
			//エリアの名前を付ける。
			this.Name = "Area";
			BackColor = Color.Transparent;
			BackSecondaryColor = Color.Transparent;
			BorderColor = Color.Transparent;
			ShadowColor = Color.Transparent;

			//表示条件の設定
			Update();
			AxisX_Init();
			AxisY1_Init();
			AxisY2_Init();
		}

		/// <summary>
		/// グラフ表示条件を取得する。
		/// </summary>
		public void Update()
		{
			//X軸
			XView = GraphSetFunction.Historical.HISTORICALSET.AxisX.View.Value;
			// Every axis method reads these cached fields, not the settings, so a settings change
			// takes effect only after the next Update.
			Title = GraphSetFunction.Historical.HISTORICALSET.AxisX.Unit.Disp;
			Data = GraphSetFunction.Historical.HISTORICALSET.AxisX.Unit.Data;
			XGrid = Convert.ToBoolean(GraphSetFunction.Historical.HISTORICALSET.AxisX.Grid.Data);

			//Y1軸
			Y1High = GraphSetFunction.Historical.HISTORICALSET.AxisY1.High.Value;
			Y1Low = GraphSetFunction.Historical.HISTORICALSET.AxisY1.Low.Value;
			Y1View = GraphSetFunction.Historical.HISTORICALSET.AxisY1.View.Value;
			Y1Index = GraphSetFunction.Historical.HISTORICALSET.AxisY1.Index.Value;
			Y1Grid = Convert.ToBoolean(GraphSetFunction.Historical.HISTORICALSET.AxisY1.Grid.Data);

			//Y2軸
			Y2High = GraphSetFunction.Historical.HISTORICALSET.AxisY2.High.Value;
			Y2Low = GraphSetFunction.Historical.HISTORICALSET.AxisY2.Low.Value;
			Y2View = GraphSetFunction.Historical.HISTORICALSET.AxisY2.View.Value;
			Y2Index = GraphSetFunction.Historical.HISTORICALSET.AxisY2.Index.Value;
			Y2Grid = Convert.ToBoolean(GraphSetFunction.Historical.HISTORICALSET.AxisY2.Grid.Data);
		}

		/// <summary>
		/// 表示を更新する。
		/// </summary>
		public void Draw()
		{
			// AxisX_Draw rebuilds the X axis from the record through AxisX_Read.
			Update();
			AxisX_Draw();
			AxisY1_Draw();
			AxisY2_Draw();
		}

		/// <summary>
		/// データを取得する。
		/// </summary>
		public void Read()
		{
			Update();
			AxisX_Read();
			AxisY1_Read();
			AxisY2_Read();
		}

		/// <summary>
		/// 表示をクリアする。
		/// </summary>
		public void Clear()
		{
			// The Reset path puts the X axis back to 0..XView without looking at the recorded
			// range.
			Update();
			AxisX_Reset();
			AxisY1_Reset();
			AxisY2_Reset();
		}

		/// <summary>
		/// Y軸の目盛り刻みに合わせた単位に変換
		/// </summary>
		/// <param name="INTERVAL">目盛り刻み</param>
		/// <returns>単位</returns>
		private string YUnit(Double INTERVAL)
		{
			// Example: interval 0.05 gives "#0.00", so a tick at 1.25 shows "1.25". Interval 2
			// gives "#0", so that tick would show "1".
			string RESULT;
			if (INTERVAL < 0.01) { RESULT = "#0.000"; }
			else if (INTERVAL < 0.1) { RESULT = "#0.00"; }
			else if (INTERVAL < 1.0) { RESULT = "#0.0"; }
			else { RESULT = "#0"; }
			return RESULT;
		}

		#region X軸関連
		/// <summary>
		/// X軸の初期化
		/// </summary>
		private void AxisX_Init()
		{
			//表示条件の設定
			AxisX.Enabled = AxisEnabled.True;
			// With no margin the axis starts exactly at Minimum, so time 0 sits at the left edge.
			AxisX.IsMarginVisible = false;
			AxisX.LabelStyle.ForeColor = Color.White;
			AxisX.LineColor = Color.White;
			AxisX.LineWidth = 2;
			AxisX.MajorTickMark.Enabled = true;
			AxisX.MajorTickMark.LineColor = Color.White;
			AxisX.MajorTickMark.LineWidth = 2;
			AxisX.MajorGrid.LineColor = Color.DimGray;
			AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
			AxisX.ScaleBreakStyle.LineColor = Color.White;
			AxisX.TextOrientation = TextOrientation.Horizontal;
			AxisX.TitleForeColor = Color.White;
			AxisX.ScrollBar.Enabled = true;
			AxisX.ScrollBar.Size = 18;
			AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
			AxisX.ScrollBar.BackColor = SystemColors.Control;
			AxisX.ScrollBar.ButtonColor = SystemColors.ScrollBar;
			AxisX.ScrollBar.LineColor = SystemColors.ControlText;

			Conversion = new Tools.ConversionClass();
			AxisX_Reset();
		}

		/// <summary>
		/// X軸の情報を取得して、設定しなおす。
		/// </summary>
		private void AxisX_Config()
		{
			//表示条件の再設定
			AxisX.Maximum = XView;
			// The range and the visible window are both 0..XView. With XView 600 and XIndex 12 the
			// interval is 50, and each scroll button click moves 50.
			AxisX.Minimum = 0;
			AxisX.Interval = XView / XIndex;
			AxisX.ScaleView.Size = XView;
			AxisX.ScaleView.Position = 0;
			AxisX.ScaleView.SmallScrollSize = AxisX.Interval;
			AxisX.ScaleView.SmallScrollMinSize = AxisX.Interval;

			AxisX.MajorGrid.Enabled = XGrid;
		}

		/// <summary>
		/// X軸をリセットする
		/// </summary>
		private void AxisX_Reset()
		{
			AxisX_Config();

			//表示を再描画する
			AxisX_Label();
		}

		/// <summary>
		/// X軸を記録データで表示する
		/// </summary>
		private void AxisX_Read()
		{
			// Config resets the range to 0..XView first, so shifts from an earlier Read do not add
			// up.
			AxisX_Config();

			//記録開始時はグラフ範囲に収める
			if (GraphData.Record.Start >= AxisX.Maximum)
			{
				// If the record starts at or past the first window, both bounds shift by Start.
				// Example: XView 600, Start 900 gives Minimum 900 and Maximum 1500.
				AxisX.Maximum += GraphData.Record.Start;
				AxisX.Minimum += GraphData.Record.Start;
			}

			//記録終了まで伸ばす
			while (AxisX.Maximum <= GraphData.Record.End)
			{
				AxisX.Maximum += AxisX.Interval;
			}
			// The window keeps width XView and opens at the start of the record, so later data is
			// reached by scrolling.
			AxisX.ScaleView.Position = AxisX.Minimum;

			//表示更新
			AxisX_Label();
		}

		/// <summary>
		/// 表示を更新する。
		/// </summary>
		private void AxisX_Draw()
		{
			AxisX_Read();
		}

		/// <summary>
		/// X軸を設定に合わせて書き換える
		/// </summary>
		private void AxisX_Label()
		{
			// Old labels are cleared so repeated calls do not pile them up.
			AxisX.CustomLabels.Clear();

			// Makes one label per tick from Minimum to Maximum inclusive, each spanning the tick
			// plus or minus one interval so it is centred on the tick. Example: 0..600 with step
			// 50 gives 13 labels.
			for (Double TIME = AxisX.Minimum; TIME <= AxisX.Maximum; TIME += AxisX.Interval)
			{
				CustomLabel LABEL = new CustomLabel();
				LABEL.FromPosition = TIME - AxisX.Interval;
				LABEL.ToPosition = TIME + AxisX.Interval;
				LABEL.Text = AxisX_ToTime(TIME);
				AxisX.CustomLabels.Add(LABEL);
			}
		}

		/// <summary>
		/// X軸のカスタムラベルを作成する
		/// </summary>
		/// <param name="VALUE">シミュレータ時間(秒)</param>
		/// <returns></returns>
		private string AxisX_ToTime(Double VALUE)
		{
			// Convert.ToInt32 rounds to the nearest whole second. Only the SECOND and HHMMSS cases
			// use this rounded value.
			Int32 SECOND = Convert.ToInt32(VALUE);
			string RESULT;

			Int32 HOUR; Int32 MINUTE; Int32 SEC;
			string RHOUR; string RMINUTE; string RSECOND;
			string YEAR; string MONTH; string DAY;
			DateTime DATETIME;

			switch (Data)
			{
				case UNIT.SECOND:
					RESULT = SECOND.ToString();
					break;

				// Example: 3725 gives "1:02:05". Hours are not padded and do not wrap at 24.
				case UNIT.HHMMSS:
					HOUR = SECOND / 3600;
					MINUTE = (SECOND % 3600) / 60;
					SEC = SECOND % 60;

					RHOUR = HOUR.ToString();
					RMINUTE = MINUTE.ToString("00");
					RSECOND = SEC.ToString("00");
					RESULT = RHOUR + ":" + RMINUTE + ":" + RSECOND;
					break;

				// Adds the elapsed seconds, fractions included, to the record start time and shows
				// only the clock time.
				case UNIT.TIME:
					DATETIME = GraphData.Record.StartTime.AddSeconds(VALUE);

					RHOUR = DATETIME.Hour.ToString("00");
					RMINUTE = DATETIME.Minute.ToString("00");
					RSECOND = DATETIME.Second.ToString("00");
					RESULT = RHOUR + ":" + RMINUTE + ":" + RSECOND;
					break;

				// Shows the date on one line and the clock time on the next. Month and day are not
				// zero-padded.
				default:
					DATETIME = GraphData.Record.StartTime.AddSeconds(VALUE);

					YEAR = DATETIME.Year.ToString();
					MONTH = DATETIME.Month.ToString();
					DAY = DATETIME.Day.ToString();
					RHOUR = DATETIME.Hour.ToString("00");
					RMINUTE = DATETIME.Minute.ToString("00");
					RSECOND = DATETIME.Second.ToString("00");
					RESULT = YEAR + "/" + MONTH + "/" + DAY + "\r\n" + RHOUR + ":" + RMINUTE + ":" + RSECOND;
					break;
			}

			return RESULT;
		}

		/// <summary>
		/// 最大値に該当する時刻を返す。
		/// </summary>
		public string Read_DateTime()
		{
			// The right edge of the visible window as a wall-clock time. Example: Position 900 and
			// Size 600 give 1500 seconds after StartTime.
			double time = AxisX.ScaleView.Position + AxisX.ScaleView.Size;
			return GraphData.Record.StartTime.AddSeconds(time).ToString("yyyy/MM/dd HH:mm:ss");
		}

		/// <summary>
		/// X軸スライダーの摘みを上下させたとき、スライダーを上下させる。
		/// </summary>
		public void AxisX_UpDown(int DELTA)
		{
			double Position;

			Position = AxisX.ScaleView.Position;
			// Only the sign of DELTA counts: each call moves one interval. Zero leaves the
			// position where it is but still applies the clamps.
			if (DELTA > 0) { Position = Position + AxisX.Interval; }
			else if (DELTA < 0) { Position = Position - AxisX.Interval; }

			// The upper limit keeps the window inside the range. Example: Maximum 1550 and Size
			// 600 cap Position at 950. The minimum check runs last, so it wins when the range is
			// shorter than the window.
			double MAX = AxisX.Maximum - AxisX.ScaleView.Size;
			if (Position > MAX) { Position = MAX; }
			double MIN = AxisX.Minimum;
			if (Position < MIN) { Position = MIN; }

			AxisX.ScaleView.Position = Position;
		}
		#endregion

		#region Y1軸関連
		/// <summary>
		/// Y1軸の初期化
		/// </summary>
		private void AxisY1_Init()
		{
			//表示条件の再設定
			AxisY.Enabled = AxisEnabled.True;
			// Unlike X and Y2, this axis keeps its margin.
			AxisY.IsMarginVisible = true;
			AxisY.LabelStyle.ForeColor = Color.White;
			AxisY.LineColor = Color.White;
			AxisY.LineWidth = 2;
			// Sets the start point that AxisY1_Position snaps during the Reset below.
			AxisY.ScaleView.Position = Y1Low;
			AxisY.MajorTickMark.Enabled = true;
			AxisY.MajorTickMark.LineColor = Color.White;
			AxisY.MajorTickMark.LineWidth = 2;

			AxisY.MajorGrid.Enabled = true;
			AxisY.MajorGrid.LineColor = Color.DimGray;
			AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
			AxisY.ScrollBar.Enabled = true;
			AxisY.ScrollBar.Size = 18;
			AxisY.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
			AxisY.ScrollBar.BackColor = SystemColors.Control;
			AxisY.ScrollBar.ButtonColor = SystemColors.ScrollBar;
			AxisY.ScrollBar.LineColor = SystemColors.ControlText;

			AxisY1_Reset();
		}

		/// <summary>
		/// Y1軸をリセットする。
		/// </summary>
		private void AxisY1_Reset()
		{
			AxisY1_Read();
		}

		/// <summary>
		/// Y1軸の情報を取得して、設定しなおす。
		/// </summary>
		private void AxisY1_Read()
		{
			//表示条件の再設定
			AxisY.Maximum = Y1High;
			AxisY.Minimum = Y1Low;
			AxisY.Interval = Y1View / Y1Index;
			// Example: View 100 and Index 10 give interval 10, so 10 intervals are shown at a
			// time. Unlike Y2, Position is not reset here, so the current scroll point is kept and
			// then snapped.
			AxisY.ScaleView.Size = Y1View;
			AxisY.ScaleView.SmallScrollSize = AxisY.Interval;
			AxisY.ScaleView.SmallScrollMinSize = AxisY.Interval;

			AxisY.MajorGrid.Enabled = Y1Grid;

			// Runs after Maximum and Size are set, because its clamps use the new values.
			AxisY1_Position();

			AxisY.CustomLabels.Clear();
			double TICK;
			CustomLabel LABEL;

			//ラベルに合わせた単位にする。
			string UNIT = YUnit(AxisY.Interval);

			// Labels cover the whole range, not only the window. Example: 0..200 with step 10
			// gives 21 labels in "#0".
			for (TICK = AxisY.Minimum; TICK <= AxisY.Maximum; TICK = TICK + AxisY.Interval)
			{
				LABEL = new CustomLabel();
				LABEL.FromPosition = TICK - AxisY.Interval;
				LABEL.ToPosition = TICK + AxisY.Interval;
				LABEL.Text = TICK.ToString(UNIT);
				AxisY.CustomLabels.Add(LABEL);
			}
		}

		public void AxisY1_Draw()
		{

		}

		/// <summary>
		/// Y1軸の場所を強制配置する。
		/// </summary>
		public void AxisY1_Position()
		{
			double Position, MIN, MAX;

			//制限値を取得しておく
			MAX = AxisY.Maximum - AxisY.ScaleView.Size;
			MIN = AxisY.Minimum;

			//1目盛で丸めておく
			double Interval = AxisY.Interval;
			Position = AxisY.ScaleView.Position;
			// Rounds down to a multiple of the interval counted from zero, not from Minimum.
			// Example: interval 10, position 37 gives 30. With Minimum 5, position 12 gives 10,
			// not 15.
			Position = Interval * (Math.Floor(Position / Interval));

			//値を丸める
			if (Position > MAX) { Position = MAX; }
			// Applied last, so Minimum wins when the range is smaller than the window.
			if (Position < MIN) { Position = MIN; }
			AxisY.ScaleView.Position = Position;
		}

		/// <summary>
		/// Y1軸スライダーの摘みを上下させたとき、スライダーを上下させる。
		/// </summary>
		public void AxisY1_UpDown(int DELTA)
		{
			double Position;

			Position = AxisY.ScaleView.Position;
			if (DELTA > 0) { Position = Position + AxisY.Interval; }
			else if (DELTA < 0) { Position = Position - AxisY.Interval; }

			double MAX = AxisY.Maximum - AxisY.ScaleView.Size;
			double MIN = AxisY.Minimum;
			if (Position > MAX) { Position = MAX; }
			if (Position < MIN) { Position = MIN; }
			AxisY.ScaleView.Position = Position;
		}
		#endregion

		#region Y2軸関連
		/// <summary>
		/// Y2軸の初期化
		/// </summary>
		private void AxisY2_Init()
		{
			//表示条件の再設定
			AxisY2.Enabled = AxisEnabled.True;
			// No margin, matching the X axis.
			AxisY2.IsMarginVisible = false;
			AxisY2.LabelStyle.ForeColor = Color.White;
			AxisY2.LineColor = Color.White;
			AxisY2.LineWidth = 2;
			AxisY2.ScaleView.Position = Y2Low;
			AxisY2.MajorTickMark.Enabled = true;
			AxisY2.MajorTickMark.LineColor = Color.White;
			AxisY2.MajorTickMark.LineWidth = 2;
			AxisY2.MajorGrid.LineColor = Color.DimGray;
			AxisY2.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
			AxisY2.ScrollBar.Enabled = true;
			AxisY2.ScrollBar.Size = 18;
			AxisY2.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
			AxisY2.ScrollBar.BackColor = SystemColors.Control;
			AxisY2.ScrollBar.ButtonColor = SystemColors.ScrollBar;
			AxisY2.ScrollBar.LineColor = SystemColors.ControlText;

			AxisY2_Reset();
		}

		/// <summary>
		/// Y2軸をリセットする。
		/// </summary>
		private void AxisY2_Reset()
		{
			AxisY2_Read();
		}

		/// <summary>
		/// Y2軸の情報を取得して、設定しなおす。
		/// </summary>
		private void AxisY2_Read()
		{
			//表示条件の再設定
			AxisY2.Maximum = Y2High;

			AxisY2.Minimum = Y2Low;
			AxisY2.Interval = Y2View / Y2Index;
			AxisY2.ScaleView.Size = Y2View;
			// The Y2 view goes back to Y2Low on every Read and Clear, unlike Y1.
			AxisY2.ScaleView.Position = Y2Low;
			AxisY2.ScaleView.SmallScrollSize = AxisY2.Interval;
			AxisY2.ScaleView.SmallScrollMinSize = AxisY2.Interval;

			AxisY2.MajorGrid.Enabled = Y2Grid;

			AxisY2_Position();

			AxisY2.CustomLabels.Clear();
			double TICK;
			CustomLabel LABEL;

			//設定された目盛りに合わせた単位を設定する。
			string UNIT = YUnit(AxisY2.Interval);

			for (TICK = AxisY2.Minimum; TICK <= AxisY2.Maximum; TICK = TICK + AxisY2.Interval)
			{
				LABEL = new CustomLabel();
				LABEL.FromPosition = TICK - AxisY2.Interval;
				LABEL.ToPosition = TICK + AxisY2.Interval;
				LABEL.Text = TICK.ToString(UNIT);
				AxisY2.CustomLabels.Add(LABEL);
			}
		}

		private void AxisY2_Draw()
		{
		}

		/// <summary>
		/// Y2軸の場所を強制配置する。
		/// </summary>
		public void AxisY2_Position()
		{
			double Position, MIN, MAX;

			//制限値を取得しておく
			MAX = AxisY2.Maximum - AxisY2.ScaleView.Size;
			MIN = AxisY2.Minimum;

			//值を丸める
			double Interval = AxisY2.Interval;
			Position = AxisY2.ScaleView.Position;
			// Same snapping as AxisY1_Position. Example: interval 0.5, position 1.7 gives 1.5.
			Position = Interval * (Math.Floor(Position / Interval));
			if (Position > MAX) { Position = MAX; }
			if (Position < MIN) { Position = MIN; }
			AxisY2.ScaleView.Position = Position;
		}

		/// <summary>
		/// Y2軸スライダーの摘みを上下させたとき、スライダーを上下させる。
		/// </summary>
		public void AxisY2_UpDown(int DELTA)
		{
			double Position;

			Position = AxisY2.ScaleView.Position;
			if (DELTA > 0) { Position = Position + AxisY2.Interval; }
			else if (DELTA < 0) { Position = Position - AxisY2.Interval; }

			double MAX = AxisY2.Maximum - AxisY2.ScaleView.Size;
			double MIN = AxisY2.Minimum;
			if (Position > MAX) { Position = MAX; }
			if (Position < MIN) { Position = MIN; }
			AxisY2.ScaleView.Position = Position;
		}

		public void AxisY2_Down()
		{
			// Moves down only, so only the lower limit needs checking.
			double Position = AxisY2.ScaleView.Position - AxisY2.Interval;
			double MIN = AxisY2.Minimum;
			if (Position < MIN) { Position = MIN; }
			AxisY2.ScaleView.Position = Position;
		}
		#endregion
	}
}
