/*
 * Unregisters a serial number with the licensing web service and then locally. The service URL
 * comes from the LicenseURL app setting, or a built-in address when that is absent. The client
 * tests the connection and asks the server for an unregister number. It derives a key from that
 * number with clsRegistration and sends serial, number and key back. Only on an "OK" reply does it
 * remove the local registration. The caller gets a success flag plus a message for display.
 */
using NorsaTec;
using System.Windows.Forms;
using System.ServiceModel;
using System.Configuration;
using System.Reflection;

namespace FenreDor
{
    class UnregisterSerial
    {
        #region Unregister Serial
        public static bool UnregisterSerialNumber(string strSerialNumber, out string strErrorMessage)
        {
            bool blnReturn = false;
            strErrorMessage = "";
            try
            {
                clsRegistration objRegistration = new clsRegistration();
                string strURL = "";
                #region Get License URL
                try
                {
                    Configuration _config = ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
                    if (_config.AppSettings.Settings["LicenseURL"] != null)
                    {
                        strURL = GlobalHelpers.SafeString(_config.AppSettings.Settings["LicenseURL"].Value);
                    }
                }
                catch { }
                // This covers a missing or blank setting and a failed config read, which leaves
                // strURL empty.
                if (strURL.Trim().Length == 0)
                {
                    strURL = "http://register.licensing.example/ITSNRegistration/register.asmx";
                }
                #endregion
                BasicHttpBinding bhb = new BasicHttpBinding();
                // An https address needs transport security; plain http keeps the binding's
                // default of no security.
                if (strURL.ToLower().StartsWith("https"))
                {
                    bhb.Security.Mode = BasicHttpSecurityMode.Transport;
                }
                EndpointAddress ea = new EndpointAddress(new System.Uri(strURL));
                ServiceSoapClient client = new ServiceSoapClient(bhb, ea);
                // If either test call fails, it throws into the outer catch, so the unregister
                // requests are never sent.
                client.TestConnection();
                client.TestConnection();

                string strUnregisterNumber = client.GetUnregisterNumberITSN(strSerialNumber);
                // A null reply would throw on Length and land in the outer catch. Replies of 1 to
                // 16 characters are errors: one starting with '0', such as "0", means a bad
                // serial, and any other, such as "5", a general failure. Only 17 characters or
                // more count as an unregister number.
                if (strUnregisterNumber.Length == 0)
                {
                    strErrorMessage = "There was a problem connecting to the Unregistration Server to complete the automated unregistration process.  Please try your unregistration again!";
                }
                else if (strUnregisterNumber.Length < 17)
                {
                    if (strUnregisterNumber[0] == '0')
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
                    string strUnregisterKey = objRegistration.CreateRegCodeFromRegNumber(strUnregisterNumber);
                    string strResult = client.UnregisterITSN(strSerialNumber, strUnregisterNumber, strUnregisterKey);
                    if (strResult.Length == 0)
                    {
                        strErrorMessage = "There was an error unregistering your serial number.  Please try again!";
                    }
                    else if (strResult == "OK")
                    {
                        if (objRegistration.UnregisterSerialNumber(strSerialNumber))
                        {
                            strErrorMessage = "Your serial number has been successfully unregistered.";
                            blnReturn = true;
                        }
                        else
                        {
                            strErrorMessage = "There was an error unregistering your serial number.  Please try again!";
                        }
                    }
                    else if (strResult == "9")
                    {
                        strErrorMessage = "This serial number has not been registered!";
                    }
                }
            } 
            catch
            {
                strErrorMessage = "There was a problem connecting to the Registration Server to complete the automated registration process!";
            }

            return blnReturn;
        }
        #endregion
    }
}
