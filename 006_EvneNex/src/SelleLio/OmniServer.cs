using JalvoVan;
using static JalvoVan.DRAVEVEXCollectedData;
using static JalvoVan.DRAVEVEXCreateValidationRemote;
using static JalvoVan.DRAVEVEXCreateValidationRemoteBulk;
using static JalvoVan.DRAVEVEXGetFileBulk;
using static JalvoVan.DRAVEVEXGetProgramList;
using static JalvoVan.ITSNGPSTracking;
using static JalvoVan.DRAVEVEXOmniLoadProgram;
using static JalvoVan.DRAVEVEXOmniServerStatus;
using static JalvoVan.DRAVEVEXPutFileBulk;
using static JalvoVan.DRAVEVEXRemoteGetITBVersion;
using static JalvoVan.DRAVEVEXRemoteGetOmniServerVersion;
using static JalvoVan.DRAVEVEXRemoteScript;
using static JalvoVan.DRAVEVEXRemoteSetClock;
using static JalvoVan.DRAVEVEXRemoteSQL;
using static JalvoVan.DRAVEVEXUpdateClient;
using static JalvoVan.RemoteManagement;
using System;
using System.ServiceModel;

namespace SelleLio
{
    using DeviceAuthentication = JalvoVan.DeviceAuthentication; // not the client's global DeviceAuthentication
    /// <summary>
    /// ServiceBehavior makes WCF create one OmniServer object and let several threads run its
    /// operations at the same time. That is workable here because the class keeps no per-call data
    /// in fields: each operation builds its own ServerConfiguration and handler. Anything added as
    /// an instance field would be shared by every concurrent call, and GlobalStatus.Instance and
    /// ServerCheckRegistration.Instance are likewise reached from many threads at once.
    /// </summary>
    [ServiceContract]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class OmniServer
    {
        #region Private Constants

        /// <summary>
        /// Compared with the client's Authentication.CommunicationsVersion using the string ==
        /// operator, which is ordinal and case-sensitive, so "B" passes while "b", "B " or null all
        /// take the mismatch branch. Operations that open work (and GetProgramList,
        /// OmniServerStatus and every remote-management call) test it; the poll, complete,
        /// GetFileBulk and UpdateClient operations do not, so changing this value only rejects
        /// clients on the gated calls.
        /// </summary>
        private const string _CommunicationsVersion = "B";

        #endregion Private Constants

        #region Services

        /// <summary>
        /// Opens a program load using the full gate that most start operations share, in this
        /// order: authenticate, compare communications version, ask ServerCheckRegistration about
        /// the device and Request.ProgramName, record the connection, then delegate. The first
        /// failing test decides the code: a device that fails authentication and also sends version
        /// "A" gets DeviceNotAuthenticated, because the version is never compared. Nothing here
        /// ties this call to the later poll or complete calls; each of those is gated again on its
        /// own.
        /// </summary>
        [OperationContract]
        public OmniLoadProgramReturnCodes OmniLoadProgram(DeviceAuthentication Authentication, OmniLoadProgramRequest Request, out OmniLoadProgramResponse Response)
        {
            // UnknownError is the value returned when an exception escapes the handler, because
            // the assignment from the handler call never runs in that case, and also for any path
            // that somehow sets no other code.
            OmniLoadProgramReturnCodes ReturnCode = OmniLoadProgramReturnCodes.UnknownError;
            // An out parameter must be assigned before the method returns on every path, including
            // the refusal branches and the catch, so an empty response is created first and is
            // what the client receives whenever the handler is never reached.
            Response = new OmniLoadProgramResponse();
            // A new configuration is built on every call and handed to logging, authentication,
            // the licence check and the handler, so each step of one request sees the same
            // settings while nothing is cached on the shared service object.
            ServerConfiguration Configuration = new ServerConfiguration();
            // The call is logged before authentication, so refused and unauthenticated callers are
            // still recorded; it sits ahead of the try block, so the catch below does not cover
            // anything this logging call throws.
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.OmniLoadProgramCall, "OmniLoadProgram Called");
            try
            {
                // Authentication is the first gate; when it returns false the method sets
                // DeviceNotAuthenticated and skips the version compare, the licence query and the
                // connection update entirely.
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    // The version is compared only after authentication has succeeded, so a
                    // mismatched client learns about the version only once it has proven who it
                    // is.
                    if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                    {
                        // The licence decision is taken per device ID, alias and program name, so
                        // the same device can be allowed for one program and refused for another.
                        ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, Request.ProgramName);
                        // Only Allowed lets the request reach the handler; every other result
                        // becomes a refusal code without touching GlobalStatus.
                        if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                        {
                            // The connection is recorded only after the device is allowed and
                            // before the handler runs, so refused devices never appear in
                            // GlobalStatus while an accepted request is listed even if the handler
                            // then fails.
                            GlobalStatus.Instance.UpdateConnection(Request.ProgramName, Authentication.Alias);

                            DRAVEVEXOmniLoadProgram LP = new DRAVEVEXOmniLoadProgram(Configuration);
                            // The handler fills Response through its own out parameter, replacing
                            // the empty object created at the top, and its return code is passed
                            // to the client as is.
                            ReturnCode = LP.OmniLoadProgram(Authentication, Request, out Response);
                        }
                        else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                        {
                            // A demo limit is reported with its own code so the client can tell it
                            // apart from a device that has no licence at all.
                            ReturnCode = OmniLoadProgramReturnCodes.DemoLimitReached;
                        }
                        else
                        {
                            // Any DeviceAllowedResult other than Allowed or DemoLimitReached,
                            // including values added to that enum later, falls through to
                            // DeviceNotLicensed.
                            ReturnCode = OmniLoadProgramReturnCodes.DeviceNotLicensed;
                        }
                    }
                    else
                    {
                        // The mismatch is the only refusal this method logs itself; authentication
                        // and licence refusals rely on whatever AuthenticateDevice and
                        // IsDeviceAllowed record.
                        LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.DeviceCommunicationsVersion, "Client/Server Communications Version Mismatch");
                        ReturnCode = OmniLoadProgramReturnCodes.CommunicationsVersion;
                    }
                }
                else
                {
                    // Reached when AuthenticateDevice returns false; an exception thrown by it
                    // goes to the catch instead and leaves UnknownError.
                    ReturnCode = OmniLoadProgramReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                // Any exception from authentication, the licence check, the connection update or
                // the handler is logged and swallowed, so the client always gets a return code
                // rather than a fault.
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            // By this point ReturnCode holds the first refusal met, the handler's code, or
            // UnknownError after an exception.
            return ReturnCode;
        }

        /// <summary>
        /// Polls a program load that is in progress. Unlike the start call it skips the version
        /// compare and the connection update, and it identifies the work by Request.UploadToken
        /// instead of a program name.
        /// </summary>
        [OperationContract]
        public OmniLoadProgramPollReadyReturnCodes OmniLoadProgramPollReady(DeviceAuthentication Authentication, OmniLoadProgramPollReadyRequest Request, out OmniLoadProgramPollReadyResponse Response)
        {
            OmniLoadProgramPollReadyReturnCodes ReturnCode = OmniLoadProgramPollReadyReturnCodes.UnknownError;
            Response = new OmniLoadProgramPollReadyResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.OmniLoadProgramPollReadyCall, "OmniLoadProgramPollReady Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    // An empty program name is passed together with the upload token, so the
                    // licence decision here is keyed on device, alias and token rather than on any
                    // program.
                    ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, "", Request.UploadToken);
                    if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                    {
                        // The handler is created afresh for the poll; no handler object survives
                        // from the start call, so anything shared between the two calls must live
                        // outside this class.
                        DRAVEVEXOmniLoadProgram LP = new DRAVEVEXOmniLoadProgram(Configuration);
                        // The handler's code and response go back unchanged, including whatever it
                        // uses to say the load is not ready yet.
                        ReturnCode = LP.OmniLoadProgramPollReady(Authentication, Request, out Response);
                    }
                    else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                    {
                        ReturnCode = OmniLoadProgramPollReadyReturnCodes.DemoLimitReached;
                    }
                    else
                    {
                        ReturnCode = OmniLoadProgramPollReadyReturnCodes.DeviceNotLicensed;
                    }
                }
                else
                {
                    // The poll gives the same authentication refusal as the start call, but a
                    // client with the wrong communications version can still reach the handler
                    // here.
                    ReturnCode = OmniLoadProgramPollReadyReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Finishes a program load and returns only a code, since there is no response object. It
        /// re-checks the licence with Request.ProgramName rather than a token and performs neither
        /// the version compare nor the connection update.
        /// </summary>
        [OperationContract]
        public OmniLoadProgramCompleteReturnCodes OmniLoadProgramComplete(DeviceAuthentication Authentication, OmniLoadProgramCompleteRequest Request)
        {
            OmniLoadProgramCompleteReturnCodes ReturnCode = OmniLoadProgramCompleteReturnCodes.UnknownError;
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.OmniLoadProgramCompleteCall, "OmniLoadProgramComplete Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    // Keyed on the program name, so a device allowed for the program at start time
                    // is judged again here and may be refused if its licence state has changed in
                    // between.
                    ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, Request.ProgramName);
                    if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                    {
                        DRAVEVEXOmniLoadProgram LP = new DRAVEVEXOmniLoadProgram(Configuration);
                        // With no out parameter, the handler's return code is the only result the
                        // client sees.
                        ReturnCode = LP.OmniLoadProgramComplete(Authentication, Request);
                    }
                    else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                    {
                        ReturnCode = OmniLoadProgramCompleteReturnCodes.DemoLimitReached;
                    }
                    else
                    {
                        ReturnCode = OmniLoadProgramCompleteReturnCodes.DeviceNotLicensed;
                    }
                }
                else
                {
                    ReturnCode = OmniLoadProgramCompleteReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Lists programs for the device. It uses the version gate but calls IsDeviceAllowed
        /// without a program name and does not update GlobalStatus, since there is no single
        /// program to record the connection under.
        /// </summary>
        [OperationContract]
        public GetProgramListReturnCodes GetProgramList(DeviceAuthentication Authentication, out GetProgramListResponse Response)
        {
            GetProgramListReturnCodes ReturnCode = GetProgramListReturnCodes.UnknownError;
            Response = new GetProgramListResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.GetProgramListCall, "GetProgramList Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    // The version check precedes the licence check, so an authenticated client on
                    // the wrong version gets CommunicationsVersion even if it is unlicensed.
                    if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                    {
                        // The shorter overload leaves out both the program name and any token, so
                        // the decision here depends on device ID and alias alone.
                        ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias);
                        if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                        {
                            DRAVEVEXGetProgramList GPL = new DRAVEVEXGetProgramList(Configuration);
                            // The handler both chooses the code and builds the list returned
                            // through Response.
                            ReturnCode = GPL.GetProgramList(Authentication, out Response);
                        }
                        else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                        {
                            ReturnCode = GetProgramListReturnCodes.DemoLimitReached;
                        }
                        else
                        {
                            ReturnCode = GetProgramListReturnCodes.DeviceNotLicensed;
                        }
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.DeviceCommunicationsVersion, "Client/Server Communications Version Mismatch");
                        ReturnCode = GetProgramListReturnCodes.CommunicationsVersion;
                    }
                }
                else
                {
                    ReturnCode = GetProgramListReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Fetches files for a program. It checks the licence against Request.ProgramName but skips
        /// the version compare and the connection update, so it is gated like a complete call
        /// rather than like PutFileBulk.
        /// </summary>
        [OperationContract]
        public GetFileBulkReturnCodes GetFileBulk(DeviceAuthentication Authentication, GetFileBulkRequest Request, out GetFileBulkResponse Response)
        {
            GetFileBulkReturnCodes ReturnCode = GetFileBulkReturnCodes.UnknownError;
            Response = new GetFileBulkResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.GetFileBulkCall, "GetFileBulk Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    // Program-specific licensing applies: a device refused for Request.ProgramName
                    // gets DeviceNotLicensed or DemoLimitReached and no files.
                    ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, Request.ProgramName);
                    if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                    {
                        DRAVEVEXGetFileBulk GFB = new DRAVEVEXGetFileBulk(Configuration);
                        // The handler populates Response with the files; on any refusal the client
                        // receives the empty response created at the top.
                        ReturnCode = GFB.GetFileBulk(Authentication, Request, out Response);
                    }
                    else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                    {
                        ReturnCode = GetFileBulkReturnCodes.DemoLimitReached;
                    }
                    else
                    {
                        ReturnCode = GetFileBulkReturnCodes.DeviceNotLicensed;
                    }
                }
                else
                {
                    ReturnCode = GetFileBulkReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Starts a remote script with the full start gate: authentication, version, program-level
        /// licence, connection record, then the script handler.
        /// </summary>
        [OperationContract]
        public RemoteScriptReturnCodes RemoteScript(DeviceAuthentication Authentication, RemoteScriptRequest Request, out RemoteScriptResponse Response)
        {
            RemoteScriptReturnCodes ReturnCode = RemoteScriptReturnCodes.UnknownError;
            Response = new RemoteScriptResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.RemoteScriptCall, "RemoteScript Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                    {
                        // The licence check uses Request.ProgramName, the same key later passed to
                        // UpdateConnection, so both steps refer to the same program.
                        ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, Request.ProgramName);
                        if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                        {
                            GlobalStatus.Instance.UpdateConnection(Request.ProgramName, Authentication.Alias);

                            DRAVEVEXRemoteScript RS = new DRAVEVEXRemoteScript(Configuration);
                            // The handler decides the script outcome; this method adds nothing to
                            // Response.
                            ReturnCode = RS.RemoteScript(Authentication, Request, out Response);
                        }
                        else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                        {
                            ReturnCode = RemoteScriptReturnCodes.DemoLimitReached;
                        }
                        else
                        {
                            ReturnCode = RemoteScriptReturnCodes.DeviceNotLicensed;
                        }
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.DeviceCommunicationsVersion, "Client/Server Communications Version Mismatch");
                        ReturnCode = RemoteScriptReturnCodes.CommunicationsVersion;
                    }
                }
                else
                {
                    ReturnCode = RemoteScriptReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Variant of RemoteScript whose request type carries a file. It shares
        /// RemoteScriptReturnCodes and RemoteScriptResponse with RemoteScript, so clients read the
        /// result in the same way, and it goes through the identical gate before reaching
        /// DRAVEVEXRemoteScript.RemoteScriptFile.
        /// </summary>
        [OperationContract]
        public RemoteScriptReturnCodes RemoteScriptFile(DeviceAuthentication Authentication, RemoteScriptFileRequest Request, out RemoteScriptResponse Response)
        {
            RemoteScriptReturnCodes ReturnCode = RemoteScriptReturnCodes.UnknownError;
            Response = new RemoteScriptResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.RemoteScriptFileCall, "RemoteScriptFile Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                    {
                        ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, Request.ProgramName);
                        if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                        {
                            // As in RemoteScript, the connection is recorded under the request's
                            // program name before the file-based script runs.
                            GlobalStatus.Instance.UpdateConnection(Request.ProgramName, Authentication.Alias);

                            DRAVEVEXRemoteScript RS = new DRAVEVEXRemoteScript(Configuration);
                            // The same handler class serves all script variants; only the method
                            // called on it differs.
                            ReturnCode = RS.RemoteScriptFile(Authentication, Request, out Response);
                        }
                        else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                        {
                            ReturnCode = RemoteScriptReturnCodes.DemoLimitReached;
                        }
                        else
                        {
                            ReturnCode = RemoteScriptReturnCodes.DeviceNotLicensed;
                        }
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.DeviceCommunicationsVersion, "Client/Server Communications Version Mismatch");
                        ReturnCode = RemoteScriptReturnCodes.CommunicationsVersion;
                    }
                }
                else
                {
                    ReturnCode = RemoteScriptReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Another script variant, with its own request type, routed to RemoteScriptReturnFile on
        /// the script handler after the same full gate.
        /// </summary>
        [OperationContract]
        public RemoteScriptReturnCodes RemoteScriptReturnFile(DeviceAuthentication Authentication, RemoteScriptReturnFileRequest Request, out RemoteScriptResponse Response)
        {
            RemoteScriptReturnCodes ReturnCode = RemoteScriptReturnCodes.UnknownError;
            Response = new RemoteScriptResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.RemoteScriptReturnFileCall, "RemoteScriptReturnFile Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                    {
                        ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, Request.ProgramName);
                        if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                        {
                            // The connection record and the licence check both use
                            // Request.ProgramName from this request type.
                            GlobalStatus.Instance.UpdateConnection(Request.ProgramName, Authentication.Alias);

                            DRAVEVEXRemoteScript RS = new DRAVEVEXRemoteScript(Configuration);
                            // Response carries whatever the handler returns for this variant, in
                            // the shared script response type.
                            ReturnCode = RS.RemoteScriptReturnFile(Authentication, Request, out Response);
                        }
                        else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                        {
                            ReturnCode = RemoteScriptReturnCodes.DemoLimitReached;
                        }
                        else
                        {
                            ReturnCode = RemoteScriptReturnCodes.DeviceNotLicensed;
                        }
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.DeviceCommunicationsVersion, "Client/Server Communications Version Mismatch");
                        ReturnCode = RemoteScriptReturnCodes.CommunicationsVersion;
                    }
                }
                else
                {
                    ReturnCode = RemoteScriptReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Script-family operation whose request type describes an assembly call. It returns the
        /// shared script codes and response and passes the full start gate before
        /// DRAVEVEXRemoteScript.RemoteAssemblyCall runs.
        /// </summary>
        [OperationContract]
        public RemoteScriptReturnCodes RemoteAssemblyCall(DeviceAuthentication Authentication, RemoteAssemblyCallRequest Request, out RemoteScriptResponse Response)
        {
            RemoteScriptReturnCodes ReturnCode = RemoteScriptReturnCodes.UnknownError;
            Response = new RemoteScriptResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.RemoteScriptCall, "RemoteScript Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                    {
                        ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, Request.ProgramName);
                        if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                        {
                            // Recorded in GlobalStatus under the program name exactly as the other
                            // script starts are.
                            GlobalStatus.Instance.UpdateConnection(Request.ProgramName, Authentication.Alias);

                            DRAVEVEXRemoteScript RS = new DRAVEVEXRemoteScript(Configuration);
                            // The assembly call is handled entirely by the script handler; this
                            // method only maps gate failures to codes.
                            ReturnCode = RS.RemoteAssemblyCall(Authentication, Request, out Response);
                        }
                        else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                        {
                            ReturnCode = RemoteScriptReturnCodes.DemoLimitReached;
                        }
                        else
                        {
                            ReturnCode = RemoteScriptReturnCodes.DeviceNotLicensed;
                        }
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.DeviceCommunicationsVersion, "Client/Server Communications Version Mismatch");
                        ReturnCode = RemoteScriptReturnCodes.CommunicationsVersion;
                    }
                }
                else
                {
                    ReturnCode = RemoteScriptReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Polls a script request that is in progress, identified by Request.RequestToken. It has
        /// no version compare and no connection update, matching the other poll operations.
        /// </summary>
        [OperationContract]
        public RemoteScriptPollReadyReturnCodes RemoteScriptPollReady(DeviceAuthentication Authentication, RemoteScriptPollReadyRequest Request, out RemoteScriptPollReadyResponse Response)
        {
            RemoteScriptPollReadyReturnCodes ReturnCode = RemoteScriptPollReadyReturnCodes.UnknownError;
            Response = new RemoteScriptPollReadyResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.RemoteAssemblyCall, "RemoteAssembly Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    // Empty program name plus the request token: the licence decision is tied to
                    // the token, not to a program.
                    ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, "", Request.RequestToken);
                    if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                    {
                        DRAVEVEXRemoteScript RS = new DRAVEVEXRemoteScript(Configuration);
                        // The handler fills the poll response; this poll type has its own
                        // return-code enum separate from the script start codes.
                        ReturnCode = RS.RemoteScriptPollReady(Authentication, Request, out Response);
                    }
                    else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                    {
                        ReturnCode = RemoteScriptPollReadyReturnCodes.DemoLimitReached;
                    }
                    else
                    {
                        ReturnCode = RemoteScriptPollReadyReturnCodes.DeviceNotLicensed;
                    }
                }
                else
                {
                    ReturnCode = RemoteScriptPollReadyReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Finishes a script request using Request.ResponseToken and returns only a code.
        /// </summary>
        [OperationContract]
        public RemoteScriptCompleteReturnCodes RemoteScriptComplete(DeviceAuthentication Authentication, RemoteScriptCompleteRequest Request)
        {
            RemoteScriptCompleteReturnCodes ReturnCode = RemoteScriptCompleteReturnCodes.UnknownError;
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.RemoteScriptCompleteCall, "RemoteScriptComplete Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    // The complete call passes the response token where the poll passed the
                    // request token, so each stage is checked against the token it carries.
                    ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, "", Request.ResponseToken);
                    if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                    {
                        DRAVEVEXRemoteScript RS = new DRAVEVEXRemoteScript(Configuration);
                        // With no response object, the handler's code is the whole answer to the
                        // client.
                        ReturnCode = RS.RemoteScriptComplete(Authentication, Request);
                    }
                    else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                    {
                        ReturnCode = RemoteScriptCompleteReturnCodes.DemoLimitReached;
                    }
                    else
                    {
                        ReturnCode = RemoteScriptCompleteReturnCodes.DeviceNotLicensed;
                    }
                }
                else
                {
                    ReturnCode = RemoteScriptCompleteReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Starts a remote validation through the full start gate keyed on Request.ProgramName,
        /// then delegates to DRAVEVEXCreateValidationRemote.
        /// </summary>
        [OperationContract]
        public CreateValidationRemoteReturnCodes CreateValidationRemote(DeviceAuthentication Authentication, CreateValidationRemoteRequest Request, out CreateValidationRemoteResponse Response)
        {
            CreateValidationRemoteReturnCodes ReturnCode = CreateValidationRemoteReturnCodes.UnknownError;
            Response = new CreateValidationRemoteResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.CreateValidationRemoteCall, "CreateValidationRemote Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                    {
                        ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, Request.ProgramName);
                        if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                        {
                            // The program is recorded as connected only once the device is allowed
                            // for it.
                            GlobalStatus.Instance.UpdateConnection(Request.ProgramName, Authentication.Alias);

                            DRAVEVEXCreateValidationRemote CVR = new DRAVEVEXCreateValidationRemote(Configuration);
                            // The handler owns the validation result and fills Response.
                            ReturnCode = CVR.CreateValidationRemote(Authentication, Request, out Response);
                        }
                        else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                        {
                            ReturnCode = CreateValidationRemoteReturnCodes.DemoLimitReached;
                        }
                        else
                        {
                            ReturnCode = CreateValidationRemoteReturnCodes.DeviceNotLicensed;
                        }
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.DeviceCommunicationsVersion, "Client/Server Communications Version Mismatch");
                        ReturnCode = CreateValidationRemoteReturnCodes.CommunicationsVersion;
                    }
                }
                else
                {
                    ReturnCode = CreateValidationRemoteReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Polls a validation in progress using Request.RequestToken; no version compare and no
        /// connection update.
        /// </summary>
        [OperationContract]
        public CreateValidationRemotePollReadyReturnCodes CreateValidationRemotePollReady(DeviceAuthentication Authentication, CreateValidationRemotePollReadyRequest Request, out CreateValidationRemotePollReadyResponse Response)
        {
            CreateValidationRemotePollReadyReturnCodes ReturnCode = CreateValidationRemotePollReadyReturnCodes.UnknownError;
            Response = new CreateValidationRemotePollReadyResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.CreateValidationRemotePollReadyCall, "CreateValidationRemotePollReady Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    // As in the other polls, the program name is empty and the token identifies
                    // the work for the licence decision.
                    ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, "", Request.RequestToken);
                    if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                    {
                        DRAVEVEXCreateValidationRemote CVR = new DRAVEVEXCreateValidationRemote(Configuration);
                        // Returns the handler's poll code and response without change.
                        ReturnCode = CVR.CreateValidationRemotePollReady(Authentication, Request, out Response);
                    }
                    else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                    {
                        ReturnCode = CreateValidationRemotePollReadyReturnCodes.DemoLimitReached;
                    }
                    else
                    {
                        ReturnCode = CreateValidationRemotePollReadyReturnCodes.DeviceNotLicensed;
                    }
                }
                else
                {
                    ReturnCode = CreateValidationRemotePollReadyReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Finishes a validation using Request.ResponseToken and returns only a code.
        /// </summary>
        [OperationContract]
        public CreateValidationRemoteCompleteReturnCodes CreateValidationRemoteComplete(DeviceAuthentication Authentication, CreateValidationRemoteCompleteRequest Request)
        {
            CreateValidationRemoteCompleteReturnCodes ReturnCode = CreateValidationRemoteCompleteReturnCodes.UnknownError;
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.CreateValidationRemoteCompleteCall, "CreateValidationRemoteComplete Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    // Licence decision keyed on the response token, as for the other complete
                    // calls that carry one.
                    ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, "", Request.ResponseToken);
                    if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                    {
                        DRAVEVEXCreateValidationRemote CVR = new DRAVEVEXCreateValidationRemote(Configuration);
                        // The validation handler decides the final code.
                        ReturnCode = CVR.CreateValidationRemoteComplete(Authentication, Request);
                    }
                    else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                    {
                        ReturnCode = CreateValidationRemoteCompleteReturnCodes.DemoLimitReached;
                    }
                    else
                    {
                        ReturnCode = CreateValidationRemoteCompleteReturnCodes.DeviceNotLicensed;
                    }
                }
                else
                {
                    ReturnCode = CreateValidationRemoteCompleteReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Uploads several files at once. The program for licensing and the connection record is
        /// taken from the first file in Request.Files; the rest of the full start gate applies
        /// unchanged.
        /// </summary>
        [OperationContract]
        public PutFileBulkReturnCodes PutFileBulk(DeviceAuthentication Authentication, PutFileBulkRequest Request)
        {
            PutFileBulkReturnCodes ReturnCode = PutFileBulkReturnCodes.UnknownError;
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.PutFileBulkCall, "PutFileBulk Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                    {
                        // Starts empty so a request with no files still has a program name to pass
                        // on.
                        string ProgramName = "";
                        // With two files for programs "P1" and "P2", only "P1" is checked and
                        // recorded; with zero files the licence check and UpdateConnection receive
                        // "". A null Files array throws here, is logged by the catch, and the
                        // client gets UnknownError.
                        if (Request.Files.Length > 0)
                        {
                            ProgramName = Request.Files[0].ProgramName;
                        }
                        // The derived name replaces Request.ProgramName, which this request type
                        // does not supply at the top level.
                        ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, ProgramName);
                        if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                        {
                            // The connection is recorded under the same derived name used for the
                            // licence check.
                            GlobalStatus.Instance.UpdateConnection(ProgramName, Authentication.Alias);

                            DRAVEVEXPutFileBulk PFB = new DRAVEVEXPutFileBulk(Configuration);
                            // The upload handler returns only a code; the files of every program
                            // in the request go to it, not only those of the first.
                            ReturnCode = PFB.PutFileBulk(Authentication, Request);
                        }
                        else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                        {
                            ReturnCode = PutFileBulkReturnCodes.DemoLimitReached;
                        }
                        else
                        {
                            ReturnCode = PutFileBulkReturnCodes.DeviceNotLicensed;
                        }
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.DeviceCommunicationsVersion, "Client/Server Communications Version Mismatch");
                        ReturnCode = PutFileBulkReturnCodes.CommunicationsVersion;
                    }
                }
                else
                {
                    ReturnCode = PutFileBulkReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Begins a collected-data transfer with the full start gate keyed on Request.ProgramName,
        /// then delegates to DRAVEVEXCollectedData.
        /// </summary>
        [OperationContract]
        public CollectedDataStartReturnCodes CollectedDataStart(DeviceAuthentication Authentication, CollectedDataStartRequest Request, out CollectedDataStartResponse Response)
        {
            CollectedDataStartReturnCodes ReturnCode = CollectedDataStartReturnCodes.UnknownError;
            Response = new CollectedDataStartResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.CollectedDataStartCall, "CollectedDataStart Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                    {
                        ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, Request.ProgramName);
                        if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                        {
                            // The program is marked connected before the handler starts the
                            // transfer.
                            GlobalStatus.Instance.UpdateConnection(Request.ProgramName, Authentication.Alias);

                            DRAVEVEXCollectedData CD = new DRAVEVEXCollectedData(Configuration);
                            // The handler's start code and response are returned as given.
                            ReturnCode = CD.CollectedDataStart(Authentication, Request, out Response);
                        }
                        else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                        {
                            ReturnCode = CollectedDataStartReturnCodes.DemoLimitReached;
                        }
                        else
                        {
                            ReturnCode = CollectedDataStartReturnCodes.DeviceNotLicensed;
                        }
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.DeviceCommunicationsVersion, "Client/Server Communications Version Mismatch");
                        ReturnCode = CollectedDataStartReturnCodes.CommunicationsVersion;
                    }
                }
                else
                {
                    ReturnCode = CollectedDataStartReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Finishes a collected-data transfer. It re-checks the licence with Request.ProgramName
        /// but does not compare versions or update GlobalStatus.
        /// </summary>
        [OperationContract]
        public CollectedDataCompleteReturnCodes CollectedDataComplete(DeviceAuthentication Authentication, CollectedDataCompleteRequest Request)
        {
            CollectedDataCompleteReturnCodes ReturnCode = CollectedDataCompleteReturnCodes.UnknownError;
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.CollectedDataCompleteCall, "CollectedDataComplete Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    // Keyed on the program name rather than a token, unlike most complete calls.
                    ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, Request.ProgramName);
                    if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                    {
                        DRAVEVEXCollectedData CD = new DRAVEVEXCollectedData(Configuration);
                        // Returns only the handler's code.
                        ReturnCode = CD.CollectedDataComplete(Authentication, Request);
                    }
                    else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                    {
                        ReturnCode = CollectedDataCompleteReturnCodes.DemoLimitReached;
                    }
                    else
                    {
                        ReturnCode = CollectedDataCompleteReturnCodes.DeviceNotLicensed;
                    }
                }
                else
                {
                    ReturnCode = CollectedDataCompleteReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Polls processing of collected data by Request.RequestToken. Unlike the other polls it
        /// has no out response, so the return code is the only information the client gets.
        /// </summary>
        [OperationContract]
        public CollectedDataProcessPollReadyReturnCodes CollectedDataProcessPollReady(DeviceAuthentication Authentication, CollectedDataProcessPollReadyRequest Request)
        {
            CollectedDataProcessPollReadyReturnCodes ReturnCode = CollectedDataProcessPollReadyReturnCodes.UnknownError;
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.CollectedDataPollReadyCall, "CollectedDataPollReady Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    // Empty program name plus request token, matching the other poll operations.
                    ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, "", Request.RequestToken);
                    if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                    {
                        DRAVEVEXCollectedData CD = new DRAVEVEXCollectedData(Configuration);
                        // The handler's code alone tells the client the processing state.
                        ReturnCode = CD.CollectedDataProcessPollReady(Authentication, Request);
                    }
                    else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                    {
                        ReturnCode = CollectedDataProcessPollReadyReturnCodes.DemoLimitReached;
                    }
                    else
                    {
                        ReturnCode = CollectedDataProcessPollReadyReturnCodes.DeviceNotLicensed;
                    }
                }
                else
                {
                    ReturnCode = CollectedDataProcessPollReadyReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Bulk form of CreateValidationRemote. Like PutFileBulk it takes the program from the
        /// first entry in Request.Files and then runs the full start gate before delegating to
        /// DRAVEVEXCreateValidationRemoteBulk.
        /// </summary>
        [OperationContract]
        public CreateValidationRemoteBulkReturnCodes CreateValidationRemoteBulk(DeviceAuthentication Authentication, CreateValidationRemoteBulkRequest Request, out DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkResponse Response)
        {
            CreateValidationRemoteBulkReturnCodes ReturnCode = CreateValidationRemoteBulkReturnCodes.UnknownError;
            Response = new DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.CreateValidationRemoteBulkCall, "CreateValidationRemoteBulk Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                    {
                        // Empty by default, so a request without files is checked and recorded
                        // under "".
                        string ProgramName = "";
                        // Only Files[0] is consulted; a request whose files span several programs
                        // is licensed and recorded against the first of them.
                        if (Request.Files.Length > 0)
                        {
                            ProgramName = Request.Files[0].ProgramName;
                        }
                        ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, ProgramName);
                        if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                        {
                            // Uses the derived program name, consistent with the licence check
                            // above.
                            GlobalStatus.Instance.UpdateConnection(ProgramName, Authentication.Alias);

                            DRAVEVEXCreateValidationRemoteBulk CVRB = new DRAVEVEXCreateValidationRemoteBulk(Configuration);
                            // The bulk handler receives the whole request and fills Response.
                            ReturnCode = CVRB.CreateValidationRemoteBulk(Authentication, Request, out Response);
                        }
                        else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                        {
                            ReturnCode = CreateValidationRemoteBulkReturnCodes.DemoLimitReached;
                        }
                        else
                        {
                            ReturnCode = CreateValidationRemoteBulkReturnCodes.DeviceNotLicensed;
                        }
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.DeviceCommunicationsVersion, "Client/Server Communications Version Mismatch");
                        ReturnCode = CreateValidationRemoteBulkReturnCodes.CommunicationsVersion;
                    }
                }
                else
                {
                    ReturnCode = CreateValidationRemoteBulkReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Polls a bulk validation by Request.RequestToken without the version compare or a
        /// connection update.
        /// </summary>
        [OperationContract]
        public CreateValidationRemoteBulkPollReadyReturnCodes CreateValidationRemoteBulkPollReady(DeviceAuthentication Authentication, CreateValidationRemoteBulkPollReadyRequest Request, out CreateValidationRemoteBulkPollReadyResponse Response)
        {
            CreateValidationRemoteBulkPollReadyReturnCodes ReturnCode = CreateValidationRemoteBulkPollReadyReturnCodes.UnknownError;
            Response = new CreateValidationRemoteBulkPollReadyResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.CreateValidationRemoteBulkPollReadyCall, "CreateValidationRemoteBulkPollReady Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    // The token rather than any program name keys the licence decision.
                    ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, "", Request.RequestToken);
                    if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                    {
                        DRAVEVEXCreateValidationRemoteBulk CVRB = new DRAVEVEXCreateValidationRemoteBulk(Configuration);
                        // Returns the handler's poll code and response unchanged.
                        ReturnCode = CVRB.CreateValidationRemoteBulkPollReady(Authentication, Request, out Response);
                    }
                    else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                    {
                        ReturnCode = CreateValidationRemoteBulkPollReadyReturnCodes.DemoLimitReached;
                    }
                    else
                    {
                        ReturnCode = CreateValidationRemoteBulkPollReadyReturnCodes.DeviceNotLicensed;
                    }
                }
                else
                {
                    ReturnCode = CreateValidationRemoteBulkPollReadyReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Finishes a bulk validation using Request.ResponseToken and returns only a code.
        /// </summary>
        [OperationContract]
        public CreateValidationRemoteBulkCompleteReturnCodes CreateValidationRemoteBulkComplete(DeviceAuthentication Authentication, CreateValidationRemoteBulkCompleteRequest Request)
        {
            CreateValidationRemoteBulkCompleteReturnCodes ReturnCode = CreateValidationRemoteBulkCompleteReturnCodes.UnknownError;
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.CreateValidationRemoteBulkCompleteCall, "CreateValidationRemoteBulkComplete Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    // Same token-keyed licence check as the other complete calls.
                    ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, "", Request.ResponseToken);
                    if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                    {
                        DRAVEVEXCreateValidationRemoteBulk CVRB = new DRAVEVEXCreateValidationRemoteBulk(Configuration);
                        // The bulk handler decides the final code.
                        ReturnCode = CVRB.CreateValidationRemoteBulkComplete(Authentication, Request);
                    }
                    else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                    {
                        ReturnCode = CreateValidationRemoteBulkCompleteReturnCodes.DemoLimitReached;
                    }
                    else
                    {
                        ReturnCode = CreateValidationRemoteBulkCompleteReturnCodes.DeviceNotLicensed;
                    }
                }
                else
                {
                    ReturnCode = CreateValidationRemoteBulkCompleteReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Reports a version value through the full start gate keyed on Request.ProgramName. Even
        /// this read-only query records the connection in GlobalStatus.
        /// </summary>
        [OperationContract]
        public RemoteGetITBVersionReturnCodes RemoteGetITBVersion(DeviceAuthentication Authentication, RemoteGetITBVersionRequest Request, out RemoteGetITBVersionResponse Response)
        {
            RemoteGetITBVersionReturnCodes ReturnCode = RemoteGetITBVersionReturnCodes.UnknownError;
            Response = new RemoteGetITBVersionResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.RemoteGetITBVersionCall, "RemoteGetITBVersion Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                    {
                        ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, Request.ProgramName);
                        if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                        {
                            // Recorded before the handler runs, so a version query counts as a
                            // connection for the program.
                            GlobalStatus.Instance.UpdateConnection(Request.ProgramName, Authentication.Alias);

                            DRAVEVEXRemoteGetITBVersion RGITBV = new DRAVEVEXRemoteGetITBVersion(Configuration);
                            // The handler supplies the version in Response.
                            ReturnCode = RGITBV.RemoteGetITBVersion(Authentication, Request, out Response);
                        }
                        else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                        {
                            ReturnCode = RemoteGetITBVersionReturnCodes.DemoLimitReached;
                        }
                        else
                        {
                            ReturnCode = RemoteGetITBVersionReturnCodes.DeviceNotLicensed;
                        }
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.DeviceCommunicationsVersion, "Client/Server Communications Version Mismatch");
                        ReturnCode = RemoteGetITBVersionReturnCodes.CommunicationsVersion;
                    }
                }
                else
                {
                    ReturnCode = RemoteGetITBVersionReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Returns the server's version to the device through the same full start gate; an
        /// unlicensed device cannot read it, and a client with the wrong communications version
        /// gets CommunicationsVersion instead.
        /// </summary>
        [OperationContract]
        public RemoteGetOmniServerVersionReturnCodes RemoteGetOmniServerVersion(DeviceAuthentication Authentication, RemoteGetOmniServerVersionRequest Request, out RemoteGetOmniServerVersionResponse Response)
        {
            RemoteGetOmniServerVersionReturnCodes ReturnCode = RemoteGetOmniServerVersionReturnCodes.UnknownError;
            Response = new RemoteGetOmniServerVersionResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.RemoteGetOmniServerVersionCall, "RemoteGetOmniServerVersion Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                    {
                        ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, Request.ProgramName);
                        if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                        {
                            // The connection is recorded under the program name as for other start
                            // operations.
                            GlobalStatus.Instance.UpdateConnection(Request.ProgramName, Authentication.Alias);

                            DRAVEVEXRemoteGetOmniServerVersion RGOSV = new DRAVEVEXRemoteGetOmniServerVersion(Configuration);
                            // The version text comes from the handler via Response.
                            ReturnCode = RGOSV.RemoteGetOmniServerVersion(Authentication, Request, out Response);
                        }
                        else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                        {
                            ReturnCode = RemoteGetOmniServerVersionReturnCodes.DemoLimitReached;
                        }
                        else
                        {
                            ReturnCode = RemoteGetOmniServerVersionReturnCodes.DeviceNotLicensed;
                        }
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.DeviceCommunicationsVersion, "Client/Server Communications Version Mismatch");
                        ReturnCode = RemoteGetOmniServerVersionReturnCodes.CommunicationsVersion;
                    }
                }
                else
                {
                    ReturnCode = RemoteGetOmniServerVersionReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Passes a clock request to DRAVEVEXRemoteSetClock after the full start gate keyed on
        /// Request.ProgramName.
        /// </summary>
        [OperationContract]
        public RemoteSetClockReturnCodes RemoteSetClock(DeviceAuthentication Authentication, RemoteSetClockRequest Request, out RemoteSetClockResponse Response)
        {
            RemoteSetClockReturnCodes ReturnCode = RemoteSetClockReturnCodes.UnknownError;
            Response = new RemoteSetClockResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.RemoteSetClockCall, "RemoteSetClock Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                    {
                        ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, Request.ProgramName);
                        if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                        {
                            // The program is marked connected before the clock handler runs.
                            GlobalStatus.Instance.UpdateConnection(Request.ProgramName, Authentication.Alias);

                            DRAVEVEXRemoteSetClock RSC = new DRAVEVEXRemoteSetClock(Configuration);
                            // The handler's outcome and response are returned unchanged.
                            ReturnCode = RSC.RemoteSetClock(Authentication, Request, out Response);
                        }
                        else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                        {
                            ReturnCode = RemoteSetClockReturnCodes.DemoLimitReached;
                        }
                        else
                        {
                            ReturnCode = RemoteSetClockReturnCodes.DeviceNotLicensed;
                        }
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.DeviceCommunicationsVersion, "Client/Server Communications Version Mismatch");
                        ReturnCode = RemoteSetClockReturnCodes.CommunicationsVersion;
                    }
                }
                else
                {
                    ReturnCode = RemoteSetClockReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Runs a query for the device. It follows the full start pattern keyed on
        /// Request.ProgramName, and all query handling is in DRAVEVEXRemoteSQL.
        /// </summary>
        [OperationContract]
        public RemoteSQLReturnCodes RemoteSQL(DeviceAuthentication Authentication, RemoteSQLRequest Request, out DRAVEVEXRemoteSQL.RemoteSQLResponse Response)
        {
            RemoteSQLReturnCodes ReturnCode = RemoteSQLReturnCodes.UnknownError;
            Response = new DRAVEVEXRemoteSQL.RemoteSQLResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.RemoteSQLCall, "RemoteSQL Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    // The version compare precedes the licence query, so a mismatched client never
                    // reaches IsDeviceAllowed or the query handler.
                    if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                    {
                        ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, Request.ProgramName);
                        if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                        {
                            // The connection is recorded under the program name before any query
                            // runs.
                            GlobalStatus.Instance.UpdateConnection(Request.ProgramName, Authentication.Alias);

                            DRAVEVEXRemoteSQL RSQL = new DRAVEVEXRemoteSQL(Configuration);
                            // Results come back through the handler's own response type, which
                            // replaces the empty one created above.
                            ReturnCode = RSQL.RemoteSQL(Authentication, Request, out Response);
                        }
                        else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                        {
                            ReturnCode = RemoteSQLReturnCodes.DemoLimitReached;
                        }
                        else
                        {
                            ReturnCode = RemoteSQLReturnCodes.DeviceNotLicensed;
                        }
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.DeviceCommunicationsVersion, "Client/Server Communications Version Mismatch");
                        ReturnCode = RemoteSQLReturnCodes.CommunicationsVersion;
                    }
                }
                else
                {
                    ReturnCode = RemoteSQLReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Starts a client update. It authenticates and checks the licence by device and alias
        /// only, with no program name, no version compare and no connection update, so a client on
        /// any communications version can reach the update handler.
        /// </summary>
        [OperationContract]
        public UpdateClientReturnCodes UpdateClient(DeviceAuthentication Authentication, UpdateClientRequest Request, out UpdateClientResponse Response)
        {
            UpdateClientReturnCodes ReturnCode = UpdateClientReturnCodes.UnknownError;
            Response = new UpdateClientResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.UpdateClientCall, "UpdateClient Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    // Same short overload as GetProgramList: device ID and alias decide the
                    // outcome.
                    ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias);
                    if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                    {
                        DRAVEVEXUpdateClient UC = new DRAVEVEXUpdateClient(Configuration);
                        // The update handler fills Response.
                        ReturnCode = UC.UpdateClient(Authentication, Request, out Response);
                    }
                    else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                    {
                        ReturnCode = UpdateClientReturnCodes.DemoLimitReached;
                    }
                    else
                    {
                        ReturnCode = UpdateClientReturnCodes.DeviceNotLicensed;
                    }
                }
                else
                {
                    ReturnCode = UpdateClientReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Finishes a client update. It uses the same gate as UpdateClient except that
        /// IsDeviceAllowed receives true as its third argument, the only call in this class that
        /// passes true there.
        /// </summary>
        [OperationContract]
        public UpdateClientCompleteReturnCodes UpdateClientComplete(DeviceAuthentication Authentication, UpdateClientCompleteRequest Request, out DRAVEVEXUpdateClient.UpdateClientCompleteResponse Response)
        {
            UpdateClientCompleteReturnCodes ReturnCode = UpdateClientCompleteReturnCodes.UnknownError;
            Response = new DRAVEVEXUpdateClient.UpdateClientCompleteResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.UpdateClientCompleteCall, "UpdateClientComplete Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    // Every other licence check here passes false in this position, so any
                    // behaviour that IsDeviceAllowed ties to this flag applies only to update
                    // completion.
                    ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, true, Authentication.DeviceID, Authentication.Alias);
                    if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                    {
                        DRAVEVEXUpdateClient UC = new DRAVEVEXUpdateClient(Configuration);
                        // The handler's completion code and response go back unchanged.
                        ReturnCode = UC.UpdateClientComplete(Authentication, Request, out Response);
                    }
                    else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                    {
                        ReturnCode = UpdateClientCompleteReturnCodes.DemoLimitReached;
                    }
                    else
                    {
                        ReturnCode = UpdateClientCompleteReturnCodes.DeviceNotLicensed;
                    }
                }
                else
                {
                    ReturnCode = UpdateClientCompleteReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Starts GPS tracking with the full start gate keyed on Request.ProgramName, then
        /// delegates to ITSNGPSTracking.
        /// </summary>
        [OperationContract]
        public GPSTrackingStartReturnCodes GPSTrackingStart(DeviceAuthentication Authentication, GPSTrackingStartRequest Request, out GPSTrackingStartResponse Response)
        {
            GPSTrackingStartReturnCodes ReturnCode = GPSTrackingStartReturnCodes.UnknownError;
            Response = new GPSTrackingStartResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.GPSTrackingStartCall, "GPSTrackingStart Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                    {
                        ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, Request.ProgramName);
                        if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                        {
                            // The connection is recorded for the program before tracking starts.
                            GlobalStatus.Instance.UpdateConnection(Request.ProgramName, Authentication.Alias);

                            ITSNGPSTracking GPST = new ITSNGPSTracking(Configuration);
                            // The tracking handler's code and response are returned as given.
                            ReturnCode = GPST.GPSTrackingStart(Authentication, Request, out Response);
                        }
                        else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                        {
                            ReturnCode = GPSTrackingStartReturnCodes.DemoLimitReached;
                        }
                        else
                        {
                            ReturnCode = GPSTrackingStartReturnCodes.DeviceNotLicensed;
                        }
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.DeviceCommunicationsVersion, "Client/Server Communications Version Mismatch");
                        ReturnCode = GPSTrackingStartReturnCodes.CommunicationsVersion;
                    }
                }
                else
                {
                    ReturnCode = GPSTrackingStartReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Finishes GPS tracking. It re-checks the licence by program name, skips the version
        /// compare and the connection update, and returns only a code.
        /// </summary>
        [OperationContract]
        public GPSTrackingCompleteReturnCodes GPSTrackingComplete(DeviceAuthentication Authentication, GPSTrackingCompleteRequest Request)
        {
            GPSTrackingCompleteReturnCodes ReturnCode = GPSTrackingCompleteReturnCodes.UnknownError;
            ServerConfiguration Configuration = new ServerConfiguration();
            LogActivity.LogEvent(Authentication, Configuration, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.GPSTrackingCompleteCall, "GPSTrackingComplete Called");
            try
            {
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    // Keyed on the program name, as CollectedDataComplete is.
                    ServerCheckRegistration.DeviceAllowedResult DAResult = ServerCheckRegistration.Instance.IsDeviceAllowed(Authentication, Configuration, false, Authentication.DeviceID, Authentication.Alias, Request.ProgramName);
                    if (DAResult == ServerCheckRegistration.DeviceAllowedResult.Allowed)
                    {
                        ITSNGPSTracking GPST = new ITSNGPSTracking(Configuration);
                        // The handler's code is the whole reply.
                        ReturnCode = GPST.GPSTrackingComplete(Authentication, Request);
                    }
                    else if (DAResult == ServerCheckRegistration.DeviceAllowedResult.DemoLimitReached)
                    {
                        ReturnCode = GPSTrackingCompleteReturnCodes.DemoLimitReached;
                    }
                    else
                    {
                        ReturnCode = GPSTrackingCompleteReturnCodes.DeviceNotLicensed;
                    }
                }
                else
                {
                    ReturnCode = GPSTrackingCompleteReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, Configuration, Ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Reports server status with a reduced gate: authentication and version only. There is no
        /// licence check, no connection record and no call log, so any authenticated device on the
        /// matching version can query status.
        /// </summary>
        [OperationContract]
        public OmniServerStatusReturnCodes OmniServerStatus(DeviceAuthentication Authentication, OmniServerStatusRequest Request, out DRAVEVEXOmniServerStatus.OmniServerStatusResponse Response)
        {
            OmniServerStatusReturnCodes ReturnCode = OmniServerStatusReturnCodes.UnknownError;
            Response = new DRAVEVEXOmniServerStatus.OmniServerStatusResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            try
            {
                // A failed authentication gives DeviceNotAuthenticated before the version is
                // looked at.
                if (Authentication.AuthenticateDevice(Configuration))
                {
                    if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                    {
                        DRAVEVEXOmniServerStatus OSS = new DRAVEVEXOmniServerStatus(Configuration);
                        // The status handler fills Response, which is declared with the handler's
                        // own nested response type.
                        ReturnCode = OSS.OmniServerStatus(Authentication, Request, out Response);
                    }
                    else
                    {
                        // Unlike the device operations, a mismatch here returns the code without
                        // writing a log entry.
                        ReturnCode = OmniServerStatusReturnCodes.CommunicationsVersion;
                    }
                }
                else
                {
                    ReturnCode = OmniServerStatusReturnCodes.DeviceNotAuthenticated;
                }
            }
            catch (Exception)
            {
            }
            // After an exception the caught block does nothing, so the client receives
            // UnknownError with the empty response and no log entry is made by this method.
            return ReturnCode;
        }

        /// <summary>
        /// Remote-management call that lists serials. Its gate order is: remote management enabled
        /// in configuration, request password equal to the configured one, device authenticated,
        /// version matching; only then does RemoteManagement run. There is no licence check and no
        /// call log.
        /// </summary>
        [OperationContract]
        public OmniServerGetSerialListReturnCodes OmniServerGetSerialList(DeviceAuthentication Authentication, OmniServerGetSerialListRequest Request, out OmniServerGetSerialListResponse Response)
        {
            OmniServerGetSerialListReturnCodes ReturnCode = OmniServerGetSerialListReturnCodes.UnknownError;
            Response = new OmniServerGetSerialListResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            try
            {
                // Checked first, so when remote management is off the caller gets
                // RemoteManagementNotEnabled no matter what password, credentials or version it
                // sends.
                if (Configuration.EnableRemoteManagement)
                {
                    // Compared with the string == operator, which is exact and case-sensitive:
                    // configured "Admin" matches only "Admin". The password is checked before the
                    // device is authenticated, so a wrong password gives
                    // RemoteManagementPasswordMismatch even for an unknown device.
                    if (Configuration.RemoteManagementPassword == Request.Password)
                    {
                        if (Authentication.AuthenticateDevice(Configuration))
                        {
                            if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                            {
                                RemoteManagement RM = new RemoteManagement(Configuration);
                                // The management handler builds the serial list in Response.
                                ReturnCode = RM.GetSerialList(Authentication, Request, out Response);
                            }
                            else
                            {
                                // A version mismatch is reported only after the enable switch, the
                                // password and authentication have all passed.
                                ReturnCode = OmniServerGetSerialListReturnCodes.CommunicationsVersion;
                            }
                        }
                        else
                        {
                            ReturnCode = OmniServerGetSerialListReturnCodes.DeviceNotAuthenticated;
                        }
                    }
                    else
                    {
                        ReturnCode = OmniServerGetSerialListReturnCodes.RemoteManagementPasswordMismatch;
                    }
                }
                else
                {
                    ReturnCode = OmniServerGetSerialListReturnCodes.RemoteManagementNotEnabled;
                }
            }
            catch (Exception)
            {
            }
            // UnknownError is returned after any exception, for example when Request is null and
            // reading Password throws, since the empty catch neither logs nor changes the code.
            return ReturnCode;
        }

        /// <summary>
        /// Asks RemoteManagement to refresh licences after the same four-step management gate as
        /// OmniServerGetSerialList; it returns only a code.
        /// </summary>
        [OperationContract]
        public OmniServerRefreshLicensesReturnCodes OmniServerRefreshLicenses(DeviceAuthentication Authentication, OmniServerRefreshLicensesRequest Request)
        {
            OmniServerRefreshLicensesReturnCodes ReturnCode = OmniServerRefreshLicensesReturnCodes.UnknownError;
            ServerConfiguration Configuration = new ServerConfiguration();
            try
            {
                if (Configuration.EnableRemoteManagement)
                {
                    // The same exact, case-sensitive password comparison protects this operation.
                    if (Configuration.RemoteManagementPassword == Request.Password)
                    {
                        if (Authentication.AuthenticateDevice(Configuration))
                        {
                            if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                            {
                                RemoteManagement RM = new RemoteManagement(Configuration);
                                // The handler decides the refresh result.
                                ReturnCode = RM.RefreshLicenses(Authentication, Request);
                            }
                            else
                            {
                                ReturnCode = OmniServerRefreshLicensesReturnCodes.CommunicationsVersion;
                            }
                        }
                        else
                        {
                            ReturnCode = OmniServerRefreshLicensesReturnCodes.DeviceNotAuthenticated;
                        }
                    }
                    else
                    {
                        ReturnCode = OmniServerRefreshLicensesReturnCodes.RemoteManagementPasswordMismatch;
                    }
                }
                else
                {
                    ReturnCode = OmniServerRefreshLicensesReturnCodes.RemoteManagementNotEnabled;
                }
            }
            catch (Exception)
            {
            }
            return ReturnCode;
        }

        /// <summary>
        /// Registers a serial through RemoteManagement after the four-step management gate; only a
        /// code is returned.
        /// </summary>
        [OperationContract]
        public OmniServerRegisterSerialReturnCodes OmniServerRegisterSerial(DeviceAuthentication Authentication, OmniServerRegisterSerialRequest Request)
        {
            OmniServerRegisterSerialReturnCodes ReturnCode = OmniServerRegisterSerialReturnCodes.UnknownError;
            ServerConfiguration Configuration = new ServerConfiguration();
            try
            {
                if (Configuration.EnableRemoteManagement)
                {
                    // A wrong password stops the request before authentication or the version
                    // compare.
                    if (Configuration.RemoteManagementPassword == Request.Password)
                    {
                        if (Authentication.AuthenticateDevice(Configuration))
                        {
                            if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                            {
                                RemoteManagement RM = new RemoteManagement(Configuration);
                                // Registration itself, and whatever it changes, is handled by
                                // RemoteManagement.RegisterSerial.
                                ReturnCode = RM.RegisterSerial(Authentication, Request);
                            }
                            else
                            {
                                ReturnCode = OmniServerRegisterSerialReturnCodes.CommunicationsVersion;
                            }
                        }
                        else
                        {
                            ReturnCode = OmniServerRegisterSerialReturnCodes.DeviceNotAuthenticated;
                        }
                    }
                    else
                    {
                        ReturnCode = OmniServerRegisterSerialReturnCodes.RemoteManagementPasswordMismatch;
                    }
                }
                else
                {
                    ReturnCode = OmniServerRegisterSerialReturnCodes.RemoteManagementNotEnabled;
                }
            }
            catch (Exception)
            {
            }
            return ReturnCode;
        }

        /// <summary>
        /// Unregisters a serial after the same management gate, returning only the handler's code.
        /// </summary>
        [OperationContract]
        public OmniServerUnregisterSerialReturnCodes OmniServerUnregisterSerial(DeviceAuthentication Authentication, OmniServerUnregisterSerialRequest Request)
        {
            OmniServerUnregisterSerialReturnCodes ReturnCode = OmniServerUnregisterSerialReturnCodes.UnknownError;
            ServerConfiguration Configuration = new ServerConfiguration();
            try
            {
                // A disabled remote-management setting stops this call before anything else is
                // checked.
                if (Configuration.EnableRemoteManagement)
                {
                    if (Configuration.RemoteManagementPassword == Request.Password)
                    {
                        if (Authentication.AuthenticateDevice(Configuration))
                        {
                            if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                            {
                                RemoteManagement RM = new RemoteManagement(Configuration);
                                // The handler performs the removal of the serial.
                                ReturnCode = RM.UnregisterSerial(Authentication, Request);
                            }
                            else
                            {
                                ReturnCode = OmniServerUnregisterSerialReturnCodes.CommunicationsVersion;
                            }
                        }
                        else
                        {
                            ReturnCode = OmniServerUnregisterSerialReturnCodes.DeviceNotAuthenticated;
                        }
                    }
                    else
                    {
                        ReturnCode = OmniServerUnregisterSerialReturnCodes.RemoteManagementPasswordMismatch;
                    }
                }
                else
                {
                    ReturnCode = OmniServerUnregisterSerialReturnCodes.RemoteManagementNotEnabled;
                }
            }
            catch (Exception)
            {
            }
            return ReturnCode;
        }

        /// <summary>
        /// Lists devices known to the server after the four-step management gate, with the list
        /// returned in Response.
        /// </summary>
        [OperationContract]
        public OmniServerGetDeviceListReturnCodes OmniServerGetDeviceList(DeviceAuthentication Authentication, OmniServerGetDeviceListRequest Request, out OmniServerGetDeviceListResponse Response)
        {
            OmniServerGetDeviceListReturnCodes ReturnCode = OmniServerGetDeviceListReturnCodes.UnknownError;
            Response = new OmniServerGetDeviceListResponse();
            ServerConfiguration Configuration = new ServerConfiguration();
            try
            {
                if (Configuration.EnableRemoteManagement)
                {
                    // The password check precedes authentication, as in every management call
                    // here.
                    if (Configuration.RemoteManagementPassword == Request.Password)
                    {
                        if (Authentication.AuthenticateDevice(Configuration))
                        {
                            if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                            {
                                RemoteManagement RM = new RemoteManagement(Configuration);
                                // RemoteManagement fills the device list.
                                ReturnCode = RM.GetDeviceList(Authentication, Request, out Response);
                            }
                            else
                            {
                                ReturnCode = OmniServerGetDeviceListReturnCodes.CommunicationsVersion;
                            }
                        }
                        else
                        {
                            ReturnCode = OmniServerGetDeviceListReturnCodes.DeviceNotAuthenticated;
                        }
                    }
                    else
                    {
                        ReturnCode = OmniServerGetDeviceListReturnCodes.RemoteManagementPasswordMismatch;
                    }
                }
                else
                {
                    ReturnCode = OmniServerGetDeviceListReturnCodes.RemoteManagementNotEnabled;
                }
            }
            catch (Exception)
            {
            }
            return ReturnCode;
        }

        /// <summary>
        /// Removes one device through RemoteManagement after the management gate and returns only a
        /// code.
        /// </summary>
        [OperationContract]
        public OmniServerRemoveDeviceReturnCodes OmniServerRemoveDevice(DeviceAuthentication Authentication, OmniServerRemoveDeviceRequest Request)
        {
            OmniServerRemoveDeviceReturnCodes ReturnCode = OmniServerRemoveDeviceReturnCodes.UnknownError;
            ServerConfiguration Configuration = new ServerConfiguration();
            try
            {
                if (Configuration.EnableRemoteManagement)
                {
                    if (Configuration.RemoteManagementPassword == Request.Password)
                    {
                        if (Authentication.AuthenticateDevice(Configuration))
                        {
                            if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                            {
                                RemoteManagement RM = new RemoteManagement(Configuration);
                                // Which device is removed is decided by the handler from the
                                // request.
                                ReturnCode = RM.RemoveDevice(Authentication, Request);
                            }
                            else
                            {
                                ReturnCode = OmniServerRemoveDeviceReturnCodes.CommunicationsVersion;
                            }
                        }
                        else
                        {
                            ReturnCode = OmniServerRemoveDeviceReturnCodes.DeviceNotAuthenticated;
                        }
                    }
                    else
                    {
                        ReturnCode = OmniServerRemoveDeviceReturnCodes.RemoteManagementPasswordMismatch;
                    }
                }
                else
                {
                    ReturnCode = OmniServerRemoveDeviceReturnCodes.RemoteManagementNotEnabled;
                }
            }
            catch (Exception)
            {
            }
            return ReturnCode;
        }

        /// <summary>
        /// Clears the device list through RemoteManagement after the same gate; the operation name
        /// says Devices while the handler method is ClearDeviceList.
        /// </summary>
        [OperationContract]
        public OmniServerClearDevicesReturnCodes OmniServerClearDevices(DeviceAuthentication Authentication, OmniServerClearDevicesRequest Request)
        {
            OmniServerClearDevicesReturnCodes ReturnCode = OmniServerClearDevicesReturnCodes.UnknownError;
            ServerConfiguration Configuration = new ServerConfiguration();
            try
            {
                if (Configuration.EnableRemoteManagement)
                {
                    // Same password rule: an exact match with the configured value is needed
                    // before authentication runs.
                    if (Configuration.RemoteManagementPassword == Request.Password)
                    {
                        if (Authentication.AuthenticateDevice(Configuration))
                        {
                            if (Authentication.CommunicationsVersion == _CommunicationsVersion)
                            {
                                RemoteManagement RM = new RemoteManagement(Configuration);
                                // The handler performs the clearing and picks the code.
                                ReturnCode = RM.ClearDeviceList(Authentication, Request);
                            }
                            else
                            {
                                ReturnCode = OmniServerClearDevicesReturnCodes.CommunicationsVersion;
                            }
                        }
                        else
                        {
                            ReturnCode = OmniServerClearDevicesReturnCodes.DeviceNotAuthenticated;
                        }
                    }
                    else
                    {
                        ReturnCode = OmniServerClearDevicesReturnCodes.RemoteManagementPasswordMismatch;
                    }
                }
                else
                {
                    ReturnCode = OmniServerClearDevicesReturnCodes.RemoteManagementNotEnabled;
                }
            }
            catch (Exception)
            {
            }
            // As in the other management calls, an exception leaves UnknownError and produces no
            // log entry from this method.
            return ReturnCode;
        }
        #endregion Services
    }
}
