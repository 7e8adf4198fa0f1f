namespace OmniSvr
{
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXGetProgramList.GetProgramEntry")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXGetProgramListGetProgramEntry
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true, DataType="base64Binary")]
        public byte[] baProgramIcon { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
        public string strProgramDescr { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true)]
        public string strProgramFile { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3, IsNullable=true)]
        public string strProgramName { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXGetProgramList.GetProgramListResponse")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXGetProgramListGetProgramListResponse
    {
        [System.Xml.Serialization.XmlArrayAttribute(Order=0, IsNullable=true)]
        public DRAVEVEXGetProgramListGetProgramEntry[] ProgramList { get; set; }
    }
}
