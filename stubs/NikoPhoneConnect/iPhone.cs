// Stand-in for NikoPhoneConnect, the library that talks to the iPhone over USB (not served).
// The device is the folder named by the environment variable DEVICE_ROOT: it is plugged while
// that folder exists. A thread of its own looks once a second and raises connect or disconnect.
using System;
using System.IO;
using System.Threading;

namespace NikoPhoneConnect
{
    public class ConnectEventArgs : EventArgs
    {
    }

    public delegate void ConnectEventHandler(object sender, ConnectEventArgs args);

    public class iPhone
    {
        private readonly string root = Environment.GetEnvironmentVariable("DEVICE_ROOT") ?? "";
        private readonly ConnectEventHandler connect;
        private readonly ConnectEventHandler disconnect;

        public iPhone(ConnectEventHandler connect, ConnectEventHandler disconnect)
        {
            this.connect = connect;
            this.disconnect = disconnect;
            new Thread(Watch) { IsBackground = true }.Start();
        }

        public bool IsConnected { get; private set; }

        public bool IsJailbreak
        {
            get { return Exists("Applications/Cydia.app"); }
        }

        public bool Exists(string path)
        {
            string full = Path.Combine(root, path.TrimStart('/'));
            return File.Exists(full) || Directory.Exists(full);
        }

        public string DeviceName { get { return Info("DeviceName"); } }
        public string DeviceSerialNumber { get { return Info("DeviceSerialNumber"); } }
        public string DeviceFirmwareVersion { get { return Info("DeviceFirmwareVersion"); } }
        public string DeviceWifiMacAddress { get { return Info("DeviceWifiMacAddress"); } }
        public string DeviceBluetoothMacAddress { get { return Info("DeviceBluetoothMacAddress"); } }
        public string DeviceType { get { return Info("DeviceType"); } }
        public string DeviceBasebandVersion { get { return Info("DeviceBasebandVersion"); } }
        public string DeviceBootloaderVersion { get { return Info("DeviceBootloaderVersion"); } }

        // device.txt holds key=value lines, each key named as its property.
        private string Info(string key)
        {
            string file = Path.Combine(root, "device.txt");
            if (!File.Exists(file)) return "";
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && line.Substring(0, eq).Trim() == key) return line.Substring(eq + 1).Trim();
            }
            return "";
        }

        private void Watch()
        {
            while (true)
            {
                Thread.Sleep(1000);
                bool plugged = root != "" && Directory.Exists(root);
                if (plugged == IsConnected) continue;
                IsConnected = plugged;
                try
                {
                    (plugged ? connect : disconnect)(this, new ConnectEventArgs());
                }
                catch (InvalidOperationException)
                {
                    // The window that listened is gone: nobody is left to tell.
                    return;
                }
            }
        }
    }
}
