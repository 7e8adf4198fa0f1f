using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

[Serializable()]
[DesignerCategoryAttribute("code")]
[DebuggerStepThroughAttribute()]
[GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
[XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
public class DeviceAuthentication
{
    
    private string aliasField;
    
    private string authenticationField;
    
    private string clientVersionField;
    
    private string communicationsVersionField;
    
    private string deviceIDField;
    
    private int terminalTypeField;

    private bool terminalTypeFieldSpecified;
    
    [XmlElementAttribute(IsNullable=true, Order=0)]
    public string Alias
    {
        get
        {
            return this.aliasField;
        }
        set
        {
            this.aliasField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=1)]
    public string Authentication
    {
        get
        {
            return this.authenticationField;
        }
        set
        {
            this.authenticationField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=2)]
    public string ClientVersion
    {
        get
        {
            return this.clientVersionField;
        }
        set
        {
            this.clientVersionField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=3)]
    public string CommunicationsVersion
    {
        get
        {
            return this.communicationsVersionField;
        }
        set
        {
            this.communicationsVersionField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=4)]
    public string DeviceID
    {
        get
        {
            return this.deviceIDField;
        }
        set
        {
            this.deviceIDField = value;
        }
    }
    
    [XmlElementAttribute(Order=5)]
    public int TerminalType
    {
        get
        {
            return this.terminalTypeField;
        }
        set
        {
            this.terminalTypeField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool TerminalTypeSpecified
    {
        get
        {
            return this.terminalTypeFieldSpecified;
        }
        set
        {
            this.terminalTypeFieldSpecified = value;
        }
    }
}
