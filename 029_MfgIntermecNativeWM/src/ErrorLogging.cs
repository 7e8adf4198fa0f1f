namespace MfgIntermecNativeWM
{
    internal class ErrorLogging
    {
        /// <summary>
        /// Called from inside the reader thread's catch block, so it must not throw.
        /// </summary>
        public static void ReportError(string strMessage)
        {
            //this would be where you would log errors encountered during scanning or possibly
            //display a message on the screen so that the user would know of issues.
        }
    }
}
