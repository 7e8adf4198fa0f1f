using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using NorsaTec;
using FenreDor;
using System.Data;

namespace JalvoVan
{
    /// <summary>
    /// Class containing server remote management functions
    /// </summary>
    public class RemoteManagement
    {
        #region classes
        /// <summary>
        /// Get serial list request parameters
        /// </summary>
        public class OmniServerGetSerialListRequest
        {
            /// <summary>
            /// Remote management password
            /// </summary>
            public string Password;
        }

        /// <summary>
        /// Get serial list response parameters
        /// </summary>
        public class OmniServerGetSerialListResponse
        {
            /// <summary>
            /// A single license entry
            /// </summary>
            public class LicenseEntry
            {
                /// <summary>
                /// Number of devices allowed
                /// </summary>
                public int DeviceCount;

                /// <summary>
                /// Serial number
                /// </summary>
                public string SerialNumber = "";
            }

            /// <summary>
            /// Registered serials
            /// </summary>
            public LicenseEntry[] Serials;
        }

        /// <summary>
        /// Refresh licenses request parameters
        /// </summary>
        public class OmniServerRefreshLicensesRequest
        {
            /// <summary>
            /// Remote management password
            /// </summary>
            public string Password;
        }

        /// <summary>
        /// Register serial request parameters
        /// </summary>
        public class OmniServerRegisterSerialRequest
        {
            /// <summary>
            /// Remote management password
            /// </summary>
            public string Password;

            /// <summary>
            /// Opt in flag
            /// </summary>
            public bool RegistrationOptIn;

            /// <summary>
            /// Serial number to register
            /// </summary>
            public string RegistrationSerialNumber = "";

            /// <summary>
            /// Registration email
            /// </summary>
            public string RegistrationEmail = "";

            /// <summary>
            /// Registration name
            /// </summary>
            public string RegistrationName = "";

            /// <summary>
            /// Registration company
            /// </summary>
            public string RegistrationCompany = "";

            /// <summary>
            /// Registration state
            /// </summary>
            public string RegistrationState = "";

            /// <summary>
            /// Registration country
            /// </summary>
            public string RegistrationCountry = "";

            /// <summary>
            /// Registration reseller
            /// </summary>
            public string RegistrationReseller = "";
        }

        /// <summary>
        /// Unregister serial request parameters
        /// </summary>
        public class OmniServerUnregisterSerialRequest
        {
            /// <summary>
            /// Remote management password
            /// </summary>
            public string Password;

            /// <summary>
            /// Serial number to unregister
            /// </summary>
            public string UnregistrationSerialNumber = "";
        }

        /// <summary>
        /// Get device list request parameters
        /// </summary>
        public class OmniServerGetDeviceListRequest
        {
            /// <summary>
            /// Remote management password
            /// </summary>
            public string Password;
        }

        /// <summary>
        /// Get device list response parameters
        /// </summary>
        public class OmniServerGetDeviceListResponse
        {
            /// <summary>
            /// A single device entry
            /// </summary>
            public class DeviceEntry
            {
                /// <summary>
                /// Device ID
                /// </summary>
                public string DeviceID = "";

                /// <summary>
                /// Device alias
                /// </summary>
                public string Alias = "";
            }

            /// <summary>
            /// Registered devices
            /// </summary>
            public DeviceEntry[] Devices;
        }

        /// <summary>
        /// Remove device request parameters
        /// </summary>
        public class OmniServerRemoveDeviceRequest
        {
            /// <summary>
            /// Remote management password
            /// </summary>
            public string Password;

            /// <summary>
            /// Device IDs to remove
            /// </summary>
            public string[] DeviceIDs;
        }

        /// <summary>
        /// Clear devices request parameters
        /// </summary>
        public class OmniServerClearDevicesRequest
        {
            /// <summary>
            /// Remote management password
            /// </summary>
            public string Password;
        }
        #endregion classes

