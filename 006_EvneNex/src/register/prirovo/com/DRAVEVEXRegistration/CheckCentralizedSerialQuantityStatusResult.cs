namespace register.prirovo.com.DRAVEVEXRegistration {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The CheckCentralizedSerialQuantityStatusResult
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CheckCentralizedSerialQuantityStatusResult", Namespace="http://licensing.example/RegistrationService/")]
    public partial class CheckCentralizedSerialQuantityStatusResult : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool SerialValidField;
        
        private bool SerialInactiveField;
        
        private int SerialQuantityField;
        
        /// <summary>
        /// Gets or sets the ExtensionData
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the SerialValid
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool SerialValid {
            get {
                return this.SerialValidField;
            }
            set {
                this.SerialValidField = value;
            }
        }

        /// <summary>
        /// Gets or sets the SerialInactive
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public bool SerialInactive {
            get {
                return this.SerialInactiveField;
            }
            set {
                this.SerialInactiveField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the SerialQuantity
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public int SerialQuantity {
            get {
                return this.SerialQuantityField;
            }
            set {
                this.SerialQuantityField = value;
            }
        }
    }
}
