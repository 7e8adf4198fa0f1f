[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class TestConnectionRequest
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Name="TestConnection", Namespace="http://register.licensing.example/ITSNRegistration/", Order=0)]
    public TestConnectionRequestBody Body;
    
    public TestConnectionRequest()
    {
    }
    
    public TestConnectionRequest(TestConnectionRequestBody Body)
    {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Runtime.Serialization.DataContractAttribute()]
public class TestConnectionRequestBody
{
    
    public TestConnectionRequestBody()
    {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class TestConnectionResponse
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Name="TestConnectionResponse", Namespace="http://register.licensing.example/ITSNRegistration/", Order=0)]
    public TestConnectionResponseBody Body;
    
    public TestConnectionResponse()
    {
    }
    
    public TestConnectionResponse(TestConnectionResponseBody Body)
    {
        this.Body = Body;
    }
}

[System.Runtime.Serialization.DataContractAttribute(Namespace="http://register.licensing.example/ITSNRegistration/")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public class TestConnectionResponseBody
{
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
    public string TestConnectionResult;
    
    public TestConnectionResponseBody()
    {
    }
    
    public TestConnectionResponseBody(string TestConnectionResult)
    {
        this.TestConnectionResult = TestConnectionResult;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class RegisterITSNRequest
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Name="RegisterITSN", Namespace="http://register.licensing.example/ITSNRegistration/", Order=0)]
    public RegisterITSNRequestBody Body;
    
    public RegisterITSNRequest()
    {
    }
    
    public RegisterITSNRequest(RegisterITSNRequestBody Body)
    {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Runtime.Serialization.DataContractAttribute(Namespace="http://register.licensing.example/ITSNRegistration/")]
public class RegisterITSNRequestBody
{
    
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
    
    public RegisterITSNRequestBody()
    {
    }
    
    public RegisterITSNRequestBody(string SerialNumber, string OldSerialNumber, string SerialKey, string EmailAddress, string RegistrationNumber, string AddressInfo, string TerminalInfo, string MailingList, string Reseller, string Version, string Expansion)
    {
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
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class RegisterITSNResponse
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Name="RegisterITSNResponse", Namespace="http://register.licensing.example/ITSNRegistration/", Order=0)]
    public RegisterITSNResponseBody Body;
    
    public RegisterITSNResponse()
    {
    }
    
    public RegisterITSNResponse(RegisterITSNResponseBody Body)
    {
        this.Body = Body;
    }
}