        #region return codes
        /// <summary>
        /// Clear devices result codes
        /// </summary>
        public enum OmniServerClearDevicesReturnCodes : int
        {
            /// <summary>
            /// Across every result enum of this class, 0, 1, 10, 11, 20 and 23 have the same names
            /// and values. A client can test these codes without knowing which call produced them.
            /// </summary>
            UnknownError = 0,
            Success = 1,
            RemoteManagementNotEnabled = 10,
            RemoteManagementPasswordMismatch = 11,
            DeviceNotAuthenticated = 20,
            CommunicationsVersion = 23,
        }

        /// <summary>
        /// Get device list result codes
        /// </summary>
        public enum OmniServerGetDeviceListReturnCodes : int
        {
            UnknownError = 0,
            Success = 1,
            RemoteManagementNotEnabled = 10,
            RemoteManagementPasswordMismatch = 11,
            DeviceNotAuthenticated = 20,
            CommunicationsVersion = 23,
        }

        /// <summary>
        /// Get serial list result codes
        /// </summary>
        public enum OmniServerGetSerialListReturnCodes : int
        {
            UnknownError = 0,
            Success = 1,
            RemoteManagementNotEnabled = 10,
            RemoteManagementPasswordMismatch = 11,
            DeviceNotAuthenticated = 20,
            CommunicationsVersion = 23,
        }

        /// <summary>
        /// Refresh licenses result codes
        /// </summary>
        public enum OmniServerRefreshLicensesReturnCodes : int
        {
            UnknownError = 0,
            Success = 1,
            RemoteManagementNotEnabled = 10,
            RemoteManagementPasswordMismatch = 11,
            DeviceNotAuthenticated = 20,
            CommunicationsVersion = 23,
        }

        /// <summary>
        /// Register serial result codes
        /// </summary>
        public enum OmniServerRegisterSerialReturnCodes : int
        {
            /// <summary>
            /// Codes 2 to 5 are produced in RegisterSerial from the reply of the registration
            /// service.
            /// </summary>
            UnknownError = 0,
            Success = 1,
            BadSerial = 2,
            MissingInfo = 3,
            AlreadyRegistered = 4,
            OtherError = 5,
            RemoteManagementNotEnabled = 10,
            RemoteManagementPasswordMismatch = 11,
            DeviceNotAuthenticated = 20,
            CommunicationsVersion = 23,
        }

        /// <summary>
        /// Remove device result codes
        /// </summary>
        public enum OmniServerRemoveDeviceReturnCodes : int
        {
            UnknownError = 0,
            Success = 1,
            RemoteManagementNotEnabled = 10,
            RemoteManagementPasswordMismatch = 11,
            DeviceNotAuthenticated = 20,
            CommunicationsVersion = 23,
        }

        /// <summary>
        /// Unregister serial result codes
        /// </summary>
        public enum OmniServerUnregisterSerialReturnCodes : int
        {
            /// <summary>
            /// Codes 2 to 4 are produced in UnregisterSerial from the replies of the registration
            /// service.
            /// </summary>
            UnknownError = 0,
            Success = 1,
            ServerError = 2,
            OtherError = 3,
            NotRegistered = 4,
            RemoteManagementNotEnabled = 10,
            RemoteManagementPasswordMismatch = 11,
            DeviceNotAuthenticated = 20,
            CommunicationsVersion = 23,
        }
        #endregion

        /// <summary>
        /// Server configuration
        /// </summary>
        private ServerConfiguration _ServerConfig = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ServerConfig">This server's configuration</param>
        public RemoteManagement(ServerConfiguration ServerConfig)
        {
            // Save the server configuration
            _ServerConfig = ServerConfig;
        }

