namespace OmniSvr
{
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NetCFSvcUtil", "3.5.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXCollectedData.CollectedDataProcessPollReadyRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXCollectedDataCollectedDataProcessPollReadyRequest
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXCollectedData.CollectedDataCompleteRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXCollectedDataCollectedDataCompleteRequest
    {
        
        private string gPSTrackingFileField;
        
        private bool localITBXField;
        
        private bool localITBXFieldSpecified;
        
        private string programNameField;
        
        private string requestTokenField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public string GPSTrackingFile
        {
            get
            {
                return this.gPSTrackingFileField;
            }
            set
            {
                this.gPSTrackingFileField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool LocalITBX
        {
            get
            {
                return this.localITBXField;
            }
            set
            {
                this.localITBXField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocalITBXSpecified
        {
            get
            {
                return this.localITBXFieldSpecified;
            }
            set
            {
                this.localITBXFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order=3, IsNullable=true)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXCollectedData.CollectedDataStartResponse")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXCollectedDataCollectedDataStartResponse
    {
        
        private bool programDifferentVersionField;
        
        private bool programDifferentVersionFieldSpecified;
        
        private string requestTokenField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool ProgramDifferentVersion
        {
            get
            {
                return this.programDifferentVersionField;
            }
            set
            {
                this.programDifferentVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProgramDifferentVersionSpecified
        {
            get
            {
                return this.programDifferentVersionFieldSpecified;
            }
            set
            {
                this.programDifferentVersionFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/JalvoVan", TypeName="DRAVEVEXCollectedData.CollectedDataStartRequest")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DRAVEVEXCollectedDataCollectedDataStartRequest
    {
        
        private string programNameField;
        
        private string programSaveDTField;
        
        private string programVersionField;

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

        [System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
        public string ProgramSaveDT
        {
            get
            {
                return this.programSaveDTField;
            }
            set
            {
                this.programSaveDTField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true)]
        public string ProgramVersion
        {
            get
            {
                return this.programVersionField;
            }
            set
            {
                this.programVersionField = value;
            }
        }
    }
}
