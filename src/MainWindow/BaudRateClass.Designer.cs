using System;
using System.Windows.Forms;
using System.IO.Ports;

using InitSetFunction;
using MainCntFunction;

using Tools;

namespace MainWindow
{
    //===============================================================================
    //　Baudateメニュー
    //        
    //  コントロールは下記にする
    //        
    //　　　 　BaudRateClass
    //  
    //              BaudRateClass.cs
    //              　 　ItemClass
    //            
    //
    //  タイマーは下記にする 
    //      無し
    //      
    //===============================================================================


    //===============================================
    //Baudateコントロール
    //===============================================
    public class BaudRateClass : ToolStripMenuItem
    {
        ItemClass[] Item;
        //========================
        //Baudateメインコントロール
        //========================
        public BaudRateClass()
        {
            int S, J;
            J = ComSetFunction.COMSET.ComCh[0].BaudRate.List.Length;
            Item = new ItemClass[J];


            for (S = 0; S < J; S++)
            {
                Item[S] = new ItemClass(S);
            }

            this.Alignment = ToolStripItemAlignment.Right;
            this.DropDownItems.AddRange(Item);
        }

        public void Read()
        {
            //==================================
            //Bps表示更新
            this.Text = ComSetFunction.COMSET.ComCh[0].BaudRate.Disp;

            if (INITSET.Exp.GateWay.Data == GATEWAY_FUNCTION.OFF)
            {
                this.Visible = true;
            }
            else
            {
                this.Visible = false;
            }

            //==================================
            //既定モード以外は封鎖
            if (MAINCNT.Mode == SENDMODE.WAIT)
            {
                this.Enabled = true;
            }
            else
            {
                this.Enabled = false;
            }


        }
        //========================
        //Baudrateアイテム設定
        //========================
        public class ItemClass : ToolStripMenuItem
        {
            private int Index;
            private MsgBoxClass MsgBox;
            public ItemClass(int INDEX)
            {

                Index = INDEX;

                this.Text = ComSetFunction.COMSET.ComCh[0].BaudRate.List[INDEX];

                this.Click += new EventHandler(Mouse_Click);

                MsgBox = new MsgBoxClass();

            }

            private void Mouse_Click(System.Object SENDER, System.EventArgs e)
            {
                if (MsgBox.UpDate() == DialogResult.OK)
                {


                    ComSetFunction.COMSET.ComCh[0].BaudRate.Save(Index);
                    ComSetFunction.COMSET.Save();
                }

            }
        }
    }
}
