namespace OmniSvr
{
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXRemoteGetITBVersion.RemoteGetITBVersionResponse")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionResponse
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXRemoteGetITBVersion.RemoteGetITBVersionRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionRequest
    {
        
        private string iTBFileNameField;
        
        private string programNameField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public string ITBFileName
        {
            get
            {
                return this.iTBFileNameField;
            }
            set
            {
                this.iTBFileNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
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
