namespace JalvoVan {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="ITSNRemoteScript.RemoteScriptRequest", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public partial class ITSNRemoteScriptRemoteScriptRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ProgramNameField;
        
        private string RemoteScriptNameField;
        
        private string[] saParametersField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public string RemoteScriptName {
            get {
                return this.RemoteScriptNameField;
            }
            set {
                this.RemoteScriptNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string[] saParameters {
            get {
                return this.saParametersField;
            }
            set {
                this.saParametersField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="ITSNRemoteScript.RemoteScriptResponse", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public partial class ITSNRemoteScriptRemoteScriptResponse : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ResponseField;
        
        private string ResponseTokenField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Response {
            get {
                return this.ResponseField;
            }
            set {
                this.ResponseField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ResponseToken {
            get {
                return this.ResponseTokenField;
            }
            set {
                this.ResponseTokenField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="ITSNRemoteScript.RemoteScriptFileRequest", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public partial class ITSNRemoteScriptRemoteScriptFileRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string FunctionNameField;
        
        private string ProgramNameField;
        
        private string RemoteScriptFileField;
        
        private string[] saParametersField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string FunctionName {
            get {
                return this.FunctionNameField;
            }
            set {
                this.FunctionNameField = value;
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
        public string RemoteScriptFile {
            get {
                return this.RemoteScriptFileField;
            }
            set {
                this.RemoteScriptFileField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string[] saParameters {
            get {
                return this.saParametersField;
            }
            set {
                this.saParametersField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="ITSNRemoteScript.RemoteScriptReturnFileRequest", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public partial class ITSNRemoteScriptRemoteScriptReturnFileRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string FunctionNameField;
        
        private string ProgramNameField;
        
        private string[] saParametersField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string FunctionName {
            get {
                return this.FunctionNameField;
            }
            set {
                this.FunctionNameField = value;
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
        public string[] saParameters {
            get {
                return this.saParametersField;
            }
            set {
                this.saParametersField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="ITSNRemoteScript.RemoteAssemblyCallRequest", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public partial class ITSNRemoteScriptRemoteAssemblyCallRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AssemblyNameField;
        
        private string MethodNameField;
        
        private string ProgramNameField;
        
        private string[] saParametersField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string AssemblyName {
            get {
                return this.AssemblyNameField;
            }
            set {
                this.AssemblyNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string MethodName {
            get {
                return this.MethodNameField;
            }
            set {
                this.MethodNameField = value;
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
        public string[] saParameters {
            get {
                return this.saParametersField;
            }
            set {
                this.saParametersField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="ITSNRemoteScript.RemoteScriptPollReadyRequest", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public partial class ITSNRemoteScriptRemoteScriptPollReadyRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string RequestTokenField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string RequestToken {
            get {
                return this.RequestTokenField;
            }
            set {
                this.RequestTokenField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="ITSNRemoteScript.RemoteScriptCompleteRequest", Namespace="http://schemas.datacontract.org/2004/07/JalvoVan")]
    public partial class ITSNRemoteScriptRemoteScriptCompleteRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ResponseTokenField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ResponseToken {
            get {
                return this.ResponseTokenField;
            }
            set {
                this.ResponseTokenField = value;
            }
        }
    }
}
