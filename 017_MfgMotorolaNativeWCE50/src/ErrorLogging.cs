/*
 * Receives the error messages that the other classes report when a call fails.
 */
namespace MfgMotorolaNativeWCE50
{
    internal class ErrorLogging
    {
        public static void ReportError(string strMessage)
        {
        }
    }
}
