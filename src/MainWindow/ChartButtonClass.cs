/*
 * A fixed 60×25 button labelled "Chart" that is shown or hidden by the graph-chart option in
 * INITSET. Read runs from the constructor and must be called again after that option changes.
 */
using System.Drawing;
using System.Windows.Forms;

using InitSetFunction;

namespace MainWindow
{
    public class ChartButtonClass : Button
    {
        string CHART = "Chart";

        public ChartButtonClass()
        {
            this.TabStop = false;
            this.Size = new Size(60, 25);
            this.UseVisualStyleBackColor = true;
            this.Text = CHART;
            this.ForeColor = System.Drawing.SystemColors.ControlText;

            Read();
        }

        public void Read()
        {
            if (INITSET.Exp.GraphChart.Data == GRAPHCHART.OFF) {
                this.Visible = false;
            }
            else {
                this.Visible = true;
            }
        }
    }
}
