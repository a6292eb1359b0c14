using System;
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
    //　RTCウィンドウ
    //=========================================
    public class RtcClass : Label
    {
        public RtcClass()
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

            

            this.Text = DateTime.Now.ToString("HH:mm");

        }

    }
}
