/*
 * Shared helpers for settings and dialogs. SetClass holds one setting: an integer clamped to Min
 * and Max and kept in mirrored forms (Data, Text, Value and, when List is set, the display string
 * Disp). It round-trips through XML by its Name with ToXml and ToSetting. ConversionClass maps
 * stored integers to chart enums and flags, DaysClass counts days from year 1 under Gregorian leap
 * rules, and MsgBoxClass shows the application's standard message boxes, all captioned ComSamp4.
 */
using AppData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Linq;

namespace Tools
{
    public class ConversionClass
    {
        public ConversionClass()
        {

        }

        /// <summary>
        /// Only 0 selects the primary axis; every other value, negative ones included, selects the
        /// secondary axis.
        /// </summary>
        public AxisType ToAxisType(int DATA)
        {
            AxisType AXIS;

            if (DATA == 0)
            {
                AXIS = AxisType.Primary;
            }
            else
            {
                AXIS = AxisType.Secondary;
            }
            return AXIS;
        }

        /// <summary>
        /// Only exactly 1 gives true; 0, 2 and -1 all give false.
        /// </summary>
        public Boolean ToEnabled(int DATA)
        {
            Boolean ENABLE;
            if (DATA == 1)
            {
                ENABLE = true;
            }
            else
            {
                ENABLE = false;
            }
            return ENABLE;
        }

        /// <summary>
        /// 0 gives FastLine; any other value gives Line.
        /// </summary>
        public SeriesChartType ToSeriesChartType(int DATA)
        {
            SeriesChartType TYPE;

            if (DATA == 0)
            {
                TYPE = SeriesChartType.FastLine;
            }
            else
            {
                TYPE = SeriesChartType.Line;
            }

            return TYPE;
        }

    }

    public class DaysClass
    {

        /// <summary>
        /// Cumulative days before each month in a common year, indexed by month minus one; the last
        /// entry is the length of the year.
        /// </summary>
        public int[] Nml_Year_Days = { 0,
            31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334, 365 };

        public int[] Leap_Year_Days = { 0,
            31, 60, 91, 121, 152, 182, 213, 244, 274, 305, 335, 366 };

        public DaysClass() { }

        /// <summary>
        /// Returns the zero-based day count since 1 January of year 1: the whole days of earlier
        /// years, plus the days before MONTH, plus DAY minus 1. Example: 1 March 2000 gives 484*366
        /// + 1515*365 = 730119, plus 60 for a leap year, plus 0, so 730179. A MONTH outside 1 to 13
        /// indexes outside the tables and throws; DAY is not checked.
        /// </summary>
        public int Calc(int YEAR, int MONTH, int DAY)
        {
            int XYEAR = YEAR - 1;
            int DIV4 = (XYEAR / 4);
            // LEAP_YEARS is the number of leap years before YEAR. For YEAR 2000 that is
            // 499 - (19 - 4) = 484.
            int CENTURY_SKIPS = (XYEAR / 100) - (XYEAR / 400);
            int LEAP_YEARS = (DIV4 - CENTURY_SKIPS);
            int XDAYS = (LEAP_YEARS * 366) + (((XYEAR - LEAP_YEARS) * 365));

            int YDAYS;
            if (LeapYear(YEAR))
            {
                YDAYS = this.Leap_Year_Days[MONTH - 1];
            }
            else
            {
                YDAYS = this.Nml_Year_Days[MONTH - 1];
            }
            int ZDAYS = DAY - 1;
            return XDAYS + YDAYS + ZDAYS;
        }

        /// <summary>
        /// Gregorian rule: divisible by 4, except centuries not divisible by 400; 1900 gives false
        /// and 2000 gives true.
        /// </summary>
        public Boolean LeapYear(int YEAR)
        {
            Boolean LEAP = false;
            if (YEAR % 4 == 0)
            {
                if ((YEAR % 100 == 0) && (YEAR % 400 != 0))
                {
                    LEAP = false;
                }
                else
                {
                    LEAP = true;
                }
            }
            else
            {
                LEAP = false;
            }
            return LEAP;
        }
    }

    /// <summary>
    /// One setting value with its limits, its default and its XML element name.
    /// </summary>
    public class SetClass
    {
        private AppData.Encode Encode;

        public string Name;
        public int Dflt;
        public int Max;
        public int Min;

        public int Data;
        public string Text;
        public double Value;
        public string Disp;

        /// <summary>
        /// Optional display texts indexed by the clamped Data; when set, the list needs an entry at
        /// every index from Min to Max.
        /// </summary>
        public string[] List;

