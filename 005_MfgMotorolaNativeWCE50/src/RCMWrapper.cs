/*
 * Reads the unit's unique ID and device-type code by P/Invoke into rcm2api32.dll, using unmanaged
 * buffers from AllocHGlobal. Each method allocates its buffer, calls the native function, treats a
 * zero return as success and frees the buffer in finally. Errors go to ErrorLogging and come back
 * as false or 0 rather than being thrown.
 */
using System;
using System.Runtime.InteropServices;

namespace MfgMotorolaNativeWCE50
{
    class RCMWrapper
    {
        /// <summary>
        /// Sequential layout keeps the fields in declared order: two 4-byte counts, then a 24-byte
        /// inline array, 32 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct UNITID_EX
        {
            public Int32 dwAllocated;
            public Int32 dwUsed;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public byte[] byUUID;
        }

        [DllImport("rcm2api32.dll")]
        static extern int RCM_GetUniqueUnitIdEx(IntPtr lpUnitIdEx);

        [DllImport("rcm2api32.dll")]
        static extern int RCM_GetConfigurationData(int dwConfigType,
                                                        IntPtr lpdwConfigData);

        public bool GetDeviceUniqueID(out string strSerialNumber)
        {
            bool bSuccess = false;
            strSerialNumber = "";

            try
            {
                Int32 iResult = 0;

                // If this allocation fails, the outer handler catches it; the inner finally is
                // never entered, so no free is attempted.
                IntPtr ptrStruct = System.Runtime.InteropServices.Marshal.AllocHGlobal(Marshal.SizeOf(typeof(UNITID_EX)));
                // Both leading counts, at offsets 0 and 4, are set to the 32-byte struct size
                // before the native call.
                Marshal.WriteInt32(ptrStruct, Marshal.SizeOf(typeof(UNITID_EX)));
                Marshal.WriteInt32(ptrStruct, 4, Marshal.SizeOf(typeof(UNITID_EX)));

                try
                {
                    iResult = RCM_GetUniqueUnitIdEx(ptrStruct);

                    if (iResult == 0)
                    {
                        // The struct is copied out of unmanaged memory before finally frees the
                        // buffer.
                        UNITID_EX UnitIDStr = (UNITID_EX)Marshal.PtrToStructure(ptrStruct, typeof(UNITID_EX));

                        // Leading and trailing zero bytes are trimmed, and each remaining byte
                        // becomes two uppercase hex digits. For 00 00 12 AB 00 … 00, the start
                        // stops at 2 and the end at 3, giving "12AB". Inner zeros stay, so 12 00
                        // AB gives "1200AB".
                        int iIndex = 0;
                        while (UnitIDStr.byUUID[iIndex] == 0 && iIndex < UnitIDStr.byUUID.Length)
                            iIndex++;

                        int iIndexEnd = UnitIDStr.byUUID.Length - 1;
                        while (UnitIDStr.byUUID[iIndexEnd] == 0 && iIndexEnd > iIndex)
                            iIndexEnd--;

                        for (int iIndexStr = iIndex; iIndexStr <= iIndexEnd; iIndexStr++)
                        {
                            strSerialNumber += UnitIDStr.byUUID[iIndexStr].ToString("X2");
                        }

                        bSuccess = true;
                    }
                    else
                    {
                        ErrorLogging.ReportError("GetDeviceUniqueID: " + "RCM_GetUniqueUnitIdEx returned " + "0x" + iResult.ToString("X"));
                    }
                }
                catch (Exception e)
                {
                    ErrorLogging.ReportError("GetDeviceUniqueID: " + e.Message);
                }
                finally
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrStruct);
                }
            }
            catch (Exception e)
            {
                ErrorLogging.ReportError("GetDeviceUniqueID: " + e.Message);
            }
            return bSuccess;
        }

        public int GetDeviceType()
        {
            int iType = 0;

            try
            {
                IntPtr ptrStruct = System.Runtime.InteropServices.Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Int32)));

                try
                {
                    Int32 iResult = 0;

                    // The native call fills the 4-byte buffer with one Int32, which is read back
                    // only on a zero result; otherwise iType stays 0.
                    iResult = RCM_GetConfigurationData(4, ptrStruct);

                    if (iResult == 0)
                    {
                        iType = (int)Marshal.ReadInt32(ptrStruct);
                    }
                    else
                    {
                        ErrorLogging.ReportError("GetDeviceType: " + "RCM_GetConfigurationData returned " + "0x" + iResult.ToString("X"));
                    }
                }
                catch (Exception e)
                {
                    ErrorLogging.ReportError("GetDeviceType: " + e.Message);
                }
                finally
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrStruct);
                }
            }
            catch (Exception e)
            {
                ErrorLogging.ReportError("GetDeviceType: " + e.Message);
            }
            return iType;
        }
    }
}
