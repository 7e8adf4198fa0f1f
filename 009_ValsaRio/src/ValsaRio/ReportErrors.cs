/*
 * Turns an error message and optional exception into a short one-line description plus a longer
 * block of detail, then sends them to whichever outputs GlobalCore enables. Those outputs are a
 * log file next to the executing assembly, a SOAP crash-report web service and a popup window.
 * GetExceptionDescription builds the short line and SetException builds the detail block,
 * including stack trace lines and every exception property along the inner-exception chain. The
 * public entry points swallow all exceptions, so reporting an error never raises a new one to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace ValsaRio
{
    public class ReportErrors
    {
        #region "ReportException"

        /// <summary>
        /// With a null exception the message alone becomes the description and the detail is empty;
        /// otherwise the message goes at the end of the detail. The outputs run in order (log, web
        /// service, popup), and an exception in one skips those after it.
        /// </summary>
        public static void ErrorReport(string strMessage, Exception ex)
        {
            try
            {
                string strDescription = "";
                string strExtraInfo = "";

                if (ex != null)
                {
                    SetException(ex, strMessage, GlobalCore.ErrorReportingGatherMachineName, out strDescription, out strExtraInfo);
                }
                else
                {
                    strDescription = strMessage;
                }

                if (GlobalCore.ErrorReportingWriteLogfile)
                {
                    WriteToLogFile(strDescription, strExtraInfo);
                }

                if (GlobalCore.ErrorReportingSendToFogbugz)
                {
                    SendToBugzScout(strDescription, strExtraInfo);
                }

                if (GlobalCore.ErrorReportingShowPopup)
                {
                    frmErrorMessage.Show(strDescription, "Error", strExtraInfo);
                }
            }
            catch { }
        }

        /// <summary>
        /// Same as ErrorReport, but only the log file output is used, still gated by its GlobalCore
        /// flag.
        /// </summary>
        public static void ErrorReportToLogFileOnly(string strMessage, Exception ex)
        {
            try
            {
                string strDescription = "";
                string strExtraInfo = "";

                if (ex != null)
                {
                    SetException(ex, strMessage, GlobalCore.ErrorReportingGatherMachineName, out strDescription, out strExtraInfo);
                }
                else
                {
                    strDescription = strMessage;
                }

                if (GlobalCore.ErrorReportingWriteLogfile)
                {
                    WriteToLogFile(strDescription, strExtraInfo);
                }
            }
            catch { }
        }

        public static void WriteToLogFile(string strDescription, string strMessage)
        {
            try
            {
                string logPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string progName = Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().Location);
                // The log takes the assembly's file name with a .log extension in the same folder;
                // an assembly ValsaRio.dll gives ValsaRio.log beside it.
                logPath = Path.Combine(logPath, progName + ".log");

                try
                {
                    // make file backup as needed
                    FileInfo fi = new FileInfo(logPath);
                    // Above 1,000,000 bytes the old .bak is deleted and the log renamed to .bak,
                    // so only one backup is kept. When the log does not yet exist, reading Length
                    // throws, and the inner catch lets writing go on and create it.
                    if (fi.Length > 1000000)
                    {
                        string fnbak = Path.ChangeExtension(logPath, ".bak");
                        File.Delete(fnbak);
                        File.Move(logPath, fnbak);
                    }
                }
                catch { }

                // Opened in append mode; each entry is a timestamp line, the description, the
                // detail and a blank line.
                using (var logfile = new StreamWriter(logPath, true))
                {
                    logfile.WriteLine(DateTime.Now.ToString());
                    logfile.WriteLine(strDescription);
                    logfile.WriteLine(strMessage);
                    logfile.WriteLine();
                }
            }
            catch { }
        }

        private static void SendToBugzScout(string strDescription, string strExtraInfo)
        {
            try
            {
                // Endpoint, project and area come from the executable's app settings, with
                // built-in defaults when a key is absent.
                string strHost = GetConfigSetting("BugzScoutURL", "http://www.errorreports.example/errorreporting/errorreporting.asmx");
                string strProject = GetConfigSetting("BugzScoutProject", "PriroVo Bug Reports");
                string strArea = GetConfigSetting("BugzScoutArea", "BugzScout");
                BasicHttpBinding basicHttpBinding = new BasicHttpBinding();
                // Only an https address, matched without regard to case, switches the binding to
                // transport security.
                if (strHost.ToLower().StartsWith("https"))
                {
                    basicHttpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
                }
                // The size limits are raised far above the binding defaults so that a long detail
                // block is not refused for its size.
                basicHttpBinding.MaxBufferSize = 2000000000;
                basicHttpBinding.MaxReceivedMessageSize = 2000000000;
                basicHttpBinding.ReaderQuotas.MaxArrayLength = 2000000000;
                basicHttpBinding.ReaderQuotas.MaxStringContentLength = 2000000000;
                EndpointAddress endpointURL = new EndpointAddress(new Uri(strHost));
                ErrorReporting.ErrorReportingSoapClient reporting = new ErrorReporting.ErrorReportingSoapClient(basicHttpBinding, endpointURL);
                reporting.SubmitCrashReport(strProject, strArea, "", strDescription, strExtraInfo);
            }
            catch { }
        }

        /// <summary>
        /// Opens the configuration file belonging to the executing assembly's path. The default is
        /// returned when the key is absent or the file cannot be opened.
        /// </summary>
        private static string GetConfigSetting(string strKey, string strDefaultValue)
        {
            string strReturn = strDefaultValue;

            try
            {
                var exepath = Assembly.GetExecutingAssembly().Location;
                var config = ConfigurationManager.OpenExeConfiguration(exepath);
                if (config.AppSettings.Settings[strKey] != null)
                {
                    strReturn = config.AppSettings.Settings[strKey].Value;
                }
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
            }

            return strReturn;
        }

        /// <summary>
        /// Capture all the information from the exception
        /// </summary>
        /// <param name="ex">The exception object from which to capture the information</param>
        private static void SetException(Exception ex, string strMessage, bool bMachine, out string strDescription, out string strExtraInfo)
        {
            // Both outputs get values first so they are defined even if the method returns or
            // throws early; after an exception the description may be set while the detail stays
            // empty.
            strDescription = "";
            strExtraInfo = "";

            try
            {
                const string versionFormat = "{0}.{1}.{2}.{3}";

                if (ex == null)
                {
                    return;
                }

                strDescription = GetExceptionDescription(ex, versionFormat);

                //-------------------------------------------
                // write out stack trace and exception info
                //-------------------------------------------

                StringBuilder sbExtra = new StringBuilder();

                if (bMachine)
                {
                    sbExtra.Append("Machine Name: " + Environment.MachineName + Environment.NewLine + Environment.NewLine);
                }

                sbExtra.Append("Stack Trace:" + Environment.NewLine);
                // Splitting on both characters leaves empty strings between each CR and LF pair;
                // the length check drops them.
                string[] strArray = ex.StackTrace.Split(new char[] { '\n', '\r' });
                foreach (string s in strArray)
                {
                    if (s != null && s.Length > 0)
                    {
                        sbExtra.AppendFormat("{0}" + Environment.NewLine, s.Trim());
                    }
                }
                sbExtra.Append(Environment.NewLine);

                // StackTrace is excluded because it was already written above; Source and
                // TargetSite are excluded too.
                Regex ignoreProperties = new Regex("^(StackTrace|Source|TargetSite)$", RegexOptions.IgnoreCase);

                // Each exception in the inner chain contributes its readable properties as
                // Name=Value lines. Values that parse as int also show in hex, so HResult
                // -2147024809 is written as -2147024809 (0x80070057).
                while (ex != null)
                {
                    bool bAtLeastOne = false;
                    foreach (PropertyInfo prop in ex.GetType().GetProperties())
                    {
                        if (!ignoreProperties.Match(prop.Name).Success)
                        {
                            object val = prop.GetValue(ex, null);
                            if (val != null)
                            {
                                int iHex = 0;
                                if (int.TryParse(val.ToString(), out iHex))
                                {
                                    sbExtra.AppendFormat("{0}={1} (0x{1:X})" + Environment.NewLine, prop.Name, iHex);
                                }
                                else
                                {
                                    sbExtra.AppendFormat("{0}={1}" + Environment.NewLine, prop.Name, val);
                                }
                                bAtLeastOne = true;
                            }
                        }
                    }

                    // A blank line separates one exception's lines from the next, only when this
                    // exception wrote at least one line.
                    if(ex.InnerException != null)
                    {
                        if (bAtLeastOne)
                        {
                            sbExtra.Append(Environment.NewLine);
                        }
                    }

                    ex = ex.InnerException;
                }

                //--------------------------------------
                // write assemblies and versions loaded
                //--------------------------------------
                StringBuilder sbAssemblies = new StringBuilder();
                sbAssemblies.Append("Assemblies:" + Environment.NewLine);
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    sbAssemblies.AppendFormat("   {0}, {1}" + Environment.NewLine, a.GetName().Name, a.GetName().Version.ToString());
                }

                // The caller's message comes last, after the stack trace and property lines.
                sbExtra.Append(Environment.NewLine + strMessage + Environment.NewLine);
                strExtraInfo = sbExtra.ToString();
            }
            catch { }

        }

        private static string GetExceptionDescription(Exception ex, string versionFormat) {
            #region Params

            if (ex == null) throw new ArgumentNullException("ex");
            if (versionFormat == null || versionFormat.Length == 0) throw new ArgumentNullException("versionFormat");

            #endregion

            StringBuilder description = new StringBuilder();

            #region Name of Exception

            // Add the exception type name to the description 
            description.Append(ex.GetType().Name);

            #endregion

            #region Append error code property values

            // Only properties named exactly ErrorCode or HResult, in any case, are used. Indexers
            // are skipped, as are values whose ToString only gives back their type name.
            Regex reErrorCode = new Regex(@"^(ErrorCode|HResult)$", RegexOptions.IgnoreCase);
            foreach (PropertyInfo pi in ex.GetType().GetProperties()) {
                if (reErrorCode.Match(pi.Name).Success) {
                    if (pi.CanRead && pi.GetIndexParameters().Length == 0) {
                        object oValue = pi.GetValue(ex, null);
                        if (oValue != null) {
                            string strValue = oValue.ToString();
                            if (strValue != oValue.GetType().FullName) {
                                description.AppendFormat(" {0}={1}", pi.Name, strValue);
                            }
                        }
                    }
                }
            }

            #endregion

            #region ExceptionInfo from first line of StackTrace

            // extract method name from stacktrace using regex
            Regex reWith = new Regex(@"at\s+.+\.(?<methodname>[^)]+)\(.*\)\s+in\s+.+\\(?<filename>[^:\\]+):line\s+(?<linenumber>[0-9]+)", RegexOptions.IgnoreCase);

            bool bFound = false;

            if (ex.StackTrace != null) {
                string[] strArray = ex.StackTrace.Split(new char[] { '\n', '\r' });
                foreach (string s in strArray) {
                    Match m = reWith.Match(s);
                    if (m.Success) {
                        description.AppendFormat(" ({0}:{1}:{2})", m.Groups["filename"].Value, m.Groups["methodname"].Value, m.Groups["linenumber"].Value);
                        bFound = true;
                        break;
                    }
                }
            }

            // if no line information was found, use the first non-system method instead
            if (!bFound)
            {
                // Without line info, the first frame whose full method name does not start with
                // "System." is used whole, giving for example " (Ns.Loader.Open)".
                Regex reWithout = new Regex(@"at\s+(?<methodname>[^(]+)\(.*\)", RegexOptions.IgnoreCase);
                if (ex.StackTrace != null)
                {
                    string[] strArray = ex.StackTrace.Split(new char[] { '\n', '\r' });
                    foreach (string s in strArray)
                    {
                        Match m = reWithout.Match(s);
                        if (m.Success && !m.Groups["methodname"].Value.ToUpper().StartsWith("SYSTEM."))
                        {
                            description.AppendFormat(" ({0})", m.Groups["methodname"].Value);
                            bFound = true;
                            break;
                        }
                    }
                }
            }

            #endregion

            #region Append Version of Entry Assembly

            // The entry assembly can be null when no managed entry point exists, so the version is
            // simply left out then.
            Assembly a0 = System.Reflection.Assembly.GetEntryAssembly();
            if (a0 != null)
            {
                AssemblyName an = a0.GetName();
                if (an != null && an.Version != null)
                {
                    string strVersion = string.Format(versionFormat, an.Version.Major, an.Version.Minor, an.Version.Build, an.Version.Revision);
                    description.AppendFormat(" V{0}", strVersion);
                }
            }

            #endregion

            return description.ToString();
        }

        #endregion
    }
}
