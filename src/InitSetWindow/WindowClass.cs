/*
 * Shows the modal settings dialog with the display, logging and feature groups and an OK button.
 * PopUp fills the controls from INITSET, shows the form, and only when the result is OK copies the
 * control values into INITSET and writes the file. The OK button asks for confirmation and closes
 * the form with the answer as its result, so any answer other than OK leaves both INITSET and the
 * file unchanged, as does closing the window.
 */
using InitSetFunction;
using InitSetWindow.Disp;
using InitSetWindow.Log;
using System;
using System.Drawing;
using System.Windows.Forms;
using Tools;

namespace InitSetWindow
{
    public class WindowClass : Form
    {
        private System.ComponentModel.IContainer components;
        private System.ComponentModel.ComponentResourceManager resources;
        private DispGroupClass Disp;
        private LogGroupClass Log;
        private InitSetWindow.Exp.ExpGroupClass Exp;
        private Button Ok_Button;
        private MsgBoxClass MsgBox;
        private string Message = "設定を変更してもよろしいですか？";

        public WindowClass()
        {
            resources = new System.ComponentModel.ComponentResourceManager(typeof(WindowClass));
            SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(497, 206);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WindowClass";
            Text = "ComSamp4";
            StartPosition = FormStartPosition.CenterScreen;
            Disp = new DispGroupClass();
            Disp.Location = new Point(11, 23);
            Controls.Add(Disp);
            Log = new LogGroupClass();
            Log.Location = new Point(253, 23);
            Controls.Add(Log);
            Exp = new InitSetWindow.Exp.ExpGroupClass();
            Exp.Location = new Point(11, 110);
            Controls.Add(Exp);
            Ok_Button = new Button();
            Ok_Button.Location = new Point(367, 148);
            Ok_Button.Name = "Ok_Button";
            Ok_Button.Size = new Size(85, 23);
            Ok_Button.TabIndex = 2;
            Ok_Button.TabStop = false;
            Ok_Button.Text = "OK";
            Ok_Button.UseVisualStyleBackColor = true;
            Ok_Button.Click += Ok_Button_Click;
            Controls.Add(Ok_Button);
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

        public DialogResult PopUp()
        {
            // Reading before ShowDialog makes the controls show the current settings each time the
            // dialog opens, even after an earlier cancel left edited values in them.
            Read();
            DialogResult DLG = ShowDialog();
            if (DLG == DialogResult.OK)
            {
                // Save must come before FileSave, because INITSET.Save writes out whatever values
                // INITSET holds at that moment.
                Save();
                FileSave() ;
            }
            return DLG;
        }

        public void Read()
        {
            Disp.Read();
            Log.Read();
            Exp.Read();
        }

        public void Save()
        {
            Disp.Save();
            Log.Save();
            Exp.Save();
        }

        public void FileSave()
        {
            INITSET.Save();
        }

        private void Ok_Button_Click(object sender, EventArgs e)
        {
            Activate();
            // The answer becomes the dialog's result, and PopUp tests it for OK after ShowDialog
            // returns.
            DialogResult = MsgBox.Question(Message);
            Close();
        }
    }
}
