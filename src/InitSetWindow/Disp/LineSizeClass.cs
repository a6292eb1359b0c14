/*
 * Builds a labeled number box for the display line count and moves its value between the box and
 * INITSET.Disp.LineSize. The box takes its limits from the setting's Min and Max when it is
 * constructed, so INITSET must already exist. Set pushes the stored value into the box, and Get
 * saves the box value back into the setting.
 */
using InitSetFunction;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace InitSetWindow.Disp
{
    public class LineSizeClass : Control
    {
        public Label Title;
        public NumericUpDown Data;
        public Label Unit;

        public LineSizeClass()
        {
            TabStop = false;
            Size = new Size(212, 20);
            ForeColor = SystemColors.ControlText;
            Title = new Label();
            Title.TabStop = false;
            Title.TextAlign = ContentAlignment.MiddleLeft;
            Title.AutoSize = true;
            Title.Text = "Data Line Size";
            Title.Location = new Point(0, 4);
            Controls.Add(Title);
            // The properties are set between BeginInit and EndInit, so NumericUpDown does not
            // check or clamp Value until Minimum and Maximum are both in place.
            Data = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(Data)).BeginInit();
            Data.TabStop = false;
            Data.TextAlign = HorizontalAlignment.Right;
            Data.Maximum = INITSET.Disp.LineSize.Max;
            Data.Minimum = INITSET.Disp.LineSize.Min;
            Data.Location = new Point(90, 0);
            Data.Size = new Size(87, 20);
            ((System.ComponentModel.ISupportInitialize)(Data)).EndInit();
            Controls.Add(Data);
            Unit = new Label();
            Unit.TabStop = false;
            Unit.Location = new Point(180, 4);
            Unit.AutoSize = true;
            Unit.Text = "Lines";
            Controls.Add(Unit);
        }

        public void Set()
        {
            // Setting Value outside Minimum..Maximum makes NumericUpDown throw
            // ArgumentOutOfRangeException, so the stored value must lie within 1..500.
            Data.Value = Convert.ToDecimal(INITSET.Disp.LineSize.Data);
        }

        public void Get()
        {
            INITSET.Disp.LineSize.Save(Convert.ToInt32(Data.Value));
        }
    }
}
