[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/ITSNRegistration/")]
public class CheckCentralizedSerialQuantityStatusResponseBody {
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
    public register.prirovo.com.ITSNRegistration.CheckCentralizedSerialQuantityStatusResult CheckCentralizedSerialQuantityStatusResult;
    
    public CheckCentralizedSerialQuantityStatusResponseBody() {
    }
    
    public CheckCentralizedSerialQuantityStatusResponseBody(register.prirovo.com.ITSNRegistration.CheckCentralizedSerialQuantityStatusResult CheckCentralizedSerialQuantityStatusResult) {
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

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    TestConnectionResponse RegisterSoap.TestConnection(TestConnectionRequest request) {
        return base.Channel.TestConnection(request);
    }
    
    public string TestConnection() {
        TestConnectionRequest inValue = new TestConnectionRequest();
        inValue.Body = new TestConnectionRequestBody();
        TestConnectionResponse retVal = ((RegisterSoap)(this)).TestConnection(inValue);
        return retVal.Body.TestConnectionResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RegisterITSNResponse RegisterSoap.RegisterITSN(RegisterITSNRequest request) {
        return base.Channel.RegisterITSN(request);
    }
    
    public string RegisterITSN(string SerialNumber, string OldSerialNumber, string SerialKey, string EmailAddress, string RegistrationNumber, string AddressInfo, string TerminalInfo, string MailingList, string Reseller, string Version, string Expansion) {
        RegisterITSNRequest inValue = new RegisterITSNRequest();
        inValue.Body = new RegisterITSNRequestBody();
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
        RegisterITSNResponse retVal = ((RegisterSoap)(this)).RegisterITSN(inValue);
        return retVal.Body.RegisterITSNResult;
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetUnregisterNumberITSNResponse RegisterSoap.GetUnregisterNumberITSN(GetUnregisterNumberITSNRequest request) {
        return base.Channel.GetUnregisterNumberITSN(request);
    }

    public string GetUnregisterNumberITSN(string SerialNumber) {
        GetUnregisterNumberITSNRequest inValue = new GetUnregisterNumberITSNRequest();
        inValue.Body = new GetUnregisterNumberITSNRequestBody();
        inValue.Body.SerialNumber = SerialNumber;
        GetUnregisterNumberITSNResponse retVal = ((RegisterSoap)(this)).GetUnregisterNumberITSN(inValue);
        return retVal.Body.GetUnregisterNumberITSNResult;
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    UnregisterITSNResponse RegisterSoap.UnregisterITSN(UnregisterITSNRequest request) {
        return base.Channel.UnregisterITSN(request);
    }

    public string UnregisterITSN(string SerialNumber, string UnregistrationNumber, string UnregistrationCode) {
        UnregisterITSNRequest inValue = new UnregisterITSNRequest();
        inValue.Body = new UnregisterITSNRequestBody();
        inValue.Body.SerialNumber = SerialNumber;
        inValue.Body.UnregistrationNumber = UnregistrationNumber;
        inValue.Body.UnregistrationCode = UnregistrationCode;
        UnregisterITSNResponse retVal = ((RegisterSoap)(this)).UnregisterITSN(inValue);
        return retVal.Body.UnregisterITSNResult;
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    CheckCentralizedSerialQuantityStatusResponse RegisterSoap.CheckCentralizedSerialQuantityStatus(CheckCentralizedSerialQuantityStatusRequest request) {
        return base.Channel.CheckCentralizedSerialQuantityStatus(request);
    }

    public register.prirovo.com.ITSNRegistration.CheckCentralizedSerialQuantityStatusResult CheckCentralizedSerialQuantityStatus(string SerialNumber) {
        CheckCentralizedSerialQuantityStatusRequest inValue = new CheckCentralizedSerialQuantityStatusRequest();
        inValue.Body = new CheckCentralizedSerialQuantityStatusRequestBody();
        inValue.Body.SerialNumber = SerialNumber;
        CheckCentralizedSerialQuantityStatusResponse retVal = ((RegisterSoap)(this)).CheckCentralizedSerialQuantityStatus(inValue);
        return retVal.Body.CheckCentralizedSerialQuantityStatusResult;
    }
}
