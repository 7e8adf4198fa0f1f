/*
 * Forwards service operations to a remote endpoint by way of a relay instead of calling the
 * endpoint directly. Each public operation wraps its authentication and request in an envelope and
 * passes it to MakeBatchProxyCallSocket, then takes the result code (and the response, where there
 * is one) from the envelope that comes back. The socket path opens a TCP connection to host
 * PPP_PEER on port 41202 with a connect timeout. It writes one length-prefixed frame holding a
 * marker byte, the envelope's type name, the endpoint URI and the serialized envelope, then reads
 * a length-prefixed reply and deserializes it as the expected envelope type.
 * MakeBatchProxyCallRAPI writes the same frame, without the outer length, to a request file and
 * polls for a response file instead. Both paths log exceptions and return null when no reply is
 * decoded.
 */
using System;
using System.Data;
using System.IO;
using OpenNETCF.WindowsCE;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading;
using NorsaTec.ITHardwareBase;

namespace NorsaTec.DRAVEVEXOmniClient
{
    using OmniSvr;
    using Service_References;

    /// <summary>
    /// Implements the service surface by tunnelling each call as a framed message. The receiving
    /// side learns which operation is meant from the runtime type name of the request envelope, so
    /// renaming an envelope class changes what is sent.
    /// </summary>
    public class DRAVEVEXOmniClientBatchProxyClient : OmniServer
    {
        /// <summary>
        /// Final name of the request file used by the file-based path; it only receives content by
        /// renaming _RequestFileTemp.
        /// </summary>
        private string _RequestFile;
        /// <summary>
        /// Scratch file that the file-based path writes the whole request into before renaming it
        /// to _RequestFile.
        /// </summary>
        private string _RequestFileTemp;
        /// <summary>
        /// File whose appearance the file-based path treats as the reply to the request just
        /// written.
        /// </summary>
        private string _ResponseFile;
        /// <summary>
        /// Target URI as text, copied into every outgoing frame so the relay knows where the call
        /// is meant to go; the constructor overwrites the empty default.
        /// </summary>
        private string _EndpointAddress = "";

        /// <summary>
        /// Keeps only the URI of remoteAddress, so a null remoteAddress throws here. All three file
        /// paths sit in the same ITBDirectory, so two instances built at once share the same
        /// request and response files.
        /// </summary>
        public DRAVEVEXOmniClientBatchProxyClient(EndpointAddress remoteAddress)
        {
            _EndpointAddress = remoteAddress.Uri.ToString();
            _RequestFile = Path.Combine(ITHardwareBase.ITHardwareBase.GlobalHardware.ITBDirectory, "~BatchProxyRequest.xml");
            _RequestFileTemp = Path.Combine(ITHardwareBase.ITHardwareBase.GlobalHardware.ITBDirectory, "~BatchProxyRequest.tmp");
            _ResponseFile = Path.Combine(ITHardwareBase.ITHardwareBase.GlobalHardware.ITBDirectory, "~BatchProxyResponse.xml");
        }

        /// <summary>
        /// Every wrapper follows the same pattern: copy the caller's objects into a typed request
        /// envelope, send it synchronously, and take the out Response and the return code from
        /// named fields of the reply envelope. The generic argument must be the reply envelope that
        /// matches the request, because the reply bytes are deserialized into whatever type is
        /// named here.
        /// </summary>
        public DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes OmniLoadProgram(DeviceAuthentication Authentication, DRAVEVEXOmniLoadProgramOmniLoadProgramRequest Request, out DRAVEVEXOmniLoadProgramOmniLoadProgramResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.OmniLoadProgram_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.OmniLoadProgram_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.OmniLoadProgram_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.OmniLoadProgram_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.OmniLoadProgramResult;
        }

        public DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyReturnCodes OmniLoadProgramPollReady(DeviceAuthentication Authentication, DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyRequest Request, out DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.OmniLoadProgramPollReady_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.OmniLoadProgramPollReady_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.OmniLoadProgramPollReady_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.OmniLoadProgramPollReady_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.OmniLoadProgramPollReadyResult;
        }

