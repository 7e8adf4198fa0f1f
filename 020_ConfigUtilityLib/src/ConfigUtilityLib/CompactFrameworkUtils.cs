using OpenNETCF.Desktop.Communication;
using System;

namespace ConfigUtilityLib
{
    /// <summary>
    /// Methods for checking for the compact framework and installing it on a device
    /// </summary>
    class CompactFrameworkUtils
    {
        /// <summary>
        /// Delegate for updating the progress of the compact framework
        /// </summary>
        /// <param name="strStatusText"></param>
        /// <param name="iProgress"></param>
        /// <param name="iMax"></param>
        public delegate void CompactFrameworkProgressDelegate(String strStatusText, Int32 iProgress, Int32 iMax);

        /// <summary>
        /// These fields carry state into CopyFileToDeviceProgress. Only one file is copied, so the
        /// offset stays 0.
        /// </summary>
        private Int64 _ProgressMax;
        private Int64 _ProgressOffset;
        private String _ProgressText = "";
        private RAPI _rapi;
        private CompactFrameworkUtils.CompactFrameworkProgressDelegate _CompactFrameworkProgress;

        /// <summary>
        /// Save the info needed to install the compact framework
        /// </summary>
        public CompactFrameworkUtils(RAPI rapi, CompactFrameworkUtils.CompactFrameworkProgressDelegate CompactFrameworkProgress)
        {
            _rapi = rapi;
            _CompactFrameworkProgress = CompactFrameworkProgress;
        }

