using System;
using System.Windows.Forms;
using InitSetFunction;

using Tools;

namespace MainWindow
{
    //===============================================================================
    //　BccFuncメニュー
    //        
    //  コントロールは下記にする
    //        
    //　       BccFuncClass DataBitsControl   DataBitsコントロール
    //   　     ItemClass　  データビットの中身　
    //
    //  タイマーは下記にする 
    //      
    //===============================================================================


    //===============================================
    //BccFuncコントロール
    //===============================================
    public class BccFuncClass : ToolStripMenuItem
    {
        private ItemClass[] Item;

        //========================
        //BccFuncメインコントロール
        //========================
        public BccFuncClass()
        {
            int S, J;

            this.Text = "Bcc";

            J = ComSetFunction.COMSET.ComCh[0].BccFunc.List.Length;
            Item = new ItemClass[J];


            for (S = 0; S < J; S++)
            {
                Item[S] = new ItemClass(S);
            }


            this.DropDownItems.AddRange(Item);
        }
        //========================
        //BccFuncアイテム設定
        //========================
        public class ItemClass : ToolStripMenuItem
        {
            private int Index;
            private MsgBoxClass MsgBox;
            public ItemClass(int INDEX)
            {

                Index = INDEX;

                this.Text = ComSetFunction.COMSET.ComCh[0].BccFunc.List[INDEX];

                this.Click += new EventHandler(Mouse_Click);

                MsgBox = new MsgBoxClass();

            }

            private void Mouse_Click(System.Object SENDER, System.EventArgs e)
            {
                if (MsgBox.UpDate() == DialogResult.OK)
                {
                    ComSetFunction.COMSET.ComCh[0].BccFunc.Save(Index);
                    ComSetFunction.COMSET.Save();
                }

            }

        }
    }
}
