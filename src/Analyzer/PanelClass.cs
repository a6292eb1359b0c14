using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Analyzer.Set;

namespace Analyzer
{
    /// <summary>
    /// The analyzer display: Row lines of Column characters, a new line at each change of
    /// direction, sent, received and error bytes in their own colours.
    /// </summary>
    public class PanelClass : Panel
    {
        /// <summary>
        /// One display line: its kind and the items on it.
        /// </summary>
        public class LineData
        {
            public ANALYZER.KIND Kind;
            public List<ANALYZER.ITEM> Items = new List<ANALYZER.ITEM>();
        }

        public List<LineData> Lines = new List<LineData>();
        public bool AsciiMode;
        public bool ScrollSw = true;
        private int Tick;
        private const int KEEP = 1000;
        private Font FixedFont = new Font(FontFamily.GenericMonospace, 10F);

        public PanelClass()
        {
            BackColor = Color.Black;
            DoubleBuffered = true;
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Every 100 ms: takes what ANALYZER recorded, and redraws once per refresh period.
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
            foreach (ANALYZER.ITEM ITEM in ITEMS)
            {
                if ((ITEM.Kind == ANALYZER.KIND.TIMER) && (ANALYZERSET.IntervalTime.Data == INTERVALTIME.OFF))
                {
                    continue;
                }
                LineData LAST = (Lines.Count > 0) ? Lines[Lines.Count - 1] : null;
                if ((LAST == null) || (LAST.Kind != ITEM.Kind) || (ITEM.Kind == ANALYZER.KIND.TIMER)
                    || (Width(LAST) + Width(ITEM) > ANALYZERSET.Column.Data))
                {
                    LAST = new LineData { Kind = ITEM.Kind };
                    Lines.Add(LAST);
                }
                LAST.Items.Add(ITEM);
            }
            if (Lines.Count > KEEP)
            {
                Lines.RemoveRange(0, Lines.Count - KEEP);
            }
        }

        private int Width(LineData LINE)
        {
            int W = 0;
            foreach (ANALYZER.ITEM ITEM in LINE.Items)
            {
                W += Width(ITEM);
            }
            return W;
        }

        private int Width(ANALYZER.ITEM ITEM)
        {
            return ToText(ITEM).Length;
        }

        public string ToText(ANALYZER.ITEM ITEM)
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
        /// The lines on screen, in screen order: newest at the bottom for roll down, at the top for
        /// roll up.
        /// </summary>
        public List<string> ToTexts()
        {
            List<string> TEXTS = new List<string>();
            int START = Math.Max(0, Lines.Count - ANALYZERSET.Row.Data);
            for (int i = START; i < Lines.Count; i++)
            {
                TEXTS.Add(ToText(Lines[i]));
            }
            if (ANALYZERSET.ScrDir.Data == SCRDIR.ROLLUP)
            {
                TEXTS.Reverse();
            }
            return TEXTS;
        }

        private string ToText(LineData LINE)
        {
            string[] HEAD = { "TX:", "RX:", "ER:", "  :" };
            System.Text.StringBuilder SB = new System.Text.StringBuilder(HEAD[(int)LINE.Kind]);
            foreach (ANALYZER.ITEM ITEM in LINE.Items)
            {
                SB.Append(ToText(ITEM));
            }
            return SB.ToString();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color[] COLOR = { Color.Lime, Color.Yellow, Color.Red, Color.Gray };
            int START = Math.Max(0, Lines.Count - ANALYZERSET.Row.Data);
            List<string> TEXTS = ToTexts();
            int HEIGHT = FixedFont.Height + 2;
            for (int i = 0; i < TEXTS.Count; i++)
            {
                int INDEX = (ANALYZERSET.ScrDir.Data == SCRDIR.ROLLUP) ? Lines.Count - 1 - i : START + i;
                using (Brush BRUSH = new SolidBrush(COLOR[(int)Lines[INDEX].Kind]))
                {
                    e.Graphics.DrawString(TEXTS[i], FixedFont, BRUSH, 4, 4 + i * HEIGHT);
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
            Lines.Clear();
            Invalidate();
        }

        public void Reset()
        {
            Tick = 0;
            Invalidate();
        }
    }
}
