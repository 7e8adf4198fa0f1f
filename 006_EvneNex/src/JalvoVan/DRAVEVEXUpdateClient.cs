/*
 * Runs a two-call client update exchange. UpdateClient resolves the installer for the device's
 * terminal type from the device list beside the server. It compares versions and, when an update
 * applies, copies the installer into a new GUID-named folder under the upload temp path.
 * UpdateClientComplete later removes that folder once the token is checked. Errors are logged and
 * return UnknownError.
 */
using System;
using System.IO;
using System.Reflection;
using NorsaTec;
using ZalnoLor;

namespace JalvoVan
{
    /// <summary>
    /// Offers a device the client installer for its terminal type (the same files the client
    /// download page serves) when the device runs an older client than this server, or always with
    /// ForceClientUpdate. The installer is copied into a token folder that the device reads with
    /// GetFileBulk; UpdateClientComplete removes the folder.
    /// </summary>
    public class DRAVEVEXUpdateClient
    {
        private ServerConfiguration _ServerConfig;
        /// <summary>
        /// Read once in the constructor; both calls build token folders under this root.
        /// </summary>
        private string _TokenRootDirectory = "";

        public class UpdateClientRequest
        {
            public int TerminalType;
        }

        public class UpdateClientResponse
        {
            public string ResponseFileName;
            public string ResponseToken;
        }

        public class UpdateClientCompleteRequest
        {
            public string RequestToken;
        }

        public class UpdateClientCompleteResponse
        {
            public string ResponseToken;
        }

        public enum UpdateClientReturnCodes
        {
            UnknownError = 0,
            NoUpdateNeeded = 1,
            UpdateReady = 2,
            DeviceNotAuthenticated = 20,
            DeviceNotLicensed = 21,
            DemoLimitReached = 22,
            CommunicationsVersion = 23
        }

        public enum UpdateClientCompleteReturnCodes
        {
            UnknownError = 0,
            Success = 1,
            DeviceNotAuthenticated = 20,
            DeviceNotLicensed = 21,
            DemoLimitReached = 22
        }

        public DRAVEVEXUpdateClient(ServerConfiguration ServerConfig)
        {
            _ServerConfig = ServerConfig;
            _TokenRootDirectory = _ServerConfig.GetTempUploadPath();
        }

        public UpdateClientReturnCodes UpdateClient(DeviceAuthentication Authentication, UpdateClientRequest Request, out UpdateClientResponse Response)
        {
            UpdateClientReturnCodes rc = UpdateClientReturnCodes.UnknownError;
            Response = new UpdateClientResponse();

            try
            {
                ITDeviceConfigList lstSettings = new ITDeviceConfigList();
                // The device list is read from the folder of the executing server assembly on
                // every request.
                lstSettings.LoadDeviceConfigList(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
                ITDeviceConfig DeviceConfig = lstSettings.GetDeviceFromDeviceType(Request.TerminalType);

                string strInstallFile = "";
                // With no configuration for the terminal type or a blank InstallFile, the path
                // stays "". File.Exists("") is false, so the result is NoUpdateNeeded.
                if (DeviceConfig != null && !string.IsNullOrWhiteSpace(DeviceConfig.InstallFile))
                    strInstallFile = Path.Combine(DeviceConfig.ClientFolder, DeviceConfig.InstallFile);

                Version verClient;
                bool bOlder = Version.TryParse(Authentication.ClientVersion, out verClient) && verClient < Assembly.GetExecutingAssembly().GetName().Version;

                if (File.Exists(strInstallFile) && (bOlder || _ServerConfig.ForceClientUpdate))
                {
                    // Guid.ToString() uses the "D" format, which is exactly what
                    // UpdateClientComplete accepts back.
                    Response.ResponseToken = Guid.NewGuid().ToString();
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.RequestTokenCreated, "Request Token Created: " + Response.ResponseToken);

                    string strTokenFolder = Path.Combine(_TokenRootDirectory, Response.ResponseToken);
                    Directory.CreateDirectory(strTokenFolder);
                    Response.ResponseFileName = Path.GetFileName(strInstallFile);
                    // Each token folder is new, so the copy never meets an existing file of the
                    // same name.
                    File.Copy(strInstallFile, Path.Combine(strTokenFolder, Response.ResponseFileName));
                    // Set only after the copy succeeds. If an earlier step throws, UnknownError is
                    // returned even though Response may already hold the token.
                    rc = UpdateClientReturnCodes.UpdateReady;
                }
                else
                {
                    // Also covers a missing installer file, not only an up-to-date client.
                    rc = UpdateClientReturnCodes.NoUpdateNeeded;
                }
            }
            catch (Exception ex)
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, ex);
            }

            return rc;
        }

        public UpdateClientCompleteReturnCodes UpdateClientComplete(DeviceAuthentication Authentication, UpdateClientCompleteRequest Request, out UpdateClientCompleteResponse Response)
        {
            UpdateClientCompleteReturnCodes rc = UpdateClientCompleteReturnCodes.UnknownError;
            Response = new UpdateClientCompleteResponse();

            try
            {
                Guid guidToken;
                // Only a GUID names a folder under the token root, as in the other Complete calls.
                if (Guid.TryParseExact(Request.RequestToken, "D", out guidToken))
                {
                    string strTokenFolder = Path.Combine(_TokenRootDirectory, Request.RequestToken);
                    // Checking that the folder exists lets a repeated Complete for the same token
                    // still return Success.
                    if (Directory.Exists(strTokenFolder))
                        _ServerConfig.DeleteTokenFolder(strTokenFolder);

                    // The token is echoed back so the device can match the reply to its request.
                    Response.ResponseToken = Request.RequestToken;
                    rc = UpdateClientCompleteReturnCodes.Success;
                }
                else
                {
                    // A token that is not a "D"-format GUID touches no folder and returns
                    // UnknownError.
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.InvalidRequestToken, "Invalid Token");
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
