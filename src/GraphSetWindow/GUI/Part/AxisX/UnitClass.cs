/*
 * A labelled, read-only picker for the X-axis time unit, with four items whose indexes are the int
 * codes passed through Set and Get. No translation happens: the code is the item index, so the
 * order of the Items.Add calls defines the codes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GraphSetWindow.GUI.Part.AxisX
{
    /// <summary>
    /// 時間単位表示クラス
    /// </summary>
    public class UnitClass: Control
    {
        /// <summary>
        /// 項目名
        /// </summary>
        public Label Title;
        /// <summary>
        /// 設定値
        /// </summary>
        public DomainUpDown Data;
        /// <summary>
        /// 初期化
        /// </summary>
        public UnitClass()
        {
            Title = new Label();
            Title.TabStop = false;
            Title.Location = new System.Drawing.Point(0, 4);
            Title.AutoSize = true;
            Title.Text = "時間単位";

            Data = new DomainUpDown();
            Data.TabStop = false;
            Data.BackColor = System.Drawing.SystemColors.Window;
            Data.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            Data.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            Data.Location = new System.Drawing.Point(70, 0);
            Data.Size = new System.Drawing.Size(90, 20);
            Data.ReadOnly = true;
            Data.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // Item order matters: indexes 0 through 3 here are the codes 0 through 3 documented on
            // Set and Get.
            Data.Items.Add("秒");
            Data.Items.Add("時：分：秒");
            Data.Items.Add("時刻");
            Data.Items.Add("日時");

            this.TabStop = false;
            this.Size = new Size(160, 20);
            Controls.Add(Title);
            Controls.Add(Data);
        }

        /// <summary>
        /// 数値を表示メソッド
        /// </summary>
        /// <param name="DATA">0=秒、1=時:分:秒、2=時刻、3=日時</param>
        public void Set(int DATA)
        {
            // A code outside -1 to 3 makes DomainUpDown throw ArgumentOutOfRangeException, because
            // no range check happens before this assignment.
            Data.SelectedIndex=DATA;
        }

        /// <summary>
        /// 数値を取得メソッド
        /// </summary>
        /// <returns>0=秒、1=時:分:秒、2=時刻、3=日時</returns>
        public int Get()
        {
            // Returns -1 when no item has been selected yet.
            return Data.SelectedIndex;
        }

    }
}
