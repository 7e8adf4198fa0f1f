#pragma warning disable 1591

namespace ITExpress.CTC {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CreateValidationRemoteBulkCompleteResponse", Namespace="http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class CreateValidationRemoteBulkCompleteResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteReturnCodes CreateValidationRemoteBulkCompleteResult;
        
        public CreateValidationRemoteBulkCompleteResponse() {
        }
        
        public CreateValidationRemoteBulkCompleteResponse(DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteReturnCodes CreateValidationRemoteBulkCompleteResult) {
            this.CreateValidationRemoteBulkCompleteResult = CreateValidationRemoteBulkCompleteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="GPSTrackingCompleteResponse", Namespace="http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class GPSTrackingCompleteResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ITSNGPSTrackingGPSTrackingCompleteReturnCodes GPSTrackingCompleteResult;
        
        public GPSTrackingCompleteResponse() {
        }
        
        public GPSTrackingCompleteResponse(ITSNGPSTrackingGPSTrackingCompleteReturnCodes GPSTrackingCompleteResult) {
            this.GPSTrackingCompleteResult = GPSTrackingCompleteResult;
        }
    }
}

#pragma warning restore 1591
