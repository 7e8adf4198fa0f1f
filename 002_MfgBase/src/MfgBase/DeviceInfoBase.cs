//
// Defines the base class for accessing information about the device, inlcuding its serial number.
//

namespace MfgBase
{
    public class DeviceInfoBase
    {
        /// <summary>
        /// Returns false with an empty string, so callers should test the result rather than the
        /// string.
        /// </summary>
        public virtual bool GetSerialNumber(out string strSerialNumber)
        {
            strSerialNumber = "";
            return false;
        }

        public virtual int GetTerminalType()
        {
            // -1 marks an unknown terminal type when the method is not overridden.
            return (-1);
        }
    }
}
