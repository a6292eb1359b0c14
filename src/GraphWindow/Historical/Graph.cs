/*
 * Loads one or more CSV logs into GraphData.Record and shows them as one series per send line.
 * Load passes every file through Parse into local lists. Only when all files parse and no cancel
 * was asked does it fill the record and the HISTORICALSET send texts, then call Create. Create
 * rebuilds the series and runs Bind, which copies the recorded points in and applies the settings
 * through Read. Load and Parse share the progress window through a field, and its Cancel button
 * sets Canceled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using GraphSetFunction.Historical;

namespace GraphWindow.Historical
{
    /// <summary>
    /// The log replay graph: reads CSV logs written by the logging job into GraphData.Record and
    /// draws them on the areas and legend that HISTORICALSET configures.
    /// </summary>
    public class Graph : GraphClass
    {
        public AreasClass Areas;
        public LegendsClass Legend;
        private OpenFileDialog OpenDialog;
        private Progress.WindowClass ProgressWindow;
        private bool Canceled;
        /// <summary>
        /// The first two cells of row 1, joined by a space, must match this pattern exactly.
        /// </summary>
        private const string DATEFORMAT = "yyyy/MM/dd HH:mm:ss";

        public Graph() : base()
        {
            Areas = new AreasClass();
            ChartAreas.Add(Areas);
            Legend = new LegendsClass();
            Legends.Add(Legend);
            // Areas and Legend must be added first, because the series are bound to their names.
            Create();
            OpenDialog = new OpenFileDialog();
            OpenDialog.Filter = "ＣＳＶファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
        }

        public void Create()
        {
            CreateSeries(Areas.Name, Legend.Name);
            Bind();
        }

        /// <summary>
        /// Applies HISTORICALSET to the areas, the legend and every series.
        /// </summary>
        public void Read()
        {
            Areas.Read();
            Legend.Read();
            for (int LINE = 0; LINE < Series.Count; LINE++)
            {
                LINES SET = HISTORICALSET.Lines[LINE];
                Apply(Series[LINE], SET.Switch, SET.Color, SET.Thick, SET.AxisY, SET.Legends, HISTORICALSET.Others.Resolution.Data);
            }
            Invalidate();
        }

        public void Clear()
        {
            GraphData.Record.Clear();
            foreach (Series SERIES in Series)
            {
                SERIES.Points.Clear();
            }
            Areas.Clear();
            Invalidate();
        }

        /// <summary>
        /// Asks for a log file; true only when one was loaded.
        /// </summary>
        public bool DownLoad()
        {
            if (OpenDialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            // Only the single chosen file is loaded; cancelling the dialog leaves the graph
            // unchanged.
            return Load(new string[] { OpenDialog.FileName });
        }

        public void DropDownLoad(string[] FILES)
        {
            // The result is not used here; a failed load simply leaves the previous log shown.
            Load(FILES);
        }

        /// <summary>
        /// Loads the files, in order, as one log. Nothing changes unless every file is a log and the
        /// load was not cancelled.
        /// </summary>
        public bool Load(string[] FILES)
        {
            List<double> TIMES = new List<double>();
            List<double[]> ROWS = new List<double[]>();
            // Indexed by send line, not by CSV column. A line that no file names stays null and is
            // stored below as empty text.
            string[] SENDS = new string[MainCntFunction.MAINCNT.LINESIZE];
            // MinValue marks "not yet set", so START keeps the first file's start time.
            DateTime START = DateTime.MinValue;
            Canceled = false;

            ProgressWindow = new Progress.WindowClass();
            ProgressWindow.Cancel.Click += (sender, e) => Canceled = true;
            ProgressWindow.Show();
            try
            {
                foreach (string FILE in FILES)
                {
                    DateTime TIME;
                    // Every file appends to the same lists, so rows from later files follow
                    // earlier ones in the order FILES gives.
                    if (!Parse(FILE, TIMES, ROWS, SENDS, out TIME))
                    {
                        if (!Canceled)
                        {
                            // A cancelled load returns false without writing an error log entry.
                            ErrLogFunction.ERRLOG.Save(FILE + "\r\n" + "読み込めませんでした。\r\n");
                        }
                        return false;
                    }
                    if (START == DateTime.MinValue)
                    {
                        START = TIME;
                    }
                }
            }
            finally
            {
                // The progress window closes on every path, including the early return and an
                // exception.
                ProgressWindow.Close();
            }
            // A log with no data rows counts as not loaded, which also keeps TIMES[0] below from
            // failing.
            if (Canceled || (ROWS.Count == 0))
            {
                return false;
            }

            Record RECORD = GraphData.Record;
            RECORD.Clear();
            for (int ROW = 0; ROW < ROWS.Count; ROW++)
            {
                RECORD.Save(TIMES[ROW], ROWS[ROW]);
            }
            // Start and End are the first and last times read, not the smallest and largest. For
            // example, rows at 0, 1.5 and 3 give 0 and 3.
            RECORD.Start = TIMES[0];
            RECORD.End = TIMES[TIMES.Count - 1];
            RECORD.StartTime = START;
            for (int LINE = 0; LINE < MainCntFunction.MAINCNT.LINESIZE; LINE++)
            {
                // Every line's send text is replaced, so lines absent from the log lose any
                // earlier text.
                HISTORICALSET.Lines[LINE].Send.Data = SENDS[LINE] ?? "";
            }
            Create();
            return true;
        }

        /// <summary>
        /// Reads one log file: row 1 start date and time, row 2 the line labels, row 4 the send
        /// texts, then one row per pass. False when the file is not such a log or the load was
        /// cancelled.
        /// </summary>
        public bool Parse(string FILE, List<double> TIMES, List<double[]> ROWS, string[] SENDS, out DateTime START)
        {
            START = DateTime.MinValue;
            string[] TEXT;
            try
            {
                TEXT = File.ReadAllLines(FILE, Encoding.GetEncoding("shift-jis"));
            }
            catch (Exception)
            {
                return false;
            }
            if (TEXT.Length < 4)
            {
                return false;
            }
            string[] HEAD = TEXT[0].Split(',');
            string[] LABEL = TEXT[1].Split(',');
            string[] TITLE = TEXT[3].Split(',');
            // Row 2 needs at least the three leading columns plus one line label, with the marker
            // in its third cell. Row 4 must begin with the date title, and the start date must
            // parse.
            if ((HEAD.Length < 2) || (LABEL.Length < 4) || (LABEL[2] != "CH番号") || (TITLE[0] != "日付")
                || !DateTime.TryParseExact(HEAD[0] + " " + HEAD[1], DATEFORMAT, null, System.Globalization.DateTimeStyles.None, out START))
            {
                return false;
            }

            //列番号→行番号
            int[] LINES = new int[LABEL.Length - 3];
            for (int COLUMN = 0; COLUMN < LINES.Length; COLUMN++)
            {
                LINES[COLUMN] = Array.IndexOf(AppData.App.Number, LABEL[COLUMN + 3]);
                if (LINES[COLUMN] < 0)
                {
                    return false;
                }
                string SEND = (COLUMN + 3 < TITLE.Length) ? TITLE[COLUMN + 3] : "";
                // Surrounding brackets are stripped from the send text, e.g. "[ABC]" gives "ABC".
                SENDS[LINES[COLUMN]] = SEND.TrimStart('[').TrimEnd(']');
            }

            ProgressWindow.Message.Text = FILE;
            // The bar's maximum is the full line count, header rows included, so it ends exactly
            // full.
            ProgressWindow.Bar.Maximum = TEXT.Length;
            for (int ROW = 4; ROW < TEXT.Length; ROW++)
            {
                // Blank rows, such as a trailing empty line, are skipped without rejecting the
                // file.
                if (TEXT[ROW].Trim() == "")
                {
                    continue;
                }
                string[] CELL = TEXT[ROW].Split(',');
                double TIME;
                // The third cell is the time. A row shorter than the header, or with an unreadable
                // time, rejects the whole file.
                if ((CELL.Length < LINES.Length + 3) || !double.TryParse(CELL[2], out TIME))
                {
                    return false;
                }
                // A line with no column, or with a cell that is not a number, stays NaN, and Bind
                // leaves it out of the series.
                double[] VALUE = new double[MainCntFunction.MAINCNT.LINESIZE];
                for (int LINE = 0; LINE < VALUE.Length; LINE++)
                {
                    VALUE[LINE] = double.NaN;
                }
                for (int COLUMN = 0; COLUMN < LINES.Length; COLUMN++)
                {
                    double DATA;
                    if (double.TryParse(CELL[COLUMN + 3], out DATA))
                    {
                        VALUE[LINES[COLUMN]] = DATA;
                    }
                }
                TIMES.Add(TIME);
                ROWS.Add(VALUE);

                // Every 100th text row updates the progress and lets the UI run, so a Cancel click
                // is seen. For example, row 300 of 1200 shows 25%.
                if ((ROW % 100) == 0)
                {
                    ProgressWindow.Bar.Value = ROW;
                    ProgressWindow.Percent.Text = (ROW * 100 / TEXT.Length).ToString() + "%";
                    Application.DoEvents();
                    if (Canceled)
                    {
                        return false;
                    }
                }
            }
            ProgressWindow.Bar.Value = TEXT.Length;
            ProgressWindow.Percent.Text = "100%";
            return true;
        }

        /// <summary>
        /// Puts the recorded points into the series and redraws the areas.
        /// </summary>
        private void Bind()
        {
            Record RECORD = GraphData.Record;
            for (int LINE = 0; LINE < Series.Count; LINE++)
            {
                Series[LINE].Points.Clear();
                // The i-th value of every line and RECORD.Timer[i] belong to the same pass, so
                // they pair up as X and Y.
                for (int i = 0; i < RECORD.Data[LINE].Count; i++)
                {
                    if (!double.IsNaN(RECORD.Data[LINE][i]))
                    {
                        Series[LINE].Points.AddXY(RECORD.Timer[i], RECORD.Data[LINE][i]);
                    }
                }
            }
            // Read runs after the points are in place, so the line settings are applied to the
            // series; the areas are then redrawn.
            Read();
            Areas.Draw();
        }
    }
}
