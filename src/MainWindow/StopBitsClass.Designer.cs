using System;
using System.Windows.Forms;
using InitSetFunction;

using Tools;

namespace MainWindow
{
    //===============================================================================
    //　stopBitsメニュー
    //        
    //  コントロールは下記にする
    //        
    //　       stopBitsClass stopBitsコントロール
    //   　     ItemClass　  ストップビットの中身　
    //
    //  タイマーは下記にする 
    //      
    //===============================================================================


    //===============================================
    //StopBitsコントロール
    //===============================================
    public class StopBitsClass : ToolStripMenuItem
    {
        public ItemClass[] Item;
        //========================
        //StopBitsメインコントロール
        //========================
        public StopBitsClass()
        {
            int S, J;

            this.Text = "StopBits";

            J = ComSetFunction.COMSET.ComCh[0].StopBits.List.Length;
            Item = new ItemClass[J];


            for (S = 0; S < J; S++)
            {
                Item[S] = new ItemClass(S);
            }


            this.DropDownItems.AddRange(Item);
        }
        //========================
        //StopBitsアイテム設定
        //========================
        public class ItemClass : ToolStripMenuItem
        {
            private int Index;
            private MsgBoxClass MsgBox;
            public ItemClass(int INDEX)
            {

                Index = INDEX;

                this.Text = ComSetFunction.COMSET.ComCh[0].StopBits.List[INDEX];

                this.Click += new EventHandler(Mouse_Click);

                MsgBox = new MsgBoxClass();

            }

            private void Mouse_Click(System.Object SENDER, System.EventArgs e)
            {
                if (MsgBox.UpDate() == DialogResult.OK)
                {
                    ComSetFunction.COMSET.ComCh[0].StopBits.Save(Index);
                    ComSetFunction.COMSET.Save();
                }

            }
        }
    }
}