        #region OmniServerGetSerialList
        /// <summary>
        /// Called by client to get a list of registration serial numbers from a server
        /// </summary>
        /// <param name="Authentication">Authentication properties of device calling API call</param>
        /// <param name="Request">Unused method parameter</param>
        /// <param name="Response">List of registered serials</param>
        /// <returns>Result</returns>
        public OmniServerGetSerialListReturnCodes GetSerialList(
            DeviceAuthentication Authentication,
            OmniServerGetSerialListRequest Request,
            out OmniServerGetSerialListResponse Response)
        {
            // Response is created before the try, so it is never null. Its Serials field stays
            // null when an exception leaves this as UnknownError.
            OmniServerGetSerialListReturnCodes iReturn = OmniServerGetSerialListReturnCodes.UnknownError;

            // Initialize
            Response = new OmniServerGetSerialListResponse();

            // Allow exceptions to occur
            try
            {
                // Instantiate
                clsRegistration CRegistration = new clsRegistration();

                // Create a list of serial numbers from it
                List<OmniServerGetSerialListResponse.LicenseEntry> dcSerialList = new List<OmniServerGetSerialListResponse.LicenseEntry>();

                // Process all multipack licenses
                for (int iCountLicenses = 0; iCountLicenses < clsRegistrationType.GetTerminalPacks(); iCountLicenses++)
                {
                    // Initialize
                    string strSerial = "";
                    // This placeholder is overwritten by the out parameter of CheckSerialPack.
                    int iCount = -1;

                    // Attempt
                    if (CRegistration.CheckSerialPack(clsRegistrationType.RegistrationTypes.PriroVo4TerminalPack, iCountLicenses, out strSerial, out iCount))
                    {
                        // Make an entry
                        OmniServerGetSerialListResponse.LicenseEntry oLicenseEntry = new OmniServerGetSerialListResponse.LicenseEntry();
                        // A pack is listed only when CheckSerialPack returns true, so unused pack
                        // slots add no entries.
                        oLicenseEntry.SerialNumber = strSerial;
                        oLicenseEntry.DeviceCount = iCount;

                        // Add it
                        dcSerialList.Add(oLicenseEntry);
                    }
                }

                // Load the filebased licenses
                string strFileBasedLicensePath = System.IO.Path.Combine(ServerCheckRegistration.Instance.GetLicenseFolder(), clsRegistrationType.LicenseFileName);

                // Loop thru all file based regustrations
                foreach (DataRow oRow in CRegistration.GetSerialTableFileBased(strFileBasedLicensePath).Rows)
                {
                    // Make an entry
                    OmniServerGetSerialListResponse.LicenseEntry oLicenseEntry = new OmniServerGetSerialListResponse.LicenseEntry();
                    // The column names "SerialNumber" and "Count" must match the table from
                    // GetSerialTableFileBased. LoadTerminalPackList reads the same "Count" column.
                    oLicenseEntry.SerialNumber = GlobalHelpers.SafeString(oRow["SerialNumber"]);
                    oLicenseEntry.DeviceCount = GlobalHelpers.SafeInt(oRow["Count"]);

                    // Add it
                    dcSerialList.Add(oLicenseEntry);
                }

                // Return it
                Response.Serials = dcSerialList.ToArray();

                // Sucess
                iReturn = OmniServerGetSerialListReturnCodes.Success;
            }
            catch (Exception) { }    // Ignore exceptions

            // Reply
            return iReturn;
        }
        #endregion

        #region OmniServerRefreshLicenses
        /// <summary>
        /// Called by client to tell the server to refresh its registration with the registration service
        /// </summary>
        /// <param name="Authentication">Authentication properties of device calling API call</param>
        /// <param name="Request">Unused method parameter</param>
        /// <returns>Result</returns>
        public OmniServerRefreshLicensesReturnCodes RefreshLicenses(
            DeviceAuthentication Authentication,
            OmniServerRefreshLicensesRequest Request)
        {
            // Any exception from the recheck is swallowed and reported as UnknownError.
            OmniServerRefreshLicensesReturnCodes iReturn = OmniServerRefreshLicensesReturnCodes.UnknownError;

            // Allow exceptions to occur
            try
            {
                // Force a recheck of the licenses
                CentralizedSerialSupport.VerifyCentralizedSerials();

                // Sucess
                iReturn = OmniServerRefreshLicensesReturnCodes.Success;
            }
            catch (Exception) { }    // Ignore exceptions

            // Reply
            return iReturn;
        }
        #endregion

