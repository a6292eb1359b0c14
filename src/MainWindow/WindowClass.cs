using System;
using System.Drawing;
using System.Windows.Forms;

using MainCntFunction;
using Tools;
using InitSetFunction;

namespace MainWindow
{
    //===============================================================================
    //  ウインドウグループクラス
    //        
    //  コントロールは下記にする
    //        
    //
    //          MenuGroup   メニュー群
    //          DataSetGroup          
    //　        
    //  
    //  タイマーは下記にする 
    //      IntTimer_Handler　              リサイズの記録 
    //                
    //      
    //      
    //  ﾌﾟﾙﾀﾞｳﾝの変更は、リセットがかからないように控えめに
    //===============================================================================
    public partial class WindowClass : System.Windows.Forms.Form
    {
        //===============================================
        //コントロール
        //===============================================
        private System.ComponentModel.IContainer components;

        private System.ComponentModel.ComponentResourceManager resources;


        //===============================================
        //インスタンス

        private MainCntFunction.MAINCNT MainCnt;

        //===============================================
        //グループ

        ExpGroupClass ExpGroup;
        DataSetGroupClass DataSetGroup;
        SendingGroupClass SendingGroup;

        TimeDispGroupClass TimeDispGroup;

        MenuGroupClass MenuGroup;

        GraphWindow.WindowClass GraphWindow;
        Analyzer.AnalyzerClass AnalyzerWindow;

        //===============================================
        //ダイアログ

        Tools.MsgBoxClass MsgBox;

        //===============================================
        //ウィンドウ生成
        //===============================================
        public WindowClass()
        {
            this.resources = new System.ComponentModel.ComponentResourceManager(typeof(WindowClass));
            // Layout is held until all groups are added. ResumeLayout(false) and PerformLayout
            // below then lay them out once.
            this.SuspendLayout();

            //===============================================
            //基本パラメータ
            //===============================================
            this.Name = "WindowClass";
            this.Text = "ComSamp4";
            this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
            // Without AllowDrop, the DragEnter and DragDrop handlers below are never called.
            this.AllowDrop = true;

            // The client size comes from INITSET, so INITSET must hold its values before this form
            // is built.
            this.ClientSize = new System.Drawing.Size(INITSET.Disp.WindowWidth.Data, INITSET.Disp.WindowHeight.Data);


            // The minimum covers the whole window with its border, not only the client area.
            this.MinimumSize = new System.Drawing.Size(518, 548);

            this.StartPosition = FormStartPosition.CenterScreen;

            //===============================================
            //基本ハンドラ

            this.FormClosing += new FormClosingEventHandler(Closing_Handler);
            this.DragDrop += new DragEventHandler(Drop_Handler);       //フォーム上にドロップされた
            this.DragEnter += new DragEventHandler(Drag_Handler);      //ドラッグされてきたとき

            //並び変え
            this.Resize += new System.EventHandler(WindowResize);

            //===============================================
            //ウインドウ生成
            //===============================================

            ClassInstance();

            //実験ボタン
            this.Controls.Add(ExpGroup);
            //時間表示
            this.Controls.Add(TimeDispGroup);

            this.Controls.Add(DataSetGroup);

            //送信キー
            this.Controls.Add(SendingGroup);

            //メニュー
            this.Controls.Add(MenuGroup);


            //===============================================
            //表示
            //===============================================
            WindowStyle_Config();

            this.ResumeLayout(false);
            this.PerformLayout();
           

        }

        //===============================================
        //ウインドウファイナル
        //===============================================
        protected override void Dispose(bool disposing)
        {
            //===============================================
            //一旦削除処理
            if (disposing && (components != null))
            {
                // components is disposed only on a call from Dispose(), not from the finalizer.
                components.Dispose();
            }
            // The base class releases the form and its child controls after the components above.
            base.Dispose(disposing);
        }
    }
}
