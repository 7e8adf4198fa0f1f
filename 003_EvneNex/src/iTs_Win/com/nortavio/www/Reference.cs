using System.Diagnostics;
using System.Xml.Serialization;

namespace iTs_Win.com.nortavio.www {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="GetProgramListResponse", Namespace="http://tempuri.org/")]
    public partial class GetProgramListResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ITSNGetProgramListGetProgramListReturnCodes GetProgramListResult;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Namespace="http://tempuri.org/", Order=1)]
        public ITSNGetProgramListGetProgramListResponse Response;

        public GetProgramListResponse() {}
        
        public GetProgramListResponse(ITSNGetProgramListGetProgramListReturnCodes GetProgramListResult, ITSNGetProgramListGetProgramListResponse Response) {
            this.GetProgramListResult = GetProgramListResult;
            this.Response = Response;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="RemoteScriptResponse", Namespace="http://tempuri.org/")]
    public partial class RemoteScriptResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ITSNRemoteScriptRemoteScriptReturnCodes RemoteScriptResult;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Namespace="http://tempuri.org/", Order=1)]
        public ITSNRemoteScriptRemoteScriptResponse Response;

        public RemoteScriptResponse() {}
        
        public RemoteScriptResponse(ITSNRemoteScriptRemoteScriptReturnCodes RemoteScriptResult, ITSNRemoteScriptRemoteScriptResponse Response) {
            this.RemoteScriptResult = RemoteScriptResult;
            this.Response = Response;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="RemoteScriptCompleteResponse", Namespace="http://tempuri.org/")]
    public partial class RemoteScriptCompleteResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ITSNRemoteScriptRemoteScriptCompleteReturnCodes RemoteScriptCompleteResult;

        public RemoteScriptCompleteResponse() {}
        
        public RemoteScriptCompleteResponse(ITSNRemoteScriptRemoteScriptCompleteReturnCodes RemoteScriptCompleteResult) {
            this.RemoteScriptCompleteResult = RemoteScriptCompleteResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CreateValidationRemoteResponse", Namespace="http://tempuri.org/")]
    public partial class CreateValidationRemoteResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ITSNCreateValidationRemoteCreateValidationRemoteReturnCodes CreateValidationRemoteResult;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Namespace="http://tempuri.org/", Order=1)]
        public ITSNCreateValidationRemoteCreateValidationRemoteResponse Response;

        public CreateValidationRemoteResponse() {}
        
        public CreateValidationRemoteResponse(ITSNCreateValidationRemoteCreateValidationRemoteReturnCodes CreateValidationRemoteResult, ITSNCreateValidationRemoteCreateValidationRemoteResponse Response) {
            this.CreateValidationRemoteResult = CreateValidationRemoteResult;
            this.Response = Response;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CreateValidationRemoteCompleteResponse", Namespace="http://tempuri.org/")]
    public partial class CreateValidationRemoteCompleteResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ITSNCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes CreateValidationRemoteCompleteResult;

        public CreateValidationRemoteCompleteResponse() {}
        
        public CreateValidationRemoteCompleteResponse(ITSNCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes CreateValidationRemoteCompleteResult) {
            this.CreateValidationRemoteCompleteResult = CreateValidationRemoteCompleteResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CollectedDataProcessPollReadyResponse", Namespace="http://tempuri.org/")]
    public partial class CollectedDataProcessPollReadyResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ITSNCollectedDataCollectedDataProcessPollReadyReturnCodes CollectedDataProcessPollReadyResult;

        public CollectedDataProcessPollReadyResponse() {}
        
        public CollectedDataProcessPollReadyResponse(ITSNCollectedDataCollectedDataProcessPollReadyReturnCodes CollectedDataProcessPollReadyResult) {
            this.CollectedDataProcessPollReadyResult = CollectedDataProcessPollReadyResult;
        }
    }
}