        /// <summary>
        /// Check the device for the compact framework
        /// </summary>
        /// <returns></returns>
        public Boolean IsCompactFrameworkInstalled()
        {
            Boolean blnRetVal = false;

            if (_CompactFrameworkProgress != null)
            {
                _CompactFrameworkProgress("Checking device for Compact Framework...", 0, 100);
            }

            try
            {
                // With no connection, the result is false without any error being logged.
                if (_rapi != null && _rapi.Connected == true)
                {
                    // The runtime counts as present only when a value name under this key starts
                    // with "3.5.". Other versions return false.
                    CERegistryKey key = CERegistry.LocalMachine.OpenSubKey(@"\SOFTWARE\Microsoft\.NetCompactFramework", false);
                    if (key != null)
                    {
                        String[] strValues = key.GetValueNames();
                        foreach (String strValue in strValues)
                        {
                            if (strValue.StartsWith("3.5.") == true)
                            {
                                blnRetVal = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }

            return blnRetVal;
        }

        /// <summary>
        /// Install the Compact Framework on the device
        /// </summary>
        /// <returns></returns>
        public Boolean InstallCompactFramework(ucSelectDevice selectDevice)
        {
            Boolean blnRetVal = false;

            NorsaTec.ITDeviceConfig parentDevice = null;

            try
            {
                if (_CompactFrameworkProgress != null)
                {
                    _CompactFrameworkProgress("", 0, 100);
                }

                if (_rapi != null && _rapi.Connected == true)
                {
                    String strCabFile = "";

                    // Check whether the device-specific folder has the cab file
                    String[] strFiles = System.IO.Directory.GetFiles(selectDevice.SelectedDevice.ClientFolder, "NETCFv35.*.cab");
                    // A cab in the device's own folder wins over one in the parent's folder.
                    if (strFiles.Length == 0)
                    {
                        // The device folder didn't have a cab file, check the parent folder
                        NorsaTec.ITDeviceConfig device = selectDevice.GetParentDevice();
                        // GetFiles does not define which match comes first, so with several cabs
                        // the one chosen is arbitrary.
                        strFiles = System.IO.Directory.GetFiles(device.ClientFolder, "NETCFv35.*.cab");
                        if (strFiles.Length != 0)
                        {
                            // Found the cab file on the device's parent
                            // Save the device but use the parent file
                            parentDevice = device;
                            strCabFile = strFiles[0];
                        }
                    }
                    else
                    {
                        // Found the cab file on the device
                        parentDevice = selectDevice.SelectedDevice;
                        strCabFile = strFiles[0];
                    }

                    // No cab in either folder returns false without an error.
                    if (strCabFile.Length > 0)
                    {
                        try
                        {
                            // Errors here are ignored. A real failure surfaces in the copy below.
                            _rapi.CreateDeviceDirectory(@"\Temp");
                        }
                        catch {}

                        System.IO.FileInfo fiFile = new System.IO.FileInfo(strCabFile);
                        _ProgressMax = fiFile.Length;
                        _ProgressOffset = 0;
                        _ProgressText = "Copying the Compact Framework...";
                        String strDeviceFile = @"\Temp\" + System.IO.Path.GetFileName(strCabFile);

                        // Copy the cab file to the device
                        _rapi.CopyFileToDevice(strCabFile, strDeviceFile, true, new RAPI.CopyFileToDeviceProgressDelegate(CopyFileToDeviceProgress));

                        // parentDevice is whichever device supplied the cab, and its screen type
                        // picks the options.
                        String strOptions = "";
                        if (parentDevice.DeviceScreenType != (int)OmniAdmin.Devices.Client.TypeOfClientDeviceScreen.Scanner)
                        {
                            // The device does NOT have Admin Prompts turned off
                            // The option "/silent" will let the install run without prompting
                            strOptions = "/delete 1 \"" + strDeviceFile + "\" /silent";
                        }
                        else
                        {
                            // The device DOES have Admin Prompts turned off
                            // Can't use the "/silent" option or it will prompt the user
                            strOptions = "/delete 1 /noaskdest \"" + strDeviceFile + "\"";
                        }

                        if (_CompactFrameworkProgress != null)
                        {
                            // Passing 0, 0 reports a step with no measurable progress.
                            _CompactFrameworkProgress("Installing the Compact Framework...", 0, 0);
                        }
                        // CreateProcess returns once the installer starts, which is why completion
                        // is detected by polling.
                        _rapi.CreateProcess("wceload.exe", strOptions);

                        // Wait to be sure the install finished
                        // Since we can't check for a process that has already finished,
                        // check for the installation window to go away
                        do
                        {
                            // There is no timeout. The loop continues until no window titled
                            // "Installing ..." remains.
                            System.Threading.Thread.Sleep(1000);
                        }
                        while (FindInstallationWindow() == true);

                        // True means the installer ran and its window closed. The registry is not
                        // checked again.
                        blnRetVal = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }

            return blnRetVal;
        }

        /// <summary>
        /// Find if the installation window is visible or not
        /// </summary>
        /// <returns></returns>
        private Boolean FindInstallationWindow()
        {
            Boolean blnFoundWindow = false;
            // Windows are walked from the first sibling of the desktop's first child through every
            // following sibling.
            IntPtr hwndTaskBar = _rapi.GetWindow(IntPtr.Zero, GetWindowCmd.GW_CHILD);
            IntPtr hwnd = _rapi.GetWindow(hwndTaskBar, GetWindowCmd.GW_HWNDFIRST);
            while (hwnd != IntPtr.Zero)
            {
                String strWindowText = "";
                // A return of 0 means the window has no title, and the window is skipped.
                if (_rapi.GetWindowText(hwnd, out strWindowText) != 0)
                {
                    // The match is a case-sensitive prefix that includes the trailing space.
                    if (strWindowText.StartsWith("Installing ") == true)
                    {
                        blnFoundWindow = true;
                        break;
                    }
                }

                IntPtr hwndPrevious = hwnd;
                hwnd = _rapi.GetWindow(hwndPrevious, GetWindowCmd.GW_HWNDNEXT);
            }
            return blnFoundWindow;
        }

        /// <summary>
        /// Delegate to update the progress bar when copying the cab file
        /// </summary>
        /// <param name="iFileSize"></param>
        /// <param name="iFileProgress"></param>
        public void CopyFileToDeviceProgress(Int64 iFileSize, Int64 iFileProgress)
        {
            if (_CompactFrameworkProgress != null)
            {
                // This reports bytes copied against the cab size. For example, 2,000,000 of
                // 5,000,000 bytes shows 40 percent.
                _CompactFrameworkProgress(_ProgressText, (Int32)(_ProgressOffset + iFileProgress), (Int32)_ProgressMax);
            }
        }
    }
}
