/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXCollectedData.CollectedDataProcessPollReadyReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes {
    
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
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXCollectedData.CollectedDataCompleteReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes {
    
    /// <remarks/>
    UnknownError,
    
    /// <remarks/>
    SuccessProcessingComplete,
    
    /// <remarks/>
    SuccessProcessingNotComplete,
    
    /// <remarks/>
    ProgramNotFound,
    
    /// <remarks/>
    ServerNotConfiguredForProgram,
    
    /// <remarks/>
    UnableToLoadProgram,
    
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
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXCollectedData.CollectedDataStartReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXCollectedDataCollectedDataStartReturnCodes {
    
    /// <remarks/>
    UnknownError,
    
    /// <remarks/>
    Success,
    
    /// <remarks/>
    ProgramNotFound,
    
    /// <remarks/>
    ServerNotConfiguredForProgram,
    
    /// <remarks/>
    UnableToLoadProgram,
    
    /// <remarks/>
    DeviceNotAuthenticated,
    
    /// <remarks/>
    DeviceNotLicensed,

    /// <remarks/>
    DemoLimitReached,

    /// <remarks/>
    CommunicationsVersion
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkPollReadyReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyReturnCodes {
    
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
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkCompleteReturnCodes" +
    "", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteReturnCodes {
    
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
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes {
    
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
    DeviceNotAuthenticated,

    /// <remarks/>
    DeviceNotLicensed,

    /// <remarks/>
    DemoLimitReached,

    /// <remarks/>
    CommunicationsVersion
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXCreateValidationRemote.CreateValidationRemotePollReadyReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyReturnCodes {
    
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
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXCreateValidationRemote.CreateValidationRemoteCompleteReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes {
    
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
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXCreateValidationRemote.CreateValidationRemoteReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes {
    
    /// <remarks/>
    UnknownError,
    
    /// <remarks/>
    SuccessResponseReady,
    
    /// <remarks/>
    SuccessResponseNotReady,
    
    /// <remarks/>
    SuccessFileReturned,
    
    /// <remarks/>
    ProgramNotFound,
    
    /// <remarks/>
    ServerNotConfiguredForProgram,
    
    /// <remarks/>
    UnableToLoadProgram,
    
    /// <remarks/>
    ValidationFileNotFound,
    
    /// <remarks/>
    DeviceNotAuthenticated,

    /// <remarks/>
    DeviceNotLicensed,

    /// <remarks/>
    DemoLimitReached,

    /// <remarks/>
    CommunicationsVersion
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="ITSNGPSTracking.GPSTrackingCompleteReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum ITSNGPSTrackingGPSTrackingCompleteReturnCodes {
    
    /// <remarks/>
    UnknownError,
    
    /// <remarks/>
    Success,
    
    /// <remarks/>
    ProgramNotFound,
    
    /// <remarks/>
    ServerNotConfiguredForProgram,
    
    /// <remarks/>
    UnableToLoadProgram,
    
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
[System.Xml.Serialization.XmlTypeAttribute(TypeName="ITSNGPSTracking.GPSTrackingStartReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum ITSNGPSTrackingGPSTrackingStartReturnCodes {
    
    /// <remarks/>
    UnknownError,
    
    /// <remarks/>
    Success,
    
    /// <remarks/>
    ProgramNotFound,
    
    /// <remarks/>
    ServerNotConfiguredForProgram,
    
    /// <remarks/>
    UnableToLoadProgram,
    
    /// <remarks/>
    DeviceNotAuthenticated,
    
    /// <remarks/>
    DeviceNotLicensed,

    /// <remarks/>
    DemoLimitReached,

    /// <remarks/>
    CommunicationsVersion
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXGetFileBulk.GetFileBulkReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXGetFileBulkGetFileBulkReturnCodes {
    
    /// <remarks/>
    UnknownError,
    
    /// <remarks/>
    SuccessMoreData,
    
    /// <remarks/>
    SuccessBatchComplete,
    
    /// <remarks/>
    DeviceNotAuthenticated,
    
    /// <remarks/>
    DeviceNotLicensed,

    /// <remarks/>
    DemoLimitReached,

    /// <remarks/>
    CommunicationsVersion
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXGetProgramList.GetProgramListReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXGetProgramListGetProgramListReturnCodes {
    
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

    /// <remarks/>
    CommunicationsVersion
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXOmniLoadProgram.OmniLoadProgramPollReadyReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyReturnCodes {
    
    /// <remarks/>
    UnknownError,
    
    /// <remarks/>
    SuccessFilesReady,
    
    /// <remarks/>
    SuccessFileNotReady,
    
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
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXOmniLoadProgram.OmniLoadProgramCompleteReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteReturnCodes {
    
    /// <remarks/>
    UnknownError,
    
    /// <remarks/>
    Success,
    
    /// <remarks/>
    UnableToDeleteFolder,
    
    /// <remarks/>
    ProgramNotFound,
    
    /// <remarks/>
    ServerNotConfiguredForProgram,
    
    /// <remarks/>
    UnableToLoadProgram,
    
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
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXOmniLoadProgram.OmniLoadProgramReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes {
    
    /// <remarks/>
    UnknownError,
    
    /// <remarks/>
    SuccessFilesReady,
    
    /// <remarks/>
    SuccessFileNotReady,
    
    /// <remarks/>
    ProgramNotFound,
    
    /// <remarks/>
    ServerNotConfiguredForProgram,
    
    /// <remarks/>
    UnableToLoadProgram,
    
    /// <remarks/>
    DeviceNotAuthenticated,
    
    /// <remarks/>
    DeviceNotLicensed,

    /// <remarks/>
    DemoLimitReached,

    /// <remarks/>
    CommunicationsVersion
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXOmniServerStatus.OmniServerStatusReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXOmniServerStatusOmniServerStatusReturnCodes {
    
    /// <remarks/>
    UnknownError,
    
    /// <remarks/>
    Success,
    
    /// <remarks/>
    DeviceNotAuthenticated,
    
    /// <remarks/>
    CommunicationsVersion
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXPutFileBulk.PutFileBulkReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXPutFileBulkPutFileBulkReturnCodes {
    
    /// <remarks/>
    UnknownError,
    
    /// <remarks/>
    Success,
    
    /// <remarks/>
    ErrorWritingFiles,
    
    /// <remarks/>
    DeviceNotAuthenticated,
    
    /// <remarks/>
    DeviceNotLicensed,

    /// <remarks/>
    DemoLimitReached,

    /// <remarks/>
    CommunicationsVersion
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXRemoteGetITBVersion.RemoteGetITBVersionReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionReturnCodes {
    
    /// <remarks/>
    UnknownError,
    
    /// <remarks/>
    Success,
    
    /// <remarks/>
    ProgramNotFound,
    
    /// <remarks/>
    ServerNotConfiguredForProgram,
    
    /// <remarks/>
    UnableToLoadProgram,
    
    /// <remarks/>
    VerCheckNotFound,
    
    /// <remarks/>
    DeviceNotAuthenticated,
    
    /// <remarks/>
    DeviceNotLicensed,

    /// <remarks/>
    DemoLimitReached,

    /// <remarks/>
    CommunicationsVersion
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="DRAVEVEXRemoteGetOmniServerVersion.RemoteGetOmniServerVersionReturnCodes", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public enum DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionReturnCodes {
    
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
    CommunicationsVersion
}
