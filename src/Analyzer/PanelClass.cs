using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Analyzer.Set;

namespace Analyzer
{
    /// <summary>
    /// The analyzer display: the last Row lines of at most Column characters. A line holds bytes of
    /// one direction (TX sent, RX received, ER received with an error), each in its own colour;
    /// timer marks stand on lines of their own when the timer display is on.
    /// </summary>
    public class PanelClass : Panel
    {
        private const int KEEP = 20000;
        private static readonly string[] HEAD = { "TX:", "RX:", "ER:", "  :" };
        private static readonly Color[] COLOR = { Color.Lime, Color.Yellow, Color.Red, Color.Gray };

        public List<ANALYZER.ITEM> Items = new List<ANALYZER.ITEM>();
        public bool AsciiMode;
        public bool ScrollSw = true;
        private int Tick;
        private Font FixedFont = new Font(FontFamily.GenericMonospace, 10F);

        public PanelClass()
        {
            BackColor = Color.Black;
            DoubleBuffered = true;
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Every 100 ms; once per refresh period it takes what ANALYZER recorded and redraws,
        /// unless the view is frozen.
        /// </summary>
        public void TimeEv()
        {
            if (++Tick <= ANALYZERSET.DrawTime.Data)
            {
                return;
            }
            Tick = 0;
            if (ScrollSw == false)
            {
                return;
            }
            Store(ANALYZER.Take());
            Invalidate();
        }

        public void Store(ANALYZER.ITEM[] ITEMS)
        {
            Items.AddRange(ITEMS);
            if (Items.Count > KEEP)
            {
                Items.RemoveRange(0, Items.Count - KEEP);
            }
        }

        private string ToText(ANALYZER.ITEM ITEM)
        {
            if (ITEM.Kind == ANALYZER.KIND.TIMER)
            {
                return "[" + ITEM.Time.ToString() + "ms]";
            }
            if (AsciiMode)
            {
                return AppData.Encode.ByteToSJis[ITEM.Data];
            }
            return AppData.Encode.ByteToHexText[ITEM.Data] + " ";
        }

        /// <summary>
        /// The lines on screen with their kinds, in screen order: newest at the bottom for roll
        /// down, at the top for roll up.
        /// </summary>
        public List<KeyValuePair<ANALYZER.KIND, string>> ToLines()
        {
            var LINES = new List<KeyValuePair<ANALYZER.KIND, string>>();
            StringBuilder LINE = null;
            ANALYZER.KIND KIND = ANALYZER.KIND.SEND;
            foreach (ANALYZER.ITEM ITEM in Items)
            {
                if ((ITEM.Kind == ANALYZER.KIND.TIMER) && (ANALYZERSET.IntervalTime.Data == INTERVALTIME.OFF))
                {
                    continue;
                }
                string TEXT = ToText(ITEM);
                if ((LINE == null) || (KIND != ITEM.Kind) || (ITEM.Kind == ANALYZER.KIND.TIMER)
                    || (LINE.Length + TEXT.Length > ANALYZERSET.Column.Data))
                {
                    if (LINE != null)
                    {
                        LINES.Add(new KeyValuePair<ANALYZER.KIND, string>(KIND, LINE.ToString()));
                    }
                    KIND = ITEM.Kind;
                    LINE = new StringBuilder(HEAD[(int)KIND]);
                }
                LINE.Append(TEXT);
            }
            if (LINE != null)
            {
                LINES.Add(new KeyValuePair<ANALYZER.KIND, string>(KIND, LINE.ToString()));
            }
            if (LINES.Count > ANALYZERSET.Row.Data)
            {
                LINES.RemoveRange(0, LINES.Count - ANALYZERSET.Row.Data);
            }
            if (ANALYZERSET.ScrDir.Data == SCRDIR.ROLLUP)
            {
                LINES.Reverse();
            }
            return LINES;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var LINES = ToLines();
            int HEIGHT = FixedFont.Height + 2;
            for (int i = 0; i < LINES.Count; i++)
            {
                using (Brush BRUSH = new SolidBrush(COLOR[(int)LINES[i].Key]))
                {
                    e.Graphics.DrawString(LINES[i].Value, FixedFont, BRUSH, 4, 4 + i * HEIGHT);
                }
            }
        }

        public void Ascii()
        {
            AsciiMode = true;
            Invalidate();
        }

        public void Binary()
        {
            AsciiMode = false;
            Invalidate();
        }

        public void Scroll_On()
        {
            ScrollSw = true;
        }

        public void Scroll_Off()
        {
            ScrollSw = false;
        }

        public void Clear()
        {
            ANALYZER.Take();
            Items.Clear();
            Invalidate();
        }

        public void Reset()
        {
            Tick = 0;
            Invalidate();
        }
    }
}
