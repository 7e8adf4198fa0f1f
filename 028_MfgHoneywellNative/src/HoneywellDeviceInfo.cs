/*
 * Reports this terminal's serial number and a numeric terminal type, both through HHPInfo. The
 * serial number and its success flag are passed on as HHPInfo returns them. The model number
 * HHPInfo reports is turned into a terminal type code by a fixed switch.
 */
using MfgBase;

namespace MfgHoneywellNative
{
    class HoneywellDeviceInfo : DeviceInfoBase
    {
        #region DeviceInfoBase Overrides
        /// <summary>
        /// Returns HHPInfo's success flag unchanged; the out string is whatever HHPInfo assigned to
        /// it, whether or not the call succeeded.
        /// </summary>
        public override bool GetSerialNumber(out string strSerialNumber)
        {
            bool fResult = false;

            strSerialNumber = "";

            fResult = HHPInfo.GetSerialNumber(out strSerialNumber);

            return fResult;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Only the listed model numbers change the result; any other model number, for example
        /// 1234, keeps the default 126. For example, 9700 gives 89 and 6100 gives 112.
        /// </summary>
        public override int GetTerminalType()
        {
            int iTerminalType = 126;
            int iModelNumber = HHPInfo.GetModelNumber();

            switch (iModelNumber)
            {
                case 7600:
                    iTerminalType = 38;
                    break;

                case 9900:
                    iTerminalType = 39;
                    break;

                case 9700:
                    iTerminalType = 89;
                    break;

                case 1480931641:
                    iTerminalType = 100;
                    break;

                case 6500:
                    iTerminalType = 105;
                    break;

                case 6100:
                    iTerminalType = 112;
                    break;

                case 6000:
                    iTerminalType = 113;
                    break;

                case 808466487:
                    iTerminalType = 116;
                    break;

                case 808530230:
                    iTerminalType = 128;
                    break;
            }

            return iTerminalType;
        }
        #endregion
    }
}
