namespace OmniSvr
{
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXRemoteScript.RemoteScriptRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXRemoteScriptRemoteScriptRequest
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public string ProgramName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
        public string RemoteScriptName { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=2, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] saParameters { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXRemoteScript.RemoteScriptResponse")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXRemoteScriptRemoteScriptResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public string Response { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
        public string ResponseToken { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXRemoteScript.RemoteScriptFileRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXRemoteScriptRemoteScriptFileRequest
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public string FunctionName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
        public string ProgramName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true)]
        public string RemoteScriptFile { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=3, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] saParameters { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXRemoteScript.RemoteScriptReturnFileRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXRemoteScriptRemoteScriptReturnFileRequest
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public string FunctionName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
        public string ProgramName { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=2, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] saParameters { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXRemoteScript.RemoteAssemblyCallRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXRemoteScriptRemoteAssemblyCallRequest
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public string AssemblyName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
        public string MethodName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true)]
        public string ProgramName { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=3, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] saParameters { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXRemoteScript.RemoteScriptPollReadyRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public string RequestToken { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXRemoteScript.RemoteScriptPollReadyResponse")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public string Response { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXRemoteScript.RemoteScriptCompleteRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXRemoteScriptRemoteScriptCompleteRequest
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public string ResponseToken { get; set; }
    }
}
