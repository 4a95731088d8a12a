/*
 * Runs a background thread that raises SchedularEvent for calendar events when each one falls due.
 * addEvent, clear and exit change a time-sorted queue under a lock and then signal a wait handle.
 * The thread takes the earliest entry and raises it if it is due; otherwise it sleeps until that
 * entry is due or until a signal makes it recompute. start must be called once after construction.
 */
using System;
using System.Collections.Generic;
using System.Threading;




namespace TeamCalendar
{
	public delegate void SchedularEventHandler(object sender, SchedulerEventArgs e);

	public class SchedulerEventArgs : EventArgs
	{
		public DateTime date;

		public CalendarEvent calEvent;

		/// <summary>
		/// True when the event's category asks for repeated reminders.
		/// </summary>
		public bool nagger;

		public SchedulerEventArgs(DateTime date, CalendarEvent calEvent, bool nagger)
		{
			this.date = date;
			this.calEvent = calEvent;
			this.nagger = nagger;
		}
	}

	class Scheduler
	{
		#region SchedulerMembers

		public event SchedularEventHandler SchedularEvent;
	
		private Thread schedularThread;

		private bool stop;

		/// <summary>
		/// Holds pending events keyed by due time. Because the list is sorted, the first entry is
		/// always the next one due, and every access locks it.
		/// </summary>
		private SortedList<DateTime, CalendarEvent> messageQueue = new SortedList<DateTime, CalendarEvent>();

		/// <summary>
		/// Each Set releases one wait. A Set that comes before WaitOne leaves the handle signalled,
		/// so that wakeup is not lost.
		/// </summary>
		private EventWaitHandle wh = new AutoResetEvent(false);

		#endregion

		#region SchedulerConstructor
		public Scheduler()
		{
			Logger.Log("Scheduler created");
			// The thread is only created here; it runs once start is called.
			schedularThread = new Thread(new ThreadStart(ThreadFunc));
			
		}
		#endregion
		#region SchedulerMethods

		public void start()
		{
			schedularThread.Start();
			Logger.Log("Schedular started");
		}

		public void clear()
		{
			Logger.Log("Schedular clearing");
			lock (messageQueue)
			{
				messageQueue.Clear();
			}
			wh.Set();
			Logger.Log("Schedular cleared");
		}

		public void addEvent(DateTime date, CalendarEvent calEvent)
		{
			DateTime key;
			lock (messageQueue)
			{
				try
				{
					if (date > DateTime.Now)
					{
						// Each key is pushed 5 seconds later per entry already queued, which
						// spreads out reminders. For example, with 2 entries queued, an event due
						// at 10:00 gets the key 10:00:10.
						key = date + TimeSpan.FromSeconds(messageQueue.Count*5);
					}
					else
					{
						key = DateTime.Now  + TimeSpan.FromSeconds(messageQueue.Count*5);
					}
					Logger.Log("Schedular addEvent: " + key.ToString() + " " + calEvent.Name);
					// A duplicate key makes Add throw, and the catch below leaves that event out
					// of the queue.
					messageQueue.Add(key,calEvent );
				}
				catch (Exception)
				{
					//this can generally occur if two events are allocated at once.
				}
			}
			// Wakes the thread so it recomputes its wait, because the new entry may be due sooner.
			wh.Set();
		}

		public void exit()
		{
			Logger.Log("Schedular exit");
			lock (messageQueue)
			{
				messageQueue.Clear();
				stop = true;
			}
			// Wakes the thread so it sees stop and leaves its loop.
			wh.Set();
		}

		#endregion


		#region SchedularThread
		private void ThreadFunc()
		{
			while (!stop)
			{
				int sleepTime = 0;
				try
				{
					lock (messageQueue)
					{
						if (messageQueue.Count == 0)
						{
							// A value of -1 makes WaitOne block until addEvent, clear or exit
							// signals.
							sleepTime = -1;
						}
						else
						{
							IEnumerator<KeyValuePair<DateTime, CalendarEvent>>  enumerator = messageQueue.GetEnumerator();
							if (enumerator.MoveNext())
							{
								KeyValuePair<DateTime, CalendarEvent> item = enumerator.Current;
								DateTime time = item.Key;
								if (DateTime.Now >= time)
								{
									// Removed before it is raised, so a handler that throws cannot
									// make it fire again.
									messageQueue.Remove(time);

									if (SchedularEvent != null)
									{
										CalendarEvent curEvent = item.Value;
										// The event is raised on the scheduler thread while the
										// queue lock is still held.
										SchedularEvent(this, new SchedulerEventArgs(time, curEvent, curEvent.Category.AllDayReminder));
									}

									// Loops back without waiting, so further entries that are
									// already due are raised at once.
									continue;
								}
								TimeSpan ts = time - DateTime.Now;
								// Capped at int.MaxValue (about 24.8 days); the wait is recomputed
								// when it ends. Time passes after the check above; WaitOne rejects
								// negatives other than -1.
								sleepTime = (int)Math.Min(ts.TotalMilliseconds, int.MaxValue);
								sleepTime = sleepTime > 0 ? sleepTime : 0;
							}
							else
							{
								sleepTime = -1;
							}
						}
					}


					try
					{
						Logger.Log("Schedular going to sleep:" +  sleepTime);
						wh.WaitOne(sleepTime);
						Logger.Log("Schedular wakeup");

					}
					catch (ThreadInterruptedException)
					{
					}


				}
				catch (Exception )
				{
				}
			}
		}
		#endregion
	}
}
