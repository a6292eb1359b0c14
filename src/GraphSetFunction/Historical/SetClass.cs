/*
 * Bundles individual graph settings into groups, each tied to one XML element: the X axis, two Y
 * axes, one plotted line, and the remaining options. Each group keeps its parts as public fields
 * and walks them in a fixed order in three operations. Default resets every part, ToSetting
 * narrows the given element to the group's child and passes it to each part, and ToXml builds the
 * group's element from each part's output. Load problems travel as a message string that every
 * step takes in and returns with any new text appended.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

using GraphSetFunction.Set.Part.Others;
using GraphSetFunction.Set.Part.Lines;
using GraphSetFunction.Set.Part.AxisY;
using GraphSetFunction.Set.Part.AxisX;

using ErrLogFunction;
using Tools;

namespace GraphSetFunction.Historical
{
    /// <summary>
    /// X-axis group under the "AxisX" element; View, Unit and Grid are read and written in that
    /// order.
    /// </summary>
    public class AXISX
    {
        public const string SETTING = "AxisX";
        /// <summary>
        /// Appended when reading the group throws. The Contains check keeps it from appearing
        /// twice, and every group uses the same text, so it shows once however many groups fail.
        /// </summary>
        public const string LOADERR = "読み込めませんでした。\r\n";

        /// <summary>
        /// Fully qualified because both the AxisX and AxisY part namespaces are imported and each
        /// defines its own VIEW and GRID, so the short names would be ambiguous.
        /// </summary>
        public GraphSetFunction.Set.Part.AxisX.VIEW View;
        public UNIT Unit;
        public GraphSetFunction.Set.Part.AxisX.GRID Grid;

        public AXISX()
        {
            View = new GraphSetFunction.Set.Part.AxisX.VIEW();
            Unit = new UNIT();
            Grid = new GraphSetFunction.Set.Part.AxisX.GRID();
        }
        public void Default()
        {
            View.Default();
            Unit.Default();
            Grid.Default();
        }
        /// <summary>
        /// XML must be the parent that holds an "AxisX" child. If the child is absent, Element
        /// returns null and that null is handed to each part. If XML itself is null, Element throws
        /// and only the load-error text is added. An exception stops the remaining parts, which
        /// then keep their current values.
        /// </summary>
        public string ToSetting( XElement XML, string MESSAGE )
        {
            try
            {
                XML = XML.Element(SETTING);
                MESSAGE = View.ToSetting( XML, MESSAGE );
                MESSAGE = Unit.ToSetting(XML, MESSAGE);
                MESSAGE = Grid.ToSetting( XML, MESSAGE );
            }
            catch ( Exception )
            {
                if (!MESSAGE.Contains(LOADERR)) MESSAGE += LOADERR;
            }
            return MESSAGE;
        }
        /// <summary>
        /// Builds a new "AxisX" element with one child per part, in the same order ToSetting reads
        /// them.
        /// </summary>
        public XElement ToXml()
        {
            var E = new XElement(SETTING);
            E.Add(View.ToXml());
            E.Add(Unit.ToXml());
            E.Add(Grid.ToXml());
            return E;
        }
    }
    /// <summary>
    /// First Y-axis group under "AxisY1"; High, Low, View, Index and Grid are read and written in
    /// that order.
    /// </summary>
    public class AXISY1
    {
        public const string SETTING = "AxisY1";
        public const string LOADERR = "読み込めませんでした。\r\n";

        public HIGH High;
        public LOW Low;
        public GraphSetFunction.Set.Part.AxisY.VIEW View;
        public INDEX Index;
        public GraphSetFunction.Set.Part.AxisY.GRID Grid;

        public AXISY1()
        {
            High = new HIGH();
            Low = new LOW();
            View = new GraphSetFunction.Set.Part.AxisY.VIEW();
            Index = new INDEX();
            Grid = new GraphSetFunction.Set.Part.AxisY.GRID();
        }
        public void Default()
        {
            High.Default();
            Low.Default();
            View.Default();
            Index.Default();
            Grid.Default();
        }
        /// <summary>
        /// Follows the same pattern as AXISX.ToSetting, narrowed to the "AxisY1" child.
        /// </summary>
        public string ToSetting(XElement XML, string MESSAGE)
        {
            try
            {
                XML = XML.Element(SETTING);
                MESSAGE = High.ToSetting(XML, MESSAGE);
                MESSAGE = Low.ToSetting(XML, MESSAGE);
                MESSAGE = View.ToSetting(XML, MESSAGE);
                MESSAGE = Index.ToSetting(XML, MESSAGE);
                MESSAGE = Grid.ToSetting(XML, MESSAGE);
            }
            catch (Exception)
            {
                if (!MESSAGE.Contains(LOADERR)) MESSAGE += LOADERR;
            }
            return MESSAGE;
        }
        public XElement ToXml()
        {
            var E = new XElement(SETTING);
            E.Add(High.ToXml());
            E.Add(Low.ToXml());
            E.Add(View.ToXml());
            E.Add(Index.ToXml());
            E.Add(Grid.ToXml());
            return E;
        }
    }
    /// <summary>
    /// Same parts as AXISY1 but bound to the "AxisY2" element, so the two axes are stored
    /// separately.
    /// </summary>
    public class AXISY2
    {
        public const string SETTING = "AxisY2";
        public const string LOADERR = "読み込めませんでした。\r\n";

        public HIGH High;
        public LOW Low;
        public GraphSetFunction.Set.Part.AxisY.VIEW View;
        public INDEX Index;
        public GraphSetFunction.Set.Part.AxisY.GRID Grid;

        public AXISY2()
        {
            High = new HIGH();
            Low = new LOW();
            View = new GraphSetFunction.Set.Part.AxisY.VIEW();
            Index = new INDEX();
            Grid = new GraphSetFunction.Set.Part.AxisY.GRID();
        }
        public void Default()
        {
            High.Default();
            Low.Default();
            View.Default();
            Index.Default();
            Grid.Default();
        }
        public string ToSetting(XElement XML, string MESSAGE)
        {
            try
            {
                XML = XML.Element(SETTING);
                MESSAGE = High.ToSetting(XML, MESSAGE);
                MESSAGE = Low.ToSetting(XML, MESSAGE);
                MESSAGE = View.ToSetting(XML, MESSAGE);
                MESSAGE = Index.ToSetting(XML, MESSAGE);
                MESSAGE = Grid.ToSetting(XML, MESSAGE);
            }
            catch (Exception)
            {
                if (!MESSAGE.Contains(LOADERR)) MESSAGE += LOADERR;
            }
            return MESSAGE;
        }
        public XElement ToXml()
        {
            var E = new XElement(SETTING);
            E.Add(High.ToXml());
            E.Add(Low.ToXml());
            E.Add(View.ToXml());
            E.Add(Index.ToXml());
            E.Add(Grid.ToXml());
            return E;
        }
    }
    /// <summary>
    /// Settings of one plotted line. The element name carries the line number, so each instance
    /// reads and writes only its own "LinesN" element.
    /// </summary>
    public class LINES
    {
    /// <summary>
    /// Not const because each instance builds its own name in the constructor.
    /// </summary>
    public string SETTING;
    public const string LOADERR = "読み込めませんでした。\r\n";

    public SWITCH Switch;
    /// <summary>
    /// Send is reset by Default but takes no part in ToSetting or ToXml, so its Data is never read
    /// from or written to XML.
    /// </summary>
    public SEND Send;
    public GraphSetFunction.Set.Part.Lines.LEGENDS Legends;
    public COLOR Color;
    public THICK Thick;
    public AXISY AxisY;

    public LINES( int LINE )
        {
            SETTING = "Lines" + LINE.ToString();

            Switch  = new SWITCH();
            Send    = new SEND();
            Legends = new GraphSetFunction.Set.Part.Lines.LEGENDS();
            Color   = new COLOR();
            Thick   = new THICK();
            AxisY   = new AXISY();
        }
        public void Default()
        {
            Switch.Default();
            Send.Default();
            Legends.Default();
            Color.Default();
            Thick.Default();
            AxisY.Default();
        }
        /// <summary>
        /// Switch, Legends, Color, Thick and AxisY are read in that order from this line's own
        /// child element.
        /// </summary>
        public string ToSetting( XElement XML, string MESSAGE )
        {
            try
            {
                XML = XML.Element( SETTING );
                MESSAGE = Switch.ToSetting( XML, MESSAGE );
                MESSAGE = Legends.ToSetting( XML, MESSAGE );
                MESSAGE = Color.ToSetting( XML, MESSAGE );
                MESSAGE = Thick.ToSetting( XML, MESSAGE );
                MESSAGE = AxisY.ToSetting( XML, MESSAGE );
            }
            catch ( Exception )
            {
                if (!MESSAGE.Contains(LOADERR)) MESSAGE += LOADERR;
            }
            return MESSAGE;
        }
        public XElement ToXml()
        {
            var E = new XElement( SETTING );
            E.Add( Switch.ToXml() );
            E.Add( Legends.ToXml() );
            E.Add( Color.ToXml() );
            E.Add( Thick.ToXml() );
            E.Add( AxisY.ToXml() );
            return E;
        }

    }
    /// <summary>
    /// Group for options not tied to an axis or line, under the "Others" element.
    /// </summary>
    public class OTHERS
    {
        public const string SETTING = "Others";
        public const string LOADERR = "読み込めませんでした。\r\n";

        public RESOLUTION Resolution;
        /// <summary>
        /// Qualified because the Lines namespace also defines a LEGENDS class, which holds text
        /// rather than an on/off value.
        /// </summary>
        public GraphSetFunction.Set.Part.Others.LEGENDS Legends;

        public OTHERS()
        {
            Resolution  = new RESOLUTION();
            Legends     = new GraphSetFunction.Set.Part.Others.LEGENDS();
        }
        public void Default()
        {
            Resolution.Default();
            Legends.Default();
        }
        public string ToSetting( XElement XML, string MESSAGE )
        {
            try
            {
                XML = XML.Element( SETTING );
                MESSAGE = Resolution.ToSetting( XML, MESSAGE );
                MESSAGE = Legends.ToSetting( XML, MESSAGE );
            }
            catch ( Exception )
            {
                if( !MESSAGE.Contains( LOADERR ) ) MESSAGE += LOADERR;
            }
            return MESSAGE;
        }
        public XElement ToXml()
        {
            var E = new XElement( SETTING );
            E.Add( Resolution.ToXml() );
            E.Add( Legends.ToXml() );
            return E;
        }
    }

}
