/*
 * Builds a fixed-size, centered window that holds the log display panel above a Clear and a Close
 * button. Clear asks for confirmation through MsgBoxClass and empties the shared ERRLOG text only
 * when the answer is OK. The display panel then shows the empty text on its next timer tick. Close
 * just closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Tools;

namespace ErrLogFunction
{
	public class WindowClass : Form
	{
		private IContainer components = null;
        private ComponentResourceManager resources = null;

        private DisplayClass Display;

		private Button ClearButton;
		private Button CloseButton;

		MsgBoxClass MsgBox;
		string MESSAGE = "消去してもよろしいですか？";

		public WindowClass()
		{
            // The form icon is read from the resources embedded for WindowClass under the
            // "$this.Icon" key.
            resources = new ComponentResourceManager(typeof(WindowClass));

            // Layout is suspended while the controls are added and resumed once at the end without
            // forcing an immediate layout pass.
            SuspendLayout();
			AutoScaleDimensions = new SizeF(6F, 12F );
			AutoScaleMode = AutoScaleMode.Font;

			ClientSize = new Size(400, 600);

            FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = ( (System.Drawing.Icon)( resources.GetObject("$this.Icon") ) );

			MaximizeBox = false;
			MinimizeBox = false;
			this.Name = "WindowClass";
            Text = "ComSamp4";
            StartPosition = FormStartPosition.CenterScreen;

            // The 380×530 panel at (10, 20) ends at y = 550, which leaves room for the button row
            // at y = 565 inside the 400×600 client area.
            Display = new DisplayClass();
			Display.Location = new Point(10, 20);
			this.Controls.Add(Display);

			ClearButton = new Button();
			ClearButton.Location = new Point(200, 565);
			ClearButton.Name = "ClearClearButton";
			ClearButton.Size = new Size(85, 23);
			ClearButton.TabIndex = 2;
			ClearButton.TabStop = false;
			ClearButton.Text = "Clear";
			ClearButton.UseVisualStyleBackColor = true;
			ClearButton.Click += new EventHandler(ClearButton_Click);
			this.Controls.Add(ClearButton);

			CloseButton = new Button();
			CloseButton.Location = new Point(300, 565);
			CloseButton.Name = "CloseButton";
			CloseButton.Size = new Size(85, 23);
			CloseButton.TabIndex = 2;
			CloseButton.TabStop = false;
			CloseButton.Text = "Close";
			CloseButton.UseVisualStyleBackColor = true;
			CloseButton.Click += new EventHandler(CloseButton_Click);
			this.Controls.Add(CloseButton);

			MsgBox = new MsgBoxClass();

            ResumeLayout(false);
		}
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		private void ClearButton_Click(object sender, EventArgs e)
		{
			// Only an OK result clears the log; any other answer leaves it untouched.
			if (MsgBox.Question(MESSAGE) == DialogResult.OK)
			{
				ERRLOG.Clear();
			}
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
