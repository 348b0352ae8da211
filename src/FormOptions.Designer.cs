namespace BackupHelper
{
	partial class FormOptions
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
			this.PasswdtextBox = new System.Windows.Forms.TextBox();
			this.Passwdlabel = new System.Windows.Forms.Label();
			this.ConnecTypegroupBox = new System.Windows.Forms.GroupBox();
			this.USBradioButton = new System.Windows.Forms.RadioButton();
			this.WifiradioButton = new System.Windows.Forms.RadioButton();
			this.Infolabel = new System.Windows.Forms.Label();
			this.PasswdcheckBox = new System.Windows.Forms.CheckBox();
			this.IPlabel = new System.Windows.Forms.Label();
			this.IPtextBox = new System.Windows.Forms.TextBox();
			this.Appplybutton = new System.Windows.Forms.Button();
			this.ConnecTypegroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// PasswdtextBox
			// 
			this.PasswdtextBox.Location = new System.Drawing.Point(246, 146);
			this.PasswdtextBox.Name = "PasswdtextBox";
			this.PasswdtextBox.Size = new System.Drawing.Size(175, 20);
			this.PasswdtextBox.TabIndex = 0;
			this.PasswdtextBox.Text = "alpine";
			this.PasswdtextBox.UseSystemPasswordChar = true;
			// 
			// Passwdlabel
			// 
			this.Passwdlabel.AutoSize = true;
			this.Passwdlabel.Location = new System.Drawing.Point(12, 149);
			this.Passwdlabel.Name = "Passwdlabel";
			this.Passwdlabel.Size = new System.Drawing.Size(228, 13);
			this.Passwdlabel.TabIndex = 1;
			this.Passwdlabel.Text = "Mot de Passe OpenSSH (Par défaut \"alpine\") :";
			// 
			// ConnecTypegroupBox
			// 
			this.ConnecTypegroupBox.Controls.Add(this.USBradioButton);
			this.ConnecTypegroupBox.Controls.Add(this.WifiradioButton);
			this.ConnecTypegroupBox.Location = new System.Drawing.Point(15, 13);
			this.ConnecTypegroupBox.Name = "ConnecTypegroupBox";
			this.ConnecTypegroupBox.Size = new System.Drawing.Size(225, 71);
			this.ConnecTypegroupBox.TabIndex = 2;
			this.ConnecTypegroupBox.TabStop = false;
			this.ConnecTypegroupBox.Text = "Type de Connection";
			// 
			// USBradioButton
			// 
			this.USBradioButton.AutoSize = true;
			this.USBradioButton.Checked = true;
			this.USBradioButton.Location = new System.Drawing.Point(127, 32);
			this.USBradioButton.Name = "USBradioButton";
			this.USBradioButton.Size = new System.Drawing.Size(47, 17);
			this.USBradioButton.TabIndex = 1;
			this.USBradioButton.TabStop = true;
			this.USBradioButton.Text = "USB";
			this.USBradioButton.UseVisualStyleBackColor = true;
			this.USBradioButton.CheckedChanged += new System.EventHandler(this.USBradioButton_CheckedChanged);
			// 
			// WifiradioButton
			// 
			this.WifiradioButton.AutoSize = true;
			this.WifiradioButton.Location = new System.Drawing.Point(51, 32);
			this.WifiradioButton.Name = "WifiradioButton";
			this.WifiradioButton.Size = new System.Drawing.Size(43, 17);
			this.WifiradioButton.TabIndex = 0;
			this.WifiradioButton.Text = "Wifi";
			this.WifiradioButton.UseVisualStyleBackColor = true;
			// 
			// Infolabel
			// 
			this.Infolabel.Location = new System.Drawing.Point(243, 13);
			this.Infolabel.Name = "Infolabel";
			this.Infolabel.Size = new System.Drawing.Size(189, 71);
			this.Infolabel.TabIndex = 3;
			this.Infolabel.Text = "Information : \r\nLa connection en USB est préférable, vous n'avez par ce biais aucun risque de vous tromper dans l'adresse IP. De plus, l'USB est plus rapide de transfert que le Wifi";
			// 
			// PasswdcheckBox
			// 
			this.PasswdcheckBox.AutoSize = true;
			this.PasswdcheckBox.Location = new System.Drawing.Point(246, 185);
			this.PasswdcheckBox.Name = "PasswdcheckBox";
			this.PasswdcheckBox.Size = new System.Drawing.Size(141, 17);
			this.PasswdcheckBox.TabIndex = 4;
			this.PasswdcheckBox.Text = "Afficher le Mot de Passe";
			this.PasswdcheckBox.UseVisualStyleBackColor = true;
			this.PasswdcheckBox.CheckedChanged += new System.EventHandler(this.PasswdcheckBox_CheckedChanged);
			// 
			// IPlabel
			// 
			this.IPlabel.AutoSize = true;
			this.IPlabel.Location = new System.Drawing.Point(13, 113);
			this.IPlabel.Name = "IPlabel";
			this.IPlabel.Size = new System.Drawing.Size(210, 13);
			this.IPlabel.TabIndex = 5;
			this.IPlabel.Text = "Adresse IP de l'appareil (Inutile pour l'USB):";
			// 
			// IPtextBox
			// 
			this.IPtextBox.Enabled = false;
			this.IPtextBox.Location = new System.Drawing.Point(246, 105);
			this.IPtextBox.Name = "IPtextBox";
			this.IPtextBox.Size = new System.Drawing.Size(149, 20);
			this.IPtextBox.TabIndex = 6;
			this.IPtextBox.Text = "127.0.0.1";
			// 
			// Appplybutton
			// 
			this.Appplybutton.Location = new System.Drawing.Point(86, 179);
			this.Appplybutton.Name = "Appplybutton";
			this.Appplybutton.Size = new System.Drawing.Size(75, 23);
			this.Appplybutton.TabIndex = 7;
			this.Appplybutton.Text = "Appliquer";
			this.Appplybutton.UseVisualStyleBackColor = true;
			this.Appplybutton.Click += new System.EventHandler(this.Appplybutton_Click);
			// 
			// FormOptions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(433, 214);
			this.Controls.Add(this.Appplybutton);
			this.Controls.Add(this.IPtextBox);
			this.Controls.Add(this.IPlabel);
			this.Controls.Add(this.PasswdcheckBox);
			this.Controls.Add(this.Infolabel);
			this.Controls.Add(this.ConnecTypegroupBox);
			this.Controls.Add(this.Passwdlabel);
			this.Controls.Add(this.PasswdtextBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FormOptions";
			this.Text = "Options";
			this.TopMost = true;
			this.ConnecTypegroupBox.ResumeLayout(false);
			this.ConnecTypegroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox PasswdtextBox;
		private System.Windows.Forms.Label Passwdlabel;
		private System.Windows.Forms.GroupBox ConnecTypegroupBox;
		private System.Windows.Forms.RadioButton WifiradioButton;
		private System.Windows.Forms.RadioButton USBradioButton;
		private System.Windows.Forms.Label Infolabel;
		private System.Windows.Forms.CheckBox PasswdcheckBox;
		private System.Windows.Forms.Label IPlabel;
		private System.Windows.Forms.TextBox IPtextBox;
		private System.Windows.Forms.Button Appplybutton;
	}
}
