/*
 * Fills the about dialog's name and version labels from the running assembly's metadata once the
 * designer-built controls exist; the OK button closes the dialog.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace BackupHelper
{
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            AssemblyName assembly = Assembly.GetExecutingAssembly().GetName();
            labelProductName.Text = assembly.Name;
            labelVersion.Text = "Version " + assembly.Version;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
