/*
 * A labelled numeric input for the visible X range in seconds, between 60 and 86400 in steps of
 * 10. Set clamps its argument into the box's range and assigns it, and Get reads the value back as
 * an int. The clamp lets callers pass stored values without risking the exception NumericUpDown
 * raises for out-of-range values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GraphSetWindow.GUI.Part.AxisX
{
    /// <summary>
    /// 表示範囲クラス
    /// </summary>
    public class ViewClass: Control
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
        public ViewClass()
        {
            Title = new Label();
            Title.TabStop = false;
            Title.Location = new System.Drawing.Point(0, 4);
            Title.AutoSize = true;
            Title.Text = "表示範囲";
            // Transparent backgrounds on both labels let the parent control's background show
            // through.
            Title.BackColor=System.Drawing.Color.Transparent;

            Data = new NumericUpDown();
            Data.TabStop = false;
            Data.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            Data.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            Data.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            Data.Location = new System.Drawing.Point(70, 0);
            Data.Size = new System.Drawing.Size(70, 20);
            // The arrows step by 10 from whatever value is current, so a value set to 65 steps up
            // to 75.
            Data.Increment = 10;
            Data.Maximum = 86400;
            Data.Minimum = 60;

            Unit = new Label();
            Unit.TabStop = false;
            Unit.Location = new System.Drawing.Point(140, 2);
            Unit.AutoSize = true;
            Unit.Text = "Sec";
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
        /// <param name="DATA">表示範囲</param>
        public void Set(int DATA)
        {
            // The bounds come from the spin box itself; for example Set(30) stores 60 and
            // Set(90000) stores 86400.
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
        /// <returns>表示範囲</returns>
        public int Get()
        {
            // Convert.ToInt32 rounds any fractional decimal to the nearest integer.
            return Convert.ToInt32(Data.Value);
        }
    }
}
