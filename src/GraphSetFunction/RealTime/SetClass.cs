/*
 * Holds the real-time graph settings. It defines the same group classes as the Historical
 * namespace, plus REALTIMESET, which keeps one set of groups in static fields and ties them to an
 * XML file in the per-user application data folder. Constructing REALTIMESET builds one LINES per
 * line index and one of each other group, then Init resets all of them to defaults. Init then
 * loads the file or, if it is absent, writes the defaults out. Load parses the file, passes its
 * Setting element down through every group's ToSetting, and collects problem text in Message. Save
 * rebuilds the whole tree with ToXml and overwrites the file.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System;
using System.IO;

using GraphSetFunction.Set.Part.Others;
using GraphSetFunction.Set.Part.Lines;
using GraphSetFunction.Set.Part.AxisY;
using GraphSetFunction.Set.Part.AxisX;

using ErrLogFunction;
using Tools;

namespace GraphSetFunction.RealTime
{
    /// <summary>
    /// X-axis group under "AxisX" with Full and Draw as well as View, Unit and Grid; all five are
    /// read and written in that order.
    /// </summary>
    public class AXISX
    {
        public const string SETTING = "AxisX";
        public const string LOADERR = "読み込めませんでした。\r\n";

        public FULL Full;
        public GraphSetFunction.Set.Part.AxisX.VIEW View;
        public UNIT Unit;
        public DRAW Draw;
        public GraphSetFunction.Set.Part.AxisX.GRID Grid;

        public AXISX()
        {
            Full = new FULL();
            View = new GraphSetFunction.Set.Part.AxisX.VIEW();
            Unit = new UNIT();
            Draw = new DRAW();
            Grid = new GraphSetFunction.Set.Part.AxisX.GRID();
        }
        public void Default()
        {
            Full.Default();
            View.Default();
            Unit.Default();
            Draw.Default();
            Grid.Default();
        }
        /// <summary>
        /// If XML is null, as after a failed first parse in Load, the Element call throws and only
        /// the load-error text is added.
        /// </summary>
        public string ToSetting( XElement XML, string MESSAGE )
        {
            try
            {
                // XML is narrowed to the "AxisX" child, so every child below looks up its own
                // element name inside it.
                XML = XML.Element(SETTING);
                MESSAGE = Full.ToSetting(XML, MESSAGE);
                MESSAGE = View.ToSetting( XML, MESSAGE );
                MESSAGE = Unit.ToSetting(XML, MESSAGE);
                MESSAGE = Draw.ToSetting(XML, MESSAGE);
                MESSAGE = Grid.ToSetting( XML, MESSAGE );
            }
            catch ( Exception )
            {
                if (!MESSAGE.Contains(LOADERR)) MESSAGE += LOADERR;
            }
            return MESSAGE;
        }
        /// <summary>
        /// Child order matches ToSetting. Reading looks children up by name, so the order is not
        /// needed to load them back.
        /// </summary>
        public XElement ToXml()
        {
            var E = new XElement(SETTING);
            E.Add(Full.ToXml());
            E.Add(View.ToXml());
            E.Add(Unit.ToXml());
            E.Add(Draw.ToXml());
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
        /// Same pattern as AXISX.ToSetting, narrowed to the "AxisY1" child.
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
    /// Same parts as AXISY1 but bound to "AxisY2", so each axis keeps its own values.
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
    /// Settings of one plotted line, bound to its own "LinesN" element through the number given to
    /// the constructor.
    /// </summary>
    public class LINES
    {
    public string SETTING;
    public const string LOADERR = "読み込めませんでした。\r\n";

    public SWITCH Switch;
    /// <summary>
    /// Send is reset by Default but is neither read in ToSetting nor written in ToXml.
    /// </summary>
    public SEND Send;
    public GraphSetFunction.Set.Part.Lines.LEGENDS Legends;
    public COLOR Color;
    public THICK Thick;
    public AXISY AxisY;

    public LINES( int LINE )
        {
            // Line index 0 gives "Lines0", matching the loop index in REALTIMESET.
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
        /// Switch, Legends, Color, Thick and AxisY are read in that order. A throw from one stops
        /// the rest, which keep their current values.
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
    /// <summary>
    /// Owns the real-time settings in static fields shared by all callers. Each construction
    /// replaces every group and reloads the file.
    /// </summary>
    public class REALTIMESET
    {
        /// <summary>
        /// Set only by the constructor, so Init, Load and Save rely on an instance having been
        /// created first.
        /// </summary>
        private static string Path;      
        /// <summary>
        /// Used both as the file name and as the name of the root element that Save writes and Load
        /// looks up.
        /// </summary>
        private const string NAME    = "RealTimeSet.xml";
        private const string SETTING = "Setting";
        private const string LOADERR = "読み込めませんでした。\r\n";
        private const string SAVEERR = "書き込めませんでした。\r\n";   
        /// <summary>
        /// After Load it holds the Setting element; after Save it holds the root element that
        /// contains Setting. ToSetting looks for groups directly under it, which matches what Load
        /// stores.
        /// </summary>
        private static XElement Xml;

        # region ---------------------------------------
        /// <summary>
        /// One entry per line index from 0 to LINESIZE - 1, each bound to its own "LinesN" element.
        /// </summary>
        public static LINES[] Lines;
        public static AXISX  AxisX;
        public static AXISY1 AxisY1;
        public static AXISY2 AxisY2;
        public static OTHERS Others; 
        /// <summary>
        /// Problem text from the latest Load; empty when nothing went wrong.
        /// </summary>
        public static string Message;
        # endregion ------------------------------------

        public REALTIMESET()
        {
            // The settings file sits directly in the per-user application data folder, joined with
            // a backslash.
            Path = Application.UserAppDataPath + @"\" + NAME;

            // The arrays and groups must exist before Init, because Default, ToSetting and ToXml
            // index them without checks.
            Lines = new LINES[MainCntFunction.MAINCNT.LINESIZE];
            for ( Int32 I = 0 ; I < MainCntFunction.MAINCNT.LINESIZE ; I++ ) Lines[I] = new LINES( I );
            AxisX = new AXISX();
            AxisY1 = new AXISY1();
            AxisY2 = new AXISY2();
            Others = new OTHERS();
            Init();
        }
        /// <summary>
        /// Defaults come first, so parts skipped when a group's read stops early still hold default
        /// values. A missing file is then created from those defaults.
        /// </summary>
        public static void Init()
        {
            Default();
            if ( File.Exists( Path ) ) Load();
            else Save();
        }
        public static void Default()
        {
            for ( Int32 I = 0 ; I < MainCntFunction.MAINCNT.LINESIZE ; I++ ) Lines[I].Default();
            AxisX.Default();
            AxisY1.Default();
            AxisY2.Default();
            Others.Default();
        }
        /// <summary>
        /// Parsing and applying are separate steps. A parse failure sets Message to the load-error
        /// text and ToSetting still runs. With a null Xml, each group's catch finds that text
        /// already present, so it appears once. Example: a file whose root is not named after NAME
        /// makes Element(NAME) return null, the next Element call throws, and Message ends as the
        /// load-error text alone.
        /// </summary>
        public static void Load()
        {
            Message = "";
            try
            {
                Xml =
                    XDocument.Load( Path ).
                              Element( NAME ).
                              Element( SETTING );
            }
            catch( Exception )
            {
                // If the file cannot be parsed, Xml keeps its earlier value, which is null on the
                // first load. ToSetting still runs afterwards.
                Message = LOADERR;
            }

            Message = ToSetting( Message );
            // Any collected text goes to ERRLOG.Save, prefixed with the file path and a line
            // break.
            if( Message != "" ) ERRLOG.Save( Path + "\r\n" + Message );
        }
        /// <summary>
        /// Applies Xml to every group and returns MESSAGE with any new problem text added.
        /// </summary>
        public static string ToSetting( string MESSAGE )
        {
            // The outer catch is reached only when a failure happens outside a group's own try,
            // such as when Lines or one of its entries is null.
            try
            {
                // Lines are applied first, from index 0 upward, each finding its own LinesN child
                // of Xml.
                for ( Int32 I = 0 ; I < MainCntFunction.MAINCNT.LINESIZE ; I++ ) MESSAGE = Lines[I].ToSetting( Xml, MESSAGE );
                MESSAGE = AxisX.ToSetting( Xml, MESSAGE );
                MESSAGE = AxisY1.ToSetting( Xml, MESSAGE );
                MESSAGE = AxisY2.ToSetting( Xml, MESSAGE );
                MESSAGE = Others.ToSetting(Xml, MESSAGE);
            }
            catch(Exception)
            {
                if ( !MESSAGE.Contains( LOADERR ) ) MESSAGE += LOADERR;
            }
            return MESSAGE;
        }
        /// <summary>
        /// Xml is rebuilt from the current values, so it no longer holds what was last loaded.
        /// </summary>
        public static void Save()
        {
            // The root is named after NAME so that Load can find it with Element(NAME).
            Xml = new XElement( NAME );
            Xml.Add( ToXml() );
            try
            {
                // FileMode.Create replaces an existing file or creates a new one, and the using
                // block closes the stream even if writing throws.
                using( var FS = new FileStream( Path, FileMode.Create ) ) Xml.Save( FS );
            }
            catch ( Exception )
            {
                // A write failure is logged rather than thrown, so callers carry on with the
                // values already in memory.
                ERRLOG.Save( Path + "\r\n" + SAVEERR );
            }
        }
        /// <summary>
        /// Builds the Setting element with lines first, then the axes and Others, in the order
        /// ToSetting applies them.
        /// </summary>
        public static XElement ToXml()
        {
            var E = new XElement( SETTING );
            for ( int I = 0 ; I < MainCntFunction.MAINCNT.LINESIZE ; I++ ) E.Add( Lines[I].ToXml() );
            E.Add( AxisX.ToXml() );
            E.Add( AxisY1.ToXml() );
            E.Add( AxisY2.ToXml() );
            E.Add( Others.ToXml() );
            return E;
        }
    }
}
