using System;
using System.Drawing;
using System.Windows.Forms;
using InitSetFunction;
using MainCntFunction;
using ComSetFunction;

namespace MainWindow
{
    //===============================================================================
    //  画面構築
    //        
    //  コントロールは下記にする
    //        
    //　         WindowClass     ウインドウ（クラス）
    //    　    MenuGroup       メニュー群（スタートアップだけ有るメニュー）         
    //          DataSetGroup　　データ設定群
    //          ExpGroup         ボタン群を積んだグループ
    //
    //          MsgBox          メッセージボックス 
    //
    //  　タイマーは下記にする 
    //          IntTimer_Handler    インターバルタイマー
    //      
    //===============================================================================

    public partial class WindowClass : System.Windows.Forms.Form
    {
        //===============================================
        //タイマー
        IntTimerClass IntTimer;

        //===============================================
        //ファイル情報

        string FileName = "";   //名称
        string LoadOk = "読み込みました。";
        string LoadNG = "読み込めませんでした。";

        //===============================================
        //クラス作成
        //===============================================
        void ClassInstance()
        {
            //===============================================
            //セルフ生成
            MainCnt = new MAINCNT();

            //===============================================
            //メニューグループ生成
            MenuGroup = new MenuGroupClass();
            MenuGroup.Files.FileRead += new FilesClass.FileReadHandler(FileRead);
            MenuGroup.Setup.InitSetEvent += new SetupClass.InitSetEventHandler(InitSetEvent);
            MenuGroup.Setup.SchedulerEvent += new SetupClass.SchedulerEventHandler(SchedulerEvent);
            MenuGroup.Others.Close.Click += new EventHandler(Close_Click);

            //===============================================
            //データメインセット生成
            DataSetGroup = new DataSetGroupClass();
            DataSetGroup.TabStop = true;
            DataSetGroup.TabIndex = 0;

            //===============================================
            //送信ボタングループ生成
            SendingGroup = new SendingGroupClass();
            SendingGroup.TabStop = true;
            SendingGroup.TabIndex = 1;

            //===============================================
            //追加・グラフグループ生成
            ExpGroup = new ExpGroupClass();
            ExpGroup.TabStop = true;
            ExpGroup.TabIndex = 2;
            ExpGroup.AnalyzerButton.Click += new EventHandler(AnalyzerButton_Click);
            ExpGroup.ChartButton.Click += new EventHandler(ChartButton_Click);

            //===============================================
            //経過時間テキストボックスセット
            TimeDispGroup = new TimeDispGroupClass();

            //===============================================
            //グラフウィンドウ生成
            GraphWindow = new GraphWindow.WindowClass();
            GraphWindow.WindowCloseInvoke += new GraphWindow.WindowClass.WindowCloseHandler(GraphWindowClose);

            //===============================================
            //アナライザウィンドウ生成
            AnalyzerWindow = new Analyzer.AnalyzerClass();
            
            //===============================================
            //メッセージボックス　
            MsgBox = new Tools.MsgBoxClass();


            //===============================================
            //インターバルタイマー
            IntTimer = new IntTimerClass();
            IntTimer.Tick += new EventHandler(IntTimer_Handler);
            IntTimer.Start();

        }


        //===============================================
        //ウエィンドウスタイル設定
        //===============================================
        void WindowStyle_Config()
        {
            if (INITSET.Disp.WindowStyle.Data == WINDOWSTYLE.FIXED)
            {
                //メインウィンドウをノーマルサイズに戻す
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;

                //枠の変更を不可にする
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;

                //最大化ボタンを利用不可にする 
                this.MaximizeBox = false;

                //サイズを最小サイズに戻しておく(既定サイズは最小サイズより小さい)
                this.Size = this.MinimumSize;
            }
            else
            {
                //メインウィンドウをノーマルサイズに戻す
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;

                //枠の変更を可能にする
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;

                //最大化ボタンを利用可能にする
                this.MaximizeBox = true;

            }
        }

        //===============================================
        //ドラッグ＆ドロップ　吸い込みｵﾝ
        //===============================================
        void Drag_Handler(System.Object sender, System.Windows.Forms.DragEventArgs e)
        {
            //ドラッグされてきたオブジェクトが、ファイルかどうかチェック
            if(e.Data.GetDataPresent(DataFormats.FileDrop)==true)
            {
                //OKならコピー
                e.Effect = DragDropEffects.All;
            }

        }
        //===============================================
        //ドラッグ＆ドロップ　吐き出しｵﾝ
        //===============================================
        void Drop_Handler(System.Object sender, System.Windows.Forms.DragEventArgs e)
        {
            //ファイル名の配列を取得する
            string[] fileName = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false);

            if (SetDataFunction.SETDATA.FileCharge(fileName[0]) == true)
            {
                FileRead();
            }
        }

        //===============================================
        //リサイズ
        //===============================================
        void WindowResize(System.Object sender, System.EventArgs e)
        {

            DataSetGroup.Relocation();

            ResizeTimer = 5;
        }
        int ResizeTimer;
        //===============================================
        //以下、割り込みｵﾝ
        //===============================================

        //===============================================
        //インターバルタイマー割り込み
        //===============================================
        void IntTimer_Handler(System.Object sender, EventArgs e)
        {


            //リサイズの記録
            if (ResizeTimer != 0)
            {
                if (--ResizeTimer == 0)
                {
                    INITSET.Disp.WindowWidth.Save(this.ClientSize.Width);
                    INITSET.Disp.WindowHeight.Save(this.ClientSize.Height);
                    INITSET.Save();
                }
            }

        }

        //================================
        //終了時ダイアログ読み込み
        //================================
        void Closing_Handler(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (MsgBox.Endding() == DialogResult.OK)
            {

                ComSamp4.StartUp.StartUpWindow.Close();

            }
            else
            {
                e.Cancel = true;

            }
        }


        void FileRead()
        {
            DataSetGroup.Update_SendItem();
            GraphWindow.Create();
        }

        void Close_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        void InitSetEvent()
        {
            IntTimer.Enabled = false;

            WindowStyle_Config();
            MAINCNT.Reset();

            DataSetGroup.Config();
            GraphWindow.Reconstruction();

            IntTimer.Enabled = true;

        }

        void SchedulerEvent()
        {
            DataSetGroup.Update_SendItem();

        }

        private void ChartButton_Click(object sender, System.EventArgs e)
        {
            this.Hide();
            GraphWindow.Show();

        }
        void GraphWindowClose()
        {
            GraphWindow.Hide();
            this.Show();
        }

        void AnalyzerButton_Click(object sender, System.EventArgs e)
        {
            AnalyzerWindow.Show();
        }
    }
}
