/*
 * Creates the native Honeywell scanner and device-info objects, but only after checking that the
 * scanner wrapper can connect and disconnect; otherwise the factory method returns null.
 */
using MfgBase;

namespace MfgHoneywellNative
{
	class ClassFactory : ClassFactoryBase
	{
		#region Public Methods
		static public ClassFactoryBase CreateClassFactory()
		{
			ClassFactoryBase classFact = null;
			try
			{
				// If either call throws, the empty catch skips the constructor, so callers receive
				// null.
				ScannerWrapper.decConnect();
				ScannerWrapper.decDisconnect();
                classFact = new ClassFactory();
			}
			catch
			{
			}
			return classFact;
		}
		
		public override BarcodeScannerBase GetScannerClass()
		{
			return new HoneywellBarcodeScannerNative();
        }

        public override DeviceInfoBase GetDeviceInfoClass()
        {
            return new HoneywellDeviceInfo();
        }
        #endregion
    }
}
