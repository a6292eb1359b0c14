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
        /// Answers the next file dialog with PATH, or cancels it when PATH is null.
        /// </summary>
        public static void AnswerFileDialog(string PATH)
        {
            Answer(FORM =>
            {
                var DIALOG = FORM.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(FORM) as FileDialog;
                if (DIALOG == null) return false;
                if (PATH == null)
                {
                    Field<Button>(DIALOG, "cancelButton").PerformClick();
                    return true;
                }
                Field<ComboBox>(DIALOG, "fileNameComboBox").Text = PATH;
                Field<Button>(DIALOG, "openSaveButton").PerformClick();
                return true;
            });
        }

        /// <summary>
        /// Answers the next message box with RESULT.
        /// </summary>
        public static void AnswerMessageBox(DialogResult RESULT)
        {
            Answer(FORM =>
            {
                if (FORM.GetType().Name != "MessageBoxForm") return false;
                FORM.DialogResult = RESULT;
                return true;
            });
        }

        /// <summary>
        /// The graph window that the main window holds.
        /// </summary>
        public static GraphWindow.WindowClass Graph()
        {
            return Part<GraphWindow.WindowClass>(Start(), "GraphWindow");
        }

        /// <summary>
        /// A private field of one of the program's objects, as the program joins them.
        /// </summary>
        public static T Part<T>(object OBJECT, string NAME)
        {
            return (T)OBJECT.GetType().GetField(NAME, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(OBJECT);
        }

        private static T Field<T>(object OBJECT, string NAME)
        {
            return (T)typeof(FileDialog).GetField(NAME, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(OBJECT);
        }

        public static void Answer(Func<Form, bool> ANSWER)
        {
            var TIMER = new Timer { Interval = 100 };
            TIMER.Tick += (sender, e) =>
            {
                foreach (Form FORM in Application.OpenForms)
                {
                    if (FORM.Visible && ANSWER(FORM))
                    {
                        TIMER.Dispose();
                        return;
                    }
                }
            };
            TIMER.Start();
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
