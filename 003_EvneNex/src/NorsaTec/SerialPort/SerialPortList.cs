/*
 * Holds ten serial port objects in slots 0 to 9 and sends each call to the port at the given
 * index. CreatePorts must run first; until then every slot is null and every call returns false or
 * 0. Read, Write, WriteBinary and WriteRead open a closed port with the given settings for that
 * one call and close it afterwards. A port opened with Open stays open until Close or ClosePorts.
 * The per-port methods log exceptions to file and return false or 0 instead of throwing.
 */
using System;

namespace NorsaTec.SerialPort
{
    internal class SerialPortList
    {
        #region Variables

        /// <summary>
        /// The array is sized by the constant below; a const can be used before its declaration.
        /// </summary>
        private SerialPortBase[] _Ports = new SerialPortBase[_NumPorts];
        const int _NumPorts = 10;

        #endregion

        public void CreatePorts<T>()
        {
            for (int iPort = 0; iPort < _NumPorts; iPort++ )
            {
                // Each slot gets its own instance of T, built with T's public parameterless
                // constructor. The cast throws InvalidCastException when T does not derive from
                // SerialPortBase. Instances already in the slots are replaced without being
                // closed.
                _Ports[iPort] = (SerialPortBase)Activator.CreateInstance(typeof(T));
            }
        }

        public void ClosePorts()
        {
            // Calls Close on every created port, whether or not it is open, and does not catch
            // exceptions.
            for (int iPort = 0; iPort < _NumPorts; iPort++)
            {
                if (_Ports[iPort] != null)
                {
                    _Ports[iPort].Close();
                }
            }
        }

        #region Private Methods

        private bool IsValidPort(int iPort)
        {
            bool bReturn = false;
            // The bound 9 matches the ten slots. A negative or larger index, or a slot not created
            // yet, makes every public call return its failure value.
            if(iPort >= 0 && iPort <= 9)
            {
                if(_Ports[iPort] != null)
                {
                    bReturn = true;
                }
            }

            return bReturn;
        }

        #endregion

        #region Public Methods

        public bool Open(int iPort, int iBaud, string sParity, int iBits)
        {
            bool bResult = false;

            try
            {
                if (IsValidPort(iPort))
                {
                    // A port that is already open counts as success and is not reopened, so the
                    // settings passed in this call are ignored.
                    if (!_Ports[iPort].IsOpen)
                    {
                        bResult = _Ports[iPort].Open(iPort, iBaud, sParity, iBits);
                    }
                    else
                    {
                        bResult = true;
                    }
                }
            }
            catch(Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return bResult;
        }

        /// <summary>
        /// Closing a port that is not open returns true, so repeated closes succeed. The result is
        /// false only for an invalid index, a failing Close or an exception.
        /// </summary>
        public virtual bool Close(int iPort)
        {
            bool bResult = false;

            try
            {
                if (IsValidPort(iPort))
                {
                    if (_Ports[iPort].IsOpen)
                    {
                        bResult = _Ports[iPort].Close();
                    }
                    else
                    {
                        bResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return bResult;
        }

        public virtual bool Flush(int iPort)
        {
            bool bResult = false;

            try
            {
                if (IsValidPort(iPort))
                {
                    // Flushing a closed port counts as success because nothing is pending.
                    if (_Ports[iPort].IsOpen)
                    {
                        bResult = _Ports[iPort].Flush();
                    }
                    else
                    {
                        bResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return bResult;
        }

        public virtual bool Read(int iPort, int iBaud, string sParity, int iBits,
            int iTimeout, string sEndOfLine, out string sResult)
        {
            bool bResult = false;
            sResult = "";

            try
            {
                if (IsValidPort(iPort))
                {
                    // Takes the result of Open, so the port is closed afterwards only when this
                    // call opened it. If Open fails, the IsOpen check skips the read and the
                    // result stays false.
                    bool bCloseAfterRead = false;

                    if (!_Ports[iPort].IsOpen)
                    {
                        bCloseAfterRead = _Ports[iPort].Open(iPort, iBaud, sParity, iBits);
                    }

                    if (_Ports[iPort].IsOpen)
                    {
                        // The port's Read waits up to iTimeout for text ending in sEndOfLine.
                        bResult = _Ports[iPort].Read(iTimeout, sEndOfLine, out sResult);
                    }

                    if (bCloseAfterRead == true)
                    {
                        _Ports[iPort].Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return bResult;
        }

        public virtual int Write(int iPort, int iBaud, string sParity, int iBits, string sData, int iTimeout)
        {
            // Returns the count from the port's Write, or 0 for an invalid index, a port that
            // could not be opened, or an exception.
            int iResult = 0;

            try
            {
                if (IsValidPort(iPort))
                {
                    bool bCloseAfterWrite = false;

                    if (!_Ports[iPort].IsOpen)
                    {
                        bCloseAfterWrite = _Ports[iPort].Open(iPort, iBaud, sParity, iBits);
                    }

                    if (_Ports[iPort].IsOpen)
                    {
                        iResult = _Ports[iPort].Write(sData, iTimeout);
                    }

                    if (bCloseAfterWrite == true)
                    {
                        _Ports[iPort].Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return iResult;
        }

        /// <summary>
        /// Sends raw bytes with no text conversion. Otherwise it opens and closes the port the same
        /// way Write does.
        /// </summary>
        public virtual int WriteBinary(int iPort, int iBaud, string sParity, int iBits, byte[] baData, int iTimeout)
        {
            int iResult = 0;

            try
            {
                if (IsValidPort(iPort))
                {
                    bool bCloseAfterWrite = false;

                    if (!_Ports[iPort].IsOpen)
                    {
                        bCloseAfterWrite = _Ports[iPort].Open(iPort, iBaud, sParity, iBits);
                    }

                    if (_Ports[iPort].IsOpen)
                    {
                        iResult = _Ports[iPort].WriteBinary(baData, iTimeout);
                    }

                    if (bCloseAfterWrite == true)
                    {
                        _Ports[iPort].Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return iResult;
        }

        /// <summary>
        /// The count returned by the write is ignored, so the result reflects only the read that
        /// follows. Both steps use the same iTimeout.
        /// </summary>
        public virtual bool WriteRead(int iPort, int iBaud, string sParity, int iBits,
            string sData, int iTimeout, string sEndOfLine, out string sResult)
        {
            bool bResult = false;
            sResult = "";

            try
            {
                if (IsValidPort(iPort))
                {
                    bool bCloseAfterWrite = false;

                    if (!_Ports[iPort].IsOpen)
                    {
                        bCloseAfterWrite = _Ports[iPort].Open(iPort, iBaud, sParity, iBits);
                    }

                    if (_Ports[iPort].IsOpen)
                    {
                        _Ports[iPort].Write(sData, iTimeout);
                        bResult = _Ports[iPort].Read(iTimeout, sEndOfLine, out sResult);
                    }

                    if (bCloseAfterWrite == true)
                    {
                        _Ports[iPort].Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return bResult;
        }

        #endregion
    }

}
