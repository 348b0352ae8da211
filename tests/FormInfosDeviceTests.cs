/*
 * Opens the device-information window against the device folder's device.txt, which the
 * constructor saves and Dispose writes back, so a test's edits never outlive it. The theory swaps
 * the device type to check that the baseband and bootloader lines show only for an iPhone; the
 * other test waits for data, removes the device and checks that the window clears.
 */
using System;
using System.IO;
using Xunit;

namespace BackupHelper.Tests
{
    public class FormInfosDeviceTests : IDisposable
    {
        private FormInfosDevice form;
        private readonly string deviceTxt = Device.Path("device.txt");
        private readonly string original;

        public FormInfosDeviceTests()
        {
            original = File.ReadAllText(deviceTxt);
        }

        public void Dispose()
        {
            if (form != null) Ui.Close(form);
            File.WriteAllText(deviceTxt, original);
        }

        [Theory]
        [InlineData("iPhone", "Version du Baseband: 05.15.04", "Version du Bootloader: 6.04")]
        [InlineData("iPod", "", "")]
        public void ShowsTheDeviceOfDeviceTxt(string type, string baseband, string bootloader)
        {
            // Replace changes only the exact text DeviceType=iPhone, so with "iPod" the file names
            // that type and the last two labels must stay empty.
            File.WriteAllText(deviceTxt, original.Replace("DeviceType=iPhone", "DeviceType=" + type));
            form = Ui.Open(() => new FormInfosDevice());
            // The name label is waited on because the window fills its labels some time after
            // opening.
            Ui.WaitFor(() => Ui.Text(form, "DeviceNamelabel") == "Nom: iPhone de Test", "the device");
            Assert.Equal("Numéro de Série: 88012ABCD3NP", Ui.Text(form, "DeviceSerialNumberlabel"));
            Assert.Equal("Version du Firmware: 4.2.1", Ui.Text(form, "DeviceFirmwareVersionlabel"));
            Assert.Equal("Adresse Mac carte Wifi: 00:26:b0:11:22:33", Ui.Text(form, "DeviceWifiMacAddresslabel"));
            Assert.Equal("Adresse Mac carte Bluetooth: 00:26:b0:11:22:34", Ui.Text(form, "DeviceBluetoothMacAddresslabel"));
            Assert.Equal(baseband, Ui.Text(form, "DeviceBasebandVersionlabel"));
            Assert.Equal(bootloader, Ui.Text(form, "DeviceBootloaderVersionlabel"));
        }

        [Fact]
        public void SaysSoWhenNoDeviceIsPlugged()
        {
            form = Ui.Open(() => new FormInfosDevice());
            // A non-empty serial shows that the window read the device before it is taken away.
            Ui.WaitFor(() => Ui.Text(form, "DeviceSerialNumberlabel") != "", "the device");
            Device.Without("/", () =>
            {
                Ui.WaitFor(() => Ui.Text(form, "DeviceNamelabel") == "Aucun appareil branché", "the device to be unplugged");
                Assert.Equal("", Ui.Text(form, "DeviceSerialNumberlabel"));
            });
        }
    }
}
