/*
 * Builds the fixed-size communication settings dialog from a hardware group, a software group and
 * an OK button. PopUp enables the groups only while MAINCNT.Mode is WAIT and calls Read on both
 * groups. It then shows the dialog modally. If the result is OK, it calls Save on each group and
 * then COMSET.Save to write the file. In any other mode the OK button only closes the dialog, so
 * nothing is saved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Tools;
using ComSetFunction;
using ComSetWindow.Hard;
using ComSetWindow.Soft;

namespace ComSetWindow
{
    public class WindowClass : Form
    {
        /* コンポーネント */
        private IContainer components;
        private System.ComponentModel.ComponentResourceManager resources;
        private SOFTGROUP Soft;
        private HARDGROUP Hard;
        private Button Ok_Button;
        private MsgBoxClass MsgBox;
        /// <summary>
        /// The confirmation question asks whether the settings should be changed.
        /// </summary>
        private string MESSAGE = "設定を変更してもよろしいですか？";

        public WindowClass()
        {
            resources = new System.ComponentModel.ComponentResourceManager(typeof(WindowClass));
            SuspendLayout();

            /*** ウインドウ作成 ***/
            Text = "ComSamp4";
            ClientSize = new System.Drawing.Size(496, 229);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WindowClass";
            StartPosition = FormStartPosition.CenterScreen;

            /* ｺﾝﾎﾟｰﾈﾝﾄ生成 */
            Soft = new SOFTGROUP();
            Soft.Location = new Point(253, 23);
            Controls.Add(Soft);
            Hard = new HARDGROUP();
            Hard.Location = new Point(11, 23);
            Controls.Add(Hard);

            /* ＯＫボタン */
            Ok_Button = new Button();
            Ok_Button.Location = new Point(376, 194);
            Ok_Button.Name = "Ok_Button";
            Ok_Button.Size = new Size(85, 23);
            Ok_Button.TabIndex = 2;
            Ok_Button.TabStop = false;
            Ok_Button.Text = "OK";
            Ok_Button.UseVisualStyleBackColor = true;
            Ok_Button.Click += new EventHandler(Ok_Button_Click);
            Controls.Add(Ok_Button);

            MsgBox = new MsgBoxClass();
            ResumeLayout(false);
        }
        protected override void Dispose(Boolean DISPOSING)
        {
            if ((DISPOSING == true) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(DISPOSING);
        }
        /// <summary>
        /// Read runs before every ShowDialog, and Save and FileSave run only after an OK result, so
        /// a cancelled or closed dialog does not reach COMSET.Save.
        /// </summary>
        public DialogResult PopUp()
        {
            
            // リアルモードのみ通信設定変更可能
            if (MainCntFunction.MAINCNT.Mode == SENDMODE.WAIT)
            {
                Soft.Enabled = true;
                Hard.Enabled = true;
            }
            else
            {
                Soft.Enabled = false;
                Hard.Enabled = false;
            }
            Read();
            DialogResult Result = ShowDialog();
            
            if (Result == DialogResult.OK)
            {
                Save();
                // Writes the whole of COMSET, not only the values this dialog edits.
                FileSave();
            }
            return Result;
        }
        private void Read()
        {
            Hard.Read();
            Soft.Read();
        }
        private void Save()
        {
            Hard.Save();
            Soft.Save();
        }
        public void FileSave()
        {
            COMSET.Save();
        }
        private void Ok_Button_Click(Object sender,EventArgs e)
        {
            Activate();
            if (MainCntFunction.MAINCNT.Mode == SENDMODE.WAIT)
            {
                // Only in WAIT mode does the answer become DialogResult, and PopUp saves only when
                // it is OK.
                DialogResult = MsgBox.Question(MESSAGE);
            }

            // In WAIT mode the DialogResult set above is kept; in other modes Close on a modal
            // form leaves it as Cancel.
            Close();
        }
    }
}
