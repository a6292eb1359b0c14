/*
 * Provides caption-less setting controls, each reading and writing the channel of
 * ComSetFunction.COMSET.ComCh named by its CH argument rather than a fixed channel 0. Each
 * dropdown stores its selected index, except the port, which is kept by name. One control instance
 * can show any channel, as long as the caller passes the same CH to Set and to the matching Get.
 * COMMON is the exception: it wraps an interval box bound to COMSET.Common, so its Read and Save
 * take no channel.
 */
using System;
using System.Windows.Forms;

namespace GateWay.Window
{
    /// <summary>
    /// Entries come from channel 0's Endian.List whichever channel is shown later, so every
    /// channel's stored index is read against that one list.
    /// </summary>
    public class ENDIAN : Control
    {
        public ComboBox Data;
        public ENDIAN()
        {
            ForeColor = System.Drawing.SystemColors.ControlText;
            TabStop = false;
            Size = new System.Drawing.Size(110, 20);

            Data = new ComboBox();
            Data.TabStop = false;
            Data.DropDownStyle = ComboBoxStyle.DropDownList;
            Data.FormattingEnabled = true;
            Data.Location = new System.Drawing.Point(0, 0);
            Data.Size = new System.Drawing.Size(100, 20);
            Data.Items.AddRange(ComSetFunction.COMSET.ComCh[0].Endian.List);

            Controls.Add(Data);
        }

        /// <summary>
        /// An out-of-range CH fails on the ComCh lookup. A stored index past the last entry makes
        /// the SelectedIndex assignment throw.
        /// </summary>
        public void Set(int CH)
        {
            Data.SelectedIndex = ComSetFunction.COMSET.ComCh[CH].Endian.Data;
        }

        /// <summary>
        /// Writes to the channel given here, which may differ from the one last passed to Set.
        /// </summary>
        public void Get(int CH)
        {
            ComSetFunction.COMSET.ComCh[CH].Endian.Save(Data.SelectedIndex);
        }
    }

    /// <summary>
    /// Group box holding only the interval row; Read and Save just forward to it.
    /// </summary>
    public class COMMON : GroupBox
    {
        INTERVALTIMER IntervalTimer;

        public COMMON()
        {
            BackColor = System.Drawing.Color.Transparent;
            ForeColor = System.Drawing.Color.Blue;
            Text = "Common Setting";
            Size = new System.Drawing.Size(520, 50);
            TabStop = false;

            IntervalTimer = new INTERVALTIMER();
            IntervalTimer.Location = new System.Drawing.Point(5, 15);
            Controls.Add(IntervalTimer);
        }

        public void Read()
        {
            IntervalTimer.Set();
        }

        public void Save()
        {
            IntervalTimer.Get();
        }
    }

    /// <summary>
    /// Same as the interval row of the settings panel: 0..9999999 ms, bound to COMSET.Common. A
    /// stored value outside that range makes Set throw.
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
    /// Nine rates, chosen by the stored index. For example, 3 selects "9600bps" and 8 selects
    /// "115200bps"; any value above 8 makes Set throw.
    /// </summary>
    public class BAUDRATE : Control
    {
        public ComboBox Data;

        public string[] List = { "1200bps", "2400bps", "4800bps", "9600bps", "19200bps", "38400bps", "57600bps", "76800bps", "115200bps" };

        public BAUDRATE()
        {
            TabStop = false;
            Size = new System.Drawing.Size(110, 20);
            ForeColor = System.Drawing.SystemColors.ControlText;
            Data = new ComboBox();
            Data.TabStop = false;
            Data.DropDownStyle = ComboBoxStyle.DropDownList;
            Data.FormattingEnabled = true;
            Data.Location = new System.Drawing.Point(0, 0);
            Data.Size = new System.Drawing.Size(100, 20);
            Data.Items.AddRange(List);

            Controls.Add(Data);
        }

        public void Set(int CH)
        {
            Data.SelectedIndex = ComSetFunction.COMSET.ComCh[CH].BaudRate.Data;
        }

