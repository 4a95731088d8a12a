/*
 * Shows the event's date, titles itself by whether the event is new, and lists the categories of
 * the shared DataModel. Callers read and write the name, category and reminder through properties
 * that go straight to the controls. The OK handler keeps the dialog open while the name is blank.
 */
using System;
using System.Windows.Forms;

namespace TeamCalendar
{
    /// <summary>
    /// Asks for the name, category and reminder of a new or edited event.
    /// </summary>
    public partial class EventDetailsForm : Form
    {
        public EventDetailsForm(string eventDate, bool newEvent)
        {
            InitializeComponent();
            dateValueLabel.Text = eventDate;
            Text = newEvent ? "New event" : "Edit event";
            foreach (EventCategory category in DataModel.Instance.categories)
                categoryComboBox.Items.Add(category);
            // With no categories nothing is selected, so Category then returns null.
            if (categoryComboBox.Items.Count > 0)
                categoryComboBox.SelectedIndex = 0;
        }

        public string EventName
        {
            get { return nameTextBox.Text; }
            set { nameTextBox.Text = value; }
        }

        public EventCategory Category
        {
            get { return (EventCategory)categoryComboBox.SelectedItem; }
            set { categoryComboBox.SelectedItem = value; }
        }

        public bool Reminder
        {
            get { return reminderCheckBox.Checked; }
            set { reminderCheckBox.Checked = value; }
        }

        /// <summary>
        /// The dialog stays open while the name is blank.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Trim makes a name of only spaces, such as "   ", count as blank; resetting
            // DialogResult to None stops the form from closing on this click.
            if (EventName.Trim().Length == 0)
                DialogResult = DialogResult.None;
        }
    }
}
