/*
 * Loads the device settings into the form's controls, lets the user edit them, and on Apply copies
 * them back into ITHardwareBase.GlobalHardware and saves them with ConfigurationSettingsFile. The
 * barcode scanner is connected when the form loads and disconnected when it closes. It is enabled
 * only while the OMNI server box has focus, and each scan replaces that box's text. The update
 * button shows a progress window and starts UpdateClient on a pool thread, whose progress
 * callbacks feed that window. UpdateComplete then moves back to the UI thread, closes the progress
 * window, shows any result message and closes this form. The _ucp field is shared by the UI thread
 * and the worker.
 */
using System;
using System.Windows.Forms;
using NorsaTec.ITHardwareBase;
using MfgBase;
using System.IO;
using LandaTro;
using NorsaTec.DRAVEVEXOmniClient;
using System.Threading;
using EvneNex;

namespace WCE50ClientCore
{
    public partial class frmConfiguration : Form
    {
        /// <summary>
        /// Progress window for a running client update. btnUpdate_Click sets it, the pool-thread
        /// progress callback reads it, and UpdateComplete or Dispose closes it and sets it to null.
        /// </summary>
        private frmUpdateClientProgress _ucp = null;


        public frmConfiguration()
        {
            // The container is created here because InitializeComponent does not create it. Load
            // passes it to the scanner's Connect, and Dispose disposes it.
            components = new System.ComponentModel.Container();
            InitializeComponent();
         }

         protected override void Dispose(bool disposing)
         {
             // The progress window is disposed whatever the disposing flag is. The field is
             // cleared so a late UpdateClientProgress call finds null and does nothing.
             if (_ucp != null)
             {
                 _ucp.Dispose();
                 _ucp = null;
             }

             if (disposing && (components != null))
             {
                 components.Dispose();
             }
             base.Dispose(disposing);
         }

