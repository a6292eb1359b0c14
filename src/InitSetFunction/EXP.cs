/*
 * Groups the four feature switches (graph chart, analyzer, gateway and scheduler) under an "Exp"
 * XML element. It works like the display group: Default, ToSetting and ToXml visit the children in
 * one order, and ToSetting turns any exception into a single load-error line. Children after a
 * failing one are not read.
 */
using System;
using System.Xml.Linq;

namespace InitSetFunction
{
    public class EXP
    {
        public const string SETTING = "Exp";
        /// <summary>
        /// The text matches the LOADERR of the other groups, so each of the three groups that fails
        /// on a missing file adds nothing after the first copy.
        /// </summary>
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

        public string ToSetting(XElement XML, string MESSAGE)
        {
            try
            {
                XML = XML.Element(SETTING);
                MESSAGE = GraphChart.ToSetting(XML, MESSAGE);
                MESSAGE = Analyzer.ToSetting(XML, MESSAGE);
                MESSAGE = GateWay.ToSetting(XML, MESSAGE);
                MESSAGE = Scheduler.ToSetting(XML, MESSAGE);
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

        public XElement ToXml()
        {
            XElement XML = new XElement(SETTING);
            XML.Add(GraphChart.ToXml());
            XML.Add(Analyzer.ToXml());
            XML.Add(GateWay.ToXml());
            XML.Add(Scheduler.ToXml());
            return XML;
        }
    }
}
