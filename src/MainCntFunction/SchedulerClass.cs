/*
 * Decides which lines are sent on a logging pass when the scheduler option is on. Times are
 * minutes of the day, hour times 60 plus minute, from 0 to 1439. Each time Request sees the minute
 * change, it advances a run counter by the elapsed minutes. It then checks each enabled line's
 * rule (date, clock, weekday or elapsed timer) and sets Queue for lines whose set minute was
 * crossed. Skip lets a scheduled line through once per queued request. Start must run first to
 * clear state and write each line's schedule text into MAINCNT.RxData.
 */
using Scheduler.Set;
using System;
using InitSetFunction;

namespace MainCntFunction
{
    public class SchedulerClass
    {
        /// <summary>
        /// One request flag per line, sized by MAINCNT.LINESIZE. The loops run up to
        /// INITSET.Disp.LineSize.Data, which must not exceed it.
        /// </summary>
        private bool[] Queue;
        private DateTime Rtc;
        /// <summary>
        /// Minutes of the day at the latest and the previous Update.
        /// </summary>
        private int TimeNow;
        private int TimeOld;
        /// <summary>
        /// Minutes counted since Start, and the count before the last advance; the TIMER rule
        /// compares against both.
        /// </summary>
        private int TimerNow;
        private int TimerOld;
        /// <summary>
        /// Minutes in a day; counters wrap to 0 here.
        /// </summary>
        private int OneDayT = 1440;

        public SchedulerClass()
        {
            Queue = new bool[MAINCNT.LINESIZE];

        }
        public void Start()
        {
            TimerNow = 0;
            TimerOld = 0;

            QueueClear();
            // Update makes TimeNow current, so the first Control sees no minute change instead of
            // counting from a time left over by an earlier run.
            Update();
            ReciveInfo();
        }

        //------------------------------------
        // Send Queue
        //------------------------------------
        public void ReciveInfo()
        {
            // Only with the scheduler on. Each enabled line's rule and set time are written as
            // display text, for example a CLOCK line gives 時刻 followed by the clock in brackets.
            // Other sequence codes leave RxData as it was.
            if (InitSetFunction.INITSET.Exp.Scheduler.Data == InitSetFunction.SCHEDULER_FUNCTION.ON)
            {
                for (int LINE = 0; LINE < INITSET.Disp.LineSize.Data; LINE++)
                {
                    if (SetDataFunction.SETDATA.Lines[LINE].Enabled() == true)
                    {
                        string DATE = SCHEDULER.DateToString(LINE);
                        string CLOCK = SCHEDULER.TimeToString(LINE);
                        string WEEK = SCHEDULER.WeekToString(LINE);
                        string TIMER = SCHEDULER.TimerToString(LINE);

                        switch (SCHEDULER.Function[LINE].Sequence.Data)
                        {
                            case SCHEDULER.DATE:
                                MAINCNT.RxData[LINE] = DATE + "[" + CLOCK + "]";
                                break;

                            case SCHEDULER.CLOCK:
                                MAINCNT.RxData[LINE] = "時刻" + "[" + CLOCK + "]";
                                break;

                            case SCHEDULER.WEEK:
                                MAINCNT.RxData[LINE] = WEEK + "[" + CLOCK + "]";
                                break;

                            case SCHEDULER.TIMER:
                                MAINCNT.RxData[LINE] = "タイマ" + "[" + TIMER + "]";
                                break;

                        }
                    }
                }
            }
        }

        //------------------------------------
        // Send Queue
        //------------------------------------
        public void Control()
        {
            Update();
            Request();
            // The run-minute count is published for display.
            MAINCNT.RunTimer = this.TimerNow;
        }

        public void Update()
        {
            Rtc = DateTime.Now;
            TimeOld = TimeNow;
            // For example, 14:35 gives 14 × 60 + 35 = 875.
            TimeNow = Rtc.Hour * 60 + Rtc.Minute;
        }

        /// <summary>
        /// For a scheduled line, one queued request allows exactly one send, and the flag is
        /// cleared when it is used. Lines with NON, or with the scheduler off, are never skipped.
        /// </summary>
        public bool Skip(int LINE)
        {
            bool Skip = false;

            if ( InitSetFunction.INITSET.Exp.Scheduler.Data == InitSetFunction.SCHEDULER_FUNCTION.ON)
            { 
                if (SCHEDULER.Function[LINE].Sequence.Data != SCHEDULER.NON)
                {
                    if (Queue[LINE] == true)
                    {
                        Queue[LINE] = false;
                    }
                    else
                    {
                        Skip = true;
                    }
                }
            }

            return Skip;
        }

