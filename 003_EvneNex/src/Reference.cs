using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

[Serializable, DesignerCategory("code")]
[GeneratedCode("NetCFSvcUtil", "3.5.0.0"), DebuggerStepThrough]
[XmlTypeAttribute(TypeName="DRAVEVEXOmniServerStatus.OmniServerStatusResponse.ReponseProgram", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public class DRAVEVEXOmniServerStatusOmniServerStatusResponseReponseProgram
{
    [XmlElementAttribute(Order = 0)]
    public DateTime dtLastConnection { get; set; }

    [XmlIgnoreAttribute]
    public bool dtLastConnectionSpecified { get; set; }

    [XmlElementAttribute(Order=1)]
    public int iConnectionCount { get; set; }

    [XmlIgnoreAttribute]
    public bool iConnectionCountSpecified { get; set; }

    [XmlElementAttribute(IsNullable=true, Order=2)]
    public string strLastAlias { get; set; }

    [XmlElementAttribute(IsNullable=true, Order=3)]
    public string strProgramName { get; set; }
}

[Serializable, DesignerCategory("code")]
[GeneratedCode("NetCFSvcUtil", "3.5.0.0"), DebuggerStepThrough]
[XmlTypeAttribute(TypeName="DRAVEVEXOmniServerStatus.OmniServerStatusResponse", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public class DRAVEVEXOmniServerStatusOmniServerStatusResponse
{
    [XmlArrayAttribute(IsNullable=true, Order=0)]
    public DRAVEVEXOmniServerStatusOmniServerStatusResponseReponseProgram[] Programs { get; set; }

    [XmlElementAttribute(Order=1)]
    public int iUpTimeSeconds { get; set; }
    
    [XmlIgnoreAttribute]
    public bool iUpTimeSecondsSpecified { get; set; }
}

[Serializable, DesignerCategory("code")]
[GeneratedCode("NetCFSvcUtil", "3.5.0.0"), DebuggerStepThrough]
[XmlTypeAttribute(TypeName="DRAVEVEXOmniServerStatus.OmniServerStatusRequest", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public class DRAVEVEXOmniServerStatusOmniServerStatusRequest
{
    [XmlElementAttribute(IsNullable=true, Order=0)]
    public string Unused { get; set; }
}

[Serializable, DesignerCategory("code")]
[GeneratedCode("NetCFSvcUtil", "3.5.0.0"), DebuggerStepThrough]
[XmlTypeAttribute(TypeName="ITSNGPSTracking.GPSTrackingCompleteRequest", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public class ITSNGPSTrackingGPSTrackingCompleteRequest
{
    [XmlElementAttribute(IsNullable=true, Order=0)]
    public string GPSTrackingFile { get; set; }

    [XmlElementAttribute(IsNullable=true, Order=1)]
    public string ProgramName { get; set; }

    [XmlElementAttribute(IsNullable=true, Order=2)]
    public string RequestToken { get; set; }
}

[Serializable, DesignerCategory("code")]
[GeneratedCode("NetCFSvcUtil", "3.5.0.0"), DebuggerStepThrough]
[XmlTypeAttribute(TypeName="ITSNGPSTracking.GPSTrackingStartResponse", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public class ITSNGPSTrackingGPSTrackingStartResponse
{
    [XmlElementAttribute(IsNullable=true, Order=0)]
    public string RequestToken { get; set; }
}

[Serializable, DesignerCategory("code")]
[GeneratedCode("NetCFSvcUtil", "3.5.0.0"), DebuggerStepThrough]
[XmlTypeAttribute(TypeName="ITSNGPSTracking.GPSTrackingStartRequest", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public class ITSNGPSTrackingGPSTrackingStartRequest
{
    [XmlElementAttribute(IsNullable=true, Order=0)]
    public string ProgramName { get; set; }
} 

[Serializable, DesignerCategory("code")]
[GeneratedCode("NetCFSvcUtil", "3.5.0.0"), DebuggerStepThrough]
[XmlTypeAttribute(TypeName="DRAVEVEXUpdateClient.UpdateClientCompleteResponse", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public class DRAVEVEXUpdateClientUpdateClientCompleteResponse
{
    [XmlElementAttribute(IsNullable=true, Order=0)]
    public string ResponseToken { get; set; }
}

[Serializable, DesignerCategory("code")]
[GeneratedCode("NetCFSvcUtil", "3.5.0.0"), DebuggerStepThrough]
[XmlTypeAttribute(TypeName="DRAVEVEXUpdateClient.UpdateClientCompleteRequest", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public class DRAVEVEXUpdateClientUpdateClientCompleteRequest
{
    [XmlElementAttribute(IsNullable=true, Order=0)]
    public string RequestToken { get; set; }
}

[Serializable, DesignerCategory("code")]
[GeneratedCode("NetCFSvcUtil", "3.5.0.0"), DebuggerStepThrough]
[XmlTypeAttribute(TypeName="DRAVEVEXUpdateClient.UpdateClientResponse", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public class DRAVEVEXUpdateClientUpdateClientResponse
{
    [XmlElementAttribute(IsNullable=true, Order=0)]
    public string ResponseFileName { get; set; }

    [XmlElementAttribute(IsNullable=true, Order=1)]
    public string ResponseToken { get; set; }
}

[Serializable, DesignerCategory("code")]
[GeneratedCode("NetCFSvcUtil", "3.5.0.0"), DebuggerStepThrough]
[XmlTypeAttribute(TypeName="DRAVEVEXUpdateClient.UpdateClientRequest", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public class DRAVEVEXUpdateClientUpdateClientRequest
{
    [XmlElementAttribute(Order=0)]
    public int TerminalType { get; set; }

    [XmlIgnoreAttribute]
    public bool TerminalTypeSpecified { get; set; }
}
