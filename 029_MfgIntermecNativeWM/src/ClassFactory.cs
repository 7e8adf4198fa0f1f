/*
 * Probes for the native itc50 library and, only when that probe succeeds, hands out factory
 * methods that each return a new Intermec scanner, device-info or device object through the
 * MfgBase base types.
 */
using System.Runtime.InteropServices;

namespace MfgIntermecNativeWM
{
    internal class ClassFactory : MfgBase.ClassFactoryBase
    {
        #region API Calls

        [DllImport("itc50.dll")]
        private static extern int ITCGetDeviceType();

        #endregion

        public static MfgBase.ClassFactoryBase CreateClassFactory()
        {
            MfgBase.ClassFactoryBase ClassObject = null;

            try
            {
                // The returned device type is ignored. The call only has to succeed, because a
                // missing library or entry point throws and leaves ClassObject null.
                ITCGetDeviceType();
                ClassObject = new ClassFactory();
            }
            catch
            {
            }

            return ClassObject;
        }

        public override MfgBase.BarcodeScannerBase GetScannerClass()
        {
            return new IntermecBarcodeScannerNative();
        }

        public override MfgBase.DeviceInfoBase GetDeviceInfoClass()
        {
            return new IntermecDeviceInfo();
        }

        public override MfgBase.DeviceBase GetDeviceClass()
        {
            return new IntermecDevice();
        }
    }
}
