namespace JalvoVan {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="ITSNCreateValidationRemote.CreateValidationRemoteRequest", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public partial class ITSNCreateValidationRemoteCreateValidationRemoteRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string FileNameField;
        
        private string ProgramNameField;
        
        private string[] saFieldsField;

        private string[] saValuesField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public string ProgramName {
            get {
                return this.ProgramNameField;
            }
            set {
                this.ProgramNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string[] saFields {
            get {
                return this.saFieldsField;
            }
            set {
                this.saFieldsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string[] saValues {
            get {
                return this.saValuesField;
            }
            set {
                this.saValuesField = value;
            }
        }
    }
}
