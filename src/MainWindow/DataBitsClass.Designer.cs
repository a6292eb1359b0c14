using System;
using System.Windows.Forms;
using InitSetFunction;

using Tools;

namespace MainWindow
{
    //===============================================================================
    //　DataBitsメニュー
    //        
    //  コントロールは下記にする
    //        
    //　       DataBitsClass DataBitsControl   DataBitsコントロール
    //   　     ItemClass　  データビットの中身　
    //
    //  タイマーは下記にする 
    //      
    //===============================================================================


    //===============================================
    //DataBitsコントロール
    //===============================================
    public class DataBitsClass : ToolStripMenuItem
    {
        public ItemClass[] Item;
        //========================
        //DataBitsメインコントロール
        //========================
        public DataBitsClass()
        {
            int S, J;

            this.Text = "DataBits";

            J = ComSetFunction.COMSET.ComCh[0].DataBits.List.Length;
            Item = new ItemClass[J];


            for (S = 0; S < J; S++)
            {
                Item[S] = new ItemClass(S);
            }


            this.DropDownItems.AddRange(Item);
        }
        //========================
        //DataBitsアイテム設定
        //========================
        public class ItemClass : ToolStripMenuItem
        {
            private int Index;
            private MsgBoxClass MsgBox;
            public ItemClass(int INDEX)
            {

                Index = INDEX;

                this.Text = ComSetFunction.COMSET.ComCh[0].DataBits.List[INDEX];

                this.Click += new EventHandler(Mouse_Click);

                MsgBox = new MsgBoxClass();
            }

            private void Mouse_Click(System.Object SENDER, System.EventArgs e)
            {
                if (MsgBox.UpDate() == DialogResult.OK)
                {
                    ComSetFunction.COMSET.ComCh[0].DataBits.Save(Index);
                    ComSetFunction.COMSET.Save();
                }

            }
        }
    }
}