        public void Request()
        {
            // Work is done only when the minute changes. Several minutes passing between calls are
            // covered by the stepping loops in AddTimer and CompClock.
            if (TimeNow != TimeOld )
            {
                AddTimer();

                if (InitSetFunction.INITSET.Exp.Scheduler.Data == InitSetFunction.SCHEDULER_FUNCTION.ON)
                {
                    for (int LINE = 0; LINE < INITSET.Disp.LineSize.Data; LINE++)
                    {
                        if (SetDataFunction.SETDATA.Lines[LINE].Enabled() == true)
                        {
                            switch (SCHEDULER.Function[LINE].Sequence.Data)
                            {
                                case SCHEDULER.DATE:
                                    DateSequence(LINE);
                                    break;

                                case SCHEDULER.CLOCK:
                                    ClockSequence(LINE);
                                    break;

                                case SCHEDULER.WEEK:
                                    WeekSequence(LINE);
                                    break;

                                case SCHEDULER.TIMER:
                                    TimerSequence(LINE);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        public void DateSequence(int LINE)
        {
            if ((Rtc.Year == SCHEDULER.Date[LINE].Year.Data) &&
                (Rtc.Month == SCHEDULER.Date[LINE].Month.Data) &&
                (Rtc.Day == SCHEDULER.Date[LINE].Day.Data))
            {
                CompClock(LINE);
            }
        }

        public void ClockSequence(int LINE)
        {
            CompClock(LINE);
        }

        public void WeekSequence(int LINE)
        {
            // DayOfWeek gives Sunday = 0 through Saturday = 6, which is used as the index into
            // Days.
            int WEEK = Convert.ToInt32(Rtc.DayOfWeek);

            if (SCHEDULER.Week[LINE].Days[WEEK].Data == SCHEDULER.USED)
            {
                CompClock(LINE);
            }
        }

        public void TimerSequence(int LINE)
        {
            // The TIMER rule uses Hour and Minute as an elapsed time since Start. For example,
            // 1:30 gives 90, and the line is queued once when TimerNow goes from below 90 to 90 or
            // more. TimerNow only grows, so the rule fires at most once per Start.
            int Temp = SCHEDULER.Date[LINE].Hour.Data * 60 + SCHEDULER.Date[LINE].Minute.Data;

            if ((TimerNow >= Temp) && (TimerOld < Temp))
            {
                Queue[LINE] = true;
            }
        }

        public void AddTimer()
        {
            TimerOld = TimerNow;

            // Steps minute by minute from TimeOld to TimeNow, wrapping at 1440. For example, from
            // 1439 to 1, the steps are 0 and then 1, so TimerNow grows by 2.
            int SystemCounter = TimeOld;
            while (SystemCounter != TimeNow)
            {
                //-----------
                //１日経過対策
                //-----------
                if ((++SystemCounter) >= OneDayT)
                {
                    SystemCounter = 0;
                }
                TimerNow++;
            }
        }

        public void CompClock(int LINE)
        {
            // Every minute after TimeOld, up to and including TimeNow, is checked, so a late
            // Request still queues the line. For example, with TimeOld 599, TimeNow 601 and a set
            // time of 10:00 (600), the line is queued. TimeOld itself is not checked again.
            int TtimerSet = SCHEDULER.Date[LINE].Hour.Data * 60 + SCHEDULER.Date[LINE].Minute.Data;
            int SystemCounter = TimeOld;


            while (SystemCounter != TimeNow)
            {

                //-----------
                //１日経過対策
                //-----------
                if ((++SystemCounter) >= OneDayT)
                {
                    SystemCounter = 0;
                }

                if (SystemCounter == TtimerSet)
                {
                    Queue[LINE] = true;
                }
            }
        }

        public void QueueClear()
        {
            // Only the displayed line count is cleared; flags beyond it keep their values.
            for (int LINE = 0; LINE < INITSET.Disp.LineSize.Data; LINE++)
            {
                Queue[LINE] = false;
            }
        }
    }
}
