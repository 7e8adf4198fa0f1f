/*
 * Reads the device model number and serial number from the HAL through KernelIoControl, using
 * control codes built from the device type, access, function and method fields. Both readers catch
 * exceptions and return defaults: zero for the model, and an empty string with false for the
 * serial. The serial reader tries the extended code first.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

namespace MfgHoneywellNative
{
    class HHPInfo
    {
        static private int FILE_DEVICE_HAL = 0x00000101;
        static private int FILE_ANY_ACCESS = 0;
        static private int METHOD_BUFFERED = 0;

        /// <summary>
        /// Bits 16 and up hold the device type, bits 14–15 the access, bits 2–13 the function, and
        /// bits 0–1 the method; for example (0x101 &lt;&lt; 16) | (0x0901 &lt;&lt; 2) gives
        /// 0x01012404.
        /// </summary>
        static private int IOCTL_HAL_HHP_GET_MFG_MODEL_NUM = (FILE_DEVICE_HAL << 16) | (FILE_ANY_ACCESS << 14) | (0x0901 << 2) | METHOD_BUFFERED;
        static private int IOCTL_HAL_HHP_GET_MFG_SERIAL_NUM_EX = (FILE_DEVICE_HAL << 16) | (FILE_ANY_ACCESS << 14) | (0x0906 << 2) | METHOD_BUFFERED;
        static private int IOCTL_HAL_HHP_GET_MFG_SERIAL_NUM = (FILE_DEVICE_HAL << 16) | (FILE_ANY_ACCESS << 14) | (0x08FD << 2) | METHOD_BUFFERED;

        [DllImport("coredll.dll")]
        private static extern bool KernelIoControl(int IoControlCode, IntPtr InputBuffer, int InputBufferSize,
            Byte[] OutputBuffer, int OutputBufferSize, ref int BytesReturned);

        internal static int GetModelNumber()
        {
            int modelNum = 0;
            try
            {
                int bytesReturned = 0;
                byte[] baNum = new byte[4];
                bool fComplete = KernelIoControl(IOCTL_HAL_HHP_GET_MFG_MODEL_NUM,
                    IntPtr.Zero, 0, baNum, 4, ref bytesReturned);

                // The four bytes are read little-endian, so 0x34, 0x12, 0, 0 gives 0x1234; if the
                // call fails, the result stays 0.
                if (fComplete)
                    modelNum = baNum[0] | (baNum[1] << 8) | (baNum[2] << 16) | (baNum[3] << 24);
            }
            catch (Exception exc)
            {
                Debug.Assert(false, "GetModelNum", exc.Message);
            }

            return modelNum;
        }

        internal static bool GetSerialNumber(out string strSerial)
        {
            bool fPass = false;
            strSerial = "";

            try
            {
                int bytesReturned = 0;
                byte[] baNum = new byte[50];
                bool fComplete = KernelIoControl(IOCTL_HAL_HHP_GET_MFG_SERIAL_NUM_EX,
                    IntPtr.Zero, 0, baNum, baNum.Length, ref bytesReturned);

                if (fComplete)
                {
                    // Only the returned byte count is decoded as UTF-16 little-endian. Trailing
                    // null padding is trimmed, and a serial that is empty after trimming counts as
                    // not found.
                    strSerial = (new UnicodeEncoding()).GetString(baNum, 0, bytesReturned);
                    strSerial = strSerial.TrimEnd('\0');
                    if (strSerial.Length > 0)
                        fPass = true;
                }
                else
                {
                    // The plain code is tried only when the extended call fails, not when it
                    // succeeds with an empty serial.
                    fComplete = KernelIoControl(IOCTL_HAL_HHP_GET_MFG_SERIAL_NUM,
                       IntPtr.Zero, 0, baNum, baNum.Length, ref bytesReturned);
                    if (fComplete)
                    {
                        strSerial = (new UnicodeEncoding()).GetString(baNum, 0, bytesReturned);
                        strSerial = strSerial.TrimEnd('\0');
                        if (strSerial.Length > 0)
                            fPass = true;
                    }
                }

            }
            catch (Exception exc)
            {
                Debug.Assert(false, "GetMfgSerial", exc.Message);
            }

            return fPass;
        }
        
    }
}
