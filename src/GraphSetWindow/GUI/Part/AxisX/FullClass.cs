/*
 * A labelled numeric input for the full display range in seconds, stepped by 600 between 600 and
 * 86400. Set clamps the incoming value into that range before showing it, and Get returns the
 * box's current value as an int.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GraphSetWindow.GUI.Part.AxisX
{
    /// <summary>
    /// 全表示範囲設定クラス
    /// </summary>
    public class FullClass : Control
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
        /// 単位
        /// </summary>
        public Label Unit;
        /// <summary>
        /// 初期化
        /// </summary>
        public FullClass()
        {
            Title = new Label();
            Title.TabStop = false;
            Title.Location = new System.Drawing.Point(0, 4);
            Title.AutoSize = true;
            Title.Text = "全表示範囲";

            Data = new NumericUpDown();
            Data.TabStop = false;
            Data.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            Data.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            Data.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            Data.Location = new System.Drawing.Point(70, 0);
            Data.Size = new System.Drawing.Size(70, 20);
            // The arrows move by 600 from the current value, but Set does not round to a multiple:
            // Set(1000) shows 1000, and one up step then gives 1600.
            Data.Increment = 600;
            Data.Maximum = 86400;
            Data.Minimum = 600;

            Unit = new Label();
            Unit.TabStop = false;
            Unit.Location = new System.Drawing.Point(140, 2);
            Unit.AutoSize = true;
            Unit.Text = "Sec";
            // Transparent lets the parent's background show behind the unit text.
            Unit.BackColor=System.Drawing.Color.Transparent;

            this.TabStop = false;
            this.Size = new Size(160, 20);
            Controls.Add(Title);
            Controls.Add(Data);
            Controls.Add(Unit);
        }

        /// <summary>
        /// 数値を表示メソッド
        /// </summary>
        /// <param name="DATA">全表示範囲</param>
        public void Set(int DATA)
        {
            // The limits are read from the spin box, so Set follows any change to Maximum or
            // Minimum; Set(100000) stores 86400 and Set(-5) stores 600.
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
        /// <returns>全表示範囲</returns>
        public int Get()
        {
            // Convert.ToInt32 rounds a fractional decimal to the nearest integer, and values in
            // this range always fit in an int.
            return Convert.ToInt32(Data.Value);
        }
    }
}