        /// <summary>
        /// Complete-style calls have no out parameter; only the result code is read from the reply
        /// envelope.
        /// </summary>
        public DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteReturnCodes OmniLoadProgramComplete(DeviceAuthentication Authentication, DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteRequest Request)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.OmniLoadProgramComplete_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.OmniLoadProgramComplete_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.OmniLoadProgramComplete_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.OmniLoadProgramComplete_ResponseEnvelope>(RequestEnvelope);
            return ReturnObject.OmniLoadProgramCompleteResult;
        }

        /// <summary>
        /// Sends only authentication, so the request envelope's Request member keeps its default
        /// value.
        /// </summary>
        public DRAVEVEXGetProgramListGetProgramListReturnCodes GetProgramList(DeviceAuthentication Authentication, out DRAVEVEXGetProgramListGetProgramListResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.GetProgramList_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.GetProgramList_Request();
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.GetProgramList_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.GetProgramList_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.GetProgramListResult;
        }

        public DRAVEVEXGetFileBulkGetFileBulkReturnCodes GetFileBulk(DeviceAuthentication Authentication, DRAVEVEXGetFileBulkGetFileBulkRequest Request, out DRAVEVEXGetFileBulkGetFileBulkResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.GetFileBulk_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.GetFileBulk_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.GetFileBulk_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.GetFileBulk_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.GetFileBulkResult;
        }

        public DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteScript(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteScriptRequest Request, out DRAVEVEXRemoteScriptRemoteScriptResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteScript_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteScript_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteScript_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteScript_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.RemoteScriptResult;
        }

        /// <summary>
        /// Uses the RemoteScript response and return-code types even though it sends its own
        /// request envelope, and reads RemoteScriptFileResult rather than RemoteScriptResult.
        /// </summary>
        public DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteScriptFile(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteScriptFileRequest Request, out DRAVEVEXRemoteScriptRemoteScriptResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteScriptFile_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteScriptFile_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteScriptFile_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteScriptFile_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.RemoteScriptFileResult;
        }

        /// <summary>
        /// Same shape as RemoteScriptFile; only the request envelope type, and so the operation
        /// name in the frame, differs.
        /// </summary>
        public DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteScriptReturnFile(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteScriptReturnFileRequest Request, out DRAVEVEXRemoteScriptRemoteScriptResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteScriptReturnFile_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteScriptReturnFile_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteScriptReturnFile_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteScriptReturnFile_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.RemoteScriptReturnFileResult;
        }

        /// <summary>
        /// Shares the RemoteScript response type with the script calls, so a change to that type
        /// affects all four.
        /// </summary>
        public DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteAssemblyCall(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteAssemblyCallRequest Request, out DRAVEVEXRemoteScriptRemoteScriptResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteAssemblyCall_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteAssemblyCall_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteAssemblyCall_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteAssemblyCall_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.RemoteAssemblyCallResult;
        }

        public DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes RemoteScriptPollReady(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest Request, out DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteScriptPollReady_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteScriptPollReady_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteScriptPollReady_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteScriptPollReady_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.RemoteScriptPollReadyResult;
        }

