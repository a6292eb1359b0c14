/*
 * Drives the analyzer through a real send and through its display panel and settings window,
 * checking the recorded items, the text rows made from them and the saved settings. These tests
 * share static settings with other tests, so each test that changes ANALYZERSET sets it back to
 * its defaults before returning.
 */
using System.Linq;
using Analyzer;
using Analyzer.Set;
using ComSetFunction;
using MainCntFunction;
using Xunit;

namespace ComSamp4.Tests
{
    public class AnalyzerTests
    {
        private static ANALYZER.ITEM Item(ANALYZER.KIND KIND, byte DATA, long TIME = 0)
        {
            return new ANALYZER.ITEM { Kind = KIND, Data = DATA, Time = TIME };
        }

        [Fact]
        public void SentAndReceivedBytesComeOutInOrderWithTheirDirection()
        {
            // Take is called once before sending to empty the analyzer of items left by earlier
            // activity.
            SendTests.Channel(PROTOCOL.MODBUS1);
            SendTests.Line(0, "010600010003");
            ANALYZER.Take();

            Assert.Equal(ComPortFunction.COMPORT.RXEND, MAINCNT.Send(0));

            var ITEMS = ANALYZER.Take();
            // This is the write request with its Modbus RTU CRC appended low byte first. The same
            // bytes are expected back because the port echoes what it sends.
            byte[] FRAME = { 0x01, 0x06, 0x00, 0x01, 0x00, 0x03, 0x98, 0x0B };
            Assert.Equal(ANALYZER.KIND.TIMER, ITEMS[0].Kind);
            Assert.Equal(FRAME, ITEMS.Where(I => I.Kind == ANALYZER.KIND.SEND).Select(I => I.Data));
            Assert.Equal(FRAME, ITEMS.Where(I => I.Kind == ANALYZER.KIND.RECEIVE).Select(I => I.Data));
            int LAST_SEND = System.Array.FindLastIndex(ITEMS, I => I.Kind == ANALYZER.KIND.SEND);
            int FIRST_RECEIVE = System.Array.FindIndex(ITEMS, I => I.Kind == ANALYZER.KIND.RECEIVE);
            Assert.True(LAST_SEND < FIRST_RECEIVE);
            // A TIMER item marks the gap between the last byte sent and the first byte received.
            Assert.Equal(ANALYZER.KIND.TIMER, ITEMS[FIRST_RECEIVE - 1].Kind);
        }

        [Fact]
        public void PanelShowsRowsOfTheConfiguredLengthInHexOrText()
        {
            Program.Start();
            var PANEL = new PanelClass();
            ANALYZERSET.Column.Save(20);
            ANALYZERSET.Row.Save(5);
            ANALYZERSET.IntervalTime.Save(INTERVALTIME.ON);
            PANEL.Store(new[] { Item(ANALYZER.KIND.TIMER, 0, 12) }
                .Concat(new byte[] { 0x02, 0x41, 0x42, 0x43, 0x44, 0x45, 0x46, 0x03 }.Select(B => Item(ANALYZER.KIND.SEND, B)))
                .Concat(new[] { Item(ANALYZER.KIND.RECEIVE, 0x06), Item(ANALYZER.KIND.ERROR, 0xFF) }).ToArray());

            // The seven sent bytes are split over two rows of four and three bytes. With
            // IntervalTime ON, the TIMER item shows as its time in milliseconds.
            Assert.Equal(new[] { "  :[12ms]", "TX:02 41 42 43 44 ", "TX:45 46 03 ", "RX:06 ", "ER:FF " }, PANEL.ToLines().Select(L => L.Value));
            Assert.Equal(ANALYZER.KIND.ERROR, PANEL.ToLines().Last().Key);

            PANEL.Ascii();
            ANALYZERSET.IntervalTime.Save(INTERVALTIME.OFF);
            ANALYZERSET.ScrDir.Save(SCRDIR.ROLLUP);
            // After switching to text with ROLLUP and IntervalTime OFF, the newest row comes first
            // and the timer row is gone. Control bytes show as bracketed names, and 0xFF shows as
            // hex in brackets.
            Assert.Equal(new[] { "ER:[FF]", "RX:[ACK]", "TX:[STX]ABCDEF[ETX]" }, PANEL.ToLines().Select(L => L.Value));
            ANALYZERSET.Default();
        }

        [Fact]
        public void SettingsMenuSavesAnalyzerXmlAndResetsTheDisplay()
        {
            Program.Start();
            var MENU = new MenuBarClass();
            bool RESET = false;
            MENU.Setup.DispSetEvent += () => RESET = true;
            // This handler answers the settings window when it opens. It changes two fields and
            // presses OK, and returns false for any other form.
            Program.Answer(FORM =>
            {
                if (!(FORM is SetWindowClass WINDOW)) return false;
                WINDOW.Row.Data.Value = 30;
                WINDOW.ScrDir.Data.SelectedIndex = SCRDIR.ROLLUP;
                WINDOW.OkButton.PerformClick();
                return true;
            });
            Program.AnswerMessageBox(System.Windows.Forms.DialogResult.OK);

            MENU.Setup.PerformClick();

            Assert.True(RESET);
            ANALYZERSET.Default();
            // Reloading after Default proves the values were saved to the file and not only kept
            // in memory.
            ANALYZERSET.Init();
            Assert.Equal(30, ANALYZERSET.Row.Data);
            Assert.Equal(SCRDIR.ROLLUP, ANALYZERSET.ScrDir.Data);
            ANALYZERSET.Default();
            ANALYZERSET.Save();
        }
    }
}
