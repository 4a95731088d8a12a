namespace TeamCalendar
{
    partial class SettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.startUpWithWindowsCheckBox = new System.Windows.Forms.CheckBox();
            this.startUpMinimizedCheckBox = new System.Windows.Forms.CheckBox();
            this.notifyEventsOnStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.markWeekendsCheckBox = new System.Windows.Forms.CheckBox();
            this.weekendLabel = new System.Windows.Forms.Label();
            this.saturdaySundayRadioButton = new System.Windows.Forms.RadioButton();
            this.fridaySaturdayRadioButton = new System.Windows.Forms.RadioButton();
            this.automaticPurgeCheckBox = new System.Windows.Forms.CheckBox();
            this.purgeValueNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.purgeUnitComboBox = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.purgeValueNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // startUpWithWindowsCheckBox
            // 
            this.startUpWithWindowsCheckBox.AutoSize = true;
            this.startUpWithWindowsCheckBox.Location = new System.Drawing.Point(12, 12);
            this.startUpWithWindowsCheckBox.Name = "startUpWithWindowsCheckBox";
            this.startUpWithWindowsCheckBox.TabIndex = 0;
            this.startUpWithWindowsCheckBox.Text = "Start with the system";
            // 
            // startUpMinimizedCheckBox
            // 
            this.startUpMinimizedCheckBox.AutoSize = true;
            this.startUpMinimizedCheckBox.Location = new System.Drawing.Point(12, 38);
            this.startUpMinimizedCheckBox.Name = "startUpMinimizedCheckBox";
            this.startUpMinimizedCheckBox.TabIndex = 1;
            this.startUpMinimizedCheckBox.Text = "Start minimized to the tray";
            // 
            // notifyEventsOnStartupCheckBox
            // 
            this.notifyEventsOnStartupCheckBox.AutoSize = true;
            this.notifyEventsOnStartupCheckBox.Location = new System.Drawing.Point(12, 64);
            this.notifyEventsOnStartupCheckBox.Name = "notifyEventsOnStartupCheckBox";
            this.notifyEventsOnStartupCheckBox.TabIndex = 2;
            this.notifyEventsOnStartupCheckBox.Text = "Remind of today's events at start";
            // 
            // markWeekendsCheckBox
            // 
            this.markWeekendsCheckBox.AutoSize = true;
            this.markWeekendsCheckBox.Location = new System.Drawing.Point(12, 90);
            this.markWeekendsCheckBox.Name = "markWeekendsCheckBox";
            this.markWeekendsCheckBox.TabIndex = 3;
            this.markWeekendsCheckBox.Text = "Mark weekends";
            // 
            // weekendLabel
            // 
            this.weekendLabel.AutoSize = true;
            this.weekendLabel.Location = new System.Drawing.Point(12, 118);
            this.weekendLabel.Name = "weekendLabel";
            this.weekendLabel.Text = "Weekend:";
            // 
            // saturdaySundayRadioButton
            // 
            this.saturdaySundayRadioButton.AutoSize = true;
            this.saturdaySundayRadioButton.Location = new System.Drawing.Point(90, 116);
            this.saturdaySundayRadioButton.Name = "saturdaySundayRadioButton";
            this.saturdaySundayRadioButton.TabIndex = 4;
            this.saturdaySundayRadioButton.Text = "Saturday and Sunday";
            // 
            // fridaySaturdayRadioButton
            // 
            this.fridaySaturdayRadioButton.AutoSize = true;
            this.fridaySaturdayRadioButton.Location = new System.Drawing.Point(90, 140);
            this.fridaySaturdayRadioButton.Name = "fridaySaturdayRadioButton";
            this.fridaySaturdayRadioButton.TabIndex = 5;
            this.fridaySaturdayRadioButton.Text = "Friday and Saturday";
            // 
            // automaticPurgeCheckBox
            // 
            this.automaticPurgeCheckBox.AutoSize = true;
            this.automaticPurgeCheckBox.Location = new System.Drawing.Point(12, 171);
            this.automaticPurgeCheckBox.Name = "automaticPurgeCheckBox";
            this.automaticPurgeCheckBox.TabIndex = 6;
            this.automaticPurgeCheckBox.Text = "Delete events older than";
            // 
            // purgeValueNumericUpDown
            // 
            this.purgeValueNumericUpDown.Location = new System.Drawing.Point(190, 170);
            this.purgeValueNumericUpDown.Name = "purgeValueNumericUpDown";
            this.purgeValueNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.purgeValueNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.purgeValueNumericUpDown.Size = new System.Drawing.Size(50, 20);
            this.purgeValueNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.purgeValueNumericUpDown.TabIndex = 7;
            // 
            // purgeUnitComboBox
            // 
            this.purgeUnitComboBox.Location = new System.Drawing.Point(246, 170);
            this.purgeUnitComboBox.Name = "purgeUnitComboBox";
            this.purgeUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.purgeUnitComboBox.Size = new System.Drawing.Size(80, 21);
            this.purgeUnitComboBox.TabIndex = 8;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(172, 210);
            this.okButton.Name = "okButton";
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            this.okButton.TabIndex = 9;
            this.okButton.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(253, 210);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Cancel";
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(340, 245);
            this.Controls.Add(this.startUpWithWindowsCheckBox);
            this.Controls.Add(this.startUpMinimizedCheckBox);
            this.Controls.Add(this.notifyEventsOnStartupCheckBox);
            this.Controls.Add(this.markWeekendsCheckBox);
            this.Controls.Add(this.weekendLabel);
            this.Controls.Add(this.saturdaySundayRadioButton);
            this.Controls.Add(this.fridaySaturdayRadioButton);
            this.Controls.Add(this.automaticPurgeCheckBox);
            this.Controls.Add(this.purgeValueNumericUpDown);
            this.Controls.Add(this.purgeUnitComboBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            ((System.ComponentModel.ISupportInitialize)(this.purgeValueNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox startUpWithWindowsCheckBox;
        private System.Windows.Forms.CheckBox startUpMinimizedCheckBox;
        private System.Windows.Forms.CheckBox notifyEventsOnStartupCheckBox;
        private System.Windows.Forms.CheckBox markWeekendsCheckBox;
        private System.Windows.Forms.Label weekendLabel;
        private System.Windows.Forms.RadioButton saturdaySundayRadioButton;
        private System.Windows.Forms.RadioButton fridaySaturdayRadioButton;
        private System.Windows.Forms.CheckBox automaticPurgeCheckBox;
        private System.Windows.Forms.NumericUpDown purgeValueNumericUpDown;
        private System.Windows.Forms.ComboBox purgeUnitComboBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
