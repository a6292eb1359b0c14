/*
 * A fixed-size text box for a line's legend text in the application's shared font; Set and Get
 * write and read its Text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GraphSetWindow.GUI.Part.Lines
{
    /// <summary>
    /// [NULLコントロールの使用]凡例文字列設定クラス
    /// </summary>
    public class LegendsClass : TextBox
    {
        /// <summary>
        /// 初期設定
        /// </summary>
        public LegendsClass()
        {
            //フォーカス禁止
            this.TabStop = false;

            //表示設定
            this.AutoSize = false;
            TextAlign = HorizontalAlignment.Left;
            this.Font = AppData.App.USERFONT;
            this.Size = new Size(120, 19);
        }

        /// <summary>
        /// 表示設定メソッド
        /// </summary>
        /// <param name="TEXT">設定値</param>
        public void Set(in string TEXT)
        {
            // The in modifier passes the reference read-only and does not change what is stored.
            this.Text = TEXT;
        }

        /// <summary>
        /// 値取得メソッド
        /// </summary>
        /// <returns>取得値</returns>
        public string Get()
        {
            return this.Text;
        }
    }
}
