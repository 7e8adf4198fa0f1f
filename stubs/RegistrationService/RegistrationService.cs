// Stand-in for the vendor's registration web service, the SOAP service that the LicenseURL setting
// names (register.prirovo.com.DRAVEVEXRegistration.RegisterSoapClient calls it from
// CentralizedSerialSupport, RemoteManagement and the registration tools). It refuses every
// request: a registration gets "1" (invalid serial), an unregistration number request "0" (bad
// serial), an unregistration "9" (not registered) and a centralized serial is reported invalid
// with no terminals. It issues no registration or unregistration code. TestConnection answers.
//
// Start: mono RegistrationService.exe [url]   (default http://localhost:41210/RegistrationService/register.asmx)
using System;
using System.ServiceModel;
using System.Threading;
namespace RegistrationService
{
    using register.prirovo.com.DRAVEVEXRegistration;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class RegistrationService : RegisterSoap
    {
        public TestConnectionResponse TestConnection(TestConnectionRequest request)
        {
            return new TestConnectionResponse(new TestConnectionResponseBody("OK"));
        }

        public RegisterDRAVEVEXResponse RegisterDRAVEVEX(RegisterDRAVEVEXRequest request)
        {
            return new RegisterDRAVEVEXResponse(new RegisterDRAVEVEXResponseBody("1"));
        }

        public GetUnregisterNumberDRAVEVEXResponse GetUnregisterNumberDRAVEVEX(GetUnregisterNumberDRAVEVEXRequest request)
        {
            return new GetUnregisterNumberDRAVEVEXResponse(new GetUnregisterNumberDRAVEVEXResponseBody("0"));
        }

        public UnregisterDRAVEVEXResponse UnregisterDRAVEVEX(UnregisterDRAVEVEXRequest request)
        {
            return new UnregisterDRAVEVEXResponse(new UnregisterDRAVEVEXResponseBody("9"));
        }

        public CheckCentralizedSerialQuantityStatusResponse CheckCentralizedSerialQuantityStatus(CheckCentralizedSerialQuantityStatusRequest request)
        {
            CheckCentralizedSerialQuantityStatusResult result = new CheckCentralizedSerialQuantityStatusResult();
            result.SerialValid = false;
            result.SerialInactive = true;
            result.SerialQuantity = 0;
            return new CheckCentralizedSerialQuantityStatusResponse(new CheckCentralizedSerialQuantityStatusResponseBody(result));
        }

        static void Main(string[] args)
        {
            string strURL = args.Length > 0 ? args[0] : "http://localhost:41210/RegistrationService/register.asmx";
            ServiceHost host = new ServiceHost(typeof(RegistrationService), new Uri(strURL));
            host.AddServiceEndpoint(typeof(RegisterSoap), new BasicHttpBinding(), "");
            host.Open();
            Console.WriteLine("Registration stand-in (refuses everything) at " + strURL);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
