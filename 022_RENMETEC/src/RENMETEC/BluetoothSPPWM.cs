/*
 * Connects to a Bluetooth device over the serial port profile and exchanges text lines with it.
 * Open resolves the device address, connects, and starts a background thread that copies each
 * received byte into a 512-byte ring buffer and signals _ReadEvent. Read consumes bytes from that
 * buffer up to an end-of-line character, waiting on the event when the buffer is empty. Write
 * sends Latin-1 bytes, reconnecting first if needed, and WriteRead chains the two. The read and
 * write positions and _IsConnected are shared between the caller's thread and the read thread.
 */
using System;
using System.Text;
using System.IO;
using System.Threading;

namespace RENMETEC
{
    class BluetoothSPPWM : NorsaTec.BluetoothSPP.BluetoothSPPBase
    {
        private const int _ReadBufferSize = 512;

        InTheHand.Net.Sockets.BluetoothClient _Client = null;
        InTheHand.Net.BluetoothEndPoint _Endpoint = null;
        private byte[] _ReadBuffer = new byte[_ReadBufferSize];
        /// <summary>
        /// Ring buffer indexes: the read thread advances _NextWritePosition and Read advances
        /// _NextReadPosition, so equal values mean no unread data. Both wrap to 0 at 512.
        /// </summary>
        private int _NextReadPosition = 0;
        private int _NextWritePosition = 0;
        private Thread _ReadThread = null;
        /// <summary>
        /// Auto-reset, so each Set releases one WaitOne in Read.
        /// </summary>
        private AutoResetEvent _ReadEvent = new AutoResetEvent(false);

        private bool _IsConnected = false;

        public override bool IsConnected
        {
            get { return _IsConnected; }
        }

        public override bool Open(string strBTName, string strCustomUUID)
        {
            bool bSuccessful = false;
            try
            {
                InTheHand.Net.BluetoothAddress btA = null; 
                // Any name containing ':' is treated as an address; colon-separated hex pairs are
                // joined into one hex string before parsing.
                if (strBTName.Contains(":"))
                {
                    // assume it is in address form (make sure there are no ':')
                    string address = strBTName.Replace(":", "");
                    btA = InTheHand.Net.BluetoothAddress.Parse(address);
                }
                else
                {
                    // assume a name and do the device discovery to get the address
                    InTheHand.Net.Sockets.BluetoothClient btClient = new InTheHand.Net.Sockets.BluetoothClient();
                    // Otherwise a discovery scan runs, and the first device whose trimmed name
                    // equals strBTName exactly (case-sensitive) is used. If none matches, btA
                    // stays null and Open returns false without connecting.
                    InTheHand.Net.Sockets.BluetoothDeviceInfo[] listBT = btClient.DiscoverDevices();

                    // find the one must match
                    foreach (InTheHand.Net.Sockets.BluetoothDeviceInfo btInfo in listBT)
                    {
                        if (btInfo.DeviceName.Trim() == strBTName)
                        {
                            btA = btInfo.DeviceAddress;
                            break;
                        }
                    }
                }

                if (btA != null)
                {
                    // pick the well known UUID for SPP (serial port profile) 0x1101
                    Guid rfcomm = InTheHand.Net.Bluetooth.BluetoothService.SerialPort;
                    _Endpoint = new InTheHand.Net.BluetoothEndPoint(btA, rfcomm);

                    _Client = new InTheHand.Net.Sockets.BluetoothClient();
                    _Client.Connect(_Endpoint);

                    // The read thread starts only after Connect succeeds, since it reads from
                    // _Client's stream; any exception before this point leaves _IsConnected false
                    // and Open returns false.
                    _ReadThread = new Thread(ReadThreadMethod);
                    _ReadThread.Start();

                    _IsConnected = true;

                    bSuccessful = true;
                }
            }
            catch(Exception ex)
            {
                NorsaTec.ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return bSuccessful;
        }

        public override void Close()
        {
            // Cleared first so IsConnected reports false even if closing the client throws.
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
                // Loops until the terminator is seen or a wait times out. Only the first character
                // of sEndOfLine is compared; it is consumed but not added to sResult. For example,
                // with "OK\r\n" buffered and sEndOfLine "\r\n", sResult is "OK" and the "\n"
                // remains for the next Read. If sEndOfLine is empty, the first byte read throws,
                // which is logged, and Read returns false.
                while (true)
                {
                    if (_NextWritePosition != _NextReadPosition)
                    {
                        // get next char
                        char cChar = (char)_ReadBuffer[_NextReadPosition];
                        _NextReadPosition++;
                        if (_NextReadPosition >= _ReadBufferSize)
                        {
                            _NextReadPosition = 0;
                        }

                        // see if we are done
                        if (cChar == sEndOfLine[0])
                        {
                            bSuccess = true;
                            break;
                        }
                        else
                        {
                            sResult = sResult + cChar;
                        }
                    }
                    else
                    {
                        // wait for more data to be read
                        if (!_ReadEvent.WaitOne(iTimeout, false))
                        {
                            // do not have an error - simple time out
                            break;
                        }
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
                // Reads one byte at a time and blocks in ReadByte between bytes; -1 or any
                // exception ends the thread and marks the connection lost.
                Stream s = _Client.GetStream();
                while (true)
                {
                    int iRead = s.ReadByte();
                    if (iRead < 0)
                    {
                        // end of stream - the remote side closed the connection
                        _IsConnected = false;
                        break;
                    }

                    _ReadBuffer[_NextWritePosition] = (byte)iRead;
                    _NextWritePosition++;
                    if (_NextWritePosition >= _ReadBufferSize)
                    {
                        _NextWritePosition = 0;
                    }
                    // Wakes a Read that is waiting for data.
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
            int iStringLength = 0;
            try
            {
                // With no client, Write does nothing and returns 0.
                if (_Client != null)
                {
                    // If the link dropped but the endpoint from Open is known, Write reconnects to
                    // it before sending.
                    if (!_Client.Connected 
                            && _Endpoint != null)
                    {
                        // try to re-connect
                        _Client.Connect(_Endpoint);
                    }
                                        
                    Stream s = _Client.GetStream();
                    // Latin-1 encoding: each character up to 255 goes out as that byte. Returns the
                    // byte count, or 0 on failure.
                    byte[] data = System.Text.Encoding.GetEncoding(28591).GetBytes(sData);
                    s.Write(data, 0, data.Length);
                    iStringLength = data.Length;
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return iStringLength;
        }

        /// <summary>
        /// Write's result is not checked; success depends only on Read finding the terminator
        /// within the timeout.
        /// </summary>
        public override bool WriteRead(string sData, int iTimeout, string sEndOfLine, out string sResult)
        {
            bool bSuccess = false;
            sResult = "";
            Write(sData);
            bSuccess = Read(iTimeout, sEndOfLine, out sResult);

            return bSuccess;
        }
    }
}
