/*
 * A labelled, read-only two-item picker for showing the legend, converting between a 0/1 flag and
 * the item index. The first item stands for 1 and the second for 0. Set and Get are the only
 * places that translate, so reordering the Items.Add calls changes the meaning of stored flags.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GraphSetWindow.GUI.Part.Others
{
    /// <summary>
    /// 凡例の最大数設定用クラス
    /// </summary>
    public class LegendsClass : Control
    {
        /// <summary>
        /// 項目名
        /// </summary>
        public Label Title;
        /// <summary>
        /// 凡例の最大数
        /// </summary>
        public DomainUpDown Data;

        /// <summary>
        /// 初期化
        /// </summary>
        public LegendsClass()
        {
            this.TabStop = false;
            this.Size = new Size(160, 20);

            Title = new Label();
            Title.TabStop = false;
            Title.Location = new System.Drawing.Point(0, 4);
            Title.AutoSize = true;
            Title.Text = "凡例";
            // Each child is added as soon as it is configured; the order of the Controls.Add calls
            // affects z-order, not the value mapping.
            Controls.Add(Title);

            Data = new DomainUpDown();
            Data.TabStop = false;
            Data.BackColor = System.Drawing.SystemColors.Window;
            Data.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            Data.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            Data.Location = new System.Drawing.Point(70, 0);
            Data.Size = new System.Drawing.Size(90, 20);
            Data.ReadOnly = true;
            Data.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            Data.Items.Add("有り");
            Data.Items.Add("無し");
            Controls.Add(Data);
        }

        /// <summary>
        /// 設定を表示する
        /// </summary>
        /// <param name="DATA">0:非表示・1:表示</param>
        public void Set(int DATA)
        {
            // Any argument other than 1 selects the second item.
            if (DATA == 1)
            {
                Data.SelectedIndex = 0;
            }
            else
            {
                Data.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// 設定を取得する
        /// </summary>
        /// <returns>設定取得値</returns>
        public int Get()
        {
            int DATA;
            // Index 0 returns 1; the second item and an unselected index of -1 both return 0.
            if (Data.SelectedIndex == 0)
            {
                DATA = 1;
            }
            else
            {
                DATA = 0;
            }
            return DATA;
        }
    }
}
