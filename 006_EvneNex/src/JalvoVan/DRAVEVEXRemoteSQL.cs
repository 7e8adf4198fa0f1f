/*
 * Runs one scalar query for a device. The program name must be configured; its path then drives
 * decryption of the connection string. The connection is opened, the statement is executed, and
 * both are disposed before Success is set. Any exception is logged and returns UnknownError with
 * an empty Response.
 */
using System;
using NorsaTec;
using ZalnoLor;
using ZalnoLor.DataCore;

namespace JalvoVan
{
    /// <summary>
    /// Runs a device's SQL statement on the server against the given connection string ("[!]"
    /// encrypted strings are decrypted with the program's password) and returns the first column
    /// of the first row, or an empty string when the statement returns no rows.
    /// </summary>
    public class DRAVEVEXRemoteSQL
    {
        private ServerConfiguration _ServerConfig;

        public class RemoteSQLRequest
        {
            public string ConnectionString;
            public string ProgramName;
            public string SQLStatement;
        }

        public class RemoteSQLResponse
        {
            public string Response;
        }

        public enum RemoteSQLReturnCodes
        {
            UnknownError = 0,
            Success = 1,
            ServerNotConfiguredForProgram = 11,
            DeviceNotAuthenticated = 20,
            DeviceNotLicensed = 21,
            DemoLimitReached = 22,
            CommunicationsVersion = 23
        }

        public DRAVEVEXRemoteSQL(ServerConfiguration ServerConfig)
        {
            _ServerConfig = ServerConfig;
        }

        public RemoteSQLReturnCodes RemoteSQL(DeviceAuthentication Authentication, RemoteSQLRequest Request, out RemoteSQLResponse Response)
        {
            // UnknownError stays in place if decryption, opening, execution or disposal throws.
            RemoteSQLReturnCodes rc = RemoteSQLReturnCodes.UnknownError;
            Response = new RemoteSQLResponse();

            try
            {
                string sFullITBXPath = _ServerConfig.GetProgramPathFromName(Request.ProgramName);
                if (sFullITBXPath.Length == 0)
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ServerNotConfiguredForProgram, "Server not configured for program");
                    rc = RemoteSQLReturnCodes.ServerNotConfiguredForProgram;
                }
                else
                {
                    // The program's file path is passed in rather than its name, so decryption
                    // depends on the configured program being found first.
                    string strConnection = ValidationFiles.DecryptDecodeConnectionString(sFullITBXPath, Request.ConnectionString);
                    using (ITConnection IConn = new ITConnection(strConnection))
                    {
                        // The connection must be open before the command runs on it.
                        IConn.Open();
                        using (ITCommand ICmd = new ITCommand(Request.SQLStatement, IConn))
                        {
                            // ExecuteScalar yields only the first column of the first row; any
                            // other rows and columns are discarded.
                            Response.Response = GlobalHelpers.SafeString(ICmd.ExecuteScalar());
                        }
                    }
                    // Set after both using blocks end, so an exception during disposal also leaves
                    // UnknownError.
                    rc = RemoteSQLReturnCodes.Success;
                }
            }
            catch (Exception ex)
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, ex);
            }

            return rc;
        }
    }
}
