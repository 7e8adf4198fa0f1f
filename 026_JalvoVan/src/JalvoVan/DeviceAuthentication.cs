namespace JalvoVan {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="DeviceAuthentication", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public partial class DeviceAuthentication : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AliasField;
        
        private string AuthenticationField;

        private string ClientVersionField;
        
        private string CommunicationsVersionField;
        
        private string DeviceIDField;

        private int TerminalTypeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Alias {
            get {
                return this.AliasField;
            }
            set {
                this.AliasField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Authentication {
            get {
                return this.AuthenticationField;
            }
            set {
                this.AuthenticationField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ClientVersion {
            get {
                return this.ClientVersionField;
            }
            set {
                this.ClientVersionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CommunicationsVersion {
            get {
                return this.CommunicationsVersionField;
            }
            set {
                this.CommunicationsVersionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string DeviceID {
            get {
                return this.DeviceIDField;
            }
            set {
                this.DeviceIDField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int TerminalType {
            get {
                return this.TerminalTypeField;
            }
            set {
                this.TerminalTypeField = value;
            }
        }
    }
}
