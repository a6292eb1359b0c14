using System.Drawing;
using System.Windows.Forms;

using InitSetFunction;


namespace MainWindow
{
    //====================================================================
    //データセット
    //====================================================================

    public class DataSetClass : Panel
    {
        public LineClass[] Line;
 
        public DataSetClass()
        {
            this.AutoScroll = true;

            this.Size = new Size(490, 370);
            this.Anchor = AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            Line = new LineClass[MainCntFunction.MAINCNT.LINESIZE];
            for (int S = 0; S < MainCntFunction.MAINCNT.LINESIZE; S++)
            {
 
                int A = (S * 17 + (S/5 * 10));
                Line[S] = new LineClass(S,this.Size.Width);
                Line[S].Location = new Point(0, A);
                Line[S].TabStop = true;
                Line[S].TabIndex = S;

                //可視化
                if (S < INITSET.Disp.LineSize.Data)
                {
                    Line[S].Visible=true;
                }
                else
                {
                    Line[S].Visible=false;
                }

            }

 



            Controls.AddRange(Line);

            Update_SendItem();

        }
        public void Relocation()
        {
            //可視化の更新
            for (int S = 0; S < MainCntFunction.MAINCNT.LINESIZE; S++)
            {
                 //可視化
                if (S < INITSET.Disp.LineSize.Data)
                {
                    Line[S].Visible=true;
                }
                else
                {
                    Line[S].Visible=false;
                }
            }

            //位置の更新
            for (int S = 0; S < MainCntFunction.MAINCNT.LINESIZE; S++)
            {
                  Line[S].Relocation(this.Size.Width);
            }

        }
        //データ表示
        public void Read()
        {

            //送信行数ループ
            for (int S = 0; S < INITSET.Disp.LineSize.Data; S++)
            {
                Line[S].Read();
            }
        }

        public void Clear_SendItem()
        {
            //送信行数ループ
            for (int S = 0; S < INITSET.Disp.LineSize.Data; S++)
            {
                Line[S].Clear_SendItem();
            }

        }
        public void Update_SendItem()
        {
            //送信行数ループ
            for (int S = 0; S < INITSET.Disp.LineSize.Data; S++)
            {
               
                Line[S].Update_SendItem();
            }

        }

        public void Clear_ReceiveItem()
        {
            //送信行数ループ
            for (int S = 0; S < INITSET.Disp.LineSize.Data; S++)
            {
                Line[S].Clear_ReceiveItem();
            }

        }

        void Update_TxData(int NUM)
        {
            Line[NUM].Update_TxData();
        }
    }
       

}
