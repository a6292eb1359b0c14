/*
 * Repeats passes over the send lines on a background task until stopped or until a send fails,
 * pausing for the common interval between passes. Send checks LineNum.Start, sets Mode to REPEAT,
 * zeroes Timer and RunTimer, and starts the send timer, the scheduler and the real-time graph data
 * before launching the loop. The state machine runs Start, then Next once per line, then Wait for
 * the interval, then back to Start. Leaving the loop for any reason sets Mode back to WAIT.
 */
using ComSetFunction;
using GraphWindow;
using System;
using System.Threading.Tasks;

namespace MainCntFunction
{
    public class RepeatClass
    {
        private enum LOOPSEQ
        {
            Complete, Start, Next, Wait
        }

        private QueryPerfCounter IntervalTimer;
        private QueryPerfCounter SendTimer;
        private QueryPerfCounter AccessTimer;
        private LOOPSEQ LoopSeq;
        private LineNumClass LineNum;
        private SchedulerClass Scheduler;

        public RepeatClass()
        {
            IntervalTimer = new QueryPerfCounter();
            SendTimer = new QueryPerfCounter();
            AccessTimer = new QueryPerfCounter();
            LineNum = new LineNumClass();
            Scheduler = new SchedulerClass();
        }

        public void Send()
        {
            if (LineNum.Start())
            {
                LoopSeq = LOOPSEQ.Start;
                MAINCNT.Mode = SENDMODE.REPEAT;
                MAINCNT.Timer = 0;
                MAINCNT.RunTimer = 0;
                SendTimer.Start();
                Scheduler.Start();
                GraphWindow.RealTime.GraphData.Start();
                Execution();
            }
        }

        private void Execution()
        {
            Action action = new Action(() =>
            {
                while (LoopSeq != LOOPSEQ.Complete)
                {
                    Scheduler.Control();
                    if (MAINCNT.Mode == SENDMODE.WAIT)
                    {
                        LoopSeq = LOOPSEQ.Complete;
                        continue;
                    }
                    switch (LoopSeq)
                    {
                        case LOOPSEQ.Start:
                            if (LineNum.Start())
                            {
                                AccessTimer.Start();
                                // IntervalTimer restarts at the top of each pass and is checked in
                                // Wait after the pass, so time spent sending counts toward the
                                // interval. For example, with an interval of 1000 and a pass that
                                // takes 300 of those units, about 700 remain to wait.
                                IntervalTimer.Start();
                                LoopSeq = LOOPSEQ.Next;
                            }
                            break;
                        case LOOPSEQ.Next:
                            Start();
                            break;
                        case LOOPSEQ.Wait:
                            // TimeOut is polled once per round, so Scheduler.Control and the stop
                            // check keep running during the wait.
                            if (IntervalTimer.TimeOut(COMSET.Common.IntervalTimer.Data))
                            {
                                LoopSeq = LOOPSEQ.Start;
                            }
                            break;
                    }
                }
                MAINCNT.Mode = SENDMODE.WAIT;
            });
            MAINCNT.Sending = Task.Run(action);
        }

        private void Start()
        {
            if (Scheduler.Skip(LineNum.Number))
            {
                RxEndProcess();
            }
            else
            {
                int STS = MAINCNT.Send(LineNum.Number);
                // RXEND and TIMEOUT both move on to the next line; any other status ends the whole
                // repeat run.
                if ((STS == ComPortFunction.COMPORT.RXEND) || (STS == ComPortFunction.COMPORT.TIMEOUT))
                {
                    RxEndProcess();
                }
                else
                {
                    LoopSeq = LOOPSEQ.Complete;
                }
            }
        }

        private void RxEndProcess()
        {
            if (!LineNum.Next())
            {
                // The end of a pass goes to Wait instead of Complete, and that is what makes the
                // run repeat.
                LoopSeq = LOOPSEQ.Wait;
                MAINCNT.AccessTimer = AccessTimer.Duration();
                // SendTimer is started only once, in Send, so Timer measures from the start of the
                // run; a Duration of 2500 gives 2.5.
                MAINCNT.Timer = (Convert.ToDouble(SendTimer.Duration()) / 1000);
                // Graph data is saved once per completed pass.
                GraphWindow.RealTime.GraphData.Save();
            }
        }
    }
}
