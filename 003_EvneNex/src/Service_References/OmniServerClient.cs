namespace Service_References
{
    using Microsoft.Tools.ServiceModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using OmniSvr;
    using DRAVEVEXService;
    using iTs_Win.com.nortavio.www;
    using RemoteScriptCompleteResponse = DRAVEVEXService.RemoteScriptCompleteResponse;
    using CreateValidationRemoteCompleteResponse = DRAVEVEXService.CreateValidationRemoteCompleteResponse;
    using CollectedDataProcessPollReadyResponse = DRAVEVEXService.CollectedDataProcessPollReadyResponse;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class OmniServerClient : Microsoft.Tools.ServiceModel.CFClientBase<OmniServer>, OmniServer
    {
        public OmniServerClient() :
            this(CreateDefaultBinding(), EndpointAddress)
        {
        }

        public OmniServerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
            this.addProtectionRequirements(binding);
        }

        private OmniLoadProgramResponse OmniLoadProgram(OmniLoadProgramRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/OmniLoadProgram";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/OmniLoadProgramResponse";
            inv.ResponseIsWrapped = true;
            OmniLoadProgramResponse result = this.Invoke<OmniLoadProgramRequest, OmniLoadProgramResponse>(inv, request);
            return result;
        }

        public DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes OmniLoadProgram(DeviceAuthentication Authentication, DRAVEVEXOmniLoadProgramOmniLoadProgramRequest Request, out DRAVEVEXOmniLoadProgramOmniLoadProgramResponse Response)
        {
            OmniLoadProgramRequest request = new OmniLoadProgramRequest(Authentication, Request);
            OmniLoadProgramResponse retVal = OmniLoadProgram(request);
            Response = retVal.Response;
            return retVal.OmniLoadProgramResult;
        }

        private OmniLoadProgramPollReadyResponse OmniLoadProgramPollReady(OmniLoadProgramPollReadyRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/OmniLoadProgramPollReady";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/OmniLoadProgramPollReadyResponse";
            inv.ResponseIsWrapped = true;
            OmniLoadProgramPollReadyResponse result = this.Invoke<OmniLoadProgramPollReadyRequest, OmniLoadProgramPollReadyResponse>(inv, request);
            return result;
        }

        public DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyReturnCodes OmniLoadProgramPollReady(DeviceAuthentication Authentication, DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyRequest Request, out DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyResponse Response)
        {
            OmniLoadProgramPollReadyRequest request = new OmniLoadProgramPollReadyRequest(Authentication, Request);
            OmniLoadProgramPollReadyResponse retVal = OmniLoadProgramPollReady(request);
            Response = retVal.Response;
            return retVal.OmniLoadProgramPollReadyResult;
        }

        private OmniLoadProgramCompleteResponse OmniLoadProgramComplete(OmniLoadProgramCompleteRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/OmniLoadProgramComplete";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/OmniLoadProgramCompleteResponse";
            inv.ResponseIsWrapped = true;
            OmniLoadProgramCompleteResponse result = this.Invoke<OmniLoadProgramCompleteRequest, OmniLoadProgramCompleteResponse>(inv, request);
            return result;
        }

        public DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteReturnCodes OmniLoadProgramComplete(DeviceAuthentication Authentication, DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteRequest Request)
        {
            OmniLoadProgramCompleteRequest request = new OmniLoadProgramCompleteRequest(Authentication, Request);
            OmniLoadProgramCompleteResponse retVal = OmniLoadProgramComplete(request);
            return retVal.OmniLoadProgramCompleteResult;
        }

        private GetProgramListResponse GetProgramList(GetProgramListRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/GetProgramList";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/GetProgramListResponse";
            inv.ResponseIsWrapped = true;
            GetProgramListResponse result = this.Invoke<GetProgramListRequest, GetProgramListResponse>(inv, request);
            return result;
        }

        public DRAVEVEXGetProgramListGetProgramListReturnCodes GetProgramList(DeviceAuthentication Authentication, out DRAVEVEXGetProgramListGetProgramListResponse Response)
        {
            GetProgramListRequest request = new GetProgramListRequest(Authentication);
            GetProgramListResponse retVal = GetProgramList(request);
            Response = retVal.Response;
            return retVal.GetProgramListResult;
        }

        private GetFileBulkResponse GetFileBulk(GetFileBulkRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/GetFileBulk";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/GetFileBulkResponse";
            inv.ResponseIsWrapped = true;
            GetFileBulkResponse result = this.Invoke<GetFileBulkRequest, GetFileBulkResponse>(inv, request);
            return result;
        }

        public DRAVEVEXGetFileBulkGetFileBulkReturnCodes GetFileBulk(DeviceAuthentication Authentication, DRAVEVEXGetFileBulkGetFileBulkRequest Request, out DRAVEVEXGetFileBulkGetFileBulkResponse Response)
        {
            GetFileBulkRequest request = new GetFileBulkRequest(Authentication, Request);
            GetFileBulkResponse retVal = GetFileBulk(request);
            Response = retVal.Response;
            return retVal.GetFileBulkResult;
        }

        private RemoteScriptResponse RemoteScript(RemoteScriptRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/RemoteScript";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/RemoteScriptResponse";
            inv.ResponseIsWrapped = true;
            RemoteScriptResponse result = this.Invoke<RemoteScriptRequest, RemoteScriptResponse>(inv, request);
            return result;
        }

        public DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteScript(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteScriptRequest Request, out DRAVEVEXRemoteScriptRemoteScriptResponse Response)
        {
            RemoteScriptRequest request = new RemoteScriptRequest(Authentication, Request);
            RemoteScriptResponse retVal = RemoteScript(request);
            Response = retVal.Response;
            return retVal.RemoteScriptResult;
        }

        private RemoteScriptFileResponse RemoteScriptFile(RemoteScriptFileRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/RemoteScriptFile";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/RemoteScriptFileResponse";
            inv.ResponseIsWrapped = true;
            RemoteScriptFileResponse result = this.Invoke<RemoteScriptFileRequest, RemoteScriptFileResponse>(inv, request);
            return result;
        }

        public DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteScriptFile(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteScriptFileRequest Request, out DRAVEVEXRemoteScriptRemoteScriptResponse Response)
        {
            RemoteScriptFileRequest request = new RemoteScriptFileRequest(Authentication, Request);
            RemoteScriptFileResponse retVal = RemoteScriptFile(request);
            Response = retVal.Response;
            return retVal.RemoteScriptFileResult;
        }

        private RemoteScriptReturnFileResponse RemoteScriptReturnFile(RemoteScriptReturnFileRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/RemoteScriptReturnFile";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/RemoteScriptReturnFileResponse";
            inv.ResponseIsWrapped = true;
            RemoteScriptReturnFileResponse result = this.Invoke<RemoteScriptReturnFileRequest, RemoteScriptReturnFileResponse>(inv, request);
            return result;
        }

        public DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteScriptReturnFile(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteScriptReturnFileRequest Request, out DRAVEVEXRemoteScriptRemoteScriptResponse Response)
        {
            RemoteScriptReturnFileRequest request = new RemoteScriptReturnFileRequest(Authentication, Request);
            RemoteScriptReturnFileResponse retVal = RemoteScriptReturnFile(request);
            Response = retVal.Response;
            return retVal.RemoteScriptReturnFileResult;
        }

        private RemoteAssemblyCallResponse RemoteAssemblyCall(RemoteAssemblyCallRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/RemoteAssemblyCall";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/RemoteAssemblyCallResponse";
            inv.ResponseIsWrapped = true;
            RemoteAssemblyCallResponse result = this.Invoke<RemoteAssemblyCallRequest, RemoteAssemblyCallResponse>(inv, request);
            return result;
        }

        public DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteAssemblyCall(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteAssemblyCallRequest Request, out DRAVEVEXRemoteScriptRemoteScriptResponse Response)
        {
            RemoteAssemblyCallRequest request = new RemoteAssemblyCallRequest(Authentication, Request);
            RemoteAssemblyCallResponse retVal = RemoteAssemblyCall(request);
            Response = retVal.Response;
            return retVal.RemoteAssemblyCallResult;
        }

        private RemoteScriptPollReadyResponse RemoteScriptPollReady(RemoteScriptPollReadyRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/RemoteScriptPollReady";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/RemoteScriptPollReadyResponse";
            inv.ResponseIsWrapped = true;
            RemoteScriptPollReadyResponse result = this.Invoke<RemoteScriptPollReadyRequest, RemoteScriptPollReadyResponse>(inv, request);
            return result;
        }

        public DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes RemoteScriptPollReady(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest Request, out DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse Response)
        {
            RemoteScriptPollReadyRequest request = new RemoteScriptPollReadyRequest(Authentication, Request);
            RemoteScriptPollReadyResponse retVal = RemoteScriptPollReady(request);
            Response = retVal.Response;
            return retVal.RemoteScriptPollReadyResult;
        }

        private RemoteScriptCompleteResponse RemoteScriptComplete(RemoteScriptCompleteRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/RemoteScriptComplete";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/RemoteScriptCompleteResponse";
            inv.ResponseIsWrapped = true;
            RemoteScriptCompleteResponse result = this.Invoke<RemoteScriptCompleteRequest, RemoteScriptCompleteResponse>(inv, request);
            return result;
        }

        public DRAVEVEXRemoteScriptRemoteScriptCompleteReturnCodes RemoteScriptComplete(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteScriptCompleteRequest Request)
        {
            RemoteScriptCompleteRequest request = new RemoteScriptCompleteRequest(Authentication, Request);
            RemoteScriptCompleteResponse retVal = RemoteScriptComplete(request);
            return retVal.RemoteScriptCompleteResult;
        }

        private CreateValidationRemoteResponse CreateValidationRemote(CreateValidationRemoteRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/CreateValidationRemote";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/CreateValidationRemoteResponse";
            inv.ResponseIsWrapped = true;
            CreateValidationRemoteResponse result = this.Invoke<CreateValidationRemoteRequest, CreateValidationRemoteResponse>(inv, request);
            return result;
        }

        public DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes CreateValidationRemote(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteCreateValidationRemoteRequest Request, out DRAVEVEXCreateValidationRemoteCreateValidationRemoteResponse Response)
        {
            CreateValidationRemoteRequest request = new CreateValidationRemoteRequest(Authentication, Request);
            CreateValidationRemoteResponse retVal = CreateValidationRemote(request);
            Response = retVal.Response;
            return retVal.CreateValidationRemoteResult;
        }

        private CreateValidationRemotePollReadyResponse CreateValidationRemotePollReady(CreateValidationRemotePollReadyRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/CreateValidationRemotePollReady";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/CreateValidationRemotePollReadyResponse";
            inv.ResponseIsWrapped = true;
            CreateValidationRemotePollReadyResponse result = this.Invoke<CreateValidationRemotePollReadyRequest, CreateValidationRemotePollReadyResponse>(inv, request);
            return result;
        }

        public DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyReturnCodes CreateValidationRemotePollReady(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyRequest Request, out DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyResponse Response)
        {
            CreateValidationRemotePollReadyRequest request = new CreateValidationRemotePollReadyRequest(Authentication, Request);
            CreateValidationRemotePollReadyResponse retVal = CreateValidationRemotePollReady(request);
            Response = retVal.Response;
            return retVal.CreateValidationRemotePollReadyResult;
        }

        private CreateValidationRemoteCompleteResponse CreateValidationRemoteComplete(CreateValidationRemoteCompleteRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/CreateValidationRemoteComplete";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/CreateValidationRemoteCompleteResponse";
            inv.ResponseIsWrapped = true;
            CreateValidationRemoteCompleteResponse result = this.Invoke<CreateValidationRemoteCompleteRequest, CreateValidationRemoteCompleteResponse>(inv, request);
            return result;
        }

        public DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes CreateValidationRemoteComplete(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteRequest Request)
        {
            CreateValidationRemoteCompleteRequest request = new CreateValidationRemoteCompleteRequest(Authentication, Request);
            CreateValidationRemoteCompleteResponse retVal = CreateValidationRemoteComplete(request);
            return retVal.CreateValidationRemoteCompleteResult;
        }

        private PutFileBulkResponse PutFileBulk(PutFileBulkRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/PutFileBulk";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/PutFileBulkResponse";
            inv.ResponseIsWrapped = true;
            PutFileBulkResponse result = this.Invoke<PutFileBulkRequest, PutFileBulkResponse>(inv, request);
            return result;
        }

        public DRAVEVEXPutFileBulkPutFileBulkReturnCodes PutFileBulk(DeviceAuthentication Authentication, DRAVEVEXPutFileBulkPutFileBulkRequest Request)
        {
            PutFileBulkRequest request = new PutFileBulkRequest(Authentication, Request);
            PutFileBulkResponse retVal = PutFileBulk(request);
            return retVal.PutFileBulkResult;
        }

        private CollectedDataStartResponse CollectedDataStart(CollectedDataStartRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/CollectedDataStart";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/CollectedDataStartResponse";
            inv.ResponseIsWrapped = true;
            CollectedDataStartResponse result = this.Invoke<CollectedDataStartRequest, CollectedDataStartResponse>(inv, request);
            return result;
        }

        public DRAVEVEXCollectedDataCollectedDataStartReturnCodes CollectedDataStart(DeviceAuthentication Authentication, DRAVEVEXCollectedDataCollectedDataStartRequest Request, out DRAVEVEXCollectedDataCollectedDataStartResponse Response)
        {
            CollectedDataStartRequest request = new CollectedDataStartRequest(Authentication, Request);
            CollectedDataStartResponse retVal = CollectedDataStart(request);
            Response = retVal.Response;
            return retVal.CollectedDataStartResult;
        }

        private CollectedDataCompleteResponse CollectedDataComplete(CollectedDataCompleteRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/CollectedDataComplete";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/CollectedDataCompleteResponse";
            inv.ResponseIsWrapped = true;
            CollectedDataCompleteResponse result = this.Invoke<CollectedDataCompleteRequest, CollectedDataCompleteResponse>(inv, request);
            return result;
        }

        public DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes CollectedDataComplete(DeviceAuthentication Authentication, DRAVEVEXCollectedDataCollectedDataCompleteRequest Request)
        {
            CollectedDataCompleteRequest request = new CollectedDataCompleteRequest(Authentication, Request);
            CollectedDataCompleteResponse retVal = CollectedDataComplete(request);
            return retVal.CollectedDataCompleteResult;
        }

        private CollectedDataProcessPollReadyResponse CollectedDataProcessPollReady(CollectedDataProcessPollReadyRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/CollectedDataProcessPollReady";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/CollectedDataProcessPollReadyResponse";
            inv.ResponseIsWrapped = true;
            CollectedDataProcessPollReadyResponse result = this.Invoke<CollectedDataProcessPollReadyRequest, CollectedDataProcessPollReadyResponse>(inv, request);
            return result;
        }

        public DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes CollectedDataProcessPollReady(DeviceAuthentication Authentication, DRAVEVEXCollectedDataCollectedDataProcessPollReadyRequest Request)
        {
            CollectedDataProcessPollReadyRequest request = new CollectedDataProcessPollReadyRequest(Authentication, Request);
            CollectedDataProcessPollReadyResponse retVal = CollectedDataProcessPollReady(request);
            return retVal.CollectedDataProcessPollReadyResult;
        }

        private CreateValidationRemoteBulkResponse CreateValidationRemoteBulk(CreateValidationRemoteBulkRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/CreateValidationRemoteBulk";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/CreateValidationRemoteBulkResponse";
            inv.ResponseIsWrapped = true;
            CreateValidationRemoteBulkResponse result = this.Invoke<CreateValidationRemoteBulkRequest, CreateValidationRemoteBulkResponse>(inv, request);
            return result;
        }

        public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes CreateValidationRemoteBulk(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequest Request, out DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkResponse Response)
        {
            CreateValidationRemoteBulkRequest request = new CreateValidationRemoteBulkRequest(Authentication, Request);
            CreateValidationRemoteBulkResponse retVal = CreateValidationRemoteBulk(request);
            Response = retVal.Response;
            return retVal.CreateValidationRemoteBulkResult;
        }

        private CreateValidationRemoteBulkPollReadyResponse CreateValidationRemoteBulkPollReady(CreateValidationRemoteBulkPollReadyRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/CreateValidationRemoteBulkPollReady";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/CreateValidationRemoteBulkPollReadyResponse";
            inv.ResponseIsWrapped = true;
            CreateValidationRemoteBulkPollReadyResponse result = this.Invoke<CreateValidationRemoteBulkPollReadyRequest, CreateValidationRemoteBulkPollReadyResponse>(inv, request);
            return result;
        }

        public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyReturnCodes CreateValidationRemoteBulkPollReady(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyRequest Request, out DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyResponse Response)
        {
            CreateValidationRemoteBulkPollReadyRequest request = new CreateValidationRemoteBulkPollReadyRequest(Authentication, Request);
            CreateValidationRemoteBulkPollReadyResponse retVal = CreateValidationRemoteBulkPollReady(request);
            Response = retVal.Response;
            return retVal.CreateValidationRemoteBulkPollReadyResult;
        }

        private CreateValidationRemoteBulkCompleteResponse CreateValidationRemoteBulkComplete(CreateValidationRemoteBulkCompleteRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/CreateValidationRemoteBulkComplete";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/CreateValidationRemoteBulkCompleteResponse";
            inv.ResponseIsWrapped = true;
            CreateValidationRemoteBulkCompleteResponse result = this.Invoke<CreateValidationRemoteBulkCompleteRequest, CreateValidationRemoteBulkCompleteResponse>(inv, request);
            return result;
        }

        public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteReturnCodes CreateValidationRemoteBulkComplete(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteRequest Request)
        {
            CreateValidationRemoteBulkCompleteRequest request = new CreateValidationRemoteBulkCompleteRequest(Authentication, Request);
            CreateValidationRemoteBulkCompleteResponse retVal = CreateValidationRemoteBulkComplete(request);
            return retVal.CreateValidationRemoteBulkCompleteResult;
        }

        private RemoteGetITBVersionResponse RemoteGetITBVersion(RemoteGetITBVersionRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/RemoteGetITBVersion";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/RemoteGetITBVersionResponse";
            inv.ResponseIsWrapped = true;
            RemoteGetITBVersionResponse result = this.Invoke<RemoteGetITBVersionRequest, RemoteGetITBVersionResponse>(inv, request);
            return result;
        }

        public DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionReturnCodes RemoteGetITBVersion(DeviceAuthentication Authentication, DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionRequest Request, out DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionResponse Response)
        {
            RemoteGetITBVersionRequest request = new RemoteGetITBVersionRequest(Authentication, Request);
            RemoteGetITBVersionResponse retVal = RemoteGetITBVersion(request);
            Response = retVal.Response;
            return retVal.RemoteGetITBVersionResult;
        }

        private RemoteGetOmniServerVersionResponse RemoteGetOmniServerVersion(RemoteGetOmniServerVersionRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/RemoteGetOmniServerVersion";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/RemoteGetOmniServerVersionResponse";
            inv.ResponseIsWrapped = true;
            RemoteGetOmniServerVersionResponse result = this.Invoke<RemoteGetOmniServerVersionRequest, RemoteGetOmniServerVersionResponse>(inv, request);
            return result;
        }

        public DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionReturnCodes RemoteGetOmniServerVersion(DeviceAuthentication Authentication, DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionRequest Request, out DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionResponse Response)
        {
            RemoteGetOmniServerVersionRequest request = new RemoteGetOmniServerVersionRequest(Authentication, Request);
            RemoteGetOmniServerVersionResponse retVal = RemoteGetOmniServerVersion(request);
            Response = retVal.Response;
            return retVal.RemoteGetOmniServerVersionResult;
        }

        private RemoteSetClockResponse RemoteSetClock(RemoteSetClockRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/RemoteSetClock";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/RemoteSetClockResponse";
            inv.ResponseIsWrapped = true;
            RemoteSetClockResponse result = this.Invoke<RemoteSetClockRequest, RemoteSetClockResponse>(inv, request);
            return result;
        }

        public DRAVEVEXRemoteSetClockRemoteSetClockReturnCodes RemoteSetClock(DeviceAuthentication Authentication, DRAVEVEXRemoteSetClockRemoteSetClockRequest Request, out DRAVEVEXRemoteSetClockRemoteSetClockResponse Response)
        {
            RemoteSetClockRequest request = new RemoteSetClockRequest(Authentication, Request);
            RemoteSetClockResponse retVal = RemoteSetClock(request);
            Response = retVal.Response;
            return retVal.RemoteSetClockResult;
        }

        private RemoteSQLResponse RemoteSQL(RemoteSQLRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/RemoteSQL";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/RemoteSQLResponse";
            inv.ResponseIsWrapped = true;
            RemoteSQLResponse result = this.Invoke<RemoteSQLRequest, RemoteSQLResponse>(inv, request);
            return result;
        }

        public DRAVEVEXRemoteSQLRemoteSQLReturnCodes RemoteSQL(DeviceAuthentication Authentication, DRAVEVEXRemoteSQLRemoteSQLRequest Request, out DRAVEVEXRemoteSQLRemoteSQLResponse Response)
        {
            RemoteSQLRequest request = new RemoteSQLRequest(Authentication, Request);
            RemoteSQLResponse retVal = RemoteSQL(request);
            Response = retVal.Response;
            return retVal.RemoteSQLResult;
        }

        private UpdateClientResponse UpdateClient(UpdateClientRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/UpdateClient";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/UpdateClientResponse";
            inv.ResponseIsWrapped = true;
            UpdateClientResponse result = this.Invoke<UpdateClientRequest, UpdateClientResponse>(inv, request);
            return result;
        }

        public DRAVEVEXUpdateClientUpdateClientReturnCodes UpdateClient(DeviceAuthentication Authentication, DRAVEVEXUpdateClientUpdateClientRequest Request, out DRAVEVEXUpdateClientUpdateClientResponse Response)
        {
            UpdateClientRequest request = new UpdateClientRequest(Authentication, Request);
            UpdateClientResponse retVal = UpdateClient(request);
            Response = retVal.Response;
            return retVal.UpdateClientResult;
        }

        private UpdateClientCompleteResponse UpdateClientComplete(UpdateClientCompleteRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/UpdateClientComplete";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/UpdateClientCompleteResponse";
            inv.ResponseIsWrapped = true;
            UpdateClientCompleteResponse result = this.Invoke<UpdateClientCompleteRequest, UpdateClientCompleteResponse>(inv, request);
            return result;
        }

        public DRAVEVEXUpdateClientUpdateClientCompleteReturnCodes UpdateClientComplete(DeviceAuthentication Authentication, DRAVEVEXUpdateClientUpdateClientCompleteRequest Request, out DRAVEVEXUpdateClientUpdateClientCompleteResponse Response)
        {
            UpdateClientCompleteRequest request = new UpdateClientCompleteRequest(Authentication, Request);
            UpdateClientCompleteResponse retVal = UpdateClientComplete(request);
            Response = retVal.Response;
            return retVal.UpdateClientCompleteResult;
        }

        private GPSTrackingStartResponse GPSTrackingStart(GPSTrackingStartRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/GPSTrackingStart";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/GPSTrackingStartResponse";
            inv.ResponseIsWrapped = true;
            GPSTrackingStartResponse result = this.Invoke<GPSTrackingStartRequest, GPSTrackingStartResponse>(inv, request);
            return result;
        }

        public ITSNGPSTrackingGPSTrackingStartReturnCodes GPSTrackingStart(DeviceAuthentication Authentication, ITSNGPSTrackingGPSTrackingStartRequest Request, out ITSNGPSTrackingGPSTrackingStartResponse Response)
        {
            GPSTrackingStartRequest request = new GPSTrackingStartRequest(Authentication, Request);
            GPSTrackingStartResponse retVal = GPSTrackingStart(request);
            Response = retVal.Response;
            return retVal.GPSTrackingStartResult;
        }

        private GPSTrackingCompleteResponse GPSTrackingComplete(GPSTrackingCompleteRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/GPSTrackingComplete";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/GPSTrackingCompleteResponse";
            inv.ResponseIsWrapped = true;
            GPSTrackingCompleteResponse result = this.Invoke<GPSTrackingCompleteRequest, GPSTrackingCompleteResponse>(inv, request);
            return result;
        }

        public ITSNGPSTrackingGPSTrackingCompleteReturnCodes GPSTrackingComplete(DeviceAuthentication Authentication, ITSNGPSTrackingGPSTrackingCompleteRequest Request)
        {
            GPSTrackingCompleteRequest request = new GPSTrackingCompleteRequest(Authentication, Request);
            GPSTrackingCompleteResponse retVal = GPSTrackingComplete(request);
            return retVal.GPSTrackingCompleteResult;
        }

        private OmniServerStatusResponse OmniServerStatus(OmniServerStatusRequest request)
        {
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo inv = new Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.CFInvokeInfo();
            inv.Action = "http://tempuri.org/OmniServer/OmniServerStatus";
            inv.RequestIsWrapped = true;
            inv.ReplyAction = "http://tempuri.org/OmniServer/OmniServerStatusResponse";
            inv.ResponseIsWrapped = true;
            OmniServerStatusResponse result = this.Invoke<OmniServerStatusRequest, OmniServerStatusResponse>(inv, request);
            return result;
        }

        public DRAVEVEXOmniServerStatusOmniServerStatusReturnCodes OmniServerStatus(DeviceAuthentication Authentication, DRAVEVEXOmniServerStatusOmniServerStatusRequest Request, out DRAVEVEXOmniServerStatusOmniServerStatusResponse Response)
        {
            OmniServerStatusRequest request = new OmniServerStatusRequest(Authentication, Request);
            OmniServerStatusResponse retVal = OmniServerStatus(request);
            Response = retVal.Response;
            return retVal.OmniServerStatusResult;
        }

        public static System.ServiceModel.Channels.Binding CreateDefaultBinding()
        {
            System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
            result.Elements.Add(new System.ServiceModel.Channels.TextMessageEncodingBindingElement(System.ServiceModel.Channels.MessageVersion.Soap11, System.Text.Encoding.UTF8));
            result.Elements.Add(new System.ServiceModel.Channels.HttpTransportBindingElement());
            return result;
        }

        private void addProtectionRequirements(System.ServiceModel.Channels.Binding binding)
        {
            if (!Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.IsSecureMessageBinding(binding))
            {
                return;
            }
            System.ServiceModel.Security.ChannelProtectionRequirements ChannelReqs = new System.ServiceModel.Security.ChannelProtectionRequirements();
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/OmniLoadProgram", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/OmniLoadProgram", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/OmniLoadProgramPollReady", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/OmniLoadProgramPollReady", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/OmniLoadProgramComplete", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/OmniLoadProgramComplete", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/GetProgramList", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/GetProgramList", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/GetFileBulk", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/GetFileBulk", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteScript", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteScript", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteScriptFile", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteScriptFile", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteScriptReturnFile", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteScriptReturnFile", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteAssemblyCall", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteAssemblyCall", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteScriptPollReady", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteScriptPollReady", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteScriptComplete", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteScriptComplete", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemote", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemote", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemotePollReady", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemotePollReady", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemoteComplete", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemoteComplete", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/PutFileBulk", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/PutFileBulk", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CollectedDataStart", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CollectedDataStart", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CollectedDataComplete", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CollectedDataComplete", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CollectedDataProcessPollReady", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CollectedDataProcessPollReady", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemoteBulk", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemoteBulk", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemoteBulkPollReady", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemoteBulkPollReady", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemoteBulkComplete", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemoteBulkComplete", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteGetITBVersion", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteGetITBVersion", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteGetOmniServerVersion", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteGetOmniServerVersion", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteSetClock", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteSetClock", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteSQL", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteSQL", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/UpdateClient", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/UpdateClient", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/UpdateClientComplete", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/UpdateClientComplete", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/GPSTrackingStart", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/GPSTrackingStart", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/GPSTrackingComplete", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/GPSTrackingComplete", ChannelReqs.IncomingEncryptionParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/OmniServerStatus", ChannelReqs.IncomingSignatureParts, true);
            Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/OmniServerStatus", ChannelReqs.IncomingEncryptionParts, true);
            if ((binding.MessageVersion.Addressing == System.ServiceModel.Channels.AddressingVersion.None))
            {
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("*", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("*", ChannelReqs.OutgoingEncryptionParts, true);
            }
            else
            {
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/OmniLoadProgramResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/OmniLoadProgramResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/OmniLoadProgramPollReadyResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/OmniLoadProgramPollReadyResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/OmniLoadProgramCompleteResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/OmniLoadProgramCompleteResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/GetProgramListResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/GetProgramListResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/GetFileBulkResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/GetFileBulkResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteScriptResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteScriptResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteScriptFileResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteScriptFileResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteScriptReturnFileResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteScriptReturnFileResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteAssemblyCallResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteAssemblyCallResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteScriptPollReadyResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteScriptPollReadyResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteScriptCompleteResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteScriptCompleteResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemoteResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemoteResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemotePollReadyResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemotePollReadyResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemoteCompleteResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemoteCompleteResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/PutFileBulkResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/PutFileBulkResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CollectedDataStartResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CollectedDataStartResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CollectedDataCompleteResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CollectedDataCompleteResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CollectedDataProcessPollReadyResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CollectedDataProcessPollReadyResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemoteBulkResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemoteBulkResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemoteBulkPollReadyResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemoteBulkPollReadyResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemoteBulkCompleteResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/CreateValidationRemoteBulkCompleteResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteGetITBVersionResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteGetITBVersionResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteGetOmniServerVersionResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteGetOmniServerVersionResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteSetClockResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteSetClockResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteSQLResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/RemoteSQLResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/UpdateClientResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/UpdateClientResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/UpdateClientCompleteResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/UpdateClientCompleteResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/GPSTrackingStartResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/GPSTrackingStartResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/GPSTrackingCompleteResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/GPSTrackingCompleteResponse", ChannelReqs.OutgoingEncryptionParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/OmniServerStatusResponse", ChannelReqs.OutgoingSignatureParts, true);
                Microsoft.Tools.ServiceModel.CFClientBase<Service_References.OmniServer>.ApplyProtection("http://tempuri.org/OmniServer/OmniServerStatusResponse", ChannelReqs.OutgoingEncryptionParts, true);
            }
            Parameters.Add(ChannelReqs);
        }

        public static System.ServiceModel.EndpointAddress EndpointAddress = new System.ServiceModel.EndpointAddress("http://localhost:41200/");
    }
}
