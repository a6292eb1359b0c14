/*
 * Modal dialog for the real-time graph settings, built from the RealTime group classes. The lines
 * group sits on the left, and the X axis, Y1 axis, Y2 axis and other-option groups are stacked
 * down the right. PopUp loads every group from REALTIMESET and shows the dialog; on an OK result
 * it copies the groups back and writes the settings file. The OK button asks for confirmation and
 * its answer becomes the dialog result, so declining leaves the settings untouched.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using GraphSetFunction.RealTime;
using GraphSetWindow.RealTime;
using Tools;

namespace GraphSetWindow
{
	/// <summary>Fromを作る</summary>
	public class RealTimeSet : Form
	{
		private IContainer components;
		private ComponentResourceManager resources;

		private LinesGroupClass LinesGroup;
		private AxisXGroupClass AxisXGroup;
		private AxisY1GroupClass AxisY1Group;
		private AxisY2GroupClass AxisY2Group;
		private OthersGroupClass OthersGroup;

		private OkButtonClass OkButton;

		private MsgBoxClass MsgBox;
		private string MESSAGE = "設定を変更してもよろしいですか？";

		public RealTimeSet() {
			resources = new ComponentResourceManager(typeof(RealTimeSet));
			SuspendLayout();
			Text = "ComSamp4";
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (Icon)resources.GetObject("$this.Icon");
			ClientSize = new Size(680, 510);
			BackColor = SystemColors.Control;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "WindowClass";
			StartPosition = FormStartPosition.CenterScreen;

			LinesGroup = new LinesGroupClass();
			LinesGroup.Location = new Point(5, 0);
			Controls.Add(LinesGroup);

			AxisXGroup = new AxisXGroupClass();
			AxisXGroup.Location = new Point(500, 0);
			Controls.Add(AxisXGroup);

			// The axis groups are 125 px tall, so stepping down by 130 px leaves a 5 px gap
			// between them.
			AxisY1Group = new AxisY1GroupClass();
			AxisY1Group.Location = new Point(500, 130);
			Controls.Add(AxisY1Group);

			AxisY2Group = new AxisY2GroupClass();
			AxisY2Group.Location = new Point(500, 260);
			Controls.Add(AxisY2Group);

			OthersGroup = new OthersGroupClass();
			OthersGroup.Location = new Point(500, 390);
			Controls.Add(OthersGroup);

			OkButton = new OkButtonClass();
			OkButton.Location = new Point(570, 470);
			OkButton.Click += new EventHandler(OkButton_Click);
			Controls.Add(OkButton);

			ResumeLayout(false);

			MsgBox = new MsgBoxClass();

		}

		protected override void Dispose(bool disposing) { if (disposing && (components != null)) { components.Dispose(); } base.Dispose(disposing); }

		public DialogResult PopUp() {
			// Reading just before showing replaces what the controls show with the stored values,
			// which drops edits left over from an earlier cancelled showing.
			Read();
			DialogResult RESULT = ShowDialog();
			if(RESULT == DialogResult.OK) {
				Save();
				FileSave();
			}
			return RESULT;
		}

		public void Reconstruction() { LinesGroup.Reconstruction(); }
		public void Read() {
			LinesGroup.Read();
			AxisXGroup.Read();
			AxisY1Group.Read();
			AxisY2Group.Read();
			OthersGroup.Read();
		}
		public void Save() {
			LinesGroup.Save();
			AxisXGroup.Save();
			AxisY1Group.Save();
			AxisY2Group.Save();
			OthersGroup.Save();
		}
		/// <summary>
		/// Writes the whole REALTIMESET to disk, so call it only after Save has moved the control
		/// values into it.
		/// </summary>
		public void FileSave() { REALTIMESET.Save(); }
		private void OkButton_Click(object sender, EventArgs e) { Activate(); DialogResult = MsgBox.Question(MESSAGE); Close(); }
	}
}
