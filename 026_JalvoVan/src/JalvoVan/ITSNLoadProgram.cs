namespace JalvoVan {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="ITSNOmniLoadProgram.OmniLoadProgramRequest", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public partial class ITSNOmniLoadProgramOmniLoadProgramRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool AllFilesField;
        
        private string ProgramNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool AllFiles {
            get {
                return this.AllFilesField;
            }
            set {
                this.AllFilesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ProgramName {
            get {
                return this.ProgramNameField;
            }
            set {
                this.ProgramNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="ITSNOmniLoadProgram.OmniLoadProgramResponse", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public partial class ITSNOmniLoadProgramOmniLoadProgramResponse : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string[] FileListField;
        
        private long[] FileSizeField;

        private string UploadTokenField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string[] FileList {
            get {
                return this.FileListField;
            }
            set {
                this.FileListField = value;
            }
        }
        
        [DataMemberAttribute()]
        public long[] FileSize {
            get {
                return this.FileSizeField;
            }
            set {
                this.FileSizeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string UploadToken {
            get {
                return this.UploadTokenField;
            }
            set {
                this.UploadTokenField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="ITSNOmniLoadProgram.OmniLoadProgramPollReadyResponse", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public partial class ITSNOmniLoadProgramOmniLoadProgramPollReadyResponse : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string[] FileListField;

        private long[] FileSizeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string[] FileList {
            get {
                return this.FileListField;
            }
            set {
                this.FileListField = value;
            }
        }
        
        [DataMemberAttribute()]
        public long[] FileSize {
            get {
                return this.FileSizeField;
            }
            set {
                this.FileSizeField = value;
            }
        }
    }
}
