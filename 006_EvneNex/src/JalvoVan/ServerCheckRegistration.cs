/*
 * Enforces a per-device license limit: it totals licensed terminal packs from serial checks and a
 * license file, keeps a list of registered device IDs saved as an encrypted file, and decides
 * whether a device may connect. One lazily created shared instance holds the list, and its
 * constructor loads the list from disk. IsDeviceAllowed refreshes the pack count and reloads the
 * file once more than three seconds have passed since the last refresh. It then admits known
 * devices or registers new ones while slots remain, writing the list back. With no usable packs it
 * falls back to a site-license pass, a refusal, or a thirty-minute demo for a single device. The
 * remove and clear methods change the list and rewrite the file.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Web.Hosting;
using ZalnoLor;

namespace JalvoVan
{
    public sealed class ServerCheckRegistration
    {
        /// <summary>
        /// Pairs a device ID with its display alias; the constructor takes the alias first, while
        /// each saved file line stores the ID first.
        /// </summary>
        private class RegisteredDevice
        {
            public string Alias = "";
            public string DeviceID = "";
            public RegisteredDevice(string strAlias, string strDeviceID) { Alias = strAlias; DeviceID = strDeviceID; }
        }

        public enum DeviceAllowedResult
        {
            Allowed = 0,
            LicensesExceeded = 1,
            DemoLimitReached = 2
        };

        /// <summary>
        /// Keyed by device ID; its Count is compared against the pack count to decide whether a new
        /// device can take a slot.
        /// </summary>
        private Dictionary<string, RegisteredDevice> _dcRegisteredDevices = new Dictionary<string, RegisteredDevice>();

        /// <summary>
        /// Refreshed by IsDeviceAllowed when more than three seconds have passed since the last
        /// refresh; zero until the first refresh.
        /// </summary>
        private int _CachedTerminalPackCount = 0;
        private bool _CachedHasCentralizedSerials = false;

        /// <summary>
        /// Set when the singleton is built, so the thirty-minute demo window runs from that moment,
        /// not from the first demo request.
        /// </summary>
        private DateTime _DemoModeStartTime = DateTime.Now;
        /// <summary>
        /// Empty until the first demo-mode request claims it; after that only this device may use
        /// the demo.
        /// </summary>
        private string _DemoModeDeviceID = "";
        private string _DemoModeProgram = "";
        /// <summary>
        /// Starts a day in the past so the first IsDeviceAllowed call refreshes the cached license
        /// data.
        /// </summary>
        private DateTime _LastRegistrationCheckTime = DateTime.Now.AddDays(-1);

        /// <summary>
        /// Loading here fills the list before the first check; LoadTerminalList itself leaves the
        /// list empty under a site license.
        /// </summary>
        private ServerCheckRegistration() // singleton
        { LoadTerminalList(); }

        #region Singleton

        // Singleton instance
        private static volatile ServerCheckRegistration instance;

        // Singleton sync objects
        private static object syncRoot = new Object();

        public static ServerCheckRegistration Instance
        {
            get
            {
                // Double-checked locking: the volatile field and the second null test under
                // syncRoot ensure only one instance is built when threads race on first access.
                // The same syncRoot also guards the device list and its file.
                if (instance == null)
                {
                    lock (syncRoot)
                    { if (instance == null) instance = new ServerCheckRegistration(); }
                }
                return instance;
            }
        }

        #endregion Singleton

        /// <summary>
        /// Returns the licensed terminal total and reports through the out parameter whether
        /// file-based serials were seen. A pack equal to SiteLicenseQty replaces the sum. On an
        /// exception it returns whatever was totalled so far, which is zero if it failed early.
        /// </summary>
        private int GetTerminalPackCount(out bool bHasCentralizedSerials)
        {
            int iTotalQty = 0;
            bHasCentralizedSerials = false;

            try
            {
                FenreDor.clsRegistration reg = new FenreDor.clsRegistration();

                if (HostingEnvironment.IsHosted) // for IIS / Omni Hub
                {
                    string strLicenseDefaultFile = System.IO.Path.Combine(GetLicenseFolder(),
                                                   FenreDor.clsRegistrationType.LicenseFileName);

                    DataTable tblSerials = reg.GetSerialTableFileBased(strLicenseDefaultFile);

                    // Sums the Count column, so rows of 5 and 10 give 15; a row equal to
                    // SiteLicenseQty sets the total to that value and stops, discarding the sum.
                    foreach (DataRow drSerial in tblSerials.Rows)
                    {
                        if (FenreDor.clsRegistrationType.IsSerialFileBased(
                                    NorsaTec.GlobalHelpers.SafeString(drSerial["SerialNumber"])))
                            bHasCentralizedSerials = true;

                        int iPackCount = NorsaTec.GlobalHelpers.SafeInt(drSerial["Count"]);

                        if (iPackCount == FenreDor.clsRegistrationType.SiteLicenseQty)
                        {
                            iTotalQty = FenreDor.clsRegistrationType.SiteLicenseQty;
                            break;
                        }

                        iTotalQty += iPackCount;
                    }
                }
                else // for Win32 Server / OmniRemotePlugin in service mode (no registry access, this is important!)
                {
                    // Adds each pack that passes the serial check, so packs of 5 and 10 give 15;
                    // once the site-license quantity is met the loop stops.
                    for (int i = 0; i < FenreDor.clsRegistrationType.GetTerminalPacks(); i++)
                    {
                        string strSerial = "";
                        int iPackCount = -1;
                        if (reg.CheckSerialPack(
                                    FenreDor.clsRegistrationType.RegistrationTypes.PriroVo4TerminalPack,
                                    i, out strSerial, out iPackCount))
                        {
                            if (iTotalQty == FenreDor.clsRegistrationType.SiteLicenseQty || iPackCount == FenreDor.clsRegistrationType.SiteLicenseQty)
                            {
                                iTotalQty = FenreDor.clsRegistrationType.SiteLicenseQty;
                                break;
                            }
                            else
                            {
                                iTotalQty += iPackCount;
                            }
                        }
                    }

                    string strLicenseDefaultFile = System.IO.Path.Combine(GetLicenseFolder(),
                                                   FenreDor.clsRegistrationType.LicenseFileName);

                    DataTable tblSerials = reg.GetSerialTableFileBased(strLicenseDefaultFile);

                    // File rows are added on top of the serial packs, so 15 from packs plus a row
                    // of 3 gives 18, and any row here marks centralized serials. There is no
                    // break, but once the total equals SiteLicenseQty every later row keeps it
                    // there.
                    foreach (DataRow drSerial in tblSerials.Rows)
                    {
                        bHasCentralizedSerials = true;

                        int iPackCount = NorsaTec.GlobalHelpers.SafeInt(drSerial["Count"]);

                        if (iTotalQty == FenreDor.clsRegistrationType.SiteLicenseQty || iPackCount == FenreDor.clsRegistrationType.SiteLicenseQty)
                        {
                            iTotalQty = FenreDor.clsRegistrationType.SiteLicenseQty;
                        }
                        else
                        {
                            iTotalQty += iPackCount;
                        }
                    }
                }
            }
            catch (Exception) { }

            return iTotalQty;
        }

        /// <summary>
        /// Rewrites the whole terminal file from the in-memory list, one encrypted
        /// DeviceID-tab-Alias line per device; the key must match the one LoadTerminalList decrypts
        /// with. Errors, including a failed directory creation, are swallowed, so callers get no
        /// sign of a failed write.
        /// </summary>
        private void SaveTerminalList()
        {
            try
            {
                string strFullFilePath = GetTerminalLicenseFilePath();

                lock (syncRoot)
                {
                    if (!Directory.Exists(System.IO.Path.GetDirectoryName(strFullFilePath)))
                    {
                        try { Directory.CreateDirectory(System.IO.Path.GetDirectoryName(strFullFilePath)); } catch (Exception) { }
                    }
                    // StreamWriter on a path truncates an existing file, so removed devices
                    // disappear from disk.
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(strFullFilePath))
                    {
                        foreach (KeyValuePair<string, RegisteredDevice> kp in _dcRegisteredDevices)
                        {
                            string strTemp = FenreDor.StringCipher.Encrypt(kp.Value.DeviceID + '\t' + kp.Value.Alias, _LicensePP + '4');
                            sw.WriteLine(strTemp);
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Replaces the in-memory list with the file's contents, capped at the current pack count.
        /// If the file is missing, the list is left untouched. Under a site license the list is
        /// cleared and nothing is read.
        /// </summary>
        public void LoadTerminalList()
        {
            try
            {
                int iTermPackCount = GetTerminalPackCount(out _);

                string strFullFilePath = GetTerminalLicenseFilePath();
                if (System.IO.File.Exists(strFullFilePath))
                {
                    lock (syncRoot)
                    {
                        _dcRegisteredDevices.Clear();
                        if (iTermPackCount == FenreDor.clsRegistrationType.SiteLicenseQty)
                            return;

                        using (System.IO.StreamReader sr = new System.IO.StreamReader(strFullFilePath))
                        {
                            string strTemp; 
                            do
                            {
                                strTemp = sr.ReadLine();

                                if (strTemp != null)
                                {
                                    string strDecrypt = FenreDor.StringCipher.Decrypt(strTemp, _LicensePP + '4');

                                    // An alias containing a tab splits into more than two fields,
                                    // so that line is skipped, as is any line that does not
                                    // decrypt to exactly one tab.
                                    string[] saDevice = strDecrypt.Split('\t');
                                    if (saDevice.Length == 2)
                                    {
                                        string strDeviceID = saDevice[0];
                                        RegisteredDevice rd = new RegisteredDevice(saDevice[1], strDeviceID);
                                        // A device ID appearing twice in the file makes Add throw;
                                        // the outer catch then ends the load with only the entries
                                        // read so far.
                                        _dcRegisteredDevices.Add(saDevice[0], rd);

                                        // The check follows the add. With a pack count of 5 and
                                        // eight entries on disk, only the first five are kept, and
                                        // a pack count of zero still keeps the first entry.
                                        if (_dcRegisteredDevices.Count >= iTermPackCount)
                                            break;
                                    }
                                }
                            } while (strTemp != null);
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        private const string _LicenseFolder = "ITSNLicensing";

        /// <summary>
        /// When hosted under ASP.NET, the folder sits under the server configuration path;
        /// otherwise it is the sub-folder path of a CommonApplicationData object for the same
        /// folder name. Both the serial license file and the terminal list are read from here.
        /// </summary>
        public string GetLicenseFolder()
        {
            string fullPath = "";

            if (HostingEnvironment.IsHosted) // for IIS / Omni Hub
            {
                ServerConfiguration cfg = new ServerConfiguration();
                fullPath = System.IO.Path.Combine(cfg.GetConfigPath(), _LicenseFolder);
            }
            else // for Win32 Server / OmniRemotePlugin in service mode (no registry access, this is important!)
            {
                CommonApplicationData cad = new CommonApplicationData(_LicenseFolder, true);
                fullPath = cad.SubFolderPath;
            }

            return fullPath;
        }

        private const string _LicenseFile = "Terminals.lic";
        private const string _LicensePP = "TermLicPP";

        private string GetTerminalLicenseFilePath()
        {
            return System.IO.Path.Combine(GetLicenseFolder(), _LicenseFile);
        }

        /// <summary>
        /// Returns LicensesExceeded when an exception escapes, because that is the starting value
        /// of the result; the exception is logged.
        /// </summary>
        public DeviceAllowedResult IsDeviceAllowed(DeviceAuthentication Authentication,
                                                   ServerConfiguration ServerConfig, 
                                                   bool bAllowAnyDevice,
                                                   string strDeviceID, 
                                                   string strAlias, 
                                                   string strProgramName = "", 
                                                   string strResponseToken = "")
        {
            DeviceAllowedResult result = DeviceAllowedResult.LicensesExceeded; // default
            try
            {
                // Reloading the file on each refresh picks up changes written to it since the last
                // load; within three seconds of a refresh, the cached count and list are reused.
                if ((DateTime.Now - this._LastRegistrationCheckTime).TotalSeconds > 3)
                {
                    this._CachedTerminalPackCount = this.GetTerminalPackCount(out this._CachedHasCentralizedSerials);
                    this._LastRegistrationCheckTime = DateTime.Now;
                    this.LoadTerminalList(); // sync from all message servers!
                    string strPackCount = this._CachedTerminalPackCount == FenreDor.clsRegistrationType.SiteLicenseQty ? "Site License" : this._CachedTerminalPackCount.ToString();

                    LogActivity.LogEvent(Authentication, ServerConfig, LogActivity.LogEntryType.Information,
                        LogEntryID.LogEntryIDs.LicenseTerminalPackCount, "Terminal Pack Count: " + strPackCount);
                }

                if (this._CachedTerminalPackCount > 0)
                {
                    lock (syncRoot)
                    {
                        // A device already in the list is admitted without rewriting the file.
                        if (_dcRegisteredDevices.ContainsKey(strDeviceID))
                        {
                            result = DeviceAllowedResult.Allowed;

                            LogActivity.LogEvent(Authentication, ServerConfig, LogActivity.LogEntryType.Information,
                                LogEntryID.LogEntryIDs.LicenseTerminalFound, "Terminal is authorized");
                        }
                        else
                        {
                            // With 5 packs and 4 devices listed, a new device takes the fifth slot
                            // and the file is rewritten; a sixth device then gets
                            // LicensesExceeded.
                            if (_dcRegisteredDevices.Count < this._CachedTerminalPackCount)
                            {
                                RegisteredDevice rd = new RegisteredDevice(strAlias, strDeviceID);
                                _dcRegisteredDevices.Add(strDeviceID, rd);
                                SaveTerminalList(); // sync to all message servers!

                                result = DeviceAllowedResult.Allowed;

                                LogActivity.LogEvent(Authentication, ServerConfig, LogActivity.LogEntryType.Information,
                                    LogEntryID.LogEntryIDs.LicenseTerminalAdded, "Terminal added to authorized list");
                            }
                            else
                            {
                                result = DeviceAllowedResult.LicensesExceeded;

                                LogActivity.LogEvent(Authentication, ServerConfig, LogActivity.LogEntryType.Warning,
                                    LogEntryID.LogEntryIDs.LicenseTerminalCannotBeAdded, "Terminal cannot be added to authorized list - License limit reached!");
                            }
                        }
                    } // end of terminal pack(s)
                }
                else
                {
                    // Reached only when the cached count is zero or less; a count equal to the
                    // site-license quantity admits every device.
                    if (this._CachedTerminalPackCount == FenreDor.clsRegistrationType.SiteLicenseQty)
                    {
                        result = DeviceAllowedResult.Allowed;

                        LogActivity.LogEvent(Authentication, ServerConfig, LogActivity.LogEntryType.Information,
                            LogEntryID.LogEntryIDs.LicenseTerminalFound, "Terminal is authorized - site license");
                    }
                    else if (this._CachedHasCentralizedSerials) // or invalidated serials!
                    {
                        // File-based serial data without any usable pack refuses all devices
                        // instead of falling into demo mode.
                        result = DeviceAllowedResult.LicensesExceeded;

                        LogActivity.LogEvent(Authentication, ServerConfig, LogActivity.LogEntryType.Warning,
                            LogEntryID.LogEntryIDs.LicenseTerminalCannotBeAdded, "Centralized Serials inactive - no devices allowed!");
                    }
                    else // DEMO MODE (30 minutes)
                    {
                        // The first demo request claims the device ID and program name; an empty
                        // program name does not claim the program slot, so a later named request
                        // can.
                        if (_DemoModeDeviceID.Length == 0)
                            _DemoModeDeviceID = strDeviceID;
                        if (_DemoModeProgram.Length == 0)
                            _DemoModeProgram = strProgramName;
                        // The claimed device passes with its own program or with no program name:
                        // 29 minutes after the instance was created it is Allowed, and at 31
                        // minutes it gets DemoLimitReached. Any other device is refused at once.
                        if (_DemoModeDeviceID == strDeviceID && (_DemoModeProgram == strProgramName || strProgramName.Length == 0))
                        {
                            if ((DateTime.Now - _DemoModeStartTime).TotalMinutes < (double)30)
                            {
                                result = DeviceAllowedResult.Allowed;

                                LogActivity.LogEvent(Authentication, ServerConfig, LogActivity.LogEntryType.Information,
                                    LogEntryID.LogEntryIDs.LicenseTerminalFound, "Terminal is authorized - demo mode");
                            }
                            else
                            {
                                result = DeviceAllowedResult.DemoLimitReached;

                                LogActivity.LogEvent(Authentication, ServerConfig, LogActivity.LogEntryType.Warning,
                                    LogEntryID.LogEntryIDs.LicenseTerminalDemoLimitReached, "Terminal not authorized - demo limit reached");
                            }
                        }
                        else
                        {
                            result = DeviceAllowedResult.DemoLimitReached;

                            LogActivity.LogEvent(Authentication, ServerConfig, LogActivity.LogEntryType.Warning,
                                LogEntryID.LogEntryIDs.LicenseTerminalDemoLimitReached, "Terminal not authorized - demo limit reached");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogActivity.LogEvent(Authentication, ServerConfig, ex);
            }
            return result;
        }

        /// <summary>
        /// Snapshots the list for display; Count is a 1-based row number, not a pack slot.
        /// </summary>
        public DataTable GetAsDataTable()
        {
            int iCount = 1;
            DataTable dtDevices = new DataTable("Data");
            dtDevices.Columns.Add("Count", typeof(int));
            dtDevices.Columns.Add("DeviceID", typeof(string));
            dtDevices.Columns.Add("Alias", typeof(string));

            try
            {
                foreach (KeyValuePair<string, RegisteredDevice> device in _dcRegisteredDevices)
                {
                    DataRow dr = dtDevices.NewRow();
                    dr["Count"] = iCount++; // num counter (doesn't always match the pack qty, could have been removed)
                    dr["DeviceID"] = device.Value.DeviceID;
                    dr["Alias"] = device.Value.Alias;
                    dtDevices.Rows.Add(dr);
                }
            }
            catch (Exception)
            { }

            return dtDevices;
        }

        /// <summary>
        /// Removing an unknown ID changes nothing but still rewrites the file. The list is not
        /// reloaded, so the next refresh in IsDeviceAllowed reads back what was saved here.
        /// </summary>
        public void RemoveDeviceID(string strDeviceID)
        {
            try
            {
                _dcRegisteredDevices.Remove(strDeviceID);
                SaveTerminalList();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// All removals happen before a single save, so the file is written once per batch.
        /// </summary>
        public void RemoveDeviceIDs(string[] saDeviceID)
        {
            try
            {
                foreach (string strDeviceID in saDeviceID)
                    _dcRegisteredDevices.Remove(strDeviceID);
                SaveTerminalList();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Clearing frees every slot; unknown devices then register again until the pack count is
        /// reached.
        /// </summary>
        public void ClearDeviceList()
        {
            try
            {
                _dcRegisteredDevices.Clear();
                SaveTerminalList();
            }
            catch (Exception)
            { }
        }
    }
}
