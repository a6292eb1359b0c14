using System;
using System.Drawing;
using System.Windows.Forms;

namespace MainWindow
{
    //===============================================================================
    //　メニューグループ
    //        
    //  コントロールは下記にする
    //        
    //　　　 　MenuGroupClass
    //               FilesClass
    //               SetupClass
    //               OthersClass
    //               HelpClass
    //               ErrLogClass
    //               ComBDPSClass
    //               BaudRateClass
    //               PortClass
    //               ProtocolClass
    //              
    //  タイマーは下記にする 
    //      IntTimer_Handler
    //      
    //===============================================================================
    public class MenuGroupClass : MenuStrip
    {
        public FilesClass Files;
        public SetupClass Setup;
        public OthersClass Others;
        public HelpClass Help;
        public ErrLogClass ErrLog;
        public ProtocolClass Protocol;
        public PortClass Port;
        public BaudRateClass BaudRate;
        public ComBDPSClass ComBDPS;

        IntTimerClass IntTimer;

        //================================
        //メインコントロール
        //================================
        public MenuGroupClass()
        {
            this.Name = "MenuGroup";
            this.Location = new Point(0, 0);
            this.Size = new Size(502, 24);
            this.TabStop = false;

            Files = new FilesClass();
            this.Items.Add(Files);

            Setup = new SetupClass();
            this.Items.Add(Setup);

            Others = new OthersClass();
            this.Items.Add(Others);

            Help = new HelpClass();
            this.Items.Add(Help);

            ErrLog = new ErrLogClass();
            this.Items.Add(ErrLog);

            ComBDPS = new ComBDPSClass();
            this.Items.Add(ComBDPS);

            BaudRate = new BaudRateClass();
            this.Items.Add(BaudRate);

            Port = new PortClass();
            this.Items.Add(Port);

            Protocol = new ProtocolClass();
            this.Items.Add(Protocol);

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
            Files.Read();
            Setup.Read();
            Others.Read();
            ErrLog.Read();
            Protocol.Read();
            Port.Read();
            BaudRate.Read();
            ComBDPS.Read();
        }
    }
}
