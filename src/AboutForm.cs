/*
 * Fills the about dialog's labels and title from the application-name resource and the product
 * version, after the designer has created the controls.
 */
using System.Windows.Forms;

namespace TeamCalendar
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            nameLabel.Text = Properties.Resources.ApplicationName;
            versionLabel.Text = "Version " + Application.ProductVersion;
            Text = "About " + Properties.Resources.ApplicationName;
        }
    }
}
