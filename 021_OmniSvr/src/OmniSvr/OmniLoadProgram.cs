namespace OmniSvr
{
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXOmniLoadProgram.OmniLoadProgramRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXOmniLoadProgramOmniLoadProgramRequest
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool AllFiles { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
        public string ProgramName { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXOmniLoadProgram.OmniLoadProgramResponse")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXOmniLoadProgramOmniLoadProgramResponse
    {
        [System.Xml.Serialization.XmlArrayAttribute(Order=0, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] FileList { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=1, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public long[] FileSize { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true)]
        public string UploadToken { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXOmniLoadProgram.OmniLoadProgramPollReadyRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyRequest
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public string UploadToken { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXOmniLoadProgram.OmniLoadProgramPollReadyResponse")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyResponse
    {
        [System.Xml.Serialization.XmlArrayAttribute(Order=0, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] FileList { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=1, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public long[] FileSize { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXOmniLoadProgram.OmniLoadProgramCompleteRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteRequest
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public string ProgramName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
        public string UploadToken { get; set; }
    }
}
