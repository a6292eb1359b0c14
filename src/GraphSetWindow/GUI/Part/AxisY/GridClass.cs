/*
 * A labelled, read-only two-item picker for showing Y-axis grid lines, converting between a 0/1
 * flag and the item index. The first item stands for 1 and the second for 0, so Set and Get undo
 * each other only while that item order is kept.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GraphSetWindow.GUI.Part.AxisY
{
    /// <summary>
    /// グリッド線設定クラス
    /// </summary>
    public class GridClass: Control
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
       /// 初期設定
       /// </summary>
        public GridClass()
        {
            Title = new Label();
            Title.TabStop = false;
            Title.Location = new System.Drawing.Point(0, 4);
            Title.AutoSize = true;
            Title.Text = "グリッド線";

            Data = new DomainUpDown();
            Data.TabStop = false;
            Data.BackColor = System.Drawing.SystemColors.Window;
            Data.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            Data.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            Data.Location = new System.Drawing.Point(70, 0);
            Data.Size = new System.Drawing.Size(90, 20);
            // ReadOnly keeps the text limited to the listed items, which Get depends on because it
            // looks only at SelectedIndex.
            Data.ReadOnly = true;
            Data.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            Data.Items.Add("有り");
            Data.Items.Add("無し");

            this.TabStop = false;
            this.Size = new Size(160, 20);
            Controls.Add(Title);
            Controls.Add(Data);

        }

        /// <summary>
        /// 設定値を指定値で表示する
        /// </summary>
        /// <param name="DATA">0:非表示・1:表示</param>
        public void Set(int DATA)
        {
            // Any value other than 1, including negatives, selects the second item and so reads
            // back as 0.
            if (DATA == 1)
            {
                Data.SelectedIndex=0;
            }
            else
            {
                Data.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// 設定値を調べる
        /// </summary>
        /// <returns>0:非表示・1:表示</returns>
        public int Get()
        {
            int DATA;
            // With no selection yet (index -1), the else branch returns 0, the same as for the
            // second item.
            if(Data.SelectedIndex==0)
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
