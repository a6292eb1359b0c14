using System;
using System.Windows.Forms;
using InitSetFunction;

using Tools;

namespace MainWindow
{
    //===============================================================================
    //　Parityメニュー
    //        
    //  コントロールは下記にする
    //        
    //　       ParityClass Parityコントロール
    //   　     ItemClass　  パリティの中身　
    //
    //  タイマーは下記にする 
    //      
    //===============================================================================


    //===============================================
    //Parityコントロール
    //===============================================
    public class ParityClass : ToolStripMenuItem
    {

        public ItemClass[] Item;
        //========================
        //Parityメインコントロール
        //========================
        public ParityClass()
        {
            int S, J;

            this.Text = "Parity";

            J = ComSetFunction.COMSET.ComCh[0].Parity.List.Length;
            Item = new ItemClass[J];


            for (S = 0; S < J; S++)
            {
                Item[S] = new ItemClass(S);
            }


            this.DropDownItems.AddRange(Item);
        }
        //========================
        //Parityアイテム設定
        //========================
        public class ItemClass : ToolStripMenuItem
        {
            private int Index;
            private MsgBoxClass MsgBox;
            public ItemClass(int INDEX)
            {

                Index = INDEX;

                this.Text = ComSetFunction.COMSET.ComCh[0].Parity.List[INDEX];

                this.Click += new EventHandler(Mouse_Click);

                MsgBox = new MsgBoxClass();

            }

            private void Mouse_Click(System.Object SENDER, System.EventArgs e)
            {
                if (MsgBox.UpDate() == DialogResult.OK)
                {
                    ComSetFunction.COMSET.ComCh[0].Parity.Save(Index);
                    ComSetFunction.COMSET.Save();
                }

            }
        }
    }
}
