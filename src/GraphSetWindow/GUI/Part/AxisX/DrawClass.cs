/*
 * A labelled numeric input for an update period: a title label, a spin box limited to whole steps
 * from 1 to 20, and a unit label placed right after the box. Callers load a value with Set and
 * read it back with Get. Set clamps first, so the spin box never receives a value outside its
 * range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GraphSetWindow.GUI.Part.AxisX
{
    /// <summary>
    /// 更新周期設定クラス
    /// </summary>
    public class DrawClass: Control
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
        /// 単位表示
        /// </summary>
        public Label Unit;

        /// <summary>
        /// 初期化
        /// </summary>
        public DrawClass()
        {
            Title = new Label();
            Title.TabStop = false;
            Title.Location = new System.Drawing.Point(0, 4);
            Title.AutoSize = true;
            Title.Text = "更新周期";

            Data = new NumericUpDown();
            Data.TabStop = false;
            Data.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            Data.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            Data.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            Data.Location = new System.Drawing.Point(70, 0);
            Data.Size = new System.Drawing.Size(50, 20);
            Data.Increment = 1;
            // Maximum and Minimum bound both the arrows and the clamping in Set, which reads them
            // back rather than repeating the numbers.
            Data.Maximum = 20;
            Data.Minimum = 1;

            Unit = new Label();
            Unit.TabStop = false;
            // The unit label starts at x=118, inside the box's right edge at 120, so the digits
            // are read directly followed by this text.
            Unit.Location = new System.Drawing.Point(118, 2);
            Unit.AutoSize = true;
            Unit.Text = "00mSec";

            this.TabStop = false;
            this.Size = new Size(160, 20);
            Controls.Add(Title);
            Controls.Add(Data);
            Controls.Add(Unit);
        }

        /// <summary>
        /// 数値を表示メソッド
        /// </summary>
        /// <param name="DATA">更新周期</param>
        public void Set(int DATA)
        {
            // Clamping is needed because assigning an out-of-range Value to a NumericUpDown
            // throws; for example Set(25) stores 20 and Set(0) stores 1.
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
        /// <returns>更新周期</returns>
        public int Get()
        {
            return Convert.ToInt32(Data.Value);
        }
    }
}
