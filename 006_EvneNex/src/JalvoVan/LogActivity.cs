using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO;
using NorsaTec;
using ZalnoLor;
using TalnoVik;

namespace JalvoVan
{
    /// <summary>
    /// Static helpers that append comma-separated entries to a daily log file shared between
    /// processes.
    /// </summary>
    public class LogActivity
    {
        #region LogEntry Structure
        /// <summary>
        /// The value is written as field 7 and compared with ServerConfiguration.LogLevel. LogLevel
        /// 1 writes Warning and Error and skips Information.
        /// </summary>
        public enum LogEntryType
        {
            // Field 7
            Information     = 0,                   // Information log entry
            Warning         = 1,                   // Warning log entry
            Error           = 2,                   // Error log entry
        }
        #endregion

        #region LogEntryField Type Order
        /// <summary>
        /// Positions must match the order in which LogEvent writes the fields; changing only one
        /// side shifts every later column.
        /// </summary>
        public enum LogFields
        {
            DateTime        = 0,              // Field 0 in log file; DateTime
            DeviceID        = 1,              // Field 1 in log file; Device ID (int)
            Alias           = 2,              // Field 2 in log file; Device Alias (string)
            TerminalType    = 3,              // Field 3 in log file; Terminal (string)
            ClientVersion   = 4,              // Field 4 in log file; Client version (string)
            ServerVersion   = 5,              // Field 5 in log file; Server version (string)
            ThreadID        = 6,              // Field 6 in log file; Thread ID (int)
            EntryType       = 7,              // Field 7 in log file; Log Entry type (int)
            EntryID         = 8,              // Field 8 in log file; Log entry message ID (int)
            Detail          = 9,              // Field 9 in log file; Log entry detail (string)
        }
        #endregion

        //***********************************************************************
        /// <summary>
        ///   Log a process log event
        /// </summary>
        /// <returns>Function returns no value</returns>
        public static void LogEvent(DeviceAuthentication Authentication
                                    , ServerConfiguration ServerConfig
                                    , LogEntryType EntryType
                                    , Enum EntryID
                                    , string strMessage
                                    )
        {
            // Every failure is swallowed, so logging never throws into the caller. A lost entry
            // leaves no trace.
            try
            {
                // Confirm authentication object is not null
                if (Authentication != null && ServerConfig != null)
                {
                    // Confirm log level is active
                    if (ServerConfig.LogLevel <= (int)EntryType)
                    {
                        // Get file mutex rights
                        Mutex logFileMutex = new Mutex(false, "Global\\ITSNLoggingMutex");
                        // The "Global\\" mutex name spans sessions, so all writers of the same
                        // file take turns. If the mutex isn't acquired within one second, the
                        // entry is dropped, and ReleaseMutex runs only after a successful wait.
                        if (logFileMutex.WaitOne(1000))
                        {
                            // This inner catch keeps ReleaseMutex reachable when the write fails;
                            // without it the mutex would stay held.
                            try
                            {
                                // Determine log entry ID value
                                int iEntryID = 0;

                                // Build log file name
                                DateTime logTime = DateTime.Now;
                                // The name uses the local date, so a new file starts at local
                                // midnight.
                                string logFileName = "ITSN_" + logTime.ToString("yyyyMMdd") + ".log";
                                // Determine path for log files
                                string serverLogPath = ServerConfig.LogFilePath;
                                // Determine if log path is empty
                                if (serverLogPath.Length == 0)
                                {
                                    // Get downloaded file path
                                    serverLogPath = ServerConfig.GetTempLogPath();
                                }

                                // A "~/" path is mapped to a physical folder; other paths pass
                                // through unchanged.
                                string logPath = ServerConfig.ConvertURLPathToPhysicalPath(serverLogPath);
                                string logFullPath = System.IO.Path.Combine(logPath, logFileName);

                                // Confirm logging log path exists
                                try
                                {
                                    // A failure here is ignored. The StreamWriter below then
                                    // fails, and the entry is dropped by the catch.
                                    if (!System.IO.Directory.Exists(logPath))
                                    {
                                        System.IO.Directory.CreateDirectory(logPath);
                                    }
                                }
                                catch
                                {
                                    // Ignore any log file creation errors
                                }

                                // Determine log message ID
                                try
                                {
                                    // This works for any enum. An underlying value outside the
                                    // Int32 range throws and leaves zero.
                                    iEntryID = ((IConvertible)EntryID).ToInt32(null);
                                }
                                catch
                                {
                                    // Ignore any errors, just use zero
                                }

                                // Create new log file entry
                                using (StreamWriter logWriter = new StreamWriter(logFullPath, true))
                                {
                                    // Add log file fields
                                    logWriter.Write(logTime.ToString("yyyy/MM/dd HH:mm:ss.fff"));                           // Record time
                                    // Fields follow LogFields order and are written as they are,
                                    // without quoting.
                                    logWriter.Write(",");
                                    logWriter.Write(Authentication.DeviceID);                                      // Device ID - int
                                    logWriter.Write(",");
                                    logWriter.Write(Authentication.Alias);                                         // Device Alias - string
                                    logWriter.Write(",");
                                    logWriter.Write(Authentication.TerminalType);                                  // Device terminal type
                                    logWriter.Write(",");
                                    logWriter.Write(Authentication.ClientVersion);                                 // client version
                                    logWriter.Write(",");
                                    // The server version comes from the assembly that holds this
                                    // code.
                                    logWriter.Write(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());  // Server version
                                    logWriter.Write(",");
                                    logWriter.Write(System.Threading.Thread.CurrentThread.ManagedThreadId);        // Thread ID
                                    logWriter.Write(",");
                                    // The numeric value of LogEntryType.
                                    logWriter.Write(((int)EntryType).ToString());                                  // Information, warning, error, process
                                    logWriter.Write(",");
                                    logWriter.Write(iEntryID.ToString());                                          // Process ID - int
                                    logWriter.Write(",");
                                    // WriteLine ends the record, so each entry is one line unless
                                    // the message itself contains line breaks.
                                    logWriter.WriteLine(strMessage);                                               // Message
                                }
                            }

                            // Catch any output errors
                            catch
                            {
                                // Ignore all output errors
                            }

                            // Release log file mutex rights
                            logFileMutex.ReleaseMutex();
                        }
                    }
                }
            }

            // Catch any log errors
            catch
            {
                // Ignore any log errors
            }
        }