        /// <summary>
        /// Text appended to the ToSetting report when this setting is missing, unreadable or out of
        /// range.
        /// </summary>
        public string Message;
        public SetClass()
        {
            this.Encode = new AppData.Encode();
        }
        public void Default()
        {
            this.Update(this.Dflt);
        }
        public Boolean Save(int DATA)
        {
            return (this.Update(DATA));
        }
        public Boolean Save(string TEXT)
        {
            int DATA = this.Encode.ToInt32(TEXT);
            return (this.Update(DATA));
        }
        /// <summary>
        /// Clamps first, then writes the clamped value to Data, Text, Value and Disp, so these
        /// fields always agree. The reply is false when clamping changed the input. Example: with
        /// Min 0 and Max 10, an input of 15 stores 10 and returns false.
        /// </summary>
        public Boolean Update(int DATA)
        {
            Boolean REPLY = this.Limiter(ref DATA);
            this.Data = DATA;
            this.Text = Convert.ToString(DATA);
            this.Value = Convert.ToDouble(DATA);
            if (this.List != null)
            {
                this.Disp = this.List[DATA];
            }
            return REPLY;
        }
        /// <summary>
        /// DATA is changed in place; true means it was already within Min and Max, both ends
        /// included.
        /// </summary>
        public Boolean Limiter(ref int DATA)
        {
            Boolean LIMIT = true;
            if (DATA > this.Max)
            {
                DATA = this.Max;
                LIMIT = false;
            }
            else
            if (DATA < this.Min)
            {
                DATA = this.Min;
                LIMIT = false;
            }

            return LIMIT;
        }
        /// <summary>
        /// Writes the setting as an element named Name holding Text, the form that ToSetting reads
        /// back.
        /// </summary>
        public XElement ToXml()
        {
            return new XElement(this.Name, this.Text);
        }
        /// <summary>
        /// Reads this setting's element from XML and appends Message to MESSAGE when the element is
        /// missing, its conversion throws, or its value is clamped; otherwise MESSAGE is returned
        /// unchanged. A missing element makes Element return null, so the Value access throws and
        /// is caught, and the setting keeps its current values. A clamped value is still stored.
        /// </summary>
        public string ToSetting(XElement XML, string MESSAGE)
        {
            string TEXT = "";
            Boolean EXISTS = false;

            try
            {
                TEXT = XML.Element(this.Name).Value;

                if (this.Save(TEXT) == false)
                {
                    EXISTS = true;
                }

            }
            catch (Exception)
            {
                EXISTS = true;
            }

            // The Contains check keeps the same message from being added twice when several
            // settings share it.
            if (EXISTS && !MESSAGE.Contains(this.Message))
            {
                MESSAGE += this.Message;
            }
            return MESSAGE;
        }
    }

    /// <summary>
    /// Standard message boxes, all captioned ComSamp4; Question, UpDate and Endding return OK or
    /// Cancel for the caller to test.
    /// </summary>
    public class MsgBoxClass
    {
        private string UPDATE = "設定を変更してもよろしいですか？";
        private string ENDDING = "終了してもよろしいですか？";
        private string CLIPBOARD = "をコピーしました。";

        public MsgBoxClass()
        {

        }

        public DialogResult Error(in string MESSAGE)
        {
            return (MessageBox.Show(MESSAGE,
                "ComSamp4",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error));
        }

        public DialogResult Question(in string MESSAGE)
        {
            return (MessageBox.Show(MESSAGE,
                "ComSamp4",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question));
        }

        public DialogResult UpDate()
        {
            return (MessageBox.Show(UPDATE,
                "ComSamp4",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question));
        }

        public DialogResult Endding()
        {
            return (MessageBox.Show(ENDDING,
                "ComSamp4",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question));
        }

        /// <summary>
        /// Appends a fixed suffix to MESSAGE before showing it.
        /// </summary>
        public DialogResult Clipboard(in string MESSAGE)
        {
            return (MessageBox.Show(MESSAGE + CLIPBOARD,
                "ComSamp4",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information));
        }

        public DialogResult Information(in string MESSAGE)
        {
            return (MessageBox.Show(MESSAGE,
                "ComSamp4",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information));
        }

    }

    /// <summary>
    /// OK button with a fixed size of 85 by 23, kept out of the tab order.
    /// </summary>
    public class OkButtonClass : Button
    {
        public OkButtonClass()
        {
            this.TabStop = false;
            this.Size = new System.Drawing.Size(85, 23);
            this.UseVisualStyleBackColor = true;
            this.Text = "OK";
        }
    }

}
