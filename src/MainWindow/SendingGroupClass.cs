/*
 * A group box with three buttons that call MAINCNT.OneLoop, Repeat and Logging. Its own
 * IntTimerClass tick calls Read, which copies MAINCNT.Mode into the buttons. The active mode's
 * button is shown pushed and the other two are disabled, while any other mode, such as WAIT, pops
 * all three. Button states thus follow mode changes made on the background send loop without that
 * loop touching the UI.
 */
using System.Windows.Forms;
using InitSetFunction;
using MainCntFunction;
using System.Drawing;
using System;

namespace MainWindow
{
    public class SendingGroupClass : GroupBox
    {
        public RepeatButtonClass RepeatButton;
        public SendButtonClass SendButton;
        public LoggingButtonClass LoggingButton;

        private IntTimerClass IntTimer;

        public SendingGroupClass()
        {
            Name = "SendingGroup";
            Text = "Sending";
            Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            BackColor = SystemColors.Control;
            ForeColor = Color.Blue;
            // Anchored bottom-left at a fixed position, so the group stays at the lower edge when
            // the window is resized.
            Location = new Point(4, 442);
            Size = new Size(200, 55);
            TabStop = false;

            SendButton = new SendButtonClass();
            SendButton.Location = new Point(5, 19);
            SendButton.TabStop = true;
            SendButton.TabIndex = 0;
            SendButton.Click += SendButton_Click;
            Controls.Add(SendButton);

            RepeatButton = new RepeatButtonClass();
            RepeatButton.Location = new Point(70, 19);
            RepeatButton.TabStop = true;
            RepeatButton.TabIndex = 1;
            RepeatButton.Click += RepeatButton_Click;
            Controls.Add(RepeatButton);

            LoggingButton = new LoggingButtonClass();
            LoggingButton.Location = new Point(135, 19);
            LoggingButton.TabStop = true;
            LoggingButton.TabIndex = 2;
            LoggingButton.Click += LoggingButton_Click;
            Controls.Add(LoggingButton);

            // Started in the constructor, so Read runs from creation onward.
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
            // For example, when Logging sets Mode to LOGGING, the next tick pushes the Logging
            // button and disables the others. When the loop ends and Mode returns to WAIT, the
            // default case pops all three.
            switch (MainCntFunction.MAINCNT.Mode)
            {
                case SENDMODE.ONELOOP:
                    SendButton.Push();
                    RepeatButton.Disable();
                    LoggingButton.Disable();
                    break;
                case SENDMODE.REPEAT:
                    SendButton.Disable();
                    RepeatButton.Push();
                    LoggingButton.Disable();
                    break;
                case SENDMODE.LOGGING:
                    SendButton.Disable();
                    RepeatButton.Disable();
                    LoggingButton.Push();
                    break;
                default:
                    SendButton.Pop();
                    RepeatButton.Pop();
                    LoggingButton.Pop();
                    break;
            }
        }

        private void SendButton_Click(Object sender, EventArgs e)
        {
            MainCntFunction.MAINCNT.OneLoop();
        }

        private void RepeatButton_Click(Object sender, EventArgs e)
        {
            MainCntFunction.MAINCNT.Repeat();
        }

        private void LoggingButton_Click(Object sender, EventArgs e)
        {
            MainCntFunction.MAINCNT.Logging();
        }
    }
}
