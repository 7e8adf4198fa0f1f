namespace JalvoVan {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="ITSNGetProgramList.GetProgramEntry", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public partial class ITSNGetProgramListGetProgramEntry : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string strProgramDescrField;

        private string strProgramFileField;
        
        private string strProgramNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string strProgramDescr {
            get {
                return this.strProgramDescrField;
            }
            set {
                this.strProgramDescrField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string strProgramFile {
            get {
                return this.strProgramFileField;
            }
            set {
                this.strProgramFileField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string strProgramName {
            get {
                return this.strProgramNameField;
            }
            set {
                this.strProgramNameField = value;
            }
        }
    }
}