        #region OmniServerRegisterSerial
        /// <summary>
        /// Called by client to register the server
        /// </summary>
        /// <param name="Authentication">Authentication properties of device calling API call</param>
        /// <param name="Request">Registration information</param>
        /// <returns>Result</returns>
        public OmniServerRegisterSerialReturnCodes RegisterSerial(
            DeviceAuthentication Authentication,
            OmniServerRegisterSerialRequest Request)
        {
            // The result comes from the reply of the registration service. Replies shorter than 7
            // characters are error codes, and longer replies are compared with a locally computed
            // verification code before anything is stored.
            OmniServerRegisterSerialReturnCodes iReturn = OmniServerRegisterSerialReturnCodes.UnknownError;

            // Allow exceptions to occur
            try
            {
                // Instantiate
                clsRegistration CRegistration = new clsRegistration();

                // Create the GUID string

                CRegistration.CreateLicenseUUID(clsRegistrationType.GetTypeFromSerial(Request.RegistrationSerialNumber), Request.RegistrationSerialNumber);

                // Build the registration information

                string strVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                // Fields are tab-separated, and the empty fields hold fixed positions. For company
                // "A", name "B", state "C" and country "D", this gives "A\tB\t\t\t\tC\t\tD\t\t",
                // ten fields in all. Adding a field means changing the separators, not just
                // appending.
                string strSerial = Request.RegistrationCompany + "\t" + Request.RegistrationName + "\t\t\t\t" + 
                    Request.RegistrationState + "\t\t" + Request.RegistrationCountry + "\t\t";
                // The opt-in flag is sent as the text "1" or "0".
                string strOptIn = Request.RegistrationOptIn ? "1" : "0";

                // Create the registration number
                string strRegNumber = CRegistration.CreateRegNumber(Request.RegistrationSerialNumber);

                // The service address comes from the "LicenseURL" app setting. Any failure while
                // reading the configuration is swallowed and leaves the address empty.
                string strURL = "";
                try
                {
                    // The configuration file opened is the one belonging to the assembly that
                    // called this method, so which file is read depends on the caller.
                    System.Configuration.Configuration oConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(
                        System.Reflection.Assembly.GetCallingAssembly().Location);
                    if (oConfig.AppSettings.Settings["LicenseURL"] != null)
                        strURL = GlobalHelpers.SafeString(oConfig.AppSettings.Settings["LicenseURL"].Value);
                }
                catch { }

                // A missing, empty or whitespace-only setting falls back to the built-in address.
                if (strURL.Trim().Length == 0)
                    strURL = @"http://register.vendor.example/Registration/register.asmx";


                // Create the server binding
                BasicHttpBinding oBinding = new BasicHttpBinding();

                // This case-insensitive check is the only place the security mode is set. A
                // BasicHttpBinding defaults to no security, which does not accept an https
                // address.
                if (strURL.ToLower().StartsWith("https"))
                    oBinding.Security.Mode = BasicHttpSecurityMode.Transport;

                // Create the server endpoint
                EndpointAddress oEndpoint = new EndpointAddress(new Uri(strURL));

                // Instantiate the service object
                register.prirovo.com.DRAVEVEXRegistration.RegisterSoapClient oRegister = 
                    new register.prirovo.com.DRAVEVEXRegistration.RegisterSoapClient(oBinding, oEndpoint);

                // Start communications, test to send the registration data over to the web site
                oRegister.TestConnection();
                oRegister.TestConnection();

                // Send the  registration to the web site
                string strResult = oRegister.RegisterDRAVEVEX(
                    Request.RegistrationSerialNumber,
                    "",
                    "",
                    Request.RegistrationEmail,
                    strRegNumber,
                    strSerial,
                    "",
                    strOptIn,
                    Request.RegistrationReseller,
                    strVersion,
                    "");

                // Check for errors
                if (strResult.Length <= 0)
                    iReturn = OmniServerRegisterSerialReturnCodes.OtherError;
                else if (strResult.Length < 7)
                {
                    // Only the first character of a short reply is examined, so "5" and "5ab" both
                    // map to AlreadyRegistered.
                    switch (strResult[0])
                    {
                        case '1':	// Invalid Serial
                            iReturn = OmniServerRegisterSerialReturnCodes.BadSerial;
                            break;

                        case '2':  // Invalid Serial or Missing Information
                            iReturn = OmniServerRegisterSerialReturnCodes.BadSerial;
                            break;

                        case '3':   // Missing Information
                            iReturn = OmniServerRegisterSerialReturnCodes.MissingInfo;
                            break;

                        case '4':  // Invalid Serial
                            iReturn = OmniServerRegisterSerialReturnCodes.BadSerial;
                            break;

                        case '5':     // Already Registered
                            iReturn = OmniServerRegisterSerialReturnCodes.AlreadyRegistered;
                            break;

                        case '6':     // Already Registered
                            iReturn = OmniServerRegisterSerialReturnCodes.AlreadyRegistered;
                            break;

                        case '7':     // Already Registered
                            iReturn = OmniServerRegisterSerialReturnCodes.AlreadyRegistered;
                            break;

                        case '8':     // Already Registered
                            iReturn = OmniServerRegisterSerialReturnCodes.AlreadyRegistered;
                            break;

                        default:
                            iReturn = OmniServerRegisterSerialReturnCodes.OtherError;
                            break;
                    }
                }
                // Make sure the reply code returned from the web site matches our computed key from this machine and serial ID
                else
                {
                    // Create a local verification code
                    string strLocalVerificationCode = CRegistration.CreateRegCodeFromRegNumber(strRegNumber);
                    // The comparison ignores case. A long reply that does not match the local code
                    // is reported as BadSerial.
                    if (string.Compare(strResult, strLocalVerificationCode, true) == 0)
                    {
                        // This stays false unless the local store accepts the serial.
                        bool bSuccess = false;

                        // The serial type decides where the registration is stored: the license
                        // file in the license folder, or the store used by RegisterSerialNumber.
                        clsRegistrationType.RegistrationTypes iSerialType = clsRegistrationType.GetTypeFromSerial(Request.RegistrationSerialNumber);

                        if (clsRegistrationType.IsTypeFileBased(iSerialType))
                        {
                            string strFileBasedLicensePath = System.IO.Path.Combine(ServerCheckRegistration.Instance.GetLicenseFolder(), clsRegistrationType.LicenseFileName);

                            // The machine name is stored with a file-based registration. The
                            // serial is written before the quantity is checked, so an exception
                            // from the quantity check leaves it recorded while the method returns
                            // UnknownError.
                            bSuccess = CRegistration.RegisterSerialNumberFileBased(Request.RegistrationSerialNumber, strRegNumber, strLocalVerificationCode, strFileBasedLicensePath, Environment.MachineName);

                            // Update the quantity
                            if (bSuccess)
                            {
                                // Check the web site
                                register.prirovo.com.DRAVEVEXRegistration.CheckCentralizedSerialQuantityStatusResult oStatus =
                                    oRegister.CheckCentralizedSerialQuantityStatus(Request.RegistrationSerialNumber);

                                // If valid
                                if (oStatus.SerialValid)
                                {
                                    // Get the quantity
                                    int iQuantity = oStatus.SerialQuantity;

                                    // An inactive serial is kept with a quantity of 0 rather than
                                    // removed. If the service reports the serial as not valid, the
                                    // stored quantity is left unchanged and Success is still
                                    // returned.
                                    if (oStatus.SerialInactive)
                                        iQuantity = 0;

                                    // Update the quantity locally
                                    CRegistration.UpdateQuantityCodeFileBased(iSerialType, Request.RegistrationSerialNumber, iQuantity, strFileBasedLicensePath);
                                }
                            }
                        }
                        else if (CRegistration.RegisterSerialNumber(Request.RegistrationSerialNumber, strRegNumber, strLocalVerificationCode))
                            bSuccess = true;

                        // Success?
                        if (bSuccess)
                            iReturn = OmniServerRegisterSerialReturnCodes.Success;
                        else
                            iReturn = OmniServerRegisterSerialReturnCodes.OtherError;
                    }
                    else
                        iReturn = OmniServerRegisterSerialReturnCodes.BadSerial;
                }
            }
            catch (Exception) { }    // Ignore exceptions

            // Reply
            return iReturn;
        }
        #endregion

