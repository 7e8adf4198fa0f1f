#if JALVOVAN_CLIENT_COPIES // client copies of the server's own message classes, which the proxy uses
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
#endif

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
    
    // The calls run with no synchronization context on the calling thread (see NoSynchronizationContextChannel).
    protected override OmniServer CreateChannel() {
        return Microsoft.Tools.ServiceModel.NoSynchronizationContextChannel<OmniServer>.Wrap(base.CreateChannel());
    }
    
    public JalvoVan.DRAVEVEXOmniLoadProgram.OmniLoadProgramReturnCodes OmniLoadProgram(out JalvoVan.DRAVEVEXOmniLoadProgram.OmniLoadProgramResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXOmniLoadProgram.OmniLoadProgramRequest Request) {
        return base.Channel.OmniLoadProgram(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXOmniLoadProgram.OmniLoadProgramPollReadyReturnCodes OmniLoadProgramPollReady(out JalvoVan.DRAVEVEXOmniLoadProgram.OmniLoadProgramPollReadyResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXOmniLoadProgram.OmniLoadProgramPollReadyRequest Request) {
        return base.Channel.OmniLoadProgramPollReady(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXOmniLoadProgram.OmniLoadProgramCompleteReturnCodes OmniLoadProgramComplete(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXOmniLoadProgram.OmniLoadProgramCompleteRequest Request) {
        return base.Channel.OmniLoadProgramComplete(Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXGetProgramList.GetProgramListReturnCodes GetProgramList(out JalvoVan.DRAVEVEXGetProgramList.GetProgramListResponse Response, JalvoVan.DeviceAuthentication Authentication) {
        return base.Channel.GetProgramList(out Response, Authentication);
    }
    
    public JalvoVan.DRAVEVEXGetFileBulk.GetFileBulkReturnCodes GetFileBulk(out JalvoVan.DRAVEVEXGetFileBulk.GetFileBulkResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXGetFileBulk.GetFileBulkRequest Request) {
        return base.Channel.GetFileBulk(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXRemoteScript.RemoteScriptReturnCodes RemoteScript(out JalvoVan.DRAVEVEXRemoteScript.RemoteScriptResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteScript.RemoteScriptRequest Request) {
        return base.Channel.RemoteScript(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXRemoteScript.RemoteScriptReturnCodes RemoteScriptFile(out JalvoVan.DRAVEVEXRemoteScript.RemoteScriptResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteScript.RemoteScriptFileRequest Request) {
        return base.Channel.RemoteScriptFile(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXRemoteScript.RemoteScriptReturnCodes RemoteScriptReturnFile(out JalvoVan.DRAVEVEXRemoteScript.RemoteScriptResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteScript.RemoteScriptReturnFileRequest Request) {
        return base.Channel.RemoteScriptReturnFile(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXRemoteScript.RemoteScriptReturnCodes RemoteAssemblyCall(out JalvoVan.DRAVEVEXRemoteScript.RemoteScriptResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteScript.RemoteAssemblyCallRequest Request) {
        return base.Channel.RemoteAssemblyCall(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXRemoteScript.RemoteScriptPollReadyReturnCodes RemoteScriptPollReady(out JalvoVan.DRAVEVEXRemoteScript.RemoteScriptPollReadyResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteScript.RemoteScriptPollReadyRequest Request) {
        return base.Channel.RemoteScriptPollReady(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXRemoteScript.RemoteScriptCompleteReturnCodes RemoteScriptComplete(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteScript.RemoteScriptCompleteRequest Request) {
        return base.Channel.RemoteScriptComplete(Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXCreateValidationRemote.CreateValidationRemoteReturnCodes CreateValidationRemote(out JalvoVan.DRAVEVEXCreateValidationRemote.CreateValidationRemoteResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCreateValidationRemote.CreateValidationRemoteRequest Request) {
        return base.Channel.CreateValidationRemote(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXCreateValidationRemote.CreateValidationRemotePollReadyReturnCodes CreateValidationRemotePollReady(out JalvoVan.DRAVEVEXCreateValidationRemote.CreateValidationRemotePollReadyResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCreateValidationRemote.CreateValidationRemotePollReadyRequest Request) {
        return base.Channel.CreateValidationRemotePollReady(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXCreateValidationRemote.CreateValidationRemoteCompleteReturnCodes CreateValidationRemoteComplete(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCreateValidationRemote.CreateValidationRemoteCompleteRequest Request) {
        return base.Channel.CreateValidationRemoteComplete(Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXPutFileBulk.PutFileBulkReturnCodes PutFileBulk(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXPutFileBulk.PutFileBulkRequest Request) {
        return base.Channel.PutFileBulk(Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXCollectedData.CollectedDataStartReturnCodes CollectedDataStart(out JalvoVan.DRAVEVEXCollectedData.CollectedDataStartResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCollectedData.CollectedDataStartRequest Request) {
        return base.Channel.CollectedDataStart(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXCollectedData.CollectedDataCompleteReturnCodes CollectedDataComplete(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCollectedData.CollectedDataCompleteRequest Request) {
        return base.Channel.CollectedDataComplete(Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXCollectedData.CollectedDataProcessPollReadyReturnCodes CollectedDataProcessPollReady(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCollectedData.CollectedDataProcessPollReadyRequest Request) {
        return base.Channel.CollectedDataProcessPollReady(Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkReturnCodes CreateValidationRemoteBulk(out JalvoVan.DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkRequest Request) {
        return base.Channel.CreateValidationRemoteBulk(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkPollReadyReturnCodes CreateValidationRemoteBulkPollReady(out JalvoVan.DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkPollReadyResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkPollReadyRequest Request) {
        return base.Channel.CreateValidationRemoteBulkPollReady(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkCompleteReturnCodes CreateValidationRemoteBulkComplete(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkCompleteRequest Request) {
        return base.Channel.CreateValidationRemoteBulkComplete(Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXRemoteGetITBVersion.RemoteGetITBVersionReturnCodes RemoteGetITBVersion(out JalvoVan.DRAVEVEXRemoteGetITBVersion.RemoteGetITBVersionResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteGetITBVersion.RemoteGetITBVersionRequest Request) {
        return base.Channel.RemoteGetITBVersion(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXRemoteGetOmniServerVersion.RemoteGetOmniServerVersionReturnCodes RemoteGetOmniServerVersion(out JalvoVan.DRAVEVEXRemoteGetOmniServerVersion.RemoteGetOmniServerVersionResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteGetOmniServerVersion.RemoteGetOmniServerVersionRequest Request) {
        return base.Channel.RemoteGetOmniServerVersion(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXRemoteSetClock.RemoteSetClockReturnCodes RemoteSetClock(out JalvoVan.DRAVEVEXRemoteSetClock.RemoteSetClockResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteSetClock.RemoteSetClockRequest Request) {
        return base.Channel.RemoteSetClock(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXRemoteSQL.RemoteSQLReturnCodes RemoteSQL(out JalvoVan.DRAVEVEXRemoteSQL.RemoteSQLResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteSQL.RemoteSQLRequest Request) {
        return base.Channel.RemoteSQL(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXUpdateClient.UpdateClientReturnCodes UpdateClient(out JalvoVan.DRAVEVEXUpdateClient.UpdateClientResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXUpdateClient.UpdateClientRequest Request) {
        return base.Channel.UpdateClient(out Response, Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXUpdateClient.UpdateClientCompleteReturnCodes UpdateClientComplete(out JalvoVan.DRAVEVEXUpdateClient.UpdateClientCompleteResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXUpdateClient.UpdateClientCompleteRequest Request) {
        return base.Channel.UpdateClientComplete(out Response, Authentication, Request);
    }
    
    public JalvoVan.ITSNGPSTracking.GPSTrackingStartReturnCodes GPSTrackingStart(out JalvoVan.ITSNGPSTracking.GPSTrackingStartResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.ITSNGPSTracking.GPSTrackingStartRequest Request) {
        return base.Channel.GPSTrackingStart(out Response, Authentication, Request);
    }
    
    public JalvoVan.ITSNGPSTracking.GPSTrackingCompleteReturnCodes GPSTrackingComplete(JalvoVan.DeviceAuthentication Authentication, JalvoVan.ITSNGPSTracking.GPSTrackingCompleteRequest Request) {
        return base.Channel.GPSTrackingComplete(Authentication, Request);
    }
    
    public JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusReturnCodes OmniServerStatus(out JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusRequest Request) {
        return base.Channel.OmniServerStatus(out Response, Authentication, Request);
    }
    
    public JalvoVan.RemoteManagement.OmniServerRegisterSerialReturnCodes OmniServerRegisterSerial(JalvoVan.DeviceAuthentication Authentication, JalvoVan.RemoteManagement.OmniServerRegisterSerialRequest Request) {
        return base.Channel.OmniServerRegisterSerial(Authentication, Request);
    }
}
