namespace BackupHelper
{
	partial class FormInfosDevice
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
			this.DeviceNamelabel = new System.Windows.Forms.Label();
			this.DeviceSerialNumberlabel = new System.Windows.Forms.Label();
			this.DeviceFirmwareVersionlabel = new System.Windows.Forms.Label();
			this.DeviceBootloaderVersionlabel = new System.Windows.Forms.Label();
			this.DeviceWifiMacAddresslabel = new System.Windows.Forms.Label();
			this.DeviceBasebandVersionlabel = new System.Windows.Forms.Label();
			this.DeviceBluetoothMacAddresslabel = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.FormNamelabel = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// DeviceNamelabel
			// 
			this.DeviceNamelabel.AutoSize = true;
			this.DeviceNamelabel.Location = new System.Drawing.Point(13, 19);
			this.DeviceNamelabel.Name = "DeviceNamelabel";
			this.DeviceNamelabel.Size = new System.Drawing.Size(114, 13);
			this.DeviceNamelabel.TabIndex = 0;
			this.DeviceNamelabel.Text = "Aucun appareil branché";
			// 
			// DeviceSerialNumberlabel
			// 
			this.DeviceSerialNumberlabel.AutoSize = true;
			this.DeviceSerialNumberlabel.Location = new System.Drawing.Point(13, 61);
			this.DeviceSerialNumberlabel.Name = "DeviceSerialNumberlabel";
			this.DeviceSerialNumberlabel.Size = new System.Drawing.Size(0, 13);
			this.DeviceSerialNumberlabel.TabIndex = 1;
			// 
			// DeviceFirmwareVersionlabel
			// 
			this.DeviceFirmwareVersionlabel.AutoSize = true;
			this.DeviceFirmwareVersionlabel.Location = new System.Drawing.Point(13, 40);
			this.DeviceFirmwareVersionlabel.Name = "DeviceFirmwareVersionlabel";
			this.DeviceFirmwareVersionlabel.Size = new System.Drawing.Size(0, 13);
			this.DeviceFirmwareVersionlabel.TabIndex = 2;
			// 
			// DeviceBootloaderVersionlabel
			// 
			this.DeviceBootloaderVersionlabel.AutoSize = true;
			this.DeviceBootloaderVersionlabel.Location = new System.Drawing.Point(13, 27);
			this.DeviceBootloaderVersionlabel.Name = "DeviceBootloaderVersionlabel";
			this.DeviceBootloaderVersionlabel.Size = new System.Drawing.Size(0, 13);
			this.DeviceBootloaderVersionlabel.TabIndex = 3;
			// 
			// DeviceWifiMacAddresslabel
			// 
			this.DeviceWifiMacAddresslabel.AutoSize = true;
			this.DeviceWifiMacAddresslabel.Location = new System.Drawing.Point(13, 82);
			this.DeviceWifiMacAddresslabel.Name = "DeviceWifiMacAddresslabel";
			this.DeviceWifiMacAddresslabel.Size = new System.Drawing.Size(0, 13);
			this.DeviceWifiMacAddresslabel.TabIndex = 4;
			// 
			// DeviceBasebandVersionlabel
			// 
			this.DeviceBasebandVersionlabel.AutoSize = true;
			this.DeviceBasebandVersionlabel.Location = new System.Drawing.Point(13, 50);
			this.DeviceBasebandVersionlabel.Name = "DeviceBasebandVersionlabel";
			this.DeviceBasebandVersionlabel.Size = new System.Drawing.Size(0, 13);
			this.DeviceBasebandVersionlabel.TabIndex = 5;
			// 
			// DeviceBluetoothMacAddresslabel
			// 
			this.DeviceBluetoothMacAddresslabel.AutoSize = true;
			this.DeviceBluetoothMacAddresslabel.Location = new System.Drawing.Point(13, 103);
			this.DeviceBluetoothMacAddresslabel.Name = "DeviceBluetoothMacAddresslabel";
			this.DeviceBluetoothMacAddresslabel.Size = new System.Drawing.Size(0, 13);
			this.DeviceBluetoothMacAddresslabel.TabIndex = 6;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.DeviceNamelabel);
			this.groupBox1.Controls.Add(this.DeviceSerialNumberlabel);
			this.groupBox1.Controls.Add(this.DeviceBluetoothMacAddresslabel);
			this.groupBox1.Controls.Add(this.DeviceFirmwareVersionlabel);
			this.groupBox1.Controls.Add(this.DeviceWifiMacAddresslabel);
			this.groupBox1.Location = new System.Drawing.Point(30, 47);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(290, 129);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Informations Générales";
			// 
			// FormNamelabel
			// 
			this.FormNamelabel.AutoSize = true;
			this.FormNamelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.6F);
			this.FormNamelabel.Location = new System.Drawing.Point(111, 13);
			this.FormNamelabel.Name = "FormNamelabel";
			this.FormNamelabel.Size = new System.Drawing.Size(129, 25);
			this.FormNamelabel.TabIndex = 8;
			this.FormNamelabel.Text = "Informations";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.DeviceBootloaderVersionlabel);
			this.groupBox2.Controls.Add(this.DeviceBasebandVersionlabel);
			this.groupBox2.Location = new System.Drawing.Point(30, 198);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(290, 150);
			this.groupBox2.TabIndex = 9;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Informations Supplémentaires";
			// 
			// FormInfosDevice
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(351, 189);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.FormNamelabel);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FormInfosDevice";
			this.Text = "Infos sur l'appareil";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label DeviceNamelabel;
		private System.Windows.Forms.Label DeviceSerialNumberlabel;
		private System.Windows.Forms.Label DeviceFirmwareVersionlabel;
		private System.Windows.Forms.Label DeviceBootloaderVersionlabel;
		private System.Windows.Forms.Label DeviceWifiMacAddresslabel;
		private System.Windows.Forms.Label DeviceBasebandVersionlabel;
		private System.Windows.Forms.Label DeviceBluetoothMacAddresslabel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label FormNamelabel;
		private System.Windows.Forms.GroupBox groupBox2;
	}
}
