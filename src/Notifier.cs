/*
 * Each Show call opens a new topmost pop-up form, and the form reports its closing back through a
 * static event.
 */
using System;

namespace TeamCalendar
{
    /// <summary>
    /// Shows reminder pop-ups. NotificationClosed is raised only when the user closes one.
    /// </summary>
    static class Notifier
    {
        /// <summary>
        /// Being static, this event keeps its handlers referenced for the life of the program
        /// unless they unsubscribe.
        /// </summary>
        public static event NotificationClosedEventHandler NotificationClosed;

        public static void Show(int seconds, int opacity, string text)
        {
            Show(seconds, opacity, text, null);
        }

        public static void Show(int seconds, int opacity, string text, string footer)
        {
            new NotificationForm(seconds, opacity, text, footer).Show();
        }

        /// <summary>
        /// If no handler is subscribed the event is null, so nothing is raised.
        /// </summary>
        internal static void OnNotificationClosed(object sender)
        {
            if (NotificationClosed != null)
                NotificationClosed(sender, EventArgs.Empty);
        }
    }
}
