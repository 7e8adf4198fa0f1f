/*
 * Reports the device serial number and a numeric terminal type, both read through RCMWrapper.
 * GetTerminalType maps the raw device-type code onto a terminal number, and IsKiosk tests that
 * number against the two kiosk values.
 */
using MfgBase;

namespace MfgMotorolaNativeWCE50
{
    class MotorolaDeviceInfo : DeviceInfoBase
    {
        public override bool GetSerialNumber(out string strSerialNumber)
        {
            bool bSuccess = false;
            strSerialNumber = "";

            // A fresh wrapper is made per call; RCMWrapper holds no fields, so nothing carries
            // over between calls.
            RCMWrapper RCMWrapperObject = new RCMWrapper();

            // Both the success flag and the hex serial come straight from the wrapper, which
            // returns false when the native query or parsing fails.
            bSuccess = RCMWrapperObject.GetDeviceUniqueID(out strSerialNumber);

            return bSuccess;
        }

        public override int GetTerminalType()
        {
            // 18 is returned for any code not listed. This includes 0, which GetDeviceType returns
            // when the native query fails.
            int iTerminalType = 18;

            RCMWrapper RCMWrapperObject = new RCMWrapper();

            int iDeviceType = RCMWrapperObject.GetDeviceType();
            // Several raw codes can share one terminal number. For example, 0x302, 0x303 and 0x304
            // all give 48, while 0x975 alone gives 145.
            switch (iDeviceType)
            {
                case 0x300:
                case 0x301:
                    iTerminalType = 47;
                    break;

                case 0x302:
                case 0x303:
                case 0x304:
                    iTerminalType = 48;
                    break;

                case 0x310:
                case 0x321:
                case 0x322:
                case 0x323:
                    iTerminalType = 129;
                    break;

                case 0x311:
                case 0x331:
                case 0x332:
                case 0x333:
                case 0x341:
                case 0x342:
                case 0x343:
                    iTerminalType = 130;
                    break;

                case 0x550:
                case 0x551:
                case 0x555:
                case 0x575:
                case 0x577:
                    iTerminalType = 67;
                    break;

                case 0x701:
                    iTerminalType = 52;
                    break;

                case 0x750:
                case 0x751:
                case 0x752:
                case 0x755:
                    iTerminalType = 60;
                    break;

                case 0x910:
                case 0x911:
                    iTerminalType = 131;
                    break;

                case 0x920:
                case 0x921:
                case 0x925:
                    iTerminalType = 132;
                    break;

                case 0x935:
                case 0x937:
                    iTerminalType = 134;
                    break;

                case 0x940:
                case 0x942:
                    iTerminalType = 133;
                    break;

                case 0x950:
                    iTerminalType = 62;
                    break;

                case 0x975:
                    iTerminalType = 145;
                    break;

                case 0x2950:
                case 0x2955:
                    iTerminalType = 92;
                    break;

                case 0x3000:
                    iTerminalType = 99;
                    break;

                case 0x3100:
                    iTerminalType = 93;
                    break;

                case 0x3180:
                    iTerminalType = 135;
                    break;

                case 0x3400:
                    iTerminalType = 136;
                    break;

                case 0x3505:
                    iTerminalType = 146;
                    break;

                default:
                    break;
            }

            return iTerminalType;
        }

        /// <summary>
        /// Takes a terminal number as returned by GetTerminalType, not a raw device-type code;
        /// passing 0x950 directly gives false.
        /// </summary>
        public bool IsKiosk(int iTerminalType)
        {
            bool bKiosk = false;

            // Only 62 and 145 count as kiosks; GetTerminalType produces them from raw codes 0x950
            // and 0x975.
            switch (iTerminalType)
            {
                case 62:
                case 145:
                    bKiosk = true;
                    break;

                default:
                    bKiosk = false;
                    break;
            }

            return bKiosk;
        }
    }
}
