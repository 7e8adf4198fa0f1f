/*
 * Unregisters a serial number through a round trip with a SOAP registration service, then removes
 * the local registration. The endpoint comes from the LicenseURL app setting or a built-in default
 * address. The service first returns an unregister number, clsRegistration derives a key from it,
 * and the service must answer OK to both before the local registration is removed. Every outcome,
 * success included, is reported through strErrorMessage.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.ServiceModel;

using NorsaTec;
using JalvoVan;
using register.prirovo.com.DRAVEVEXRegistration;

namespace FenreDor
{
    class UnregisterSerial
    {
        public static bool UnregisterSerialNumber(string strSerialNumber, out string strErrorMessage)
        {
            bool bReturn = false;

            strErrorMessage = "";

            try
            {
                clsRegistration clsRegistrationTest = new clsRegistration();

                string strURL = "";
                try
                {
                    // Reads the executable's own config file; a missing file or setting falls
                    // through to the default below.
                    Configuration config = ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
                    if (config.AppSettings.Settings["LicenseURL"] != null)
                    {
                        strURL = GlobalHelpers.SafeString(config.AppSettings.Settings["LicenseURL"].Value);
                    }
                }
                catch
                {
                }
                // An empty or whitespace-only setting counts as absent.
                if (strURL.Trim().Length == 0)
                {
                    strURL = "http://register.example/DRAVEVEXRegistration/register.asmx";
                }

                BasicHttpBinding objBinding = new BasicHttpBinding();
                // Transport security is turned on only for https addresses, compared
                // case-insensitively; other addresses keep the binding's default unsecured mode.
                if (strURL.ToLower().StartsWith("https"))
                {
                    objBinding.Security.Mode = BasicHttpSecurityMode.Transport;
                }
               
                EndpointAddress objEndPoint = new EndpointAddress(new Uri(strURL));
                RegisterSoapClient objClient = new RegisterSoapClient(objBinding, objEndPoint);


                objClient.TestConnection(); //  Usually fails the first time so test this way to warm up the connection
                objClient.TestConnection();

                // Get Automated Unregistration Code
                string strUnregisterCode = objClient.GetUnregisterNumberDRAVEVEX(strSerialNumber);
                // An empty reply means the service gave no unregister number, so nothing more is
                // attempted.
                if (strUnregisterCode.Length == 0)
                {
                    strErrorMessage = "There was a problem connecting to the Unregistration Server to complete the automated unregistration process.  Please try your unregistration again!";
                }
                else
                {
                    // Replies shorter than 17 characters are treated as status codes rather than
                    // unregister numbers. For example, a reply of "0" reports a serial number
                    // problem, while a reply starting with any other character reports a general
                    // error.
                    if (strUnregisterCode.Length < 17)
                    {
                        if (strUnregisterCode[0] == '0')
                        {
                            strErrorMessage = "There was a problem with the serial number you entered!";
                        }
                        else
                        {
                            strErrorMessage = "There was an error in the automatic registration process!";
                        }
                    }
                    else
                    {
                        // Create Unregistration Code
                        string strRegistrationKey = clsRegistrationTest.CreateRegCodeFromRegNumber(strUnregisterCode);

                        // Send serial number and reg code to server to see if it works
                        string strReturnCode = objClient.UnregisterDRAVEVEX(strSerialNumber, strUnregisterCode, strRegistrationKey);
                        // An empty reply to the unregister call is reported as a failure, and the
                        // local registration is left untouched.
                        if (strReturnCode.Length == 0)
                        {
                            strErrorMessage = "There was an error unregistering your serial number.  Please try again!";
                        }
                        else
                        {
                            // See what the server replied 
                            if (strReturnCode == "OK")
                            {
                                // Unregistered serial number successfully
                                // Unregister it here now
                                if (clsRegistrationType.IsSerialFileBased(strSerialNumber))
                                {
                                    // File Based Server
                                    string strLicenseFile = Path.Combine(ServerCheckRegistration.Instance.GetLicenseFolder(), clsRegistrationType.LicenseFileName);

                                    // File-based serials are removed from the license file in the
                                    // folder that ServerCheckRegistration reports; all other
                                    // serials go through the standard unregister call.
                                    bReturn = clsRegistrationTest.UnregisterSerialNumberFileBased(strSerialNumber, strLicenseFile);
                                }
                                else
                                {
                                    // Standard registration
                                    bReturn = clsRegistrationTest.UnregisterSerialNumber(strSerialNumber);
                                }
                                
                                // If the local removal fails, the result stays false even though
                                // the server has already accepted the unregistration.
                                if (bReturn)
                                {
                                    strErrorMessage = "Your serial number has been successfully unregistered.";
                                }
                                else
                                {
                                    strErrorMessage = "There was an error unregistering your serial number.  Please try again!";
                                }
                            }
                            else if (strReturnCode == "9")
                            {
                                // Code 9 means the serial was never registered. Any reply other
                                // than OK or 9 leaves strErrorMessage empty and the result false.
                                strErrorMessage = "This serial number has not been registered!";
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception reaches this point, whether it comes from client setup, a service
                // call or the local removal. The result stays false.
                strErrorMessage = "There was a problem connecting to the Registration Server to complete the automated registration process!";
            }

            // True only when the server answered OK and the local removal also succeeded.
            return bReturn;
        }
    }
}
