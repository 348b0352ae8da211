/*
 * Shows the connected device's details, with baseband and bootloader versions only when its type
 * is "iPhone". The iPhone object made in the constructor raises connect and disconnect callbacks,
 * which pass the work to Connected or Disconnected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NikoPhoneConnect;

namespace BackupHelper
{
	public partial class FormInfosDevice : Form
	{
		public FormInfosDevice()
		{
			InitializeComponent();
			Device = new iPhone(Device_Connect, Device_Disconnect);
		}

		private void Device_Connect(object sender, ConnectEventArgs args)
		{
			// Invoke runs Connected on the form's own thread and waits, so the labels are only
			// changed there, whichever thread raises the event.
			this.Invoke(new DelegateOperation(Connected));
		}

		private void Device_Disconnect(object sender, ConnectEventArgs args)
		{
			this.Invoke(new DelegateOperation(Disconnected));
		}

		private void Connected()
		{
			DeviceNamelabel.Text = "Nom: " + Device.DeviceName;
			DeviceSerialNumberlabel.Text = "Numéro de Série: " + Device.DeviceSerialNumber;
			DeviceFirmwareVersionlabel.Text = "Version du Firmware: " + Device.DeviceFirmwareVersion;
			DeviceWifiMacAddresslabel.Text = "Adresse Mac carte Wifi: " + Device.DeviceWifiMacAddress;
			DeviceBluetoothMacAddresslabel.Text = "Adresse Mac carte Bluetooth: " + Device.DeviceBluetoothMacAddress;
			if (Device.DeviceType == "iPhone")
			{
				// Height 373 uncovers the second group box, which sits at y=198, below the default
				// 189-pixel client area.
				this.ClientSize = new Size(351, 373);
				DeviceBasebandVersionlabel.Text = "Version du Baseband: " + Device.DeviceBasebandVersion;
				DeviceBootloaderVersionlabel.Text = "Version du Bootloader: " + Device.DeviceBootloaderVersion;
			}
		}

		private void Disconnected()
		{
			DeviceNamelabel.Text = "Aucun appareil branché";
			DeviceSerialNumberlabel.Text = "";
			DeviceFirmwareVersionlabel.Text = "";
			DeviceWifiMacAddresslabel.Text = "";
			DeviceBluetoothMacAddresslabel.Text = "";
			// Going back to 189 hides the second group again, so its two labels are not cleared
			// here.
			this.ClientSize = new Size(351, 189);
		}

		private iPhone Device;

		private delegate void DelegateOperation();
	}
}
