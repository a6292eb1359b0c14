using System.Drawing;
using System.Windows.Forms;
using InitSetFunction;

using MainCntFunction;

namespace MainWindow
{
    //===============================================================================
    //  ランタイムウィンドウ
    //        
    //　        
    //  コントロールは下記にする
    //　   　　 
    //　        RunTimerClass ChartButtonControl
    //  
    //               
    //　   　　 
    //　        RtcClass AnalyzerButtonControl
    //  
    // 
    //         
    //  タイマーは下記にする
    //      無し
    //
    //===============================================================================

    //===============================================
    //ラベル
    //===============================================

    //=========================================
    //　アクセスタイム
    //=========================================
    public class AccessTimerClass : Label
    {
        public AccessTimerClass()
        {;
            this.TabStop = false;          //選択状態にならない（フォームの他の操作すると、当たり判定ソフトが壊れる現象が発生したため

            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.AutoSize = false;
            this.Size = new Size(60, 16);
            this.TextAlign = ContentAlignment.MiddleRight;

            this.Text = "0ms";
            this.ForeColor = SystemColors.ControlText;
        }
        public void Read()
        {

            this.Text = MAINCNT.AccessTimer.ToString() + "ms";

        }

    }
}
