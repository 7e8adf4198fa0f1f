/*
 * Defaults for subclasses to override: no serial number (false, empty string) and terminal type
 * -1.
 */
namespace MfgBase
{
    public class DeviceInfoBase
    {
        public virtual bool GetSerialNumber(out string strSerialNumber)
        {
            strSerialNumber = "";           
            return false;
        }

        public virtual int GetTerminalType()
        {
            return -1;
        }
    }
}
