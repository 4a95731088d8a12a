using System;

namespace TeamCalendar
{
    /// <summary>
    /// Called when the popup screen in closed
    /// </summary>
    /// <param name="sender">The sender of the event</param>
    /// <param name="e">A standard EventArgs that has no usefull information</param>
    public delegate void NotificationClosedEventHandler(object sender, EventArgs e);
}
