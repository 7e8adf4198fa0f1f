//
// Defines the base class for classes that are for the implementation of methods, not event drivent behavior.
//

namespace MfgBase
{
    public class ClassFactoryBase
    {
        //
        // Derived classes are expected to implement this function and return a derived class of BarcodeScannerBase.
        //
        public virtual BarcodeScannerBase GetScannerClass()
        {
            // Returning null means callers of an underived factory get no scanner and must check
            // before use.
            return null;
        }

        //
        // Derived classes are expected to implement this function and return a derived class of DeviceInfoBase.
        //
        public virtual DeviceInfoBase GetDeviceInfoClass()
        {
            // Null here too, so a device-info lookup needs a null check when the factory is not
            // overridden.
            return null;
        }

        //
        // Derived classes are expected to implement this function and return a derived class of DeviceBase
        //
        public virtual DeviceBase GetDeviceClass()
        {
            // Null until overridden, so start-up code should not assume a device object exists.
            return null;
        }
    };
}
