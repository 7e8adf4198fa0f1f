using System;
using System.CodeDom.Compiler;
using System.ServiceModel;

[GeneratedCode("System.ServiceModel", "3.0.0.0")]
[ServiceContract(ConfigurationName = "RegisterSoap", Namespace = "http://registration.example/ITSNRegistration/")]
public interface RegisterSoap
{
    [OperationContract(Action = "http://registration.example/ITSNRegistration/TestConnection", ReplyAction = "*")]
    TestConnectionResponse TestConnection(TestConnectionRequest request);

    [OperationContract(Action = "http://registration.example/ITSNRegistration/RegisterITSN", ReplyAction = "*")]
    RegisterITSNResponse RegisterITSN(RegisterITSNRequest request);

    [OperationContract(Action = "http://registration.example/ITSNRegistration/GetUnregisterNumberITSN", ReplyAction = "*")]
    GetUnregisterNumberITSNResponse GetUnregisterNumberITSN(GetUnregisterNumberITSNRequest request);

    [OperationContract(Action = "http://registration.example/ITSNRegistration/UnregisterITSN", ReplyAction = "*")]
    UnregisterITSNResponse UnregisterITSN(UnregisterITSNRequest request);

    [OperationContract(Action = "http://registration.example/ITSNRegistration/CheckCentralizedSerialQuantityStatus", ReplyAction = "*")]
    CheckCentralizedSerialQuantityStatusResponse CheckCentralizedSerialQuantityStatus(CheckCentralizedSerialQuantityStatusRequest request);
}
