namespace DRAVEVEXService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using OmniSvr;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="RemoteScriptCompleteResponse", Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RemoteScriptCompleteResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DRAVEVEXRemoteScriptRemoteScriptCompleteReturnCodes RemoteScriptCompleteResult;
        
        public RemoteScriptCompleteResponse() {
        }
        
        public RemoteScriptCompleteResponse(DRAVEVEXRemoteScriptRemoteScriptCompleteReturnCodes RemoteScriptCompleteResult) {
            this.RemoteScriptCompleteResult = RemoteScriptCompleteResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CreateValidationRemoteCompleteResponse", Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CreateValidationRemoteCompleteResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes CreateValidationRemoteCompleteResult;
        
        public CreateValidationRemoteCompleteResponse() {
        }
        
        public CreateValidationRemoteCompleteResponse(DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes CreateValidationRemoteCompleteResult) {
            this.CreateValidationRemoteCompleteResult = CreateValidationRemoteCompleteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="PutFileBulkResponse", Namespace="http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class PutFileBulkResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DRAVEVEXPutFileBulkPutFileBulkReturnCodes PutFileBulkResult;
        
        public PutFileBulkResponse() {
        }
        
        public PutFileBulkResponse(DRAVEVEXPutFileBulkPutFileBulkReturnCodes PutFileBulkResult) {
            this.PutFileBulkResult = PutFileBulkResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CollectedDataStartResponse", Namespace="http://tempuri.org/")]
    public class CollectedDataStartResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DRAVEVEXCollectedDataCollectedDataStartReturnCodes CollectedDataStartResult;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Namespace="http://tempuri.org/", Order=1)]
        public DRAVEVEXCollectedDataCollectedDataStartResponse Response;
        
        public CollectedDataStartResponse() {
        }
        
        public CollectedDataStartResponse(DRAVEVEXCollectedDataCollectedDataStartReturnCodes CollectedDataStartResult, DRAVEVEXCollectedDataCollectedDataStartResponse Response) {
            this.CollectedDataStartResult = CollectedDataStartResult;
            this.Response = Response;
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CollectedDataCompleteResponse", Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class CollectedDataCompleteResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes CollectedDataCompleteResult;
        
        public CollectedDataCompleteResponse() {
        }
        
        public CollectedDataCompleteResponse(DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes CollectedDataCompleteResult) {
            this.CollectedDataCompleteResult = CollectedDataCompleteResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CollectedDataProcessPollReadyResponse", Namespace="http://tempuri.org/")]
    public class CollectedDataProcessPollReadyResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes CollectedDataProcessPollReadyResult;
        
        public CollectedDataProcessPollReadyResponse() {
        }
        
        public CollectedDataProcessPollReadyResponse(DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes CollectedDataProcessPollReadyResult) {
            this.CollectedDataProcessPollReadyResult = CollectedDataProcessPollReadyResult;
        }
    }
}
