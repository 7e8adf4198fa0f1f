namespace OmniSvr
{
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXGetFileBulk.GetFileBulkRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXGetFileBulkGetFileBulkRequest
    {
        [System.Xml.Serialization.XmlArrayAttribute(Order=0, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] FileNames { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
        public string ProgramName { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=2, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public long[] StartPositions { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3, IsNullable=true)]
        public string UploadToken { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXGetFileBulk.GetFileBulkResponseEntry")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXGetFileBulkGetFileBulkResponseEntry
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true, DataType="base64Binary")]
        public byte[] FileBlock { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool FileComplete { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool FileCompressed { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3, IsNullable=true)]
        public string FileName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long FileSize { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXGetFileBulk.GetFileBulkResponse")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXGetFileBulkGetFileBulkResponse
    {
        [System.Xml.Serialization.XmlArrayAttribute(Order=0, IsNullable=true)]
        public DRAVEVEXGetFileBulkGetFileBulkResponseEntry[] Files { get; set; }
    }
}
