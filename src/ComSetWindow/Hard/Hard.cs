/*
 * Builds the serial-port settings panel for channel 0 and moves its values between the on-screen
 * controls and ComSetFunction.COMSET.ComCh[0]. Each setting is a small row that pairs a caption
 * with a dropdown. For most rows the dropdown's selected index is the stored value; for the port
 * it is the text. HARDGROUP stacks five such rows and passes its Read and Save calls to each row's
 * Set and Get. Read loads the stored settings into the dropdowns and Save writes the user's
 * choices back. Read should come before Save: an unread dropdown has no selection, so its Get
 * would pass -1.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ComSetWindow.Hard
{
    /// <summary>
    /// Data-bits row. The stored value is an index into List, so 0 shows "7bit" and 1 shows "8bit".
    /// </summary>
    public class DATABITS : Control
    {
        public Label Title;
        public ComboBox Data;

        /// <summary>
        /// Positions in this array are the values read from and saved to the model, so reordering
        /// the entries changes what a stored index means.
        /// </summary>
        public string[] List = { "7bit", "8bit" };

        public DATABITS()
        {
            TabStop = false;
            Size = new Size(212, 20);
            ForeColor = SystemColors.ControlText;

            Title = new Label();
            Title.TabStop = false;
            Title.Location = new Point(0, 4);
            Title.AutoSize = true;
            Title.TextAlign = ContentAlignment.MiddleLeft;
            Title.Text = "Data Bits";

            Controls.Add(Title);

            Data = new ComboBox();
            Data.TabStop = false;
            Data.DropDownStyle = ComboBoxStyle.DropDownList;
            Data.FormattingEnabled = true;
            // The dropdown starts at x=90 and is 120 wide, so it ends at 210 inside the 212-wide
            // row; the caption takes the space to its left.
            Data.Location = new Point(90, 0);
            Data.Size = new Size(120, 20);
            Data.Items.AddRange(List);

            Controls.Add(Data);
        }

        /// <summary>
        /// SelectedIndex is range-checked against the two items. A stored value below -1 or above 1
        /// makes this throw, and -1 clears the selection.
        /// </summary>
        public void Set()
        {
            Data.SelectedIndex = ComSetFunction.COMSET.ComCh[0].DataBits.Data;
        }

        /// <summary>
        /// Hands the model the raw index, which is -1 when nothing is selected; no check is made
        /// here.
        /// </summary>
        public void Get()
        {
            ComSetFunction.COMSET.ComCh[0].DataBits.Save(Data.SelectedIndex);
        }
    }

    /// <summary>
    /// Group box holding the five rows for channel 0. The rows sit 26 pixels apart, from the port
    /// at y=18 down to the baud rate at y=122, so the screen order follows Location and not the
    /// order they are added.
    /// </summary>
    public class HARDGROUP : GroupBox
    {
        BAUDRATE BaudRate;
        STOPBITS StopBits;
        PARITY Parity;
        DATABITS DataBits;
        PORT Port;

        public HARDGROUP()
        {
            BackColor = System.Drawing.SystemColors.Control;
            ForeColor = System.Drawing.Color.Blue;
            Text = "SerialPort Setting";
            Name = "Hard";
            Size = new Size(232, 154);
            TabStop = false;

            BaudRate = new BAUDRATE();
            BaudRate.Location = new Point(13, 122);
            Controls.Add(BaudRate);

            StopBits = new STOPBITS();
            StopBits.Location = new Point(13, 96);
            Controls.Add(StopBits);

            Parity = new PARITY();
            Parity.Location = new Point(13, 70);
            Controls.Add(Parity);

            DataBits = new DATABITS();
            DataBits.Location = new Point(13, 44);
            Controls.Add(DataBits);

            Port = new PORT();
            Port.Location = new Point(13, 18);
            Controls.Add(Port);
        }

        /// <summary>
        /// Each row's Set touches only its own control. The port's Set also rebuilds its list of
        /// choices.
        /// </summary>
        public void Read()
        {
            Port.Set();
            DataBits.Set();
            Parity.Set();
            StopBits.Set();
            BaudRate.Set();
        }

        /// <summary>
        /// Mirrors Read, sending each row's current choice back to channel 0 in the same order.
        /// </summary>
        public void Save()
        {
            Port.Get();
            DataBits.Get();
            Parity.Get();
            StopBits.Get();
            BaudRate.Get();
        }
    }

    /// <summary>
    /// Same layout and index rule as DATABITS, with three entries: 0 is none, 1 is odd, 2 is even.
    /// A stored value outside -1..2 makes Set throw.
    /// </summary>
    public class PARITY : Control
    {
        public Label Title;
        public ComboBox Data;

        public string[] List = { "none", "odd", "even" };

        public PARITY()
        {
            TabStop = false;
            Size = new Size(212, 20);
            ForeColor = System.Drawing.SystemColors.ControlText;

            Title = new Label();
            Title.TabStop = false;
            Title.Location = new Point(0, 4);
            Title.AutoSize = true;
            Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Title.Text = "Parity";

            Controls.Add(Title);

            Data = new ComboBox();
            Data.TabStop = false;
            Data.DropDownStyle = ComboBoxStyle.DropDownList;
            Data.FormattingEnabled = true;
            Data.Location = new Point(90, 0);
            Data.Size = new Size(120, 20);
            Data.Items.AddRange(List);

            Controls.Add(Data);
        }

        public void Set()
        {
            Data.SelectedIndex = ComSetFunction.COMSET.ComCh[0].Parity.Data;
        }

        public void Get()
        {
            ComSetFunction.COMSET.ComCh[0].Parity.Save(Data.SelectedIndex);
        }
    }

    /// <summary>
    /// Port row. Unlike the other rows, it keeps the port name as text, because its choices come
    /// from SioPortFunction.PORTLIST.List and are rebuilt on every Set, so a position would not
    /// stay meaningful.
    /// </summary>
    public class PORT : Control
    {
        public Label Title;
        public ComboBox Data;

        public PORT()
        {
            TabStop = false;
            Size = new Size(212, 20);
            ForeColor = SystemColors.ControlText;

            Title = new Label();
            Title.AutoSize = true;
            Title.Location = new Point(0, 4);
            Title.TabStop = false;
            Title.Text = "Com Port";

            Controls.Add(Title);

            Data = new ComboBox();
            Data.TabStop = false;
            Data.DropDownStyle = ComboBoxStyle.DropDownList;
            Data.FormattingEnabled = true;
            Data.Location = new Point(90, 0);
            Data.Size = new Size(120, 20);
            // Filled here so the dropdown has entries before the first Set; Set replaces them.
            Data.Items.AddRange(SioPortFunction.PORTLIST.List);

            Controls.Add(Data);
        }

        public void Set()
        {
            // Clearing comes first so that refilling does not append a second copy of every port.
            Data.Items.Clear();
            Data.Items.AddRange(SioPortFunction.PORTLIST.List);
            // A port still at its default selects the first listed port. The list is never
            // empty: with no ports it holds only the default "---".
            if (ComSetFunction.COMSET.ComCh[0].Port.Text == ComSetFunction.COMSET.ComCh[0].Port.Dflt)
            {
                Data.SelectedIndex = 0;
            }
            else
            {
                // Selects by name, so the choice holds even when the rebuilt list has a different
                // order.
                Data.Text = ComSetFunction.COMSET.ComCh[0].Port.Text;
            }
        }

        /// <summary>
        /// Stores the displayed port name, not its position.
        /// </summary>
        public void Get()
        {
            ComSetFunction.COMSET.ComCh[0].Port.Text = Data.Text;
        }
    }

    /// <summary>
    /// Index 0 shows "1bit" and index 1 shows "2bit". A stored value outside -1..1 makes Set throw.
    /// </summary>
    public class STOPBITS : Control
    {
        public Label Title;
        public ComboBox Data;

        public string[] List = { "1bit", "2bit" };

        public STOPBITS()
        {
            TabStop = false;
            Size = new Size(212, 20);
            ForeColor = SystemColors.ControlText;

            Title = new Label();
            Title.TabStop = false;
            Title.AutoSize = true;
            Title.Location = new Point(0, 4);
            Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Title.Text = "Stop Bits";

            Controls.Add(Title);

            Data = new ComboBox();
            Data.TabStop = false;
            Data.DropDownStyle = ComboBoxStyle.DropDownList;
            Data.FormattingEnabled = true;
            Data.Location = new Point(90, 0);
            Data.Size = new Size(120, 20);
            Data.Items.AddRange(List);

            Controls.Add(Data);
        }

        public void Set()
        {
            Data.SelectedIndex = ComSetFunction.COMSET.ComCh[0].StopBits.Data;
        }

        public void Get()
        {
            ComSetFunction.COMSET.ComCh[0].StopBits.Save(Data.SelectedIndex);
        }
    }
}
