/*
 * Tests for the scheduler. They check that its settings survive a save and reload, and that an
 * out-of-range hour in the file is clamped with an error-log message. They check which lines a
 * running schedule lets through, and that the schedule window's grid writes its rows into the
 * settings on OK.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using InitSetFunction;
using MainCntFunction;
using Scheduler.Set;
using Xunit;

namespace ComSamp4.Tests
{
    public class SchedulerTests
    {
        [Fact]
        public void ScheduleFileRoundTripsAndClampsABadHour()
        {
            Program.Start();
            SCHEDULER.Function[3].Sequence.Save(SCHEDULER.WEEK);
            SCHEDULER.Date[3].Hour.Save(8);
            SCHEDULER.Date[3].Minute.Save(30);
            SCHEDULER.Week[3].Days[2].Save(1);
            SCHEDULER.Save();
            SCHEDULER.Default();
            SCHEDULER.Init();
            Assert.Equal(SCHEDULER.WEEK, SCHEDULER.Function[3].Sequence.Data);
            Assert.Equal("08:30", SCHEDULER.TimeToString(3));
            Assert.Equal("火", SCHEDULER.WeekToString(3));

            string PATH = Path.Combine(Application.UserAppDataPath, SCHEDULER.NAME);
            // The saved XML is edited to hour 25, so Init must clamp it to 23 and log that hour's
            // message.
            File.WriteAllText(PATH, File.ReadAllText(PATH).Replace("<Hour>8</Hour>", "<Hour>25</Hour>"));
            ErrLogFunction.ERRLOG.Clear();
            SCHEDULER.Init();
            Assert.Equal(23, SCHEDULER.Date[3].Hour.Data);
            Assert.Contains(SCHEDULER.Date[3].Hour.Message, ErrLogFunction.ERRLOG.Data);
            ErrLogFunction.ERRLOG.Clear();
            SCHEDULER.Default();
            SCHEDULER.Save();
        }

        [Fact]
        public void DueLineGoesOnceOthersWaitAndUnscheduledAlwaysGo()
        {
            Program.Start();
            INITSET.Exp.Scheduler.Save(1);
            SendTests.Line(0, "A");
            SendTests.Line(1, "B");
            SendTests.Line(2, "C");
            DateTime NOW = DateTime.Now;
            SCHEDULER.Default();
            SCHEDULER.Function[0].Sequence.Save(SCHEDULER.CLOCK);
            SCHEDULER.Date[0].Hour.Save(NOW.Hour);
            SCHEDULER.Date[0].Minute.Save(NOW.Minute);
            SCHEDULER.Function[2].Sequence.Save(SCHEDULER.WEEK);
            SCHEDULER.Date[2].Hour.Save(NOW.Hour);
            SCHEDULER.Date[2].Minute.Save(NOW.Minute);
            SCHEDULER.Week[2].Days[((int)NOW.DayOfWeek + 1) % 7].Save(1);

            var SCHEDULE = new SchedulerClass();
            SCHEDULE.Start();
            // Start puts the CLOCK line's set time into its reply text as 時刻[HH:mm].
            Assert.Equal("時刻[" + NOW.ToString("HH:mm") + "]", MAINCNT.RxData[0]);
            // The clock moves on into the set minute.
            typeof(SchedulerClass).GetField("TimeNow", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(SCHEDULE, (NOW.Hour * 60 + NOW.Minute + 1439) % 1440);
            // TimeNow is a minute of the day. Adding 1439 mod 1440 sets it one minute before NOW,
            // so 08:30 (510) gives 509 and 00:00 gives 1439. Control then sees the clock reach the
            // set minute.
            SCHEDULE.Control();

            Assert.False(SCHEDULE.Skip(0));
            Assert.True(SCHEDULE.Skip(0));
            Assert.False(SCHEDULE.Skip(1));
            Assert.False(SCHEDULE.Skip(1));
            Assert.True(SCHEDULE.Skip(2));
            INITSET.Default();
            SCHEDULER.Default();
            MAINCNT.ReadData.ReceiveClear();
        }

        [Fact]
        public void WindowOkWritesItsRowsIntoTheSchedule()
        {
            Program.Start();
            SCHEDULER.Default();
            var WINDOW = new Scheduler.MainWindow.MainClass();
            // While PopUp shows the window, the answer fills grid row 1 with TIMER mode, 1 and 5
            // for 1:05, and the tick in column 9. It then clicks the window's only button.
            Program.Answer(FORM =>
            {
                if (FORM != WINDOW) return false;
                var CELLS = WINDOW.Grid.Rows[1].Cells;
                CELLS[2].Value = "タイマ";
                CELLS[6].Value = "1";
                CELLS[7].Value = "5";
                CELLS[9].Value = true;
                FORM.Controls.OfType<Button>().Single().PerformClick();
                return true;
            });
            // A message box follows the button press, and it is answered OK.
            Program.AnswerMessageBox(DialogResult.OK);

            Assert.Equal(DialogResult.OK, WINDOW.PopUp());

            Assert.Equal(SCHEDULER.TIMER, SCHEDULER.Function[1].Sequence.Data);
            Assert.Equal("1:05", SCHEDULER.TimerToString(1));
            Assert.Equal(1, SCHEDULER.Week[1].Days[1].Data);
            SCHEDULER.Default();
            // Reloading after Default shows that OK also saved the schedule file.
            SCHEDULER.Init();
            Assert.Equal(SCHEDULER.TIMER, SCHEDULER.Function[1].Sequence.Data);
            SCHEDULER.Default();
            SCHEDULER.Save();
        }
    }
}
