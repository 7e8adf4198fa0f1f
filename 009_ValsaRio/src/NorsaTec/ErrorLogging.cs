/*
 * Static helpers send exceptions to error reporting: the LogException overloads call
 * ReportErrors.ErrorReport, and the LogExceptionToFileOnly overloads call
 * ReportErrors.ErrorReportToLogFileOnly. The shorter overloads fill in an empty message, a null
 * property and a line of -1, then pass on to the four-argument form. After reporting, both
 * four-argument forms also send the exception message followed by the text to
 * GlobalCore.Program.ClientDebuggerMessage at Error level, but only when a program object exists
 * and the exception is not null.
 */
using System;
using EvneNex;
using TalnoVik;
using ValsaRio;


namespace NorsaTec
{
    public class ErrorLogging
    {
        private static DateTime _dtLast = DateTime.Now;

        public static void LogException(string strMessage, Exception ex, ITProperty prop, int iLine)
        {
            if (ex != null)
            {
                string strException = " : " + ex.Message;
            }

            // Reporting runs even when ex is null; only the debugger message needs a non-null
            // exception.
            ReportErrors.ErrorReport(strMessage, ex);
            if (GlobalCore.Program != null && ex != null)
                GlobalCore.Program.ClientDebuggerMessage(ex.Message + " " + strMessage, prop, iLine, TalnoVikDebug.OutputLogLevel.Error);
        }

        public static void LogException(string strMessage, Exception ex)
        {
            LogException(strMessage, ex, null, -1);
        }

        public static void LogException(Exception ex)
        {
            LogException("", ex);
        }

        public static void LogExceptionToFileOnly(string strMessage, Exception ex)
        {           
            LogExceptionToFileOnly(strMessage, ex, null);
        }

        public static void LogExceptionToFileOnly(string strMessage, Exception ex, ITProperty prop)
        {
            LogExceptionToFileOnly(strMessage, ex, prop, -1);
        }

        public static void LogExceptionToFileOnly(string strMessage, Exception ex, ITProperty prop, int line)
        {
            ReportErrors.ErrorReportToLogFileOnly(strMessage, ex);
            if(GlobalCore.Program != null && ex != null)
                GlobalCore.Program.ClientDebuggerMessage(ex.Message + " " + strMessage, prop, line, TalnoVikDebug.OutputLogLevel.Error);
        }

        public static void LogExceptionToFileOnly(Exception ex)
        {
            LogExceptionToFileOnly("", ex);
        }

        public static void TraceMessage(string strMessage) {          
            TimeSpan ts = DateTime.Now - _dtLast;           
            _dtLast = DateTime.Now;
        }
    }
}
