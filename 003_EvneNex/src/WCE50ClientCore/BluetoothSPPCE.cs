/*
 * Runs a Bluetooth serial link on top of the base channel. Open finds a device by address or by
 * discovered name, connects to the chosen service and starts a background thread that copies each
 * received byte into a 512-byte ring buffer. Read drains that buffer on the caller's thread,
 * waiting on an auto-reset event whenever it is empty, until the end-of-line character arrives.
 * The read thread and Read share the buffer and its two positions. Open sets _IsConnected, and it
 * is cleared by Close or by the read thread when the stream ends or fails. Read and Write get
 * nothing useful until Open has succeeded.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using NorsaTec.BluetoothSPP;
using System.Data;
namespace WCE50ClientCore
{
    class BluetoothSPPCE : BluetoothSPPBase
    {
        private const int _ReadBufferSize = 512;

        private InTheHand.Net.Sockets.BluetoothClient _Client = null;
        private InTheHand.Net.BluetoothEndPoint _Endpoint = null;

        /// <summary>
        /// Ring buffer filled by ReadThreadMethod and emptied by Read; equal read and write
        /// positions mean it is empty, and each position wraps from 511 back to 0.
        /// </summary>
        private byte[] _ReadBuffer = new byte[_ReadBufferSize];
        /// <summary>
        /// Signalled after each stored byte, so a Read waiting on an empty buffer wakes up.
        /// </summary>
        private AutoResetEvent _ReadEvent = new AutoResetEvent(false);
        private int _NextReadPosition = 0;
        private int _NextWritePosition = 0;
        private Thread _ReadThread = null;
        private bool _IsConnected = false;

        public override bool IsConnected
        {
            get { return _IsConnected; }
        }

        public override bool Open(string strBTName, string strCustomUUID)
        {
            bool bSuccess = false;
            try
            {
                InTheHand.Net.BluetoothAddress address = null;
                //see if strBTName is an address or a name
                if (strBTName.Contains(":"))
                {
                    string strAddress = strBTName.Replace(":", "");
                    address = InTheHand.Net.BluetoothAddress.Parse(strAddress);
                }
                else
                {
                    InTheHand.Net.Sockets.BluetoothClient client = new InTheHand.Net.Sockets.BluetoothClient();
                    InTheHand.Net.Sockets.BluetoothDeviceInfo[] deviceInfo = client.DiscoverDevices();

                    foreach (InTheHand.Net.Sockets.BluetoothDeviceInfo device in deviceInfo)
                    {
                        // Only the discovered name is trimmed, and the comparison is exact and
                        // case-sensitive. The first match wins, and no match leaves address null,
                        // so Open returns false without connecting.
                        if (device.DeviceName.Trim() == strBTName)
                        {
                            address = device.DeviceAddress;
                            break;
                        }
                    }
                }

                if (address != null)
                {
                    Guid service = InTheHand.Net.Bluetooth.BluetoothService.SerialPort;
                    // A null or unparsable strCustomUUID throws here and is ignored, which leaves
                    // the standard serial-port service in place.
                    try
                    {
                        service = new Guid(strCustomUUID);
                    }
                    catch
                    {
                    }

                    _Endpoint = new InTheHand.Net.BluetoothEndPoint(address, service);
                    _Client = new InTheHand.Net.Sockets.BluetoothClient();
                    _Client.Connect(_Endpoint);

                    // The read thread starts only after Connect, because ReadThreadMethod takes
                    // the client's stream as soon as it runs.
                    _ReadThread = new Thread(new ThreadStart(ReadThreadMethod));
                    _ReadThread.Start();

                    _IsConnected = true;

                    bSuccess = true;
                }

            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogExceptionToFileOnly(ex);
            }
            return bSuccess;
        }

        public override void Close()
        {
            // Cleared first, so IsConnected reports false even if closing the client fails.
            _IsConnected = false;
            try
            {
                if (_Client != null)
                {
                    _Client.Close();
                    _Client.Dispose();
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogExceptionToFileOnly(ex);
            }
            _Client = null;
        }

        public override bool Read(int iTimeout, string sEndOfLine, out string sResult)
        {
            bool bSuccess = false;

            sResult = "";

            try
            {
                while (true)
                {
                    // Bytes are consumed one at a time, and each is cast straight to a char, so
                    // byte values map to the same code points.
                    if (_NextWritePosition != _NextReadPosition)
                    {
                        char c = (char)_ReadBuffer[_NextReadPosition];
                        _NextReadPosition++;
                        if (_NextReadPosition >= _ReadBufferSize)
                            _NextReadPosition = 0;

                        // Only the first character of sEndOfLine ends a line, and it is not added
                        // to sResult. An empty sEndOfLine throws, which is logged and gives false.
                        if (c == sEndOfLine[0])
                        {
                            bSuccess = true;
                            break;
                        }
                        else
                        {
                            sResult = sResult + c;
                        }
                    }
                    else
                    {
                        // The timeout restarts each time data arrives, so a slow, steady stream
                        // can keep Read going past iTimeout. A wait that expires returns false,
                        // with any partial text already gathered in sResult.
                        if (_ReadEvent.WaitOne(iTimeout, false) == false)
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogExceptionToFileOnly(ex);
            }
           
            return bSuccess;
        }

        public void ReadThreadMethod()
        {
            try
            {
                NetworkStream stream = _Client.GetStream();
                while (true)
                {
                    // ReadByte blocks until a byte arrives. A result of -1 means the remote side
                    // closed the stream; both that and any exception end the thread and clear
                    // _IsConnected.
                    int i = stream.ReadByte();
                    if (i < 0)
                    {
                        _IsConnected = false;
                        break;
                    }
                    _ReadBuffer[_NextWritePosition] = (byte)i;
                    _NextWritePosition++;
                    if (_NextWritePosition >= _ReadBufferSize)
                        _NextWritePosition = 0;
                    
                    _ReadEvent.Set();
                }
            }
            catch
            {
                _IsConnected = false;
            }
        }

        public override int Write(string sData)
        {
            int iBytesWritten = 0;
            try
            {
                if (_Client != null)
                {
                    // Reconnects to the endpoint saved by Open when the client has dropped.
                    // Without a prior Open, _Client is null and nothing is sent.
                    if (_Client.Connected == false && _Endpoint != null)
                        _Client.Connect(_Endpoint);

                    NetworkStream stream = _Client.GetStream();
                    // Latin-1 encoding, so each character up to 255 is sent as that byte.
                    Byte[] buffer = System.Text.Encoding.GetEncoding(28591).GetBytes(sData);
                    stream.Write(buffer, 0, buffer.Length);
                    // The count is the encoded byte length, which for this single-byte encoding
                    // equals sData.Length.
                    iBytesWritten = buffer.Length;
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return iBytesWritten;
        }

        public override bool WriteRead(string sData, int iTimeout, string sEndOfLine, out string sResult)
        {
            bool bSuccess = false;

            sResult = "";

            // Write's result is not checked, so a failed send shows up only as Read timing out or
            // returning whatever reply is already buffered.
            Write(sData);
            bSuccess = Read(iTimeout, sEndOfLine, out sResult);

            return bSuccess;
        }
    }
}
