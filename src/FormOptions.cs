/*
 * Edits the connection type, device IP and OpenSSH password kept in the application settings. The
 * constructor loads the keys into the controls, the handlers keep the IP box and password masking
 * in step, and Apply writes every key back and restarts the application.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;

namespace BackupHelper
{
	public partial class FormOptions : Form
	{
		public FormOptions()
		{
			InitializeComponent();
			if (ConfigurationManager.AppSettings["ConnectionType"] == "USB")
			{
				USBradioButton.Checked = true;
				WifiradioButton.Checked = false;
				IPtextBox.Text = "127.0.0.1";
				IPtextBox.Enabled = false;
			}
			else if (ConfigurationManager.AppSettings["ConnectionType"] == "Wifi")
			{
				USBradioButton.Checked = false;
				WifiradioButton.Checked = true;
				IPtextBox.Text = ConfigurationManager.AppSettings["IP"];
				IPtextBox.Enabled = true;
			}
			PasswdtextBox.Text = ConfigurationManager.AppSettings["Password"];
			if (ConfigurationManager.AppSettings["SeePassword"] == "true")
			{
				PasswdcheckBox.Checked = true;
				PasswdtextBox.UseSystemPasswordChar = false;
				return;
			}
			PasswdcheckBox.Checked = false;
			PasswdtextBox.UseSystemPasswordChar = true;
		}

		private void PasswdcheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (PasswdcheckBox.Checked)
			{
				PasswdtextBox.UseSystemPasswordChar = false;
				return;
			}
			PasswdtextBox.UseSystemPasswordChar = true;
		}

		private void USBradioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (USBradioButton.Checked)
			{
				IPtextBox.Text = "127.0.0.1";
				IPtextBox.Enabled = false;
				return;
			}
			// Leaving USB empties the box so the Wifi address can be typed in.
			IPtextBox.Text = null;
			IPtextBox.Enabled = true;
		}

		private void Appplybutton_Click(object sender, EventArgs e)
		{
			Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			// Each key is removed before Add, because Add on an existing key joins the values with
			// a comma instead of replacing them.
			configuration.AppSettings.Settings.Remove("ConnectionType");
			if (USBradioButton.Checked)
			{
				configuration.AppSettings.Settings.Add("ConnectionType", "USB");
			}
			else
			{
				configuration.AppSettings.Settings.Add("ConnectionType", "Wifi");
			}
			configuration.AppSettings.Settings.Remove("IP");
			configuration.AppSettings.Settings.Add("IP", IPtextBox.Text);
			configuration.AppSettings.Settings.Remove("Password");
			configuration.AppSettings.Settings.Add("Password", PasswdtextBox.Text);
			configuration.AppSettings.Settings.Remove("SeePassword");
			if (PasswdcheckBox.Checked)
			{
				configuration.AppSettings.Settings.Add("SeePassword", "true");
			}
			else
			{
				configuration.AppSettings.Settings.Add("SeePassword", "false");
			}
			configuration.Save(ConfigurationSaveMode.Modified);
			MessageBox.Show("BackupHelper va maintenant redémarrer.", "BackupHelper", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			// The new process reads the saved settings afresh when it starts.
			Application.Restart();
		}
	}
}
