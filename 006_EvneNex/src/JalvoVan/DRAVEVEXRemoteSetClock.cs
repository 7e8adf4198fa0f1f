/*
 * Returns the server's local time to a device. The program name must be configured first. There is
 * no try block here, so an exception from the configuration lookup reaches the caller instead of
 * being logged.
 */
using System;
using ZalnoLor;

namespace JalvoVan
{
    /// <summary>
    /// Gives a device the server's local time as yyyyMMddHHmmss; the device sets its clock from it.
    /// </summary>
    public class DRAVEVEXRemoteSetClock
    {
        private ServerConfiguration _ServerConfig;

        public class RemoteSetClockRequest
        {
            public string ProgramName;
        }

        public class RemoteSetClockResponse
        {
            public string Response;
        }

        public enum RemoteSetClockReturnCodes
        {
            UnknownError = 0,
            Success = 1,
            ServerNotConfiguredForProgram = 11,
            DeviceNotAuthenticated = 20,
            DeviceNotLicensed = 21,
            DemoLimitReached = 22,
            CommunicationsVersion = 23
        }

        public DRAVEVEXRemoteSetClock(ServerConfiguration ServerConfig)
        {
            _ServerConfig = ServerConfig;
        }

        public RemoteSetClockReturnCodes RemoteSetClock(DeviceAuthentication Authentication, RemoteSetClockRequest Request, out RemoteSetClockResponse Response)
        {
            Response = new RemoteSetClockResponse();

            // An empty configured path means this server does not serve the named program, and no
            // time is sent.
            if (_ServerConfig.GetProgramPathFromName(Request.ProgramName).Length == 0)
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ServerNotConfiguredForProgram, "Server not configured for program");
                return RemoteSetClockReturnCodes.ServerNotConfiguredForProgram;
            }

            // The format is fixed at 14 digits with a 24-hour hour field. It carries no time-zone
            // offset, so the device receives the server's local wall-clock time.
            Response.Response = DateTime.Now.ToString("yyyyMMddHHmmss");
            return RemoteSetClockReturnCodes.Success;
        }
    }
}