        #region OmniServerUnregisterSerial
        /// <summary>
        /// Called by client to unregister the server
        /// </summary>
        /// <param name="Authentication">Authentication properties of device calling API call</param>
        /// <param name="Request">Unregistration information</param>
        /// <returns>Result</returns>
        public OmniServerUnregisterSerialReturnCodes UnregisterSerial(
            DeviceAuthentication Authentication,
            OmniServerUnregisterSerialRequest Request)
        {
            // The local registration is removed only after the service replies "OK" to the
            // unregister request.
            OmniServerUnregisterSerialReturnCodes iReturn = OmniServerUnregisterSerialReturnCodes.UnknownError;

            // Allow exceptions to occur
            try
            {
                clsRegistration CRegistration = new clsRegistration();
                // The address is resolved exactly as in RegisterSerial: the "LicenseURL" setting,
                // then the built-in default.
                string strURL = "";
                try
                {
                    System.Configuration.Configuration oConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(
                        System.Reflection.Assembly.GetCallingAssembly().Location);
                    if (oConfig.AppSettings.Settings["LicenseURL"] != null)
                        strURL = GlobalHelpers.SafeString(oConfig.AppSettings.Settings["LicenseURL"].Value);
                }
                catch { }

                if (strURL.Trim().Length == 0)
                    strURL = @"http://register.vendor.example/Registration/register.asmx";


                // Create the server binding
                BasicHttpBinding oBinding = new BasicHttpBinding();

                // As in RegisterSerial, an https address needs transport security on the binding.
                if (strURL.ToLower().StartsWith("https"))
                    oBinding.Security.Mode = BasicHttpSecurityMode.Transport;

                // Create the server endpoint
                EndpointAddress oEndpoint = new EndpointAddress(new Uri(strURL));

                // Instantiate the service object
                register.prirovo.com.DRAVEVEXRegistration.RegisterSoapClient oRegister =
                    new register.prirovo.com.DRAVEVEXRegistration.RegisterSoapClient(oBinding, oEndpoint);

                // Connect to the website
                oRegister.TestConnection();
                oRegister.TestConnection();

                // Get the emailed unregister number
                string strUnregisterNumber = oRegister.GetUnregisterNumberDRAVEVEX(Request.UnregistrationSerialNumber);
                // An empty unregister number gives ServerError, and 1 to 16 characters give
                // OtherError. Only 17 or more characters go on to the unregister request.
                if (strUnregisterNumber.Length == 0)
                {
                    // Return the error code
                    iReturn = OmniServerUnregisterSerialReturnCodes.ServerError;
                }
                else if (strUnregisterNumber.Length < 17)
                {
                    iReturn = OmniServerUnregisterSerialReturnCodes.OtherError;
                }
                else
                {
                    // Create a local verification code
                    string strLocalVerificationCode = CRegistration.CreateRegCodeFromRegNumber(strUnregisterNumber);

                    // Send the unregistration info to the server
                    string strResult = oRegister.UnregisterDRAVEVEX(Request.UnregistrationSerialNumber, strUnregisterNumber, strLocalVerificationCode);
                    // An empty reply gives OtherError, "OK" removes the serial locally, and "9"
                    // gives NotRegistered. Any other reply leaves UnknownError.
                    if (strResult.Length <= 0)
                    {
                        iReturn = OmniServerUnregisterSerialReturnCodes.OtherError;
                    }
                    else if (strResult == "OK")
                    {
                        // Unregister the serial number
                        bool bReturn = false;

                        // A file-based serial is removed from the license file in the license
                        // folder, and any other serial through UnregisterSerialNumber.
                        if (clsRegistrationType.IsSerialFileBased(Request.UnregistrationSerialNumber))
                        {
                            string strFileBasedLicensePath = System.IO.Path.Combine(ServerCheckRegistration.Instance.GetLicenseFolder(), clsRegistrationType.LicenseFileName);
                            bReturn = CRegistration.UnregisterSerialNumberFileBased(Request.UnregistrationSerialNumber, strFileBasedLicensePath);
                        }
                        else
                            bReturn = CRegistration.UnregisterSerialNumber(Request.UnregistrationSerialNumber);

                        // Success?
                        if (bReturn)
                            iReturn = OmniServerUnregisterSerialReturnCodes.Success;
                        else
                        {
                            // The service has already accepted the unregister request at this
                            // point. Only the local removal failed.
                            iReturn = OmniServerUnregisterSerialReturnCodes.OtherError;
                        }
                    }
                    else if (strResult == "9")
                        iReturn = OmniServerUnregisterSerialReturnCodes.NotRegistered;
                }
            }
            catch (Exception) { }

            // Reply
			return iReturn;
		}
        #endregion

