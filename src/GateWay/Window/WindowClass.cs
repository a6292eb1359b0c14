/*
 * The gateway settings dialog stacks the channel-selection box, the per-channel function box and
 * the common box, and PopUp runs one edit session. PopUp enables editing only in mode 0, fills all
 * boxes from the shared settings, and shows the form modally. On an OK result it copies the
 * controls back and writes the settings file. Reset rebuilds only the channel-selection box, so
 * its rows follow the current line count.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System;

using Tools;
using AppData;

namespace GateWay.Window
{
    //#####################################################################
    //クラス定義
    //#####################################################################
	public class WindowClass : Form
	{
		private System.ComponentModel.IContainer components;
		private System.ComponentModel.ComponentResourceManager resources;
		private System.Windows.Forms.Button Ok_Button;      //ＯＫボタン

		public	SELECTING	          Selecting;			//チャンネル選択
		public	FUNCTION	          Function;			    //機能設定
		public	COMMON		          Common;				//共通設定
        private MsgBoxClass           MsgBox;
        /// <summary>
        /// Confirmation text passed to MsgBox.Question when OK is pressed in mode 0.
        /// </summary>
        private string MESSAGE = "設定を変更してもよろしいですか？";
 
		//------------------------------
		//初期化
		//------------------------------
		public WindowClass()
		{
			resources = new ComponentResourceManager( typeof( WindowClass ) );

			SuspendLayout();

			//親フォーム
			ClientSize	= new System.Drawing.Size( 830, 550 );
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			Icon		= (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) );
			Name		= "WindowClass";
			Text		= "ComSamp4";
			MaximizeBox	= false;
			MinimizeBox	= false;
			StartPosition = FormStartPosition.CenterScreen;

			//チャンネル選択
			Selecting   = new SELECTING();
			Selecting.Location = new Point( 10, 0 );
			Controls.Add( Selecting );

			//ファンクション設定
			Function	= new FUNCTION();
			Function.Location = new Point( 300, 0 );
			Controls.Add( Function );

			//共通設定
			Common		= new COMMON();
			Common.Location = new Point( 300, 450 );
			Controls.Add( Common );

			//ＯＫボタン
			Ok_Button = new System.Windows.Forms.Button();
			Ok_Button.Location = new System.Drawing.Point( 700, 510 );
			Ok_Button.Name = "Ok_Button";
			Ok_Button.Size = new System.Drawing.Size( 85, 23 );
			Ok_Button.TabIndex = 2;
			Ok_Button.TabStop = false;
			Ok_Button.Text = "OK";
			Ok_Button.UseVisualStyleBackColor = true;
			Ok_Button.Click += new System.EventHandler( this.Ok_Button_Click );
			Controls.Add( Ok_Button );

            MsgBox = new MsgBoxClass();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		//------------------------------
		//設定内容を再読込
		//------------------------------
		public void Reset()
		{
			// Disposing the old box also removes it from the form's Controls, so the new box added
			// below does not stack on top of it.
			if( Selecting != null ){
				//チャンネル選択
				Selecting.Dispose();
				Selecting = null;
			}
			Selecting   = new SELECTING();
			Selecting.Location = new Point( 10, 0 );
			Controls.Add( Selecting );
		}

		//------------------------------
		//処理
		//------------------------------
		public DialogResult PopUp()
		{
			// In any mode other than 0 the boxes are read-only, and the OK handler never sets an
			// OK result, so nothing is saved.
			if( MainCntFunction.MAINCNT.Mode == 0 ){
				Selecting.Enabled = true;
				Function.Enabled  = true;
				Common.Enabled    = true;
			}
			else{
				Selecting.Enabled = false;
				Function.Enabled  = false;
				Common.Enabled    = false;
			}

			Read();
			DialogResult ret = ShowDialog();

			if( ret == DialogResult.OK )
			{
				// Save fills the in-memory ComSetFunction.COMSET values and FileSave then writes
				// them out, so Save has to run first.
				Save();
				FileSave();
			}

			return ret;
		}

		//------------------------------
		//設定ファイル読み込む
		//------------------------------
		private void Read()
		{
			Selecting.Read();
			Function.Read();
			Common.Read();
		}

		//------------------------------
		//設定ファイルセーブ
		//------------------------------
		private void Save()
		{
			Selecting.Save();
			Function.Save();
			Common.Save();
		}

        //------------------------------
        //設定ファイル書き込む
        //------------------------------
		public void FileSave()
		{
			ComSetFunction.COMSET.Save();
		}

		//------------------------------
        //ＯＫボタン
		//------------------------------
		private void Ok_Button_Click( object sender, EventArgs e )
		{
			//一回現在のフォームをアクティブにする
			Activate();

			//運転中しないメッセージを表示
			if( MainCntFunction.MAINCNT.Mode == 0 ){
                // Setting DialogResult on a modal form ends ShowDialog with that answer; only an
                // OK answer makes PopUp save.
                DialogResult = MsgBox.Question( in MESSAGE );
            }

			// If no DialogResult was set, closing a modal form reports Cancel, which PopUp treats
			// as no change.
			Close();
		}
	}
}
