/*
 * Provides a check box for the data-conversion switch: Set checks it when the stored value is
 * nonzero, and Get saves 1 when it is checked and 0 when it is not.
 */
using InitSetFunction;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace InitSetWindow.Log
{
    public class DataConvClass : CheckBox
    {
        public DataConvClass()
        {
            TabStop = false;
            UseVisualStyleBackColor = true;
            Text = "ﾃﾞｰﾀ変換";
            ForeColor = SystemColors.ControlText;
        }

        public void Set()
        {
            Checked = Convert.ToBoolean(INITSET.Log.DataConvert.Data);
        }

        public void Get()
        {
            INITSET.Log.DataConvert.Save(Convert.ToInt32(Checked));
        }
    }
}
