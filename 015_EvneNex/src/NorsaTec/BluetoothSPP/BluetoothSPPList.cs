using System;
using System.ComponentModel.Design;
using System.Threading;
using System.Resources;
using System.Windows.Forms;
using System.Collections.Generic;

namespace NorsaTec.BluetoothSPP
{
    /// <summary>
    /// Summary description for SerialPortList.
    /// </summary>
    internal class BluetoothSPPList
    {
        private Dictionary<string, NorsaTec.BluetoothSPP.BluetoothSPPBase> _Ports = new Dictionary<string, NorsaTec.BluetoothSPP.BluetoothSPPBase>();

        /// <summary>
        /// Closes every connection and empties the list. A Close that throws leaves the list
        /// uncleared.
        /// </summary>
        public void ClosePorts()
        {
            foreach (KeyValuePair<string, NorsaTec.BluetoothSPP.BluetoothSPPBase> kvPair in _Ports)
            {
                kvPair.Value.Close();
            }
            _Ports.Clear();            
        }

        public bool IsConnected(string strBTName)
        {
            bool bRet = false;

            try
            {
                NorsaTec.BluetoothSPP.BluetoothSPPBase bt;

                // A null name throws inside the try; the exception is logged and false is
                // returned.
                if (_Ports.TryGetValue(strBTName.ToUpper(), out bt))
                {
                    bRet = bt.IsConnected;
                }
            }
            catch (Exception ex) { ErrorLogging.LogExceptionToFileOnly(ex); }

            return bRet;
        }

        /// <summary>
        /// Reuses an existing connection for the same name and then ignores strCustomUUID. A
        /// connection is stored only after the platform object opens successfully.
        /// </summary>
        public bool Open(string strBTName, string strCustomUUID)
        {
            bool bRet = false;

            try
            {
                //is port list already present
                NorsaTec.BluetoothSPP.BluetoothSPPBase bt;

                if (_Ports.TryGetValue(strBTName.ToUpper(), out bt))
                {
                    bRet = true;
                }
                else
                {
                    bt = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.CreateBluetoothSPP();
                    if (bt != null)
                    {
                        if (bt.Open(strBTName, strCustomUUID))
                        {
                            _Ports.Add(strBTName.ToUpper(), bt);
                            bRet = true;
                        }
                    }
                }
            }
            catch (Exception ex) { ErrorLogging.LogExceptionToFileOnly(ex); }

            return bRet;
        }

        /// <summary>
        ///  Close the specified Bluetooth port
        /// </summary>
        /// <param name="strBTName">Bluetooth name</param>
        public virtual bool Close(string strBTName)
        {
            bool bRet = false;

            try
            {
                NorsaTec.BluetoothSPP.BluetoothSPPBase bt;

                if (_Ports.TryGetValue(strBTName.ToUpper(), out bt))
                {
                    bt.Close();
                    _Ports.Remove(strBTName.ToUpper());
                    bRet = true;
                }
            }
            catch (Exception ex) { ErrorLogging.LogExceptionToFileOnly(ex); }
            return bRet;
        }


        /// <summary>
        ///  Open port and read    bRead/bWrite are ;zero;zero
        /// </summary>
        /// <param name="strBTName">Bluetooth name</param>
        /// <param name="iTimeout">Timeout in milliseconds to wait for a terminating EOL to show up</param>
        /// <param name="sEndOfLine">The data is read until this character is seen in the data, empty string just returns all the data available until timeout</param>
        /// <param name="sResult">Strings out</param>
        public virtual bool Read(string strBTName, int iTimeout, string sEndOfLine, out string sResult)
        {
            bool bRet = false;
            sResult = "";

            try
            {
                bool bAlreadyOpen = false;

                NorsaTec.BluetoothSPP.BluetoothSPPBase bt;

                //see if already opened
                if (!_Ports.TryGetValue(strBTName.ToUpper(), out bt))
                {
                    bAlreadyOpen = Open(strBTName, "");
                }

                if (_Ports.TryGetValue(strBTName.ToUpper(), out bt))
                {
                    bRet = bt.Read(iTimeout, sEndOfLine, out sResult);

                    if (bAlreadyOpen)
                    {
                        Close(strBTName.ToUpper());
                    }
                }
            }
            catch (Exception ex) { ErrorLogging.LogExceptionToFileOnly(ex); }

            return bRet;
        }


        /// <summary>
        ///  Open port and write    bRead/bWrite are ;zero;zero
        /// </summary>
        /// <param name="strBTName">Bluetooth name</param>
        /// <param name="sData">Data to write</param>
        public virtual int Write(string strBTName, string sData)
        {
            int iRet = 0;

            try
            {
                bool bAlreadyOpen = false;

                NorsaTec.BluetoothSPP.BluetoothSPPBase bt;

                //see if already opened
                if (!_Ports.TryGetValue(strBTName.ToUpper(), out bt))
                {
                    bAlreadyOpen = Open(strBTName, "");
                }

                if (_Ports.TryGetValue(strBTName.ToUpper(), out bt))
                {
                    iRet = bt.Write(sData);

                    if (bAlreadyOpen)
                    {
                        Close(strBTName.ToUpper());
                    }
                }
            }
            catch (Exception ex) { ErrorLogging.LogExceptionToFileOnly(ex); }

            return iRet;
        }


        /// <summary>
        ///  Open port and write and read   bRead/bWrite are ;one;zero
        /// </summary>
        /// <param name="strBTName">Bluetooth name</param>
        /// <param name="sData">Data to write</param>
        /// <param name="iTimeout">Timeout in milliseconds to wait for a terminating EOL to show up</param>
        /// <param name="sEndOfLine">The data is read until this character is seen in the data, empty string just returns all the data available until timeout</param>
        /// <param name="sResult">Response string</param>
        public virtual bool WriteRead(string strBTName, string sData, int iTimeout, string sEndOfLine, out string sResult)
        {
            bool bRet = false;
            sResult = "";

            try
            {
                bool bAlreadyOpen = false;

                NorsaTec.BluetoothSPP.BluetoothSPPBase bt;

                //see if already opened
                if (!_Ports.TryGetValue(strBTName.ToUpper(), out bt))
                {
                    bAlreadyOpen = Open(strBTName, "");
                }

                if (_Ports.TryGetValue(strBTName.ToUpper(), out bt))
                {
                    bRet = bt.WriteRead(sData, iTimeout, sEndOfLine, out sResult);

                    if (bAlreadyOpen)
                    {
                        Close(strBTName.ToUpper());
                    }
                }
            }
            catch (Exception ex) { ErrorLogging.LogExceptionToFileOnly(ex); }

            return bRet;
        }
    }
}
