/*
 * Creates this factory only when a scanner connect-then-disconnect probe succeeds; the factory
 * then hands out Honeywell scanner and device-info objects.
 */
namespace MfgHoneywellNative
{
	class ClassFactory : MfgBase.ClassFactoryBase
	{  
		static public MfgBase.ClassFactoryBase CreateClassFactory()
		{
			MfgBase.ClassFactoryBase ClassFactoryObject = null;
			try
			{
				// If either call throws, the empty catch leaves the result null.
				ScannerWrapper.decConnect();
				ScannerWrapper.decDisconnect();
				ClassFactoryObject = new ClassFactory();
			}
			catch
			{}
			return ClassFactoryObject;
		}

		public override MfgBase.BarcodeScannerBase GetScannerClass()
		{
			return new HoneywellBarcodeScannerNative();
		}

		public override MfgBase.DeviceInfoBase GetDeviceInfoClass()
		{
			return new HoneywellDeviceInfo();
		}
	}
}
