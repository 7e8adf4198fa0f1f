namespace JalvoVan {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="ITSNGetFileBulk.GetFileBulkRequest", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public partial class ITSNGetFileBulkGetFileBulkRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string[] FileNamesField;

        private string ProgramNameField;
        
        private long[] StartPositionsField;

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
        public string[] FileNames {
            get {
                return this.FileNamesField;
            }
            set {
                this.FileNamesField = value;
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
        
        [DataMemberAttribute()]
        public long[] StartPositions {
            get {
                return this.StartPositionsField;
            }
            set {
                this.StartPositionsField = value;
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
    [DataContractAttribute(Name="ITSNGetFileBulk.GetFileBulkResponseEntry", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public partial class ITSNGetFileBulkGetFileBulkResponseEntry : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private byte[] FileBlockField;

        private bool FileCompleteField;
        
        private bool FileCompressedField;
        
        private string FileNameField;

        private long FileSizeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public byte[] FileBlock {
            get {
                return this.FileBlockField;
            }
            set {
                this.FileBlockField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool FileComplete {
            get {
                return this.FileCompleteField;
            }
            set {
                this.FileCompleteField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool FileCompressed {
            get {
                return this.FileCompressedField;
            }
            set {
                this.FileCompressedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                this.FileNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public long FileSize {
            get {
                return this.FileSizeField;
            }
            set {
                this.FileSizeField = value;
            }
        }
    }
}
