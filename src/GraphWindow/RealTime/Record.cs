// -------------------------------
// リアルタイム記録クラス Record.cs
// -------------------------------

using System;

namespace GraphWindow.RealTime
{
    // リアルタイム記録処理
    public class Record
    {
        /// <summary>
        /// Write and read positions into the sample buffers; Reset puts both back to zero.
        /// </summary>
        public int  Wp, Rp;
        public const int SIZE = 512;
        public DateTime StartTime;
        public double EndTime;
        public double [] Timer = new double[SIZE];
        /// <summary>
        /// Values per channel and per sample slot. Each slot shares its time with the matching
        /// entry in Timer.
        /// </summary>
        public double [,] Data = new double[MainCntFunction.MAINCNT.LINESIZE, SIZE];
        private AppData.Encode Encode;

        // 処理クラスの生成
        public Record()
        {
            Encode = new AppData.Encode();
            Reset();
        }

        // 初期化&記録開始
        public void Reset()
        {
            // StartTime is the base for the clock-time labels, and EndTime is the latest elapsed
            // time the chart scrolls to.
            StartTime = DateTime.Now;
            EndTime = 0;
            Wp = 0;
            Rp = 0;
        }

        // 1パス分の記録(ワーカースレッドから呼ばれる)
        public void Save()
        {
            Timer[Wp] = MainCntFunction.MAINCNT.Timer;
            for (int LINE = 0; LINE < InitSetFunction.INITSET.Disp.LineSize.Data; LINE++)
            {
                // A reply that is not a number is kept as NaN and left out of the graph.
                double VALUE;
                if (!double.TryParse(MainCntFunction.MAINCNT.Value[LINE], out VALUE))
                {
                    VALUE = double.NaN;
                }
                Data[LINE, Wp] = VALUE;
            }
            EndTime = Timer[Wp];
            // Wp moves last, so the reader never sees a half-written slot.
            Wp = (Wp + 1) % SIZE;
        }

        // 記録開始
        public void Start()
        {
            Reset();
        }
    }

    public static class GraphData
    {
        public static void Start()
        {
            Record.Start();
        }

        public static void Save()
        {
            Record.Save();
        }

        public static Record Record = new Record();
    }
}
