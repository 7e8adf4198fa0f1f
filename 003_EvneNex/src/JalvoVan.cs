/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXRemoteSQL.RemoteSQLReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXRemoteSQLRemoteSQLReturnCodes {
    
    /// <remarks/>
    UnknownError,
    
    /// <remarks/>
    Success,
    
    /// <remarks/>
    ServerNotConfiguredForProgram,
    
    /// <remarks/>
    DeviceNotAuthenticated,
    
    /// <remarks/>
    DeviceNotLicensed,
    
    /// <remarks/>
    DemoLimitReached,
    
    /// <remarks/>
    CommunicationsVersion,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXRemoteScript.RemoteScriptCompleteReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXRemoteScriptRemoteScriptCompleteReturnCodes {
    
    /// <remarks/>
    UnknownError,
    
    /// <remarks/>
    Success,
    
    /// <remarks/>
    UnableToDeleteFolder,
    
    /// <remarks/>
    DeviceNotAuthenticated,
    
    /// <remarks/>
    DeviceNotLicensed,
    
    /// <remarks/>
    DemoLimitReached,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXRemoteScript.RemoteScriptPollReadyReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes {
    
    /// <remarks/>
    UnknownError,
    
    /// <remarks/>
    SuccessResponseReady,
    
    /// <remarks/>
    SuccessResponseNotReady,
    
    /// <remarks/>
    TokenNotFound,
    
    /// <remarks/>
    DeviceNotAuthenticated,
    
    /// <remarks/>
    DeviceNotLicensed,
    
    /// <remarks/>
    DemoLimitReached,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXRemoteScript.RemoteScriptReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXRemoteScriptRemoteScriptReturnCodes {
    
    /// <remarks/>
    UnknownError,
    
    /// <remarks/>
    SuccessResponseReady,
    
    /// <remarks/>
    SuccessResponseNotReady,
    
    /// <remarks/>
    ProgramNotFound,
    
    /// <remarks/>
    ServerNotConfiguredForProgram,
    
    /// <remarks/>
    UnableToLoadProgram,
    
    /// <remarks/>
    ScriptNotFound,
    
    /// <remarks/>
    DeviceNotAuthenticated,
    
    /// <remarks/>
    DeviceNotLicensed,
    
    /// <remarks/>
    DemoLimitReached,
    
    /// <remarks/>
    CommunicationsVersion,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXRemoteSetClock.RemoteSetClockReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXRemoteSetClockRemoteSetClockReturnCodes {
    
    /// <remarks/>
    UnknownError,
    
    /// <remarks/>
    Success,
    
    /// <remarks/>
    ServerNotConfiguredForProgram,
    
    /// <remarks/>
    DeviceNotAuthenticated,
    
    /// <remarks/>
    DeviceNotLicensed,
    
    /// <remarks/>
    DemoLimitReached,
    
    /// <remarks/>
    CommunicationsVersion,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXUpdateClient.UpdateClientCompleteReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXUpdateClientUpdateClientCompleteReturnCodes {
    
    /// <remarks/>
    UnknownError,
    
    /// <remarks/>
    Success,
    
    /// <remarks/>
    DeviceNotAuthenticated,
    
    /// <remarks/>
    DeviceNotLicensed,
    
    /// <remarks/>
    DemoLimitReached,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXUpdateClient.UpdateClientReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXUpdateClientUpdateClientReturnCodes {
    
    /// <remarks/>
    UnknownError,
    
    /// <remarks/>
    NoUpdateNeeded,
    
    /// <remarks/>
    UpdateReady,
    
    /// <remarks/>
    DeviceNotAuthenticated,
    
    /// <remarks/>
    DeviceNotLicensed,
    
    /// <remarks/>
    DemoLimitReached,
    
    /// <remarks/>
    CommunicationsVersion,
}

namespace Service_References {
using OmniSvr;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public interface OmniServer {
    
    DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes OmniLoadProgram(DeviceAuthentication Authentication, DRAVEVEXOmniLoadProgramOmniLoadProgramRequest Request, out DRAVEVEXOmniLoadProgramOmniLoadProgramResponse Response);
    
    DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyReturnCodes OmniLoadProgramPollReady(DeviceAuthentication Authentication, DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyRequest Request, out DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyResponse Response);
    
    DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteReturnCodes OmniLoadProgramComplete(DeviceAuthentication Authentication, DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteRequest Request);
    
    DRAVEVEXGetProgramListGetProgramListReturnCodes GetProgramList(DeviceAuthentication Authentication, out DRAVEVEXGetProgramListGetProgramListResponse Response);
    
    DRAVEVEXGetFileBulkGetFileBulkReturnCodes GetFileBulk(DeviceAuthentication Authentication, DRAVEVEXGetFileBulkGetFileBulkRequest Request, out DRAVEVEXGetFileBulkGetFileBulkResponse Response);
    
    DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteScript(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteScriptRequest Request, out DRAVEVEXRemoteScriptRemoteScriptResponse Response);
    
    DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteScriptFile(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteScriptFileRequest Request, out DRAVEVEXRemoteScriptRemoteScriptResponse Response);
    
    DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteScriptReturnFile(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteScriptReturnFileRequest Request, out DRAVEVEXRemoteScriptRemoteScriptResponse Response);
    
    DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteAssemblyCall(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteAssemblyCallRequest Request, out DRAVEVEXRemoteScriptRemoteScriptResponse Response);
    
    DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes RemoteScriptPollReady(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest Request, out DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse Response);
    
    DRAVEVEXRemoteScriptRemoteScriptCompleteReturnCodes RemoteScriptComplete(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteScriptCompleteRequest Request);
    
    DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes CreateValidationRemote(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteCreateValidationRemoteRequest Request, out DRAVEVEXCreateValidationRemoteCreateValidationRemoteResponse Response);
    
    DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyReturnCodes CreateValidationRemotePollReady(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyRequest Request, out DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyResponse Response);
    
    DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes CreateValidationRemoteComplete(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteRequest Request);
    
    DRAVEVEXPutFileBulkPutFileBulkReturnCodes PutFileBulk(DeviceAuthentication Authentication, DRAVEVEXPutFileBulkPutFileBulkRequest Request);
    
    DRAVEVEXCollectedDataCollectedDataStartReturnCodes CollectedDataStart(DeviceAuthentication Authentication, DRAVEVEXCollectedDataCollectedDataStartRequest Request, out DRAVEVEXCollectedDataCollectedDataStartResponse Response);
    
    DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes CollectedDataComplete(DeviceAuthentication Authentication, DRAVEVEXCollectedDataCollectedDataCompleteRequest Request);
    
    DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes CollectedDataProcessPollReady(DeviceAuthentication Authentication, DRAVEVEXCollectedDataCollectedDataProcessPollReadyRequest Request);
    
    DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes CreateValidationRemoteBulk(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequest Request, out DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkResponse Response);
    
    DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyReturnCodes CreateValidationRemoteBulkPollReady(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyRequest Request, out DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyResponse Response);
    
    DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteReturnCodes CreateValidationRemoteBulkComplete(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteRequest Request);
    
    DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionReturnCodes RemoteGetITBVersion(DeviceAuthentication Authentication, DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionRequest Request, out DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionResponse Response);
    
    DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionReturnCodes RemoteGetOmniServerVersion(DeviceAuthentication Authentication, DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionRequest Request, out DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionResponse Response);
    
    DRAVEVEXRemoteSetClockRemoteSetClockReturnCodes RemoteSetClock(DeviceAuthentication Authentication, DRAVEVEXRemoteSetClockRemoteSetClockRequest Request, out DRAVEVEXRemoteSetClockRemoteSetClockResponse Response);
    
    DRAVEVEXRemoteSQLRemoteSQLReturnCodes RemoteSQL(DeviceAuthentication Authentication, DRAVEVEXRemoteSQLRemoteSQLRequest Request, out DRAVEVEXRemoteSQLRemoteSQLResponse Response);
    
    DRAVEVEXUpdateClientUpdateClientReturnCodes UpdateClient(DeviceAuthentication Authentication, DRAVEVEXUpdateClientUpdateClientRequest Request, out DRAVEVEXUpdateClientUpdateClientResponse Response);
    
    DRAVEVEXUpdateClientUpdateClientCompleteReturnCodes UpdateClientComplete(DeviceAuthentication Authentication, DRAVEVEXUpdateClientUpdateClientCompleteRequest Request, out DRAVEVEXUpdateClientUpdateClientCompleteResponse Response);
    
    ITSNGPSTrackingGPSTrackingStartReturnCodes GPSTrackingStart(DeviceAuthentication Authentication, ITSNGPSTrackingGPSTrackingStartRequest Request, out ITSNGPSTrackingGPSTrackingStartResponse Response);
    
    ITSNGPSTrackingGPSTrackingCompleteReturnCodes GPSTrackingComplete(DeviceAuthentication Authentication, ITSNGPSTrackingGPSTrackingCompleteRequest Request);
    
    DRAVEVEXOmniServerStatusOmniServerStatusReturnCodes OmniServerStatus(DeviceAuthentication Authentication, DRAVEVEXOmniServerStatusOmniServerStatusRequest Request, out DRAVEVEXOmniServerStatusOmniServerStatusResponse Response);
}
}
