/*
 * Allows only one running copy: a named mutex is claimed, and the startup form runs the message
 * loop only if the claim succeeds; otherwise a warning box is shown.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace ComSamp4
{
  static public class StartUp
  {
    public static Mutex mutex;
    public static StartUpWindow.WindowClass StartUpWindow;

    public const string RUNNING = "は既に起動しています。";

    [STAThread]
    public static void Main()
    {
      mutex = new Mutex(false, "ComSamp4");

      // A zero timeout returns at once, and returns false while another process holds a mutex of
      // the same name.
      if (mutex.WaitOne(0, false)) //二重起動の防止
      {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        StartUpWindow = new StartUpWindow.WindowClass();

        Application.Run(StartUpWindow);

        mutex.ReleaseMutex();
      }
      else
      {
        MessageBox.Show("ComSamp4"+ RUNNING, "ComSamp4", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      mutex.Close();
    }
  }
}
