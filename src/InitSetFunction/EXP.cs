using System;
using System.Xml.Linq;

namespace InitSetFunction
{
    /// <summary>
    /// The Exp section of the settings file, holding the optional feature switches.
    /// </summary>
    public class EXP
    {
        public const string SETTING = "Exp";
        public const string LOADERR = "読み込めませんでした。\r\n";
        public GRAPHCHART GraphChart;
        public ANALYZERSET_FUNCTION Analyzer;
        public GATEWAY_FUNCTION GateWay;
        public SCHEDULER_FUNCTION Scheduler;

        public EXP()
        {
            GraphChart = new GRAPHCHART();
            Analyzer = new ANALYZERSET_FUNCTION();
            GateWay = new GATEWAY_FUNCTION();
            Scheduler = new SCHEDULER_FUNCTION();
        }

        public void Default()
        {
            GraphChart.Default();
            Analyzer.Default();
            GateWay.Default();
            Scheduler.Default();
        }

        /// <summary>
        /// A missing section stops reading the remaining switches, which keep their defaults; the
        /// load error is added to MESSAGE only once.
        /// </summary>
        public string ToSetting(XElement XLM, string MESSAGE)
        {
            try
            {
                XLM = XLM.Element(SETTING);
                MESSAGE = GraphChart.ToSetting(XLM, MESSAGE);
                MESSAGE = Analyzer.ToSetting(XLM, MESSAGE);
                MESSAGE = GateWay.ToSetting(XLM, MESSAGE);
                MESSAGE = Scheduler.ToSetting(XLM, MESSAGE);
            }
            catch (Exception)
            {
                if (!MESSAGE.Contains(LOADERR))
                {
                    MESSAGE += LOADERR;
                }
            }
            return MESSAGE;
        }

        /// <summary>
        /// Written in the same order as it is read.
        /// </summary>
        public XElement ToXlm()
        {
            XElement XLM = new XElement(SETTING);
            XLM.Add(GraphChart.ToXlm());
            XLM.Add(Analyzer.ToXlm());
            XLM.Add(GateWay.ToXlm());
            XLM.Add(Scheduler.ToXlm());
            return XLM;
        }
    }
}
