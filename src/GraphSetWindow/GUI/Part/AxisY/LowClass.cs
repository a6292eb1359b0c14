/*
 * A labelled numeric input for the lower Y scale limit, holding whole numbers from -20000000 to
 * 20000000. Set clamps before assigning, so stored values outside the range cannot make
 * NumericUpDown throw, and Get returns the value as an int. Its relation to the upper limit is not
 * checked here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GraphSetWindow.GUI.Part.AxisY
{
    /// <summary>
    /// 目盛り下限設定クラス
    /// </summary>
    public class LowClass: Control
    {
        /// <summary>
        /// 項目名
        /// </summary>
        public Label Title;
        /// <summary>
        /// 設定値
        /// </summary>
        public NumericUpDown Data;
        /// <summary>
        /// 初期化
        /// </summary>
        public LowClass()
        {
            Title = new Label();
            Title.TabStop = false;
            Title.Location = new System.Drawing.Point(0, 4);
            Title.AutoSize = true;
            Title.Text = "目盛り下限";

            Data = new NumericUpDown();
            Data.TabStop = false;
            Data.Location = new System.Drawing.Point(70, 0);
            Data.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            Data.Size = new System.Drawing.Size(90, 20);
            Data.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            Data.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            Data.Increment = 1;
            Data.Maximum = 20000000;
            // The negative minimum lets the lower limit go below zero, to the same magnitude as
            // the maximum.
            Data.Minimum = -20000000;

            this.TabStop = false;
            this.Size = new Size(160, 20);
            Controls.Add(Title);
            Controls.Add(Data);
        }

        /// <summary>
        /// 数値を表示メソッド
        /// </summary>
        /// <param name="DATA">目盛り下限値</param>
        public void Set(int DATA)
        {
            // Bounds are read back from the spin box: Set(-20000001) stores -20000000, and Set(5)
            // stores 5.
            int MAX = Convert.ToInt32(Data.Maximum);
            int MIN = Convert.ToInt32(Data.Minimum);
            if (DATA > MAX)
            {
                DATA = MAX;
            }
            if (DATA < MIN)
            {
                DATA = MIN;
            }
            Data.Value = Convert.ToDecimal(DATA);
        }

        /// <summary>
        /// 数値を取得メソッド
        /// </summary>
        /// <returns>目盛り下限値</returns>
        public int Get()
        {
            // Convert.ToInt32 rounds any fraction, and both bounds fit in an int, so it cannot
            // overflow.
            return Convert.ToInt32(Data.Value);
        }
    }
}
