/*
 * Reads a settings file as Shift-JIS, line by line, passes each line to Read and joins the
 * messages it returns. Any exception replaces those messages with one read-failure text. A
 * non-empty result is logged to ERRLOG with the file name in front, and Start returns false.
 */
namespace SetDataFunction
{
    public partial class FileLoadClass
    {
        string ErrMsg;
        AppData.Encode Encode;

        public FileLoadClass()
        {
            Encode = new AppData.Encode();
            ErrMsg = "読み込めませんでした。\r\n";
        }

        public bool Start(in string NAME)
        {
            bool Data = true;
            System.IO.StreamReader sr;
            string line;
            string message = "";

            try {
                using (sr = new System.IO.StreamReader(NAME, System.Text.Encoding.GetEncoding("shift-jis")))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        message += this.Read(in line);
                    }
                }
            }
            catch (System.Exception)
            {
                message = ErrMsg;
            }
            if (message != "")
            {
                ErrLogFunction.ERRLOG.Save(NAME + "\r\n" + message);
                Data = false;
            }
            return Data;
        }
    }
}
