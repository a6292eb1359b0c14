using System;
using System.IO;
using GraphSetFunction.Historical;
using InitSetFunction;
using SetDataFunction;
using Xunit;

namespace ComSamp4.Tests
{
    public class HistoricalTests
    {
        /// <summary>
        /// A log of three passes written by the logging code: lines 1 and 3 ticked.
        /// </summary>
        private static string Log()
        {
            Program.Start();
            SendTests.Line(0, "0103020064");
            SendTests.Line(1, "X", false);
            SendTests.Line(2, "01030200FA");
            var FILE = new LogCntFunction.FileCntClass();
            FILE.PathName = Path.Combine(Path.GetTempPath(), "ComSamp4Replay");
            FILE.NumberName = "";
            FILE.ExtName = "csv";
            // The file name is built from PathName, NumberName and ExtName, which is why those
            // three are set first.
            FILE.Set_FileName();
            FILE.StartDate = "2026/12/13";
            FILE.StartTime = "08:00:00";
            Assert.True(FILE.Header());
            for (int ROW = 0; ROW < 3; ROW++)
            {
                FILE.Date = "2026/12/13";
                FILE.Time = "08:00:0" + ROW;
                FILE.Timer = (ROW * 1.5).ToString();
                FILE.AccessTimer = "5";
                FILE.Data[0] = (100 + ROW).ToString();
                FILE.Data[2] = (250 - ROW).ToString();
                Assert.True(FILE.FileEnd());
                Assert.True(FILE.Body());
            }
            Assert.True(FILE.Close());
            return FILE.FullName;
        }

        [Fact]
        public void OpenedLogFillsTheRecordAndTheSeries()
        {
            string PATH = Log();
            var WINDOW = Program.Graph();
            // The dialog answer is armed before Open_Click, because the click shows the file
            // dialog and waits for it.
            Program.AnswerFileDialog(PATH);

            WINDOW.Open_Click(null, EventArgs.Empty);

            var RECORD = GraphWindow.Historical.GraphData.Record;
            Assert.Equal(GraphWindow.Selecter.SET.HISTORICAL, GraphWindow.Selecter.Set);
            Assert.Equal(new[] { 0, 1.5, 3.0 }, RECORD.Timer);
            Assert.Equal(new double[] { 100, 101, 102 }, RECORD.Data[0]);
            Assert.All(RECORD.Data[1], VALUE => Assert.True(double.IsNaN(VALUE)));
            Assert.Equal(new double[] { 250, 249, 248 }, RECORD.Data[2]);
            Assert.Equal(new DateTime(2026, 12, 13, 8, 0, 0), RECORD.StartTime);
            // Start and End span the first and last timer values, 0 and 3.0.
            Assert.Equal(0, RECORD.Start);
            Assert.Equal(3.0, RECORD.End);
            Assert.Equal("0103020064", HISTORICALSET.Lines[0].Send.Data);
            Assert.Equal("", HISTORICALSET.Lines[1].Send.Data);
            Assert.Equal(3, WINDOW.Historical.Series[2].Points.Count);
            // Switching back returns the shared graph window to its real-time view.
            WINDOW.RealTime_Show();
        }

        [Fact]
        public void FileThatIsNotALogLeavesTheGraphAsItWas()
        {
            Program.Start();
            var GRAPH = Program.Graph().Historical;
            GRAPH.Clear();
            string PATH = Path.Combine(Path.GetTempPath(), "ComSamp4NotLog.txt");
            // SETDATA.FileCnt.Save writes a settings file, which is not a log. Load must return
            // false, leave the record empty and put the path in the error log.
            Assert.True(SETDATA.FileCnt.Save(PATH));

            Assert.False(GRAPH.Load(new[] { PATH }));
            Assert.Empty(GraphWindow.Historical.GraphData.Record.Timer);
            Assert.Contains(PATH, ErrLogFunction.ERRLOG.Data);
            ErrLogFunction.ERRLOG.Clear();
        }

        [Fact]
        public void CancelledLoadLeavesTheGraphAndTheErrorLogAsTheyWere()
        {
            string PATH = Log();
            // Row index 4 is the first data row after the four header rows. Repeating it 200000
            // times makes the load run long enough for its progress window to appear.
            File.AppendAllLines(PATH, System.Linq.Enumerable.Repeat(File.ReadAllLines(PATH)[4], 200000));
            var GRAPH = Program.Graph().Historical;
            GRAPH.Clear();
            ErrLogFunction.ERRLOG.Clear();
            // The answer handles only the progress window: it clicks Cancel there and passes over
            // every other form.
            Program.Answer(FORM =>
            {
                var PROGRESS = FORM as GraphWindow.Historical.Progress.WindowClass;
                PROGRESS?.Cancel.PerformClick();
                return PROGRESS != null;
            });

            Assert.False(GRAPH.Load(new[] { PATH }));
            Assert.Empty(GraphWindow.Historical.GraphData.Record.Timer);
            // Unlike the non-log file, a cancel leaves the error log empty.
            Assert.Equal("", ErrLogFunction.ERRLOG.Data);
        }
    }
}
