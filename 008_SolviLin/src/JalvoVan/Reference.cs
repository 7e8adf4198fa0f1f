namespace JalvoVan
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXCreateValidationRemote.CreateValidationRemoteReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SuccessResponseReady = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SuccessResponseNotReady = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SuccessFileReturned = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProgramNotFound = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerNotConfiguredForProgram = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnableToLoadProgram = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ValidationFileNotFound = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotLicensed = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DemoLimitReached = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationsVersion = 23,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ITSNGPSTracking.GPSTrackingCompleteReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum ITSNGPSTrackingGPSTrackingCompleteReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProgramNotFound = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerNotConfiguredForProgram = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnableToLoadProgram = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotLicensed = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DemoLimitReached = 22,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ITSNGPSTracking.GPSTrackingStartReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum ITSNGPSTrackingGPSTrackingStartReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProgramNotFound = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerNotConfiguredForProgram = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnableToLoadProgram = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotLicensed = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DemoLimitReached = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationsVersion = 23,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXGetFileBulk.GetFileBulkReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum DRAVEVEXGetFileBulkGetFileBulkReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SuccessMoreData = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SuccessBatchComplete = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotLicensed = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DemoLimitReached = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationsVersion = 23,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXGetProgramList.GetProgramListReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum DRAVEVEXGetProgramListGetProgramListReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotLicensed = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DemoLimitReached = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationsVersion = 23,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXOmniLoadProgram.OmniLoadProgramCompleteReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnableToDeleteFolder = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProgramNotFound = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerNotConfiguredForProgram = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnableToLoadProgram = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotLicensed = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DemoLimitReached = 22,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXOmniLoadProgram.OmniLoadProgramPollReadyReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SuccessFilesReady = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SuccessFileNotReady = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TokenNotFound = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotLicensed = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DemoLimitReached = 22,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXOmniLoadProgram.OmniLoadProgramReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SuccessFilesReady = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SuccessFileNotReady = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProgramNotFound = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerNotConfiguredForProgram = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnableToLoadProgram = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotLicensed = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DemoLimitReached = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationsVersion = 23,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXOmniServerStatus.OmniServerStatusReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum DRAVEVEXOmniServerStatusOmniServerStatusReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationsVersion = 23,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXPutFileBulk.PutFileBulkReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum DRAVEVEXPutFileBulkPutFileBulkReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ErrorWritingFiles = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotLicensed = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DemoLimitReached = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationsVersion = 23,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXRemoteGetITBVersion.RemoteGetITBVersionReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProgramNotFound = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerNotConfiguredForProgram = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnableToLoadProgram = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VerCheckNotFound = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotLicensed = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DemoLimitReached = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationsVersion = 23,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXRemoteGetOmniServerVersion.RemoteGetOmniServerVersionReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerNotConfiguredForProgram = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotLicensed = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DemoLimitReached = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationsVersion = 23,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXRemoteSQL.RemoteSQLReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum DRAVEVEXRemoteSQLRemoteSQLReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerNotConfiguredForProgram = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotLicensed = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DemoLimitReached = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationsVersion = 23,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXRemoteScript.RemoteScriptCompleteReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum DRAVEVEXRemoteScriptRemoteScriptCompleteReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnableToDeleteFolder = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotLicensed = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DemoLimitReached = 22,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXRemoteScript.RemoteScriptPollReadyReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SuccessResponseReady = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SuccessResponseNotReady = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TokenNotFound = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotLicensed = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DemoLimitReached = 22,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXRemoteScript.RemoteScriptReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum DRAVEVEXRemoteScriptRemoteScriptReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SuccessResponseReady = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SuccessResponseNotReady = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProgramNotFound = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerNotConfiguredForProgram = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnableToLoadProgram = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScriptNotFound = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotLicensed = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DemoLimitReached = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationsVersion = 23,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXRemoteSetClock.RemoteSetClockReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum DRAVEVEXRemoteSetClockRemoteSetClockReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerNotConfiguredForProgram = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotLicensed = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DemoLimitReached = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationsVersion = 23,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXUpdateClient.UpdateClientCompleteReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum DRAVEVEXUpdateClientUpdateClientCompleteReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotLicensed = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DemoLimitReached = 22,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRAVEVEXUpdateClient.UpdateClientReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum DRAVEVEXUpdateClientUpdateClientReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoUpdateNeeded = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpdateReady = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotLicensed = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DemoLimitReached = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationsVersion = 23,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoteManagement.OmniServerClearDevicesReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum RemoteManagementOmniServerClearDevicesReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoteManagementNotEnabled = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoteManagementPasswordMismatch = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationsVersion = 23,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoteManagement.OmniServerGetDeviceListReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum RemoteManagementOmniServerGetDeviceListReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoteManagementNotEnabled = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoteManagementPasswordMismatch = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationsVersion = 23,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoteManagement.OmniServerGetSerialListReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum RemoteManagementOmniServerGetSerialListReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoteManagementNotEnabled = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoteManagementPasswordMismatch = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationsVersion = 23,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoteManagement.OmniServerRefreshLicensesReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum RemoteManagementOmniServerRefreshLicensesReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoteManagementNotEnabled = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoteManagementPasswordMismatch = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationsVersion = 23,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoteManagement.OmniServerRegisterSerialReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum RemoteManagementOmniServerRegisterSerialReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BadSerial = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MissingInfo = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlreadyRegistered = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OtherError = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoteManagementNotEnabled = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoteManagementPasswordMismatch = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationsVersion = 23,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoteManagement.OmniServerRemoveDeviceReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum RemoteManagementOmniServerRemoveDeviceReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoteManagementNotEnabled = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoteManagementPasswordMismatch = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationsVersion = 23,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoteManagement.OmniServerUnregisterSerialReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public enum RemoteManagementOmniServerUnregisterSerialReturnCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerError = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OtherError = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotRegistered = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoteManagementNotEnabled = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoteManagementPasswordMismatch = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotAuthenticated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationsVersion = 23,
    }
}
