namespace register.prirovo.com.DRAVEVEXRegistration {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class TestConnectionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TestConnection", Namespace="http://register.prirovo.com/DRAVEVEXRegistration/", Order=0)]
        public register.prirovo.com.DRAVEVEXRegistration.TestConnectionRequestBody Body;
        
        public TestConnectionRequest() {
        }
        
        public TestConnectionRequest(register.prirovo.com.DRAVEVEXRegistration.TestConnectionRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class TestConnectionRequestBody {
        
        public TestConnectionRequestBody() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class TestConnectionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TestConnectionResponse", Namespace="http://register.prirovo.com/DRAVEVEXRegistration/", Order=0)]
        public register.prirovo.com.DRAVEVEXRegistration.TestConnectionResponseBody Body;
        
        public TestConnectionResponse() {
        }
        
        public TestConnectionResponse(register.prirovo.com.DRAVEVEXRegistration.TestConnectionResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://register.prirovo.com/DRAVEVEXRegistration/")]
    public class TestConnectionResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string TestConnectionResult;
        
        public TestConnectionResponseBody() {
        }
        
        public TestConnectionResponseBody(string TestConnectionResult) {
            this.TestConnectionResult = TestConnectionResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RegisterDRAVEVEXRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RegisterDRAVEVEX", Namespace="http://register.prirovo.com/DRAVEVEXRegistration/", Order=0)]
        public register.prirovo.com.DRAVEVEXRegistration.RegisterDRAVEVEXRequestBody Body;
        
        public RegisterDRAVEVEXRequest() {
        }
        
        public RegisterDRAVEVEXRequest(register.prirovo.com.DRAVEVEXRegistration.RegisterDRAVEVEXRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://register.prirovo.com/DRAVEVEXRegistration/")]
    public class RegisterDRAVEVEXRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SerialNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string OldSerialNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string SerialKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string EmailAddress;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string RegistrationNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string AddressInfo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string TerminalInfo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string MailingList;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Reseller;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string Version;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string Expansion;
        
        public RegisterDRAVEVEXRequestBody() {
        }
        
        public RegisterDRAVEVEXRequestBody(string SerialNumber, string OldSerialNumber, string SerialKey, string EmailAddress, string RegistrationNumber, string AddressInfo, string TerminalInfo, string MailingList, string Reseller, string Version, string Expansion) {
            this.SerialNumber = SerialNumber;
            this.OldSerialNumber = OldSerialNumber;
            this.SerialKey = SerialKey;
            this.EmailAddress = EmailAddress;
            this.RegistrationNumber = RegistrationNumber;
            this.AddressInfo = AddressInfo;
            this.TerminalInfo = TerminalInfo;
            this.MailingList = MailingList;
            this.Reseller = Reseller;
            this.Version = Version;
            this.Expansion = Expansion;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RegisterDRAVEVEXResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RegisterDRAVEVEXResponse", Namespace="http://register.prirovo.com/DRAVEVEXRegistration/", Order=0)]
        public register.prirovo.com.DRAVEVEXRegistration.RegisterDRAVEVEXResponseBody Body;
        
        public RegisterDRAVEVEXResponse() {
        }
        
        public RegisterDRAVEVEXResponse(register.prirovo.com.DRAVEVEXRegistration.RegisterDRAVEVEXResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://register.prirovo.com/DRAVEVEXRegistration/")]
    public class RegisterDRAVEVEXResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string RegisterDRAVEVEXResult;
        
        public RegisterDRAVEVEXResponseBody() {
        }
        
        public RegisterDRAVEVEXResponseBody(string RegisterDRAVEVEXResult) {
            this.RegisterDRAVEVEXResult = RegisterDRAVEVEXResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetUnregisterNumberDRAVEVEXRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUnregisterNumberDRAVEVEX", Namespace="http://register.prirovo.com/DRAVEVEXRegistration/", Order=0)]
        public register.prirovo.com.DRAVEVEXRegistration.GetUnregisterNumberDRAVEVEXRequestBody Body;
        
        public GetUnregisterNumberDRAVEVEXRequest() {
        }
        
        public GetUnregisterNumberDRAVEVEXRequest(register.prirovo.com.DRAVEVEXRegistration.GetUnregisterNumberDRAVEVEXRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://register.prirovo.com/DRAVEVEXRegistration/")]
    public class GetUnregisterNumberDRAVEVEXRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SerialNumber;
        
        public GetUnregisterNumberDRAVEVEXRequestBody() {
        }
        
        public GetUnregisterNumberDRAVEVEXRequestBody(string SerialNumber) {
            this.SerialNumber = SerialNumber;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetUnregisterNumberDRAVEVEXResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUnregisterNumberDRAVEVEXResponse", Namespace="http://register.prirovo.com/DRAVEVEXRegistration/", Order=0)]
        public register.prirovo.com.DRAVEVEXRegistration.GetUnregisterNumberDRAVEVEXResponseBody Body;
        
        public GetUnregisterNumberDRAVEVEXResponse() {
        }
        
        public GetUnregisterNumberDRAVEVEXResponse(register.prirovo.com.DRAVEVEXRegistration.GetUnregisterNumberDRAVEVEXResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://register.prirovo.com/DRAVEVEXRegistration/")]
    public class GetUnregisterNumberDRAVEVEXResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetUnregisterNumberDRAVEVEXResult;
        
        public GetUnregisterNumberDRAVEVEXResponseBody() {
        }
        
        public GetUnregisterNumberDRAVEVEXResponseBody(string GetUnregisterNumberDRAVEVEXResult) {
            this.GetUnregisterNumberDRAVEVEXResult = GetUnregisterNumberDRAVEVEXResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UnregisterDRAVEVEXRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UnregisterDRAVEVEX", Namespace="http://register.prirovo.com/DRAVEVEXRegistration/", Order=0)]
        public register.prirovo.com.DRAVEVEXRegistration.UnregisterDRAVEVEXRequestBody Body;
        
        public UnregisterDRAVEVEXRequest() {
        }
        
        public UnregisterDRAVEVEXRequest(register.prirovo.com.DRAVEVEXRegistration.UnregisterDRAVEVEXRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://register.prirovo.com/DRAVEVEXRegistration/")]
    public class UnregisterDRAVEVEXRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SerialNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string UnregistrationNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string UnregistrationCode;
        
        public UnregisterDRAVEVEXRequestBody() {
        }
        
        public UnregisterDRAVEVEXRequestBody(string SerialNumber, string UnregistrationNumber, string UnregistrationCode) {
            this.SerialNumber = SerialNumber;
            this.UnregistrationNumber = UnregistrationNumber;
            this.UnregistrationCode = UnregistrationCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UnregisterDRAVEVEXResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UnregisterDRAVEVEXResponse", Namespace="http://register.prirovo.com/DRAVEVEXRegistration/", Order=0)]
        public register.prirovo.com.DRAVEVEXRegistration.UnregisterDRAVEVEXResponseBody Body;
        
        public UnregisterDRAVEVEXResponse() {
        }
        
        public UnregisterDRAVEVEXResponse(register.prirovo.com.DRAVEVEXRegistration.UnregisterDRAVEVEXResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://register.prirovo.com/DRAVEVEXRegistration/")]
    public class UnregisterDRAVEVEXResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string UnregisterDRAVEVEXResult;
        
        public UnregisterDRAVEVEXResponseBody() {
        }
        
        public UnregisterDRAVEVEXResponseBody(string UnregisterDRAVEVEXResult) {
            this.UnregisterDRAVEVEXResult = UnregisterDRAVEVEXResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CheckCentralizedSerialQuantityStatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckCentralizedSerialQuantityStatus", Namespace="http://register.prirovo.com/DRAVEVEXRegistration/", Order=0)]
        public register.prirovo.com.DRAVEVEXRegistration.CheckCentralizedSerialQuantityStatusRequestBody Body;
        
        public CheckCentralizedSerialQuantityStatusRequest() {
        }
        
        public CheckCentralizedSerialQuantityStatusRequest(register.prirovo.com.DRAVEVEXRegistration.CheckCentralizedSerialQuantityStatusRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://register.prirovo.com/DRAVEVEXRegistration/")]
    public class CheckCentralizedSerialQuantityStatusRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SerialNumber;
        
        public CheckCentralizedSerialQuantityStatusRequestBody() {
        }
        
        public CheckCentralizedSerialQuantityStatusRequestBody(string SerialNumber) {
            this.SerialNumber = SerialNumber;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CheckCentralizedSerialQuantityStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckCentralizedSerialQuantityStatusResponse", Namespace="http://register.prirovo.com/DRAVEVEXRegistration/", Order=0)]
        public register.prirovo.com.DRAVEVEXRegistration.CheckCentralizedSerialQuantityStatusResponseBody Body;
        
        public CheckCentralizedSerialQuantityStatusResponse() {
        }
        
        public CheckCentralizedSerialQuantityStatusResponse(register.prirovo.com.DRAVEVEXRegistration.CheckCentralizedSerialQuantityStatusResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://register.prirovo.com/DRAVEVEXRegistration/")]
    public class CheckCentralizedSerialQuantityStatusResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public register.prirovo.com.DRAVEVEXRegistration.CheckCentralizedSerialQuantityStatusResult CheckCentralizedSerialQuantityStatusResult;
        
        public CheckCentralizedSerialQuantityStatusResponseBody() {
        }
        
        public CheckCentralizedSerialQuantityStatusResponseBody(register.prirovo.com.DRAVEVEXRegistration.CheckCentralizedSerialQuantityStatusResult CheckCentralizedSerialQuantityStatusResult) {
            this.CheckCentralizedSerialQuantityStatusResult = CheckCentralizedSerialQuantityStatusResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class RegisterSoapClient : System.ServiceModel.ClientBase<RegisterSoap>, RegisterSoap {
        
        public RegisterSoapClient() {
        }
        
        public RegisterSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RegisterSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RegisterSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RegisterSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        // The calls run with no synchronization context on the calling thread (see NoSynchronizationContextChannel).
        protected override RegisterSoap CreateChannel() {
            return Microsoft.Tools.ServiceModel.NoSynchronizationContextChannel<RegisterSoap>.Wrap(base.CreateChannel());
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        register.prirovo.com.DRAVEVEXRegistration.TestConnectionResponse register.prirovo.com.DRAVEVEXRegistration.RegisterSoap.TestConnection(register.prirovo.com.DRAVEVEXRegistration.TestConnectionRequest request) {
            return base.Channel.TestConnection(request);
        }
        
        public string TestConnection() {
            register.prirovo.com.DRAVEVEXRegistration.TestConnectionRequest inValue = new register.prirovo.com.DRAVEVEXRegistration.TestConnectionRequest();
            inValue.Body = new register.prirovo.com.DRAVEVEXRegistration.TestConnectionRequestBody();
            register.prirovo.com.DRAVEVEXRegistration.TestConnectionResponse retVal = ((register.prirovo.com.DRAVEVEXRegistration.RegisterSoap)(this)).TestConnection(inValue);
            return retVal.Body.TestConnectionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        register.prirovo.com.DRAVEVEXRegistration.RegisterDRAVEVEXResponse register.prirovo.com.DRAVEVEXRegistration.RegisterSoap.RegisterDRAVEVEX(register.prirovo.com.DRAVEVEXRegistration.RegisterDRAVEVEXRequest request) {
            return base.Channel.RegisterDRAVEVEX(request);
        }
        
        public string RegisterDRAVEVEX(string SerialNumber, string OldSerialNumber, string SerialKey, string EmailAddress, string RegistrationNumber, string AddressInfo, string TerminalInfo, string MailingList, string Reseller, string Version, string Expansion) {
            register.prirovo.com.DRAVEVEXRegistration.RegisterDRAVEVEXRequest inValue = new register.prirovo.com.DRAVEVEXRegistration.RegisterDRAVEVEXRequest();
            inValue.Body = new register.prirovo.com.DRAVEVEXRegistration.RegisterDRAVEVEXRequestBody();
            inValue.Body.SerialNumber = SerialNumber;
            inValue.Body.OldSerialNumber = OldSerialNumber;
            inValue.Body.SerialKey = SerialKey;
            inValue.Body.EmailAddress = EmailAddress;
            inValue.Body.RegistrationNumber = RegistrationNumber;
            inValue.Body.AddressInfo = AddressInfo;
            inValue.Body.TerminalInfo = TerminalInfo;
            inValue.Body.MailingList = MailingList;
            inValue.Body.Reseller = Reseller;
            inValue.Body.Version = Version;
            inValue.Body.Expansion = Expansion;
            register.prirovo.com.DRAVEVEXRegistration.RegisterDRAVEVEXResponse retVal = ((register.prirovo.com.DRAVEVEXRegistration.RegisterSoap)(this)).RegisterDRAVEVEX(inValue);
            return retVal.Body.RegisterDRAVEVEXResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        register.prirovo.com.DRAVEVEXRegistration.GetUnregisterNumberDRAVEVEXResponse register.prirovo.com.DRAVEVEXRegistration.RegisterSoap.GetUnregisterNumberDRAVEVEX(register.prirovo.com.DRAVEVEXRegistration.GetUnregisterNumberDRAVEVEXRequest request) {
            return base.Channel.GetUnregisterNumberDRAVEVEX(request);
        }
        
        public string GetUnregisterNumberDRAVEVEX(string SerialNumber) {
            register.prirovo.com.DRAVEVEXRegistration.GetUnregisterNumberDRAVEVEXRequest inValue = new register.prirovo.com.DRAVEVEXRegistration.GetUnregisterNumberDRAVEVEXRequest();
            inValue.Body = new register.prirovo.com.DRAVEVEXRegistration.GetUnregisterNumberDRAVEVEXRequestBody();
            inValue.Body.SerialNumber = SerialNumber;
            register.prirovo.com.DRAVEVEXRegistration.GetUnregisterNumberDRAVEVEXResponse retVal = ((register.prirovo.com.DRAVEVEXRegistration.RegisterSoap)(this)).GetUnregisterNumberDRAVEVEX(inValue);
            return retVal.Body.GetUnregisterNumberDRAVEVEXResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        register.prirovo.com.DRAVEVEXRegistration.UnregisterDRAVEVEXResponse register.prirovo.com.DRAVEVEXRegistration.RegisterSoap.UnregisterDRAVEVEX(register.prirovo.com.DRAVEVEXRegistration.UnregisterDRAVEVEXRequest request) {
            return base.Channel.UnregisterDRAVEVEX(request);
        }
        
        public string UnregisterDRAVEVEX(string SerialNumber, string UnregistrationNumber, string UnregistrationCode) {
            register.prirovo.com.DRAVEVEXRegistration.UnregisterDRAVEVEXRequest inValue = new register.prirovo.com.DRAVEVEXRegistration.UnregisterDRAVEVEXRequest();
            inValue.Body = new register.prirovo.com.DRAVEVEXRegistration.UnregisterDRAVEVEXRequestBody();
            inValue.Body.SerialNumber = SerialNumber;
            inValue.Body.UnregistrationNumber = UnregistrationNumber;
            inValue.Body.UnregistrationCode = UnregistrationCode;
            register.prirovo.com.DRAVEVEXRegistration.UnregisterDRAVEVEXResponse retVal = ((register.prirovo.com.DRAVEVEXRegistration.RegisterSoap)(this)).UnregisterDRAVEVEX(inValue);
            return retVal.Body.UnregisterDRAVEVEXResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        register.prirovo.com.DRAVEVEXRegistration.CheckCentralizedSerialQuantityStatusResponse register.prirovo.com.DRAVEVEXRegistration.RegisterSoap.CheckCentralizedSerialQuantityStatus(register.prirovo.com.DRAVEVEXRegistration.CheckCentralizedSerialQuantityStatusRequest request) {
            return base.Channel.CheckCentralizedSerialQuantityStatus(request);
        }
        
        public register.prirovo.com.DRAVEVEXRegistration.CheckCentralizedSerialQuantityStatusResult CheckCentralizedSerialQuantityStatus(string SerialNumber) {
            register.prirovo.com.DRAVEVEXRegistration.CheckCentralizedSerialQuantityStatusRequest inValue = new register.prirovo.com.DRAVEVEXRegistration.CheckCentralizedSerialQuantityStatusRequest();
            inValue.Body = new register.prirovo.com.DRAVEVEXRegistration.CheckCentralizedSerialQuantityStatusRequestBody();
            inValue.Body.SerialNumber = SerialNumber;
            register.prirovo.com.DRAVEVEXRegistration.CheckCentralizedSerialQuantityStatusResponse retVal = ((register.prirovo.com.DRAVEVEXRegistration.RegisterSoap)(this)).CheckCentralizedSerialQuantityStatus(inValue);
            return retVal.Body.CheckCentralizedSerialQuantityStatusResult;
        }
    }
}
