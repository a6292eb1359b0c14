/*
 * A fixed 60×25 button labelled "Analyzer" that is shown or hidden by the analyzer option in
 * INITSET. The constructor calls Read once, and a later change to that option shows up only when
 * Read is called again.
 */
using System.Drawing;
using System.Windows.Forms;

using InitSetFunction;

namespace MainWindow
{
    public class AnalyzerButtonClass : Button
    {
        string NAME = "Analyzer";

        public AnalyzerButtonClass()
        {
            this.TabStop = false;
            this.Size = new Size(60, 25);
            this.UseVisualStyleBackColor = true;
            this.Text = NAME;
            this.ForeColor = System.Drawing.SystemColors.ControlText;

            Read();
        }

        public void Read()
        {
            if (INITSET.Exp.Analyzer.Data == ANALYZERSET_FUNCTION.OFF) {
                this.Visible = false;
            }
            else {
                this.Visible = true;
            }
        }
    }
}
