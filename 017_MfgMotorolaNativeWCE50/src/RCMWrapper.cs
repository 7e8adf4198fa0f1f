/*
 * Calls two native functions in rcm2api32.dll through P/Invoke, each time using an unmanaged
 * buffer that is freed in a finally block. GetDeviceUniqueID passes a size-initialized UNITID_EX,
 * trims zero bytes from both ends of the returned 24-byte ID and formats the rest as uppercase
 * hex. GetDeviceType reads one int of configuration data. Failures are reported through
 * ErrorLogging and come back as false or 0 rather than as exceptions.
 */
namespace MfgMotorolaNativeWCE50
{
    using System;
    using System.Runtime.InteropServices;

    internal class RCMWrapper
    {
        [DllImport("rcm2api32.dll")]
        private static extern int RCM_GetUniqueUnitIdEx(IntPtr lpUnitIdEx);

        [DllImport("rcm2api32.dll")]
        private static extern int RCM_GetConfigurationData(int dwConfigType, IntPtr lpdwConfigData);

        /// <summary>
        /// The layout must match the native structure: two ints followed by 24 inline bytes, so
        /// Marshal.SizeOf gives 32.
        /// </summary>
        private struct UNITID_EX
        {
            public int dwAllocated;
            public int dwUsed;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public byte[] byUUID;
        };

        public bool GetDeviceUniqueID(out string strSerialNumber)
        {
            bool bResult = false;
            strSerialNumber = "";

            try
            {
                int nRetCode = 0;

                // Allocate a structure for the returned value
                IntPtr ptrStructure = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(UNITID_EX)));
                // The struct size is written into both leading ints, at offsets 0 and 4, before
                // the call.
                Marshal.WriteInt32(ptrStructure, Marshal.SizeOf(typeof(UNITID_EX)));
                Marshal.WriteInt32(ptrStructure, 4, System.Runtime.InteropServices.Marshal.SizeOf(typeof(UNITID_EX)));

                try
                {
                    // Call the wrapper function
                    nRetCode = RCM_GetUniqueUnitIdEx(ptrStructure);

                    // Only a return code of 0 counts as success; anything else leaves bResult
                    // false.
                    if (nRetCode == 0)
                    {
                        // Marshal the pointer back into a structure
                        var UnitId = (UNITID_EX)Marshal.PtrToStructure(ptrStructure, typeof(UNITID_EX));

                        int nBegin = 0;
                        int nEnd = UnitId.byUUID.Length - 1;

                        // find beginning
                        while ((UnitId.byUUID[nBegin] == 0) && (nBegin < UnitId.byUUID.Length))
                        {
                            nBegin++;
                        }

                        // find end
                        while ((UnitId.byUUID[nEnd] == 0) && (nEnd > nBegin))
                        {
                            nEnd--;
                        }

                        // Each byte becomes two uppercase hex digits. For example, 00 00 1A 2B 00
                        // gives nBegin 2 and nEnd 3, so the result is "1A2B".
                        for (int i = nBegin; i <= nEnd; i++)
                            strSerialNumber += UnitId.byUUID[i].ToString("X2");

                        bResult = true;
                    }
                    else
                    {
                        ErrorLogging.ReportError("GetDeviceUniqueID: RCM_GetUniqueUnitIdEx returned 0x" + nRetCode.ToString("X"));
                    }
                }
                catch (Exception e)
                {
                    ErrorLogging.ReportError("GetDeviceUniqueID: " + e.Message);
                }
                finally
                {
                    // Free the returned structure
                    Marshal.FreeHGlobal(ptrStructure);
                }
            }
            catch (Exception e)
            {
                ErrorLogging.ReportError("GetDeviceUniqueID: " + e.Message);
            }

            return bResult;
        }

        public int GetDeviceType()
        {
            int iDeviceTypeSpecified = 0;

            try
            {
                // A four-byte buffer that the native call writes the configuration value into.
                IntPtr ptrdwResult = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(int)));

                try
                {
                    int nRetCode = 0;

                    nRetCode = RCM_GetConfigurationData(4, ptrdwResult);

                    // On a non-zero return code the result stays 0.
                    if (nRetCode == 0)
                    {
                        iDeviceTypeSpecified = Marshal.ReadInt32(ptrdwResult);
                    }
                    else
                    {
                        ErrorLogging.ReportError("GetDeviceType: RCM_GetConfigurationData returned 0x" + nRetCode.ToString("X"));
                    }
                }
                catch (Exception e)
                {
                    ErrorLogging.ReportError("GetDeviceType: " + e.Message);
                }
                finally
                {
                    Marshal.FreeHGlobal(ptrdwResult);
                }
            }
            catch (Exception e)
            {
                ErrorLogging.ReportError("GetDeviceType: " + e.Message);
            }

            return iDeviceTypeSpecified;
        }
    }
}
