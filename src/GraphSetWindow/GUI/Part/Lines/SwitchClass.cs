/*
 * A check box drawn as a toggle button that records whether a line is shown, exchanged as an int
 * flag through Set and Get.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GraphSetWindow.GUI.Part.Lines
{
    /// <summary>
    /// 表示有無設定の為のクラス
    /// </summary>
    public class SwitchClass : CheckBox
    {
        /// <summary>
        /// 初期設定
        /// </summary>
        public SwitchClass()
        {
            this.TabStop = false;
            this.AutoSize = false;
            this.Size = new Size(40, 19);
            this.Font = AppData.App.USERFONT;
            this.TextAlign = ContentAlignment.MiddleCenter;
            // Button appearance shows the check state as a pressed or raised button holding the
            // caption the caller assigns.
            this.Appearance = Appearance.Button;
        }

        /// <summary>
        /// 指定値表示メソッド
        /// </summary>
        /// <param name="DATA">0=非表示,1=表示</param>
        public void Set(int DATA)
        {
            // Only 1 checks the box; 0 and any other value leave it unchecked, and it then reads
            // back as 0.
            if (DATA == 1)
            {
                this.Checked = true;
            }
            else
            {
                this.Checked = false;
            }
        }

        /// <summary>
        /// 指定値取得メソッド
        /// </summary>
        /// <returns>0=非表示,1=表示</returns>
        public int Get()
        {
            int DATA;
            if (Checked == true)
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
