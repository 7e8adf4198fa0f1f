// Stand-in for 32feet.NET (InTheHand.Net.Sockets): the Bluetooth client with device discovery and an RFCOMM
// stream. This machine has no Bluetooth radio. The devices "in range" are named by the setting
// BLUETOOTH_DEVICES (environment, read at each discovery and connection): entries
// "<name>=<address>=<host>:<port>" separated by ';', e.g. "Printer=00:11:22:AA:BB:CC=127.0.0.1:9100".
// A connection to a device's serial-port service is a TCP connection to its host and port, so a printer
// or terminal stand-in is any TCP listener (e.g. socat or nc).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Sockets;

namespace InTheHand.Net.Sockets
{
    public class BluetoothDeviceInfo
    {
        public string DeviceName { get; private set; }
        public BluetoothAddress DeviceAddress { get; private set; }

        internal string Host;
        internal int Port;

        internal BluetoothDeviceInfo(string strName, BluetoothAddress address, string strHost, int iPort)
        {
            DeviceName = strName;
            DeviceAddress = address;
            Host = strHost;
            Port = iPort;
        }

        /// <summary>
        /// The devices that the BLUETOOTH_DEVICES setting lists; entries that can't be read are skipped.
        /// </summary>
        internal static List<BluetoothDeviceInfo> ReadSetting()
        {
            List<BluetoothDeviceInfo> listDevices = new List<BluetoothDeviceInfo>();
            string strSetting = Environment.GetEnvironmentVariable("BLUETOOTH_DEVICES") ?? "";
            foreach (string strEntry in strSetting.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] saParts = strEntry.Split('=');
                if (saParts.Length != 3)
                {
                    continue;
                }
                int iColon = saParts[2].LastIndexOf(':');
                int iPort;
                if (iColon <= 0 || !int.TryParse(saParts[2].Substring(iColon + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out iPort))
                {
                    continue;
                }
                try
                {
                    listDevices.Add(new BluetoothDeviceInfo(saParts[0].Trim(), BluetoothAddress.Parse(saParts[1]), saParts[2].Substring(0, iColon).Trim(), iPort));
                }
                catch (FormatException)
                {
                }
            }
            return listDevices;
        }
    }

    public class BluetoothClient : IDisposable
    {
        private TcpClient _Tcp = null;

        /// <summary>
        /// The devices in range: every device the setting lists.
        /// </summary>
        public BluetoothDeviceInfo[] DiscoverDevices()
        {
            return BluetoothDeviceInfo.ReadSetting().ToArray();
        }

        /// <summary>
        /// Opens the link to a service of the device: a TCP connection to the device's host and port,
        /// whatever the service. A device that is not in range can't be reached.
        /// </summary>
        public void Connect(BluetoothEndPoint remoteEP)
        {
            BluetoothDeviceInfo device = BluetoothDeviceInfo.ReadSetting().Find(d => d.DeviceAddress.Equals(remoteEP.Address));
            if (device == null)
            {
                throw new SocketException((int)SocketError.HostNotFound);
            }
            Close();
            _Tcp = new TcpClient();
            _Tcp.Connect(device.Host, device.Port);
        }

        public bool Connected
        {
            get { return _Tcp != null && _Tcp.Connected; }
        }

        public NetworkStream GetStream()
        {
            if (_Tcp == null)
            {
                throw new InvalidOperationException("Not connected.");
            }
            return _Tcp.GetStream();
        }

        public void Close()
        {
            if (_Tcp != null)
            {
                _Tcp.Close();
                _Tcp = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
