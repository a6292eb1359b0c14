/*
 * Defines the row captions shown to the left of each block of channel settings, and the stop-bit
 * picker used in each SETTING column. TITLE stacks fixed labels at the same y offsets that SETTING
 * uses for its controls, so each caption lines up with its row. STOPBITS selects the stored
 * stop-bit index for a channel and writes the chosen index back.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GateWay.Window
{
    //################################################################
    //クラス定義
    //################################################################
	public class TITLE : Panel
	{
        /// <summary>
        /// Captions only; none of these labels are read or changed after construction.
        /// </summary>
        private Label Port;             //ポート
        private Label Protocol;         //プロトコル
        private Label BccFunc;          //Bcc機能
        private Label BaudRate;			//通信速度
        private Label DataBits;			//データビット
        private Label StopBits;			//ストップビット
        private Label Parity;			//パリティ選択
        private Label TimeOutTimer;		//タイムアウトタイマ
        private Label DelayTimer;		//ディレイタイマ

		//--------------------------------
        //初期化
        //--------------------------------
		public TITLE()
		{
			BackColor	= Color.Transparent;
			ForeColor	= SystemColors.ControlText;
			Size		= new Size( 70, 190 );

			TabStop		= false;	//タブストップ禁止

			//ポート
			Port		= new Label();
			Port.Location	= new Point( 0, 0 );
			Port.TextAlign	= ContentAlignment.MiddleLeft;
			Port.Text		= "Com Port";
			Controls.Add( Port );

			//プロトコル
			Protocol		= new Label();
			Protocol.Location	= new Point( 0, 21 );
			Protocol.TextAlign	= ContentAlignment.MiddleLeft;
			Protocol.Text		= "Protocol";
			Controls.Add( Protocol );

			//Bcc | Endian
			BccFunc			= new Label();
			// One caption serves the shared y=42 slot, where SETTING shows either the BCC control
			// or the endian control.
			BccFunc.Location= new Point( 0, 42 );
			BccFunc.TextAlign= ContentAlignment.MiddleLeft;
			BccFunc.Text	= "Bcc | Endian";
			Controls.Add( BccFunc );

			//ボーレート
			BaudRate		= new Label();
			BaudRate.Location   = new Point( 0, 63 );
			BaudRate.TextAlign	= ContentAlignment.MiddleLeft;
			BaudRate.Text		= "Speed";
			Controls.Add(BaudRate );

			//データビット
			DataBits		= new Label();
			DataBits.Location   = new Point( 0, 84 );
			DataBits.TextAlign	= ContentAlignment.MiddleLeft;
			DataBits.Text		= "Data Bits";
			Controls.Add( DataBits );

			//ストップビット
			StopBits		= new Label();
			StopBits.Location   = new Point( 0, 105 );
			StopBits.TextAlign	= ContentAlignment.MiddleLeft;
			StopBits.Text		= "Stop Bits";
			Controls.Add( StopBits );

			//パリティ選択
			Parity			= new Label();
			Parity.Location   = new Point( 0, 126 );
			Parity.TextAlign	= ContentAlignment.MiddleLeft;
			Parity.Text			= "Parity";
			Controls.Add( Parity );

			//タイムアウトタイマ
			TimeOutTimer	= new Label();
			// Rows are 21 pixels apart except for the 22-pixel step here, which matches the
			// TimeOutTimer row in SETTING at y=148.
			TimeOutTimer.Location   = new Point( 0, 148 );
			TimeOutTimer.TextAlign = ContentAlignment.MiddleLeft;
			TimeOutTimer.Text	= "TimeOut";
			Controls.Add( TimeOutTimer );

			//ディレイタイマ
			DelayTimer		= new Label();
			DelayTimer.Location   = new Point( 0, 169 );
			DelayTimer.TextAlign  = ContentAlignment.MiddleLeft;
			DelayTimer.Text		= "Delay Time";
			Controls.Add( DelayTimer );
		}
	}

	//##########################################################
	//ストップビット設定
	//CH個数分インスタンスする
	//##########################################################
	public class STOPBITS : Control
	{
		public  ComboBox			Data;
		/// <summary>
		/// Index 0 means 1 stop bit and index 1 means 2; the stored StopBits value is used directly
		/// as this index.
		/// </summary>
		public  string[]			List = { "1bit", "2bit" };

		//--------------------------------
		//初期化
		//--------------------------------
		public STOPBITS()
		{
			ForeColor	= SystemColors.ControlText;
			TabStop		= false;
			Size		= new Size( 110, 20 );

			//データ
			Data		= new ComboBox();
			Data.TabStop= false;
			Data.DropDownStyle		= ComboBoxStyle.DropDownList;
			Data.FormattingEnabled	= true;
			Data.Location	= new Point( 0, 0 );
			Data.Size		= new Size( 100, 20 );
			Data.Items.AddRange( this.List );
			Controls.Add( Data );
		}

		//--------------------------------
		//設定ファイル読み込む
		//--------------------------------
		public void Set( int CH )
		{
			// A stored value other than -1, 0 or 1 throws from SelectedIndex. DropDownList keeps
			// user choices within the list.
			Data.SelectedIndex 	= ComSetFunction.COMSET.ComCh[CH].StopBits.Data;
		}

		//--------------------------------
		//設定ファイルセーブ
		//--------------------------------
		public void Get( int CH )
		{
			ComSetFunction.COMSET.ComCh[CH].StopBits.Save( Data.SelectedIndex );
		}
	}
}