[System.Runtime.Serialization.DataContractAttribute(Namespace="http://register.licensing.example/ITSNRegistration/")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public class RegisterITSNResponseBody
{
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
    public string RegisterITSNResult;
    
    public RegisterITSNResponseBody()
    {
    }
    
    public RegisterITSNResponseBody(string RegisterITSNResult)
    {
        this.RegisterITSNResult = RegisterITSNResult;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class GetUnregisterNumberITSNRequest
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUnregisterNumberITSN", Namespace="http://register.licensing.example/ITSNRegistration/", Order=0)]
    public GetUnregisterNumberITSNRequestBody Body;
    
    public GetUnregisterNumberITSNRequest()
    {
    }
    
    public GetUnregisterNumberITSNRequest(GetUnregisterNumberITSNRequestBody Body)
    {
        this.Body = Body;
    }
}

[System.Runtime.Serialization.DataContractAttribute(Namespace="http://register.licensing.example/ITSNRegistration/")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public class GetUnregisterNumberITSNRequestBody
{
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
    public string SerialNumber;
    
    public GetUnregisterNumberITSNRequestBody()
    {
    }
    
    public GetUnregisterNumberITSNRequestBody(string SerialNumber)
    {
        this.SerialNumber = SerialNumber;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class GetUnregisterNumberITSNResponse
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUnregisterNumberITSNResponse", Namespace="http://register.licensing.example/ITSNRegistration/", Order=0)]
    public GetUnregisterNumberITSNResponseBody Body;
    
    public GetUnregisterNumberITSNResponse()
    {
    }
    
    public GetUnregisterNumberITSNResponse(GetUnregisterNumberITSNResponseBody Body)
    {
        this.Body = Body;
    }
}

[System.Runtime.Serialization.DataContractAttribute(Namespace="http://register.licensing.example/ITSNRegistration/")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public class GetUnregisterNumberITSNResponseBody
{
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
    public string GetUnregisterNumberITSNResult;
    
    public GetUnregisterNumberITSNResponseBody()
    {
    }
    
    public GetUnregisterNumberITSNResponseBody(string GetUnregisterNumberITSNResult)
    {
        this.GetUnregisterNumberITSNResult = GetUnregisterNumberITSNResult;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class UnregisterITSNRequest
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Name="UnregisterITSN", Namespace="http://register.licensing.example/ITSNRegistration/", Order=0)]
    public UnregisterITSNRequestBody Body;
    
    public UnregisterITSNRequest()
    {
    }
    
    public UnregisterITSNRequest(UnregisterITSNRequestBody Body)
    {
        this.Body = Body;
    }
}

[System.Runtime.Serialization.DataContractAttribute(Namespace="http://register.licensing.example/ITSNRegistration/")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public class UnregisterITSNRequestBody
{
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
    public string SerialNumber;
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
    public string UnregistrationNumber;
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
    public string UnregistrationCode;
    
    public UnregisterITSNRequestBody()
    {
    }
    
    public UnregisterITSNRequestBody(string SerialNumber, string UnregistrationNumber, string UnregistrationCode)
    {
        this.SerialNumber = SerialNumber;
        this.UnregistrationNumber = UnregistrationNumber;
        this.UnregistrationCode = UnregistrationCode;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class UnregisterITSNResponse
{
    
    [System.ServiceModel.MessageBodyMemberAttribute(Name="UnregisterITSNResponse", Namespace="http://register.licensing.example/ITSNRegistration/", Order=0)]
    public UnregisterITSNResponseBody Body;
    
    public UnregisterITSNResponse()
    {
    }
    
    public UnregisterITSNResponse(UnregisterITSNResponseBody Body)
    {
        this.Body = Body;
    }
}

[System.Runtime.Serialization.DataContractAttribute(Namespace="http://register.licensing.example/ITSNRegistration/")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public class UnregisterITSNResponseBody
{
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
    public string UnregisterITSNResult;
    
    public UnregisterITSNResponseBody()
    {
    }
    
    public UnregisterITSNResponseBody(string UnregisterITSNResult)
    {
        this.UnregisterITSNResult = UnregisterITSNResult;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://register.licensing.example/ITSNRegistration/", ConfigurationName="ServiceSoap")]
public interface ServiceSoap
{
    
    [System.ServiceModel.OperationContractAttribute(Action="http://register.licensing.example/ITSNRegistration/TestConnection", ReplyAction="*")]
    TestConnectionResponse TestConnection(TestConnectionRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://register.licensing.example/ITSNRegistration/RegisterITSN", ReplyAction="*")]
    RegisterITSNResponse RegisterITSN(RegisterITSNRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://register.licensing.example/ITSNRegistration/GetUnregisterNumberITSN", ReplyAction="*")]
    GetUnregisterNumberITSNResponse GetUnregisterNumberITSN(GetUnregisterNumberITSNRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://register.licensing.example/ITSNRegistration/UnregisterITSN", ReplyAction="*")]
    UnregisterITSNResponse UnregisterITSN(UnregisterITSNRequest request);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class ServiceSoapClient : System.ServiceModel.ClientBase<ServiceSoap>, ServiceSoap
{
    
    public ServiceSoapClient()
    {
    }
    
    public ServiceSoapClient(string endpointConfigurationName) : 
            base(endpointConfigurationName)
    {
    }
    
    public ServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress)
    {
    }
    
    public ServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress)
    {
    }
    
    public ServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress)
    {
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    TestConnectionResponse ServiceSoap.TestConnection(TestConnectionRequest request)
    {
        return base.Channel.TestConnection(request);
    }
    
    public string TestConnection()
    {
        TestConnectionRequest inValue = new TestConnectionRequest();
        inValue.Body = new TestConnectionRequestBody();
        TestConnectionResponse retVal = ((ServiceSoap)(this)).TestConnection(inValue);
        return retVal.Body.TestConnectionResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RegisterITSNResponse ServiceSoap.RegisterITSN(RegisterITSNRequest request)
    {
        return base.Channel.RegisterITSN(request);
    }
    
    public string RegisterITSN(string SerialNumber, string OldSerialNumber, string SerialKey, string EmailAddress, string RegistrationNumber, string AddressInfo, string TerminalInfo, string MailingList, string Reseller, string Version, string Expansion)
    {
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
        RegisterITSNResponse retVal = ((ServiceSoap)(this)).RegisterITSN(inValue);
        return retVal.Body.RegisterITSNResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetUnregisterNumberITSNResponse ServiceSoap.GetUnregisterNumberITSN(GetUnregisterNumberITSNRequest request)
    {
        return base.Channel.GetUnregisterNumberITSN(request);
    }
    
    public string GetUnregisterNumberITSN(string SerialNumber)
    {
        GetUnregisterNumberITSNRequest inValue = new GetUnregisterNumberITSNRequest();
        inValue.Body = new GetUnregisterNumberITSNRequestBody();
        inValue.Body.SerialNumber = SerialNumber;
        GetUnregisterNumberITSNResponse retVal = ((ServiceSoap)(this)).GetUnregisterNumberITSN(inValue);
        return retVal.Body.GetUnregisterNumberITSNResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    UnregisterITSNResponse ServiceSoap.UnregisterITSN(UnregisterITSNRequest request)
    {
        return base.Channel.UnregisterITSN(request);
    }

    public string UnregisterITSN(string SerialNumber, string UnregistrationNumber, string UnregistrationCode)
    {
        UnregisterITSNRequest inValue = new UnregisterITSNRequest();
        inValue.Body = new UnregisterITSNRequestBody();
        inValue.Body.SerialNumber = SerialNumber;
        inValue.Body.UnregistrationNumber = UnregistrationNumber;
        inValue.Body.UnregistrationCode = UnregistrationCode;
        UnregisterITSNResponse retVal = ((ServiceSoap)(this)).UnregisterITSN(inValue);
        return retVal.Body.UnregisterITSNResult;
    }
}
