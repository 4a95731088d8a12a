using System;
using System.Collections.Generic;
using System.Threading;

namespace TeamCalendar 
{
    class MessageInfo
    {
        public DateTime date;
        public CalendarEvent calEvent;
        public MessageInfo(DateTime date, CalendarEvent calEvent)
        {
            this.date = date;
            this.calEvent = calEvent;
        }
    }


    /// <summary>
    /// Background worker that raises NaggerEvent for queued events and re-queues each one after it
    /// fires, until its date has passed or clear() drops it. Queue keys are due times, and the
    /// earliest key is handled first.
    /// </summary>
    internal class Nagger
    {
        SortedList<DateTime, MessageInfo> messageQueue = new SortedList<DateTime, MessageInfo>();
        Thread naggerThread;
        EventWaitHandle wh = new AutoResetEvent(false);
        bool stop = false;
        bool removecurrent = false;

        public Nagger()
        {
            Logger.Log("Nagger created");
            naggerThread = new Thread(new ThreadStart(ThreadFunc));
        }

        public void start()
        {
            naggerThread.Start();
            Logger.Log("Nagger started");
        }

        public void clear()
        {
            Logger.Log("Nagger clearing");
            removecurrent = true;
            wh.Set();
            Logger.Log("Nagger cleared");
        }


        public void SchedularEvent(Object sender, SchedulerEventArgs e)
        {
            // Only events flagged for nagging are queued. All others are ignored.
            if (!e.nagger)
                return;

            lock (messageQueue)
            {
                Logger.Log("Nagger addEvent: " + e.date.ToString() + " " + e.calEvent.Name);
                addEvent(new MessageInfo(e.date, e.calEvent));
            }
        }

        private void addEvent(MessageInfo message)
        {
            lock (messageQueue)
            {
                // The due time is now plus the category's AllDayReminderSpan in minutes, plus 5
                // seconds for each entry already queued. For example, a span of 30 with 2 entries
                // queued gives now + 30 min + 10 s. The stagger keeps keys apart, because
                // SortedList rejects duplicate keys.
                DateTime time = DateTime.Now + TimeSpan.FromMinutes(message.calEvent.Category.AllDayReminderSpan) + TimeSpan.FromSeconds(messageQueue.Count * 5);
                try
                {
                    Logger.Log("Nagger messageQueue: " + time.ToString() + message.calEvent.Name);
                    // If the key already exists, Add throws and the message is dropped without
                    // being queued.
                    messageQueue.Add(time, message);
                }
                catch (Exception) { }
            }

            // Wakes the thread so it recomputes its sleep against the possibly earlier head.
            wh.Set();
        }

        public void exit()
        {
            Logger.Log("Nagger exit");
            lock (messageQueue)
            {
                messageQueue.Clear();
                stop = true;
            }
            wh.Set();
        }

        public event NaggerEventHandler NaggerEvent;

        void ThreadFunc()
        {
            while (!stop)
                try
                {
                    int sleepTime = 0;
                SortedList<DateTime, MessageInfo> removeList = new SortedList<DateTime, MessageInfo>();

                lock (messageQueue)
                {
                        if (messageQueue.Count == 0)
                        {
                            // -1 is an infinite wait, so the thread sleeps until addEvent, clear
                            // or exit signals it.
                            sleepTime = -1;
                        }
                        else
                        {
                            IEnumerator<KeyValuePair<DateTime, MessageInfo>> efirst = messageQueue.GetEnumerator();
                            if (efirst.MoveNext())
                            {
                                DateTime time = efirst.Current.Key;
                                if (DateTime.Now >= time)
                                {
                                    MessageInfo message = efirst.Current.Value;

                                    // Remove before raising, so a subscriber that throws cannot
                                    // make it fire again, and before re-adding, because addEvent
                                    // uses the current Count for its stagger.
                                    messageQueue.Remove(time);

                                    // Both reset before raising, so only a clear() during the wait
                                    // below marks this message, and an earlier Set, such as the
                                    // re-add of the message before it, does not end that wait.
                                    removecurrent = false;
                                    wh.Reset();
                                    if (NaggerEvent != null)
                                    {
                                        NaggerEvent(this, new SchedulerEventArgs(time, message.calEvent, true));
                                        // The wait happens while holding the queue lock. It ends
                                        // early on any Set, which includes clear() and addEvent
                                        // from other threads.
                                        wh.WaitOne(10000);
                                    }

                                    if (!removecurrent)
                                    {
                                        // An event dated today keeps being re-queued. Once the
                                        // clock passes midnight, it is dropped.
                                        if (message.date.Date + TimeSpan.FromDays(1) > DateTime.Now.Date)
                                            addEvent(message);
                                    }
                                    else
                                        Logger.Log("Nagger remove current");

                                    // Loops straight back to check the next head without sleeping.
                                    continue;
                                }
                                else
                                {
                                    TimeSpan timediff = time - DateTime.Now;
                                    // Capped at int.MaxValue (about 24.8 days), and clamped so a
                                    // head that came due after the check gives a zero wait rather
                                    // than a negative one.
                                    sleepTime = (int)Math.Min(timediff.TotalMilliseconds, int.MaxValue);
                                    sleepTime = sleepTime > 0 ? sleepTime : 0;
                                }
                            }
                            else
                            {
                                sleepTime = -1;
                            }
                        }
                    }

                    try
                    {
                        Logger.Log("Nagger going to sleep:" + sleepTime);
                    wh.WaitOne(sleepTime);
                    Logger.Log("Nagger wakeup");
                }
                    catch (ThreadInterruptedException) { }


                }
                catch (Exception) { }
        }
    }
}
