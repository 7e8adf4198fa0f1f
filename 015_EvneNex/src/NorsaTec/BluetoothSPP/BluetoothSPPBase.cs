/*
 * Default Bluetooth serial-port link whose members all report failure or do nothing. Instances
 * come from the hardware object's CreateBluetoothSPP, and BluetoothSPPList keeps them keyed by
 * upper-cased device name.
 */
namespace NorsaTec.BluetoothSPP
{
    /// <summary>
    /// Summary description for SerialPort.
    /// </summary>
    internal class BluetoothSPPBase
    {
        public virtual bool IsConnected { get { return false; } }

        public virtual bool Open(string strBTName, string strCustomUUID) { return false; }
        public virtual void Close() { }
        public virtual bool Read(int iTimeout, string sEndOfLine, out string sResult) { sResult = ""; return false; }
        public virtual int Write(string sData) { return 0; }
        public virtual bool WriteRead(string sData, int iTimeout, string sEndOfLine, out string sResult) { sResult = ""; return false; }
    }
}
