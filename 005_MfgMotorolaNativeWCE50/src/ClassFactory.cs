/*
 * Creates the factory only when the scan engine initializes, then supplies the native scanner and
 * device-info objects behind the base types.
 */
using System.Windows.Forms;

using MfgBase;

namespace MfgMotorolaNativeWCE50
{
    class ClassFactory: ClassFactoryBase
    {
        static public ClassFactoryBase CreateClassFactory()
        {
            ClassFactoryBase cfbReturn = null;
            ScannerWrapper ScannerWrapper = null;

            try
            {
                ScannerWrapper = new ScannerWrapper();
                // The probe releases the engine right after a successful init, so a later Connect
                // can initialize it again. Any failure or exception leaves the result null.
                if (ScannerWrapper.ScanInit())
                {
                    ScannerWrapper.ScanUninit();
                    cfbReturn = new ClassFactory();
                }
            }
            catch
            { }

            return cfbReturn;
        }

        public override BarcodeScannerBase GetScannerClass()
        {
            return new MotorolaBarcodeScannerNative();
        }

        public override DeviceInfoBase GetDeviceInfoClass()
        {
            return new MotorolaDeviceInfo();
        }
    }
}
