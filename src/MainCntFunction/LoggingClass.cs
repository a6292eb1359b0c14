/*
 * Runs logging mode. Send starts only if an enabled line exists and the log can start; it then
 * resets the shared MAINCNT timers and starts the scheduler, graph data and log. Execution then
 * launches a background loop, stored in MAINCNT.Sending. On each pass the loop sends every enabled
 * line through MAINCNT.Send unless the scheduler skips it, saves the log and graph data after the
 * last line, and waits the common interval. The loop stops when MAINCNT.Mode becomes WAIT, the log
 * reports an error, or a send ends other than RXEND or TIMEOUT. It then sets Mode to WAIT.
 */
using SioPortFunction;
using ComSetFunction;
using SetDataFunction;
using Scheduler.Set;
using System;
using System.Threading.Tasks;
using InitSetFunction;
using GraphWindow;
using static LogCntFunction.LogCntClass;

namespace MainCntFunction
{
    public class LoggingClass
    {
        /// <summary>
        /// Start finds the first line and starts the pass timers, Next handles the current line,
        /// Wait holds until the interval passes, and Complete ends the loop.
        /// </summary>
        private enum LOOPSEQ { Complete, Start, Next, Wait }
        private LogCntFunction.LogCntClass LogCnt;

        private QueryPerfCounter IntervalTimer;
        private QueryPerfCounter SendTimer;
        private QueryPerfCounter AccessTimer;
        private LOOPSEQ LoopSeq;

        private LineNumClass LineNum;
        private SchedulerClass Scheduler;

        public LoggingClass()
        {
            LogCnt = new LogCntFunction.LogCntClass();

            IntervalTimer = new QueryPerfCounter();
            SendTimer = new QueryPerfCounter();
            AccessTimer = new QueryPerfCounter();

            LineNum = new LineNumClass();
            Scheduler = new SchedulerClass();
        }

        public void Send()
        {
            // LogCnt.StartAndSave runs only after an enabled line has been found, because of
            // short-circuit evaluation.
            if ( LineNum.Start() && LogCnt.StartAndSave() )
            {
                LoopSeq = LOOPSEQ.Start;
                MAINCNT.Mode = SENDMODE.LOGGING;
                MAINCNT.Timer = 0;
                MAINCNT.RunTimer = 0;
                SendTimer.Start();

                Scheduler.Start();

                GraphWindow.RealTime.GraphData.Start();

                LogCnt.LogStart();

                Execution();
            }
        }

        //-----------------------------------
        // 送受信終了処理
        //-----------------------------------
        private void Execution()
        {
            // The loop runs on a pool thread, and the Task is kept in MAINCNT.Sending.
            MAINCNT.Sending = Task.Run(() =>
            {
                while(LoopSeq != LOOPSEQ.Complete)
                {
                    // Control runs on every pass, including while waiting, so scheduled requests
                    // are raised and RunTimer stays current between passes.
                    Scheduler.Control();

                    // The stop check comes before the switch, so nothing more is done on the pass
                    // that finds it.
                    if ( (MAINCNT.Mode == SENDMODE.WAIT) || (LogCnt.ErrorInfo == true) )
                    {
                        LoopSeq = LOOPSEQ.Complete;
                    }

                    switch ( LoopSeq )
                    {
                        case LOOPSEQ.Start:

                            // If no line is enabled at this moment, the state stays at Start and
                            // the search is repeated on the next pass.
                            if ( LineNum.Start() )
                            {
                                AccessTimer.Start();
                                IntervalTimer.Start();
                                LoopSeq = LOOPSEQ.Next;
                            }

                            break;

                        case LOOPSEQ.Next:
                            Start();
                            break;

                        case LOOPSEQ.Wait:

                            if ( IntervalTimer.TimeOut(COMSET.Common.IntervalTimer.Data) )
                            {
                                LoopSeq = LOOPSEQ.Start;
                            }

                            break;


                    }

                }

                // Mode returns to WAIT on every exit, including an exit on error, which lets the
                // UI leave its sending state.
                MAINCNT.Mode = SENDMODE.WAIT;
            });
        }

        //-----------------------------------
        // 送受信実行処理
        //-----------------------------------
        private void Start()
        {

            //スケジューラ判定
            if (Scheduler.Skip(LineNum.Number) == true)
            {
                // A skipped line moves on to the next line exactly as a received line does.
                RxEndProcess();
            }
            else
            {
                //実行
                int RESULT = MAINCNT.Send(LineNum.Number);

                // A timeout does not stop logging, but any other result, such as ERREND, ends the
                // loop.
                if (RESULT == ComPortFunction.COMPORT.RXEND || RESULT == ComPortFunction.COMPORT.TIMEOUT)
                {
                    RxEndProcess();
                }
                else
                {
                    LoopSeq = LOOPSEQ.Complete;
                }
            }
        }

        /// <summary>
        /// Moves to the next enabled line. After the last line it records the pass times, saves the
        /// data and enters Wait.
        /// </summary>
        private void RxEndProcess()
        {
            //return
            if (LineNum.Next() == false)
            {
                LoopSeq = LOOPSEQ.Wait;

                MAINCNT.AccessTimer = AccessTimer.Duration();
                // SendTimer's duration divided by 1000; for example, a duration of 2500 gives 2.5.
                MAINCNT.Timer = Convert.ToDouble(SendTimer.Duration()) / 1000;

                // Both saves run at the same time, and Parallel.Invoke returns only when both have
                // finished, so the next pass waits for them.
                Parallel.Invoke(() => { LogCnt.DataSave(); }, () => { GraphWindow.RealTime.GraphData.Save(); });


            }
        }
    }
}
