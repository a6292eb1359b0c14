/*
 * A labelled, read-only two-item picker for the graph resolution, whose first item maps to code 1
 * and whose second maps to 0. Set picks the item from the code and Get turns the selection back
 * into the code. Both test only for the 0 case, so any other input, and a box with nothing
 * selected, come out as 1.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GraphSetWindow.GUI.Part.Others
{
    /// <summary>
    /// グラフ解像度設定用クラス
    /// </summary>
    public class ResolutionClass : Control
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
        /// 初期設定クラス
        /// </summary>
        public ResolutionClass()
        {
            Title = new Label();
            Title.TabStop = false;
            Title.Location = new System.Drawing.Point(0, 4);
            Title.AutoSize = true;
            Title.Text = "ｸﾞﾗﾌ解像度";

            Data = new DomainUpDown();
            Data.TabStop = false;
            Data.BackColor = System.Drawing.SystemColors.Window;
            Data.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            Data.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            Data.Location = new System.Drawing.Point(70, 0);
            Data.Size = new System.Drawing.Size(90, 20);
            Data.ReadOnly = true;
            Data.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // Item order defines the codes: index 0 is code 1 and index 1 is code 0.
            Data.Items.Add("高");
            Data.Items.Add("低");

            this.TabStop = false;
            this.Size = new Size(160, 20);
            Controls.Add(Title);
            Controls.Add(Data);
        }

        /// <summary>
        /// 設定値を設定する
        /// </summary>
        /// <param name="DATA">0:低精細、1:高精細</param>
        public void Set(int DATA)
        {
            // Only 0 selects the second item; every other value, such as 2 or -1, selects the
            // first.
            if (DATA == 0)
            {
                Data.SelectedIndex = 1;
            }
            else
            {
                Data.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 項目の設定値を取得する
        /// </summary>
        /// <returns>0:低精細、1:高精細</returns>
        public int Get()
        {
            int DATA;
            // With nothing selected the index is -1, which falls to the else branch and returns 1.
            if (Data.SelectedIndex == 1)
            {
                DATA = 0;
            }
            else
            {
                DATA = 1;
            }
            return DATA;
        }
    }
}
