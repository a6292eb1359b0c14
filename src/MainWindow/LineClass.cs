/*
 * One row of the send/receive grid for a single line index, with a check box, an editable send
 * text, and read-only labels for the send sum, received data, received sum and a status lamp.
 * Edits to the check box or the send text go straight into SETDATA.Lines[Line] and restart the
 * delayed backup save. Read pulls the latest receive results from MAINCNT. Pressing Enter or
 * double-clicking in the send box asks MAINCNT to send this line alone.
 */
using System.Drawing;
using System.Windows.Forms;

using AppData;
using Tools;
using MainCntFunction;
using SetDataFunction;

namespace MainWindow
{
    public class LineClass : Control
    {
        /// <summary>
        /// Index into SETDATA.Lines and the MAINCNT arrays; it also picks the check box caption
        /// from App.Number.
        /// </summary>
        public int Line;

        public CheckBox Switch;
        public TextBox  TxData;
        public Label    TxSum;
        public Label    RxData;
        public Label    RxSum;
        public Label    Lamp;

        /// <summary>
        /// Column widths and x positions in pixels, which SizeInfo recomputes on each Relocation.
        /// </summary>
        public int TxDataW;
        public int RxDataW;
        public int TxSumX;
        public int RxDataX;
        public int RxSumX;
        public int LampX;

        const int OFF = 0;
        const int ON  = 1;

        MsgBoxClass MsgBox;

        public LineClass(int LINE, int WIDTH)
        {
            Line = LINE;

            BackColor = System.Drawing.SystemColors.Control;
            ForeColor = System.Drawing.SystemColors.ControlText;
            Size = new Size(WIDTH, 16);
            Padding = new Padding(0);
            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TabStop = true;

            Switch = new CheckBox();
            Switch.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            Switch.TabStop = false;
            Switch.AutoSize = true;
            Switch.Font = App.USERFONT;
            Switch.Text = App.Number[LINE];
            Switch.CheckedChanged += new System.EventHandler(this.Switch_Changed);
            Controls.Add(Switch);

            TxData = new TextBox();
            TxData.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            TxData.TabStop = true;
            TxData.TabIndex = 0;
            TxData.AutoSize = false;
            TxData.Font = App.USERFONT;
            TxData.TextChanged += new System.EventHandler(Send_Changed);
            TxData.MouseDoubleClick += new MouseEventHandler(Mouse_DoubleClick);
            TxData.KeyDown += new KeyEventHandler(EnterKey_Down);
            Controls.Add(TxData);

            TxSum = new Label();
            TxSum.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            TxSum.TabStop = false;
            TxSum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            TxSum.BackColor = System.Drawing.SystemColors.Window;
            TxSum.AutoSize = false;
            TxSum.Font = App.USERFONT;
            TxSum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Controls.Add(TxSum);

            RxData = new Label();
            RxData.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            RxData.TabStop = false;
            RxData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            RxData.AutoSize = false;
            RxData.Font = App.USERFONT;
            RxData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            RxData.DoubleClick += new System.EventHandler(Mouse_DoubleClick);
            Controls.Add(RxData);

            RxSum = new Label();
            RxSum.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            RxSum.TabStop = false;
            RxSum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            RxSum.AutoSize = false;
            RxSum.Font = App.USERFONT;
            RxSum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Controls.Add(RxSum);

            Lamp = new Label();
            Lamp.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            Lamp.TabStop = false;
            Lamp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Lamp.BackColor = System.Drawing.Color.Transparent;
            Lamp.AutoSize = false;
            Controls.Add(Lamp);

            MsgBox = new MsgBoxClass();

            this.Relocation(WIDTH);
        }

        /// <summary>
        /// Only the child controls move; this control's own Size is set by the constructor alone
        /// and is left to the caller after that.
        /// </summary>
        public void Relocation(int WIDTH)
        {
            this.SizeInfo(WIDTH);

            Switch.Location = new Point(0, 0);
            TxData.Location = new Point(40, 0);
            TxData.Size = new Size(TxDataW, 16);
            TxSum.Location = new Point(TxSumX, 0);
            TxSum.Size = new Size(38, 16);
            RxData.Location = new Point(RxDataX, 0);
            RxData.Size = new Size(RxDataW, 16);
            RxSum.Location = new Point(RxSumX, 0);
            RxSum.Size = new Size(38, 16);
            Lamp.Location = new Point(LampX, 2);
            Lamp.Size = new Size(9, 9);
        }

