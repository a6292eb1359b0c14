/*
 * Builds the protocol and timing settings panel and moves its values between the controls and
 * ComSetFunction.COMSET. Each row pairs a caption with either a dropdown, whose selected index is
 * the stored value, or a numeric box holding a whole number of milliseconds. SOFTGROUP stacks the
 * rows and passes Read and Save to each row's Set and Get. It also listens to the protocol
 * dropdown to decide which of the Bcc and Endian rows to show, since both sit at the same spot.
 * Every row uses channel 0, except the interval timer, which reads and writes COMSET.Common.
 */
using System;
using System.Windows.Forms;

namespace ComSetWindow.Soft
{
    /// <summary>
    /// Unlike the other dropdown rows, its entries come from channel 0's Endian.List at
    /// construction, so the stored index used by Set must fall inside that list.
    /// </summary>
    public class ENDIAN : Control
    {
        public Label Title;
        public ComboBox Data;

        public ENDIAN()
        {
            TabStop = false;
            Size = new System.Drawing.Size(212, 20);
            ForeColor = System.Drawing.SystemColors.ControlText;

            Title = new Label();
            Title.TabStop = false;
            Title.Location = new System.Drawing.Point(0, 4);
            Title.AutoSize = true;
            Title.Text = "Endian";
            Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            Controls.Add(Title);

            Data = new ComboBox();
            Data.TabStop = false;
            Data.DropDownStyle = ComboBoxStyle.DropDownList;
            Data.FormattingEnabled = true;
            Data.Location = new System.Drawing.Point(90, 0);
            Data.Size = new System.Drawing.Size(120, 20);
            Data.Items.AddRange(ComSetFunction.COMSET.ComCh[0].Endian.List);

            Controls.Add(Data);
        }

        public void Set()
        {
            Data.SelectedIndex = ComSetFunction.COMSET.ComCh[0].Endian.Data;
        }

        public void Get()
        {
            ComSetFunction.COMSET.ComCh[0].Endian.Save(Data.SelectedIndex);
        }
    }

    /// <summary>
    /// Index 0 shows "off" and 1 shows "on". A stored value outside -1..1 makes Set throw.
    /// </summary>
    public class BCCFUNC : Control
    {
        public Label Title;
        public ComboBox Data;

        public string[] List = { "off", "on" };

        public BCCFUNC()
        {
            TabStop = false;
            Size = new System.Drawing.Size(212, 20);
            ForeColor = System.Drawing.SystemColors.ControlText;

            Title = new Label();
            Title.TabStop = false;
            Title.Location = new System.Drawing.Point(0, 4);
            Title.AutoSize = true;
            Title.Text = "Bcc";
            Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            Controls.Add(Title);

            Data = new ComboBox();
            Data.TabStop = false;
            Data.DropDownStyle = ComboBoxStyle.DropDownList;
            Data.FormattingEnabled = true;
            Data.Location = new System.Drawing.Point(90, 0);
            Data.Size = new System.Drawing.Size(120, 20);
            Data.Items.AddRange(List);

            Controls.Add(Data);
        }

        public void Set()
        {
            Data.SelectedIndex = ComSetFunction.COMSET.ComCh[0].BccFunc.Data;
        }

        public void Get()
        {
            ComSetFunction.COMSET.ComCh[0].BccFunc.Save(Data.SelectedIndex);
        }
    }

    /// <summary>
    /// Millisecond row backed by a NumericUpDown limited to Min..Max, here 0..9999. Min and Max are
    /// read only in the constructor, so changing these fields later does not move the box's limits.
    /// </summary>
    public class DELAYTIMER : Control
    {
        public Label Title;
        public NumericUpDown Data;
        public Label Unit;

        public int Min = 0;
        public int Max = 9999;

        public DELAYTIMER()
        {
            TabStop = false;
            Size = new System.Drawing.Size(212, 20);
            ForeColor = System.Drawing.SystemColors.ControlText;

            Title = new Label();
            Title.TabStop = false;
            Title.Location = new System.Drawing.Point(0, 4);
            Title.AutoSize = true;
            Title.Text = "Delay Time";

            Controls.Add(Title);

            Data = new NumericUpDown();
            // BeginInit and EndInit hold back the box's own adjustments while Maximum and Minimum
            // are assigned, so the two limits take effect together.
            Data.BeginInit();
            Data.TabStop = false;
            Data.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            Data.Maximum = Max;
            Data.Minimum = Min;
            Data.Location = new System.Drawing.Point(90, 0);
            Data.Size = new System.Drawing.Size(87, 20);
            Data.EndInit();

            Controls.Add(Data);

            Unit = new Label();
            Unit.TabStop = false;
            Unit.AutoSize = true;
            Unit.Location = new System.Drawing.Point(180, 4);
            Unit.Text = "msec";

            Controls.Add(Unit);
        }

