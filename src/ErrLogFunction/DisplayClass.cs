/*
 * Shows the shared ERRLOG text in a scrolling bordered panel. A Windows Forms timer copies it into
 * an auto-sized label every 100 ms, so saved messages appear without any notification call. The
 * timer is disposed along with the panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ErrLogFunction
{
	public class DisplayClass : Panel
	{
		Label Data;

		Timer IntTimer;

		public DisplayClass()
		{
			BorderStyle = BorderStyle.Fixed3D;
			this.Size = new Size(380, 530);
			this.Name = "Display";
			this.AutoScroll = true;
			Data = new Label();
			Data.Location = new Point(0, 0);
			Data.AutoSize = true;
			this.Controls.Add(Data);

			IntTimer = new Timer();
			IntTimer.Interval = 100;
			IntTimer.Tick += new EventHandler(IntTimer_Handler);
			IntTimer.Enabled = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				IntTimer.Dispose();
			}
			base.Dispose(disposing);
		}

		private void IntTimer_Handler(object sender, EventArgs e)
		{
			Data.Text = ERRLOG.Data;
		}
	}
}
