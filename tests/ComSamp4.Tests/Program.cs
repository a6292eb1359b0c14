using System;
using System.Reflection;
using System.Windows.Forms;

namespace ComSamp4.Tests
{
    /// <summary>
    /// Starts the program once, as the splash window does, and hands out the main window.
    /// </summary>
    public static class Program
    {
        private static MainWindow.WindowClass Main;
        private static readonly object Lock = new object();

        public static MainWindow.WindowClass Start()
        {
            lock (Lock)
            {
                if (Main == null)
                {
                    var SPLASH = new StartUpWindow.WindowClass();
                    typeof(StartUpWindow.WindowClass).GetMethod("Window_Shown", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(SPLASH, new object[] { SPLASH, EventArgs.Empty });
                    Main = (MainWindow.WindowClass)typeof(StartUpWindow.WindowClass)
                        .GetField("MainWindow", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(SPLASH);
                }
                return Main;
            }
        }

        /// <summary>
        /// Waits, letting the window timers run, until the condition holds or the time is up.
        /// </summary>
        public static bool WaitFor(Func<bool> CONDITION, int MS = 5000)
        {
            DateTime END = DateTime.Now.AddMilliseconds(MS);
            while (!CONDITION())
            {
                if (DateTime.Now > END) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }
    }
}
