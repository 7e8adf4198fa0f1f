/*
 * A static ReportError entry point that the reader thread and RCM wrapper call with messages.
 */
using System.Windows.Forms;

namespace MfgMotorolaNativeWCE50
{
	class ErrorLogging
	{
        public ErrorLogging()
		{
		}

        public static void ReportError(string strMessage)
        {
        }
	}
}