        /// <summary>
        /// Saves the index, not the rate: choosing "19200bps" stores 4.
        /// </summary>
        public void Get(int CH)
        {
            ComSetFunction.COMSET.ComCh[CH].BaudRate.Save(Data.SelectedIndex);
        }
    }

    /// <summary>
    /// Index 0 shows "7bit" and 1 shows "8bit" for the given channel. A stored value outside -1..1
    /// makes Set throw.
    /// </summary>
    public class DATABITS : Control
    {
        public ComboBox Data;

        public string[] List = { "7bit", "8bit" };

        public DATABITS()
        {
            ForeColor = System.Drawing.SystemColors.ControlText;
            TabStop = false;
            Size = new System.Drawing.Size(110, 20);

            Data = new ComboBox();
            Data.TabStop = false;
            Data.DropDownStyle = ComboBoxStyle.DropDownList;
            Data.FormattingEnabled = true;
            Data.Location = new System.Drawing.Point(0, 0);
            Data.Size = new System.Drawing.Size(100, 20);
            Data.Items.AddRange(List);

            Controls.Add(Data);
        }

        public void Set(int CH)
        {
            Data.SelectedIndex = ComSetFunction.COMSET.ComCh[CH].DataBits.Data;
        }

        public void Get(int CH)
        {
            ComSetFunction.COMSET.ComCh[CH].DataBits.Save(Data.SelectedIndex);
        }
    }

    /// <summary>
    /// Index 0 is none, 1 is odd and 2 is even for the given channel. A stored value outside -1..2
    /// makes Set throw.
    /// </summary>
    public class PARITY : Control
    {
        public ComboBox Data;

        public string[] List = { "none", "odd", "even" };

        public PARITY()
        {
            ForeColor = System.Drawing.SystemColors.ControlText;
            TabStop = false;
            Size = new System.Drawing.Size(110, 20);

            Data = new ComboBox();
            Data.TabStop = false;
            Data.DropDownStyle = ComboBoxStyle.DropDownList;
            Data.FormattingEnabled = true;
            Data.Location = new System.Drawing.Point(0, 0);
            Data.Size = new System.Drawing.Size(100, 20);
            Data.Items.AddRange(List);

            Controls.Add(Data);
        }

        public void Set(int CH)
        {
            Data.SelectedIndex = ComSetFunction.COMSET.ComCh[CH].Parity.Data;
        }

        public void Get(int CH)
        {
            ComSetFunction.COMSET.ComCh[CH].Parity.Save(Data.SelectedIndex);
        }
    }

    /// <summary>
    /// Channel version of the port row. The list is rebuilt from SioPortFunction.PORTLIST.List on
    /// every Set; a port still at its default selects the first entry, and any other port is
    /// selected by name.
    /// </summary>
    public class PORT : Control
    {
        public ComboBox Data;

        public PORT()
        {
            ForeColor = System.Drawing.SystemColors.ControlText;
            TabStop = false;
            Size = new System.Drawing.Size(110, 20);

            Data = new ComboBox();
            Data.TabStop = false;
            Data.DropDownStyle = ComboBoxStyle.DropDownList;
            Data.FormattingEnabled = true;
            Data.Location = new System.Drawing.Point(0, 0);
            Data.Size = new System.Drawing.Size(100, 20);
            Data.Items.AddRange(SioPortFunction.PORTLIST.List);

            Controls.Add(Data);
        }

        public void Set(int CH)
        {
            // Clearing first keeps repeated Set calls from piling up duplicate entries.
            Data.Items.Clear();
            Data.Items.AddRange(SioPortFunction.PORTLIST.List);
            if (ComSetFunction.COMSET.ComCh[CH].Port.Text == ComSetFunction.COMSET.ComCh[CH].Port.Dflt)
            {
                Data.SelectedIndex = 0;
            }
            else
            {
                Data.Text = ComSetFunction.COMSET.ComCh[CH].Port.Text;
            }
        }

        /// <summary>
        /// Stores the displayed port name rather than its position, so the saved value still
        /// matches after the list is rebuilt.
        /// </summary>
        public void Get(int CH)
        {
            ComSetFunction.COMSET.ComCh[CH].Port.Text = Data.Text;
        }
    }
}
