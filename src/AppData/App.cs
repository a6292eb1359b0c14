using System.Drawing;

namespace AppData
{
    /// <summary>
    /// Values shared by every window: the common UI font and the send-line labels.
    /// </summary>
    public static class App
    {
        //共通フォント(行の表示欄は高さ16ピクセル、枠の内側12ピクセルに収まる大きさ)
        public static Font USERFONT = new Font("MS Gothic", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));

        //行番号ラベル("No.001"～"No.500")
        public static string[] Number = new GraphSetFunction.Number().Tbl;
    }
}
