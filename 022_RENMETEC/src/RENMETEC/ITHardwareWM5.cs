using NorsaTec.BluetoothSPP;

namespace RENMETEC
{
    /// <summary>
    /// The device layer of a Windows Mobile handheld: a Windows CE device whose camera also reads
    /// barcodes (ZXingScanner) and whose Bluetooth serial links are BluetoothSPPWM.
    /// </summary>
    public class ITHardwareWM5 : WCE50ClientCore.ITHardwareCE
    {
        public ITHardwareWM5()
        {
            ZXingScanner = new ZXingScanner();
        }

        internal override BluetoothSPPBase CreateBluetoothSPP()
        {
            return new BluetoothSPPWM();
        }
    }
}
