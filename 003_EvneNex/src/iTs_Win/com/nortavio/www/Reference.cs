using System.Diagnostics;
using System.Xml.Serialization;

namespace iTs_Win.com.nortavio.www {
    using System.Xml.Serialization;
    using OmniSvr;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="GetProgramListResponse", Namespace="http://tempuri.org/")]
    public partial class GetProgramListResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DRAVEVEXGetProgramListGetProgramListReturnCodes GetProgramListResult;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Namespace="http://tempuri.org/", Order=1)]
        public DRAVEVEXGetProgramListGetProgramListResponse Response;

        public GetProgramListResponse() {}
        
        public GetProgramListResponse(DRAVEVEXGetProgramListGetProgramListReturnCodes GetProgramListResult, DRAVEVEXGetProgramListGetProgramListResponse Response) {
            this.GetProgramListResult = GetProgramListResult;
            this.Response = Response;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="RemoteScriptResponse", Namespace="http://tempuri.org/")]
    public partial class RemoteScriptResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteScriptResult;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Namespace="http://tempuri.org/", Order=1)]
        public DRAVEVEXRemoteScriptRemoteScriptResponse Response;

        public RemoteScriptResponse() {}
        
        public RemoteScriptResponse(DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteScriptResult, DRAVEVEXRemoteScriptRemoteScriptResponse Response) {
            this.RemoteScriptResult = RemoteScriptResult;
            this.Response = Response;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="RemoteScriptCompleteResponse", Namespace="http://tempuri.org/")]
    public partial class RemoteScriptCompleteResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DRAVEVEXRemoteScriptRemoteScriptCompleteReturnCodes RemoteScriptCompleteResult;

        public RemoteScriptCompleteResponse() {}
        
        public RemoteScriptCompleteResponse(DRAVEVEXRemoteScriptRemoteScriptCompleteReturnCodes RemoteScriptCompleteResult) {
            this.RemoteScriptCompleteResult = RemoteScriptCompleteResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CreateValidationRemoteResponse", Namespace="http://tempuri.org/")]
    public partial class CreateValidationRemoteResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes CreateValidationRemoteResult;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Namespace="http://tempuri.org/", Order=1)]
        public DRAVEVEXCreateValidationRemoteCreateValidationRemoteResponse Response;

        public CreateValidationRemoteResponse() {}
        
        public CreateValidationRemoteResponse(DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes CreateValidationRemoteResult, DRAVEVEXCreateValidationRemoteCreateValidationRemoteResponse Response) {
            this.CreateValidationRemoteResult = CreateValidationRemoteResult;
            this.Response = Response;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CreateValidationRemoteCompleteResponse", Namespace="http://tempuri.org/")]
    public partial class CreateValidationRemoteCompleteResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes CreateValidationRemoteCompleteResult;

        public CreateValidationRemoteCompleteResponse() {}
        
        public CreateValidationRemoteCompleteResponse(DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes CreateValidationRemoteCompleteResult) {
            this.CreateValidationRemoteCompleteResult = CreateValidationRemoteCompleteResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CollectedDataProcessPollReadyResponse", Namespace="http://tempuri.org/")]
    public partial class CollectedDataProcessPollReadyResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes CollectedDataProcessPollReadyResult;

        public CollectedDataProcessPollReadyResponse() {}
        
        public CollectedDataProcessPollReadyResponse(DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes CollectedDataProcessPollReadyResult) {
            this.CollectedDataProcessPollReadyResult = CollectedDataProcessPollReadyResult;
        }
    }
}
