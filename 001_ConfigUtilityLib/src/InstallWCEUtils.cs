/*
 * Fills an install-location combo box from a connected device and writes the chosen location to
 * the device registry under HKLM\SOFTWARE\Apps\<key>. GetInstallLocations offers three kinds of
 * entry: the installed folder read from that key, the default path for the selected device type,
 * and a folder named after the key on each root directory with the temporary attribute, which is
 * how Windows CE marks mounted storage. It skips duplicates of the first two, then selects
 * installed, else default, else the first entry. SetInstallLocation writes the values it reads.
 * Errors are logged, not thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;

using OpenNETCF.Desktop.Communication;
using NorsaTec;

using DevExpress.XtraEditors;

namespace ConfigUtilityLib
{
    class InstallWCEUtils
    {
        /// <summary>
        /// Win32 attribute bits tested against the FileAttributes of entries returned by EnumFiles.
        /// </summary>
        private const int FILE_ATTRIBUTE_DIRECTORY = 0x10;
        private const int FILE_ATTRIBUTE_TEMPORARY = 0x100;

        private RAPI _rapi;
        private string _WCEInstallRegistryKey = "";

        public InstallWCEUtils(RAPI rapi, string WCEInstallRegistryKey)
        {
            _rapi = rapi;
            _WCEInstallRegistryKey = WCEInstallRegistryKey;
        }

        public void GetInstallLocations(ComboBoxEdit cbInstallLocation, ucSelectDevice selectDevice)
        {
            string strInstalled = "";
            
            // Combo indices of the installed and default entries; -1 means the entry was not
            // added.
            int iInstalled = -1;
            int iDefault = -1;

            List<string> listInstallLoc = new List<string>();

            cbInstallLocation.Properties.Items.Clear();

            // get install path from device
            try
            {
                // Without a connection, no installed entry is read, so only the default path is
                // offered.
                if ((_rapi != null) && _rapi.Connected)
                {
                    CERegistryKey HKLM = CERegistry.LocalMachine;
                    string strKeyLoc = @"\SOFTWARE\Apps\" + _WCEInstallRegistryKey;
                    CERegistryKey keyForm = HKLM.OpenSubKey(strKeyLoc, false);
                    if (keyForm != null)
                    {
                        strInstalled = GlobalHelpers.SafeString(keyForm.GetValue("InstallDir"));
                        // Three value names are tried in turn, because SetInstallLocation writes
                        // all of them; Instl is only taken when it holds a string, not the numeric flag.
                        if (strInstalled.Length == 0 && keyForm.GetValue("Instl") is string)
                            strInstalled = GlobalHelpers.SafeString(keyForm.GetValue("Instl"));
                        if (strInstalled.Length == 0)
                            strInstalled = GlobalHelpers.SafeString(keyForm.GetValue("InstlDir"));

                        iInstalled = cbInstallLocation.Properties.Items.Add(strInstalled + " (Currently Installed)");

                        keyForm.Close();
                    }
                }

                // add on default install dir
                if (String.Compare(strInstalled, selectDevice.SelectedDevice.DefaultInstallPath, true) != 0)
                {
                    iDefault = cbInstallLocation.Properties.Items.Add(selectDevice.SelectedDevice.DefaultInstallPath + " (Default)");
                }

                // get a listing of the drives on the device
                if ((_rapi != null) && _rapi.Connected)
                {
                    // Lists the entries at the device root.
                    FileList fileList = _rapi.EnumFiles(@"\*.*");
                    foreach (FileInformation fileInfo in fileList)
                    {
                        // The entry must be a directory with the temporary attribute and must not
                        // be named Network (case-insensitive).
                        if ((fileInfo.FileAttributes & FILE_ATTRIBUTE_DIRECTORY) != 0 &&
                            ((fileInfo.FileAttributes & FILE_ATTRIBUTE_TEMPORARY) != 0) &&
                             (String.Compare(fileInfo.FileName, "Network", true) != 0))
                        {
                            // For example, root folder "Storage Card" and key MyApp give \Storage
                            // Card\MyApp.
                            string strSubDir = @"\" + fileInfo.FileName + @"\" + _WCEInstallRegistryKey;
                            if (((String.Compare(strInstalled, strSubDir, true) != 0) &&
                                 (String.Compare(selectDevice.SelectedDevice.DefaultInstallPath, strSubDir, true) != 0)))
                            {
                                cbInstallLocation.Properties.Items.Add(strSubDir);
                            }
                        }
                    }
                }

                // set the default app downloaded base
                if (iInstalled >= 0)
                    cbInstallLocation.SelectedIndex = iInstalled;
                else if (iDefault >= 0)
                    cbInstallLocation.SelectedIndex = iDefault;
                else if (cbInstallLocation.Properties.Items.Count > 0)
                    cbInstallLocation.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// The key is created if missing. Instl gets the number 1, which is why the reader accepts
        /// Instl only when it holds a string. The string is stored exactly as given, so a "
        /// (Default)" or " (Currently Installed)" suffix taken from the combo text would be stored
        /// too.
        /// </summary>
        public void SetInstallLocation(string strInstallDir)
        {
            try
            {
                if ((_rapi != null) && _rapi.Connected)
                {
                    CERegistryKey HKLM = CERegistry.LocalMachine;
                    string strKeyLoc = @"\SOFTWARE\Apps\" + _WCEInstallRegistryKey;
                    CERegistryKey keyForm = HKLM.CreateSubKey(strKeyLoc);
                    if (keyForm != null)
                    {
                        keyForm.SetValue("Instl", 1);
                        keyForm.SetValue("InstlDir", strInstallDir);
                        keyForm.SetValue("InstallDir", strInstallDir);
                        
                        keyForm.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }
    }
}