        public DRAVEVEXRemoteScriptRemoteScriptCompleteReturnCodes RemoteScriptComplete(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteScriptCompleteRequest Request)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteScriptComplete_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteScriptComplete_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteScriptComplete_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteScriptComplete_ResponseEnvelope>(RequestEnvelope);
            return ReturnObject.RemoteScriptCompleteResult;
        }

        public DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes CreateValidationRemote(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteCreateValidationRemoteRequest Request, out DRAVEVEXCreateValidationRemoteCreateValidationRemoteResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemote_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemote_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemote_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemote_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.CreateValidationRemoteResult;
        }

        public DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyReturnCodes CreateValidationRemotePollReady(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyRequest Request, out DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemotePollReady_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemotePollReady_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemotePollReady_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemotePollReady_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.CreateValidationRemotePollReadyResult;
        }

        public DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes CreateValidationRemoteComplete(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteRequest Request)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemoteComplete_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemoteComplete_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemoteComplete_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemoteComplete_ResponseEnvelope>(RequestEnvelope);
            return ReturnObject.CreateValidationRemoteCompleteResult;
        }

        public DRAVEVEXPutFileBulkPutFileBulkReturnCodes PutFileBulk(DeviceAuthentication Authentication, DRAVEVEXPutFileBulkPutFileBulkRequest Request)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.PutFileBulk_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.PutFileBulk_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.PutFileBulk_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.PutFileBulk_ResponseEnvelope>(RequestEnvelope);
            return ReturnObject.PutFileBulkResult;
        }

        public DRAVEVEXCollectedDataCollectedDataStartReturnCodes CollectedDataStart(DeviceAuthentication Authentication, DRAVEVEXCollectedDataCollectedDataStartRequest Request, out DRAVEVEXCollectedDataCollectedDataStartResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.CollectedDataStart_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.CollectedDataStart_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.CollectedDataStart_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.CollectedDataStart_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.CollectedDataStartResult;
        }

        public DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes CollectedDataComplete(DeviceAuthentication Authentication, DRAVEVEXCollectedDataCollectedDataCompleteRequest Request)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.CollectedDataComplete_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.CollectedDataComplete_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.CollectedDataComplete_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.CollectedDataComplete_ResponseEnvelope>(RequestEnvelope);
            return ReturnObject.CollectedDataCompleteResult;
        }

        /// <summary>
        /// Returns only a code, although its name matches the poll calls that also return a
        /// response.
        /// </summary>
        public DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes CollectedDataProcessPollReady(DeviceAuthentication Authentication, DRAVEVEXCollectedDataCollectedDataProcessPollReadyRequest Request)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.CollectedDataProcessPollReady_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.CollectedDataProcessPollReady_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.CollectedDataProcessPollReady_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.CollectedDataProcessPollReady_ResponseEnvelope>(RequestEnvelope);
            return ReturnObject.CollectedDataProcessPollReadyResult;
        }

        public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes CreateValidationRemoteBulk(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequest Request, out DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemoteBulk_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemoteBulk_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemoteBulk_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemoteBulk_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.CreateValidationRemoteBulkResult;
        }

        public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyReturnCodes CreateValidationRemoteBulkPollReady(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyRequest Request, out DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemoteBulkPollReady_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemoteBulkPollReady_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemoteBulkPollReady_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemoteBulkPollReady_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.CreateValidationRemoteBulkPollReadyResult;
        }

        /// <summary>
        /// Reads CreateValidationRemoteBulkCompleteResult; the reply envelope type decides which
        /// result field is filled.
        /// </summary>
        public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteReturnCodes CreateValidationRemoteBulkComplete(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteRequest Request)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemoteBulkComplete_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemoteBulkComplete_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemoteBulkComplete_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.CreateValidationRemoteBulkComplete_ResponseEnvelope>(RequestEnvelope);
            return ReturnObject.CreateValidationRemoteBulkCompleteResult;
        }

        public DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionReturnCodes RemoteGetITBVersion(DeviceAuthentication Authentication, DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionRequest Request, out DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteGetITBVersion_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteGetITBVersion_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteGetITBVersion_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteGetITBVersion_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.RemoteGetITBVersionResult;
        }

        public DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionReturnCodes RemoteGetOmniServerVersion(DeviceAuthentication Authentication, DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionRequest Request, out DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteGetOmniServerVersion_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteGetOmniServerVersion_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteGetOmniServerVersion_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteGetOmniServerVersion_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.RemoteGetOmniServerVersionResult;
        }

        public DRAVEVEXRemoteSetClockRemoteSetClockReturnCodes RemoteSetClock(DeviceAuthentication Authentication, DRAVEVEXRemoteSetClockRemoteSetClockRequest Request, out DRAVEVEXRemoteSetClockRemoteSetClockResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteSetClock_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteSetClock_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteSetClock_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteSetClock_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.RemoteSetClockResult;
        }

        public DRAVEVEXRemoteSQLRemoteSQLReturnCodes RemoteSQL(DeviceAuthentication Authentication, DRAVEVEXRemoteSQLRemoteSQLRequest Request, out DRAVEVEXRemoteSQLRemoteSQLResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteSQL_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteSQL_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteSQL_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.RemoteSQL_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.RemoteSQLResult;
        }

        public DRAVEVEXUpdateClientUpdateClientReturnCodes UpdateClient(DeviceAuthentication Authentication, DRAVEVEXUpdateClientUpdateClientRequest Request, out DRAVEVEXUpdateClientUpdateClientResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.UpdateClient_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.UpdateClient_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.UpdateClient_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.UpdateClient_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.UpdateClientResult;
        }

        /// <summary>
        /// Unlike the other Complete calls, this one also returns a response object.
        /// </summary>
        public DRAVEVEXUpdateClientUpdateClientCompleteReturnCodes UpdateClientComplete(DeviceAuthentication Authentication, DRAVEVEXUpdateClientUpdateClientCompleteRequest Request, out DRAVEVEXUpdateClientUpdateClientCompleteResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.UpdateClientComplete_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.UpdateClientComplete_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.UpdateClientComplete_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.UpdateClientComplete_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.UpdateClientCompleteResult;
        }

        /// <summary>
        /// Goes through the same envelope path as the other calls; only the request and response
        /// types differ.
        /// </summary>
        public ITSNGPSTrackingGPSTrackingStartReturnCodes GPSTrackingStart(DeviceAuthentication Authentication, ITSNGPSTrackingGPSTrackingStartRequest Request, out ITSNGPSTrackingGPSTrackingStartResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.GPSTrackingStart_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.GPSTrackingStart_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.GPSTrackingStart_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.GPSTrackingStart_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.GPSTrackingStartResult;
        }

        public ITSNGPSTrackingGPSTrackingCompleteReturnCodes GPSTrackingComplete(DeviceAuthentication Authentication, ITSNGPSTrackingGPSTrackingCompleteRequest Request)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.GPSTrackingComplete_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.GPSTrackingComplete_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.GPSTrackingComplete_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.GPSTrackingComplete_ResponseEnvelope>(RequestEnvelope);
            return ReturnObject.GPSTrackingCompleteResult;
        }

        /// <summary>
        /// Reads the status response from the reply envelope in the same way as the other calls.
        /// </summary>
        public DRAVEVEXOmniServerStatusOmniServerStatusReturnCodes OmniServerStatus(DeviceAuthentication Authentication, DRAVEVEXOmniServerStatusOmniServerStatusRequest Request, out DRAVEVEXOmniServerStatusOmniServerStatusResponse Response)
        {
            DRAVEVEXOmniClientBatchProxyEnvelopes.OmniServerStatus_Request RequestEnvelope = new DRAVEVEXOmniClientBatchProxyEnvelopes.OmniServerStatus_Request();
            RequestEnvelope.Request = Request;
            RequestEnvelope.Authentication = Authentication;
            DRAVEVEXOmniClientBatchProxyEnvelopes.OmniServerStatus_ResponseEnvelope ReturnObject = this.MakeBatchProxyCallSocket<DRAVEVEXOmniClientBatchProxyEnvelopes.OmniServerStatus_ResponseEnvelope>(RequestEnvelope);
            Response = ReturnObject.Response;
            return ReturnObject.OmniServerStatusResult;
        }

        /// <summary>
        /// Hands the request over through files. It clears old files, writes the frame to a
        /// temporary file, renames it, then polls for the response file for up to 30 seconds. It
        /// returns the deserialized reply, or null on timeout or on any exception.
        /// </summary>
        private T MakeBatchProxyCallRAPI<T>(DRAVEVEXOmniClientBatchProxyEnvelopes.EnvelopeBase SourceObject) where T : DRAVEVEXOmniClientBatchProxyEnvelopes.EnvelopeBase
        {
            T ReturnObject = null;
            try
            {
                // Leftover files from an earlier call are removed first so that an old response
                // file is not taken as the answer to this request. Each delete is wrapped on its
                // own so that one failure does not stop the others.
                if (File.Exists(_RequestFile) == true)
                {
                    try
                    {
                        File.Delete(_RequestFile);
                    }
                    catch
                    { }
                }
                if (File.Exists(_RequestFileTemp) == true)
                {
                    try
                    {
                        File.Delete(_RequestFileTemp);
                    }
                    catch
                    { }
                }
                if (File.Exists(_ResponseFile) == true)
                {
                    try
                    {
                        File.Delete(_ResponseFile);
                    }
                    catch
                    { }
                }
                // The frame layout here must match the socket path byte for byte apart from the
                // outer length prefix that the socket adds.
                using (FileStream StreamObject = File.Create(_RequestFileTemp))
                {
                    // Leading marker byte of every frame; the value 1 is written as it stands in
                    // both transport paths.
                    Byte[] additivesAdded = new Byte[1] { 1 };
                    StreamObject.Write(additivesAdded, 0, 1);

                    // Operation identifier: a 4-byte length in the platform's byte order, then the
                    // ASCII type name. For example GetProgramList_Request gives a length of 22
                    // followed by 22 bytes.
                    Byte[] byRequestIdentifier = Encoding.ASCII.GetBytes(SourceObject.GetType().Name);
                    int cbRequestIdentifier = byRequestIdentifier.Length;
                    StreamObject.Write(BitConverter.GetBytes(cbRequestIdentifier), 0, 4);
                    StreamObject.Write(byRequestIdentifier, 0, cbRequestIdentifier);

                    // Endpoint URI in the same length-plus-ASCII form; the variable is reused for
                    // its length. Characters outside ASCII are sent as '?' by Encoding.ASCII.
                    Byte[] byEndpointAddress = Encoding.ASCII.GetBytes(_EndpointAddress);
                    cbRequestIdentifier = byEndpointAddress.Length;
                    StreamObject.Write(BitConverter.GetBytes(cbRequestIdentifier), 0, 4);
                    StreamObject.Write(byEndpointAddress, 0, cbRequestIdentifier);

                    // The envelope writes its own body after the two headers; the stream is closed
                    // by the using block before the rename.
                    SourceObject.Serialize(StreamObject);
                }
                // Renaming after the stream is closed means the request file name only appears
                // once its full content is on disk.
                File.Move(_RequestFileTemp, _RequestFile);
                // Polls every 250 ms. The loop ends when the response file appears or after more
                // than 30 seconds, which is roughly 120 checks.
                DateTime dtStart = DateTime.Now;
                while (true)
                {
                    if (File.Exists(_ResponseFile) == true)
                    {
                        using (FileStream StreamObject = File.OpenRead(_ResponseFile))
                        {
                            // T needs a public parameterless constructor for
                            // Activator.CreateInstance; the reply is read directly from the
                            // response file.
                            ReturnObject = Activator.CreateInstance<T>();
                            ReturnObject.Deserialize(StreamObject);
                            break;
                        }
                    }
                    // Elapsed time is measured from the rename, so time spent writing the request
                    // does not count against the 30 seconds.
                    TimeSpan tsElapsed = DateTime.Now - dtStart;
                    if (tsElapsed.TotalSeconds > 30)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(250); 
                }

                // The response file is deleted after it is read so that the next call starts from
                // a clean directory; the temp file should already be gone after the rename.
                if (File.Exists(_RequestFileTemp) == true)
                {
                    try
                    {
                        File.Delete(_RequestFileTemp);
                    }
                    catch
                    { }
                }
                if (File.Exists(_ResponseFile) == true)
                {
                    try
                    {
                        File.Delete(_ResponseFile);
                    }
                    catch
                    { }
                }
            }
            catch (Exception ex)
            {
                // All errors, including I/O and deserialization failures, are only logged; the
                // caller gets null, or a reply object that was created before the failure.
                ErrorLogging.LogException(ex);
            }
            return ReturnObject;
        }

        /// <summary>
        /// Sends one request and reads one reply over a fresh TCP connection. Outgoing message:
        /// 4-byte total length, then marker byte, name length and name, URI length and URI, and the
        /// serialized envelope. Reply: 4-byte length, then that many bytes deserialized as T. It
        /// returns null on timeout, a short read, a negative length or any logged exception.
        /// </summary>
        private T MakeBatchProxyCallSocket<T>(DRAVEVEXOmniClientBatchProxyEnvelopes.EnvelopeBase SourceObject) where T : DRAVEVEXOmniClientBatchProxyEnvelopes.EnvelopeBase
        {
            T ReturnObject = null;
            try
            {
                // One value, 15 seconds, is used for the connect wait, the length read and each
                // chunk read, so a slow reply can take longer than 15 seconds in total.
                int ioTimeoutInMilliseconds = 15000;
                // Connect throws TimeoutException or the underlying connect error if no connection
                // is made in time; the catch below logs it.
                using (TcpClient ClientSocket = new TcpClientWithTimeout("PPP_PEER", 41202, ioTimeoutInMilliseconds).Connect())
                {
                    NetworkStream NetStreamObject = ClientSocket.GetStream();
                    using (MemoryStream StreamObject = new MemoryStream())
                    {
                        // The frame is built in memory first so that its total length is known
                        // before anything goes on the wire.
                        Byte[] additivesAdded = new Byte[1] { 1 };
                        StreamObject.Write(additivesAdded, 0, 1);

                        Byte[] byRequestIdentifier = Encoding.ASCII.GetBytes(SourceObject.GetType().Name);
                        int cbRequestIdentifier = byRequestIdentifier.Length;
                        StreamObject.Write(BitConverter.GetBytes(cbRequestIdentifier), 0, 4);
                        StreamObject.Write(byRequestIdentifier, 0, cbRequestIdentifier);

                        Byte[] byEndpointAddress = Encoding.ASCII.GetBytes(_EndpointAddress);
                        cbRequestIdentifier = byEndpointAddress.Length;
                        StreamObject.Write(BitConverter.GetBytes(cbRequestIdentifier), 0, 4);
                        StreamObject.Write(byEndpointAddress, 0, cbRequestIdentifier);

                        SourceObject.Serialize(StreamObject);

                        // The length prefix counts every byte of the frame. With a 22-byte name, a
                        // 30-byte URI and a 100-byte body it is 1+4+22+4+30+100 = 161.
                        StreamObject.Seek(0, SeekOrigin.Begin);
                        int cbBuffer = (int)StreamObject.Length;
                        NetStreamObject.Write(BitConverter.GetBytes(cbBuffer), 0, 4);
                        NetStreamObject.Write(StreamObject.ToArray(), 0, cbBuffer);
                    }

                  // The 4-byte reply length must arrive in full within the timeout; otherwise no
                  // reply is read and null is returned.
                  byte[] ibBuffer = new byte[4];
                  if (SynchronousRead(NetStreamObject, ibBuffer, ibBuffer.Length, ioTimeoutInMilliseconds) == true)
                  {
                    int cbBuffer = BitConverter.ToInt32(ibBuffer, 0);
                    // A negative length gives null. A zero length skips the read loop and
                    // deserializes from an empty stream.
                    if (cbBuffer >= 0)
                    {
                      using (MemoryStream StreamObject = new MemoryStream())
                      {
                        // Reads in pieces of at most 8 KB. A 20000-byte reply arrives as up to
                        // 8192, 8192 and 3616 bytes, with each piece allowed its own timeout.
                        byte[] ChunkBuffer = new byte[Math.Min(cbBuffer, 8192)];
                        int cbRemaining = cbBuffer;
                        while (cbRemaining > 0)
                        {
                          // ReadBlock returns -1 on timeout and 0 when the peer has closed the
                          // connection; both stop the loop with bytes still missing.
                          int cbRead = ReadBlock(NetStreamObject, ChunkBuffer, Math.Min(cbRemaining, ChunkBuffer.Length), ioTimeoutInMilliseconds);
                          if (cbRead <= 0)
                          {
                            break;
                          }
                          StreamObject.Write(ChunkBuffer, 0, cbRead);
                          cbRemaining -= cbRead;
                        }
                        // A reply is only deserialized when every announced byte arrived, so a
                        // truncated reply leaves the result null.
                        if (cbRemaining == 0)
                        {
                          StreamObject.Seek(0, SeekOrigin.Begin);
                          ReturnObject = Activator.CreateInstance<T>();
                          ReturnObject.Deserialize(StreamObject);
                        }
                      }
                    }
                  }
                    // The stream and socket are closed here on the success path; the using block
                    // also disposes the client if an exception skips these lines.
                    NetStreamObject.Close();
                    ClientSocket.Close();
                }
            }
            catch (Exception ex)
            {
                // Connect, write, read and deserialization failures all end here; they are logged
                // rather than passed to the caller.
                ErrorLogging.LogException(ex);
            }
            return ReturnObject;
        }

        /// <summary>
        /// Opens a TcpClient on a worker thread and waits a bounded time for it. The TcpClient
        /// constructor itself blocks until it connects or fails.
        /// </summary>
        public class TcpClientWithTimeout
        {
            protected string _hostname;

            protected int _port;

            protected int _timeout_milliseconds;

            /// <summary>
            /// Written by the worker thread and read by Connect after the join; it only holds a
            /// usable client when connected is true.
            /// </summary>
            protected TcpClient connection;

            /// <summary>
            /// Set to true by the worker only after the TcpClient constructor returns without an
            /// error.
            /// </summary>
            protected bool connected;

            /// <summary>
            /// Holds the worker's connect error so that Connect can rethrow it on the calling
            /// thread.
            /// </summary>
            protected Exception exception;

            public TcpClientWithTimeout(string hostname, int port, int timeout_milliseconds)
            {
                _hostname = hostname;
                _port = port;
                _timeout_milliseconds = timeout_milliseconds;
            }

            /// <summary>
            /// Returns the connected client, rethrows the worker's connect error, or throws
            /// TimeoutException. The flags are reset at the start so that a second call on the same
            /// object does not see the previous result.
            /// </summary>
            public TcpClient Connect()
            {
                connected = false;
                exception = null;
                Thread thread = new Thread(new ThreadStart(BeginConnect));
                thread.IsBackground = true; // Ensures correct termination of the thread
                thread.Start();
                // Join returns early once BeginConnect finishes, whether the connect succeeded or
                // failed, so a refused connection is reported without waiting out the timeout.
                thread.Join(_timeout_milliseconds); // Block calling thread until either connected to server or the time-out occurs
                if (connected) // Time-out has not been occurred
                {
                    thread.Abort();
                    return connection;
                }
                else
                {
                    // Reaching this branch with an exception recorded means the connect failed
                    // within the timeout; the original exception is rethrown rather than wrapped.
                    if (exception != null) // Exception occurred in BeginConnect(), so rethrow it
                    {
                        thread.Abort();
                        throw exception;
                    }
                    // Time-out occurred
                    thread.Abort();
                    // With neither flag set, the worker was still connecting when the wait ended,
                    // so the call is reported as a timeout that names the host and port.
                    string message = string.Format("TcpClient connection to {0}:{1} timed out", _hostname, _port);
                    throw new TimeoutException(message);
                }
            }

            /// <summary>
            /// Runs on the worker thread and records the outcome in the shared fields instead of
            /// throwing, because an exception on this thread would not reach the caller of Connect.
            /// </summary>
            protected void BeginConnect()
            {
                try
                {
                    connection = new TcpClient(_hostname, _port);
                    connected = true;                   
                }
                catch (Exception ex)
                {
                    exception = ex;
                }
            }
        }

        /// <summary>
        /// Starts one asynchronous read of up to count bytes into the start of buffer and waits at
        /// most the timeout for it. It returns the number of bytes read, 0 at end of stream, or -1
        /// if the wait ran out.
        /// </summary>
        private int ReadBlock(Stream stream, byte[] buffer, int count, int ioTimeoutInMilliseconds)
        {
          IAsyncResult iar = stream.BeginRead(buffer, 0, count, null, null);
          // On timeout the read started by BeginRead is not ended here; -1 tells the caller to
          // stop reading.
          if (iar.AsyncWaitHandle.WaitOne(ioTimeoutInMilliseconds, false) == false)
          {
            return -1;
          }
          // EndRead returns the byte count of this read, which can be less than count; the caller
          // adds up the pieces.
          return stream.EndRead(iar);
        }

        /// <summary>
        /// Fills buffer with exactly count bytes, or reports failure. It issues repeated
        /// asynchronous reads that continue where the last one stopped. It returns true only if all
        /// bytes arrived before any single read timed out, hit end of stream, or failed in its
        /// callback.
        /// </summary>
        private bool SynchronousRead(Stream stream, byte[] buffer, int count, int ioTimeoutInMilliseconds)
        {
          bool bRetVal = false;
          int iStartingPoint = 0;
          int iBytesLeftToRead = count;
          int iBytesThisBlock = 0;
          try
          {
            // Signalled by the read callback after it has stored the byte count, so the loop does
            // not use iBytesThisBlock before the callback writes it.
            AutoResetEvent handleBytesReadSet = new AutoResetEvent(false);
            {
              do
              {
                handleBytesReadSet.Reset();
                // The callback ends the read and publishes its byte count through iBytesThisBlock.
                // If EndRead throws, the event is never set, and the one-second wait below then
                // fails and ends the loop.
                IAsyncResult iar = stream.BeginRead(buffer, iStartingPoint, iBytesLeftToRead, (IAsyncResult r) =>
                {
                  try
                  {
                    iBytesThisBlock = stream.EndRead(r);
                    handleBytesReadSet.Set();
                  }
                  catch
                  { /*Deal with socket/stream timeouts in caller method.*/ }
                }, null);
                // The wait handle of the async result can be signalled before the callback has
                // finished, which is why the event is also waited on below.
                bRetVal = iar.AsyncWaitHandle.WaitOne(ioTimeoutInMilliseconds, false);
                if (bRetVal == false)
                {
                  break; // No point in continuing to wait for next block, we've already timed out.
                }
                // Allows up to one second for the callback to record the byte count once the read
                // has completed.
                bRetVal = handleBytesReadSet.WaitOne(1000, false);
                // Moves the write position forward. For count 4, a first read of 3 bytes leaves
                // the next read to fill index 3 with 1 byte.
                iStartingPoint += iBytesThisBlock;
                iBytesLeftToRead -= iBytesThisBlock;
              }
              while (iBytesLeftToRead > 0 && bRetVal == true && iBytesThisBlock != 0);
              // Any bytes still missing, whether from a timeout, a zero-byte read or a failed
              // callback, turn the result into false.
              if (iBytesLeftToRead > 0)
              {
                bRetVal = false;
              }
            }
          }
          catch (Exception ex)
          {
            ErrorLogging.LogException(ex);
          }
          return bRetVal;
        }
    }
}
