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
    //　ランタイムウィンドウ
    //=========================================
    public class RunTimerClass : Label
    {
        public RunTimerClass()
        {;
            this.TabStop = false;          //選択状態にならない（フォームの他の操作すると、当たり判定ソフトが壊れる現象が発生したため

            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Location = new Point(0, 0);
            this.Size = new Size(60, 16);
            this.TextAlign = ContentAlignment.MiddleCenter;



            this.Text = "";
            this.ForeColor = SystemColors.ControlText;
        }
        public void Read()
        {

            string MIN,SEC;
            int M=MAINCNT.RunTimer / 60;
            int S=MAINCNT.RunTimer % 60 ;

            MIN=M.ToString();
            SEC=S.ToString("00");

            this.Text = MIN + ":"+ SEC;

        }

    }
}
