namespace register.prirovo.com.ITSNRegistration {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CheckCentralizedSerialQuantityStatusResult", Namespace="http://licensing.vendor.example/ITSNRegistration/")]
    public class CheckCentralizedSerialQuantityStatusResult : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool serialValidField;
        
        private bool serialInactiveField;
        
        private int serialQuantityField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool SerialValid {
            get {
                return this.serialValidField;
            }
            set {
                this.serialValidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public bool SerialInactive {
            get {
                return this.serialInactiveField;
            }
            set {
                this.serialInactiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public int SerialQuantity {
            get {
                return this.serialQuantityField;
            }
            set {
                this.serialQuantityField = value;
            }
        }
    }
}
