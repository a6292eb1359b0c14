using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Analyzer
{
    /// <summary>
    /// Records what passes the serial ports, and the time between activity marks, for the
    /// analyzer display. Called from the send task and the port event threads; never throws.
    /// </summary>
    public static class ANALYZER
    {
        public enum KIND { SEND, RECEIVE, ERROR, TIMER }

        /// <summary>
        /// One recorded item: a byte with its direction, or a time in ms for TIMER.
        /// </summary>
        public struct ITEM
        {
            public KIND Kind;
            public byte Data;
            public long Time;
        }

        public const int SIZE = 65536;
        private static readonly object Lock = new object();
        private static readonly Queue<ITEM> Buff = new Queue<ITEM>();
        private static readonly Stopwatch Clock = Stopwatch.StartNew();
        private static long Latest, Previous;

        private static void Add(KIND KIND, byte DATA, long TIME)
        {
            lock (Lock)
            {
                // The oldest item is dropped once the buffer is full.
                if (Buff.Count >= SIZE)
                {
                    Buff.Dequeue();
                }
                Buff.Enqueue(new ITEM { Kind = KIND, Data = DATA, Time = TIME });
            }
        }

        public static void Send(byte[] DATA)
        {
            if (DATA == null)
            {
                return;
            }
            foreach (byte B in DATA)
            {
                Add(KIND.SEND, B, 0);
            }
        }

        public static void Recive(byte DATA)
        {
            Add(KIND.RECEIVE, DATA, 0);
        }

        public static void Error(byte DATA)
        {
            Add(KIND.ERROR, DATA, 0);
        }

        /// <summary>
        /// Marks the latest activity; the mark before it is kept for TimerSave.
        /// </summary>
        public static void TimerUpdate()
        {
            lock (Lock)
            {
                Previous = Latest;
                Latest = Clock.ElapsedMilliseconds;
            }
        }

        /// <summary>
        /// Records the time between the previous mark and the latest one, in ms.
        /// </summary>
        public static void TimerSave()
        {
            long TIME;
            lock (Lock)
            {
                TIME = Latest - Previous;
            }
            Add(KIND.TIMER, 0, TIME);
        }

        /// <summary>
        /// Takes every item recorded since the last call, oldest first.
        /// </summary>
        public static ITEM[] Take()
        {
            lock (Lock)
            {
                ITEM[] ITEMS = Buff.ToArray();
                Buff.Clear();
                return ITEMS;
            }
        }
    }
}