        /// <summary>
        /// Example for WIDTH=490: TxDataW=122, TxSumX=163, RxDataX=208, RxSumX=414, LampX=456 and
        /// RxDataW=205. The send box gets a quarter of the width, the receive label fills the gap
        /// between the two 38-pixel sum columns, and the 9-pixel lamp ends at 465.
        /// </summary>
        void SizeInfo(int WIDTH)
        {
            TxDataW = WIDTH * 25 / 100;
            TxSumX  = TxDataW + 41;
            RxDataX = TxSumX + 45;
            RxSumX  = WIDTH  - 76;
            LampX   = RxSumX + 42;

            RxDataW = RxSumX - RxDataX - 1;
        }

        /// <summary>
        /// Copies this line's entries from MAINCNT, so new results appear only when it is called
        /// again.
        /// </summary>
        public void Read()
        {
            TxSum.Text = MAINCNT.TxSum[Line];
            RxData.Text = MAINCNT.RxData[Line];
            RxSum.Text = MAINCNT.RxSum[Line];
            Lamp.BackColor = MAINCNT.Lamp[Line];
        }

        /// <summary>
        /// Setting Checked to false and clearing the text raise CheckedChanged and TextChanged when
        /// the values actually change, so the stored SETDATA entry for this line is cleared too and
        /// a backup is armed.
        /// </summary>
        public void Clear_SendItem()
        {
            Switch.Checked = false;
            TxData.Clear();
            TxSum.Text = "";
        }

        /// <summary>
        /// Pushing the stored values into the controls raises the same change handlers, which write
        /// the same values back and restart the backup countdown.
        /// </summary>
        public void Update_SendItem()
        {
            if (SETDATA.Lines[Line].Switch.Data == SWITCH.ON) {
                Switch.Checked = true;
            }
            else {
                Switch.Checked = false;
            }
            TxData.Text = SETDATA.Lines[Line].TxData.Text;
        }

        public void Clear_ReceiveItem()
        {
            RxData.Text = "";
            RxSum.Text = "";
            Lamp.BackColor = Color.Transparent;
        }

        public void Update_TxData()
        {
            TxData.Text = SETDATA.Lines[Line].TxData.Text;
        }

        /// <summary>
        /// This MouseEventHandler overload serves the send box; the EventArgs overload below serves
        /// the receive label.
        /// </summary>
        void Mouse_DoubleClick(object SENDER, MouseEventArgs e)
        {
            MAINCNT.OneLine(Line);
        }

        /// <summary>
        /// Only Return triggers a send; other keys reach the text box as usual.
        /// </summary>
        void EnterKey_Down(object SENDER, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) {
                MAINCNT.OneLine(Line);
            }
        }

        /// <summary>
        /// The check state is stored as 1 or 0, which match SWITCH.ON and SWITCH.OFF, and then the
        /// backup countdown is restarted.
        /// </summary>
        void Switch_Changed(object SENDER, System.EventArgs e)
        {
            int Data;

            if (Switch.Checked) {
                Data = ON;
            }
            else {
                Data = OFF;
            }
            SETDATA.Lines[Line].Switch.Save(Data);

            SETDATA.BackUp_T_Set();
        }

        /// <summary>
        /// Runs on every text change, so each keystroke is saved into SETDATA, while the backup
        /// file is written only once edits pause.
        /// </summary>
        void Send_Changed(object SENDER, System.EventArgs e)
        {
            SETDATA.Lines[Line].TxData.Save(TxData.Text);
            SETDATA.BackUp_T_Set();
        }

        /// <summary>
        /// Copies the received text to the clipboard and then reports it through MsgBox; an empty
        /// receive label does nothing.
        /// </summary>
        void Mouse_DoubleClick(object SENDER, System.EventArgs e)
        {
            if (RxData.Text != "") {
                Clipboard.SetData(DataFormats.Text, RxData.Text);
                MsgBox.Clipboard(RxData.Text);
            }
        }
    }
}
