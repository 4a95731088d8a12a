/*
 * The constructor copies each option of the shared Settings object into the dialog's controls.
 * Only the OK button's click handler copies them back, so Cancel, Escape or closing the window
 * leaves the settings untouched. No code here saves them to disk.
 */
using System;
using System.Windows.Forms;

namespace TeamCalendar
{
    /// <summary>
    /// Edits Settings.instance: filled from it when opened, written back on OK only.
    /// </summary>
    public partial class SettingsForm : Form
    {
        public SettingsForm()
        {
            InitializeComponent();
            purgeUnitComboBox.Items.Add(Settings.AutomaticPurgeUnits.Months);
            purgeUnitComboBox.Items.Add(Settings.AutomaticPurgeUnits.Years);

            Settings settings = Settings.instance;
            startUpWithWindowsCheckBox.Checked = settings.StartUpWithWindows;
            startUpMinimizedCheckBox.Checked = settings.StartUpMinimized;
            notifyEventsOnStartupCheckBox.Checked = settings.NotifyEventsOnStartup;
            markWeekendsCheckBox.Checked = settings.MarkWeekends;
            saturdaySundayRadioButton.Checked = settings.WeekendSaterdaySunday;
            fridaySaturdayRadioButton.Checked = settings.WeekendFridaySaturday;
            automaticPurgeCheckBox.Checked = settings.AutomaticPurge;
            // The designer limits the value to 1 through 1000. NumericUpDown throws for a value
            // outside that range.
            purgeValueNumericUpDown.Value = settings.AutomaticPurgeValue;
            purgeUnitComboBox.SelectedItem = settings.AutomaticPurgeUnit;
        }

        /// <summary>
        /// Because okButton's DialogResult is OK, the dialog closes with OK after this handler
        /// returns.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            Settings settings = Settings.instance;
            settings.StartUpWithWindows = startUpWithWindowsCheckBox.Checked;
            settings.StartUpMinimized = startUpMinimizedCheckBox.Checked;
            settings.NotifyEventsOnStartup = notifyEventsOnStartupCheckBox.Checked;
            settings.MarkWeekends = markWeekendsCheckBox.Checked;
            settings.WeekendSaterdaySunday = saturdaySundayRadioButton.Checked;
            settings.AutomaticPurge = automaticPurgeCheckBox.Checked;
            // The control shows no decimal places, so this cast keeps the whole number shown.
            settings.AutomaticPurgeValue = (int)purgeValueNumericUpDown.Value;
            settings.AutomaticPurgeUnit = (Settings.AutomaticPurgeUnits)purgeUnitComboBox.SelectedItem;
        }
    }
}