         private void frmConfiguration_Load(object sender, EventArgs e)
         {
             // Called first, before any GlobalHardware value below is copied into a control.
             ConfigurationSettingsFile.LoadSettings();
             this.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.Configuration);
             // The General tab uses the Configuration string, the same one used for the window
             // title.
             this.tabPageGeneral.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.Configuration);
             this.tabPageAdvanced.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.Advanced);
             this.tabPageCommunications.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.CommunicationsTab);

             lbDeviceID.Text = ITHardwareBase.GlobalHardware.DeviceUniqueID;
             lbVersion.Text = "V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
             lbAliasLabel.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.DeviceAlias);
             tbAlias.Text = ITHardwareBase.GlobalHardware.DeviceAlias;
             // An empty or all-whitespace alias is replaced in the box by the device unique ID.
             // Apply then saves that ID as the alias unless the user edits it.
             if (tbAlias.Text.Trim() == "")
             {
                 tbAlias.Text = ITHardwareBase.GlobalHardware.DeviceUniqueID;
             }
             lbUtilitiesPassword.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.UtilitiesPassword); 
             tbUtilitiesPassword.Text = ITHardwareBase.GlobalHardware.UtilitiesPassword;
             lbFullScreenLabel.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.FullScreen);
             chkFullScreen.Checked = ITHardwareBase.GlobalHardware.Fullscreen;
             lbClientLanguageLabel.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.ClientLanguage);
             // Each item pairs the integer value of a LanguageFile.Language member with the name
             // the combo box displays.
             cbClientLanguage.Items.Add(new ConfigurationComboBoxItem((int)LanguageFile.Language.English, "English"));
             cbClientLanguage.Items.Add(new ConfigurationComboBoxItem((int)LanguageFile.Language.CanadianFrench, "Canadian French"));
             cbClientLanguage.Items.Add(new ConfigurationComboBoxItem((int)LanguageFile.Language.LatinAmericanSpanish, "Latin American Spanish"));
             cbClientLanguage.Items.Add(new ConfigurationComboBoxItem((int)LanguageFile.Language.BrazilianPortugese, "Brazilian Portuguese"));
             // Selects the item whose ID equals the current ClientLanguage. If none matches,
             // nothing is selected and Apply leaves ClientLanguage unchanged.
             for (int iIndex = 0; iIndex < cbClientLanguage.Items.Count; iIndex++)
             {
                 ConfigurationComboBoxItem cbItem = cbClientLanguage.Items[iIndex] as ConfigurationComboBoxItem;
                 if (cbItem != null && cbItem.ItemID == (int)ITHardwareBase.GlobalHardware.ClientLanguage)
                 {
                     cbClientLanguage.SelectedIndex = iIndex;
                     break;
                 }
             }
             
             
             btnCreateShortcut.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.CreateShortcut);

             lbOmniServerLabel.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.OmniServerAddress);
             tbOMNIServer.Text = ITHardwareBase.GlobalHardware.OMNIServerAddress;


             #region Connection Type - Not used, still supported if needed.
             // These controls stay in the layout but are hidden. cbConnectionType is never filled
             // or read by this form.
             lbConnectionTypeLabel.Visible = false;
             cbConnectionType.Visible = false;
             #endregion
             lbRASConnection.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.RASConnection);
             tbRASConnection.Text = ITHardwareBase.GlobalHardware.RASConnection;
             btnUpdate.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.CheckForClientUpdate);

             // Skipped on hardware with no scanner. Connecting does not enable scanning; that
             // happens only when the OMNI server box gets focus.
             if (ITHardwareBase.GlobalHardware.HardwareScanner != null)
             {
                 ITHardwareBase.GlobalHardware.HardwareScanner.Connect(this,components);
                 ITHardwareBase.GlobalHardware.HardwareScanner.RegisterScanEvent(new BarcodeScannerBase.BarcodeScanEventDelegate(BarcodeScanEvent));
             }
         }

         private void frmConfiguration_Closing(object sender, System.ComponentModel.CancelEventArgs e)
         {
             // Pairs with the Connect call in Load and uses the same null check, so devices
             // without a scanner skip both.
             if (ITHardwareBase.GlobalHardware.HardwareScanner != null)
             {
                 ITHardwareBase.GlobalHardware.HardwareScanner.Disconnect();
             }
         }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Every edited value is written into GlobalHardware before SaveSettings persists them.
            ITHardwareBase.GlobalHardware.DeviceAlias = tbAlias.Text;
            ITHardwareBase.GlobalHardware.Fullscreen = chkFullScreen.Checked;
            ITHardwareBase.GlobalHardware.UtilitiesPassword = tbUtilitiesPassword.Text;
            ConfigurationComboBoxItem cbItem = cbClientLanguage.SelectedItem as ConfigurationComboBoxItem;
            if (cbItem != null)
            {
                ITHardwareBase.GlobalHardware.ClientLanguage = (LanguageFile.Language)cbItem.ItemID;
            }
            ITHardwareBase.GlobalHardware.OMNIServerAddress = tbOMNIServer.Text;
            ITHardwareBase.GlobalHardware.RASConnection = tbRASConnection.Text;
            ConfigurationSettingsFile.SaveSettings();
            // Lets the caller tell Apply apart from Escape and the update path, which close
            // without setting DialogResult.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void frmConfiguration_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape closes the form without saving. KeyPreview is set on the form, so this
            // handler also sees keys typed into child controls.
            if (e.KeyChar == (char)Keys.Escape)
            {
                this.Close();
            }
        }

        private void BarcodeScanEvent(MfgBase.BarcodeScannerBase.ScanEventArgs e)
        {
            // The whole scanned barcode replaces the OMNI server text. Scans arrive only while
            // that box has focus, because only then is the scanner enabled.
            tbOMNIServer.Text = e.Barcode;
        }

        private void tbOMNIServer_GotFocus(object sender, EventArgs e)
        {
            if (ITHardwareBase.GlobalHardware.HardwareScanner != null)
            {
                // Limits the scan engine to Code 128 and Code 39 before enabling it. The LostFocus
                // handler turns it off again.
                ITHardwareBase.GlobalHardware.HardwareScanner.ConfigureScanEngineSymbologies(SymbologyHelpersBase.Symbologies.Code128 | SymbologyHelpersBase.Symbologies.Code39, null);
                ITHardwareBase.GlobalHardware.HardwareScanner.EnableScanner(true);
        }
        }

        private void tbOMNIServer_LostFocus(object sender, EventArgs e)
        {
            if (ITHardwareBase.GlobalHardware.HardwareScanner != null)
            {
                ITHardwareBase.GlobalHardware.HardwareScanner.EnableScanner(false);
            }
        }

        /// <summary>
        /// Item held by the language combo box. ItemID keeps the numeric language value, and
        /// ToString returns the description, which the combo box displays.
        /// </summary>
        private class ConfigurationComboBoxItem
        {
            public int ItemID = 0;
            public string ItemDescription = "";

            public ConfigurationComboBoxItem(int ID, string Description)
            {
                ItemID = ID;
                ItemDescription = Description;
            }

            public override string ToString()
            {
                return ItemDescription;
            }
        }

        private void btnCreateShortcut_Click(object sender, EventArgs e)
        {
            // If the shortcut name string is empty, the product name string is used instead. A
            // name of Client produces \Windows\Desktop\Client.lnk, which points at
            // Startup.EXEPath.
            string sShortcutName = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.ShortcutName);
            if (sShortcutName == "")
            {
                sShortcutName = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.ProductName);
            }
            string sPath = "\\Windows\\Desktop";
            string sLinkFile = sShortcutName + ".lnk";

            string sFullPath = Path.Combine(sPath, sLinkFile);

            CreateShortcut.CreateLink(Startup.EXEPath, sFullPath, "");
        }

        /// <summary>
        /// Called to update the client to the latest version from the OMNI server, the update runs in another thread while a progress form is shown.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Shown modelessly and owned by this form. The click handler returns as soon as
                // the work is queued.
                _ucp = new frmUpdateClientProgress();
                _ucp.Owner = this;
                _ucp.Show();

                // The update runs on a pool thread so the UI thread stays free to draw the
                // progress window. UpdateComplete is reached whether or not OmniClient is set.
                ThreadPool.QueueUserWorkItem(UpdateClientThreadFunc);

            }
            catch { }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Thread function for exercising the call to UpdateClient
        /// </summary>
        /// <param name="stateInfo"></param>
        private void UpdateClientThreadFunc(object stateInfo)
        {
            if (ITHardwareBase.GlobalHardware.OmniClient != null)
            {
                // UpdateClient runs synchronously on this pool thread and calls
                // UpdateClientProgress for each progress report before returning its result.
                ITHardwareBase.OmniUpdateClientReturn eResult = ITHardwareBase.GlobalHardware.UpdateClient(null, new DRAVEVEXOmniClient.FilesProgressDelegate(UpdateClientProgress), null);
                UpdateComplete(eResult);
            }
            else
            {
                UpdateComplete(ITHardwareBase.OmniUpdateClientReturn.Error);
            }
        }

        /// <summary>
        /// Called on the completion of the thread
        /// </summary>
        /// <param name="eResult">OmniUpdateClientReturn enum with a result of the update.</param>
        private void UpdateComplete(ITHardwareBase.OmniUpdateClientReturn eResult)
        {
            // If the form is already disposed when the worker finishes, the result is dropped.
            // This check comes first because Invoke cannot be used on a disposed control.
            if (this.IsDisposed)
            {
                return;
            }

            // On the pool thread, UpdateComplete calls itself through Invoke so it runs on the UI
            // thread. The worker waits until that call finishes, and the second pass takes the
            // else branch.
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new UpdateCompleteDelegate(UpdateComplete),eResult);
                }
                catch (InvalidOperationException)
                {
                    // The form was closed before the result could be marshalled; it is dropped.
                }
            }
            else
            {

                // The window is cleared before any message box appears, so later progress
                // callbacks find null and skip it.
                if (_ucp != null)
                {
                    _ucp.Close();
                    _ucp.Dispose();
                    _ucp = null;
                }

                try
                {

                    // Only NoUpdateNeeded and Error show a message; any other result closes the
                    // form silently. Any exception while showing the message is swallowed, so the
                    // form still closes.
                    switch (eResult)
                    {
                        case ITHardwareBase.OmniUpdateClientReturn.NoUpdateNeeded:
                            MessageBox.Show(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.ClientUpToDate));
                            break;
                        case ITHardwareBase.OmniUpdateClientReturn.Error:
                            MessageBox.Show(ITHardwareBase.GlobalHardware.OmniClient.LastCommunicationErrorText);
                            break;
                    }
                }
                catch (Exception)
                {
                }
                // The configuration form closes after every update result, without saving the
                // edited settings.
                this.Close();
            }
        }

        /// <summary>
        /// Called from the update function to update the update progress form used when updating the client.
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="FileNumber"></param>
        /// <param name="NumFiles"></param>
        /// <param name="CurrentPosition"></param>
        /// <param name="FileSize"></param>
        public void UpdateClientProgress(string FileName, int FileNumber, int NumFiles, long CurrentPosition, long FileSize)
        {
            // The field is copied to a local so the null check and the call use the same reference
            // even if the UI thread clears _ucp in between. The catch covers the window being
            // closed between the check and the call.
            frmUpdateClientProgress ucp = _ucp;
            if (ucp != null && !ucp.IsDisposed)
            {
                try
                {
                    ucp.SetFileProgress(FileName, FileNumber, NumFiles, CurrentPosition, FileSize);
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        private void frmConfiguration_Resize(object sender, EventArgs e)
        {
            // Shows the primary screen's bounds, not the form's size, for example 640W x 480H. The
            // label keeps "0W x 0H" until a Resize event fires.
            string sSizeString = string.Format("{0}W x {1}H", Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            lbScreenSize.Text = sSizeString;
        }

        private void btnTestOmni_Click(object sender, EventArgs e)
        {
            // The typed address goes into GlobalHardware at once, before Apply, but is not saved
            // to the file. The text returned by the test is shown as it is.
            ITHardwareBase.GlobalHardware.OMNIServerAddress = tbOMNIServer.Text;

            string sResult = ITHardwareBase.GlobalHardware.TestOmniServerConnection();

            MessageBox.Show(sResult, "Test");
        }

        /// <summary>
        /// Delegate type Invoke uses to run UpdateComplete on the UI thread.
        /// </summary>
        private delegate void UpdateCompleteDelegate(ITHardwareBase.OmniUpdateClientReturn eResult);
    }
}
