namespace SetDataFunction
{
    public partial class FileLoadClass
    {
        /// <summary>
        /// Reads one line of a send-data file: comment and blank lines are skipped, a SendData row
        /// stores its text and switch into the line that its number label names. Returns "" for a
        /// good line, else the message of the field that failed.
        /// </summary>
        public string Read(in string LINE)
        {
            if ((LINE.Trim() == "") || LINE.StartsWith(";"))
            {
                return "";
            }

            string[] Field = LINE.Split(',');
            int Number = (Field.Length >= 4) ? System.Array.IndexOf(AppData.App.Number, Field[1]) : -1;
            if ((Field[0] != "SendData") || (Number < 0))
            {
                return SETDATA.Lines[0].TxData.Message;
            }

            //送信データ(途中のカンマはデータの一部)
            string Text = string.Join(",", Field, 2, Field.Length - 3);
            if (SETDATA.Lines[Number].TxData.Save(Text) == false)
            {
                return SETDATA.Lines[Number].TxData.Message;
            }

            //選択/非選択
            try
            {
                if (SETDATA.Lines[Number].Switch.Save(Field[Field.Length - 1]) == false)
                {
                    return SETDATA.Lines[Number].Switch.Message;
                }
            }
            catch (System.Exception)
            {
                return SETDATA.Lines[Number].Switch.Message;
            }
            return "";
        }
    }
}
