/*
 * Reports the unit's serial number and a numeric terminal model code, both read through
 * RCMWrapper. The serial number comes directly from the wrapper's unique-ID call. The model code
 * comes from mapping the reported device type onto fixed model numbers, with 18 for any type not
 * listed.
 */
namespace MfgMotorolaNativeWCE50
{
    using MfgBase;

    internal class MotorolaDeviceInfo : DeviceInfoBase
    {
        public override bool GetSerialNumber(out string strSerialNumber)
        {
            bool bResult = false;
            strSerialNumber = "";

            RCMWrapper _rcm = new RCMWrapper();
            // The wrapper's success flag is returned unchanged, together with whatever string it
            // produced.
            bResult = _rcm.GetDeviceUniqueID(out strSerialNumber);

            return bResult;
        }

        public override int GetTerminalType()
        {
            // This default is kept for every unlisted type. That includes 0, which GetDeviceType
            // returns when the native call fails.
            int iModel = 18;

            RCMWrapper _rcm = new RCMWrapper();

            int iDeviceTypeSpecified = _rcm.GetDeviceType();

            // The case labels are hexadecimal. For example, a type of 0x302 falls into the group
            // that gives 48, and 0x950 and 0x975 both give 62 through separate cases.
            switch (iDeviceTypeSpecified)
            {
                case 0x300:
                case 0x301:
                    iModel = 47;
                    break;
                case 0x310:
                case 0x321:
                case 0x322:
                case 0x323:
                    iModel = 129;
                    break;
                case 0x302:
                case 0x303:
                case 0x304:
                    iModel = 48;
                    break;
                case 0x311:
                case 0x331:
                case 0x332:
                case 0x333:
                case 0x341:
                case 0x342:
                case 0x343:
                    iModel = 130;
                    break;
                case 0x550:
                case 0x551:
                case 0x555:
                case 0x575:
                case 0x577:
                    iModel = 67;
                    break;
                case 0x701:
                    iModel = 52;
                    break;
                case 0x750:
                case 0x751:
                case 0x752:
                case 0x755:
                    iModel = 60;
                    break;
                case 0x910:
                case 0x911:
                    iModel = 131;
                    break;
                case 0x920:
                case 0x921:
                case 0x925:
                    iModel = 132;
                    break;
                case 0x935:
                case 0x937:
                    iModel = 134;
                    break;
                case 0x940:
                case 0x942:
                    iModel = 133;
                    break;
                case 0x950:
                    iModel = 62;
                    break;
                case 0x975:
                    iModel = 62;
                    break;
                // These values are hexadecimal too: 0x2950 is 10576, not 2950.
                case 0x2950:
                case 0x2955:
                    iModel = 92;
                    break;
                case 0x3000:
                    iModel = 99;
                    break;
                case 0x3100:
                    iModel = 93;
                    break;
                case 0x3180:
                    iModel = 135;
                    break;
                case 0x3400:
                    iModel = 136;
                    break;
            }

            return iModel;
        }
    }
}
