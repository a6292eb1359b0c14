using System.Drawing;
using System.Windows.Forms;
using InitSetFunction;



namespace MainWindow
{
    //===============================================================================
    //  送信ボタン
    //        
    //　        
    //  コントロールは下記にする
    //　   　　 sendButton SendButton.Designer.cs
    //  
    
    //
    //  タイマーは下記にする
    //      無し
    //
    //===============================================================================

    //=========================================
    //　送信ボタン
    //=========================================
    public class SendButtonClass : CheckBox
    {
        const string SEND = "Send";
        const string STOP = "Stop";
        public SendButtonClass()
        {
            this.TabStop = false;          //選択状態にならない（フォームの他の操作すると、当たり判定ソフトが壊れる現象が発生したため
            this.Appearance = Appearance.Button;
            this.UseVisualStyleBackColor = true;
            this.AutoSize = false;
            this.Size = new Size(60, 25);
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.Text = SEND;
            this.ForeColor = SystemColors.ControlText;
        }
        public void Pop()
        {
            this.Enabled = true;
            this.Checked = false;
            this.Text = SEND;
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
            this.Text = SEND;
        }
    }
}
