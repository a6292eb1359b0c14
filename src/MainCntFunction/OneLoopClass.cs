/*
 * Runs one pass over the send lines on a background task, driven by the LoopSeq state machine.
 * Send begins only when LineNum.Start returns true; it sets Mode to ONELOOP and resets the timers
 * and the scheduler. Each round, the task calls Scheduler.Control and then sends or skips the
 * current line, until LineNum runs out, a send fails, or Mode turns WAIT. On exit the task itself
 * sets Mode back to WAIT, which lets the next command start.
 */
using System;
using System.Threading.Tasks;

namespace MainCntFunction
{
    public class OneLoopClass
    {
        private enum LOOPSEQ
        {
            Complete, Start, Next, Wait
        }

        private QueryPerfCounter SendTimer;
        private QueryPerfCounter AccessTimer;
        private LOOPSEQ LoopSeq;
        private LineNumClass LineNum;
        private SchedulerClass Scheduler;

        public OneLoopClass()
        {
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
                MAINCNT.Mode = SENDMODE.ONELOOP;
                MAINCNT.Timer = 0;
                SendTimer.Start();
                Scheduler.Start();
                Execution();
            }
        }

        private void Execution()
        {
            Action action = new Action(() =>
            {
                // Each round calls Scheduler.Control before checking Mode, so a stop is noticed on
                // the next round, after any send in progress has returned.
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
                            // While LineNum.Start returns false, the state stays Start and the
                            // loop retries every round until it succeeds or Mode turns WAIT.
                            if (LineNum.Start())
                            {
                                AccessTimer.Start();
                                LoopSeq = LOOPSEQ.Next;
                            }
                            break;
                        case LOOPSEQ.Next:
                            Start();
                            break;
                    }
                }
                MAINCNT.Mode = SENDMODE.WAIT;
            });
            MAINCNT.Sending = Task.Run(action);
        }

        private void Start()
        {
            // A line the scheduler skips advances exactly as a received reply would, but nothing
            // is transmitted.
            if (Scheduler.Skip(LineNum.Number))
            {
                RxEndProcess();
            }
            else
            {
                int STS = MAINCNT.Send(LineNum.Number);
                // RXEND and TIMEOUT continue with the next line; any other value aborts the pass.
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
                LoopSeq = LOOPSEQ.Complete;
                // AccessTimer is published only when the pass reaches its end; a pass that is
                // aborted or stopped leaves the previous value.
                MAINCNT.AccessTimer = AccessTimer.Duration();
            }
        }
    }
}
