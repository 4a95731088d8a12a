/*
 * Covers the reminder path. Scheduler keeps events in a SortedList keyed by time, runs its own
 * thread and raises SchedularEvent when one is due. Nagger receives these through its
 * SchedularEvent method and raises NaggerEvent again after the category's span until clear is
 * called. Notifier shows NotificationForm pop-ups. The tests start these workers directly or
 * through MainForm, feed them events, and stop them with exit or Exit. They check timing with
 * sleeps, SpinWait and Pump under timeouts of a few seconds, and count the Trace output to see how
 * often each loop goes to sleep.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TeamCalendar.Tests
{
    public class ReminderTests : TestApp
    {
        /// <summary>
        /// Three events are saved before start: Standup today with a reminder, Release two days
        /// ahead in a category with a three-day advance reminder, and Lunch today with no reminder.
        /// </summary>
        [Fact]
        public void StartPopsUpTodaysRemindersAndAdvanceReminders()
        {
            EventCategory plain = new EventCategory(Properties.Resources.DefaultCategoryName, Color.Black, false, false, 0, false, 0);
            EventCategory deadlines = new EventCategory("Deadlines", Color.Red, false, false, 0, true, 3);
            DataModel.Instance.categories.AddRange(new[] { plain, deadlines });
            DataModel.Instance.calendarEvents.Add(NewEvent("Standup", DateTime.Today, plain, true));
            DataModel.Instance.calendarEvents.Add(NewEvent("Release", DateTime.Today.AddDays(2), deadlines, true));
            DataModel.Instance.calendarEvents.Add(NewEvent("Lunch", DateTime.Today, plain, false));
            DataModel.Save();

            MainForm form = new MainForm();
            try
            {
                form.Show();
                HashSet<string> shown = new HashSet<string>();
                // Pump is given a condition and 15000 ms; the condition gathers pop-up label texts
                // into a set, because the same pop-up is seen again on each pass, and it is met
                // once two distinct texts have been seen.
                Pump(() =>
                {
                    shown.UnionWith(Application.OpenForms.OfType<NotificationForm>().Select(popup => popup.Controls["textLabel"].Text));
                    return shown.Count >= 2;
                }, 15000);
                // Lunch has no reminder, so only Release and Standup may appear.
                Assert.Equal(new[] { "Release", "Standup" }, shown.OrderBy(text => text));
            }
            finally
            {
                Exit(form);
            }
        }

        [Fact]
        public void CategoryRemindersAreScheduledAgainAfterAnEdit()
        {
            // After Lunch is removed, the scheduler's queue must hold only Review, whose category
            // has reminders on, even though Review's own reminder flag is false.
            using (MainForm form = new MainForm())
            {
                EventCategory reminded = new EventCategory("Reminded", Color.Red, true, false, 0, false, 0);
                DataModel.Instance.categories.Add(reminded);
                CalendarEvent lunch = NewEvent("Lunch", DateTime.Today.AddDays(1), DataModel.Instance.categories[0], false);
                DataModel.Instance.calendarEvents.Add(NewEvent("Review", DateTime.Today.AddDays(1), reminded, false));
                DataModel.Instance.calendarEvents.Add(lunch);
                form.removeEvent(lunch);
                SortedList<DateTime, CalendarEvent> queue = Get<SortedList<DateTime, CalendarEvent>>(Get<object>(form, "scheduler"), "messageQueue");
                Assert.Equal(new[] { "Review" }, queue.Values.Select(calendarEvent => calendarEvent.Name));
            }
        }

        [Fact]
        public void SchedulerRaisesTodaysEventOnceWithTheCategoryNaggerFlag()
        {
            EventCategory nagging = new EventCategory("Nagging", Color.Black, true, true, 1, false, 0);
            DataModel.Instance.categories.Add(nagging);
            CalendarEvent calendarEvent = NewEvent("Call", DateTime.Today, nagging, true);
            SchedulerEventArgs raised = null;
            int raises = 0;
            ManualResetEvent done = new ManualResetEvent(false);
            Scheduler scheduler = new Scheduler();
            // The handler throws so as to check that a subscriber's exception neither stops the
            // scheduler loop nor makes it raise the same event again.
            scheduler.SchedularEvent += (sender, e) =>
            {
                raised = e;
                Interlocked.Increment(ref raises);
                done.Set();
                throw new InvalidOperationException();
            };
            scheduler.start();
            scheduler.addEvent(DateTime.Now, calendarEvent);
            Assert.True(done.WaitOne(5000));
            // The half-second wait gives an unwanted second raise time to happen before exit.
            Thread.Sleep(500);
            scheduler.exit();
            Assert.Same(calendarEvent, raised.calEvent);
            // The args carry nagger true, matching the AllDayReminder flag set in the category's
            // constructor.
            Assert.True(raised.nagger);
            Assert.Equal(1, raises);
        }

        [Fact]
        public void SchedulerAndNaggerWaitForEventsMoreThanAMonthAhead()
        {
            // The span is 60 * 24 * 30 = 43200, and the event starts 30 days ahead; 30 days is
            // 2,592,000,000 ms, more than int.MaxValue (2,147,483,647).
            EventCategory monthly = new EventCategory("Monthly", Color.Black, true, true, 60 * 24 * 30, false, 0);
            DataModel.Instance.categories.Add(monthly);
            CalendarEvent calendarEvent = NewEvent("Audit", DateTime.Today.AddDays(30), monthly, true);
            StringWriter log = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(log);
            Trace.Listeners.Add(listener);
            Scheduler scheduler = new Scheduler();
            Nagger nagger = new Nagger();
            scheduler.start();
            nagger.start();
            scheduler.addEvent(calendarEvent.StartDate, calendarEvent);
            nagger.SchedularEvent(this, new SchedulerEventArgs(DateTime.Now, calendarEvent, true));
            Thread.Sleep(500);
            scheduler.exit();
            nagger.exit();
            Trace.Listeners.Remove(listener);
            // Each loop may log going to sleep from one to three times in half a second, so an
            // event that far ahead must not make a loop spin.
            Assert.InRange(Regex.Matches(log.ToString(), "Schedular going to sleep").Count, 1, 3);
            Assert.InRange(Regex.Matches(log.ToString(), "Nagger going to sleep").Count, 1, 3);
        }

        [Fact]
        public void NaggerRepeatsAfterTheSpanUntilCleared()
        {
            EventCategory nagging = new EventCategory("Nagging", Color.Black, true, true, 0, false, 0);
            DataModel.Instance.categories.Add(nagging);
            Nagger nagger = new Nagger();
            int nags = 0;
            nagger.NaggerEvent += (sender, e) =>
            {
                // The handler clears on the second nag; a count still at 2 after another 1.5
                // seconds shows that clear stopped the repeats.
                if (Interlocked.Increment(ref nags) == 2)
                    nagger.clear();
            };
            nagger.start();
            nagger.SchedularEvent(this, new SchedulerEventArgs(DateTime.Now, NewEvent("Call", DateTime.Today, nagging, true), false));
            nagger.SchedularEvent(this, new SchedulerEventArgs(DateTime.Now, NewEvent("Call", DateTime.Today, nagging, true), true));
            Assert.True(SpinWait.SpinUntil(() => nags == 2, 15000));
            Thread.Sleep(1500);
            nagger.exit();
            Assert.Equal(2, nags);
        }

        [Fact]
        public void NaggerDropsAMessageClosedWhileItShowsAndOneWhoseHandlerThrows()
        {
            EventCategory nagging = new EventCategory("Nagging", Color.Black, true, true, 0, false, 0);
            DataModel.Instance.categories.Add(nagging);
            Nagger nagger = new Nagger();
            int nags = 0;
            nagger.NaggerEvent += (sender, e) =>
            {
                Interlocked.Increment(ref nags);
                // The user closes the pop-up a moment after it shows.
                ThreadPool.QueueUserWorkItem(state => { Thread.Sleep(300); nagger.clear(); });
            };
            // Queued before the thread starts, which leaves the wait handle set.
            nagger.SchedularEvent(this, new SchedulerEventArgs(DateTime.Now, NewEvent("Call", DateTime.Today, nagging, true), true));
            nagger.start();
            // With a span of 0, the message would nag again at once unless the clear that arrives
            // 300 ms after the handler removes it, so exactly one nag is expected.
            Thread.Sleep(1500);
            nagger.exit();
            Assert.Equal(1, nags);

            // A handler that throws must cause the message to be dropped rather than retried, so
            // thrown stays at 1.
            Nagger throwing = new Nagger();
            int thrown = 0;
            throwing.NaggerEvent += (sender, e) =>
            {
                Interlocked.Increment(ref thrown);
                throw new InvalidOperationException();
            };
            throwing.start();
            throwing.SchedularEvent(this, new SchedulerEventArgs(DateTime.Now, NewEvent("Call", DateTime.Today, nagging, true), true));
            Thread.Sleep(500);
            throwing.exit();
            Assert.Equal(1, thrown);
        }

        [Fact]
        public void ClickedPopupRaisesNotificationClosedAndATimedOutOneDoesNot()
        {
            int closed = 0;
            NotificationClosedEventHandler count = (sender, e) => closed++;
            Notifier.NotificationClosed += count;
            try
            {
                // A pop-up shown with arguments 1 and 100 must close by itself within three
                // seconds without raising NotificationClosed.
                Notifier.Show(1, 100, "Timed out");
                Assert.True(Pump(() => !Application.OpenForms.OfType<NotificationForm>().Any(), 3000));
                Assert.Equal(0, closed);

                Notifier.Show(10, 100, "Clicked", "footer");
                NotificationForm popup = Application.OpenForms.OfType<NotificationForm>().Single();
                // OnClick is protected, so the click is simulated through reflection; it must
                // raise NotificationClosed once and close or hide the pop-up.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(popup, new object[] { EventArgs.Empty });
                Assert.Equal(1, closed);
                Assert.True(popup.IsDisposed || !popup.Visible);
            }
            finally
            {
                // The static handler is removed in finally so that it cannot count pop-ups from
                // later tests.
                Notifier.NotificationClosed -= count;
            }
        }
    }
}
