/*
 * Serial port base class whose virtual members do nothing by default: they report false, zero or
 * an empty result. A subclass overrides them to drive a real port.
 */
using System;

namespace NorsaTec.SerialPort
{
    class SerialPortBase
    {
        public virtual bool IsOpen
        {
            get { return false; }
        }

        public virtual bool Open(Int32 iPort, Int32 iBaud, String sParity, Int32 iBits)
        {
            return false;
        }

        public virtual bool Close()
        {
            return false;
        }

        public virtual bool Flush()
        {
            return false;
        }

        /// <summary>
        /// The out result is set to empty so callers always receive a string, even from this
        /// default.
        /// </summary>
        public virtual bool Read(Int32 iTimeout, String sEndOfLine, out String sResult)
        {
            sResult = "";
            return false;
        }

        public virtual Int32 Write(String sData, Int32 iTimeout)
        {
            return 0;
        }

        public virtual Int32 WriteBinary(byte[] baData, Int32 iTimeout)
        {
            return 0;
        }

        public virtual bool WriteRead(String sData, Int32 iTimeout, String sEndOfLine, out String sResult)
        {
            sResult = "";
            return false;
        }

    }
}
