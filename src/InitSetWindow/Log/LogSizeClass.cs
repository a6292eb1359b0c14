/*
 * Builds a labeled number box for the logging line count and moves its value between the box and
 * INITSET.Log.LogSize. The box takes its limits from the setting's Min and Max when it is
 * constructed, so INITSET must already exist. Set pushes the stored value into the box, and Get
 * saves the box value back into the setting.
 */
using InitSetFunction;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace InitSetWindow.Log
{
    public class LogSizeClass : Control
    {
        public Label Title;
        public NumericUpDown Data;
        public Label Unit;

        public LogSizeClass()
        {
            TabStop = false;
            Size = new Size(212, 20);
            ForeColor = SystemColors.ControlText;
            Title = new Label();
            Title.TabStop = false;
            Title.Location = new Point(0, 4);
            Title.AutoSize = true;
            Title.TextAlign = ContentAlignment.MiddleLeft;
            Title.Text = "Save Line Size";
            Controls.Add(Title);
            // The properties are set between BeginInit and EndInit, so NumericUpDown does not
            // check or clamp Value until Minimum and Maximum are both in place.
            Data = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(Data)).BeginInit();
            Data.TabStop = false;
            Data.TextAlign = HorizontalAlignment.Right;
            Data.Maximum = INITSET.Log.LogSize.Max;
            Data.Minimum = INITSET.Log.LogSize.Min;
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
            // ArgumentOutOfRangeException, so the stored value must lie within 0..99999.
            Data.Value = Convert.ToDecimal(INITSET.Log.LogSize.Data);
        }

        public void Get()
        {
            INITSET.Log.LogSize.Save(Convert.ToInt32(Data.Value));
        }
    }
}
