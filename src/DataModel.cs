/*
 * Keeps the calendar's categories and events in one shared DataModel instance and saves it to, or
 * loads it from, an XML file in the user's ApplicationData folder. Save and Load report failure as
 * false rather than throwing. ColorChangeArgs carries a Color to event handlers.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using System.Windows.Forms;

namespace TeamCalendar
{
    [XmlRoot("DataModel", Namespace="TeamCalendar", IsNullable=false)]
    public class DataModel {

        private List<EventCategory> categoriesData = new List<EventCategory>();
        private List<CalendarEvent> calendarEventsData = new List<CalendarEvent>();
        
        
        /// <summary>
        /// Save and Load both build their path as the ApplicationData folder, then a TeamCalendar
        /// subfolder, then this name.
        /// </summary>
        public static String DATA_FILE_NAME = "TeamCalendar.xml";

        /// <summary>
        /// Load replaces this reference with the newly read object, so anything still holding the
        /// old instance or its lists sees stale data.
        /// </summary>
        public static DataModel Instance = new DataModel();

        private DataModel() {
        }


        /// <summary>
        /// Any exception thrown while writing is caught and returned as false.
        /// </summary>
        public static bool Save(){
            try {
                ObjectXMLSerializer<DataModel>.Save(Instance,
                    System.Environment.GetFolderPath(
                        System.Environment.SpecialFolder.ApplicationData) + @"\TeamCalendar\" + DATA_FILE_NAME);
                return true;
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// If the file is missing or reading it throws, this returns false and Instance is left
        /// unchanged.
        /// </summary>
        public static bool Load() {
            try {
                if (File.Exists(System.Environment.GetFolderPath(
                    System.Environment.SpecialFolder.ApplicationData) + @"\TeamCalendar\" + DATA_FILE_NAME)) {
                Instance = ObjectXMLSerializer<DataModel>
                    .Load(System.Environment.GetFolderPath(
                        System.Environment.SpecialFolder.ApplicationData) 
                        + @"\TeamCalendar\" + DATA_FILE_NAME);
                } else {
                    return false;
                }
                return true;
            } catch (Exception) {
                return false;
            }
        }

        public List<EventCategory> categories {
            get {
                return this.categoriesData;
            }
            set {
                this.categoriesData = value;
            }
        }

        public List<CalendarEvent> calendarEvents {
            get {
                return this.calendarEventsData;
            }
            set {
                this.calendarEventsData = value;
            }
        }

        /// <summary>
        /// Names must match exactly, including case. An unknown name returns the first category,
        /// and an empty list throws ArgumentOutOfRangeException.
        /// </summary>
        public EventCategory getCategoryByName(String categoryName){
            foreach (EventCategory cat in this.categoriesData){
                if (cat.CategoryName.Equals(categoryName)) {
                    return cat;
                }
            }
            return this.categoriesData[0];
        }
        
    }

    public class ColorChangeArgs : EventArgs {

        public Color color;

        public ColorChangeArgs(Color color) {
            this.color = color;
        }  
    }

}
