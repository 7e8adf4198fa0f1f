namespace JalvoVan {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXUpdateClient.UpdateClientRequest", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public class DRAVEVEXUpdateClientUpdateClientRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int TerminalTypeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TerminalType {
            get {
                return this.TerminalTypeField;
            }
            set {
                this.TerminalTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXUpdateClient.UpdateClientResponse", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public class DRAVEVEXUpdateClientUpdateClientResponse : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ResponseFileNameField;
        
        private string ResponseTokenField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseFileName {
            get {
                return this.ResponseFileNameField;
            }
            set {
                this.ResponseFileNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseToken {
            get {
                return this.ResponseTokenField;
            }
            set {
                this.ResponseTokenField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXUpdateClient.UpdateClientCompleteRequest", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public class DRAVEVEXUpdateClientUpdateClientCompleteRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string RequestTokenField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequestToken {
            get {
                return this.RequestTokenField;
            }
            set {
                this.RequestTokenField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ITSNGPSTracking.GPSTrackingStartRequest", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public class ITSNGPSTrackingGPSTrackingStartRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ProgramNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProgramName {
            get {
                return this.ProgramNameField;
            }
            set {
                this.ProgramNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ITSNGPSTracking.GPSTrackingStartResponse", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public class ITSNGPSTrackingGPSTrackingStartResponse : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string RequestTokenField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequestToken {
            get {
                return this.RequestTokenField;
            }
            set {
                this.RequestTokenField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ITSNGPSTracking.GPSTrackingCompleteRequest", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public class ITSNGPSTrackingGPSTrackingCompleteRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string GPSTrackingFileField;
        
        private string ProgramNameField;
        
        private string RequestTokenField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GPSTrackingFile {
            get {
                return this.GPSTrackingFileField;
            }
            set {
                this.GPSTrackingFileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProgramName {
            get {
                return this.ProgramNameField;
            }
            set {
                this.ProgramNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequestToken {
            get {
                return this.RequestTokenField;
            }
            set {
                this.RequestTokenField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXOmniServerStatus.OmniServerStatusRequest", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public class DRAVEVEXOmniServerStatusOmniServerStatusRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string UnusedField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Unused {
            get {
                return this.UnusedField;
            }
            set {
                this.UnusedField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXOmniServerStatus.OmniServerStatusResponse", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public class DRAVEVEXOmniServerStatusOmniServerStatusResponse : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ReponseProgram[] ProgramsField;
        
        private int iUpTimeSecondsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReponseProgram[] Programs {
            get {
                return this.ProgramsField;
            }
            set {
                this.ProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int iUpTimeSeconds {
            get {
                return this.iUpTimeSecondsField;
            }
            set {
                this.iUpTimeSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXOmniServerStatus.OmniServerStatusResponse.ReponseProgram", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
        public class ReponseProgram : object, System.Runtime.Serialization.IExtensibleDataObject {
            
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            private System.DateTime dtLastConnectionField;
            
            private int iConnectionCountField;
            
            private string strLastAliasField;
            
            private string strProgramNameField;
            
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.DateTime dtLastConnection {
                get {
                    return this.dtLastConnectionField;
                }
                set {
                    this.dtLastConnectionField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int iConnectionCount {
                get {
                    return this.iConnectionCountField;
                }
                set {
                    this.iConnectionCountField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string strLastAlias {
                get {
                    return this.strLastAliasField;
                }
                set {
                    this.strLastAliasField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string strProgramName {
                get {
                    return this.strProgramNameField;
                }
                set {
                    this.strProgramNameField = value;
                }
            }
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public class OmniServerClient : System.ServiceModel.ClientBase<OmniServer>, OmniServer {
    
    public OmniServerClient() {
    }
    
    public OmniServerClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public OmniServerClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public OmniServerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public OmniServerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public JalvoVan.DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes OmniLoadProgram(out JalvoVan.DRAVEVEXOmniLoadProgramOmniLoadProgramResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXOmniLoadProgramOmniLoadProgramRequest Request) {
        return base.Channel.OmniLoadProgram(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyReturnCodes OmniLoadProgramPollReady(out JalvoVan.DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyRequest Request) {
        return base.Channel.OmniLoadProgramPollReady(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteReturnCodes OmniLoadProgramComplete(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteRequest Request) {
        return base.Channel.OmniLoadProgramComplete(Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXGetProgramListGetProgramListReturnCodes GetProgramList(out JalvoVan.DRAVEVEXGetProgramListGetProgramListResponse Response, JalvoVan.DeviceAuthentication Authentication) {
        return base.Channel.GetProgramList(out Response, Authentication);
    }
    
    public JalvoVan.DRAVEVEXGetFileBulkGetFileBulkReturnCodes GetFileBulk(out JalvoVan.DRAVEVEXGetFileBulkGetFileBulkResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXGetFileBulkGetFileBulkRequest Request) {
        return base.Channel.GetFileBulk(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteScript(out JalvoVan.DRAVEVEXRemoteScriptRemoteScriptResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteScriptRemoteScriptRequest Request) {
        return base.Channel.RemoteScript(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteScriptFile(out JalvoVan.DRAVEVEXRemoteScriptRemoteScriptResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteScriptRemoteScriptFileRequest Request) {
        return base.Channel.RemoteScriptFile(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteScriptReturnFile(out JalvoVan.DRAVEVEXRemoteScriptRemoteScriptResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteScriptRemoteScriptReturnFileRequest Request) {
        return base.Channel.RemoteScriptReturnFile(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteAssemblyCall(out JalvoVan.DRAVEVEXRemoteScriptRemoteScriptResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteScriptRemoteAssemblyCallRequest Request) {
        return base.Channel.RemoteAssemblyCall(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes RemoteScriptPollReady(out JalvoVan.DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest Request) {
        return base.Channel.RemoteScriptPollReady(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXRemoteScriptRemoteScriptCompleteReturnCodes RemoteScriptComplete(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteScriptRemoteScriptCompleteRequest Request) {
        return base.Channel.RemoteScriptComplete(Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes CreateValidationRemote(out JalvoVan.DRAVEVEXCreateValidationRemoteCreateValidationRemoteResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCreateValidationRemoteCreateValidationRemoteRequest Request) {
        return base.Channel.CreateValidationRemote(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyReturnCodes CreateValidationRemotePollReady(out JalvoVan.DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyRequest Request) {
        return base.Channel.CreateValidationRemotePollReady(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes CreateValidationRemoteComplete(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteRequest Request) {
        return base.Channel.CreateValidationRemoteComplete(Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXPutFileBulkPutFileBulkReturnCodes PutFileBulk(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXPutFileBulkPutFileBulkRequest Request) {
        return base.Channel.PutFileBulk(Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXCollectedDataCollectedDataStartReturnCodes CollectedDataStart(out JalvoVan.DRAVEVEXCollectedDataCollectedDataStartResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCollectedDataCollectedDataStartRequest Request) {
        return base.Channel.CollectedDataStart(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes CollectedDataComplete(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCollectedDataCollectedDataCompleteRequest Request) {
        return base.Channel.CollectedDataComplete(Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes CollectedDataProcessPollReady(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCollectedDataCollectedDataProcessPollReadyRequest Request) {
        return base.Channel.CollectedDataProcessPollReady(Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes CreateValidationRemoteBulk(out JalvoVan.DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequest Request) {
        return base.Channel.CreateValidationRemoteBulk(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyReturnCodes CreateValidationRemoteBulkPollReady(out JalvoVan.DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyRequest Request) {
        return base.Channel.CreateValidationRemoteBulkPollReady(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteReturnCodes CreateValidationRemoteBulkComplete(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteRequest Request) {
        return base.Channel.CreateValidationRemoteBulkComplete(Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionReturnCodes RemoteGetITBVersion(out JalvoVan.DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionRequest Request) {
        return base.Channel.RemoteGetITBVersion(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionReturnCodes RemoteGetOmniServerVersion(out JalvoVan.DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionRequest Request) {
        return base.Channel.RemoteGetOmniServerVersion(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXRemoteSetClockRemoteSetClockReturnCodes RemoteSetClock(out JalvoVan.DRAVEVEXRemoteSetClockRemoteSetClockResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteSetClockRemoteSetClockRequest Request) {
        return base.Channel.RemoteSetClock(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXRemoteSQLRemoteSQLReturnCodes RemoteSQL(out JalvoVan.DRAVEVEXRemoteSQLRemoteSQLResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteSQLRemoteSQLRequest Request) {
        return base.Channel.RemoteSQL(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXUpdateClientUpdateClientReturnCodes UpdateClient(out JalvoVan.DRAVEVEXUpdateClientUpdateClientResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXUpdateClientUpdateClientRequest Request) {
        return base.Channel.UpdateClient(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXUpdateClientUpdateClientCompleteReturnCodes UpdateClientComplete(out JalvoVan.DRAVEVEXUpdateClientUpdateClientCompleteResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXUpdateClientUpdateClientCompleteRequest Request) {
        return base.Channel.UpdateClientComplete(out Response, Authentication, Request);
    }
    
    public JalvoVan.ITSNGPSTrackingGPSTrackingStartReturnCodes GPSTrackingStart(out JalvoVan.ITSNGPSTrackingGPSTrackingStartResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.ITSNGPSTrackingGPSTrackingStartRequest Request) {
        return base.Channel.GPSTrackingStart(out Response, Authentication, Request);
    }
    
    public JalvoVan.ITSNGPSTrackingGPSTrackingCompleteReturnCodes GPSTrackingComplete(JalvoVan.DeviceAuthentication Authentication, JalvoVan.ITSNGPSTrackingGPSTrackingCompleteRequest Request) {
        return base.Channel.GPSTrackingComplete(Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXOmniServerStatusOmniServerStatusReturnCodes OmniServerStatus(out JalvoVan.DRAVEVEXOmniServerStatusOmniServerStatusResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXOmniServerStatusOmniServerStatusRequest Request) {
        return base.Channel.OmniServerStatus(out Response, Authentication, Request);
    }
}
