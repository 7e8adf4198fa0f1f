/*
 * Defines the default Bluetooth serial-port channel, whose members all report failure or do
 * nothing: it is never connected, Open and Read return false, Write returns 0 and results come
 * back empty, so subclasses override what they support.
 */
namespace NorsaTec.BluetoothSPP
{
    //--------------------------------------------------------------------------------------------
    internal class BluetoothSPPBase
    {
        public virtual bool IsConnected
        {
            get { return false; }
        }

        public virtual bool Open(string strBTName, string strCustomUUID)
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
