namespace OmniSvr
{
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkCompleteRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteRequest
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkPollReadyResponse")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyResponse
    {
        
        private string[] fileNamesField;
        
        private int numFilesReadyField;
        
        private bool numFilesReadyFieldSpecified;

        [System.Xml.Serialization.XmlArrayAttribute(Order=0, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] FileNames
        {
            get
            {
                return this.fileNamesField;
            }
            set
            {
                this.fileNamesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int NumFilesReady
        {
            get
            {
                return this.numFilesReadyField;
            }
            set
            {
                this.numFilesReadyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumFilesReadySpecified
        {
            get
            {
                return this.numFilesReadyFieldSpecified;
            }
            set
            {
                this.numFilesReadyFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkPollReadyRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyRequest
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkResponse")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkResponse
    {
        
        private string[] fileNamesField;
        
        private int numFilesReadyField;
        
        private bool numFilesReadyFieldSpecified;
        
        private string responseTokenField;

        [System.Xml.Serialization.XmlArrayAttribute(Order=0, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] FileNames
        {
            get
            {
                return this.fileNamesField;
            }
            set
            {
                this.fileNamesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int NumFilesReady
        {
            get
            {
                return this.numFilesReadyField;
            }
            set
            {
                this.numFilesReadyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumFilesReadySpecified
        {
            get
            {
                return this.numFilesReadyFieldSpecified;
            }
            set
            {
                this.numFilesReadyFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkRequestEntry")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequestEntry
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXCreateValidationRemoteBulk.CreateValidationRemoteBulkRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequest
    {
        
        private DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequestEntry[] filesField;

        [System.Xml.Serialization.XmlArrayAttribute(Order=0, IsNullable=true)]
        public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequestEntry[] Files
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
