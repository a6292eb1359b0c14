/*
 * Holds one open dialog and one save dialog with the same filter, which lists text files first and
 * then all files.
 */
using System.Windows.Forms;

namespace MainWindow
{
    public class FileDialogClass
    {
        public OpenFileDialog Load;
        public SaveFileDialog Save;

        public FileDialogClass()
        {
            Load = new OpenFileDialog();
            Save = new SaveFileDialog();

            Load.Filter = LOAD;
            Save.Filter = SAVE;
        }

        const string LOAD = "テキストファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";
        const string SAVE = "テキストファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";
    }
}
