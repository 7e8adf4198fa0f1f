/*
 * Accepts a server certificate for a web request only when the reported validation problem code is
 * zero; any nonzero problem rejects it.
 */
using System.ServiceModel;
using System.Windows.Forms;
using NorsaTec.DRAVEVEXOmniClient;
using System.Net;

namespace NorsaTec.DRAVEVEXOmniClient
{
    class TrustAllCertificatesPolicy :  ICertificatePolicy
    { 
        public bool CheckValidationResult(ServicePoint sp,
         System.Security.Cryptography.X509Certificates.X509Certificate cert,
         WebRequest req, int problem) 
        { 
            return problem == 0; 
        } 
    } 
}
