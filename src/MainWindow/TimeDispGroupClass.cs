/*
 * A group box of four time displays in two columns: run time and clock on the left, access time
 * and interval on the right. Its own IntTimerClass tick calls Read, which asks each display to
 * refresh itself.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
using InitSetFunction;

namespace MainWindow
{
    public class TimeDispGroupClass : GroupBox
    {
        public IntervalTimerClass IntervalTimer;
        public AccessTimerClass AccessTimer;
        public RunTimerClass RunTimer;
        public RtcClass Rtc;

        private IntTimerClass IntTimer;

        public TimeDispGroupClass()
        {
            Name = "TimeDispGroup";
            Text = "Time";
            Size = new Size(151, 55);
            Location = new Point(347, 442);
            // Anchored bottom-right, so it stays in the lower right corner when the window is
            // resized, opposite the sending group.
            Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            BackColor = SystemColors.Control;
            ForeColor = Color.Blue;
            TabIndex = 4;
            TabStop = false;

        
                RunTimer = new RunTimerClass();
                RunTimer.Location = new Point(15, 15);
                Controls.Add(RunTimer);

                Rtc = new RtcClass();
                Rtc.Location = new Point(15, 32);
                Controls.Add(Rtc);

                AccessTimer = new AccessTimerClass();
                AccessTimer.Location = new Point(78, 15);
                Controls.Add(AccessTimer);

                IntervalTimer = new IntervalTimerClass();
                IntervalTimer.Location = new Point(78, 32);
                Controls.Add(IntervalTimer);

            
            // Started in the constructor, so the displays refresh from creation onward.
            IntTimer = new IntTimerClass();
            IntTimer.Tick += this.IntTimer_Handler;
            IntTimer.Start();
        }

        private void IntTimer_Handler(Object sender, EventArgs e)
        {
            Read();
        }

        public void Read()
        {
            AccessTimer.Read();
            IntervalTimer.Read();
            RunTimer.Read();
            Rtc.Read();
        }
    }
}
