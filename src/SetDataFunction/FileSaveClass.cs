/*
 * Writes the send lines of SETDATA to a Shift-JIS text file: first a block of comment lines
 * starting with ';', then one record per displayed line. Write overwrites the target; on any
 * exception it logs a fixed message to ERRLOG and returns false.
 */
using System.Text;

namespace SetDataFunction
{
    public class FileSaveClass
    {
        string ErrMsg;

        public FileSaveClass()
        {
            ErrMsg = "書き込めませんでした。\r\n";
        }

        public bool Start(in string NAME)
        {
            int cnt;
            StringBuilder data = new StringBuilder();

            data.Append(";=============================================\r\n");
            data.Append(";           ComSamp Setting File              \r\n");
            data.Append(";=============================================\r\n");
            data.Append("\r\n");

            data.Append(";SendData: Line Number(01~499) , Send Data , CheckBox 0=off/1=on\r\n");
            // The count comes from INITSET.Disp.LineSize. It must not exceed the length of
            // SETDATA.Lines or App.Number, or the indexing throws out of Start before Write runs.
            for (cnt=0; cnt<InitSetFunction.INITSET.Disp.LineSize.Data; cnt++)
            {
                // Each record is SendData, then the line number, the send text and the switch
                // text, separated by commas with no quoting.
                data.Append("SendData");
                data.Append(",");
                data.Append(AppData.App.Number[cnt]);
                data.Append(",");
                data.Append(SETDATA.Lines[cnt].TxData.Text);
                data.Append(",");
                data.Append(SETDATA.Lines[cnt].Switch.Text);
                data.Append("\r\n");
            }

            return this.Write(in NAME, data.ToString());
        }

        bool Write(in string NAME, in string TEXT)
        {
            bool ret = true;

            try
            {
                using (System.IO.StreamWriter sr = new System.IO.StreamWriter(NAME, false, System.Text.Encoding.GetEncoding("shift-jis")))
                {
                    sr.Write(TEXT);
                }
            }
            catch (System.Exception)
            {
                ErrLogFunction.ERRLOG.Save(ErrMsg);
                ret = false;
            }
            return ret;
        }
    }
}
