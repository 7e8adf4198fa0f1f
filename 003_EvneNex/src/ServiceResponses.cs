using OmniSvr;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute]
[System.Xml.Serialization.XmlRootAttribute(ElementName = "CreateValidationRemoteBulkResponse", Namespace = "http://tempuri.org/")]
public class CreateValidationRemoteBulkResponse
{
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://tempuri.org/", Order = 0)]
    public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes CreateValidationRemoteBulkResult;

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)]
    public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkResponse Response;

    public CreateValidationRemoteBulkResponse()
    {
    }

    public CreateValidationRemoteBulkResponse(DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes CreateValidationRemoteBulkResult, DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkResponse Response)
    {
        this.CreateValidationRemoteBulkResult = CreateValidationRemoteBulkResult;
        this.Response = Response;
    }
}

[System.Xml.Serialization.XmlRootAttribute(ElementName = "CreateValidationRemoteBulkCompleteResponse", Namespace = "http://tempuri.org/")]
[System.Diagnostics.DebuggerStepThroughAttribute]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public class CreateValidationRemoteBulkCompleteResponse
{
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://tempuri.org/", Order = 0)]
    public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteReturnCodes CreateValidationRemoteBulkCompleteResult;

    public CreateValidationRemoteBulkCompleteResponse()
    {
    }

    public CreateValidationRemoteBulkCompleteResponse(DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteReturnCodes CreateValidationRemoteBulkCompleteResult)
    {
        this.CreateValidationRemoteBulkCompleteResult = CreateValidationRemoteBulkCompleteResult;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute]
[System.Xml.Serialization.XmlRootAttribute(ElementName = "RemoteSQLResponse", Namespace = "http://tempuri.org/")]
public class RemoteSQLResponse
{
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://tempuri.org/", Order = 0)]
    public DRAVEVEXRemoteSQLRemoteSQLReturnCodes RemoteSQLResult;

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)]
    public DRAVEVEXRemoteSQLRemoteSQLResponse Response;

    public RemoteSQLResponse()
    {
    }

    public RemoteSQLResponse(DRAVEVEXRemoteSQLRemoteSQLReturnCodes RemoteSQLResult, DRAVEVEXRemoteSQLRemoteSQLResponse Response)
    {
        this.RemoteSQLResult = RemoteSQLResult;
        this.Response = Response;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute]
[System.Xml.Serialization.XmlRootAttribute(ElementName = "UpdateClientCompleteResponse", Namespace = "http://tempuri.org/")]
public class UpdateClientCompleteResponse
{
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://tempuri.org/", Order = 0)]
    public DRAVEVEXUpdateClientUpdateClientCompleteReturnCodes UpdateClientCompleteResult;

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)]
    public DRAVEVEXUpdateClientUpdateClientCompleteResponse Response;

    public UpdateClientCompleteResponse()
    {
    }

    public UpdateClientCompleteResponse(DRAVEVEXUpdateClientUpdateClientCompleteReturnCodes UpdateClientCompleteResult, DRAVEVEXUpdateClientUpdateClientCompleteResponse Response)
    {
        this.UpdateClientCompleteResult = UpdateClientCompleteResult;
        this.Response = Response;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute]
[System.Xml.Serialization.XmlRootAttribute(ElementName = "GPSTrackingCompleteResponse", Namespace = "http://tempuri.org/")]
public class GPSTrackingCompleteResponse
{
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://tempuri.org/", Order = 0)]
    public ITSNGPSTrackingGPSTrackingCompleteReturnCodes GPSTrackingCompleteResult;

    public GPSTrackingCompleteResponse()
    {
    }

    public GPSTrackingCompleteResponse(ITSNGPSTrackingGPSTrackingCompleteReturnCodes GPSTrackingCompleteResult)
    {
        this.GPSTrackingCompleteResult = GPSTrackingCompleteResult;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute]
[System.Xml.Serialization.XmlRootAttribute(ElementName = "OmniServerStatusResponse", Namespace = "http://tempuri.org/")]
public class OmniServerStatusResponse
{
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://tempuri.org/", Order = 0)]
    public DRAVEVEXOmniServerStatusOmniServerStatusReturnCodes OmniServerStatusResult;

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)]
    public DRAVEVEXOmniServerStatusOmniServerStatusResponse Response;

    public OmniServerStatusResponse()
    {
    }

    public OmniServerStatusResponse(DRAVEVEXOmniServerStatusOmniServerStatusReturnCodes OmniServerStatusResult, DRAVEVEXOmniServerStatusOmniServerStatusResponse Response)
    {
        this.OmniServerStatusResult = OmniServerStatusResult;
        this.Response = Response;
    }
}
