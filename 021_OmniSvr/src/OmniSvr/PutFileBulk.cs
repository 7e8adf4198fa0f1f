namespace OmniSvr
{
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXPutFileBulk.PutFileBulkRequestEntry")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXPutFileBulkPutFileBulkRequestEntry
    {
        
        private string downloadTokenField;
        
        private string fileBeginField;
        
        private byte[] fileBlockField;
        
        private string fileCompressedField;
        
        private string fileNameField;
        
        private string programNameField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public string DownloadToken
        {
            get
            {
                return this.downloadTokenField;
            }
            set
            {
                this.downloadTokenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
        public string FileBegin
        {
            get
            {
                return this.fileBeginField;
            }
            set
            {
                this.fileBeginField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true, DataType="base64Binary")]
        public byte[] FileBlock
        {
            get
            {
                return this.fileBlockField;
            }
            set
            {
                this.fileBlockField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3, IsNullable=true)]
        public string FileCompressed
        {
            get
            {
                return this.fileCompressedField;
            }
            set
            {
                this.fileCompressedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4, IsNullable=true)]
        public string FileName
        {
            get
            {
                return this.fileNameField;
            }
            set
            {
                this.fileNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5, IsNullable=true)]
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXPutFileBulk.PutFileBulkRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXPutFileBulkPutFileBulkRequest
    {
        
        private DRAVEVEXPutFileBulkPutFileBulkRequestEntry[] filesField;

        [System.Xml.Serialization.XmlArrayAttribute(Order=0, IsNullable=true)]
        public DRAVEVEXPutFileBulkPutFileBulkRequestEntry[] Files
        {
            get
            {
                return this.filesField;
            }
            set
            {
                this.filesField = value;
            }
        }
    }
}
