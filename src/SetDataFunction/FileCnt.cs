/*
 * Keeps the working file SetData.txt in the per-user local application-data folder and runs the
 * delayed backup of SETDATA into it. Init loads that file at start-up, or writes the defaults to
 * create it if it is missing. Edits call BackUp_T_Set, and a 100 ms timer calls Timer, which saves
 * about a second later. Load and Save handle files the user chooses and record the name when they
 * succeed.
 */
using System.IO;
using System.Windows.Forms;

namespace SetDataFunction
{
    public class FileCnt
    {
        public static string Path;
        public const string Name = "SetData.txt";

        public FileLoadClass FileLoad;
        public FileSaveClass FileSave;

        private string FileName;
        public int BackUp_T;

        public FileCnt()
        {
            Path = Application.LocalUserAppDataPath + "\\" + Name;

            FileLoad = new FileLoadClass();
            FileSave = new FileSaveClass();
        }

        public void Init()
        {
            // Defaults are applied before the file is read, and SETDATA.Lines must already be
            // built at this point.
            SETDATA.Default();
            if (File.Exists(Path)) {
                FileLoad.Start(in Path);
            }
            else {
                FileSave.Start(in Path);
            }
        }

        public void Timer()
        {
            if (BackUp_T != 0) {
                // Reaches zero once per arming, so a burst of edits gives one save about 1 s after
                // the last one.
                // Atomic, so a restart from the UI thread between the read and the write is not lost.
                if (System.Threading.Interlocked.Decrement(ref BackUp_T) == 0) {
                    this.BackUp();
                }
            }
        }

        public void BackUp_T_Set()
        {
            // Ten ticks of the 100 ms timer; setting it again restarts the count.
            BackUp_T = 10;
        }

        public void BackUp()
        {
            // Always writes the working file at Path, never the file chosen through Save.
            FileSave.Start(in Path);
        }

        public bool Load(in string NAME)
        {
            bool ret = FileLoad.Start(in NAME);
            if (ret) {
                SETDATA.FileName = NAME;
                this.FileName = NAME;
            }
            else {
                // On failure the remembered name is cleared rather than left at the previous file.
                SETDATA.FileName = null;
                this.FileName = null;
            }
            return ret;
        }

        public bool Save(in string NAME)
        {
            bool ret = FileSave.Start(in NAME);
            if (ret) {
                SETDATA.FileName = NAME;
                this.FileName = NAME;
            }
            else {
                SETDATA.FileName = null;
                this.FileName = null;
            }
            return ret;
        }
    }
}
