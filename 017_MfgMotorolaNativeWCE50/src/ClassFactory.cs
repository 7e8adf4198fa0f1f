/*
 * Probes whether the native scanner can start. Only if it can does this hand out a factory that
 * creates the native scanner and device-info classes; otherwise the caller gets null.
 */
namespace MfgMotorolaNativeWCE50
{
    using MfgBase;

    internal class ClassFactory : MfgBase.ClassFactoryBase
    {
        public static ClassFactoryBase CreateClassFactory()
        {
            ClassFactoryBase ret = null;

            try
            {
                ScannerWrapper _Scanner = new ScannerWrapper();

                // The init and uninit pair is only a probe. A false result or any exception leaves
                // ret null.
                if (_Scanner.ScanInit() == true)
                {
                    _Scanner.ScanUninit();

                    ret = new ClassFactory();
                }
            }
            catch
            {
            }

            return ret;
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
