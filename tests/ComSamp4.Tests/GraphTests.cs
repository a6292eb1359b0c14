/*
 * Tests for the real-time graph. They check that a pass saved by the send loop reaches the chart
 * series at its time, and that the record's write pointer wraps at its size. They also check that
 * the line and axis settings are applied to the series and axes, and that the settings dialog's
 * values survive its XML file.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using GraphSetFunction.RealTime;
using MainCntFunction;
using Xunit;

namespace ComSamp4.Tests
{
    public class GraphTests
    {
        [Fact]
        public void PassSavedByTheLoopReachesTheSeriesAtItsTime()
        {
            var GRAPH = Program.Graph().RealTime;
            GraphWindow.RealTime.GraphData.Start();
            GRAPH.Start();
            MAINCNT.Value[0] = "100";
            MAINCNT.Value[1] = "";
            MAINCNT.Value[2] = "-2.5";
            MAINCNT.Timer = 1.5;
            GraphWindow.RealTime.GraphData.Save();

            // Control runs as many times as AxisX.Draw.Data. After that the single saved pass must
            // be drawn and the read pointer must have caught up with the write pointer.
            for (int TICK = 0; TICK < REALTIMESET.AxisX.Draw.Data; TICK++) GRAPH.Control();

            Assert.Equal(1.5, GRAPH.Series[0].Points.Single().XValue);
            Assert.Equal(100, GRAPH.Series[0].Points.Single().YValues[0]);
            Assert.Empty(GRAPH.Series[1].Points);
            Assert.Equal(-2.5, GRAPH.Series[2].Points.Single().YValues[0]);
            Assert.Equal(GraphWindow.RealTime.GraphData.Record.Wp, GraphWindow.RealTime.GraphData.Record.Rp);
        }

        [Fact]
        public void RecordWrapsAtItsSize()
        {
            var RECORD = new GraphWindow.RealTime.Record();
            // Wp starts at the last slot, so one Save must wrap it back to 0 and store the current
            // MAINCNT.Timer, here 7, as EndTime.
            RECORD.Wp = GraphWindow.RealTime.Record.SIZE - 1;
            MAINCNT.Timer = 7;
            RECORD.Save();
            Assert.Equal(0, RECORD.Wp);
            Assert.Equal(7, RECORD.EndTime);
        }

        [Fact]
        public void ReadAppliesLineAndAxisSettings()
        {
            var GRAPH = Program.Graph().RealTime;
            REALTIMESET.Lines[1].Switch.Save(1);
            REALTIMESET.Lines[1].Color.Save(Color.Red.ToArgb());
            REALTIMESET.Lines[1].Thick.Save(3);
            REALTIMESET.Lines[1].AxisY.Save(1);
            REALTIMESET.Lines[1].Legends.Save("Flow");
            REALTIMESET.AxisY1.High.Save(500);

            // Read copies the saved settings onto the chart. AxisY 1 puts series 1 on the
            // secondary axis, and AxisY1.High becomes the primary Y axis maximum.
            GRAPH.Read();

            Series SERIES = GRAPH.Series[1];
            Assert.True(SERIES.Enabled);
            Assert.Equal(Color.Red.ToArgb(), SERIES.Color.ToArgb());
            Assert.Equal(3, SERIES.BorderWidth);
            Assert.Equal(AxisType.Secondary, SERIES.YAxisType);
            Assert.Equal("Flow", SERIES.LegendText);
            Assert.Equal(500, GRAPH.Areas.AxisY.Maximum);
            // The defaults are restored and read back so the shared chart is left in its standard
            // state.
            REALTIMESET.Default();
            GRAPH.Read();
        }

        [Fact]
        public void SettingsDialogRoundTripsRealTimeSetXml()
        {
            var DIALOG = new GraphSetWindow.RealTimeSet();
            Program.Start();
            REALTIMESET.Lines[0].Switch.Save(1);
            REALTIMESET.Lines[0].Thick.Save(4);
            REALTIMESET.AxisX.Full.Save(1200);
            REALTIMESET.AxisY2.High.Save(300);
            REALTIMESET.AxisY2.Low.Save(200);
            // The dialog reads the values and the store is then reset, so only the dialog holds
            // them. Save and FileSave write them back to the file, and Init reloads from it. The
            // asserts therefore pass only if the values survived the file.
            DIALOG.Read();
            REALTIMESET.Default();

            DIALOG.Save();
            DIALOG.FileSave();
            REALTIMESET.Default();
            REALTIMESET.Init();

            Assert.Equal(1, REALTIMESET.Lines[0].Switch.Data);
            Assert.Equal(4, REALTIMESET.Lines[0].Thick.Data);
            Assert.Equal(1200, REALTIMESET.AxisX.Full.Data);
            Assert.Equal(300, REALTIMESET.AxisY2.High.Data);
            Assert.Equal(200, REALTIMESET.AxisY2.Low.Data);
            REALTIMESET.Default();
            REALTIMESET.Save();
        }
    }
}
