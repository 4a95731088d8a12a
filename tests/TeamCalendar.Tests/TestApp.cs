using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TeamCalendar.Tests
{
    /// <summary>
    /// Each test gets its own data folder (XDG_CONFIG_HOME) and fresh DataModel and Settings.
    /// </summary>
    public abstract class TestApp : IDisposable
    {
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "tc-" + Guid.NewGuid().ToString("N"));

        static TestApp()
        {
            // Mono may still hand X events to the windows of forms that an earlier test disposed.
            // Those are dropped; any other exception in a message loop fails the test.
            Application.ThreadException += (sender, e) =>
            {
                if (!(e.Exception is ObjectDisposedException))
                    ExceptionDispatchInfo.Capture(e.Exception).Throw();
            };
        }

        protected TestApp()
        {
            Directory.CreateDirectory(Path.Combine(folder, "TeamCalendar"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            DataModel.Instance = (DataModel)Activator.CreateInstance(typeof(DataModel), true);
            Settings.instance = (Settings)Activator.CreateInstance(typeof(Settings), true);
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
            Directory.Delete(folder, true);
        }

        protected string DataFile
        {
            get { return Path.Combine(folder, "TeamCalendar", DataModel.DATA_FILE_NAME); }
        }

        protected string SettingsFile
        {
            get { return Path.Combine(folder, "TeamCalendar", Settings.DATA_FILE_NAME); }
        }

        protected static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        protected static CalendarEvent NewEvent(string name, DateTime day, EventCategory category, bool reminder)
        {
            CalendarEvent calendarEvent = new CalendarEvent();
            calendarEvent.Name = name;
            calendarEvent.StartDate = day;
            calendarEvent.EndDate = day;
            calendarEvent.Category = category;
            calendarEvent.Reminder = reminder;
            return calendarEvent;
        }

        /// <summary>
        /// Answers the next dialog of type T from inside its modal loop.
        /// </summary>
        protected static void Answer<T>(Action<T> answer) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            bool answered = false;
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // A tick already queued when the timer stops must not answer a later dialog.
                if (dialog != null && !answered)
                {
                    answered = true;
                    timer.Dispose();
                    answer(dialog);
                }
            };
            timer.Start();
        }

        protected static bool Pump(Func<bool> until, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return until();
        }

        /// <summary>
        /// Ends a shown MainForm as the tray Exit item does, so that its threads stop.
        /// </summary>
        protected static void Exit(MainForm form)
        {
            Get<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
        }
    }
}