        public void Set()
        {
            // NumericUpDown rejects a Value outside its limits, so a stored value outside 0..9999
            // makes this throw; for example, 10000 fails.
            Data.Value = Convert.ToDecimal(ComSetFunction.COMSET.ComCh[0].DelayTimer.Data);
        }

        public void Get()
        {
            // Convert.ToInt32 turns the decimal into the integer the model takes, rounding any
            // fraction to the nearest integer with halves going to the even one.
            ComSetFunction.COMSET.ComCh[0].DelayTimer.Save(Convert.ToInt32(Data.Value));
        }
    }

    /// <summary>
    /// Same shape as DELAYTIMER but with a 0..9999999 range. It reads and writes COMSET.Common, so
    /// the interval is one value with no channel index, unlike the ComCh[0] rows.
    /// </summary>
    public class INTERVALTIMER : Control
    {
        public Label Title;
        public NumericUpDown Data;
        public Label Unit;

        public int Min = 0;
        public int Max = 9999999;

        public INTERVALTIMER()
        {
            TabStop = false;
            Size = new System.Drawing.Size(212, 20);
            ForeColor = System.Drawing.SystemColors.ControlText;

            Title = new Label();
            Title.TabStop = false;
            Title.Location = new System.Drawing.Point(0, 4);
            Title.AutoSize = true;
            Title.Text = "Interval Time";

            Controls.Add(Title);

            Data = new NumericUpDown();
            Data.BeginInit();
            Data.TabStop = false;
            Data.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            Data.Maximum = Max;
            Data.Minimum = Min;
            Data.Location = new System.Drawing.Point(90, 0);
            Data.Size = new System.Drawing.Size(87, 20);
            Data.EndInit();

            Controls.Add(Data);

            Unit = new Label();
            Unit.TabStop = false;
            Unit.Location = new System.Drawing.Point(180, 4);
            Unit.AutoSize = true;
            Unit.Text = "msec";

            Controls.Add(Unit);
        }

        public void Set()
        {
            Data.Value = Convert.ToDecimal(ComSetFunction.COMSET.Common.IntervalTimer.Data);
        }

        public void Get()
        {
            ComSetFunction.COMSET.Common.IntervalTimer.Save(Convert.ToInt32(Data.Value));
        }
    }

    /// <summary>
    /// The selected index is both the stored protocol and the value Config switches on. The
    /// positions in List therefore have to line up with the ComSetFunction.PROTOCOL constants used
    /// there.
    /// </summary>
    public class PROTOCOL : Control
    {
        public Label Title;
        public ComboBox Data;

        public string[] List = { "Alrelia", "Modbus(RTU)", "Modbus(ASCII)", "ASCII+CR+LF", "ASCII+CR" };

        public PROTOCOL()
        {
            TabStop = false;
            Size = new System.Drawing.Size(212, 20);
            ForeColor = System.Drawing.SystemColors.ControlText;

            Title = new Label();
            Title.TabStop = false;
            Title.Location = new System.Drawing.Point(0, 4);
            Title.AutoSize = true;
            Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Title.Text = "Protocol";

            Controls.Add(Title);

            Data = new ComboBox();
            Data.TabStop = false;
            Data.DropDownStyle = ComboBoxStyle.DropDownList;
            Data.FormattingEnabled = true;
            Data.Location = new System.Drawing.Point(90, 0);
            Data.Size = new System.Drawing.Size(120, 20);
            Data.Items.AddRange(List);

            Controls.Add(Data);
        }

        public void Set()
        {
            Data.SelectedIndex = ComSetFunction.COMSET.ComCh[0].Protocol.Data;
        }

        public void Get()
        {
            ComSetFunction.COMSET.ComCh[0].Protocol.Save(Data.SelectedIndex);
        }
    }

    public class SOFTGROUP : GroupBox
    {
        /// <summary>
        /// Fields are private, so the rows are reached only through Read, Save and Config.
        /// </summary>
        PROTOCOL Protocol;
        BCCFUNC BccFunc;
        ENDIAN Endian;
        DELAYTIMER DelayTimer;
        INTERVALTIMER IntervalTimer;
        TIMEOUTTIMER TimeOutTimer;