        #region OmniServerGetDeviceList
        /// <summary>
        /// Called by client to get a list of registered devices from a server
        /// </summary>
        /// <param name="Authentication">Authentication properties of device calling API call</param>
        /// <param name="Request">Unused method parameter</param>
        /// <param name="Response">List of registered devices</param>
        /// <returns>Result</returns>
        public OmniServerGetDeviceListReturnCodes GetDeviceList(
            DeviceAuthentication Authentication,
            OmniServerGetDeviceListRequest Request,
            out OmniServerGetDeviceListResponse Response)
        {
            // When the licensed total equals SiteLicenseQty, no devices are listed, and an empty
            // Devices array is still returned with Success.
            OmniServerGetDeviceListReturnCodes iReturn = OmniServerGetDeviceListReturnCodes.UnknownError;

            // Initialize
            Response = new OmniServerGetDeviceListResponse();

            // Allow exceptions to occur
            try
            {
                // Create a list of devices
                List<OmniServerGetDeviceListResponse.DeviceEntry> dcDeviceList = new List<OmniServerGetDeviceListResponse.DeviceEntry>();

                // If not a site license
                if (LoadTerminalPackList() != clsRegistrationType.SiteLicenseQty)
                {
                    // Get the list
                    ServerCheckRegistration.Instance.LoadTerminalList();

                    // Now loop thru all registered terminals
                    foreach (DataRow oRow in ServerCheckRegistration.Instance.GetAsDataTable().Rows)
                    {
                        // Make an entry
                        OmniServerGetDeviceListResponse.DeviceEntry oDeviceEntry = new OmniServerGetDeviceListResponse.DeviceEntry()
                        {
                            DeviceID = GlobalHelpers.SafeString(oRow["DeviceID"]),
                            Alias = GlobalHelpers.SafeString(oRow["Alias"])
                        };

                        // Add it
                        dcDeviceList.Add(oDeviceEntry);
                    }
                }

                // Return it
                Response.Devices = dcDeviceList.ToArray();

                // Sucess
                iReturn = OmniServerGetDeviceListReturnCodes.Success;
            }
            catch (Exception) { }    // Ignore exceptions

            // Reply
            return iReturn;
        }

