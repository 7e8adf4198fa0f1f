/*
 * Reads the serial number and device type from itc50.dll. It translates the native device type
 * code into the terminal type numbers this class reports.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace MfgIntermecNativeWM
{
    internal class IntermecDeviceInfo : MfgBase.DeviceInfoBase
    {
        #region API Calls

        [DllImport("itc50.dll")]
        private static extern int ITCGetSerialNumber(StringBuilder number, int buffsize);

        [DllImport("itc50.dll")]
        private static extern int ITCGetDeviceType();

        #endregion

        public override bool GetSerialNumber(out string strSerialNumber)
        {
            bool bSuccess = false;
            // Callers receive this placeholder, along with false, when the native call returns a
            // negative value.
            strSerialNumber = "00000000";

            StringBuilder sb = new StringBuilder(300);
            // The same 300 is passed as the buffer size, so the native call is told how many
            // characters it may write.
            int iRetVal = ITCGetSerialNumber(sb, 300);
            if (iRetVal >= 0)
            {
                strSerialNumber = sb.ToString();
                bSuccess = true;
            }

            return bSuccess;
        }

        public override int GetTerminalType()
        {
            // The base value is overwritten by every branch below, including the default.
            int iModelType = base.GetTerminalType();

            int iNative = ITCGetDeviceType();
            switch (iNative)
            {
                case 15:
                    iModelType = 66;
                    break;

                case 16:
                    iModelType = 79;
                    break;

                case 17:
                    iModelType = 76;
                    break;

                case 18:
                    iModelType = 91;
                    break;

                // Native codes 20 and 21 share one result, so a device reporting 21 returns 111.
                // Any code not listed, such as 19, returns 31.
                case 20:
                case 21:
                    iModelType = 111;
                    break;

                case 22:
                    iModelType = 109;
                    break;

                case 23:
                    iModelType = 110;
                    break;

                case 24:
                    iModelType = 124;
                    break;

                default:
                    iModelType = 31;
                    break;
            }
            return iModelType;
        }
    }
}
