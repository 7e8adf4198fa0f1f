namespace OmniSvr
{
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXRemoteGetOmniServerVersion.RemoteGetOmniServerVersionResponse")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionResponse
    {
        
        private string responseField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public string Response
        {
            get
            {
                return this.responseField;
            }
            set
            {
                this.responseField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXRemoteGetOmniServerVersion.RemoteGetOmniServerVersionRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionRequest
    {
        
        private string programNameField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public string ProgramName
        {
            get
            {
                return this.programNameField;
            }
            set
            {
                this.programNameField = value;
            }
        }
    }
}