        /// <summary>
        /// Adds up the device counts of all terminal packs and file-based licenses. SiteLicenseQty
        /// absorbs everything: once any entry or the running total equals it, the result stays
        /// SiteLicenseQty. For example, packs of 5 and 10 give 15, and adding any site license
        /// gives SiteLicenseQty whatever the order.
        /// </summary>
        private int LoadTerminalPackList()
        {
            // With no licenses at all the total stays 0.
            int returnVal = 0;

            try
            {
                // Instantiate
                clsRegistration CRegistration = new clsRegistration();

                // Process all multipack licenses
                for (int iCountLicenses = 0; iCountLicenses < clsRegistrationType.GetTerminalPacks(); iCountLicenses++)
                {
                    // Initialize
                    string strSerial = "";
                    // This placeholder is overwritten by the out parameter of CheckSerialPack.
                    int iCount = -1;

                    // Attempt
                    if (CRegistration.CheckSerialPack(clsRegistrationType.RegistrationTypes.PriroVo4TerminalPack, iCountLicenses, out strSerial, out iCount))
                    {
                        // If unlimited
                        if ((returnVal == clsRegistrationType.SiteLicenseQty) || (iCount == clsRegistrationType.SiteLicenseQty))
                            returnVal = clsRegistrationType.SiteLicenseQty;
                        else
                            returnVal += iCount;
                    }
                }

                // Load the filebased licenses
                string strFileBasedLicensePath = System.IO.Path.Combine(ServerCheckRegistration.Instance.GetLicenseFolder(), clsRegistrationType.LicenseFileName);

                // Loop thru all file based regustrations
                foreach (DataRow oRow in CRegistration.GetSerialTableFileBased(strFileBasedLicensePath).Rows)
                {
                    // Get the quantity
                    int iQuantity = GlobalHelpers.SafeInt(oRow["Count"]);

                    // If unlimited
                    if ((returnVal == clsRegistrationType.SiteLicenseQty) || (iQuantity == clsRegistrationType.SiteLicenseQty))
                        returnVal = clsRegistrationType.SiteLicenseQty;
                    else
                        returnVal += iQuantity;
                }
            }
            catch (Exception) { }

            // After an exception, this is the total of the entries read before the failure.
            return returnVal;
        }
        #endregion

