using System;
using System.Drawing;
using System.Windows.Forms;

using InitSetFunction;
using MainCntFunction;
using Tools;

namespace MainWindow
{
    //===============================================================================
    //  グループ
    //        
    //　        
    //  コントロールは下記にする
    //        DataSetGroupClass.cs 
    //        　　DataSet_Designer
    //        
    //  タイマーは下記にする 
    //      IntTimer_Handler
    // 
    //===============================================================================


    public class DataSetGroupClass : GroupBox
    {
        //================================
        //ビジュアル
        public DataSetClass Set;
        public TitleClass Title;

        //================================
        //送信パラメータ

        const string BCCTEXT = "BCC";
        const string CRCTEXT = "CRC";
        const string LRCTEXT = "LRC";
        const string ERASE = "消去してよろしいですか？";

        //================================
        //タイマー

        IntTimerClass IntTimer;

        //================================
        //ダイアログ

        MsgBoxClass MsgBox;

        //================================
        //コンフィグ
        public DataSetGroupClass()
        {

            this.Name = "DataSetGroup";
            this.Text = "Send Data Set";

            this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.BackColor = SystemColors.Control;

            this.ForeColor = Color.Blue;
            this.Location = new Point(4, 25);
            this.Size = new Size(494, 415);
            
            this.Padding = new Padding(0);
      
            TabStop = true;

            Title = new TitleClass();

            Title.Location = new Point(2, 15);
            Title.TxClear.Click += new EventHandler(Send_Click);
            Title.RxClear.Click += new EventHandler(Receive_Click);
            Controls.Add(Title);

            Set = new DataSetClass();
            Set.Location = new Point(2, 40);
            Set.TabStop = true;
            Set.TabIndex = 0;

            Controls.Add(Set);


            MsgBox = new MsgBoxClass();

            IntTimer = new IntTimerClass();
            IntTimer.Tick += new EventHandler(IntTimer_Handler);
            IntTimer.Start();

        }

        //===============================================
        //以下、割り込みｵﾝ
        //===============================================

        //===============================================
        //インターバルタイマー割り込み
        //===============================================
        void IntTimer_Handler(System.Object sender, EventArgs e)
        {
            //タイマー割り込み毎に、表示ﾙｰﾁﾝ実行
            Read();
        }

        //================================
        //configのみ
        public void Config()
        {
            Relocation();
            Update_SendItem();
        }

        //================================
        //表示のみ
        public void Read()
        {

            Title.Read();

            //データセット
            Set.Read();

        }

        //================================
        //表示のみ
        public void Update_SendItem()
        {
                                
            Set.Update_SendItem();

        }

        //================================
        //表示のみ
        public void Relocation()
        {

            Set.Relocation();
            Title.Relocation();

        }
        //===============================================
        //ソフトウエアTx/Rxクリア
        //===============================================
        //===============================================
        //送信処理　Clear
        //===============================================
        //送信動作オンメソッド
        void Send_Click(System.Object sender, System.EventArgs e)
        {
            //押下時ダイアログ
            if (MsgBox.Question(ERASE) == System.Windows.Forms.DialogResult.OK)
            {
               
                MAINCNT.ReadData.SendClear();
                Set.Clear_SendItem();

            }



        }
        //===============================================
        //受信処理　Clear
        //===============================================
        //受信動作オフメソッド
        void Receive_Click(System.Object sender, System.EventArgs e)
        {

            //押下時ダイアログ
            if (MsgBox.Question(ERASE) == System.Windows.Forms.DialogResult.OK)
            {
          
                
                MAINCNT.ReadData.ReceiveClear();

                Set.Clear_ReceiveItem();

            }


        }
    }
}
