/*
 * Returns the version of the running server assembly to a device. The method succeeds on every
 * call and reads no configuration, unlike the sibling remote calls.
 */
using System;
using System.Reflection;

namespace JalvoVan
{
    /// <summary>
    /// Tells a device the server's version, the same version the server writes into each log line.
    /// </summary>
    public class DRAVEVEXRemoteGetOmniServerVersion
    {
        private ServerConfiguration _ServerConfig;

        public class RemoteGetOmniServerVersionRequest
        {
            public string ProgramName;
        }

        public class RemoteGetOmniServerVersionResponse
        {
            public string Response;
        }

        public enum RemoteGetOmniServerVersionReturnCodes
        {
            UnknownError = 0,
            Success = 1,
            ServerNotConfiguredForProgram = 11,
            DeviceNotAuthenticated = 20,
            DeviceNotLicensed = 21,
            DemoLimitReached = 22,
            CommunicationsVersion = 23
        }

        public DRAVEVEXRemoteGetOmniServerVersion(ServerConfiguration ServerConfig)
        {
            _ServerConfig = ServerConfig;
        }

        public RemoteGetOmniServerVersionReturnCodes RemoteGetOmniServerVersion(DeviceAuthentication Authentication, RemoteGetOmniServerVersionRequest Request, out RemoteGetOmniServerVersionResponse Response)
        {
            Response = new RemoteGetOmniServerVersionResponse();
            Response.Response = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // No branch returns any code other than Success.
            return RemoteGetOmniServerVersionReturnCodes.Success;
        }
    }
}
