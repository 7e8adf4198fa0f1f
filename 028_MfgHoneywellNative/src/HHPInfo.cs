/*
 * Reads the device model number and serial number, each from a fixed order of sources. Both
 * methods first query KernelIoControl with control codes built from the constants below. Each then
 * falls back to a SYSINFO structure filled by USI_GetSysInfo, whose fixed-size byte fields are
 * decoded as ASCII. Both methods swallow exceptions, so a missing DLL or a marshalling error shows
 * up only as a zero model or a false result.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace MfgHoneywellNative
{
    class HHPInfo
    {
        static int FILE_DEVICE_HAL = 0x0101;
        static int FILE_ANY_ACCESS = 0;
        static int METHOD_BUFFERED = 0;

        /// <summary>
        /// Each control code packs the device type into bits 16 and up and the access value at bit
        /// 14, then ORs in the function code and the transfer method.
        /// </summary>
        static int IOCTL_HAL_HHP_GET_MFG_MODEL_NUM = ((FILE_DEVICE_HAL) << 16) | ((FILE_ANY_ACCESS) << 14) | 0x2404 | METHOD_BUFFERED;
        static int IOCTL_HAL_HHP_GET_MFG_SERIAL_NUM_EX = ((FILE_DEVICE_HAL) << 16) | ((FILE_ANY_ACCESS) << 14) | 0x2418 | METHOD_BUFFERED;
        static int IOCTL_HAL_HHP_GET_MFG_SERIAL_NUM = ((FILE_DEVICE_HAL) << 16) | ((FILE_ANY_ACCESS) << 14) | 0x23F4 | METHOD_BUFFERED;

        /// <summary>
        /// Sequential layout with fixed ByValArray sizes marshals this as one flat 308-byte block,
        /// the sum of the field sizes, in declaration order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SYSINFO
        {

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] ucDeviceName;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] ucManufactureID;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] ucPartNumber;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] ucConfigNumber;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)] 
            public byte[] ucSerialNumberMB;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] ucSerialNumberRO;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public byte[] ucSerialNumberRW;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] ucManufactureDate;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] ucMicroPVer;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] ucBootloaderVer;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] ucOSVer;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] ucIPLVer;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] ucBTMACAddress;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] ucWiFiMACAddress;
        };

        [DllImport("coredll.dll")]
        static extern bool KernelIoControl(int IoControlCode, IntPtr InputBuffer,
            int InputBufferSize, byte[] OutputBuffer,
            int OutputBufferSize, ref int BytesReturned);

        [DllImport("VADone_API.dll")]
        static extern void USI_GetSysInfo(ref SYSINFO si);

        static internal int GetModelNumber()
        {
            int iModel = 0;
            try
            {
                int iBytesReturned = 0;
                byte[] byteOutput = new byte[4];
                bool b = KernelIoControl(IOCTL_HAL_HHP_GET_MFG_MODEL_NUM, IntPtr.Zero,
                    0, byteOutput, 4, ref iBytesReturned);
                if (b)
                    iModel = byteOutput[0] + (byteOutput[1] << 8) + (byteOutput[2] << 16) + (byteOutput[3] << 24);
                // A failed call and a zero result are treated alike, so either one falls through
                // to the device-name check.
                if (iModel == 0)
                {
                    SYSINFO si = new SYSINFO();
                    USI_GetSysInfo(ref si);
                    string strDeviceName = Encoding.ASCII.GetString(si.ucDeviceName, 0, 16);
                    // The name is decoded from all 16 bytes with the padding included, so Contains
                    // is used; only names containing d6000 or D6000 map to 6000, and any other
                    // name leaves 0.
                    if (strDeviceName.Contains("d6000") || strDeviceName.Contains("D6000"))
                        iModel = 6000;
                }
            }
            catch (Exception)
            { }
            return iModel;
        }

        static internal bool GetSerialNumber(out string strSerial)
        {
            bool bFound = false;
            strSerial = "";
            try
            {
                int iBytesReturned = 0;
                byte[] byteOutput = new byte[50];

                // The extended code is tried first, and the plain code is tried only when this
                // call returns false. A successful but empty answer therefore ends the search with
                // false.
                bool bResult = KernelIoControl(IOCTL_HAL_HHP_GET_MFG_SERIAL_NUM_EX, IntPtr.Zero,
                    0, byteOutput, byteOutput.Length, ref iBytesReturned);
                if (bResult)
                {
                    // The IOCTL output is decoded as UTF-16, only the iBytesReturned bytes are
                    // used, and trailing NUL characters are trimmed; the 50-byte buffer holds at
                    // most 25 characters.
                    strSerial = Encoding.Unicode.GetString(byteOutput, 0, iBytesReturned);
                    strSerial = strSerial.TrimEnd(new char[] { '\0' });
                    if (strSerial.Length > 0)
                        bFound = true;
                }
                else
                {
                    bResult = KernelIoControl(IOCTL_HAL_HHP_GET_MFG_SERIAL_NUM, IntPtr.Zero,
                        0, byteOutput, byteOutput.Length, ref iBytesReturned);
                    if (bResult)
                    {
                        strSerial = Encoding.Unicode.GetString(byteOutput, 0, iBytesReturned);
                        strSerial = strSerial.TrimEnd(new char[] { '\0' });
                        if (strSerial.Length > 0)
                            bFound = true;
                    }
                    else
                    {
                        // Reached only when both control codes fail; the read-only serial field is
                        // 20 ASCII bytes, padded with NULs.
                        SYSINFO si = new SYSINFO();
                        USI_GetSysInfo(ref si);
                        string strRO = Encoding.ASCII.GetString(si.ucSerialNumberRO, 0, 20);
                        strSerial = strRO.TrimEnd(new char[] { '\0' });
                        if (strSerial.Length > 0)
                            bFound = true;
                    }
                }   
            }
            catch (Exception)
            { }
            // On an exception, strSerial may already hold decoded text while the result stays
            // false.
            return bFound;
        }
    }
}
