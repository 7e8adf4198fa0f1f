/*
 * Builds a list of device definitions. Loading clears the list and adds a built-in PC entry first.
 * It then reads each subfolder of the base's Clients directory, adding one entry per Device row
 * found in that folder's ClientConfig.cfgx. Lookups by device type scan in list order and return
 * the first match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;

namespace NorsaTec
{
    public class ITDeviceConfig
    {
        public string DeviceName = "";
        public int DeviceType = 0;
        public string DeviceManufacturer = "";
        public string DeviceOS = "";
        public bool DeviceSupported = false;
        public int DeviceScreenWidth;
        public int DeviceScreenHeight;
        public int DeviceCaptionHeight;
        public int DeviceTaskbarHeight = 0;
        public int DeviceScreenType = 0;
        public string ClientFolder = "";
        public string InstallFile;
        public string DefaultInstallPath;
        public int ParentClientID = 0;

        /// <summary>
        /// Copies the row's columns into the fields, converting numeric ones through
        /// GlobalHelpers.SafeInt. It marks the device supported and returns true in every case.
        /// ClientFolder is left for the caller to set.
        /// </summary>
        public bool LoadDevice(DataRow dr)
        {
            DeviceSupported = true;
            DeviceName = GetFieldValue(dr, "Name");
            DeviceType = GlobalHelpers.SafeInt(GetFieldValue(dr, "DeviceType"));
            DeviceManufacturer = GetFieldValue(dr, "Mfg");
            DeviceOS = GetFieldValue(dr, "OS");
            DeviceScreenWidth = GlobalHelpers.SafeInt(GetFieldValue(dr, "ScreenWidth"));
            DeviceScreenHeight = GlobalHelpers.SafeInt(GetFieldValue(dr, "ScreenHeight"));
            DeviceCaptionHeight = GlobalHelpers.SafeInt(GetFieldValue(dr, "CaptionHeight"));
            DeviceTaskbarHeight = GlobalHelpers.SafeInt(GetFieldValue(dr, "TaskbarHeight"));
            DeviceScreenType = GlobalHelpers.SafeInt(GetFieldValue(dr, "ScreenType"));
            InstallFile = GetFieldValue(dr, "InstallFile");
            DefaultInstallPath = GetFieldValue(dr, "DefaultInstallPath");
            ParentClientID = GlobalHelpers.SafeInt(GetFieldValue(dr, "ParentClientID"));

            return true;
        }

        /// <summary>
        /// Returns an empty string instead of throwing when the column is absent or the row read
        /// fails.
        /// </summary>
        private string GetFieldValue(DataRow dr, string FieldName)
        {
            string strRet = "";

            try
            {
                strRet = dr[FieldName].ToString();
            }
            catch
            {

            }

            return strRet;
        }
    }

    public class ITDeviceConfigList : List<ITDeviceConfig>
    {
        public void LoadDeviceConfigList(string strBaseDirectory)
        {
            // Clearing first lets a repeated call rebuild the list without duplicates, and keeps
            // the PC entry at index 0.
            this.Clear();

            this.Add(CreatePCClient(strBaseDirectory));

            try
            {


                // The path is joined with a literal backslash, so "C:\App" gives "C:\App\Clients".
                // An exception here, or from a folder's XML read, is logged and ends the scan;
                // entries already added are kept.
                if (Directory.Exists(strBaseDirectory + "\\Clients"))
                {
                    string[] DirList = Directory.GetDirectories(strBaseDirectory + "\\Clients");

                    foreach (string Dir in DirList)
                    {
                        LoadDevicesFromFolder(Dir);
                    }
                }
            }
            catch (Exception eDir)
            {
                ErrorLogging.LogException(eDir);
            }

        }
        
        /// <summary>
        /// A folder without ClientConfig.cfgx, or whose file has no Device table, adds nothing. A
        /// file with three Device rows adds three entries.
        /// </summary>
        private void LoadDevicesFromFolder(string strFolder)
        {
            // First attempt to load Client Config file
            string strClientConfig = Path.Combine(strFolder, "ClientConfig.cfgx");

            if (File.Exists(strClientConfig))
            {
                DataSet dsClientConfig = new DataSet();
                dsClientConfig.ReadXml(strClientConfig, XmlReadMode.InferSchema);
                if (dsClientConfig.Tables.Contains("Device"))
                {
                    foreach (DataRow dr in dsClientConfig.Tables["Device"].Rows)
                    {
                        ITDeviceConfig dsNew = new ITDeviceConfig();
                        dsNew.LoadDevice(dr);
                        dsNew.ClientFolder = strFolder;
                        this.Add(dsNew);
                    }
                }
            }
        }

        /// <summary>
        /// The caption and taskbar heights stay 0, and DefaultInstallPath stays null.
        /// </summary>
        private ITDeviceConfig CreatePCClient(string strBaseDirectory)
        {
            // Create new definition
            ITDeviceConfig dcRet = new ITDeviceConfig();
            dcRet.DeviceSupported = true;
            dcRet.DeviceType = 0;
            dcRet.DeviceManufacturer = "Microsoft";
            dcRet.DeviceName = "PC Client";
            dcRet.DeviceOS = "Windows";
            dcRet.DeviceScreenHeight = 480;
            dcRet.DeviceScreenWidth = 640;
            dcRet.ClientFolder = Path.Combine(strBaseDirectory, "Clients\\PCClient");
            // The PC client's update: a zip of its files with PCClientUpdater.exe (ITHardwarePCClient.UpdateClient)
            dcRet.InstallFile = "PCClient.zip";

            return dcRet;
        }

        /// <summary>
        /// Because the PC entry sits first, it shadows any loaded device that also declares type 0.
        /// Returns null when nothing matches.
        /// </summary>
        public ITDeviceConfig GetDeviceFromDeviceType(int iDeviceType)
        {
            ITDeviceConfig dcRet = null;

            try
            {
                foreach (ITDeviceConfig dcTest in this)
                {
                    if (dcTest.DeviceType == iDeviceType)
                    {
                        dcRet = dcTest;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }

            return dcRet;
        }

    }

    public class ITDeviceConfigSymbology
    {
        public bool SymbologyEnabled = false;

        public int[] SymbologyOptions = new int[8];
    }
}
