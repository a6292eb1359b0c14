/*
 * A bordered label that displays a line's send string in the shared font. It has only Set, so the
 * text is display-only and no Get reads it back.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GraphSetWindow.GUI.Part.Lines
{
    /// <summary>
    /// [NULLコントロールの使用]送信文字列設定クラス
    /// </summary>
    public class SendClass : Label
    {
        /// <summary>
        /// 初期設定
        /// </summary>
        public SendClass()
        {
            //フォーカス禁止
            TabStop = false;

            //表示設定
            this.AutoSize = false;
            BorderStyle = BorderStyle.Fixed3D;
            TextAlign = ContentAlignment.MiddleLeft;
            this.Font = AppData.App.USERFONT;
            // Starts empty until Set supplies the text.
            this.Text = "";
            this.Size = new Size(120, 19);
        }

        /// <summary>
        /// 表示設定メソッド
        /// </summary>
        /// <param name="DATA">表示値</param>
        public void Set(in string DATA)
        {
            this.Text = DATA;
        }
    }
}