        public SOFTGROUP()
        {
            BackColor = System.Drawing.SystemColors.Control;
            ForeColor = System.Drawing.Color.Blue;
            Text = "Software Setting";
            Name = "Soft";
            Size = new System.Drawing.Size(232, 154);
            TabStop = false;

            Protocol = new PROTOCOL();
            Protocol.Location = new System.Drawing.Point(13, 18);
            // Hooked up before any value is loaded, so every later index change, including one
            // made by Read, runs Config again.
            Protocol.Data.SelectedIndexChanged += new EventHandler(Protocol_Changed);
            Controls.Add(Protocol);

            BccFunc = new BCCFUNC();
            BccFunc.Location = new System.Drawing.Point(13, 45);
            Controls.Add(BccFunc);

            Endian = new ENDIAN();
            // Shares BccFunc's position. Config keeps at most one of the two visible, so they
            // never show on top of each other.
            Endian.Location = new System.Drawing.Point(13, 45);
            Controls.Add(Endian);

            TimeOutTimer = new TIMEOUTTIMER();
            TimeOutTimer.Location = new System.Drawing.Point(13, 70);
            Controls.Add(TimeOutTimer);

            IntervalTimer = new INTERVALTIMER();
            IntervalTimer.Location = new System.Drawing.Point(13, 96);
            Controls.Add(IntervalTimer);

            DelayTimer = new DELAYTIMER();
            DelayTimer.Location = new System.Drawing.Point(13, 122);
            Controls.Add(DelayTimer);

            // Sets visibility from the stored protocol at construction, before Read runs and while
            // the dropdown has no selection, so the panel starts out matching the model.
            Config(ComSetFunction.COMSET.ComCh[0].Protocol.Data);
        }

        /// <summary>
        /// Protocol goes first. Setting its index raises SelectedIndexChanged when the index
        /// changes, so the visibility matches the loaded protocol before the other rows are filled.
        /// </summary>
        public void Read()
        {
            Protocol.Set();
            BccFunc.Set();
            Endian.Set();
            TimeOutTimer.Set();
            IntervalTimer.Set();
            DelayTimer.Set();
        }

        /// <summary>
        /// Hidden rows are still saved, so both the Bcc and the Endian values are kept whichever
        /// protocol is chosen.
        /// </summary>
        public void Save()
        {
            Protocol.Get();
            BccFunc.Get();
            Endian.Get();
            TimeOutTimer.Get();
            IntervalTimer.Get();
            DelayTimer.Get();
        }

        /// <summary>
        /// Forwards the index the user or Read just chose, which can be -1 if the selection is
        /// cleared.
        /// </summary>
        private void Protocol_Changed(System.Object sender, System.EventArgs e)
        {
            Config(Protocol.Data.SelectedIndex);
        }

        /// <summary>
        /// Shows the Bcc row only for ALRELIA and the Endian row only for MODBUS1 and MODBUS2. Any
        /// other value, including -1 from an empty selection, hides both.
        /// </summary>
        public void Config(int PROTOCOL)
        {
            switch (PROTOCOL)
            {
                case ComSetFunction.PROTOCOL.ALRELIA:
                    {
                        BccFunc.Visible = true;
                        Endian.Visible = false;
                        break;
                    }

                case ComSetFunction.PROTOCOL.MODBUS1:
                case ComSetFunction.PROTOCOL.MODBUS2:
                    {
                        BccFunc.Visible = false;
                        Endian.Visible = true;
                        break;
                    }

                default:
                    {
                        BccFunc.Visible = false;
                        Endian.Visible = false;
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Same as DELAYTIMER: 0..9999 milliseconds, bound to channel 0's TimeOutTimer. A stored value
    /// above 9999 makes Set throw.
    /// </summary>
    public class TIMEOUTTIMER : Control
    {
        public Label Title;
        public NumericUpDown Data;
        public Label Unit;

        public int Min = 0;
        public int Max = 9999;

        public TIMEOUTTIMER()
        {
            TabStop = false;
            Size = new System.Drawing.Size(212, 20);
            ForeColor = System.Drawing.SystemColors.ControlText;

            Title = new Label();
            Title.TabStop = false;
            Title.Location = new System.Drawing.Point(0, 4);
            Title.AutoSize = true;
            Title.Text = "TimeOut";

            Controls.Add(Title);

            Data = new NumericUpDown();
            Data.BeginInit();
            Data.TabStop = false;
            Data.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            Data.Maximum = Max;
            Data.Minimum = Min;
            Data.Location = new System.Drawing.Point(90, 0);
            Data.Size = new System.Drawing.Size(87, 20);
            Data.EndInit();

            Controls.Add(Data);

            Unit = new Label();
            Unit.TabStop = false;
            Unit.Location = new System.Drawing.Point(180, 4);
            Unit.AutoSize = true;
            Unit.Text = "msec";

            Controls.Add(Unit);
        }

        public void Set()
        {
            Data.Value = Convert.ToDecimal(ComSetFunction.COMSET.ComCh[0].TimeOutTimer.Data);
        }

        public void Get()
        {
            ComSetFunction.COMSET.ComCh[0].TimeOutTimer.Save(Convert.ToInt32(Data.Value));
        }
    }
}
