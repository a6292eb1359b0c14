using System.Drawing;
using System.Windows.Forms;
using InitSetFunction;



namespace MainWindow
{
    //===============================================================================
    //  リピートボタン
    //        
    //　        
    //  コントロールは下記にする
    //　   　　 RepeatButton RepeatButton.Designer.cs
    //  
    
    //
    //  タイマーは下記にする
    //      無し
    //
    //===============================================================================

    //=========================================
    //　リピートボタン
    //=========================================
    public class RepeatButtonClass : CheckBox
    {
        const string REPEAT = "Repeat";
        const string STOP = "Stop";
        public RepeatButtonClass()
        {
            this.TabStop = false;          //選択状態にならない（フォームの他の操作すると、当たり判定ソフトが壊れる現象が発生したため
            this.Appearance = Appearance.Button;
            this.UseVisualStyleBackColor = true;
            this.AutoSize = false;
            this.Size = new Size(60, 25);
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.Text = REPEAT;
            this.ForeColor = SystemColors.ControlText;
        }
        public void Pop()
        {
            this.Enabled = true;
            this.Checked = false;
            this.Text = REPEAT;
        }
        public void Push()
        {
            this.Enabled = true;
            this.Checked = true;
            this.Text = STOP;
        }
        public void Disable()
        {
            this.Enabled = false;
            this.Checked = false;
            this.Text = REPEAT;
        }
    }
}
