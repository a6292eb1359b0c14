/*
 * A spin box for line thickness in whole steps from 1 to 5. Set clamps the given value into that
 * range, and Get returns it as an int.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GraphSetWindow.GUI.Part.Lines
{
    /// <summary>
    /// 太さ入力クラス
    /// </summary>
    public class ThickClass : NumericUpDown
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public ThickClass()
        {
            this.TabStop = false;
            this.AutoSize = false;
            Increment = 1;
            Maximum = 5;
            // Setting Minimum above the starting Value of 0 raises Value to 1, so a box that has
            // not been loaded reads 1.
            Minimum = 1;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Size = new Size(60, 19);
            this.Font = AppData.App.USERFONT;
            this.TextAlign = HorizontalAlignment.Center;
        }

        /// <summary>
        /// 太さを設定する
        /// </summary>
        /// <param name="DATA">太さ</param>
        public void Set(int DATA)
        {
            // Clamping avoids the exception NumericUpDown throws for an out-of-range Value: Set(8)
            // stores 5 and Set(0) stores 1.
            int MAX = Convert.ToInt32(Maximum);
            int MIN = Convert.ToInt32(Minimum);
            if (DATA > MAX)
            {
                DATA = MAX;
            }
            if (DATA < MIN)
            {
                DATA = MIN;
            }
            this.Value = Convert.ToDecimal(DATA);
        }

        /// <summary>
        /// 太さを取得する
        /// </summary>
        /// <returns>太さ</returns>
        public int Get()
        {
            // Convert.ToInt32 rounds any fractional part.
            return Convert.ToInt32(Value);
        }
    }
}
