/*
 * Checks that send lines written to a Shift-JIS text file can be read back, both through the menu
 * path and through the backup that is reloaded at start. It also checks how bad rows are handled.
 * Each row has the form SendData, line label, text, switch, and commas inside the text are kept as
 * part of it.
 */
using System.IO;
using System.Text;
using SetDataFunction;
using Xunit;

namespace ComSamp4.Tests
{
    public class FileTests
    {
        [Fact]
        public void SavedLinesLoadBackThroughTheMenuPath()
        {
            Program.Start();
            string PATH = Path.Combine(Path.GetTempPath(), "ComSamp4Lines.txt");
            SendTests.Line(0, "0103020064");
            // The comma in "A,B" must survive reloading. Read joins every field between the label
            // and the last field back into the text.
            SendTests.Line(1, "A,B", false);
            Assert.True(SETDATA.FileCnt.Save(PATH));
            Assert.Contains("SendData,No.001,0103020064,1\r\n", File.ReadAllText(PATH, Encoding.GetEncoding("shift-jis")));

            SETDATA.Default();
            Assert.True(SETDATA.FileCharge(PATH));

            Assert.Equal("0103020064", SETDATA.Lines[0].TxData.Text);
            Assert.Equal(1, SETDATA.Lines[0].Switch.Data);
            Assert.Equal("A,B", SETDATA.Lines[1].TxData.Text);
            Assert.Equal(0, SETDATA.Lines[1].Switch.Data);
            Assert.Equal(PATH, SETDATA.FileName);
        }

        [Fact]
        public void EditedLinesAreBackedUpAndRestoredAtTheNextStart()
        {
            Program.Start();
            SendTests.Line(4, "backup");
            SETDATA.BackUp_T_Set();
            // The backup is written in the background, so the test polls the file until the row
            // appears.
            Assert.True(Program.WaitFor(() => File.ReadAllText(FileCnt.Path, Encoding.GetEncoding("shift-jis")).Contains("SendData,No.005,backup,1")));

            SETDATA.FileCnt.Init();
            Assert.Equal("backup", SETDATA.Lines[4].TxData.Text);
            // The line is reset and backed up again so that later starts do not restore this
            // test's data.
            SETDATA.Lines[4].Default();
            SETDATA.BackUp_T_Set();
        }

        [Fact]
        public void MalformedRowsAreReportedAndTheRestLoads()
        {
            Program.Start();
            string PATH = Path.Combine(Path.GetTempPath(), "ComSamp4Bad.txt");
            File.WriteAllText(PATH, ";comment\r\n\r\nSendData,No.001,good,1\r\nSendData,No.002,bad,x\r\nSendData,No.999,lost,1\r\nOther\r\nSendData,No.003,also,0\r\n",
                Encoding.GetEncoding("shift-jis"));
            SETDATA.Default();
            ErrLogFunction.ERRLOG.Clear();

            Assert.False(SETDATA.FileCnt.Load(PATH));

            Assert.Equal("good", SETDATA.Lines[0].TxData.Text);
            Assert.Equal("also", SETDATA.Lines[2].TxData.Text);
            Assert.Contains(SETDATA.Lines[1].Switch.Message, ErrLogFunction.ERRLOG.Data);
            Assert.Contains(SETDATA.Lines[0].TxData.Message, ErrLogFunction.ERRLOG.Data);
            // Because the load failed, FileName is left unset even though the good rows were
            // stored.
            Assert.Null(SETDATA.FileName);
            ErrLogFunction.ERRLOG.Clear();
        }
    }
}
