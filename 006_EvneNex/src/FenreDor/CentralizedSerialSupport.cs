/*
 * Runs a worker thread that checks licensed serials against a registration web service and writes
 * the result back to the license file. The thread waits 5 seconds and verifies once. It then wakes
 * every 30 seconds until SignalShutdown sets the event, and verifies again whenever the local
 * clock reads hour 0, minute 0. VerifyCentralizedSerials reads the serial rows from the license
 * file, asks the service about each serial of the centralized terminal pack type, stores the
 * quantity it works out, and logs each result. GetRegistrationServerURL gives the service address.
 */
using System;
using System.Configuration;
using System.Data;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using NorsaTec;
using JalvoVan;
using ZalnoLor;

using register.prirovo.com.DRAVEVEXRegistration;

namespace FenreDor
{
    using DeviceAuthentication = JalvoVan.DeviceAuthentication; // not the client's global DeviceAuthentication
    public class CentralizedSerialSupport
    {
        /// <summary>
        /// Set by SignalShutdown and waited on by the worker loop; it is created inside the thread,
        /// so SignalShutdown only reaches it once the thread has passed that step.
        /// </summary>
        private AutoResetEvent shutdownHandle;
        private Thread _thrdCSS = null;

        public void SignalShutdown()
        {
            this.shutdownHandle.Set();
        }

        public void StartCentralizedSerialSupportThread()
        {
            // A new Thread is a foreground thread by default, so it keeps the process alive until
            // the loop ends.
            this._thrdCSS = new Thread(new ThreadStart(CentralizedSerialSupportThread));
            this._thrdCSS.Start();
        }

        private void CentralizedSerialSupportThread()
        {
            try
            {
                this.shutdownHandle = new AutoResetEvent(false);
                // Wait 5 seconds to give the server a chance to initialize
                Thread.Sleep(5000);
                VerifyCentralizedSerials();
                // WaitOne returns true when SignalShutdown sets the event, ending the loop, and
                // false after each 30 second timeout, which starts another pass.
                do
                {
                    if (DateTime.Now.Hour == 0)
                    {
                        if (DateTime.Now.Minute == 0)
                        {
                            VerifyCentralizedSerials();
                        }
                    }
                } while (!this.shutdownHandle.WaitOne(30 * 1000));
            }
            catch
            {
            }
        }

        public static void VerifyCentralizedSerials()
        {
            // Built before the try so the catch block can log with the same objects.
            DeviceAuthentication DeviceAuth = new DeviceAuthentication();
            ServerConfiguration svrConfig = new ServerConfiguration();

            try
            {
                LogActivity.LogEvent(DeviceAuth, svrConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CheckCentralizedSerials, "Checking Centralized Serials");

                clsRegistration reg = new clsRegistration();
                string URL = GetRegistrationServerURL();
                BasicHttpBinding basicBinding = new BasicHttpBinding();
                // A https address needs Transport security on the binding; with the default mode
                // the endpoint would not accept that scheme.
                if (URL.ToLower().StartsWith("https"))
                {
                    basicBinding.Security.Mode = BasicHttpSecurityMode.Transport;
                }

                EndpointAddress endPoint = new EndpointAddress(new Uri(URL));

                RegisterSoapClient webRegistration = new RegisterSoapClient(basicBinding, endPoint);
                // The connection test runs only when the table has at least one row, and then only
                // once; an empty table makes no service calls.
                bool bFirst = false;
                string strLicenseFile = System.IO.Path.Combine(ServerCheckRegistration.Instance.GetLicenseFolder(), clsRegistrationType.LicenseFileName);
                DataTable dtSerials = reg.GetSerialTableFileBased(strLicenseFile);
                foreach (DataRow dr in dtSerials.Rows)
                {
                    if (!bFirst)
                    {
                        webRegistration.TestConnection();
                        webRegistration.TestConnection();
                        bFirst = true;
                    }
                    string strSerial = GlobalHelpers.SafeString(dr["SerialNumber"]);
                    if (clsRegistrationType.GetTypeFromSerial(strSerial) == clsRegistrationType.RegistrationTypes.PriroVo4CentralizedTerminalPack)
                    {
                        CheckCentralizedSerialQuantityStatusResult result = webRegistration.CheckCentralizedSerialQuantityStatus(strSerial);
                        // Worked out from the reply: an invalid serial gives 0, a valid but
                        // inactive one gives 0, and a valid active one gives SerialQuantity. For
                        // example valid, inactive, quantity 5 stores 0, while the log line still
                        // shows Count: 5.
                        int qty = 0;
                        if (result.SerialValid)
                        {
                            qty = result.SerialQuantity;
                            if (result.SerialInactive)
                            { 
                                qty = 0;
                            }
                        }

                        // Written for every matching serial, including results of 0.
                        reg.UpdateQuantityCodeFileBased(clsRegistrationType.RegistrationTypes.PriroVo4CentralizedTerminalPack, strSerial, qty, strLicenseFile);
                        string strResult = string.Format("Centralized Serial: S/N: {0}, Valid: {1}, Inactive: {2}, Count: {3}",
                            strSerial, result.SerialValid, result.SerialInactive, result.SerialQuantity);
                        LogActivity.LogEvent(DeviceAuth, svrConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CentralizedSerialResult, strResult);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception stops the rest of the rows; updates already written to the license
                // file stay.
                LogActivity.LogEvent(DeviceAuth, svrConfig, LogActivity.LogEntryType.Error, LogEntryID.LogEntryIDs.CentralizedSerialError, "Exception checking Centralized Serials: " + e.Message);
            }
        }

        /// <summary>
        /// Lookup order: the LicenseURL app setting, then the same key in the calling assembly's
        /// own exe configuration file, then the built-in default.
        /// </summary>
        private static string GetRegistrationServerURL()
        {
            string strResult = "http://licensing.example/RegistrationService/register.asmx";
            try
            {
                // Look for static override in static configuration:
                object oKeyData = ConfigurationManager.AppSettings["LicenseURL"];
                if (oKeyData == null)
                {
                    // Try reading configuration file:
                    Assembly asmCaller = Assembly.GetCallingAssembly();
                    // Reached only when AppSettings has no LicenseURL key.
                    System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(asmCaller.Location);

                    KeyValueConfigurationElement setting = config.AppSettings.Settings["LicenseURL"];
                    if (setting != null)
                        oKeyData = setting.Value;
                }
                if (oKeyData != null)
                {
                    strResult = GlobalHelpers.SafeString(oKeyData);
                }
            }
            catch (Exception /*ex*/)
            {
            }
            // Any exception during lookup leaves the default address in place.
            return strResult;
        }


    }
}
