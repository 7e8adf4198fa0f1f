/*
 * Implements SerialPortBase on a System.IO.Ports.SerialPort that is created in Open and kept in
 * _Port until Close disposes it. Each I/O member first checks that the port exists and is open;
 * otherwise it returns false or zero without touching it. Reads poll one character at a time until
 * the first character of sEndOfLine arrives or the timeout passes.
 */
using System;
using NorsaTec.SerialPort;

namespace WCE50ClientCore
{
    internal class SerialPortWM : SerialPortBase
    {
        /// <summary>
        /// Null until Open, and set back to null by Close.
        /// </summary>
        private System.IO.Ports.SerialPort _Port;

        public override bool IsOpen
        {
            get
            {
                bool bResult = false;
                if ((_Port != null))
                {
                    bResult = _Port.IsOpen;
                }
                return bResult;
            }
        }

        public override bool Open(int iPort, int iBaud, string sParity, int iBits)
        {
            bool bResult = false;
            // The port number becomes a name, so 3 gives "COM3".
            string portName = ("COM" + iPort.ToString());
            System.IO.Ports.Parity parity = System.IO.Ports.Parity.None;
            // Only the first letter of sParity counts: "E" or "even" gives Even, "O" gives Odd,
            // and anything else gives None. An empty string throws here.
            if ((char.ToUpper(sParity[0]) == 'E'))
            {
                parity = System.IO.Ports.Parity.Even;
            }
            else
            {
                if ((char.ToUpper(sParity[0]) == 'O'))
                {
                    parity = System.IO.Ports.Parity.Odd;
                }
            }
            // If a port object already exists it is reused, so a second Open without Close ignores
            // the new name, baud, parity and bits.
            if ((_Port == null))
            {
                _Port = new System.IO.Ports.SerialPort(portName, iBaud, parity, iBits);
            }
            if ((_Port.IsOpen == false))
            {
                _Port.Open();
            }
            // Errors from creating or opening the port are not caught and reach the caller, so
            // true means the port is open.
            bResult = true;
            return bResult;
        }

        public override bool Close()
        {
            bool bResult = false;
            if ((_Port != null))
            {
                if ((_Port.IsOpen == true))
                {
                    _Port.Close();
                }
                // Disposing and clearing the field makes the next Open build a fresh port with its
                // own settings.
                _Port.Dispose();
                _Port = null;
            }
            return bResult;
        }

        public override bool Flush()
        {
            bool bResult = false;
            if (((_Port != null) 
                        && (_Port.IsOpen == true)))
            {
                // Only unread incoming data is discarded; pending output is left alone.
                _Port.DiscardInBuffer();
            }
            return bResult;
        }

        public override bool Read(int iTimeout, string sEndOfLine, out string sResult)
        {
            bool bResult = false;
            sResult = "";
            if (((_Port != null) 
                        && (_Port.IsOpen == true)))
            {
                // The timeout is measured from here in a busy loop. The loop stops at the first
                // character equal to sEndOfLine[0], so "\r\n" stops at '\r'.
                DateTime now = DateTime.Now;
                do
                {
                    if ((_Port.BytesToRead > 0))
                    {
                        char ch = ((char)(_Port.ReadChar()));
                        sResult = (sResult + ch);
                        if ((ch == sEndOfLine[0]))
                        {
                            break;
                        }
                    }
                }
                while (((DateTime.Now - now).TotalMilliseconds < iTimeout));
                // The method returns true whenever the port was open, even if the time ran out
                // before the terminator arrived, so callers must check sResult.
                bResult = true;
            }
            return bResult;
        }

        public override int Write(string sData, int iTimeout)
        {
            int iResult = 0;
            if (((_Port != null) 
                        && (_Port.IsOpen == true)))
            {
                // The write timeout is set on every call. The result is the number of characters
                // sent, taken from the string length.
                _Port.WriteTimeout = iTimeout;
                _Port.Write(sData);
                iResult = sData.Length;
            }
            return iResult;
        }

        public override int WriteBinary(byte[] baData, int iTimeout)
        {
            int iResult = 0;
            if (((_Port != null) 
                        && (_Port.IsOpen == true)))
            {
                _Port.WriteTimeout = iTimeout;
                _Port.Write(baData, 0, baData.Length);
                iResult = baData.Length;
            }
            return iResult;
        }

        public override bool WriteRead(string sData, int iTimeout, string sEndOfLine, out string sResult)
        {
            bool bResult = false;
            sResult = "";
            if (((_Port != null) 
                        && (_Port.IsOpen == true)))
            {
                // The clock starts before the write, so iTimeout covers both sending sData and
                // waiting for the reply.
                DateTime now = DateTime.Now;
                _Port.WriteTimeout = iTimeout;
                _Port.Write(sData);
                do
                {
                    if ((_Port.BytesToRead > 0))
                    {
                        char ch = ((char)(_Port.ReadChar()));
                        sResult = (sResult + ch);
                        if ((ch == sEndOfLine[0]))
                        {
                            break;
                        }
                    }
                }
                while (((DateTime.Now - now).TotalMilliseconds < iTimeout));
                bResult = true;
            }
            return bResult;
        }
    }
}
