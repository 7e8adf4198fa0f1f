/*
 * Answers a device's version query in stages. The named program must be configured and present on
 * disk. Then the file to check is resolved, loaded through the server program cache, and its
 * ITBVersion design value is returned. Each failing stage logs a warning and returns its own code.
 * An exception is logged and returns UnknownError.
 */
using System;
using System.IO;
using ZalnoLor;
using EvneNex;

namespace JalvoVan
{
    /// <summary>
    /// Tells a device the version (ITBVersion) of a program file on the server. ITBFileName is
    /// looked up in the program list first, then beside the calling program.
    /// </summary>
    public class DRAVEVEXRemoteGetITBVersion
    {
        private ServerConfiguration _ServerConfig;

        public class RemoteGetITBVersionRequest
        {
            public string ITBFileName;
            public string ProgramName;
        }

        public class RemoteGetITBVersionResponse
        {
            public string Response;
        }

        public enum RemoteGetITBVersionReturnCodes
        {
            UnknownError = 0,
            Success = 1,
            ProgramNotFound = 10,
            ServerNotConfiguredForProgram = 11,
            UnableToLoadProgram = 12,
            VerCheckNotFound = 13,
            DeviceNotAuthenticated = 20,
            DeviceNotLicensed = 21,
            DemoLimitReached = 22,
            CommunicationsVersion = 23
        }

        public DRAVEVEXRemoteGetITBVersion(ServerConfiguration ServerConfig)
        {
            _ServerConfig = ServerConfig;
        }

        public RemoteGetITBVersionReturnCodes RemoteGetITBVersion(DeviceAuthentication Authentication, RemoteGetITBVersionRequest Request, out RemoteGetITBVersionResponse Response)
        {
            // Starts as UnknownError, so an exception caught below returns this code with an empty
            // Response.
            RemoteGetITBVersionReturnCodes rc = RemoteGetITBVersionReturnCodes.UnknownError;
            // Created before the try, so the out parameter is assigned on every path and callers
            // never see null.
            Response = new RemoteGetITBVersionResponse();

            try
            {
                string sFullITBXPath = _ServerConfig.GetProgramPathFromName(Request.ProgramName);
                // An empty path means the program name is not configured on this server.
                if (sFullITBXPath.Length == 0)
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ServerNotConfiguredForProgram, "Server not configured for program");
                    rc = RemoteGetITBVersionReturnCodes.ServerNotConfiguredForProgram;
                }
                else if (!File.Exists(sFullITBXPath))
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ITBXDoesNotExist, "ITBX does not exist");
                    rc = RemoteGetITBVersionReturnCodes.ProgramNotFound;
                }
                else
                {
                    // Path.GetFileName drops any folder from ITBFileName before either lookup. For
                    // example, with the program at C:\Progs\Main.itbx and an unconfigured
                    // "Sub.itbx", the check path becomes C:\Progs\Sub.itbx.
                    string sCheckPath = _ServerConfig.GetProgramPathFromName(Path.GetFileName(Request.ITBFileName));
                    if (sCheckPath.Length == 0)
                        sCheckPath = Path.Combine(Path.GetDirectoryName(sFullITBXPath), Path.GetFileName(Request.ITBFileName));

                    // The logged path is the resolved check path, not the requesting program's own
                    // path.
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.FullITBXPath, "Full ITBX Path: " + sCheckPath);

                    if (!File.Exists(sCheckPath))
                    {
                        LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ITBXDoesNotExist, "ITBX does not exist");
                        // VerCheckNotFound means the file to check is missing. ProgramNotFound, by
                        // contrast, means the requesting program itself is missing.
                        rc = RemoteGetITBVersionReturnCodes.VerCheckNotFound;
                    }
                    else
                    {
                        ITProgramCore Program = ServerProgramCache.Instance.LoadProgramFromCache(sCheckPath);
                        // A null result from the cache means the file exists but could not be
                        // loaded as a program.
                        if (Program != null)
                        {
                            Response.Response = Program.ITBVersion.DesignValue;
                            rc = RemoteGetITBVersionReturnCodes.Success;
                        }
                        else
                        {
                            LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ITBXNotLoaded, "Unable to load the ITBX");
                            rc = RemoteGetITBVersionReturnCodes.UnableToLoadProgram;
                        }
                    }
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
