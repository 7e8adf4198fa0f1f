namespace OmniSvr
{
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXCreateValidationRemote.CreateValidationRemoteCompleteRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteRequest
    {
        
        private string responseTokenField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public string ResponseToken
        {
            get
            {
                return this.responseTokenField;
            }
            set
            {
                this.responseTokenField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXCreateValidationRemote.CreateValidationRemotePollReadyResponse")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyResponse
    {
        
        private int numRecordsField;
        
        private bool numRecordsFieldSpecified;
        
        private string responseFileNameField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int NumRecords
        {
            get
            {
                return this.numRecordsField;
            }
            set
            {
                this.numRecordsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumRecordsSpecified
        {
            get
            {
                return this.numRecordsFieldSpecified;
            }
            set
            {
                this.numRecordsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
        public string ResponseFileName
        {
            get
            {
                return this.responseFileNameField;
            }
            set
            {
                this.responseFileNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXCreateValidationRemote.CreateValidationRemotePollReadyRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyRequest
    {
        
        private string requestTokenField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public string RequestToken
        {
            get
            {
                return this.requestTokenField;
            }
            set
            {
                this.requestTokenField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXCreateValidationRemote.CreateValidationRemoteResponse")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXCreateValidationRemoteCreateValidationRemoteResponse
    {
        
        private byte[] fileBlockField;
        
        private int numRecordsField;
        
        private bool numRecordsFieldSpecified;
        
        private string responseFileNameField;
        
        private string responseTokenField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true, DataType="base64Binary")]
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

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int NumRecords
        {
            get
            {
                return this.numRecordsField;
            }
            set
            {
                this.numRecordsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumRecordsSpecified
        {
            get
            {
                return this.numRecordsFieldSpecified;
            }
            set
            {
                this.numRecordsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true)]
        public string ResponseFileName
        {
            get
            {
                return this.responseFileNameField;
            }
            set
            {
                this.responseFileNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3, IsNullable=true)]
        public string ResponseToken
        {
            get
            {
                return this.responseTokenField;
            }
            set
            {
                this.responseTokenField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXCreateValidationRemote.CreateValidationRemoteRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXCreateValidationRemoteCreateValidationRemoteRequest
    {
        
        private string fileNameField;
        
        private string programNameField;
        
        private string[] saFieldsField;
        
        private string[] saValuesField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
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

        [System.Xml.Serialization.XmlArrayAttribute(Order=2, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] saFields
        {
            get
            {
                return this.saFieldsField;
            }
            set
            {
                this.saFieldsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=3, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] saValues
        {
            get
            {
                return this.saValuesField;
            }
            set
            {
                this.saValuesField = value;
            }
        }
    }
}
