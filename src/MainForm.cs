/*
 * Keeps a month calendar view, a reminder scheduler and a nagger in step with the shared event
 * list in DataModel, and hosts the tray icon the form hides into. The constructor runs init, which
 * prepares the data folder and settings, loads the data, creates the scheduler and nagger and does
 * the first rebuild; MainForm_Load then attaches their handlers and starts both. Every add, edit,
 * delete or settings change changes DataModel.Instance.calendarEvents, calls syncCalendarModel to
 * rebuild the calendar's date items and scheduled reminders from nothing, then saves. Scheduler
 * and nagger callbacks are moved onto the UI thread with BeginInvoke before a Notifier popup is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Pabo.Calendar;
using System.IO;

namespace TeamCalendar
{
    public partial class MainForm : Form    {        
        /// <summary>
        /// True until the first full run of syncCalendarModel. While it is true and
        /// NotifyEventsOnStartup is on, events dated today are still scheduled and advance
        /// reminders may start from the current moment.
        /// </summary>
        bool bFirstLoad = true;
        /// <summary>
        /// Set only by the tray Exit item, so MainForm_FormClosing lets that close go through
        /// instead of hiding the form.
        /// </summary>
        bool stop;
        /// <summary>
        /// Set by the first MainForm_Load. Mono raises Load again when the form is shown after
        /// Load hid it, and the threads and handlers must be set up once.
        /// </summary>
        bool loaded;
        /// <summary>
        /// InitializeComponent must run before init, because init configures monthCalendar and
        /// fills it during the first rebuild.
        /// </summary>
        public MainForm()
        {            
            Logger.Log("Team Calendar is starting");
            InitializeComponent();
            init();            
            // The handle exists before Load, so the ShowInTaskbar change there recreates it. Under
            // Mono, Load otherwise runs inside the first CreateHandle and leaves no handle for the
            // scheduler's BeginInvoke.
            CreateHandle();
        }    
        /// <summary>
        /// A message with Program.InstanceMessageID shows, restores and activates this window;
        /// every other message goes to the default handling.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            if (m.Msg == Program.InstanceMessageID)
            {
                this.Show();
                WindowState = FormWindowState.Normal;
                Activate();
                Focus();
            }
            else
            {
                base.DefWndProc(ref m);
            }
        }
        /// <summary>
        /// Runs once from the constructor. Settings are loaded before the first rebuild because
        /// syncCalendarModel and handleDataPurging read Settings.instance. The default category is
        /// added to the category list before DataModel.Load runs.
        /// </summary>
        private void init()
        {
            //set up environemnt
            if(!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\TeamCalendar"))
            {
                 Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+"\\TeamCalendar");            
            }
            // load or create conifg file
            if(!Settings.load())
            {
                // When no settings could be loaded, the current settings are written out; only a
                // failed write warns the user, and startup continues either way.
                if(!Settings.save())
                    MessageBox.Show(this, TeamCalendar.Properties.Resources.OpenSettingsFailed, TeamCalendar.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning); 
            }
            // set up the default category
            DataModel.Instance.categories.Add(new EventCategory(TeamCalendar.Properties.Resources.DefaultCategoryName, Color.Black, false, false, 0, false, 0));

            DataModel.Load();

            // Created here but not started; MainForm_Load attaches handlers and calls start. The
            // scheduler must exist before syncCalendarModel, which clears and fills it.
            scheduler = new Scheduler();     
            nagger = new Nagger();            
            syncCalendarModel();

            if (Settings.instance.MarkWeekends)
                monthCalendar.Month.Colors.Weekend.BackColor1 = Color.LightGray;
            else
                monthCalendar.Month.Colors.Weekend.BackColor1 = Color.Transparent;

            // WeekendFridaySaturday wins when both flags are set; when neither is set the calendar
            // keeps whatever weekend days it already had. Weekend flags and shading are applied
            // only here, not on later rebuilds.
            if (Settings.instance.WeekendFridaySaturday)
            {
                monthCalendar.Month.Colors.Weekend.Sunday = false;
                monthCalendar.Month.Colors.Weekend.Friday = true;
                monthCalendar.Month.Colors.Weekend.Saturday = true;
            }
            else if (Settings.instance.WeekendSaterdaySunday)
            {
                monthCalendar.Month.Colors.Weekend.Sunday = true;
                monthCalendar.Month.Colors.Weekend.Friday = false;
                monthCalendar.Month.Colors.Weekend.Saturday = true;
            }
            
            // Opens the view on the current month rather than the month stored in the designer.
            monthCalendar.ActiveMonth.Month = DateTime.Now.Month;
            monthCalendar.ActiveMonth.Year = DateTime.Now.Year;
        }

        /// <summary>
        /// Lets syncCalendarModel queue itself onto the UI thread.
        /// </summary>
        delegate void syncCalendarModelInvoker();

        /// <summary>
        /// Rebuilds everything derived from the event list: clears the scheduler and the calendar's
        /// date items, purges old events, then for each day from an event's StartDate to its
        /// EndDate adds one DateItem and any reminder entries. Because it starts from empty each
        /// time, it can be called after any change; the only state it carries between calls is
        /// bFirstLoad.
        /// </summary>
        private void syncCalendarModel()
        {
            Logger.Log("syncCalendarModel start");
            // Off the UI thread the call is queued with BeginInvoke and returns at once, so a
            // caller cannot rely on the rebuild having finished.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new syncCalendarModelInvoker(syncCalendarModel));
                Logger.Log("syncCalendarModel invoke required");
                return;
            }
            
            //cleanup
            scheduler.clear();
            monthCalendar.Dates.Clear();
            
            handleDataPurging();

            foreach (CalendarEvent currentEvent in DataModel.Instance.calendarEvents)
            {
                Logger.Log("syncCalendarModel event" + currentEvent.StartDate + " " + currentEvent.Name);
                DateTime thisDate = currentEvent.StartDate;
                // The body runs at least once, so an event whose EndDate is before its StartDate
                // still gets its first day. The loop test compares full DateTime values and
                // thisDate keeps StartDate's time of day. Example: StartDate 3 May and EndDate 5
                // May, both at midnight, give items for 3, 4 and 5 May.
                do
                {
                    bool mustNotify = false;
                    //notify once on startup once per event if events occur/appear before program launch asap if enabled in settings
                    if (Settings.instance.NotifyEventsOnStartup && bFirstLoad)
                        mustNotify = thisDate.Date >= DateTime.Now.Date;
                    else
                        mustNotify = thisDate.Date > DateTime.Now.Date;

                    Logger.Log("syncCalendarModel shouldNotify=" + mustNotify);

                    if (currentEvent.Reminder || currentEvent.Category.Reminder)
                        if (mustNotify)
                        {
                            // Today's midnight has already passed, so today's occurrence is
                            // scheduled for the current moment; later days are scheduled at their
                            // midnight.
                            if (thisDate.Date == DateTime.Now.Date)
                                scheduler.addEvent(DateTime.Now, currentEvent);
                            else
                                scheduler.addEvent(thisDate.Date, currentEvent);
                        }

                    if (currentEvent.Category.AdvancedReminder)
                    {
                        // Start of the advance window, AdvancedReminderDays minus one days before
                        // the day. Example: AdvancedReminderDays 3 and day 10 May give 8 May, and
                        // the loop below adds entries for 8 and 9 May but not 10 May; with
                        // AdvancedReminderDays 1 the start equals the day and nothing is added.
                        DateTime minAdvNotifDate = thisDate.AddDays(-1 * (currentEvent.Category.AdvancedReminderDays - 1));
                        // A window that starts in the past is clamped: to now on a first load with
                        // NotifyEventsOnStartup, otherwise to tomorrow. Example: on a later
                        // rebuild on 9 May for a day of 10 May, the start becomes 10 May and no
                        // advance entries are made.
                        if (minAdvNotifDate < DateTime.Now)
                        {
                            if (Settings.instance.NotifyEventsOnStartup && bFirstLoad)
                                minAdvNotifDate = DateTime.Now;
                            else
                                minAdvNotifDate = DateTime.Now.Date + TimeSpan.FromDays(1);
                        }
                        for (DateTime cur = minAdvNotifDate.Date; cur < thisDate.Date; cur = cur.AddDays(1))
                        {
                            // Each advance reminder is a new CalendarEvent dated to its own day
                            // and given only to the scheduler; it is never added to DataModel, so
                            // it is recreated on every rebuild.
                            CalendarEvent advNotif = new CalendarEvent();
                            advNotif.StartDate = cur;
                            advNotif.Reminder = currentEvent.Reminder;
                            advNotif.Name = currentEvent.Name;
                            advNotif.EndDate = currentEvent.EndDate.Date;
                            advNotif.Category = currentEvent.Category;
                            scheduler.addEvent(cur, advNotif);
                        }

                    }

                    // One DateItem per day of the event, coloured by its category; the clock image
                    // marks days whose event or category has a reminder.
                    DateItem calendarEvent = new DateItem();
                    calendarEvent.Date = thisDate;
                    calendarEvent.Text = currentEvent.Name;
                    calendarEvent.TextColor = currentEvent.Category.CategoryColor;
                    if (currentEvent.Reminder || currentEvent.Category.Reminder)
                        calendarEvent.Image = TeamCalendar.Properties.Resources.clock_16x16;
                    calendarEvent.BackColor1 = Color.Transparent;
                    calendarEvent.BackColor2 = Color.Transparent;
                    monthCalendar.Dates.Add(calendarEvent);
                    thisDate = thisDate.AddDays(1);
                } while (thisDate.CompareTo(currentEvent.EndDate) <= 0);
            }
            // Reached only by the pass that ran on the UI thread; a call that queued itself
            // returned before this point.
            bFirstLoad = false;
            Logger.Log("syncCalendarModel exit");
        }

        /// <summary>
        /// Shared by both worker callbacks to queue themselves onto the UI thread with the same
        /// sender and arguments.
        /// </summary>
        private delegate void SchedularEventInvoker(Object sender, SchedulerEventArgs e);
        Scheduler scheduler;
        Nagger nagger;

        /// <summary>
        /// Raised by the scheduler when an entry falls due; after moving to the UI thread it shows
        /// a Notifier popup with the event name, and any exception from showing it is caught and
        /// dropped.
        /// </summary>
        private void scheduler_SchedularEvent(Object sender, SchedulerEventArgs e)
        {
            if (this.InvokeRequired) {
                SchedularEventInvoker si = new SchedularEventInvoker(scheduler_SchedularEvent);
                this.BeginInvoke(si, new Object[] { sender, e });
                return;
            }
            //we're not going to monitor following notification as we want to to disappear as promised
            try {                
                Notifier.Show(10, 100, e.calEvent.Name);
                Logger.Log("Notifier (scheduler): " + e.calEvent.Name);
            }
            catch (Exception) {}
        }
        // for bunch of notifications open-closed we try nagging
        private void nagger_NaggerEvent(Object sender, SchedulerEventArgs e)
        {
            if (this.InvokeRequired) {
                SchedularEventInvoker ni = new SchedularEventInvoker(nagger_NaggerEvent);
                this.BeginInvoke(ni, new Object[] { sender, e });
                return;
            }
            // Same as the scheduler popup, but passes StopTrayNotification as the extra text;
            // exceptions are dropped here too.
            try {                
                Notifier.Show(10, 100, e.calEvent.Name, TeamCalendar.Properties.Resources.StopTrayNotification);
                Logger.Log("Notifier (nagger): " + e.calEvent.Name);
            }
            catch (Exception) {}
        }

        /// <summary>
        /// Closing a Notifier popup clears the nagger, as does clicking the tray balloon in
        /// notifyIcon_BalloonTipClicked. Subscribed in MainForm_Load.
        /// </summary>
        private void Notifier_NotificationClosed(object sender, EventArgs e) 
        {
            nagger.clear();
        }
        /// <summary>
        /// e.Date arrives as a string and is parsed with DateTime.Parse under the current culture.
        /// Any click narrows the selection to the clicked day; only a right click opens the context
        /// menu, placed at the click point within monthCalendar.
        /// </summary>
        private void monthCalendar_DayClick(object sender, DayClickEventArgs e)
        {
            DateTime clickedDate = DateTime.Parse(e.Date);
            monthCalendar.SelectedDates.Clear();
            monthCalendar.SelectDate(clickedDate);

            // Matches StartDate exactly, so days after the first day of a multi-day event find no
            // events.
            CalendarEvent[] events = findEventsForDate(clickedDate);

            if (e.Button == MouseButtons.Right)
            {
                int selectedDayItem = monthCalendar.SelectedDayItem;

                // Edit and Delete appear only when the day has events and a day item is selected.
                if ((events.Length > 0) && (selectedDayItem >= 0))
                {
                    editEventToolStripMenuItem.Visible = true;
                    deleteEventToolStripMenuItem.Visible = true;
                }
                else
                {
                    editEventToolStripMenuItem.Visible = false;
                    deleteEventToolStripMenuItem.Visible = false;
                }

                contextMenu.Show(monthCalendar, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// With exactly one date selected, SelectedDayItem is used as an index into the array from
        /// findEventsForDate, which is in DataModel list order; a valid index edits that event,
        /// otherwise a new event is created.
        /// </summary>
        private void monthCalendar_DayDoubleClick(object sender, DayClickEventArgs e)
        {
            DateTime clickedDate = DateTime.Parse(e.Date);

            monthCalendar.SelectDate(clickedDate);
            SelectedDatesCollection selectedDates = monthCalendar.SelectedDates;

            if (selectedDates.Count == 1)
            {
                CalendarEvent[] events = findEventsForDate(selectedDates[0]);
                int selectedDayItem = monthCalendar.SelectedDayItem;

                if ((events.Length > 0) && (selectedDayItem >= 0))
                {
                    editSelectedEvent(events[selectedDayItem]);
                }
                else
                {
                    createNewEvent();
                }
            }
        }

        private void newEventToolStripMenuItem_Click(object sender, EventArgs e)
        {
            createNewEvent();
        }

        /// <summary>
        /// The removal stays in memory even when saving fails; the user only sees an error.
        /// </summary>
        public void removeEvent(CalendarEvent calEvent)
        {
            DataModel.Instance.calendarEvents.Remove(calEvent);
            syncCalendarModel();

            if (!DataModel.Save())
                MessageBox.Show(this, TeamCalendar.Properties.Resources.DataSaveFailed, TeamCalendar.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Opens one dialog for the whole selection and, on OK, adds one single-day event per day
        /// from the first to the last selected date, including days between them. Example: first 3
        /// May and last 5 May add three events with StartDate equal to EndDate. If the first date
        /// is later than the last, the loop adds nothing. Cancel adds nothing and does not rebuild.
        /// </summary>
        private void createNewEvent()
        {
            SelectedDatesCollection selectedDates = monthCalendar.SelectedDates;

            if (selectedDates.Count > 0)
            {
                string eventDateString;
                if (selectedDates.Count > 1)
                    eventDateString = selectedDates[0].ToShortDateString() + " - " + selectedDates[selectedDates.Count-1].ToShortDateString();
                else
                    eventDateString = selectedDates[0].ToShortDateString();

                EventDetailsForm detailsForm = new EventDetailsForm(eventDateString, true);
                DialogResult dr = detailsForm.ShowDialog(this);

                if (dr == DialogResult.OK)
                {
                    for (DateTime currentDate = selectedDates[0]; currentDate <= selectedDates[selectedDates.Count-1]; currentDate += TimeSpan.FromDays(1))
                    { 
                        CalendarEvent calendarEvent = new CalendarEvent();
                        calendarEvent.Name = detailsForm.EventName;
                        calendarEvent.StartDate = currentDate;
                        calendarEvent.EndDate = currentDate;
                        calendarEvent.Category = detailsForm.Category;
                        calendarEvent.Reminder = detailsForm.Reminder;
                        DataModel.Instance.calendarEvents.Add(calendarEvent);
                    }
                    syncCalendarModel();

                    if (!DataModel.Save())
                        MessageBox.Show(this, TeamCalendar.Properties.Resources.DataSaveFailed, TeamCalendar.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Needs exactly one selected date and a non-negative SelectedDayItem; Invalidate repaints
        /// the calendar after the rebuild.
        /// </summary>
        private void deleteEventToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectedDatesCollection selectedDates = monthCalendar.SelectedDates;

            if ((selectedDates.Count == 1) && (monthCalendar.SelectedDayItem >= 0))
            {
                CalendarEvent[] events = findEventsForDate(selectedDates[0]);

                if (events.Length > 0)
                {
                    removeEvent(events[monthCalendar.SelectedDayItem]);
                    monthCalendar.Invalidate();
                }
            }
        }

        /// <summary>
        /// Linear scan that grows the result array by one per match with Array.Resize. The
        /// comparison includes time of day. With no match it returns an empty array, not null.
        /// </summary>
        private CalendarEvent[] findEventsForDate(DateTime date)
        {
            CalendarEvent[] events = new CalendarEvent[0];
            int eventCount = 0;

            foreach (CalendarEvent calendarEvent in DataModel.Instance.calendarEvents)
            {
                if (calendarEvent.StartDate.CompareTo(date) == 0)
                {
                    Array.Resize(ref events, eventCount + 1);
                    events[eventCount] = calendarEvent;
                    eventCount++;
                }
            }

            return events;
        }

        /// <summary>
        /// Reachable only through the context menu, which shows this item just when DayClick found
        /// events and a selected day item.
        /// </summary>
        private void editEventToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectedDatesCollection selectedDates = monthCalendar.SelectedDates;

            if (selectedDates.Count == 1)
            {
                CalendarEvent[] events = findEventsForDate(selectedDates[0]);

                if (events.Length > 0)
                {
                    editSelectedEvent(events[monthCalendar.SelectedDayItem]);
                }
            }
        }

        /// <summary>
        /// Edits the same CalendarEvent object that DataModel holds: the dialog is filled from it
        /// and, on OK, name, category and reminder are written back before rebuilding and saving.
        /// Dates are never changed here, and Cancel leaves the event untouched.
        /// </summary>
        public void editSelectedEvent(CalendarEvent selectedEvent)
        {
            string eventDateString = selectedEvent.StartDate.ToShortDateString();

            EventDetailsForm detailsForm = new EventDetailsForm(eventDateString, false);
            detailsForm.EventName = selectedEvent.Name;
            detailsForm.Category = selectedEvent.Category;
            detailsForm.Reminder = selectedEvent.Reminder;
            DialogResult dr = detailsForm.ShowDialog(this);

            if (dr == DialogResult.OK)
            {
                selectedEvent.Name = detailsForm.EventName;
                selectedEvent.Category = detailsForm.Category;
                selectedEvent.Reminder = detailsForm.Reminder;
                syncCalendarModel();

                if (!DataModel.Save())
                    MessageBox.Show(this, TeamCalendar.Properties.Resources.DataSaveFailed, TeamCalendar.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // ShowInTaskbar is turned back on because Load turns it off when the program starts
            // minimized.
            ShowInTaskbar = true;
            Show();
            WindowState = FormWindowState.Normal;
        }

        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowInTaskbar = true;
            Show();
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Stops both workers, then sets stop before Close so MainForm_FormClosing does not cancel
        /// this close.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            scheduler.exit();
            nagger.exit();
            stop = true;
            // Under Mono a tray icon still shown when the program ends hangs or breaks its exit.
            notifyIcon.Visible = false;
            Close();
            Logger.Log("Team Calendar is sttoping");
        }

        private void notifyIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            nagger.clear();
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Minimizing hides the form, leaving only the tray icon; double-clicking it or
            // choosing restore brings the form back.
            if (FormWindowState.Minimized == WindowState)
            {
                Hide();
            }
        }

        /// <summary>
        /// Any close except tray Exit or a Windows shutdown or logoff only hides the form to the
        /// tray.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!stop && e.CloseReason != CloseReason.WindowsShutDown)
            {
                e.Cancel = true;
                Hide();
            }
        }
        private void todayButton_Click(object sender, EventArgs e)
        {
            monthCalendar.ActiveMonth.Month = DateTime.Now.Month;
            monthCalendar.ActiveMonth.Year = DateTime.Now.Year;           
        }
        private void settingsButton_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Attaches all handlers before starting the workers, so their events have somewhere to go
        /// once they run. Scheduler events go both to this form and to nagger.SchedularEvent, which
        /// is how the nagger hears about due entries.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            if (loaded)
                return;
            loaded = true;

            if (Settings.instance.StartUpMinimized)
            {
                Visible = false;
                ShowInTaskbar = false;
            }

            scheduler.SchedularEvent += new SchedularEventHandler(scheduler_SchedularEvent);
            scheduler.SchedularEvent += new SchedularEventHandler(nagger.SchedularEvent);
            nagger.NaggerEvent += new NaggerEventHandler(nagger_NaggerEvent);
            Notifier.NotificationClosed += new NotificationClosedEventHandler(Notifier_NotificationClosed);

            scheduler.start();
            nagger.start();            
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // StartUpMinimized is applied twice: Load clears Visible and ShowInTaskbar, and this
            // hides the form again once it has been displayed.
            if (Settings.instance.StartUpMinimized)
            {                
                Hide();
            }
        }

        private void todayToolStripButton_Click(object sender, EventArgs e)
        {
            monthCalendar.ActiveMonth.Month = DateTime.Now.Month;
            monthCalendar.ActiveMonth.Year = DateTime.Now.Year;
        }

        /// <summary>
        /// On OK the settings are saved, the model is rebuilt so notification and purge settings
        /// take effect, and the data is saved because purging may have removed events. Cancel calls
        /// Settings.load so Settings.instance is read again from stored settings. Either way the
        /// calendar is repainted.
        /// </summary>
        private void settingsToolStripButton_Click(object sender, EventArgs e)
        {
            SettingsForm settingsForm = new SettingsForm();
            DialogResult dr = settingsForm.ShowDialog(this);
            if (dr == DialogResult.OK)
            {

                if (!Settings.save())
                    MessageBox.Show(this, TeamCalendar.Properties.Resources.SettingsSaveFailed, TeamCalendar.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                syncCalendarModel();// rebuild everything cus who knows what has changed

                if (!DataModel.Save())
                    MessageBox.Show(this, TeamCalendar.Properties.Resources.DataSaveFailed, TeamCalendar.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }            
            else
                Settings.load();

            monthCalendar.Invalidate();
        }

        private void aboutToolStripButton_Click(object sender, EventArgs e)
        {
            AboutForm about = new AboutForm();
            about.ShowDialog(this);
        }

        private void categoriesToolStripButton_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Cutoff is now minus AutomaticPurgeValue years, or months for any other unit. Example: 6
        /// months on 15 Aug at 10:00 gives 15 Feb at 10:00, so an event starting 15 Feb at midnight
        /// is removed. Matches are collected first and removed in a second pass so the list is not
        /// changed while being enumerated. The data is saved only when something was removed. Runs
        /// on every rebuild.
        /// </summary>
        private void handleDataPurging()
        {
            if (Settings.instance.AutomaticPurge)
            {
                DateTime todayMinusPurge = DateTime.Now;
                if (Settings.instance.AutomaticPurgeUnit == Settings.AutomaticPurgeUnits.Years)
                    todayMinusPurge = todayMinusPurge.AddYears(-1 * Settings.instance.AutomaticPurgeValue);
                else
                    todayMinusPurge = todayMinusPurge.AddMonths(-1 * Settings.instance.AutomaticPurgeValue);

                List<CalendarEvent> eventsToPurge = new List<CalendarEvent>();
                foreach (CalendarEvent evt in DataModel.Instance.calendarEvents)
                {
                    if (evt.StartDate < todayMinusPurge)
                    {
                        eventsToPurge.Add(evt);
                    }
                }

                foreach (CalendarEvent evt in eventsToPurge)
                {
                    DataModel.Instance.calendarEvents.Remove(evt);
                }
                
                if (eventsToPurge.Count > 0)
                {
                    if (!DataModel.Save())
                        MessageBox.Show(this, TeamCalendar.Properties.Resources.DataSaveFailed, TeamCalendar.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
