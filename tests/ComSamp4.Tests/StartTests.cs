/*
 * Tests that the program starts as the splash window starts it, writes its settings files and
 * shows the main window idle with an empty error log. They also check that the PDF manual lies
 * beside the program assembly. Parallel runs are turned off because the tests share static
 * settings, ports and windows.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ComSamp4.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartBuildsSettingsFilesAndMainWindow()
        {
            var MAIN = Program.Start();

            Assert.True(MAIN.Visible);
            // Each of these five settings files must exist in the user app-data folder after
            // Start.
            foreach (string NAME in new[] { "InitSet.xml", "ComSet.xml", "Analyzer.xml", "RealTimeSet.xml", "HistoricalSet.xml" })
            {
                Assert.True(File.Exists(Path.Combine(Application.UserAppDataPath, NAME)), NAME);
            }
            Assert.Equal(SENDMODE.WAIT, MainCntFunction.MAINCNT.Mode);
            Assert.Equal("", ErrLogFunction.ERRLOG.Data);

            // The next start reads every file back without a complaint.
            new InitSetFunction.INITSET();
            new ComSetFunction.COMSET();
            new Scheduler.Set.SCHEDULER();
            new Analyzer.Set.ANALYZERSET();
            new GraphSetFunction.RealTime.REALTIMESET();
            new GraphSetFunction.Historical.HISTORICALSET();
            Assert.Equal("", ErrLogFunction.ERRLOG.Data);
        }

        [Fact]
        public void ManualLiesBesideTheProgram()
        {
            string FOLDER = Path.GetDirectoryName(typeof(MainWindow.HelpClass).Assembly.Location);

            // Only the %PDF- header at the start of Manual.pdf is checked.
            Assert.StartsWith("%PDF-", File.ReadAllText(Path.Combine(FOLDER, "Manual.pdf")));
        }
    }
}
