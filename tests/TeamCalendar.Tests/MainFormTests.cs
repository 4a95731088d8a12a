/*
 * Drives MainForm through start-up, the tray, the toolbar and menu buttons, and the event and
 * settings dialogs, then checks DataModel.Instance, Settings.instance, the month calendar and the
 * data and settings files. Private controls and fields are reached by name with Get, and modal
 * dialogs are scripted with Answer before the click that opens them. Tests that do not dispose the
 * form with using pass it to Exit, so the scheduler and nagger threads it owns are stopped. Some
 * tests seed the model and save it before constructing the form, because the constructor loads and
 * purges what is on disk.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Pabo.Calendar;
using MonthCalendar = Pabo.Calendar.MonthCalendar;
using Xunit;

namespace TeamCalendar.Tests
{
    public class MainFormTests : TestApp
    {
        /// <summary>
        /// A first start writes the settings file and leaves exactly one category, the default one
        /// in black; Single fails if there are none or several.
        /// </summary>
        [Fact]
        public void StartMakesSettingsAndDefaultCategoryAndShowsTheCurrentMonth()
        {
            using (MainForm form = new MainForm())
            {
                MonthCalendar calendar = Get<MonthCalendar>(form, "monthCalendar");
                Assert.True(File.Exists(SettingsFile));
                EventCategory category = DataModel.Instance.categories.Single();
                Assert.Equal(Properties.Resources.DefaultCategoryName, category.CategoryName);
                Assert.Equal(Color.Black, category.CategoryColor);
                Assert.Equal(DateTime.Now.Month, calendar.ActiveMonth.Month);
                Assert.Equal(DateTime.Now.Year, calendar.ActiveMonth.Year);
                // No setting is changed here, so the LightGray weekend shading comes from the
                // defaults, under which weekends are marked.
                Assert.Equal(Color.LightGray, calendar.Month.Colors.Weekend.BackColor1);
            }
        }

        /// <summary>
        /// On a fresh start, Show leaves the window hidden but gives it a handle, which a message
        /// from a second instance needs in order to reach it.
        /// </summary>
        [Fact]
        public void SecondStartMessageShowsTheHiddenWindow()
        {
            MainForm form = new MainForm();
            form.Show();
            Assert.False(form.Visible);
            Assert.True(form.IsHandleCreated);
            // 0xC100 lies in the range that RegisterWindowMessage returns (0xC000 to 0xFFFF); the
            // finally block sets the id to -1 afterwards, even when an assertion fails.
            Program.InstanceMessageID = 0xC100;
            try
            {
                Message message = Message.Create(form.Handle, Program.InstanceMessageID, IntPtr.Zero, IntPtr.Zero);
                // WndProc is protected, so it is called through reflection on Form;
                // MethodInfo.Invoke on a virtual method runs the most derived override, so
                // MainForm's handling runs.
                typeof(Form).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { message });
                Assert.True(form.Visible);
            }
            finally
            {
                Program.InstanceMessageID = -1;
                Exit(form);
            }
        }

        /// <summary>
        /// A user close only hides the form to the tray, and a Windows shutdown close is not
        /// cancelled; Exit then has to dispose the form, hide the tray icon and let both worker
        /// threads end.
        /// </summary>
        [Fact]
        public void TrayCloseHidesRestoreShowsAndExitEndsTheThreads()
        {
            // StartUpMinimized is turned off and saved before the form is built, because the form
            // reads it at start and would otherwise stay hidden on Show.
            Settings.instance.StartUpMinimized = false;
            Settings.save();
            MainForm form = new MainForm();
            form.Show();
            Assert.True(form.Visible);

            form.Close();
            Assert.False(form.IsDisposed);
            Assert.False(form.Visible);
            Get<ToolStripMenuItem>(form, "restoreToolStripMenuItem").PerformClick();
            Assert.True(form.Visible);
            FormClosingEventArgs shutdown = new FormClosingEventArgs(CloseReason.WindowsShutDown, false);
            // OnFormClosing is protected, so the shutdown reason is delivered through reflection;
            // unlike the user close above, Cancel must stay false.
            typeof(Form).GetMethod("OnFormClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { shutdown });
            Assert.False(shutdown.Cancel);

            Exit(form);
            Assert.True(form.IsDisposed);
            Assert.False(Get<NotifyIcon>(form, "notifyIcon").Visible);
            // Join with a timeout returns false if the thread is still running after five seconds,
            // so a scheduler or nagger loop that misses the exit signal fails here instead of
            // hanging.
            Assert.True(Get<Thread>(Get<object>(form, "scheduler"), "schedularThread").Join(5000));
            Assert.True(Get<Thread>(Get<object>(form, "nagger"), "naggerThread").Join(5000));
        }

        [Fact]
        public void TodayReturnsToTheCurrentMonth()
        {
            using (MainForm form = new MainForm())
            {
                MonthCalendar calendar = Get<MonthCalendar>(form, "monthCalendar");
                // The calendar is moved to February 2001, and the Today button must bring back the
                // month and year of DateTime.Now.
                calendar.ActiveMonth.Year = 2001;
                calendar.ActiveMonth.Month = 2;
                Get<ToolStripButton>(form, "todayToolStripButton").PerformClick();
                Assert.Equal(DateTime.Now.Month, calendar.ActiveMonth.Month);
                Assert.Equal(DateTime.Now.Year, calendar.ActiveMonth.Year);
            }
        }

        [Fact]
        public void NewEventFromTheContextMenuIsSavedAndDrawnAndNeedsAName()
        {
            using (MainForm form = new MainForm())
            {
                EventCategory work = new EventCategory("Work", Color.Red, false, false, 30, false, 0);
                DataModel.Instance.categories.Add(work);
                MonthCalendar calendar = Get<MonthCalendar>(form, "monthCalendar");
                DateTime day = DateTime.Today.AddDays(1);
                calendar.SelectDate(day);
                bool openWithBlankName = false;
                // The first click with a whitespace-only name must leave DialogResult at None, so
                // the dialog stays open; the second click, with a name, the Work category and a
                // reminder, accepts it.
                Answer<EventDetailsForm>(dialog =>
                {
                    dialog.EventName = " ";
                    dialog.AcceptButton.PerformClick();
                    openWithBlankName = dialog.DialogResult == DialogResult.None;
                    dialog.EventName = "Planning";
                    dialog.Category = work;
                    dialog.Reminder = true;
                    dialog.AcceptButton.PerformClick();
                });
                // The dialog is opened from the context menu for the day selected above, so the
                // created event must start on that day.
                Get<ToolStripMenuItem>(form, "newEventToolStripMenuItem").PerformClick();

                Assert.True(openWithBlankName);
                CalendarEvent created = DataModel.Instance.calendarEvents.Single();
                // XmlCategory reads as the category's name, Work, here.
                Assert.Equal(new object[] { "Planning", day, "Work", true },
                    new object[] { created.Name, created.StartDate, created.XmlCategory, created.Reminder });
                Assert.Contains("<Name>Planning</Name>", File.ReadAllText(DataFile));
                // The calendar gets one DateItem for the new event, in its category's colour, Red.
                DateItem item = calendar.Dates.Single();
                Assert.Equal(new object[] { day, "Planning", Color.Red }, new object[] { item.Date, item.Text, item.TextColor });
            }
        }

        [Fact]
        public void EditEventSavesTheNewNameAndReminder()
        {
            using (MainForm form = new MainForm())
            {
                CalendarEvent calendarEvent = NewEvent("Old", DateTime.Today, DataModel.Instance.categories[0], false);
                DataModel.Instance.calendarEvents.Add(calendarEvent);
                Answer<EventDetailsForm>(dialog =>
                {
                    dialog.EventName = "New";
                    dialog.Reminder = true;
                    dialog.AcceptButton.PerformClick();
                });
                // The event was added to the model but never saved, so the Name and Reminder found
                // in the file afterwards can only come from the save that the edit makes.
                form.editSelectedEvent(calendarEvent);

                Assert.Equal("New", calendarEvent.Name);
                Assert.True(calendarEvent.Reminder);
                string data = File.ReadAllText(DataFile);
                Assert.Contains("<Name>New</Name>", data);
                Assert.Contains("<Reminder>true</Reminder>", data);
            }
        }

        [Fact]
        public void DeletedEventLeavesTheModelAndTheFile()
        {
            using (MainForm form = new MainForm())
            {
                CalendarEvent calendarEvent = NewEvent("Dentist", DateTime.Today, DataModel.Instance.categories[0], false);
                DataModel.Instance.calendarEvents.Add(calendarEvent);
                // The event is saved first so that the file contains Dentist; after removeEvent,
                // neither the model nor the rewritten file may contain it.
                DataModel.Save();
                form.removeEvent(calendarEvent);
                Assert.Empty(DataModel.Instance.calendarEvents);
                Assert.DoesNotContain("Dentist", File.ReadAllText(DataFile));
            }
        }

        /// <summary>
        /// With default settings, an event four months old must be dropped at start and one two
        /// months old kept, so the default purge age lies between the two.
        /// </summary>
        [Fact]
        public void StartPurgesEventsOlderThanThePurgeAge()
        {
            EventCategory category = new EventCategory(Properties.Resources.DefaultCategoryName, Color.Black, false, false, 0, false, 0);
            DataModel.Instance.categories.Add(category);
            DataModel.Instance.calendarEvents.Add(NewEvent("Old", DateTime.Today.AddMonths(-4), category, false));
            DataModel.Instance.calendarEvents.Add(NewEvent("Recent", DateTime.Today.AddMonths(-2), category, false));
            DataModel.Save();

            using (new MainForm())
            {
                Assert.Equal("Recent", DataModel.Instance.calendarEvents.Single().Name);
                Assert.DoesNotContain("<Name>Old</Name>", File.ReadAllText(DataFile));
            }
        }

        [Fact]
        public void EventsAndCategoriesWithColoursAreLoadedBack()
        {
            EventCategory work = new EventCategory("Work", Color.FromArgb(255, 10, 120, 200), true, true, 15, true, 2);
            DataModel.Instance.categories.Add(new EventCategory(Properties.Resources.DefaultCategoryName, Color.Black, false, false, 0, false, 0));
            DataModel.Instance.categories.Add(work);
            DataModel.Instance.calendarEvents.Add(NewEvent("Review", DateTime.Today.AddDays(3), work, true));
            // Save returns a bool, and it is asserted true so that a failed write cannot look like
            // a failed load later on.
            Assert.True(DataModel.Save());
            // DataModel's constructor is not public; Activator with nonPublic true puts a fresh
            // model in place of the singleton, so everything asserted below must come from the
            // file the form loads.
            DataModel.Instance = (DataModel)Activator.CreateInstance(typeof(DataModel), true);

            using (MainForm form = new MainForm())
            {
                // Both colours, including the custom ARGB one, must survive the round trip through
                // the file.
                Assert.Equal(new[] { Color.Black, work.CategoryColor }, DataModel.Instance.categories.Select(c => c.CategoryColor));
                EventCategory loaded = DataModel.Instance.categories[1];
                Assert.Equal(new object[] { true, true, 15, true, 2 },
                    new object[] { loaded.Reminder, loaded.AllDayReminder, loaded.AllDayReminderSpan, loaded.AdvancedReminder, loaded.AdvancedReminderDays });
                CalendarEvent calendarEvent = DataModel.Instance.calendarEvents.Single();
                // Same requires the loaded event to refer to the loaded category object itself,
                // not to an equal copy.
                Assert.Same(loaded, calendarEvent.Category);
                Assert.Equal(work.CategoryColor, Get<MonthCalendar>(form, "monthCalendar").Dates.Single().TextColor);
            }
        }

        [Fact]
        public void SettingsOkSavesAndCancelReverts()
        {
            // The Run key under HKLM records start-up with Windows, and the value read is the one
            // named after the product.
            const string run = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";
            // Mono's Application.ProductName is that of the calling assembly, the program's here.
            const string product = "TeamCalendar";
            using (MainForm form = new MainForm())
            {
                ToolStripButton settingsButton = Get<ToolStripButton>(form, "settingsToolStripButton");
                // Cancel after unticking MarkWeekends must leave the setting, its line in the file
                // and the Run entry as they were; the Run entry being present shows that start-up
                // with Windows is on by default.
                Answer<SettingsForm>(dialog =>
                {
                    ((CheckBox)dialog.Controls["markWeekendsCheckBox"]).Checked = false;
                    dialog.CancelButton.PerformClick();
                });
                settingsButton.PerformClick();
                Assert.True(Settings.instance.MarkWeekends);
                Assert.Contains("<MarkWeekends>true</MarkWeekends>", File.ReadAllText(SettingsFile));
                Assert.NotNull(Registry.LocalMachine.OpenSubKey(run).GetValue(product));

                // OK with start-up off, a Friday-Saturday weekend and a purge of two years must be
                // saved; Settings.load rereads the file, so the assertion checks what was written
                // rather than the object in memory.
                Answer<SettingsForm>(dialog =>
                {
                    ((CheckBox)dialog.Controls["startUpWithWindowsCheckBox"]).Checked = false;
                    ((RadioButton)dialog.Controls["fridaySaturdayRadioButton"]).Checked = true;
                    ((NumericUpDown)dialog.Controls["purgeValueNumericUpDown"]).Value = 2;
                    ((ComboBox)dialog.Controls["purgeUnitComboBox"]).SelectedItem = Settings.AutomaticPurgeUnits.Years;
                    dialog.AcceptButton.PerformClick();
                });
                settingsButton.PerformClick();
                Settings.load();
                // Picking Friday-Saturday must also clear WeekendSaterdaySunday, since the two
                // settings follow the pair of radio buttons.
                Assert.Equal(new object[] { false, true, false, 2, Settings.AutomaticPurgeUnits.Years },
                    new object[] { Settings.instance.StartUpWithWindows, Settings.instance.WeekendFridaySaturday,
                        Settings.instance.WeekendSaterdaySunday, Settings.instance.AutomaticPurgeValue, Settings.instance.AutomaticPurgeUnit });
                // Turning start-up off removes the product's value from the Run key.
                Assert.Null(Registry.LocalMachine.OpenSubKey(run).GetValue(product));
            }
        }

        [Fact]
        public void AboutShowsTheNameAndVersion()
        {
            using (MainForm form = new MainForm())
            {
                string texts = null;
                // The texts of all the About dialog's controls are joined into one string, which
                // must contain the application name and the assembly's informational version.
                Answer<AboutForm>(dialog =>
                {
                    texts = string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text));
                    dialog.AcceptButton.PerformClick();
                });
                Get<ToolStripButton>(form, "aboutToolStripButton").PerformClick();
                Assert.Contains(Properties.Resources.ApplicationName, texts);
                Assert.Contains(typeof(MainForm).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, texts);
            }
        }
    }
}
