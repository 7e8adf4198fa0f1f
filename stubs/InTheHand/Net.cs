// Stand-in for 32feet.NET (InTheHand.Net): Bluetooth device addresses, the end point of a service on a
// device, and the serial-port service class. This machine has no Bluetooth radio: see Net.Sockets.cs for
// where the devices and their connections come from.
using System;
using System.Globalization;

namespace InTheHand.Net
{
    /// <summary>
    /// A 48-bit Bluetooth device address.
    /// </summary>
    public sealed class BluetoothAddress
    {
        private readonly long _Address;

        private BluetoothAddress(long lAddress)
        {
            _Address = lAddress;
        }

        /// <summary>
        /// Reads 12 hex digits, with or without ':' between the bytes ("001122AABBCC" or "00:11:22:AA:BB:CC").
        /// </summary>
        public static BluetoothAddress Parse(string strAddress)
        {
            string strDigits = strAddress.Trim().Replace(":", "");
            if (strDigits.Length != 12)
            {
                throw new FormatException("A Bluetooth address has 12 hex digits: " + strAddress);
            }
            return new BluetoothAddress(long.Parse(strDigits, NumberStyles.HexNumber, CultureInfo.InvariantCulture));
        }

        public override bool Equals(object obj)
        {
            BluetoothAddress other = obj as BluetoothAddress;
            return other != null && other._Address == _Address;
        }

        public override int GetHashCode()
        {
            return _Address.GetHashCode();
        }

        /// <summary>
        /// The address as bytes separated by ':', the form the clients accept as a device address.
        /// </summary>
        public override string ToString()
        {
            string strDigits = _Address.ToString("X12", CultureInfo.InvariantCulture);
            string strResult = "";
            for (int i = 0; i < 12; i += 2)
            {
                strResult += (i > 0 ? ":" : "") + strDigits.Substring(i, 2);
            }
            return strResult;
        }
    }

    /// <summary>
    /// A service (by its class id) on a Bluetooth device.
    /// </summary>
    public class BluetoothEndPoint
    {
        public BluetoothAddress Address { get; private set; }
        public Guid Service { get; private set; }

        public BluetoothEndPoint(BluetoothAddress address, Guid service)
        {
            Address = address;
            Service = service;
        }
    }
}

namespace InTheHand.Net.Bluetooth
{
    public static class BluetoothService
    {
        /// <summary>
        /// The Serial Port Profile's service class, 0x1101 on the Bluetooth base UUID.
        /// </summary>
        public static readonly Guid SerialPort = new Guid("00001101-0000-1000-8000-00805F9B34FB");
    }
}