        #region OmniServerRemoveDevice
        /// <summary>
        /// Called by client to remove device IDs 
        /// </summary>
        /// <param name="Authentication">Authentication properties of device calling API call</param>
        /// <param name="Request">Device IDs to remove</param>
        /// <returns>Result</returns>
        public OmniServerRemoveDeviceReturnCodes RemoveDevice(
            DeviceAuthentication Authentication,
            OmniServerRemoveDeviceRequest Request)
        {
            // Any exception from RemoveDeviceIDs is swallowed and reported as UnknownError.
            OmniServerRemoveDeviceReturnCodes iReturn = OmniServerRemoveDeviceReturnCodes.UnknownError;

            // Allow exceptions to occur
            try
            {
                // Remove the requested IDs
                ServerCheckRegistration.Instance.RemoveDeviceIDs(Request.DeviceIDs);

                // Sucess
                iReturn = OmniServerRemoveDeviceReturnCodes.Success;
            }
            catch (Exception) { }    // Ignore exceptions

            // Reply
            return iReturn;
        }
        #endregion

        #region OmniServerClearDevicesList
        /// <summary>
        /// Called by client to clear the device ID list on the server
        /// </summary>
        /// <param name="Authentication">Authentication properties of device calling API call</param>
        /// <param name="Request">Unused method parameter</param>
        /// <returns>Result</returns>
        public OmniServerClearDevicesReturnCodes ClearDeviceList(
            DeviceAuthentication Authentication,
            OmniServerClearDevicesRequest Request)
        {
            // Any exception from ClearDeviceList is swallowed and reported as UnknownError.
            OmniServerClearDevicesReturnCodes iReturn = OmniServerClearDevicesReturnCodes.UnknownError;

            // Allow exceptions to occur
            try
            {
                // Clear the Device list
                ServerCheckRegistration.Instance.ClearDeviceList();

                // Sucess
                iReturn = OmniServerClearDevicesReturnCodes.Success;
            }
            catch (Exception) { }    // Ignore exceptions

            // Reply
            return iReturn;
        }
        #endregion
    }
}
