using System;
using System.CodeDom.Compiler;
using System.ServiceModel;

namespace register.prirovo.com.DRAVEVEXRegistration {
[GeneratedCode("System.ServiceModel", "3.0.0.0")]
[ServiceContract(ConfigurationName = "RegisterSoap", Namespace = "http://register.prirovo.com/DRAVEVEXRegistration/")]
public interface RegisterSoap
{
    [OperationContract(Action = "http://register.prirovo.com/DRAVEVEXRegistration/TestConnection", ReplyAction = "*")]
    TestConnectionResponse TestConnection(TestConnectionRequest request);

    [OperationContract(Action = "http://register.prirovo.com/DRAVEVEXRegistration/RegisterDRAVEVEX", ReplyAction = "*")]
    RegisterDRAVEVEXResponse RegisterDRAVEVEX(RegisterDRAVEVEXRequest request);

    [OperationContract(Action = "http://register.prirovo.com/DRAVEVEXRegistration/GetUnregisterNumberDRAVEVEX", ReplyAction = "*")]
    GetUnregisterNumberDRAVEVEXResponse GetUnregisterNumberDRAVEVEX(GetUnregisterNumberDRAVEVEXRequest request);

    [OperationContract(Action = "http://register.prirovo.com/DRAVEVEXRegistration/UnregisterDRAVEVEX", ReplyAction = "*")]
    UnregisterDRAVEVEXResponse UnregisterDRAVEVEX(UnregisterDRAVEVEXRequest request);

    [OperationContract(Action = "http://register.prirovo.com/DRAVEVEXRegistration/CheckCentralizedSerialQuantityStatus", ReplyAction = "*")]
    CheckCentralizedSerialQuantityStatusResponse CheckCentralizedSerialQuantityStatus(CheckCentralizedSerialQuantityStatusRequest request);
}
}
