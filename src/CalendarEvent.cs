using System;
using System.Xml.Serialization;

namespace TeamCalendar
{
    /// <summary>
    /// This represents a calendar event or appointment.
    /// </summary>
    [XmlRoot("CalendarEvent", Namespace = "TeamCalendar", IsNullable = false)]
    public class CalendarEvent
    {
        private DateTime _startDate;
        private DateTime _endDate;
        private string _name;
        /// <summary>
        /// Only the category name is kept; Category looks up the object on every read.
        /// </summary>
        private string _categoryName;
        private bool _reminder;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor when loading.
        /// </summary>
        public CalendarEvent()
        {

        }

        /// <summary>
        /// This is the name of the event.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// This indicates that the event starts on or after a specified date and time.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                _startDate = value;
            }
        }

        /// <summary>
        /// This indicates that the event ends before or after a specified time.
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                return _endDate;
            }
            set
            {
                _endDate = value;
            }
        }

        /// <summary>
        /// This is the category of the event.
        /// </summary>
        [XmlIgnore()]
        public EventCategory Category
        {
            get
            {
                try
                {
                    // If the lookup throws, such as for an unknown or missing name, the default
                    // category is returned instead.
                    return DataModel.Instance.getCategoryByName(_categoryName);
                }
                catch (Exception)
                {
                    return DataModel.Instance.getCategoryByName(Properties.Resources.DefaultCategoryName);
                }
            }
            set
            {
                try
                {
                    // A null category throws here, so the default category name is stored.
                    _categoryName = value.CategoryName;
                }
                catch (Exception)
                {
                    _categoryName = Properties.Resources.DefaultCategoryName;
                }
            }
        }

        /// <summary>
        /// This is the xml representation of the category.
        /// </summary>
        [XmlElement("Category")]
        public string XmlCategory
        {
            // This raw name is what gets saved and loaded, unchecked; an unknown name is only
            // resolved when Category is read.
            get
            {
                return _categoryName;
            }
            set
            {
                _categoryName = value;
            }
        }

        /// <summary>
        /// This indicates that the user has requested an alert and reminder for the event.
        /// </summary>
        public bool Reminder
        {
            get
            {
                return _reminder;
            }
            set
            {
                _reminder = value;
            }
        }
    }
}
