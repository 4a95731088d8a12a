// Stand-in for the third-party Pabo.Calendar month calendar control, written from the members
// that TeamCalendar uses: it paints the active month with its items and selection, steps months
// with the header arrows and raises DayClick and DayDoubleClick.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace Pabo.Calendar
{
    public class MonthCalendar : Control
    {
        private const int ImageSize = 16;

        private DateTime anchorDay = DateTime.MinValue;
        private DateTime dragDay = DateTime.MinValue;
        private bool dragging;
        private int selectedDayItem = -1;

        public MonthCalendar()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ActiveMonth = new ActiveMonth(this);
            Dates = new DateItemCollection(this);
            SelectedDates = new SelectedDatesCollection(this);
            Culture = CultureInfo.CurrentCulture;
            BorderColor = Color.Gray;
        }

        public event DayClickEventHandler DayClick;
        public event DayClickEventHandler DayDoubleClick;

        public ActiveMonth ActiveMonth { get; private set; }
        public DateItemCollection Dates { get; private set; }
        public SelectedDatesCollection SelectedDates { get; private set; }
        public Color BorderColor { get; set; }
        public CultureInfo Culture { get; set; }
        public TextProperties Footer { get; } = new TextProperties();
        public Header Header { get; } = new Header();
        public ImageList ImageList { get; set; }
        /// <summary>
        /// The first and last days that can be selected.
        /// </summary>
        public DateTime MinDate { get; set; } = DateTime.MinValue;
        public DateTime MaxDate { get; set; } = DateTime.MaxValue;
        public MonthProperties Month { get; } = new MonthProperties();
        public mcSelectionMode SelectionMode { get; set; }
        public bool ShowFocus { get; set; }
        public TextProperties Weekdays { get; } = new TextProperties();
        public TextProperties Weeknumbers { get; } = new TextProperties();

        /// <summary>
        /// The index of the item line under the mouse among the items of the day last pressed,
        /// or -1 when the press was not on an item.
        /// </summary>
        public int SelectedDayItem
        {
            get { return selectedDayItem; }
        }

        public void SelectDate(DateTime date)
        {
            SelectedDates.Add(date);
        }

        private int HeaderHeight
        {
            get { return Header.Font.Height + 10; }
        }

        private int GridTop
        {
            get { return HeaderHeight + Weekdays.Font.Height + 4; }
        }

        private int DateRowHeight
        {
            get { return Month.DateFont.Height + 2; }
        }

        private int LineHeight
        {
            get { return Math.Max(Month.TextFont.Height, ImageSize); }
        }

        private DateTime FirstShownDay
        {
            get
            {
                DateTime first = new DateTime(ActiveMonth.Year, ActiveMonth.Month, 1);
                int offset = ((int)first.DayOfWeek - (int)Culture.DateTimeFormat.FirstDayOfWeek + 7) % 7;
                return first.AddDays(-offset);
            }
        }

        /// <summary>
        /// Month steps of the header arrows, from left to right.
        /// </summary>
        private int[] ArrowSteps
        {
            get { return Header.YearSelectors ? new int[] { -12, -1, 1, 12 } : new int[] { -1, 1 }; }
        }

        private Rectangle ArrowBounds(int index, int count)
        {
            int width = HeaderHeight;
            int x = index < count / 2 ? index * width : Width - (count - index) * width;
            return new Rectangle(x, 0, width, HeaderHeight);
        }

        private Rectangle DayBounds(int index)
        {
            int width = Width / 7;
            int height = (Height - GridTop) / 6;
            return new Rectangle((index % 7) * width, GridTop + (index / 7) * height, width, height);
        }

        private int DayIndexAt(Point point)
        {
            for (int index = 0; index < 42; index++)
            {
                if (DayBounds(index).Contains(point))
                    return index;
            }
            return -1;
        }

        private List<DateItem> ItemsOf(DateTime day)
        {
            List<DateItem> items = new List<DateItem>();
            foreach (DateItem item in Dates)
            {
                if (item.Date.Date == day)
                    items.Add(item);
            }
            return items;
        }

        private bool IsWeekend(DayOfWeek day)
        {
            WeekendColors weekend = Month.Colors.Weekend;
            return (day == DayOfWeek.Saturday && weekend.Saturday) || (day == DayOfWeek.Sunday && weekend.Sunday) ||
                (day == DayOfWeek.Friday && weekend.Friday);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width < 7 || Height <= GridTop)
                return;

            Graphics g = e.Graphics;
            StringFormat centered = new StringFormat();
            centered.Alignment = StringAlignment.Center;
            centered.LineAlignment = StringAlignment.Center;

            Rectangle header = new Rectangle(0, 0, Width, HeaderHeight);
            using (LinearGradientBrush back = new LinearGradientBrush(header, Header.BackColor1, Header.BackColor2, LinearGradientMode.ForwardDiagonal))
            using (SolidBrush text = new SolidBrush(Header.TextColor))
            {
                g.FillRectangle(back, header);
                string title = Culture.DateTimeFormat.GetMonthName(ActiveMonth.Month) + " " + ActiveMonth.Year;
                g.DrawString(title, Header.Font, text, header, centered);
                int[] steps = ArrowSteps;
                for (int i = 0; i < steps.Length; i++)
                {
                    string arrow = new string(steps[i] < 0 ? '<' : '>', Math.Abs(steps[i]) == 12 ? 2 : 1);
                    g.DrawString(arrow, Header.Font, text, ArrowBounds(i, steps.Length), centered);
                }
            }

            int firstDay = (int)Culture.DateTimeFormat.FirstDayOfWeek;
            using (SolidBrush text = new SolidBrush(Weekdays.TextColor))
            {
                for (int column = 0; column < 7; column++)
                {
                    Rectangle bounds = new Rectangle(column * (Width / 7), HeaderHeight, Width / 7, GridTop - HeaderHeight);
                    g.DrawString(Culture.DateTimeFormat.AbbreviatedDayNames[(firstDay + column) % 7], Weekdays.Font, text, bounds, centered);
                }
            }

            DateTime start = FirstShownDay;
            using (Pen border = new Pen(BorderColor))
            {
                for (int index = 0; index < 42; index++)
                    PaintDay(g, start.AddDays(index), DayBounds(index), border);
            }
        }

        private void PaintDay(Graphics g, DateTime day, Rectangle bounds, Pen border)
        {
            if (IsWeekend(day.DayOfWeek))
            {
                using (SolidBrush weekend = new SolidBrush(Month.Colors.Weekend.BackColor1))
                    g.FillRectangle(weekend, bounds);
            }
            if (SelectedDates.Contains(day))
            {
                using (SolidBrush selected = new SolidBrush(Month.Colors.Selected.BackColor))
                    g.FillRectangle(selected, bounds);
            }
            g.DrawRectangle(border, bounds);

            Color dateColor = day.Month == ActiveMonth.Month ? ForeColor : Color.Gray;
            TextRenderer.DrawText(g, day.Day.ToString(), Month.DateFont, new Point(bounds.Left + 2, bounds.Top + 1), dateColor);

            int top = bounds.Top + DateRowHeight;
            foreach (DateItem item in ItemsOf(day))
            {
                if (top + LineHeight > bounds.Bottom)
                    break;
                Rectangle line = new Rectangle(bounds.Left + 1, top, bounds.Width - 2, LineHeight);
                using (SolidBrush back = new SolidBrush(item.BackColor1))
                    g.FillRectangle(back, line);
                int textLeft = line.Left + 2;
                if (item.Image != null)
                {
                    g.DrawImage(item.Image, textLeft, top, ImageSize, ImageSize);
                    textLeft += ImageSize + 2;
                }
                Rectangle textBounds = new Rectangle(textLeft, top, line.Right - textLeft, LineHeight);
                TextRenderer.DrawText(g, item.Text, Month.TextFont, textBounds, item.TextColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
                top += LineHeight;
            }
        }

        private void SelectRange(DateTime from, DateTime to)
        {
            if (from > to)
            {
                DateTime swap = from;
                from = to;
                to = swap;
            }
            for (DateTime day = from; day <= to; day = day.AddDays(1))
                SelectedDates.Add(day);
        }

        /// <summary>
        /// A press on an arrow steps the month. A press on a day raises DayClick first, then
        /// selects with the left button: the day alone, the range from the day last pressed with
        /// Shift, or the day added with Ctrl.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int[] steps = ArrowSteps;
            for (int i = 0; i < steps.Length; i++)
            {
                if (ArrowBounds(i, steps.Length).Contains(e.Location))
                {
                    DateTime month = new DateTime(ActiveMonth.Year, ActiveMonth.Month, 1).AddMonths(steps[i]);
                    ActiveMonth.Year = month.Year;
                    ActiveMonth.Month = month.Month;
                    return;
                }
            }

            int index = DayIndexAt(e.Location);
            if (index < 0)
                return;
            // Unlike the real control, which keeps selection between MinDate and MaxDate, this
            // stub never checks them, so a press or drag can select any shown day.
            DateTime day = FirstShownDay.AddDays(index);
            int line = (e.Y - DayBounds(index).Top - DateRowHeight) / LineHeight;
            selectedDayItem = e.Y >= DayBounds(index).Top + DateRowHeight && line < ItemsOf(day).Count ? line : -1;

            if (DayClick != null)
                DayClick(this, new DayClickEventArgs(day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), e.Button, e.X, e.Y));

            if (e.Button != MouseButtons.Left)
                return;
            if ((ModifierKeys & Keys.Shift) != 0 && anchorDay != DateTime.MinValue)
            {
                SelectRange(anchorDay, day);
            }
            else
            {
                if ((ModifierKeys & Keys.Control) == 0)
                    SelectedDates.Clear();
                SelectedDates.Add(day);
                anchorDay = day;
            }
            dragDay = day;
            dragging = true;
        }

        /// <summary>
        /// Dragging with the left button selects the range from the day pressed to the day under
        /// the mouse.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int index = DayIndexAt(e.Location);
            if (!dragging || e.Button != MouseButtons.Left || index < 0)
                return;
            DateTime day = FirstShownDay.AddDays(index);
            if (day != dragDay)
            {
                dragDay = day;
                SelectedDates.Clear();
                SelectRange(anchorDay, day);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int index = DayIndexAt(e.Location);
            if (index >= 0 && DayDoubleClick != null)
            {
                DateTime day = FirstShownDay.AddDays(index);
                DayDoubleClick(this, new DayClickEventArgs(day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), e.Button, e.X, e.Y));
            }
        }
    }
}
