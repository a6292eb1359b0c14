using System.Windows.Forms;

using InitSetFunction;
using MainCntFunction;

namespace MainWindow
{
    //===============================================================================
    //　COMBDPSメニュー
    //        
    //  コントロールは下記にする
    //        
    //　　　 　ComBDPSClass
    //               BccFuncClass  
    //               DataBitsClass
    //               ParityClass
    //               StopBitsClass
    //              
    //  タイマーは下記にする 
    //      
    //      
    //===============================================================================


    //===============================================
    //COMSamp　BDPSコントロール
    //===============================================
    public class ComBDPSClass : ToolStripMenuItem
    {
        BccFuncClass BccFunc;
        DataBitsClass DataBits;
        ParityClass Parity;
        StopBitsClass StopBits;


        public ComBDPSClass()
        {

            BccFunc = new BccFuncClass();
            DataBits = new DataBitsClass();
            Parity = new ParityClass();
            StopBits = new StopBitsClass();


            this.Alignment = ToolStripItemAlignment.Right;
            this.DropDownItems.Add(BccFunc);
            this.DropDownItems.Add(DataBits);
            this.DropDownItems.Add(Parity);
            this.DropDownItems.Add(StopBits);
        }

        string[,] List = new string[,]{{"N","B",""},
                                      {"7","8",""},{"N","O","E"},{"1","2",""}};


        public void Read()
        {



            //==================================
            //BCC/ChipSum有無
            if (ComSetFunction.COMSET.ComCh[0].Protocol.Data == ComSetFunction.PROTOCOL.ALRELIA)
            {
                this.Text = List[0,ComSetFunction.COMSET.ComCh[0].BccFunc.Data]
                            + List[1, ComSetFunction.COMSET.ComCh[0].DataBits.Data]
                            + List[2, ComSetFunction.COMSET.ComCh[0].Parity.Data]
                            + List[3, ComSetFunction.COMSET.ComCh[0].StopBits.Data];

                BccFunc.Visible = true;
            }
            else
            {
                this.Text = List[1, ComSetFunction.COMSET.ComCh[0].DataBits.Data]
                            + List[2, ComSetFunction.COMSET.ComCh[0].Parity.Data]
                            + List[3, ComSetFunction.COMSET.ComCh[0].StopBits.Data];

                BccFunc.Visible = false;

            }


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
    }
}
