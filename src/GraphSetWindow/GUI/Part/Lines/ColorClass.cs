/*
 * A label that shows a line colour as its background and lets the user change it by
 * double-clicking, which opens a colour dialog seeded with the current colour. Set and Get convert
 * between that background and a 32-bit ARGB int, so a value read with Get can be passed back to
 * Set unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GraphSetWindow.GUI.Part.Lines
{
    /// <summary>
    /// 色設定クラス
    /// </summary>
    public class ColorClass : Label
    {
        /// <summary>
        /// カラーダイアログ
        /// </summary>
        public ColorDialog ColorDialog;

        /// <summary>
        /// 初期設定
        /// </summary>
        public ColorClass()
        {
            //カラーダイアログ
            ColorDialog = new ColorDialog();
            // With full open disabled and solid colours only, the dialog offers the basic palette
            // without the custom colour editor.
            ColorDialog.AllowFullOpen = false;
            ColorDialog.FullOpen = false;
            ColorDialog.SolidColorOnly = true;

            //フォーカス禁止
            TabStop = false;

            //表示設定
            this.AutoSize = false;
            this.BackColor = Color.White;
            BorderStyle = BorderStyle.Fixed3D;
            this.Size = new Size(35, 19);
            TextAlign = ContentAlignment.MiddleCenter;
            this.DoubleClick += new EventHandler(Color_DoubleClick);
        }

        /// <summary>
        /// 色表示設定メソッド
        /// </summary>
        /// <param name="DATA">色値</param>
        public void Set(int DATA)
        {
            // The top byte is alpha: -65536 (0xFFFF0000) is opaque red, and a top byte of 0 gives
            // a transparent colour.
            this.BackColor = Color.FromArgb(DATA);
        }

        /// <summary>
        /// 色取得メソッド
        /// </summary>
        /// <returns>色値</returns>
        public int Get()
        {
            return this.BackColor.ToArgb();
        }

        /// <summary>
        /// ダブルクリック動作
        /// </summary>
        /// <param name="SENDER"></param>
        /// <param name="e"></param>
        public void Color_DoubleClick(object SENDER, EventArgs e)
        {
            
            ColorDialog.Color = this.BackColor;
            // Cancelling the dialog leaves the current colour as it was.
            if (ColorDialog.ShowDialog() == DialogResult.OK)
            {
                this.BackColor = ColorDialog.Color;
            }

        }
    }
}
