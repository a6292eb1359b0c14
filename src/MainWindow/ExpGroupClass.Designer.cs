using System;
using System.Drawing;
using System.Windows.Forms;
using InitSetFunction;

namespace MainWindow
{
    //===============================================================================
    //  ウインドウ
    //        
    //  コントロールは下記にする
    //        ExpGroupClass
    //   　　 ChartButton
    //          AnalyzerButton
    //  
    //  タイマーは下記にする
    //      無し
    //
    //===============================================================================
    public class ExpGroupClass : GroupBox
    {
        public ChartButtonClass ChartButton;
        public AnalyzerButtonClass AnalyzerButton;

        IntTimerClass IntTimer;

        //================================
        //コンフィグ
        public ExpGroupClass()
        {


            this.Name = "ExpGroup";
            this.Text = "Exp";

            this.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Location = new Point(208, 442);
            this.Size = new Size(135, 55);


            this.BackColor = SystemColors.Control;
            this.ForeColor = Color.Blue;

            this.TabStop = true;

            ChartButton = new ChartButtonClass();
            ChartButton.Location = new Point(5, 19);
            ChartButton.TabStop = true;
            ChartButton.TabIndex = 0;

            Controls.Add(ChartButton);

            AnalyzerButton = new AnalyzerButtonClass();
            AnalyzerButton.Location = new Point(70, 19);
            AnalyzerButton.TabStop = true;
            AnalyzerButton.TabIndex = 0;

            Controls.Add(AnalyzerButton);



            //================================
            //インターバルタイマー
            IntTimer = new IntTimerClass();
            IntTimer.Tick += new EventHandler(IntTimer_Handler);
            IntTimer.Start();


        }
        //================================
        //インターバルタイマー割り込み


        void IntTimer_Handler(System.Object sender, EventArgs e)
        {
            Read();
        }
        //================================
        //表示のみ
        public void Read()
        {
            ChartButton.Read();
            AnalyzerButton.Read();

            if ((INITSET.Exp.Analyzer.Data == ANALYZERSET_FUNCTION.OFF) && (INITSET.Exp.GraphChart.Data == GRAPHCHART.OFF))
            {
                this.Visible = false;
            }
            else
            {
                this.Visible = true;
            }

        }





    }
}