        //***********************************************************************
        /// <summary>
        ///   Log a process log event, and show it in the debugger of the program the
        ///   configuration was given (the designer's simulator)
        /// </summary>
        public static void LogEvent(DeviceAuthentication Authentication
                                    , ServerConfiguration ServerConfig
                                    , LogEntryType EntryType
                                    , Enum EntryID
                                    , string strMessage
                                    , TalnoVikDebug.OutputLogLevel DebuggerLevel
                                    )
        {
            // The debugger message is sent even when the level filter or the mutex timeout dropped
            // the file entry.
            LogEvent(Authentication, ServerConfig, EntryType, EntryID, strMessage);
            // Without a Program, only the file entry is written.
            if (ServerConfig != null && ServerConfig.Program != null)
            {
                ServerConfig.Program.ClientDebuggerMessage(strMessage, DebuggerLevel);
            }
        }

        //***********************************************************************
        /// <summary>
        ///   Log an exception event
        /// </summary>
        /// <returns>Function returns no value</returns>
        public static void LogEvent(DeviceAuthentication Authentication
                                    , ServerConfiguration ServerConfig
                                    , Exception ex
                                    )
        {
            // Confirm parameters are not null
            if (Authentication != null && ServerConfig != null && ex != null)
            {
                // Checking the level here skips the reflection work below when errors are filtered
                // out. Any failure while formatting means nothing is logged.
                try
                {
                    // Confirm exception log level is active
                    if (ServerConfig.LogLevel <= (int)LogEntryType.Error)
                    {
                        // Create new log entry
                        StringBuilder strLogEntry = new StringBuilder();

                        // Log primary exception message
                        strLogEntry.Append(ex.Message);
                        strLogEntry.Append(";");

                        // Log primary exception stack trace
                        strLogEntry.Append("Stack Trace: ");
                        // Splitting on both '\r' and '\n' leaves empty pieces between the two
                        // characters, which the length check drops. A null StackTrace throws here
                        // and the whole entry is lost.
                        foreach (string line in ex.StackTrace.Split('\n', '\r'))
                        {
                            if (line != null && line.Length > 0)
                            {
                                strLogEntry.Append(line.Trim());
                                strLogEntry.Append(";");
                            }
                        }

                        // Create exclusion filter for some properties
                        System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex(@"^(StackTrace|Source|TargetSite)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                        // Add all exceptions in the inner exception stack
                        for (; ex != null; ex = ex.InnerException)
                        {
                            // Add all exception information, excluding any properties in our exclusion list
                            foreach (var p in ex.GetType().GetProperties())
                            {
                                // The anchored, case-insensitive match excludes only these exact
                                // names. Message and InnerException are still written for every
                                // level of the chain.
                                if (!rgx.Match(p.Name).Success)
                                {
                                    // Get value of requested information
                                    object value = p.GetValue(ex, null);

                                    // Confirm property value not null
                                    if (value != null)
                                    {
                                        // Format property value for log output
                                        int iResult;
                                        // Any value whose text parses as Int32 also gets a hex
                                        // form. For example, HResult -1 is written as "HResult=-1
                                        // (0xFFFFFFFF);", and so is a string property holding
                                        // "42".
                                        if (Int32.TryParse(value.ToString(), out iResult))
                                        {
                                            // Special handling for integers, show Hex values
                                            strLogEntry.AppendFormat("{0}={1} (0x{1:X});", p.Name, iResult);
                                        }
                                        else
                                        {
                                            // Default formatting for everything else
                                            strLogEntry.AppendFormat("{0}={1};", p.Name, value);
                                        }
                                    }
                                }
                            }
                        }

                        // Create assembly list to aid in troubleshooting problems
                        StringBuilder strAssemblies = new StringBuilder();
                        // Add list of assemblies and versions
                        strAssemblies.Append(";" + "Assemblies:" + Environment.NewLine);
                        foreach (var Assembly in AppDomain.CurrentDomain.GetAssemblies())
                        {
                            strAssemblies.AppendFormat("   {0}, {1};", Assembly.GetName().Name, Assembly.GetName().Version.ToString());
                        }

                        // Output error log file entry using log activity object
                        LogActivity.LogEvent(Authentication
                                         , ServerConfig
                                         , LogActivity.LogEntryType.Error
                                         , LogEntryID.LogEntryIDs.ExceptionID
                                         , strLogEntry.ToString()
                                         );
                    }
                }
                catch
                {
                    // Ignore any exceptions, nothing we can do without logging 
                }
            }
        }
    }
}
