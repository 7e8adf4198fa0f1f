/*
 * Defines the serial-port-profile connection interface with do-nothing defaults: not connected,
 * Open and Read fail, Write sends 0 bytes, and out results are empty. Subclasses override the
 * members they support.
 */
namespace NorsaTec.BluetoothSPP
{
    class BluetoothSPPBase
    {
        public virtual bool IsConnected
        {
            get { return false; }
        }

        public virtual bool Open(string strBTName)
        {
            return false;
        }

        public virtual void Close()
        {

        }

        public virtual bool Read(int iTimeout, string sEndOfLine, out string sResult)
        {
            sResult = "";
            return false;
        }

        public virtual int Write(string sData)
        {
            return 0;
        }

        public virtual bool WriteRead(string sData, int iTimeout, string sEndOfLine, out string sResult)
        {
            sResult = "";
            return false;
        }
    }
}
