// Stand-in for the third-party Pabo.Calendar month calendar control: the items, collections,
// event arguments and style properties that TeamCalendar uses, written from its callers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pabo.Calendar
{
    public enum mcGradientMode
    {
        ForwardDiagonal
    }

    public enum mcItemAlign
    {
        TopCenter,
        Right,
        BottomCenter
    }

    public enum mcSelectionMode
    {
        MultiExtended
    }

    public delegate void DayClickEventHandler(object sender, DayClickEventArgs e);

    public class DayClickEventArgs : EventArgs
    {
        public DayClickEventArgs(string date, MouseButtons button, int x, int y)
        {
            Date = date;
            Button = button;
            X = x;
            Y = y;
        }

        /// <summary>
        /// The day as yyyy-MM-dd, which DateTime.Parse reads back whatever the culture.
        /// </summary>
        public string Date { get; private set; }
        public MouseButtons Button { get; private set; }
        public int X { get; private set; }
        public int Y { get; private set; }
    }

    /// <summary>
    /// One line drawn in a day: the image, then the text.
    /// </summary>
    public class DateItem
    {
        public DateTime Date { get; set; }
        public string Text { get; set; }
        public Color TextColor { get; set; } = Color.Black;
        public Image Image { get; set; }
        public Color BackColor1 { get; set; } = Color.Transparent;
        public Color BackColor2 { get; set; } = Color.Transparent;
    }

    public class DateItemCollection : Collection<DateItem>
    {
        private readonly Control owner;

        internal DateItemCollection(Control owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, DateItem item)
        {
            base.InsertItem(index, item);
            owner.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.Invalidate();
        }
    }

    /// <summary>
    /// The selected days at midnight, in ascending order, each once.
    /// </summary>
    public class SelectedDatesCollection
    {
        private readonly List<DateTime> dates = new List<DateTime>();
        private readonly MonthCalendar owner;

        internal SelectedDatesCollection(MonthCalendar owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return dates.Count; }
        }

        public DateTime this[int index]
        {
            get { return dates[index]; }
        }

        public void Clear()
        {
            dates.Clear();
            owner.Invalidate();
        }

        internal bool Contains(DateTime date)
        {
            return dates.BinarySearch(date.Date) >= 0;
        }

        /// <summary>
        /// Days outside the owner's MinDate to MaxDate are not selected.
        /// </summary>
        internal void Add(DateTime date)
        {
            if (date.Date < owner.MinDate.Date || date.Date > owner.MaxDate.Date)
                return;
            int index = dates.BinarySearch(date.Date);
            if (index < 0)
            {
                dates.Insert(~index, date.Date);
                owner.Invalidate();
            }
        }
    }

    public class ActiveMonth
    {
        private readonly Control owner;
        private int month = DateTime.Today.Month;
        private int year = DateTime.Today.Year;

        internal ActiveMonth(Control owner)
        {
            this.owner = owner;
        }

        public int Month
        {
            get { return month; }
            set { month = value; owner.Invalidate(); }
        }

        public int Year
        {
            get { return year; }
            set { year = value; owner.Invalidate(); }
        }
    }

    public class Header
    {
        public Color BackColor1 { get; set; } = Color.White;
        public Color BackColor2 { get; set; } = Color.White;
        public Font Font { get; set; } = Control.DefaultFont;
        public mcGradientMode GradientMode { get; set; }
        public Color TextColor { get; set; } = Color.Black;
        /// <summary>
        /// Adds the arrows that step a year.
        /// </summary>
        public bool YearSelectors { get; set; }
    }

    public class TextProperties
    {
        public Font Font { get; set; } = Control.DefaultFont;
        public Color TextColor { get; set; } = Color.Black;
    }

    public class ColorProperties
    {
        public Color BackColor { get; set; } = Color.LightBlue;
        public Color Border { get; set; } = Color.Blue;
    }

    public class WeekendColors
    {
        public Color BackColor1 { get; set; } = Color.Transparent;
        public bool Saturday { get; set; } = true;
        public bool Sunday { get; set; } = true;
        public bool Friday { get; set; }
    }

    public class MonthColors
    {
        public ColorProperties Focus { get; } = new ColorProperties();
        public ColorProperties Selected { get; } = new ColorProperties();
        public WeekendColors Weekend { get; } = new WeekendColors();
    }

    public class BorderStyles
    {
        public ButtonBorderStyle Normal { get; set; }
    }

    public class MonthProperties
    {
        public Image BackgroundImage { get; set; }
        public BorderStyles BorderStyles { get; } = new BorderStyles();
        public MonthColors Colors { get; } = new MonthColors();
        public mcItemAlign DateAlign { get; set; }
        public Font DateFont { get; set; } = Control.DefaultFont;
        public mcItemAlign ImageAlign { get; set; }
        public mcItemAlign TextAlign { get; set; }
        public Font TextFont { get; set; } = Control.DefaultFont;
    }
}
