/*
 * Declares the handler signature for events that carry a DaySelectedEventArgs.
 */
namespace TeamCalendar
{
    public delegate void DaySelectedEventHandler(object sender, DaySelectedEventArgs e);
}
