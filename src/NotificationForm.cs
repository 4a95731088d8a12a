using System;
using System.Drawing;
using System.Windows.Forms;

namespace TeamCalendar
{
    /// <summary>
    /// Called when the popup screen in closed
    /// </summary>
    /// <param name="sender">The sender of the event</param>
    /// <param name="e">A standard EventArgs that has no usefull information</param>
    public delegate void NotificationClosedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// A reminder pop-up at the bottom right of the primary screen, above those already open. It
    /// closes itself after its time; a click closes it and raises Notifier.NotificationClosed.
    /// </summary>
    public partial class NotificationForm : Form
    {
        public NotificationForm(int seconds, int opacity, string text, string footer)
        {
            InitializeComponent();
            textLabel.Text = text;
            footerLabel.Text = footer;
            footerLabel.Visible = !string.IsNullOrEmpty(footer);
            Opacity = opacity / 100.0;

            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            int bottom = area.Bottom;
            foreach (Form form in Application.OpenForms)
            {
                if (form is NotificationForm)
                    bottom = Math.Min(bottom, form.Top);
            }
            Location = new Point(area.Right - Width, bottom - Height);

            closeTimer.Interval = seconds * 1000;
            closeTimer.Start();
        }

        private void closeTimer_Tick(object sender, EventArgs e)
        {
            closeTimer.Stop();
            Close();
        }

        private void NotificationForm_Click(object sender, EventArgs e)
        {
            closeTimer.Stop();
            Close();
            Notifier.OnNotificationClosed(this);
        }
    }
}
