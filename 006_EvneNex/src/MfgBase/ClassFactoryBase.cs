/*
 * Factory base; each getter returns null unless a subclass overrides it to build the concrete
 * object.
 */
namespace MfgBase
{
    public class ClassFactoryBase
    {
        public virtual DeviceBase GetDeviceClass()
        {
            return null;
        }

        public virtual DeviceInfoBase GetDeviceInfoClass()
        {
            return null;
        }

        public virtual BarcodeScannerBase GetScannerClass()
        {
            return null;
        }
    }
}
