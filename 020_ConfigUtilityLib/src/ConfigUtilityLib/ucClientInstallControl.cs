/*
 * Hosts the client-install panel: the device chosen in the ucSelectDevice control picks the path
 * the code takes. Windows CE screen types open a RAPI connection, fill install locations and, on
 * button click, run a pool-thread install (Compact Framework check, file copy, shortcuts, unload
 * file, registry entry). Android types poll portable devices on a timer and copy the APK to a
 * chosen device's root folder on a pool thread. iOS and PC types only show a text message. Worker
 * threads report back through Invoke-marshalled progress and completion methods, which also
 * restore the controls they disabled.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OpenNETCF.Desktop.Communication;
using System.Threading;
using System.IO;
using System.Runtime.InteropServices;
using PortableDevices;

namespace ConfigUtilityLib
{
    public partial class ucClientInstallControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Live RAPI session, created in ConnectRAPI and released in DisconnectRAPI; the CE install
        /// worker and helpers read it from the pool thread.
        /// </summary>
        RAPI _rapi;

        public ucClientInstallControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DisconnectRAPI runs before the disposing check, so the RAPI session is released on both
        /// the Dispose and the finalizer paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            DisconnectRAPI();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both bars are hidden and the CE controls start in their disconnected state; showing them
        /// again is left to device selection, connection events and progress reports.
        /// </summary>
        private void ucClientInstall_Load(object sender, EventArgs e)
        {
            progressBar.Visible = false;
            marqueeBar.Visible = false;
            SetWCEControlState(false);

            // The string is passed through to the selector as is; its meaning is decided inside
            // ucSelectDevice.
            selectDevice.Initialize("SolviLin");
			// Called directly with null arguments so the panel is laid out for whatever device the
			// selector holds after Initialize, including none.
			selectDevice_DeviceSelected(null, null);
        }

		/// <summary>
		/// Reconnects only when the current device selection turned RAPI use on; Android, iOS and
		/// PC selections leave _UseRAPI false, so no connection is attempted.
		/// </summary>
		public void OnNavigateTo()
		{
            if (_UseRAPI)
                ConnectRAPI();
		}

		/// <summary>
		/// Mirrors OnNavigateTo: the connection is dropped while away, but _UseRAPI stays true so
		/// the next OnNavigateTo reconnects.
		/// </summary>
		public void OnNavigateFrom()
		{
            if (_UseRAPI)
                DisconnectRAPI();
		}

        /// <summary>
        /// True while a Windows CE screen type is selected; it makes the CE branch connect only on
        /// its first entry and tells the other branches whether a disconnect is needed.
        /// </summary>
        private bool _UseRAPI = false;
        /// <summary>
        /// Dispatches on the selected device's screen type, cast to TypeOfClientDeviceScreen, to
        /// show one control set and to start or stop RAPI and the Android timer.
        /// </summary>
        private void selectDevice_DeviceSelected(object sender, EventArgs e)
        {
            if (selectDevice.SelectedDevice != null)
            {
                switch ((OmniAdmin.Devices.Client.TypeOfClientDeviceScreen)selectDevice.SelectedDevice.DeviceScreenType)
                {
                    case OmniAdmin.Devices.Client.TypeOfClientDeviceScreen.Scanner:
                    case OmniAdmin.Devices.Client.TypeOfClientDeviceScreen.GrayscaleTouchScreen:
                    case OmniAdmin.Devices.Client.TypeOfClientDeviceScreen.VGAScreen:
                    case OmniAdmin.Devices.Client.TypeOfClientDeviceScreen.ColorTouchScreen:
                    case OmniAdmin.Devices.Client.TypeOfClientDeviceScreen.QVGAScreen:
                        // Shows the location combo and install button only if a RAPI session is
                        // already connected; otherwise the cable prompt appears until the
                        // RAPIConnected event arrives.
                        SetWCEControlState(_rapi != null && _rapi.Connected);
                        btnAPK.Visible = false;
                        lbCopyAPKTo.Visible = false;
                        cbCopyAPKTo.Visible = false;
                        timerAndroid.Enabled = false;
                        // The first CE selection starts RAPI and the combo is filled later by the
                        // connected event; a later CE selection keeps the session and refills the
                        // combo for the new device.
                        if (_UseRAPI == false)
                        {
                            _UseRAPI = true;
                            ConnectRAPI();
                        }
                        else
                        {
                            FillInstallLocationsCombo();
                        }
                        break;

                    case OmniAdmin.Devices.Client.TypeOfClientDeviceScreen.Android:
                    case OmniAdmin.Devices.Client.TypeOfClientDeviceScreen.AndroidTablet:
                    case OmniAdmin.Devices.Client.TypeOfClientDeviceScreen.AndroidScanner:
                        lbNoRAPI.Visible = false;
                        // Text is set while the label stays hidden; FillAndroidDeviceList makes it
                        // visible when it finds no usable device.
                        lbNoRAPI.Text = "To install the client on Android devices, you can:\n" +
                                        "1) Use the Client Installer from the Google Play store, or\n" +
                                        "2) Copy the APK to the device and execute it, or\n" +
                                        "3) Use the client install URL to download and install the APK.\n" +
                                        "In any case, your device will need to be configured to allow installing non-market applications.";
                        lbInstallLocation.Visible = false;
                        cbInstallLocation.Visible = false;
                        btnInstallWM.Visible = false;
                        // Turns on the polling timer (2500 ms interval), so the device list keeps
                        // refreshing while an Android type is selected.
                        timerAndroid.Enabled = true;
                        if (_UseRAPI)
                        {
                            DisconnectRAPI();
                            _UseRAPI = false;
                        }
                        // Fills the list right away instead of waiting for the first tick.
                        FillAndroidDeviceList();
                        break;

                    case OmniAdmin.Devices.Client.TypeOfClientDeviceScreen.iOS:
                        lbNoRAPI.Visible = true;
                        lbNoRAPI.Text = "The iOS Client must be installed from the App Store or a link provided by your System Administrator.";
                        lbInstallLocation.Visible = false;
                        cbInstallLocation.Visible = false;
                        btnInstallWM.Visible = false;
                        btnAPK.Visible = false;
                        lbCopyAPKTo.Visible = false;
                        cbCopyAPKTo.Visible = false;
                        timerAndroid.Enabled = false;
                        if (_UseRAPI)
                        {
                            DisconnectRAPI();
                            _UseRAPI = false;
                        }
                        break;

                    case OmniAdmin.Devices.Client.TypeOfClientDeviceScreen.Windows:
                    case OmniAdmin.Devices.Client.TypeOfClientDeviceScreen.PC:
                        lbNoRAPI.Visible = true;
                        lbNoRAPI.Text = "The PC Client is installed as part of the Runtime.";
                        lbInstallLocation.Visible = false;
                        cbInstallLocation.Visible = false;
                        btnInstallWM.Visible = false;
                        btnAPK.Visible = false;
                        lbCopyAPKTo.Visible = false;
                        cbCopyAPKTo.Visible = false;
                        timerAndroid.Enabled = false;
                        if (_UseRAPI)
                        {
                            DisconnectRAPI();
                            _UseRAPI = false;
                        }
                        break;

                    // Unknown screen types hide every install control and drop any RAPI session.
                    default:
                        lbNoRAPI.Visible = false;
                        lbInstallLocation.Visible = false;
                        cbInstallLocation.Visible = false;
                        btnInstallWM.Visible = false;
                        btnAPK.Visible = false;
                        lbCopyAPKTo.Visible = false;
                        cbCopyAPKTo.Visible = false;
                        timerAndroid.Enabled = false;
                        if (_UseRAPI)
                        {
                            DisconnectRAPI();
                            _UseRAPI = false;
                        }
                        break;
                }
            }
            else
            {
                // With no device selected the label is shown with empty text, which blanks the
                // area under the selector.
                lbNoRAPI.Visible = true;
                lbNoRAPI.Text = "";
                lbInstallLocation.Visible = false;
                cbInstallLocation.Visible = false;
                btnInstallWM.Visible = false;
                btnAPK.Visible = false;
                lbCopyAPKTo.Visible = false;
                cbCopyAPKTo.Visible = false;
                if (_UseRAPI)
                {
                    DisconnectRAPI();
                    _UseRAPI = false;
                }
            }
        }

        /// <summary>
        /// Toggles between the CE install controls and the cable prompt; lbResult is hidden in both
        /// states, so an earlier install result disappears when the connection changes.
        /// </summary>
        private void SetWCEControlState(bool bConnected)
        {
            if (bConnected)
            {
                lbNoRAPI.Visible = false;
                lbInstallLocation.Visible = true;
                cbInstallLocation.Visible = true;
                btnInstallWM.Visible = true;
                lbResult.Visible = false;
            }
            else
            {
                lbNoRAPI.Visible = true;
                lbNoRAPI.Text = "Connect your device to the PC using the USB cable or cradle.";
                lbInstallLocation.Visible = false;
                cbInstallLocation.Visible = false;
                btnInstallWM.Visible = false;
                lbResult.Visible = false;
            }
        }

        /// <summary>
        /// Builds a fresh RAPI object each call unless the current one reports a connection;
        /// failures are logged and the panel stays in its prompt state.
        /// </summary>
        private void ConnectRAPI()
        {
            // Already connected?
            if (_rapi != null && _rapi.Connected)
                return;

            try
            {
                _rapi = new RAPI();

                // Handlers are attached before Connect is called, so a connection event raised
                // during or after the call reaches this control.
                _rapi.RAPIConnected += new OpenNETCF.Desktop.Communication.RAPIConnectedHandler(_rapi_RAPIConnected);
                _rapi.RAPIDisconnected += new OpenNETCF.Desktop.Communication.RAPIConnectedHandler(_rapi_RAPIDisconnected);
                _rapi.Connect(false, -1);
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Disconnects only a connected session but disposes the object either way; any exception
        /// is swallowed so Dispose and navigation never fail here.
        /// </summary>
        private void DisconnectRAPI()
        {
            try
            {
                if (_rapi != null)
                {
                    if (_rapi.Connected)
                        _rapi.Disconnect();

                    _rapi.Dispose();
                }
            }
            catch
            {
                // Not important, ignore any errors
            }
        }

        private delegate void RAPIConnectedDelegate();

        private delegate void RAPIDisconnectedDelegate();

        /// <summary>
        /// The event may arrive off the UI thread; the method re-enters itself through Invoke and
        /// returns, so the control updates below run only on the UI thread.
        /// </summary>
        void _rapi_RAPIConnected()
        {
            if (InvokeRequired)
            {
                Invoke(new RAPIConnectedDelegate(_rapi_RAPIConnected));
                return;
            }

            // Locations are filled before the controls are made visible, so the combo is populated
            // when it appears.
            FillInstallLocationsCombo();
            SetWCEControlState(true);
        }

        void _rapi_RAPIDisconnected()
        {
            if (InvokeRequired)
            {
                Invoke(new RAPIDisconnectedDelegate(_rapi_RAPIDisconnected));
                return;
            }

            SetWCEControlState(false);
        }

        private const string _WCEInstallRegistryKey = "PriroVo4";

        /// <summary>
        /// Delegates the lookup to InstallWCEUtils with the current session and the registry key
        /// constant; it writes the results into cbInstallLocation using the selected device.
        /// </summary>
        private void FillInstallLocationsCombo()
        {
            InstallWCEUtils cWCEUtils = new InstallWCEUtils(_rapi, _WCEInstallRegistryKey);
            cWCEUtils.GetInstallLocations(cbInstallLocation, selectDevice);
        }

        /// <summary>
        /// Disables the inputs so a second install cannot start while one runs; WCEInstallComplete
        /// re-enables them.
        /// </summary>
        private void btnInstallWM_Click(object sender, EventArgs e)
        {
            btnInstallWM.Enabled = false;
            cbInstallLocation.Enabled = false;
            progressBar.Visible = true;
            marqueeBar.Visible = false;
            lbResult.Visible = false;

            // Keeps only the text before the first '(' and trims it, e.g. "Folder A (note)"
            // becomes "Folder A"; text without '(' is used whole.
            string strDeviceFolder = cbInstallLocation.Text;
            int iIndex = strDeviceFolder.IndexOf('(');
            if (iIndex >= 0)
                strDeviceFolder = strDeviceFolder.Substring(0, iIndex).Trim();

            // The folder is captured here on the UI thread and handed to the worker in a state
            // object.
            ThreadStateObject stateObj = new ThreadStateObject();
            stateObj.DeviceFolder = strDeviceFolder;
            ThreadPool.QueueUserWorkItem(new WaitCallback(WCEInstallWorkerThread), stateObj);
        }

        private delegate void WCEInstallCompleteDelegate(string strText);


        /// <summary>
        /// Runs after every install attempt, success or not, re-enabling inputs and showing the
        /// result text; an empty string gives an empty label.
        /// </summary>
        private void WCEInstallComplete(string strText)
        {
            if (InvokeRequired)
            {
                Invoke(new WCEInstallCompleteDelegate(WCEInstallComplete), new object[] { strText });
                return;
            }

            btnInstallWM.Enabled = true;
            cbInstallLocation.Enabled = true;
            progressBar.Visible = false;
            marqueeBar.Visible = false;
            lbResult.Visible = true;
            lbResult.Text = strText;
        }

        private delegate void WCEInstallProgressDelegate(string strStatusText, int iProgress, int iMax);

        /// <summary>
        /// Common progress sink for the CE install and its helpers, marshalled to the UI thread
        /// with a synchronous Invoke.
        /// </summary>
        private void WCEInstallProgress(string strStatusText, int iProgress, int iMax)
        {
            if (InvokeRequired)
            {
                Invoke(new WCEInstallProgressDelegate(WCEInstallProgress), new object[] { strStatusText, iProgress, iMax });
                return;
            }

            // iMax of 0 means no known total, so the marquee shows the status; otherwise the solid
            // bar is scaled, e.g. (text, 10, 10) shows a full bar.
            if (iMax == 0)
            {
                // Show the marquee control
                progressBar.Visible = false;
                marqueeBar.Text = strStatusText;
                marqueeBar.Visible = true;
            }
            else
            {
                // Show the progress control
                marqueeBar.Visible = false;
                progressBar.Visible = true;
                progressBar.Properties.Maximum = iMax;
                progressBar.EditValue = iProgress;
            }

            // Stored after the bar is updated; progressBar_CustomDisplayText returns it as the
            // bar's title text instead of a percentage.
            _ProgressBarText = strStatusText;
        }

        private string _ProgressBarText = "";
        private void progressBar_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            e.DisplayText = _ProgressBarText;
        }

        /// <summary>
        /// Adapts the CompactFrameworkUtils progress callback to the shared progress method.
        /// </summary>
        private void CompactFrameworkInstallProgress(string strStatusText, int iProgress, int iMax)
        {
            WCEInstallProgress(strStatusText, iProgress, iMax);
        }

        /// <summary>
        /// Adapts the CopyWCEFiles progress callback to the shared progress method.
        /// </summary>
        private void CopyFilesProgress(string strStatusText, int iProgress, int iMax)
        {
            WCEInstallProgress(strStatusText, iProgress, iMax);
        }

        private class ThreadStateObject
        {
            public string DeviceFolder = "";
        }

        /// <summary>
        /// Runs on a thread-pool thread; each step uses _rapi, and the result string picks the
        /// message: copy failure, else shortcut failure, else success.
        /// </summary>
        private void WCEInstallWorkerThread(object oState)
        {
            string strResult = "";

            try
            {
                // Stays true when the framework is already present; a false return from
                // InstallCompactFramework skips every later step and leaves the result empty.
                bool bInstall = true;
                ThreadStateObject stateObj = oState as ThreadStateObject;

                WCEInstallProgress("Initializing...", 0, 100);
                CompactFrameworkUtils cfUtils = new CompactFrameworkUtils(_rapi, new CompactFrameworkUtils.CompactFrameworkProgressDelegate(CompactFrameworkInstallProgress));
                if (!cfUtils.IsCompactFrameworkInstalled())
                {
                    // Install the Compact Framework
                    bInstall = cfUtils.InstallCompactFramework(selectDevice);
                }
                if (bInstall)
                {
                    // Create the unload file handler
                    ManageWCEUnloadFile cUnloadFileManager = new ManageWCEUnloadFile();
                    // The install folder is registered with the unload manager before any copy,
                    // and the copy and shortcut helpers receive the same manager.
                    cUnloadFileManager.AddFile(stateObj.DeviceFolder);

                    // Copy the all the client files to WinCE.
                    CopyWCEFiles cCopyFiles = new CopyWCEFiles(_rapi, new CopyWCEFiles.CopyFilesProgressDelegate(CopyFilesProgress));

                    if (cCopyFiles.InstallOnDevice(selectDevice, stateObj.DeviceFolder, cUnloadFileManager))
                    {
                        // Create any shortcuts that the device supports.
                        WCEInstallProgress("Creating Shortcuts...", 10, 10);
                        CreateWCEShortcut cCreateShortcut = new CreateWCEShortcut(_rapi);

                        if (!cCreateShortcut.CreateShortcuts(selectDevice, stateObj.DeviceFolder, cUnloadFileManager))
                            strResult = "Unable to create shortcuts!";
                    }
                    else
                        strResult = "Unable to copy files to the device!";

                    // Written whenever the install proceeded, even after a copy or shortcut
                    // failure, followed by the registry record of the chosen folder.
                    cUnloadFileManager.CreateUnloadFile(_rapi, _WCEInstallRegistryKey);

                    // Create the registry entry for this install
                    InstallWCEUtils cWCEUtils = new InstallWCEUtils(_rapi, _WCEInstallRegistryKey);
                    cWCEUtils.SetInstallLocation(stateObj.DeviceFolder);

                    // Success text is set only when neither failure message was recorded.
                    if (strResult == "")
                        strResult = "Client installed to the device!";
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and the completion call below still runs, showing
                // whatever result text was set before the exception.
                NorsaTec.ErrorLogging.LogException(ex);
            }

            WCEInstallComplete(strResult);
        }

        #region Android handling

        // NOTE: This code can handle cables or WiFi if the Android device is connected to the PC and listed in the My Computer or Windows Explorer

        private void FillAndroidDeviceList()
        {
            // Called on selection and on each timer tick; it rebuilds the combo only when the set
            // of portable devices differs from the listed items.
            try
            {
                PortableDeviceCollection devices = new PortableDeviceCollection();
                devices.Refresh();

                // Each device is connected and disconnected once before its FriendlyName is read
                // in the comparison below.
                foreach (PortableDevice device in devices)
                {
                    device.Connect();
                    device.Disconnect();
                }

                // Nothing to do if the list of devices has not changed
                if (devices.Count == cbCopyAPKTo.Properties.Items.Count)
                {
                    bool bChanged = false;

                    // With zero devices and zero items the comparison loop finds nothing to check
                    // and returns, so the empty-list state is applied here first.
                    if (cbCopyAPKTo.Properties.Items.Count == 0)
                    {
                        btnAPK.Visible = false;
                        lbCopyAPKTo.Visible = false;
                        cbCopyAPKTo.Visible = false;
                        lbNoRAPI.Visible = true;
                        lbResult.Visible = false;
                    }

                    foreach (PortableDevice device in devices)
                    {
                        bool bFound = false;
                        for (int i = 0; i < cbCopyAPKTo.Properties.Items.Count; i++)
                        {
                            if (string.Compare(device.FriendlyName, cbCopyAPKTo.Properties.Items[i].ToString(), true) == 0)
                            {
                                bFound = true;
                                break;
                            }
                        }

                        if (!bFound)
                        {
                            bChanged = true;
                            break;
                        }
                    }

                    if (!bChanged)
                        return;
                }

                // The selected item's text is saved before clearing, so the selection can be
                // restored after the rebuild.
                string strSelected = "";
                if (cbCopyAPKTo.SelectedIndex >= 0)
                    strSelected = cbCopyAPKTo.Properties.Items[cbCopyAPKTo.SelectedIndex].ToString();

                cbCopyAPKTo.Properties.Items.Clear();
                foreach (PortableDevice device in devices)
                {
                    // A device that throws while being read is left out of the list instead of
                    // ending the refresh.
                    try
                    {
                        device.Connect();

                        // Skip devices that look like a Windows machine
                        PortableDeviceFolder rootFolder = device.GetRootContents();
                        if (!rootFolder.ContainsFolder("Windows") && !rootFolder.ContainsFolder("Program Files"))
                            cbCopyAPKTo.Properties.Items.Add(device);

                        device.Disconnect();
                    }
                    catch
                    {
                        // Skip devices that cannot be read
                    }
                }

                // One usable device is auto-selected, none clears the value, and with several the
                // saved text picks the matching item; with no match nothing is selected and
                // SelectedIndexChanged keeps the copy button disabled.
                if (cbCopyAPKTo.Properties.Items.Count == 1)
                {
                    cbCopyAPKTo.SelectedIndex = 0;
                }
                else if (cbCopyAPKTo.Properties.Items.Count == 0)
                {
                    cbCopyAPKTo.EditValue = null;
                }
                else if (strSelected != "")
                {
                    // Restore the previous selection
                    for (int i = 0; i < cbCopyAPKTo.Properties.Items.Count; i++)
                    {
                        if (cbCopyAPKTo.Properties.Items[i].ToString() == strSelected)
                        {
                            cbCopyAPKTo.SelectedIndex = i;
                            break;
                        }
                    }
                }

                // Shows the APK controls only when at least one device was added; otherwise the
                // instructions label appears.
                if (cbCopyAPKTo.Properties.Items.Count == 0)
                {
                    btnAPK.Visible = false;
                    lbCopyAPKTo.Visible = false;
                    cbCopyAPKTo.Visible = false;
                    lbNoRAPI.Visible = true;
                    lbResult.Visible = false;
                }
                else
                {
                    btnAPK.Visible = true;
                    lbCopyAPKTo.Visible = true;
                    cbCopyAPKTo.Visible = true;
                    lbNoRAPI.Visible = false;
                    lbResult.Visible = false;
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        private void timerAndroid_Tick(object sender, EventArgs e)
        {
            FillAndroidDeviceList();
        }

        /// <summary>
        /// Keeps the copy button usable only while a device is selected, so btnAPK_Click does not
        /// read Items[-1].
        /// </summary>
        private void cbCopyAPKTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnAPK.Enabled = cbCopyAPKTo.SelectedIndex >= 0;
        }

        /// <summary>
        /// Carries the device and file names from the UI thread to the copy worker, so the worker
        /// reads no controls.
        /// </summary>
        private class APKThreadStateObject
        {
            public PortableDevice Device;
            public string strClientFolder;
            public string strAPKFileName;
        }

        /// <summary>
        /// Shows the marquee because the copy reports no progress; APKInstallComplete restores the
        /// inputs.
        /// </summary>
        private void btnAPK_Click(object sender, EventArgs e)
        {
            try
            {
                btnAPK.Enabled = false;
                cbCopyAPKTo.Enabled = false;
                progressBar.Visible = false;
                marqueeBar.Text = "Copying APK...";
                marqueeBar.Visible = true;
                lbResult.Visible = false;

                PortableDevice device = cbCopyAPKTo.Properties.Items[cbCopyAPKTo.SelectedIndex] as PortableDevice;

                APKThreadStateObject stateObj = new APKThreadStateObject();
                stateObj.Device = device;
                stateObj.strClientFolder = selectDevice.SelectedDevice.ClientFolder;
                stateObj.strAPKFileName = selectDevice.SelectedDevice.InstallFile;
                ThreadPool.QueueUserWorkItem(new WaitCallback(APKInstallWorkerThread), stateObj);
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and copies the install file into the device's root folder,
        /// replacing a file of the same name.
        /// </summary>
        private void APKInstallWorkerThread(object oState)
        {
            string strResult = "";

            try
            {
                APKThreadStateObject stateObj = oState as APKThreadStateObject;
                PortableDevice device = stateObj.Device;

                device.Connect();

                // Remove any previous copy of the APK
                PortableDeviceFolder rootFolder = device.GetRootContents();
                // A file already in the root with the install file's name is deleted first, so the
                // transfer places a fresh copy.
                PortableDeviceFile existingFile = rootFolder.FindFile(stateObj.strAPKFileName);
                if (existingFile != null)
                    device.DeleteFile(existingFile);

                // The APK is copied into the root folder itself.
                device.TransferContentToDevice(Path.Combine(stateObj.strClientFolder, stateObj.strAPKFileName), rootFolder.Id);
                device.Disconnect();

                // The message is set only after every step succeeded; an exception leaves the
                // result empty.
                strResult = "Use a File Manager on the device to execute the APK";
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }

            APKInstallComplete(strResult);
        }

        private delegate void APKInstallCompleteDelegate(string strText);

        /// <summary>
        /// Marshalled to the UI thread like WCEInstallComplete; it re-enables the button and combo
        /// and shows the result text.
        /// </summary>
        private void APKInstallComplete(string strText)
        {
            if (InvokeRequired)
            {
                Invoke(new APKInstallCompleteDelegate(APKInstallComplete), new object[] { strText });
                return;
            }

            btnAPK.Enabled = true;
            cbCopyAPKTo.Enabled = true;
            progressBar.Visible = false;
            marqueeBar.Visible = false;
            lbResult.Visible = true;
            lbResult.Text = strText;
        }

        #endregion
    }
}
