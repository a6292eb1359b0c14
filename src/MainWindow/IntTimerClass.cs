/*
 * A 100 ms Windows Forms timer that starts stopped; its Start and Stop hide the base methods and
 * only set Enabled.
 */
using System.Windows.Forms;

namespace MainWindow
{
    public class IntTimerClass : Timer
    {
        public IntTimerClass()
        {
            this.Stop();
            this.Interval = 100;
        }

        public new void Start()
        {
            this.Enabled = true;
        }

        public new void Stop()
        {
            this.Enabled = false;
        }
    }
}
