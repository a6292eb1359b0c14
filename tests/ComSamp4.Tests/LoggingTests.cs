/*
 * Tests for the logging settings and for logging itself. They check that the settings dialog's
 * values survive its XML file, that the main window opens at a saved client size, and that the
 * data-conversion box fits its group. A logging run must write header rows and data rows, then go
 * on into a second file marked (1) once the size setting is reached. A cancelled file dialog must
 * leave the tool idle.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ComSetFunction;
using InitSetFunction;
using MainCntFunction;
using Xunit;

namespace ComSamp4.Tests
{
    public class LoggingTests
    {
        [Fact]
        public void InitSetDialogSavesItsValuesToInitSetXml()
        {
            Program.Start();
            var WINDOW = new InitSetWindow.WindowClass();
            INITSET.Disp.LineSize.Save(30);
            INITSET.Log.LogSize.Save(7);
            INITSET.Log.DataConvert.Save(0);
            // The window reads the values before they are reset, so only the window holds them
            // when Save and FileSave write them back. Init then reloads them from the file.
            WINDOW.Read();
            INITSET.Default();

            WINDOW.Save();
            WINDOW.FileSave();
            INITSET.Default();
            INITSET.Init();

            Assert.Equal(30, INITSET.Disp.LineSize.Data);
            Assert.Equal(7, INITSET.Log.LogSize.Data);
            Assert.Equal(0, INITSET.Log.DataConvert.Data);
            INITSET.Default();
            INITSET.Save();
        }

        [Fact]
        public void SizableMainWindowOpensAtTheSavedClientSize()
        {
            Program.Start();
            INITSET.Disp.WindowStyle.Save(1);
            INITSET.Disp.WindowWidth.Save(700);
            INITSET.Disp.WindowHeight.Save(600);
            // The window builds its own send control, whose ports replace these.
            MAINCNT.ComPort.Port_Close();
            // With WindowStyle 1 the window must open with exactly the saved 700 by 600 client
            // area.
            using (var WINDOW = new MainWindow.WindowClass())
            {
                Assert.Equal(new System.Drawing.Size(700, 600), WINDOW.ClientSize);
            }
            INITSET.Default();
        }

        [Fact]
        public void DataConversionBoxShowsInsideItsGroup()
        {
            var GROUP = new InitSetWindow.Log.LogGroupClass();
            var BOX = GROUP.Controls.OfType<InitSetWindow.Log.DataConvClass>().Single();
            // The box's bottom edge must lie within the group's height, or the group would cut it
            // off.
            Assert.True(BOX.Bottom <= GROUP.Height);
        }

        [Fact]
        public void LoggingWritesHeaderAndRowsAndSplitsAtTheSize()
        {
            SendTests.Channel(PROTOCOL.MODBUS1);
            SendTests.Line(0, "0103020064");
            SendTests.Line(1, "0103020001", false);
            SendTests.Line(2, "01030200FA");
            // LogSize 2 makes the run move on to a second file named with (1). Both names are
            // deleted first, so the wait below can only be satisfied by a new file.
            INITSET.Log.LogSize.Save(2);
            INITSET.Log.DataConvert.Save(1);
            string NAME = Path.Combine(Path.GetTempPath(), "ComSamp4Log");
            foreach (string FILE in new[] { NAME + ".csv", NAME + "(1).csv" }) File.Delete(FILE);

            Program.AnswerFileDialog(NAME + ".csv");
            MAINCNT.Logging();
            Assert.Equal(SENDMODE.LOGGING, MAINCNT.Mode);
            // Logging runs until the second file appears, and then Stop ends it. The short sleep
            // after the mode returns to WAIT comes before the file is read.
            Assert.True(Program.WaitFor(() => File.Exists(NAME + "(1).csv")));
            MAINCNT.Stop();
            Assert.True(Program.WaitFor(() => MAINCNT.Mode == SENDMODE.WAIT));
            System.Threading.Thread.Sleep(300);
            INITSET.Default();

            string[] ROWS = File.ReadAllLines(NAME + ".csv", Encoding.GetEncoding("shift-jis"));
            Assert.Equal(6, ROWS.Length);
            Assert.EndsWith(",ｲﾝﾀｰﾊﾞﾙ時間(mSec),100", ROWS[0]);
            Assert.StartsWith(",,CH番号,No.001,No.002,No.003,", ROWS[1]);
            Assert.StartsWith(",,選択SW,1,0,1,", ROWS[2]);
            Assert.StartsWith("日付,時刻,時間(Sec),[0103020064],,[01030200FA],", ROWS[3]);
            Assert.EndsWith(",ｱｸｾｽ時間(mSec)", ROWS[3]);
            string[] CELLS = ROWS[4].Split(',');
            Assert.Equal(new[] { "100", "", "250" }, CELLS.Skip(3).Take(3).ToArray());
            // The second file starts again with its own header rows.
            Assert.StartsWith(",,CH番号", File.ReadAllLines(NAME + "(1).csv", Encoding.GetEncoding("shift-jis"))[1]);
        }

        [Fact]
        public void CancelledLogDialogLeavesTheToolIdle()
        {
            SendTests.Channel(PROTOCOL.MODBUS1);
            SendTests.Line(0, "0103020064");
            // A null answer cancels the file dialog, and Logging must then leave the mode at WAIT.
            Program.AnswerFileDialog(null);
            MAINCNT.Logging();
            Assert.Equal(SENDMODE.WAIT, MAINCNT.Mode);
        }
    }
}
