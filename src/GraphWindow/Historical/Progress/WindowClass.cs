/*
 * Builds a fixed-size, centered progress dialog in code, with a progress bar, a percentage label,
 * a message label and a Cancel button exposed as public fields for callers to update. The window
 * cannot be resized, maximized or minimized, and system move commands are swallowed in the message
 * loop so the user cannot drag it. No Click handler is attached to Cancel in this class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GraphWindow.Historical.Progress
{
	public class WindowClass : Form
	{

		private System.ComponentModel.IContainer components;
		private System.ComponentModel.ComponentResourceManager resources;
		/// <summary>
		/// The Win32 system-command message and the move command code it carries in WParam.
		/// </summary>
		private const int WM_SYSCOMMAND = 274;
		private const long SC_MOVE = 61456L;

		public WindowClass()
		{
			resources = new System.ComponentModel.ComponentResourceManager(typeof(WindowClass));
			this.SuspendLayout();
			Name = "WindowClass";
			Text = "ComSamp4";
			Icon = (Icon)resources.GetObject("$this.Icon");
			ClientSize = new Size(434, 120);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			Bar = new ProgressBar();
			Bar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Bar.Location = new Point(15, 55);
			Bar.Name = "Bar";
			Bar.Size = new Size(400, 20);
			Bar.TabIndex = 0;
			Controls.Add(Bar);
			Percent = new Label();
			Percent.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Percent.AutoSize = true;
			Percent.Location = new Point(393, 40);
			Percent.Name = "Percent";
			Percent.Size = new Size(37, 12);
			Percent.TabIndex = 3;
			Percent.Text = "";
			Controls.Add(Percent);
			Message = new Label();
			Message.AutoSize = true;
			Message.Location = new Point(15, 20);
			Message.Name = "Message";
			Message.Size = new Size(50, 12);
			Message.TabIndex = 4;
			Message.Text = "Message";
			Controls.Add(Message);
			Cancel = new Button();
			Cancel.Location = new Point(340, 85);
			Cancel.Name = "Cancel";
			Cancel.Size = new Size(70, 25);
			Cancel.TabIndex = 4;
			Cancel.Text = "Cancel";
			Controls.Add(Cancel);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override void WndProc(ref System.Windows.Forms.Message msg)
		{
			if (msg.Msg == WM_SYSCOMMAND)
			{
				// Windows uses the low four bits of WParam internally, so they are masked off
				// (65520 is 0xFFF0) before comparing with SC_MOVE.
				if ((msg.WParam.ToInt64() & 65520L) == SC_MOVE)
				{
					// Returning without calling the base procedure keeps the window from moving.
					msg.Result = IntPtr.Zero;
					return;
				}
			}
			base.WndProc(ref msg);
		}

		public ProgressBar Bar;
		public Label Message;
		public Label Percent;
		public Button Cancel;
	}
}
