/*
 * The header row above the line rows, holding the "Send" and "Receive" captions, a Clear button
 * for each side, captions for the two checksum columns and a "Status" caption over the lamps.
 * SizeInfo uses the same arithmetic as LineClass, so the captions sit over the matching columns of
 * every row. Read sets the checksum captions from the gateway option and from the protocol of
 * communication channel 0.
 */
using System.Drawing;
using System.Windows.Forms;

using AppData;
using ComSetFunction;
using InitSetFunction;
using MainCntFunction;

namespace MainWindow
{
    public class TitleClass : Control
    {
        public Label Status;

        public Label TxData;
        public Button TxClear;
        public Label TxSum;
        public Label RxData;
        public Button RxClear;
        public Label RxSum;

        const string BCCTEXT = "BCC";
        const string CRCTEXT = "CRC";
        const string LRCTEXT = "LRC";

        /// <summary>
        /// Pixel positions recomputed from the control's current width; here TxDataW only feeds
        /// TxSumX.
        /// </summary>
        int TxDataW;
        int TxSumX;
        int RxDataX;
        int RxClearX;
        int RxSumX;
        int LampX;

        public TitleClass()
        {
            BackColor = System.Drawing.SystemColors.Control;
            ForeColor = System.Drawing.SystemColors.ControlText;
            Size = new Size(490, 25);
            Padding = new Padding(0);
            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TabStop = false;

            TxData = new Label();
            TxData.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            TxData.AutoSize = false;
            TxData.Size = new Size(30, 16);
            TxData.Text = "Send";
            TxData.ForeColor = System.Drawing.SystemColors.ControlText;
            TxData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Controls.Add(TxData);

            // No Click handler is attached to either Clear button in this class.
            TxClear = new Button();
            TxClear.Size = new Size(50, 25);
            TxClear.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            TxClear.Text = "Clear";
            TxClear.UseVisualStyleBackColor = true;
            TxClear.ForeColor = System.Drawing.SystemColors.ControlText;
            Controls.Add(TxClear);

            TxSum = new Label();
            TxSum.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            TxSum.Padding = new Padding(0);
            TxSum.AutoSize = false;
            TxSum.Size = new Size(38, 16);
            // BCC is only the first caption; Read replaces it.
            TxSum.Text = BCCTEXT;
            TxSum.ForeColor = System.Drawing.SystemColors.ControlText;
            TxSum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Controls.Add(TxSum);

            RxData = new Label();
            RxData.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            RxData.AutoSize = false;
            RxData.Size = new Size(46, 16);
            RxData.Text = "Receive";
            RxData.ForeColor = System.Drawing.SystemColors.ControlText;
            RxData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Controls.Add(RxData);

            RxClear = new Button();
            RxClear.Size = new Size(50, 25);
            RxClear.Text = "Clear";
            RxClear.UseVisualStyleBackColor = true;
            RxClear.ForeColor = System.Drawing.SystemColors.ControlText;
            Controls.Add(RxClear);

            RxSum = new Label();
            RxSum.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            RxSum.Padding = new Padding(0);
            RxSum.AutoSize = false;
            RxSum.Size = new Size(38, 16);
            RxSum.Text = BCCTEXT;
            RxSum.ForeColor = System.Drawing.SystemColors.ControlText;
            RxSum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Controls.Add(RxSum);

            Status = new Label();
            Status.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            Status.Padding = new Padding(0);
            Status.AutoSize = false;
            Status.Size = new Size(40, 16);
            Status.Text = "Status";
            Status.ForeColor = System.Drawing.SystemColors.ControlText;
            Status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Controls.Add(Status);

            this.Relocation();
        }

        /// <summary>
        /// Unlike LineClass.Relocation, this takes no width and reads Size.Width instead, so the
        /// control must be resized before this is called.
        /// </summary>
        public void Relocation()
        {
            this.SizeInfo();

            // Captions are 16 px high at y=8, so they end at y=24 in the 25-pixel strip, while the
            // Clear buttons fill the strip from y=0.
            TxData.Location = new Point(40, 8);
            TxClear.Location = new Point(70, 0);
            TxSum.Location = new Point(TxSumX, 8);
            RxData.Location = new Point(RxDataX, 8);
            RxClear.Location = new Point(RxClearX, 0);
            RxSum.Location = new Point(RxSumX, 8);
            Status.Location = new Point(LampX, 8);
        }

        /// <summary>
        /// Example at the constructed width of 490: TxSumX=163, RxDataX=208, RxClearX=253,
        /// RxSumX=414 and LampX=454. These match the LineClass columns, except that Status starts
        /// at 454, two pixels left of the lamp column at 456.
        /// </summary>
        void SizeInfo()
        {
            int WIDTH = Size.Width;

            TxDataW = WIDTH * 25 / 100;
            TxSumX  = TxDataW + 41;
            RxDataX = TxSumX + 45;
            RxClearX = RxDataX + 45;
            RxSumX  = WIDTH - 76;
            LampX   = RxSumX + 40;
        }

        /// <summary>
        /// With the gateway off, the captions name the checksum for the protocol: BCC for ALRELIA,
        /// CRC for MODBUS1, LRC for MODBUS2, and blank for any other value. With the gateway on,
        /// both read "Check" whatever the protocol.
        /// </summary>
        public void Read()
        {
            if (INITSET.Exp.GateWay.Data == GATEWAY_FUNCTION.OFF) {
                // Only ComCh[0] is consulted.
                switch (COMSET.ComCh[0].Protocol.Data) {
                    case PROTOCOL.ALRELIA:
                        TxSum.Text = BCCTEXT;
                        RxSum.Text = BCCTEXT;
                        break;
                    case PROTOCOL.MODBUS1:
                        TxSum.Text = CRCTEXT;
                        RxSum.Text = CRCTEXT;
                        break;
                    case PROTOCOL.MODBUS2:
                        TxSum.Text = LRCTEXT;
                        RxSum.Text = LRCTEXT;
                        break;
                    default:
                        TxSum.Text = "";
                        RxSum.Text = "";
                        break;
                }
            }
            else {
                TxSum.Text = "Check";
                RxSum.Text = "Check";
            }
        }
    }
}
