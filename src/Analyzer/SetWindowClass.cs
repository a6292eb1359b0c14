/*
 * A settings dialog that shows values held in the static ANALYZERSET store and writes edited
 * values back to it. Read copies stored values into each editor through its Set method, and Save
 * writes them back through each Get method, so Read must run before the form is shown for the
 * editors to show current settings. The OK button asks a confirmation question and leaves the
 * answer in DialogResult for whoever opened the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Tools;
using Analyzer.Set;

namespace Analyzer
{
	/// <summary>
	/// The label spans x 0 to 49 and the spinner starts at x 51 with width 100, so together they
	/// fit the 151-pixel control width.
	/// </summary>
	public class ColumnClass : Control
	{
		public Label			Title;
		public NumericUpDown	Data;

		public ColumnClass()
		{
			Size					= new Size( 151 , 25 );

			Title					= new Label();
			Title.TabStop			= false;
			Title.Location			= new Point( 0 , 0 );
			Title.AutoSize			= false;
			Title.Size				= new Size( 50 , 25 );
			Title.TextAlign			= ContentAlignment.MiddleLeft;
			Title.Text				= "文字数";
			Controls.Add( Title );

			Data					= new NumericUpDown();
			( ( ISupportInitialize )( Data ) ).BeginInit();
			Data.TabStop			= false;
			Data.TextAlign			= HorizontalAlignment.Right;
			// The spinner's bounds come from the store, so stored and edited values share one
			// permitted range.
			Data.Maximum			= ANALYZERSET.Column.Max;
			Data.Minimum			= ANALYZERSET.Column.Min;
			Data.Location			= new Point( 51 , 0 );
			Data.Size				= new Size( 100 , 25 );
			( ( ISupportInitialize )( Data ) ).EndInit();
			Controls.Add( Data );
		}

		/// <summary>
		/// NumericUpDown throws ArgumentOutOfRangeException when Value falls outside
		/// Minimum..Maximum, so the stored value must lie within the store's own bounds.
		/// </summary>
		public void Set()
		{
			Data.Value				= Convert.ToDecimal( ANALYZERSET.Column.Data );
		}

		public void Get()
		{
			// The spinner keeps its default of zero decimal places, so converting Value to int
			// yields the whole number shown.
			ANALYZERSET.Column.Save( Convert.ToInt32( Data.Value ) );
		}
	}

	/// <summary>
	/// Uses the same label-plus-spinner layout as ColumnClass but is bound to the Row entry of the
	/// store.
	/// </summary>
	public class RowClass : Control
	{
		public Label			Title;
		public NumericUpDown	Data;

		public RowClass()
		{
			Size					= new Size( 151 , 25 );

			Title					= new Label();
			Title.TabStop			= false;
			Title.Location			= new Point( 0 , 0 );
			Title.AutoSize			= false;
			Title.Size				= new Size( 50 , 25 );
			Title.TextAlign			= ContentAlignment.MiddleLeft;
			Title.Text				= "行数";
			Controls.Add( Title );

			Data					= new NumericUpDown();
			( ( ISupportInitialize )( Data ) ).BeginInit();
			Data.TabStop			= false;
			Data.TextAlign			= HorizontalAlignment.Right;
			Data.Maximum			= ANALYZERSET.Row.Max;
			Data.Minimum			= ANALYZERSET.Row.Min;
			Data.Location			= new Point( 51 , 0 );
			Data.Size				= new Size( 100 , 25 );
			( ( ISupportInitialize )( Data ) ).EndInit();
			Controls.Add( Data );
		}

		public void Set()
		{
			Data.Value				= Convert.ToDecimal( ANALYZERSET.Row.Data );
		}

		public void Get()
		{
			ANALYZERSET.Row.Save( Convert.ToInt32( Data.Value ) );
		}
	}

	public class SetWindowClass : Form
	{
		private IContainer components;
		private System.ComponentModel.ComponentResourceManager resources;

		public RowClass					Row;
		public ColumnClass				Column;
		public ScrDirClass				ScrDir;
		public DrawTimeClass			DrawTime;
		public IntervalTimeClass		IntervalTime;
		public Button					OkButton;
		private MsgBoxClass				MsgBox;

		protected override void
		Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private string MESSAGE	= "設定を変更してもよろしいですか？";

		/// <summary>
		/// Editors are stacked at y 10, 35, 60 and 85, one 25-pixel control height apart.
		/// IntervalTime starts a second column at x 200. SuspendLayout defers layout until every
		/// control is added.
		/// </summary>
		public SetWindowClass()
		{
			resources		= new System.ComponentModel.ComponentResourceManager( typeof( SetWindowClass ) );
			SuspendLayout();
			StartPosition	= FormStartPosition.CenterScreen;
			AutoScaleDimensions	= new SizeF( 6F , 12F );
			AutoScaleMode	= AutoScaleMode.Font;
			FormBorderStyle	= FormBorderStyle.FixedSingle;
			MaximizeBox		= false;
			MinimizeBox		= false;
			ClientSize		= new Size( 380 , 150 );
			Icon			= ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
			Name			= "SetWindow";
			Text			= "ComSamp4";

			Row				= new RowClass();
			Row.Location	= new Point( 20 , 10 );
			this.Controls.Add( Row );

			Column			= new ColumnClass();
			Column.Location	= new Point( 20 , 35 );
			this.Controls.Add( Column );

			ScrDir			= new ScrDirClass();
			ScrDir.Location	= new Point( 20 , 60 );
			this.Controls.Add( ScrDir );

			DrawTime		= new DrawTimeClass();
			DrawTime.Location = new Point( 20 , 85 );
			this.Controls.Add( DrawTime );

			IntervalTime	= new IntervalTimeClass();
			IntervalTime.Location = new Point( 200 , 10 );
			this.Controls.Add( IntervalTime );
			
			OkButton		= new Button();
			OkButton.Location = new Point( 275 , 100 );
			OkButton.Size	= new Size( 75 , 23 );
			OkButton.Text	= "OK";
			OkButton.UseVisualStyleBackColor = true;
			OkButton.Click	+= new EventHandler( OkButton_Click );
			this.Controls.Add( OkButton );

			MsgBox			= new MsgBoxClass();

			ResumeLayout(		false );
			PerformLayout();
		}

		/// <summary>
		/// Each call overwrites what is shown in that editor. Any edits not yet passed to Save are
		/// lost.
		/// </summary>
		public void
		Read()
		{
			Row.Set();
			Column.Set();
			ScrDir.Set();
			DrawTime.Set();
			IntervalTime.Set();
		}

		public void
		Save()
		{
			Row.Get();
			Column.Get();
			ScrDir.Get();
			DrawTime.Get();
			IntervalTime.Get();
		}

		/// <summary>
		/// Activate brings the form to the front before the question is asked. Whatever
		/// MsgBox.Question returns becomes the form's DialogResult, and that value is what a caller
		/// using ShowDialog receives.
		/// </summary>
		private void OkButton_Click( object sender , EventArgs e )
		{
			Activate();
			DialogResult	= MsgBox.Question( MESSAGE );
			Close();
		}
	}
}
