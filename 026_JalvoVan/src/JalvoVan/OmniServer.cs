// The contract that OmniServerClient (Reference.cs) calls: SelleLio.OmniServer as seen by a
// full-.NET client, in svcutil's parameter order (out Response first). The default actions
// (http://tempuri.org/OmniServer/<Op>) are the server's.
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="OmniServer")]
public interface OmniServer {
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXOmniLoadProgram.OmniLoadProgramReturnCodes OmniLoadProgram(out JalvoVan.DRAVEVEXOmniLoadProgram.OmniLoadProgramResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXOmniLoadProgram.OmniLoadProgramRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXOmniLoadProgram.OmniLoadProgramPollReadyReturnCodes OmniLoadProgramPollReady(out JalvoVan.DRAVEVEXOmniLoadProgram.OmniLoadProgramPollReadyResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXOmniLoadProgram.OmniLoadProgramPollReadyRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXOmniLoadProgram.OmniLoadProgramCompleteReturnCodes OmniLoadProgramComplete(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXOmniLoadProgram.OmniLoadProgramCompleteRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXGetProgramList.GetProgramListReturnCodes GetProgramList(out JalvoVan.DRAVEVEXGetProgramList.GetProgramListResponse Response, JalvoVan.DeviceAuthentication Authentication);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXGetFileBulk.GetFileBulkReturnCodes GetFileBulk(out JalvoVan.DRAVEVEXGetFileBulk.GetFileBulkResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXGetFileBulk.GetFileBulkRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXRemoteScript.RemoteScriptReturnCodes RemoteScript(out JalvoVan.DRAVEVEXRemoteScript.RemoteScriptResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteScript.RemoteScriptRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXRemoteScript.RemoteScriptReturnCodes RemoteScriptFile(out JalvoVan.DRAVEVEXRemoteScript.RemoteScriptResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteScript.RemoteScriptFileRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXRemoteScript.RemoteScriptReturnCodes RemoteScriptReturnFile(out JalvoVan.DRAVEVEXRemoteScript.RemoteScriptResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteScript.RemoteScriptReturnFileRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXRemoteScript.RemoteScriptReturnCodes RemoteAssemblyCall(out JalvoVan.DRAVEVEXRemoteScript.RemoteScriptResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteScript.RemoteAssemblyCallRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXRemoteScript.RemoteScriptPollReadyReturnCodes RemoteScriptPollReady(out JalvoVan.DRAVEVEXRemoteScript.RemoteScriptPollReadyResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteScript.RemoteScriptPollReadyRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXRemoteScript.RemoteScriptCompleteReturnCodes RemoteScriptComplete(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteScript.RemoteScriptCompleteRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXCreateValidationRemote.CreateValidationRemoteReturnCodes CreateValidationRemote(out JalvoVan.DRAVEVEXCreateValidationRemote.CreateValidationRemoteResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCreateValidationRemote.CreateValidationRemoteRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXCreateValidationRemote.CreateValidationRemotePollReadyReturnCodes CreateValidationRemotePollReady(out JalvoVan.DRAVEVEXCreateValidationRemote.CreateValidationRemotePollReadyResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCreateValidationRemote.CreateValidationRemotePollReadyRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXCreateValidationRemote.CreateValidationRemoteCompleteReturnCodes CreateValidationRemoteComplete(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCreateValidationRemote.CreateValidationRemoteCompleteRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXPutFileBulk.PutFileBulkReturnCodes PutFileBulk(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXPutFileBulk.PutFileBulkRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXCollectedData.CollectedDataStartReturnCodes CollectedDataStart(out JalvoVan.DRAVEVEXCollectedData.CollectedDataStartResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCollectedData.CollectedDataStartRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXCollectedData.CollectedDataCompleteReturnCodes CollectedDataComplete(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCollectedData.CollectedDataCompleteRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXCollectedData.CollectedDataProcessPollReadyReturnCodes CollectedDataProcessPollReady(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCollectedData.CollectedDataProcessPollReadyRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkReturnCodes CreateValidationRemoteBulk(out JalvoVan.DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkPollReadyReturnCodes CreateValidationRemoteBulkPollReady(out JalvoVan.DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkPollReadyResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkPollReadyRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkCompleteReturnCodes CreateValidationRemoteBulkComplete(JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkCompleteRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXRemoteGetITBVersion.RemoteGetITBVersionReturnCodes RemoteGetITBVersion(out JalvoVan.DRAVEVEXRemoteGetITBVersion.RemoteGetITBVersionResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteGetITBVersion.RemoteGetITBVersionRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXRemoteGetOmniServerVersion.RemoteGetOmniServerVersionReturnCodes RemoteGetOmniServerVersion(out JalvoVan.DRAVEVEXRemoteGetOmniServerVersion.RemoteGetOmniServerVersionResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteGetOmniServerVersion.RemoteGetOmniServerVersionRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXRemoteSetClock.RemoteSetClockReturnCodes RemoteSetClock(out JalvoVan.DRAVEVEXRemoteSetClock.RemoteSetClockResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteSetClock.RemoteSetClockRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXRemoteSQL.RemoteSQLReturnCodes RemoteSQL(out JalvoVan.DRAVEVEXRemoteSQL.RemoteSQLResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXRemoteSQL.RemoteSQLRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXUpdateClient.UpdateClientReturnCodes UpdateClient(out JalvoVan.DRAVEVEXUpdateClient.UpdateClientResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXUpdateClient.UpdateClientRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXUpdateClient.UpdateClientCompleteReturnCodes UpdateClientComplete(out JalvoVan.DRAVEVEXUpdateClient.UpdateClientCompleteResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXUpdateClient.UpdateClientCompleteRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.ITSNGPSTracking.GPSTrackingStartReturnCodes GPSTrackingStart(out JalvoVan.ITSNGPSTracking.GPSTrackingStartResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.ITSNGPSTracking.GPSTrackingStartRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.ITSNGPSTracking.GPSTrackingCompleteReturnCodes GPSTrackingComplete(JalvoVan.DeviceAuthentication Authentication, JalvoVan.ITSNGPSTracking.GPSTrackingCompleteRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusReturnCodes OmniServerStatus(out JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusResponse Response, JalvoVan.DeviceAuthentication Authentication, JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusRequest Request);
    
    [System.ServiceModel.OperationContractAttribute()]
    JalvoVan.RemoteManagement.OmniServerRegisterSerialReturnCodes OmniServerRegisterSerial(JalvoVan.DeviceAuthentication Authentication, JalvoVan.RemoteManagement.OmniServerRegisterSerialRequest Request);
}
