/*
 * Group box of four check boxes, laid out two by two, that edit the experimental feature switches
 * stored in INITSET.Exp. Each box maps one stored integer to its checked state: Set loads it, with
 * any nonzero value checking the box, and Get writes back 1 for checked and 0 for unchecked.
 * ExpGroupClass.Read fans out to every box's Set, and Save fans out to every Get. Changes made in
 * the boxes reach INITSET only when Save is called.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using InitSetFunction;
using Tools;

namespace InitSetWindow.Exp
{
    public class ExpGroupClass : GroupBox
    {
        private ChartClass Chart;
        private GateWayClass GateWay;
        private SchedulerClass Scheduler;
        private AnalyzerClass Analyzer;

        public ExpGroupClass() : base()
        {
            this.BackColor = Color.Transparent;
            this.ForeColor = Color.Blue;
            this.Text = "Exp Setting";
            this.Size = new Size(232, 80);
            this.Name = "Exp";

            this.TabStop = false;

            Chart = new ChartClass();
            Chart.Location = new Point(13, 18);
            this.Controls.Add(Chart);

            GateWay = new GateWayClass();
            GateWay.Location = new Point(13, 45);
            this.Controls.Add(GateWay);

            this.Scheduler = new SchedulerClass();
            this.Scheduler.Location = new Point(120, 18);
            this.Controls.Add(this.Scheduler);

            this.Analyzer = new AnalyzerClass();
            this.Analyzer.Location = new Point(120, 45);
            this.Controls.Add(this.Analyzer);
        }
        /// <summary>
        /// Pulls the stored values into the boxes, overwriting any clicks that have not been saved.
        /// </summary>
        public void Read()
        {
            Chart.Set();
            GateWay.Set();
            this.Scheduler.Set();
            this.Analyzer.Set();
        }
        /// <summary>
        /// Writes all four boxes back, each through the Save of its matching INITSET.Exp entry.
        /// </summary>
        public void Save()
        {
            Chart.Get();
            GateWay.Get();
            this.Scheduler.Get();
            this.Analyzer.Get();
        }
    }

    public class AnalyzerClass : CheckBox
    {
        public AnalyzerClass() : base()
        {
            this.TabStop = false;
            this.UseVisualStyleBackColor = true;
            this.ForeColor = SystemColors.ControlText;
            this.Text = "Analyzer機能";
        }
        public void Set()
        {
            // Convert.ToBoolean on an int treats any nonzero value as true, so a stored 2 also
            // shows as checked.
            this.Checked = Convert.ToBoolean(INITSET.Exp.Analyzer.Data);
        }
        public void Get()
        {
            // Saves 1 for checked and 0 for unchecked, so a stored 2 becomes 1 after one Read and
            // Save.
            INITSET.Exp.Analyzer.Save(Convert.ToInt32(this.Checked));
        }
    }

    public class SchedulerClass : CheckBox
    {
        public SchedulerClass() : base()
        {
            this.TabStop = false;
            this.UseVisualStyleBackColor = true;
            this.Text = "Scheduler機能";
            this.ForeColor = SystemColors.ControlText;
        }
        public void Set()
        {
            this.Checked = Convert.ToBoolean(INITSET.Exp.Scheduler.Data);
        }
        public void Get()
        {
            INITSET.Exp.Scheduler.Save(Convert.ToInt32(this.Checked));
        }
    }

    public class GateWayClass : CheckBox
    {
        public GateWayClass() : base()
        {
            this.TabStop = false;
            this.UseVisualStyleBackColor = true;
            this.Text = "GateWayﾓｰﾄﾞ";
            this.ForeColor = SystemColors.ControlText;
        }
        public void Set()
        {
            this.Checked = Convert.ToBoolean(INITSET.Exp.GateWay.Data);
        }
        public void Get()
        {
            INITSET.Exp.GateWay.Save(Convert.ToInt32(this.Checked));
        }
    }

    /// <summary>
    /// Check box bound to INITSET.Exp.GraphChart, following the same pattern as the other three.
    /// </summary>
    public class ChartClass : CheckBox
    {
        public ChartClass() : base()
        {
            this.TabStop = false;
            this.UseVisualStyleBackColor = true;
            this.Text = "ｸﾞﾗﾌﾁｬｰﾄ機能";
            this.ForeColor = SystemColors.ControlText;
        }
        public void Set()
        {
            this.Checked = Convert.ToBoolean(INITSET.Exp.GraphChart.Data);
        }
        public void Get()
        {
            INITSET.Exp.GraphChart.Save(Convert.ToInt32(this.Checked));
        }
    }
}
