/*
 * A static store of the per-line send settings, filled when one SETDATA instance is constructed.
 * The constructor builds MAINCNT.LINESIZE lines and loads or creates the working file through
 * FileCnt. It then starts a 100 ms System.Timers.Timer whose ticks drive the backup countdown.
 */
namespace SetDataFunction
{
    public class SETDATA
    {
        public static LinesClass[] Lines;

        public static FileCnt FileCnt;
        public static string  FileName;
        /// <summary>
        /// Elapsed is raised on a thread-pool thread, so the backup write runs off the UI thread.
        /// </summary>
        static System.Timers.Timer IntTimer;

        public SETDATA()
        {
            Lines = new LinesClass[MainCntFunction.MAINCNT.LINESIZE];
            for (int i=0; i<MainCntFunction.MAINCNT.LINESIZE; i++) {
                Lines[i] = new LinesClass();
            }
            FileCnt = new FileCnt();

            // Lines must be filled before Init, because Init calls Default on every line.
            FileCnt.Init();

            IntTimer = new System.Timers.Timer();
            IntTimer.Interval = 100;
            IntTimer.Elapsed += new System.Timers.ElapsedEventHandler(IntTimer_Handler);
            IntTimer.Enabled = true;
        }

        static void IntTimer_Handler(object sender, System.EventArgs e)
        {
            FileCnt.Timer();
        }

        public static void Default()
        {
            for (int i=0; i<MainCntFunction.MAINCNT.LINESIZE; i++) {
                Lines[i].Default();
            }
        }

        public static void BackUp_T_Set()
        {
            FileCnt.BackUp_T_Set();
        }

        /// <summary>
        /// Loads a dropped file the way the open menu does and says whether it worked.
        /// </summary>
        public static bool FileCharge(string NAME)
        {
            return FileCnt.Load(in NAME);
        }

        public static bool Save(in string NAME)
        {
            return FileCnt.Save(in NAME);
        }
    }
}
