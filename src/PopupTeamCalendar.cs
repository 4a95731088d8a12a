/*
 * Data types shared by the calendar: event arguments carrying a selected day with its events, a
 * category holding a colour and reminder options, and the application settings. Categories and
 * settings are written as XML, and colour goes through a string property because the XmlIgnore'd
 * Color property is left out of the XML. Settings live in one static instance that load() replaces
 * from a file under the user's application data folder and save() writes back. Both load() and
 * save() then call Utils.ModifyStartWithWindows, so the Windows Run entry follows
 * StartUpWithWindows.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;

namespace TeamCalendar
{
    public class DaySelectedEventArgs : EventArgs
    {
        /// <summary>
        /// The array is stored as given, not copied.
        /// </summary>
        public DateTime day;

        public CalendarEvent[] events;

        public DaySelectedEventArgs(DateTime day, CalendarEvent[] events)
        {
            this.day = day;
            this.events = events;
        }
    }



    [System.Xml.Serialization.XmlRootAttribute("EventCategory", Namespace = "TeamCalendar", IsNullable = false)]
    public class EventCategory {

        private bool _reminder;
        private bool _advancedReminder;
        private string _categoryName = "";
        private Color _categoryColor = Color.Blue;
        private int _advancedReminderDays = 3;

        private bool _allDayReminder = true;
        /// <summary>
        /// Minutes, since Nagger passes it to TimeSpan.FromMinutes as each repeat delay, plus 5
        /// seconds per item already queued: with 30 and two queued items the next nag is due 30
        /// minutes 10 seconds from now.
        /// </summary>
        private int _allDayReminderSpan = 30;

        public EventCategory() { }

        public EventCategory(string name,
            Color color,
            bool reminder,
            bool allDayReminder,
            int allDayReminderSpan,
            bool advancedReminder,
            int advancedReminderDays
            )                                   
        {
            this._categoryName = name;
            this._categoryColor = color;
            this._reminder = reminder;

            this._allDayReminder = allDayReminder;
            this._allDayReminderSpan = allDayReminderSpan;

            this._advancedReminder = advancedReminder;
            this._advancedReminderDays = advancedReminderDays;
        }


        public string CategoryName { get {return _categoryName;} set {_categoryName = value;} }
        
        [XmlIgnore]
        public Color CategoryColor { get { return _categoryColor; } set { _categoryColor = value; } }


        /// <summary>
        /// Written under the element name CategoryColor in Utils' text form, such as
        /// "NamedColor:Blue"; reading it sets CategoryColor through Utils.DeserializeColor.
        /// </summary>
        [XmlElement("CategoryColor")]
        public string XmlColorType
        {
            get { return Utils.SerializeColor(CategoryColor); }
			set { CategoryColor = Utils.DeserializeColor(value); }
        }


        public bool Reminder { get { return _reminder; } set { _reminder = value; } }
        public bool AdvancedReminder { get { return _advancedReminder; } set { _advancedReminder = value; } }
        public int AdvancedReminderDays { get { return _advancedReminderDays; } set { _advancedReminderDays = value; } }

        public bool AllDayReminder { get { return _allDayReminder; } set { _allDayReminder = value; } }
        public int AllDayReminderSpan { get { return _allDayReminderSpan; } set { _allDayReminderSpan = value; } }

        /// <summary>
        /// Two categories match when their names match ignoring case under the current culture, so
        /// "Work" equals "work"; any other object falls back to reference equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is EventCategory)
                return ((EventCategory)obj).CategoryName.Equals(CategoryName, StringComparison.CurrentCultureIgnoreCase);

            return base.Equals(obj);
        }


        public override string ToString()
        {
            return _categoryName;
        }
    };





    [System.Xml.Serialization.XmlRootAttribute("Settings", Namespace = "TeamCalendar", IsNullable = false)]
    public class Settings
    {
        public static String DATA_FILE_NAME = "TeamCalendarSettings.xml";
        /// <summary>
        /// Replaced as a whole by load(), so code that keeps an old reference will not see loaded
        /// values.
        /// </summary>
        public static Settings instance = new Settings();

        private bool _startupwithwindows = true;
        private bool _startupminimized = true;
        private bool _notifyeventsonstartup = true;

        private bool _markweekends = true;
        private bool _weekend_saturday_sunday = true;
        private bool _weekend_friday_saturday = false;

        private bool _autopurge = true;
        private int _autopurgeValue = 3;
        /// <summary>
        /// Defaults to Months, the enum's first value.
        /// </summary>
        private AutomaticPurgeUnits _autopurgeUnits;

        public enum AutomaticPurgeUnits
        {
            Months,
            Years
        }

        static void onSave()
        {
            Utils.ModifyStartWithWindows();
        }

        static void onLoad()
        {
            Utils.ModifyStartWithWindows();
        }

        /// <summary>
        /// Any exception gives false, including one thrown by onSave after the file is already
        /// written, in which case the file holds the new settings despite the false result.
        /// </summary>
        public static bool save()
        {
            try
            {
                ObjectXMLSerializer<Settings>.Save(instance, Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                                                    "\\TeamCalendar\\" +
                                                    DATA_FILE_NAME);
                onSave();
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// If reading fails, instance is not reassigned and keeps its current values, and onLoad
        /// does not run.
        /// </summary>
        public static bool load()
        {
            try
            {

                instance = ObjectXMLSerializer<Settings>.Load(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                                                                "\\TeamCalendar\\" +
                                                                DATA_FILE_NAME);
                onLoad();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Private, so other code reaches settings only through instance.
        /// </summary>
        private Settings()
        { }

        public bool StartUpWithWindows  {get{return _startupwithwindows;} set{_startupwithwindows = value;}}
        public bool StartUpMinimized    {get {return _startupminimized;} set { _startupminimized = value; }}
        public bool NotifyEventsOnStartup { get { return _notifyeventsonstartup; } set { _notifyeventsonstartup = value; } }

        public bool MarkWeekends        {get { return _markweekends; } set { _markweekends = value; }}
        /// <summary>
        /// Each weekend setter also sets the other flag to the opposite, so exactly one of the two
        /// is true; when both are read from XML, the one set last decides.
        /// </summary>
        public bool WeekendSaterdaySunday {get { return _weekend_saturday_sunday; } set { _weekend_saturday_sunday = value; _weekend_friday_saturday = !value; }}
        public bool WeekendFridaySaturday { get { return _weekend_friday_saturday; } set { _weekend_friday_saturday = value; _weekend_saturday_sunday = !value;}}

        public bool AutomaticPurge { get { return _autopurge; } set { _autopurge = value; } }
        public int AutomaticPurgeValue { get { return _autopurgeValue; } set { _autopurgeValue = value; } }
        public AutomaticPurgeUnits AutomaticPurgeUnit { get { return _autopurgeUnits; } set { _autopurgeUnits = value; } }


    
    }
}
