/*
 * Builds the controls of the gateway settings form and moves values between them and the shared
 * settings objects. SELECTING shows one row per line: a number badge and the send text from
 * SetDataFunction.SETDATA, both display-only, plus a channel picker tied to
 * ComSetFunction.COMSET.Lines. FUNCTION lays out one SETTING column per channel, with controls
 * tied to ComSetFunction.COMSET.ComCh. Each container has a read method that fills its controls
 * from the settings and a save method that writes the controls back through each setting's Save,
 * so the controls show stored values only after a read.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GateWay.Window
{
	//################################################################
	//クラス定義
	//################################################################
	//--------------------------------
	//チャンネル選択
	//--------------------------------
	public class SELECTING : GroupBox
	{
		/// <summary>
		/// Column headers; their x positions 30 and 185 match the SendClass and ChannelClass
		/// columns in DATASET, so each caption sits over its column.
		/// </summary>
		private Label			SendLabel;		//送信
		private Label			ComLabel;		//CH
		public  DATASET			DataSet;		//Class

		//--------------------------------
		//初期化
		//--------------------------------
		public SELECTING()
		{
			BackColor	= Color.Transparent;
			ForeColor	= Color.Blue;
			Text		= "Channel Selecting";
			Size		= new Size( 280, 500 );

			TabStop		= false;	//タブストップ禁止

			//送信
			SendLabel					= new Label();
			SendLabel.Location			= new Point( 30, 10 );
			SendLabel.Size				= new Size( 150, 16 );
			SendLabel.Font				= AppData.App.USERFONT;
			SendLabel.TextAlign			= ContentAlignment.MiddleCenter;
			SendLabel.ForeColor			= SystemColors.ControlText;
			SendLabel.Text				= "Send";
			Controls.Add( SendLabel );

			//CH
			ComLabel					= new Label();
			ComLabel.Location			= new Point( 185, 10 );
			ComLabel.Size				= new Size( 60, 16 );
			ComLabel.Font				= AppData.App.USERFONT;
			ComLabel.TextAlign			= ContentAlignment.MiddleCenter;
			ComLabel.ForeColor			= SystemColors.ControlText;
			ComLabel.Text				= "Channel";
			Controls.Add( ComLabel );

			//Dataset
			DataSet						= new DATASET();
			// The row panel starts at y=26, just below the 16-pixel-high headers at y=10, and fits
			// its 460-pixel height inside the 500-pixel box.
			DataSet.Location			= new Point( 0, 26 );
			Controls.Add( DataSet );
		}

		//--------------------------------
		//設定ファイル読み込む
		//--------------------------------
		public void Read()
		{
			// Refreshes all three columns, including the number colours and send text, from the
			// current shared data.
			DataSet.Set();
		}

		//--------------------------------
		//設定ファイルセーブ
		//--------------------------------
		public void Save()
		{
			// Only the channel choices are written back, because the number and send columns are
			// display-only.
			DataSet.Get();
		}
	}

	//##################################################################
	//クラス定義
	//##################################################################
	//--------------------------------
	//表示設定
	//--------------------------------
	public class DATASET : Panel
	{
		/// <summary>
		/// Parallel arrays indexed by line number, all sized from LineSize when the panel is built;
		/// Set and Get walk them using a fresh read of LineSize, so they rely on it not having
		/// grown since construction.
		/// </summary>
		public  NumberClass[]		Number;
		public  SendClass[]			Send;
		public  ChannelClass[]		Channel;

		//--------------------------------
		//初期化
		//--------------------------------
		public DATASET()
		{
			int	x,i;
			int	LINE;
			LINE			    = InitSetFunction.INITSET.Disp.LineSize.Data;

			BackColor			= Color.Transparent;
			ForeColor			= SystemColors.ControlText;
			Size				= new Size( 275, 460 );
			TabStop				= false;	//タブストップ禁止
			// Rows beyond the 460-pixel height are reached through the scroll bar that AutoScroll
			// adds.
			AutoScroll			= true;	//スクロールバー自動表示

			Number				= new NumberClass[LINE];
			Send                = new SendClass[LINE];
			Channel	            = new ChannelClass[LINE];
			for( i=0; i<LINE; i++ )
			{
				// Rows are 21 pixels apart, with an extra 10-pixel gap after every fifth row: i=0
				// gives 0, i=4 gives 84, i=5 gives 10+105=115, and i=10 gives 20+210=230.
				x				= (( i / 5 ) * 10) + ( i * 21 );

				Number[i]       = new NumberClass( i );
				Number[i].Location=new Point( 0, x );
				Controls.Add( Number[i] );

				Send[i]         = new SendClass( i );
				Send[i].Location=new Point( 30, x );
				Controls.Add( Send[i] );

				Channel[i]      = new ChannelClass( i );
				Channel[i].Location=new Point( 185, x );
				Controls.Add( Channel[i] );
			}
		}

		//--------------------------------
		//設定ファイル読み込む
		//--------------------------------
		public void Set()
		{
			int	i;
			int	LINE;
			LINE 	= InitSetFunction.INITSET.Disp.LineSize.Data;
			for( i = 0; i < LINE; i++ )
			{
				Number[i].Set();
				Send[i].Set();
				Channel[i].Set();
			}
		}

		//--------------------------------
		//設定ファイルセーブ
		//--------------------------------
		public void Get()
		{
			int	i;
			int	LINE;
			LINE	= InitSetFunction.INITSET.Disp.LineSize.Data;
			for( i = 0; i < LINE; i++ )
			{
				// Each picker writes its SelectedIndex into that line's Channel setting.
				Channel[i].Get();
			}
		}
	}

	//##################################################################
	//クラス定義
	//##################################################################
	//--------------------------------
	//NumberClass
	//--------------------------------
	public class NumberClass : Label
	{
		/// <summary>
		/// Index into SetDataFunction.SETDATA.Lines that Set uses; it is fixed at construction.
		/// </summary>
		private	int	Line;

		//--------------------------------
		//初期化
		//--------------------------------
		public NumberClass( int LINE )
		{
			Line			= LINE;

			// AutoSize is off, so the fixed 30x20 box keeps the rows aligned whatever the caption
			// length.
			AutoSize		= false;
			Size			= new Size( 30, 20 );
			Font			= AppData.App.USERFONT;
			TextAlign		= ContentAlignment.MiddleCenter;
			// The caption comes from a shared table indexed by line.
			Text			= AppData.App.Number[LINE];
		}

		//--------------------------------
		//表示データをセットする
		//--------------------------------
		public void Set()
		{
			// Green with white text marks a line whose switch is ON. Any other switch value falls
			// back to the system colours, so calling Set again after a change also clears the
			// highlight.
			if( SetDataFunction.SETDATA.Lines[Line].Switch.Data == SetDataFunction.SWITCH.ON )
			{
				BackColor	= Color.Green;
				ForeColor	= Color.White;
			}
			else
			{
				BackColor	= SystemColors.Control;
				ForeColor	= SystemColors.ControlText;
			}
		}
	}

	//##################################################################
	//クラス定義
	//##################################################################
	//--------------------------------
	//Send Data
	//--------------------------------
	public class SendClass : Label
	{
		public	int	Line;

		//--------------------------------
		//初期化
		//--------------------------------
		public SendClass( int LINE )
		{
			Line			= LINE;

			BorderStyle		= BorderStyle.Fixed3D;
			AutoSize		= false;
			// With AutoSize off the label keeps its 150x20 size, so longer send text does not
			// widen the row.
			Size			= new Size( 150, 20 );
			Font			= AppData.App.USERFONT;
			TextAlign		= ContentAlignment.MiddleLeft;
		}

		//--------------------------------
		//表示データをセットする
		//--------------------------------
		public void Set()
		{
			// Shows the line's transmit text exactly as stored.
			Text = SetDataFunction.SETDATA.Lines[Line].TxData.Text;
		}
	}

	//##################################################################
	//クラス定義
	//##################################################################
	//--------------------------------
	//チャンネル選択
	//--------------------------------
	public class ChannelClass : ComboBox
	{
		public int Line;
		/// <summary>
		/// The item index is the stored channel number: index 0 is CH1, through index 7 for CH8.
		/// </summary>
		private	string[]	List = { "CH1","CH2","CH3","CH4","CH5","CH6","CH7","CH8" };

		//--------------------------------
		//初期化
		//--------------------------------
		public ChannelClass( int LINE )
		{
			Line					= LINE;
			// DropDownList allows only listed items, so a user choice always leaves SelectedIndex
			// in 0..7.
			DropDownStyle		    = ComboBoxStyle.DropDownList;
			FormattingEnabled	    = true;
			Size					= new Size(  60, 20 );
			Items.AddRange( this.List );
		}

		//--------------------------------
		//設定ファイル読み込む
		//--------------------------------
		public void Set()
		{
			// The stored value is used directly as the index; a value outside -1..7 makes the
			// ComboBox throw ArgumentOutOfRangeException.
			SelectedIndex = ComSetFunction.COMSET.Lines[Line].Channel.Data;
		}

		//--------------------------------
		//設定ファイルセーブ
		//--------------------------------
		public void Get()
		{
			// Saves the index as shown, which is -1 if nothing was ever selected.
			ComSetFunction.COMSET.Lines[Line].Channel.Save( SelectedIndex );
		}
	}

	//##################################################################
	//クラス定義
	//##################################################################
	//--------------------------------
	//設定
	//--------------------------------
	public class SETTING : Panel
	{
		private PORT			Port;		//ポート
		private PROTOCOL		Protocol;	//プロトコル
		private BCCFUNC			BccFunc;	//Bcc機能
		private ENDIAN			Endian;		//エンディアン
		private BAUDRATE		BaudRate;	//ボーレート
		private DATABITS		DataBits;	//データビット
		private STOPBITS		StopBits;	//ストップビット
		private	PARITY			Parity;		//パリティ選択
		private TIMEOUTTIMER	TimeOutTimer;//タイムアウトタイマ
		private DELAYTIMER		DelayTimer;	//ディレイタイマ
		/// <summary>
		/// Channel index into ComSetFunction.COMSET.ComCh used by Read, Save and the initial
		/// Config.
		/// </summary>
		private int Ch;

        //--------------------------------
        //コンストラクタ
        //--------------------------------
		public SETTING( int CH )
		{
			Ch   = CH;

			BackColor			= Color.Transparent;
			ForeColor			= SystemColors.ControlText;
			Size				= new Size( 110, 190 );

			TabStop				= false;	//タブストップ禁止

			//ポート
			Port				= new PORT();
			Port.Location		= new Point( 0, 0 );
			Controls.Add( Port );

			//プロトコル
			Protocol            = new PROTOCOL();
			Protocol.Location	= new Point( 0, 21 );
			// SelectedIndexChanged also fires for changes made in code, so both a user choice and
			// a Read that changes the protocol re-run Config to swap the BCC/endian slot.
			Protocol.Data.SelectedIndexChanged += new System.EventHandler( this.Protocol_Changed );
			Controls.Add( Protocol );

			//Bcc機能
			BccFunc				= new BCCFUNC();
			BccFunc.Location	= new Point( 0, 42 );
			Controls.Add( BccFunc );

			//Endianc
			Endian				= new ENDIAN();
			// Endian shares the y=42 slot with BccFunc. Config keeps at most one of them visible,
			// and the single TITLE caption "Bcc | Endian" labels that slot.
			Endian.Location		= new Point( 0, 42 );
			Controls.Add( Endian );

			//ボーレート
			BaudRate			= new BAUDRATE();
			BaudRate.Location	= new Point( 0, 63 );
			Controls.Add( BaudRate );

			//データビット
			DataBits			= new DATABITS();
			DataBits.Location	= new Point( 0, 84 );
			Controls.Add( DataBits );

			//ストップビット
			StopBits			= new STOPBITS();
			StopBits.Location	= new Point( 0, 105 );
			Controls.Add( StopBits );

			//パリティ選択
			Parity				= new PARITY();
			Parity.Location		= new Point( 0, 126 );
			Controls.Add( Parity );

			//タイムアウトタイマ
			TimeOutTimer		= new TIMEOUTTIMER();
			TimeOutTimer.Location = new Point( 0, 148 );
			Controls.Add( TimeOutTimer );

			//ディレイタイマ
			DelayTimer			= new DELAYTIMER();
			DelayTimer.Location	= new Point( 0, 169 );
			Controls.Add( DelayTimer );

			//Protocol下記初期化
			Config( ComSetFunction.COMSET.ComCh[CH].Protocol.Data );
		}

		//--------------------------------
		//設定ファイル読み込む
		//--------------------------------
		public void Read()
		{
			// Setting the protocol index calls Protocol_Changed when the value differs, so which
			// of BccFunc and Endian is shown follows the stored protocol.
			Port.Set( Ch );
			Protocol.Set( Ch );
			BccFunc.Set( Ch );
			Endian.Set( Ch );
			BaudRate.Set( Ch );
			DataBits.Set( Ch );
			StopBits.Set( Ch );
			Parity.Set( Ch );
			TimeOutTimer.Set( Ch );
			DelayTimer.Set( Ch );
		}

		//--------------------------------
		//設定ファイルセーブ
		//--------------------------------
		public void Save()
		{
			// Every control is written back, including whichever of BccFunc and Endian is hidden,
			// so a hidden value keeps what its control last held.
			Port.Get( Ch );
			Protocol.Get( Ch );
			BccFunc.Get( Ch );
			Endian.Get( Ch );
			BaudRate.Get( Ch );
			DataBits.Get( Ch );
			StopBits.Get( Ch );
			Parity.Get( Ch );
			TimeOutTimer.Get( Ch );
			DelayTimer.Get( Ch );
		}

		//--------------------------------
		//プロトコル選択時
		//--------------------------------
		private void Protocol_Changed( object sender, System.EventArgs e )
		{
			// SelectedIndex is -1 when nothing is chosen; that falls to the default case and hides
			// both controls.
			Config( Protocol.Data.SelectedIndex );
		}

		//--------------------------------
		//プロトコル選択
		//--------------------------------
		public void Config( int PROTOCOL )
		{
			// Alrelia shows the BCC option, both Modbus variants show endian, and any other value,
			// including -1, hides both. The visibility follows the shown choice only while the
			// item order in PROTOCOL.List lines up with the ComSetFunction.PROTOCOL values.
			switch( PROTOCOL ){
				//Alrelia
				case ComSetFunction.PROTOCOL.ALRELIA:
				{
					BccFunc.Visible = true;
					Endian.Visible = false;
					break;
				}
				case ComSetFunction.PROTOCOL.MODBUS1:		//Modbus(RTU)
				case ComSetFunction.PROTOCOL.MODBUS2:		//Modbus(ASCII)
				{
					BccFunc.Visible = false;
					Endian.Visible = true;
					break;
				}
				default:
				{
					BccFunc.Visible = false;
					Endian.Visible = false;
					break;
				}
			}
		}
	}

	//##################################################################
	//クラス定義
	//##################################################################
	//--------------------------------
	//ファンクション設定
	//--------------------------------
	public class FUNCTION : GroupBox
	{
		/// <summary>
		/// Two caption columns, one for each block of four channels.
		/// </summary>
		private TITLE[]				Title =new TITLE[2];//PANNEL
		private System.Windows.Forms.Label[]		Channel;
		public  SETTING[]			Setting;			//CH個数分定義
		/// <summary>
		/// Header text for each channel column, picked by channel index.
		/// </summary>
		private string[]			Chno =new string[] { "CH1","CH2","CH3","CH4","CH5","CH6","CH7","CH8" };

		//--------------------------------
		//初期化
		//--------------------------------
		public FUNCTION()
		{
			int	r,c,w;
			int	CH;
			int	LINE;

			// CHSIZE sets how many channel columns are built here, and it is also the count that
			// Read and Save walk.
			CH					= ComSetFunction.COMSET.CHSIZE;

			// LINE counts channel slots for the caption loop: r=0 and r=4 give c=0 and 1, which
			// fills both Title entries at y=30 and y=250.
			LINE				= 8;

			BackColor			= SystemColors.Control;
			ForeColor			= Color.Blue;
			Text				= "Function Setting";
			Size				= new Size( 520, 445 );

			TabStop				= false;	//タブストップ禁止

			//PANNEL
            for (r=0;r<LINE;r+=4)
            {
				c				= r / 4;
				Title[c]		= new TITLE();
				Title[c].Location= new Point( 5, (( c ) * 220) + 30 );
				Controls.Add( Title[c] );
			}

			//CH名
			Channel				= new System.Windows.Forms.Label[CH];
			Setting				= new SETTING[CH];
			for( c = 0; c < CH; c++ ){
				// Example: channel c=5 gives w=1 and r=1, so its header sits at (185, 230) and its
				// SETTING at (185, 250). Columns are 110 pixels apart starting at x=75, just right
				// of the 70-wide TITLE placed at x=5.
				w				= c % 4;					//0 1 2 3 0 1 2 3
				r				= c / 4;					//0 0 0 0 1 1 1 1

				Channel[c]		= new System.Windows.Forms.Label();
				Channel[c].BackColor = Color.Transparent;
				Channel[c].ForeColor = SystemColors.ControlText;
				Channel[c].Location	= new Point( ( w * 110 ) + 75, (( r ) * 220) + 10 );
				Channel[c].AutoSize	= false;
				Channel[c].Size		= new Size( 100, 20 );
				Channel[c].TextAlign= ContentAlignment.MiddleCenter;
				Channel[c].Text		= Chno[c];
				Controls.Add( Channel[c] );

				// Each SETTING is bound to its channel index and sets its BCC/endian visibility
				// from stored data in its own constructor.
				Setting[c]			= new SETTING( c );
				Setting[c].Location	= new Point( ( w * 110 ) + 75, (( r ) * 220) + 30 );
				Controls.Add( Setting[c] );
			}
		}

		//--------------------------------
		//設定ファイル読み込む
		//--------------------------------
		public void Read()
		{
			int i;
			for( i = 0; i < ComSetFunction.COMSET.CHSIZE; i++ )
			{
				Setting[i].Read();
			}
		}

		//--------------------------------
		//設定ファイルセーブ
		//--------------------------------
		public void Save()
		{
			int i;
			for( i = 0; i < ComSetFunction.COMSET.CHSIZE; i++ )
			{
				Setting[i].Save();
			}
		}
	}

	//##########################################################
	//Bcc機能設定
	//CH個数分インスタンスする
	//##########################################################
	public class BCCFUNC : Control
	{
		public  ComboBox			Data;
		/// <summary>
		/// Index 0 is off and index 1 is on; the stored BccFunc value is used directly as this
		/// index, so a value outside -1..1 makes Set throw.
		/// </summary>
		public  string[]			List = { "off", "on" };

		//--------------------------------
		//初期化
		//--------------------------------
		public BCCFUNC()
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
			Data.SelectedIndex 	= ComSetFunction.COMSET.ComCh[CH].BccFunc.Data;
		}

		//--------------------------------
		//設定ファイルセーブ
		//--------------------------------
		public void Get( int CH )
		{
			ComSetFunction.COMSET.ComCh[CH].BccFunc.Save( Data.SelectedIndex );
		}
	}

	//#################################################################
	//クラス定義
	//ディレイタイマ
	//CH個数分インスタンスする
	//#################################################################
	public class DELAYTIMER : Control
	{
		public System.Windows.Forms.NumericUpDown		Data;
		public System.Windows.Forms.Label				Unit;
		/// <summary>
		/// Spin-box limits; assigning NumericUpDown.Value outside them throws
		/// ArgumentOutOfRangeException, so Set needs a stored delay in 0..9999.
		/// </summary>
		public int	Min = 0;
		public int	Max = 9999;

		//--------------------------------
		//初期化
		//--------------------------------
		public DELAYTIMER()
		{
			ForeColor	= SystemColors.ControlText;
			TabStop		= false;
			Size		= new Size( 110, 20 );

			//データ
			Data		= new System.Windows.Forms.NumericUpDown();

			// BeginInit and EndInit defer the range checks until both limits are set, so Maximum
			// and Minimum can be assigned in either order.
			Data.BeginInit();
			Data.TabStop= false;
			Data.TextAlign	= HorizontalAlignment.Right;
			Data.Maximum	= Max;
			Data.Minimum	= Min;
			Data.Location	= new Point( 0, 0 );
			Data.Size		= new Size( 70, 20 );
			Data.EndInit();

			Controls.Add( Data );

			//ラベル
			Unit		= new System.Windows.Forms.Label();
			Unit.TabStop= false;
			Unit.AutoSize	= true;
			// The unit text sits just right of the 70-wide spin box.
			Unit.Location	= new Point( 70, 4 );
			Unit.Text		= "msec";
			Controls.Add( Unit );
		}

		//--------------------------------
		//設定ファイル読み込む
		//--------------------------------
		public void Set( int CH )
		{
			Data.Value = System.Convert.ToDecimal( ComSetFunction.COMSET.ComCh[CH].DelayTimer.Data );
		}

		//--------------------------------
		//設定ファイルセーブ
		//--------------------------------
		public void Get( int CH )
		{
			// The 0..9999 limits keep the value well inside the int range for ToInt32.
			ComSetFunction.COMSET.ComCh[CH].DelayTimer.Save( System.Convert.ToInt32( Data.Value ) );
		}
	}

	//#################################################################
	//クラス定義
	//タイムアウトタイマ
	//CH個数分インスタンスする
	//#################################################################
	public class TIMEOUTTIMER : Control
	{
		public System.Windows.Forms.NumericUpDown		Data;
		public System.Windows.Forms.Label				Unit;
		/// <summary>
		/// Same 0..9999 range and rules as DELAYTIMER; a stored timeout outside this range makes
		/// Set throw.
		/// </summary>
		public int	Min = 0;
		public int	Max = 9999;

		//--------------------------------
		//初期化
		//--------------------------------
		public TIMEOUTTIMER()
		{
			ForeColor	= SystemColors.ControlText;
			TabStop		= false;
			Size		= new Size( 110, 20 );

			//データ
			Data		= new System.Windows.Forms.NumericUpDown();

			Data.BeginInit();
			Data.TabStop= false;
			Data.TextAlign	= HorizontalAlignment.Right;
			Data.Maximum	= Max;
			Data.Minimum	= Min;
			Data.Location	= new Point( 0, 0 );
			Data.Size		= new Size( 70, 20 );
			Data.EndInit();

			Controls.Add( Data );

			//ラベル
			Unit		= new System.Windows.Forms.Label();
			Unit.TabStop= false;
			Unit.Location = new Point( 70, 4 );
			Unit.AutoSize	= true;
			Unit.Text		= "msec";
			Controls.Add( Unit );
		}

		//--------------------------------
		//設定ファイル読み込む
		//--------------------------------
		public void Set( int CH )
		{
			Data.Value = System.Convert.ToDecimal( ComSetFunction.COMSET.ComCh[CH].TimeOutTimer.Data );
		}

		//--------------------------------
		//設定ファイルセーブ
		//--------------------------------
		public void Get( int CH )
		{
			ComSetFunction.COMSET.ComCh[CH].TimeOutTimer.Save( System.Convert.ToInt32( Data.Value ) );
		}
	}

	//##########################################################
	//プロトコル設定
	//CH個数分インスタンスする
	//##########################################################
	public class PROTOCOL : Control
	{
		public  ComboBox			Data;
		/// <summary>
		/// The list index is the stored protocol value, and SETTING.Config compares it with the
		/// ComSetFunction.PROTOCOL constants.
		/// </summary>
		public  string[]			List = { "Alrelia", "Modbus(RTU)", "Modbus(ASCII)", "ASCII+CR+LF", "ASCII+CR" };
		//--------------------------------
		//初期化
		//--------------------------------
		public PROTOCOL()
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
			// Changing SelectedIndex here raises SelectedIndexChanged, which SETTING handles to
			// update its BCC/endian slot.
			Data.SelectedIndex 	= ComSetFunction.COMSET.ComCh[CH].Protocol.Data;
		}

		//--------------------------------
		//設定ファイルセーブ
		//--------------------------------
		public void Get( int CH )
		{
			ComSetFunction.COMSET.ComCh[CH].Protocol.Save( Data.SelectedIndex );
		}
	}
}
