/*
 * Runs the server configuration window. On load it creates one JalvoVan.ServerConfiguration and
 * copies its values into the Programs, Archive/Log and Advanced tabs. The edit handlers write each
 * change straight back into that object and set _bChangesMade; Save, or the prompt shown when
 * closing, then calls SaveConfiguration. The Registration and Devices tabs read license data
 * through FenreDor registration classes and an encrypted device file with one entry per line, and
 * deleting devices rewrites that file. A timer polls the Windows service every 2 seconds and
 * updates the install and run buttons and the startup combo only when the state changes, while two
 * one-shot timers export QR-code PDF reports for URLs chosen in popups.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NorviVo {
	public partial class frmMain : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Receives the window handle and every window message through the OnHandleCreated and
        /// WndProc overrides at the end of the class.
        /// </summary>
        private ConfigUtilityLib.SystemMenuHelper _SysMenu = new ConfigUtilityLib.SystemMenuHelper();
        /// <summary>
        /// Key passed to ReadUserSetting and SaveUserSetting for the last External URL and Client
        /// Download URL chosen in the QR-code popups.
        /// </summary>
        private string _strUserSettingKey = "PriroVo\\ServerConfiguration";
        /// <summary>
        /// Set by the edit handlers and cleared after loading and after Save; if it is true when
        /// the form closes, the user is asked whether to save.
        /// </summary>
        private bool _bChangesMade;
		/// <summary>
		/// Single configuration object shared by all tabs. It is created in frmMain_Load before any
		/// values are pushed into the controls, because the change handlers raised by that loading
		/// dereference it.
		/// </summary>
		private JalvoVan.ServerConfiguration _ServerConfig;
		/// <summary>
		/// Last install and run state seen by timerServiceStatus_Tick; labels and buttons are
		/// changed only when a poll differs from these values.
		/// </summary>
		private bool _ServiceInstalled = false;
		private bool _ServiceRunning = false;
		/// <summary>
		/// Last start mode shown in the combo. It starts as Manual to match the combo's initial
		/// index 2, so a first poll that also reads Manual leaves the combo untouched.
		/// </summary>
		private System.ServiceProcess.ServiceStartMode _StartMode = System.ServiceProcess.ServiceStartMode.Manual;
		/// <summary>
		/// While true, cbServiceStartupOption_SelectedIndexChanged returns without calling
		/// SetStartupMode. It is raised around every selection the code makes itself, so only user
		/// choices reach the service.
		/// </summary>
		private bool _ServiceStartAntiRecurse = true;
		public frmMain() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Replaces the designer title with the assembly description when one is present and
			// not empty; any reflection error keeps the designer title.
			try {
				object[] objAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute), false);

				if (objAttributes.Length != 0) {
					System.Reflection.AssemblyDescriptionAttribute descAttribute = (System.Reflection.AssemblyDescriptionAttribute) objAttributes[0];

					if (descAttribute.Description != "") {
						this.Text = descAttribute.Description;
					}
				}
			}
			catch {}

			try {
				// Loads the window icon from an embedded resource stream; if that fails, the
				// exception is swallowed and the designer icon stays.
				System.IO.Stream iconStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("NorviVo.ITOmniCfg.ico");
				this.Icon = new System.Drawing.Icon(iconStream);
			}
			catch {}
		}

		private void frmMain_Load(object sender, System.EventArgs e) {
			_ServerConfig = new JalvoVan.ServerConfiguration();
			LoadProgramList();

			LoadArchiveLogging();
			LoadAdvanced();
			// Loading values into the controls raised their TextChanged, CheckedChanged and
			// SelectedIndexChanged handlers, which marked the form dirty; clearing the flag here
			// lets the user close at once without a prompt.
			_bChangesMade = false;
			btnDelete.Enabled = gvPrograms.RowCount > 0;
			// Nothing is selected yet in the pack and device grids; their FocusedRowChanged
			// handlers enable these buttons later.
			btnRemoveSerialPack.Enabled = false;
            btnDeleteDevice.Enabled = false;
            // Registers the URL reservations on a worker thread so the window keeps loading;
            // SetURLReservation swallows its own errors.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(SetURLReservation));
            // Also fills the Registration grid, because it calls LoadTerminalPackList to get the
            // licensed device total.
            RefreshDevicesList();

            // Fills the startup combo and runs one poll at once; the timer then repeats the poll
            // every 2000 ms.
            InitializeServiceStatus();
			timerServiceStatus.Interval = 2000;
			timerServiceStatus.Enabled = true;

            ConfigUtilityLib.CustomFormSettings fsSettings = new ConfigUtilityLib.CustomFormSettings("ConfigUtilityLib");
            // Reads the look-and-feel settings stored under ConfigUtilityLib; the skin defaults to
            // DevExpress Style.
            string strTheme = fsSettings.GetCustomFormSetting("Settings", "Theme", "DevExpress Style");
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(strTheme);
            // For The Bezier skin, the named custom SVG palette replaces the default palette; a
            // missing or unknown palette name throws, the error is ignored and the plain skin
            // stays.
            if (strTheme == "The Bezier") {
                try {
                    string strPalleteName = fsSettings.GetCustomFormSetting("Settings", "BezierPallete", "");
                    DevExpress.Skins.Skin skin = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default);
                    DevExpress.Utils.Svg.SvgPalette paletteCustom = skin.CustomSvgPalettes[strPalleteName];
                    skin.SvgPalettes[DevExpress.Skins.Skin.DefaultSkinPaletteName].SetCustomPalette(paletteCustom);
                    DevExpress.LookAndFeel.LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
                }
                catch { }
            }
            else {
                // Other skins take mask colors from stored ARGB integers, and only values that
                // SafeInt turns into a nonzero number are applied.
                string skinColor = fsSettings.GetCustomFormSetting("Settings", "SkinColor", "");
                if (NorsaTec.GlobalHelpers.SafeInt(skinColor) != 0)
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinMaskColor = System.Drawing.Color.FromArgb(NorsaTec.GlobalHelpers.SafeInt(skinColor));
                string skinColor2 = fsSettings.GetCustomFormSetting("Settings", "SkinColor2", "");
                if (NorsaTec.GlobalHelpers.SafeInt(skinColor2) != 0)
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinMaskColor2 = System.Drawing.Color.FromArgb(NorsaTec.GlobalHelpers.SafeInt(skinColor2));
            }

        }

		private void frmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
			// Yes saves and then closes, No closes and drops the in-memory changes, and Cancel
			// keeps the form open.
			if (_bChangesMade) {
				DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(NorviVo.Properties.Resources.UnsavedChanges, NorviVo.Properties.Resources.UnsavedChanges_Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
					_ServerConfig.SaveConfiguration();
				else if (result == DialogResult.Cancel)
					e.Cancel = true;
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e) {
            // An empty password box keeps the stored hash. Otherwise the text is hashed into the
            // config and the box is cleared, so a later Save does not hash it again.
            if (tbRemoteManagementPassword.Text.Length > 0)
            {
                _ServerConfig.RemoteManagementPassword = _ServerConfig.CreateRemoteManagementPasswordHash(tbRemoteManagementPassword.Text);
                tbRemoteManagementPassword.Text = "";
            }
			_ServerConfig.SaveConfiguration();
            // The endpoint addresses may have changed, so the reservations are renewed in the
            // background after each save.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(SetURLReservation));
            _bChangesMade = false;
		}

        /// <summary>
        /// Thread-pool callback that reserves the endpoint URL and then the client download URL for
        /// Everyone. A malformed address makes new Uri throw, and the catch ends the work silently,
        /// so the second reservation is skipped when the first one fails.
        /// </summary>
        private void SetURLReservation(object stateInfo)
        {
            try
            {
                JalvoVan.HttpServerApi.ModifyNamespaceReservation(new Uri(_ServerConfig.EndpointAddress), "Everyone", JalvoVan.HttpServerApiConfigurationAction.AddOrUpdate);
                JalvoVan.HttpServerApi.ModifyNamespaceReservation(new Uri(_ServerConfig.ClientDownloadAddress), "Everyone", JalvoVan.HttpServerApiConfigurationAction.AddOrUpdate);
            }
            catch (Exception)
            {
            }
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Serial packs are read again each time the Registration tab is opened, so changes
            // made elsewhere appear.
            if (e.Page == xtraTabPageRegistration)
            {
                LoadTerminalPackList();
            }
        }

        /// <summary>
        /// Rebuilds a one-column table from the configured program files and rebinds the grid. The
        /// column name Program must match gridColumn6's FieldName and the lookup in
        /// btnDelete_Click.
        /// </summary>
        private void LoadProgramList()
        {
            DataTable dtPrograms = new DataTable();
            dtPrograms.Columns.Add("Program");
            foreach (string progfile in _ServerConfig.GetProgramFileList())
            {
                DataRow newrow = dtPrograms.NewRow();
                newrow["Program"] = progfile;
                dtPrograms.Rows.Add(newrow);
            }
            gcPrograms.DataSource = dtPrograms;
        }

        private void btnAdd_Click(object sender, System.EventArgs e) {
			// Lets the user pick several existing .itbx or .itbz files at once.
			DevExpress.XtraEditors.XtraOpenFileDialog dlg = new DevExpress.XtraEditors.XtraOpenFileDialog();
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;
			dlg.DefaultExt = "itbx";
            dlg.Filter = "Program Files (*.itbx;*.itbz)|*.itbx;*.itbz|ITBX Files (*.itbx)|*.itbx|ITBZ Files (*.itbz)|*.itbz|All Files (*.*)|*.*";
			dlg.Multiselect = true;
			dlg.ValidateNames = true;
            dlg.DefaultViewMode = DevExpress.Dialogs.Core.View.ViewMode.Details;
            if (DialogResult.OK == dlg.ShowDialog()) {
                // bRes records that AddProgramToList rejected at least one file, and a single
                // duplicate warning follows the loop. For example, picking three files where one
                // is already listed adds two and warns once.
                bool bRes = false;
				foreach (String strFileName in dlg.FileNames) {
                    if (_ServerConfig.AddProgramToList(strFileName))
						_bChangesMade = true;
                    else
                        bRes = true;
				}
                if (bRes)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(NorviVo.Properties.Resources.DuplicateProgram, NorviVo.Properties.Resources.DuplicateProgram_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }


                // The grid is rebuilt from the configuration, so it shows what AddProgramToList
                // actually kept.
                LoadProgramList();
			}
			dlg.Dispose();
		}

		private void btnDelete_Click(object sender, System.EventArgs e) {
			// Asks once for the whole selection, and does nothing when no rows are selected.
			if (gvPrograms.GetSelectedRows().Length > 0 && DevExpress.XtraEditors.XtraMessageBox.Show(NorviVo.Properties.Resources.RemovePrograms, NorviVo.Properties.Resources.RemovePrograms_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
				// The grid is reloaded only after the loop, so the selected row indices keep
				// pointing at the same rows while programs are removed from the configuration by
				// name.
				foreach (int intRow in gvPrograms.GetSelectedRows()) {
					DataRow dr = gvPrograms.GetDataRow(intRow);
					_ServerConfig.RemoveProgramFromList(NorsaTec.GlobalHelpers.SafeString(dr["Program"]));
					_bChangesMade = true;
				}
				LoadProgramList();
			}

		}

		private void gvPrograms_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
			// Delete stays enabled whenever the list has rows, whichever row is focused.
			btnDelete.Enabled = gvPrograms.RowCount > 0;
		}
		private void LoadArchiveLogging() {
			// Each item pairs a caption with a value string that the selection handler parses back
			// to an int, so One Week stores 7 and Do not delete stores 0.
			cbKeepArchiveDataFor.Properties.Items.Add(new FenreDor.RegistrationHelpers.ComboBoxItemData("Do not delete", "0"));
			cbKeepArchiveDataFor.Properties.Items.Add(new FenreDor.RegistrationHelpers.ComboBoxItemData("One Day", "1"));
			cbKeepArchiveDataFor.Properties.Items.Add(new FenreDor.RegistrationHelpers.ComboBoxItemData("Two Days", "2"));
			cbKeepArchiveDataFor.Properties.Items.Add(new FenreDor.RegistrationHelpers.ComboBoxItemData("Three Days", "3"));
			cbKeepArchiveDataFor.Properties.Items.Add(new FenreDor.RegistrationHelpers.ComboBoxItemData("One Week", "7"));
			cbKeepArchiveDataFor.Properties.Items.Add(new FenreDor.RegistrationHelpers.ComboBoxItemData("30 Days", "30"));
			// Logging levels are listed in reverse numeric order: Errors Only stores 2 and Maximum
			// Logging stores 0.
			cbLoggingOption.Properties.Items.Add(new FenreDor.RegistrationHelpers.ComboBoxItemData("Errors Only", "2"));
			cbLoggingOption.Properties.Items.Add(new FenreDor.RegistrationHelpers.ComboBoxItemData("Warnings and Errors", "1"));
			cbLoggingOption.Properties.Items.Add(new FenreDor.RegistrationHelpers.ComboBoxItemData("Maximum Logging", "0"));

			chkArchiveDownloadedData.Checked = _ServerConfig.ArchiveDownloadedData;
			// When no archive path is configured, the temp log path appears as a grey prompt, but
			// the text itself stays empty, so an empty path is saved back unchanged.
			string strDefault = _ServerConfig.ArchivePath;
			if (strDefault.Length == 0)
				strDefault = _ServerConfig.GetTempLogPath();
			this.tbArchivePath.Text = _ServerConfig.ArchivePath;
			this.tbArchivePath.Properties.NullValuePromptShowForEmptyValue = true;
			this.tbArchivePath.Properties.NullValuePrompt = strDefault;
			// Selects the item whose value string equals the stored number as text; for example,
			// KeepArchiveDataFor 7 selects One Week.
			FenreDor.RegistrationHelpers.SafeSelectComboItemData(cbKeepArchiveDataFor, _ServerConfig.KeepArchiveDataFor.ToString());
			FenreDor.RegistrationHelpers.SafeSelectComboItemData(cbLoggingOption, _ServerConfig.LogLevel.ToString());
			chkCleanUpLogFiles.Checked = _ServerConfig.CleanUpLogFiles;
			// The log file path uses the same empty-text-with-prompt rule as the archive path.
			strDefault = _ServerConfig.LogFilePath;
			if (strDefault.Length == 0)
				strDefault = _ServerConfig.GetTempLogPath();
			this.tbLogFilePath.Text = _ServerConfig.LogFilePath;
			this.tbLogFilePath.Properties.NullValuePromptShowForEmptyValue = true;
			this.tbLogFilePath.Properties.NullValuePrompt = strDefault;
		}

		private void chkArchiveDownloadedData_CheckedChanged(object sender, System.EventArgs e) {
			// Each control writes through to _ServerConfig immediately; only SaveConfiguration
			// makes the change persistent.
			_ServerConfig.ArchiveDownloadedData = chkArchiveDownloadedData.Checked;
			_bChangesMade = true;
		}

		private void tbArchivePath_TextChanged(object sender, System.EventArgs e) {
			// Runs on every keystroke and also when the folder dialog sets the text.
			_ServerConfig.ArchivePath = tbArchivePath.Text;
			_bChangesMade = true;
		}

		private void tbArchivePath_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			// Opens a folder picker at the current path. Cancel leaves the text alone, while OK
			// sets it and so raises tbArchivePath_TextChanged.
			DevExpress.XtraEditors.XtraFolderBrowserDialog dlg = new DevExpress.XtraEditors.XtraFolderBrowserDialog();
			dlg.SelectedPath = tbArchivePath.Text;
			DialogResult result = dlg.ShowDialog();
			if (result == System.Windows.Forms.DialogResult.OK)
				this.tbArchivePath.Text = dlg.SelectedPath;
		}

		private void cbKeepArchiveDataFor_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Reads the selected item's value string and converts it with SafeInt; for example,
			// Three Days gives 3.
			_ServerConfig.KeepArchiveDataFor = NorsaTec.GlobalHelpers.SafeInt(FenreDor.RegistrationHelpers.SafeComboItemData(cbKeepArchiveDataFor));
			_bChangesMade = true;
		}

		private void cbLoggingOption_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Same conversion for the log level; for example, Warnings and Errors gives 1.
			_ServerConfig.LogLevel = NorsaTec.GlobalHelpers.SafeInt(FenreDor.RegistrationHelpers.SafeComboItemData(cbLoggingOption));
			_bChangesMade = true;
		}

		private void chkCleanUpLogFiles_CheckedChanged(object sender, System.EventArgs e) {
			_ServerConfig.CleanUpLogFiles = chkCleanUpLogFiles.Checked;
			_bChangesMade = true;
		}

		private void tbLogFilePath_TextChanged(object sender, System.EventArgs e) {
			_ServerConfig.LogFilePath = tbLogFilePath.Text;
			_bChangesMade = true;
		}

		private void tbLogFilePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			// Same folder-picker flow as tbArchivePath_ButtonPressed, but wired to ButtonClick
			// instead of ButtonPressed.
			DevExpress.XtraEditors.XtraFolderBrowserDialog dlg = new DevExpress.XtraEditors.XtraFolderBrowserDialog();
			dlg.SelectedPath = tbLogFilePath.Text;
			DialogResult result = dlg.ShowDialog();
			if (result == System.Windows.Forms.DialogResult.OK)
				this.tbLogFilePath.Text = dlg.SelectedPath;
		}

		/// <summary>
		/// Pushes the Advanced tab values into the controls. Setting each Text raises its
		/// TextChanged handler, which writes the same value back and marks changes; frmMain_Load
		/// clears that mark afterwards.
		/// </summary>
		private void LoadAdvanced() {
			this.tbEndpointAddress.Text = this._ServerConfig.EndpointAddress;
			this.tbClientDownloadAddress.Text = this._ServerConfig.ClientDownloadAddress;
			this.tbTempFolder.Text = this._ServerConfig.TempUploadPath;

            this.chkRemoteManagement.Checked = this._ServerConfig.EnableRemoteManagement;
            // The password box is editable only while remote management is on;
            // chkRemoteManagement_CheckedChanged keeps the two in step afterwards.
            this.tbRemoteManagementPassword.Enabled = this.chkRemoteManagement.Checked;
        }

        private void FillExternalIPAddresses()
        {
            try
            {
                string strProtocol = "";
                string strPort = "";
                bool bFoundProtocol = false;

                string[] s = cbExternalURL.Text.Split(':');
                if (s.Length > 0)
                {
                    // Only the exact lower-case schemes http and https are recognised; any other
                    // first piece leaves the prefix empty.
                    if (s[0] == "http")
                    {
                        strProtocol = "http://";
                        bFoundProtocol = true;
                    }
                    else if (s[0] == "https")
                    {
                        strProtocol = "https://";
                        bFoundProtocol = true;
                    }
                    int iPortIndex = 0;
                    if ((bFoundProtocol) && (s.Length >= 3))
                    {
                        iPortIndex = 2;
                    }
                    else if ((!bFoundProtocol) && (s.Length >= 2))
                    {
                        iPortIndex = 1;
                    }
                    if (iPortIndex > 0)
                        strPort = ":" + s[iPortIndex];
                }
                // The list is cleared each time, so repeated text edits do not pile up duplicate
                // entries.
                cbExternalURL.Properties.Items.Clear();
                foreach (System.Net.NetworkInformation.NetworkInterface net in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                {
                    foreach (System.Net.NetworkInformation.IPAddressInformation unicast in net.GetIPProperties().UnicastAddresses)
                    {
                        // IPv6 and loopback addresses are skipped.
                        if (unicast.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            if (!System.Net.IPAddress.IsLoopback(unicast.Address))
                            {
                                string UnicastEntry = strProtocol + unicast.Address.ToString() + strPort;
                                cbExternalURL.Properties.Items.Add(UnicastEntry);
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same parsing and filling as FillExternalIPAddresses, but reads and fills
        /// cbClientDownloadURL.
        /// </summary>
        private void FillClientIPAddresses()
        {
            try
            {
                string strProtocol = "";
                string strPort = "";
                bool bFoundProtocol = false;

                string[] s = cbClientDownloadURL.Text.Split(':');
                if (s.Length > 0)
                {
                    if (s[0] == "http")
                    {
                        strProtocol = "http://";
                        bFoundProtocol = true;
                    }
                    else if (s[0] == "https")
                    {
                        strProtocol = "https://";
                        bFoundProtocol = true;
                    }
                    int iPortIndex = 0;
                    if ((bFoundProtocol) && (s.Length >= 3))
                    {
                        iPortIndex = 2;
                    }
                    else if ((!bFoundProtocol) && (s.Length >= 2))
                    {
                        iPortIndex = 1;
                    }
                    if (iPortIndex > 0)
                        strPort = ":" + s[iPortIndex];
                }
                cbClientDownloadURL.Properties.Items.Clear();
                foreach (System.Net.NetworkInformation.NetworkInterface net in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                {
                    foreach (System.Net.NetworkInformation.IPAddressInformation unicast in net.GetIPProperties().UnicastAddresses)
                    {
                        if (unicast.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            if (!System.Net.IPAddress.IsLoopback(unicast.Address))
                            {
                                string UnicastEntry = strProtocol + unicast.Address.ToString() + strPort;
                                cbClientDownloadURL.Properties.Items.Add(UnicastEntry);
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Changing the endpoint only updates the config; the URL reservation is renewed on the
        /// next Save.
        /// </summary>
        private void tbEndpointAddress_TextChanged(object sender, System.EventArgs e) {
			this._ServerConfig.EndpointAddress = tbEndpointAddress.Text;
			_bChangesMade = true;
		}


		private void tbTempFolder_TextChanged(object sender, System.EventArgs e) {
			this._ServerConfig.TempUploadPath = tbTempFolder.Text;
			_bChangesMade = true;
		}

		/// <summary>
		/// The client download address is reserved together with the endpoint in SetURLReservation
		/// after each Save.
		/// </summary>
		private void tbClientDownloadAddress_TextChanged(object sender, System.EventArgs e) {
			this._ServerConfig.ClientDownloadAddress = tbClientDownloadAddress.Text;
			_bChangesMade = true;
		}

		private void tbTempFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			DevExpress.XtraEditors.XtraFolderBrowserDialog dlg = new DevExpress.XtraEditors.XtraFolderBrowserDialog();
			dlg.SelectedPath = tbTempFolder.Text;
			DialogResult result = dlg.ShowDialog();
			if (result == System.Windows.Forms.DialogResult.OK)
				this.tbTempFolder.Text = dlg.SelectedPath;
		}

        private void popupPrintConfigQRCode_Popup(object sender, EventArgs e)
        {
            if (cbExternalURL.Text == "")
            {
                cbExternalURL.Text = FenreDor.RegistrationHelpers.ReadUserSetting(this._strUserSettingKey, "ExternalURL", "");
            }
            if (cbExternalURL.Text == "")
            {
                if ((tbEndpointAddress.Text == "")||(tbEndpointAddress.Text.Contains("localhost")) || (tbEndpointAddress.Text.Contains("127.0.0.1")))
                {
                    foreach (System.Net.NetworkInformation.NetworkInterface net in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                    {
                        foreach (System.Net.NetworkInformation.IPAddressInformation unicast in net.GetIPProperties().UnicastAddresses)
                        {
                            if (unicast.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                            {
                                if (!System.Net.IPAddress.IsLoopback(unicast.Address))
                                {
                                    // The break leaves only the inner loop, so each interface with
                                    // a non-loopback IPv4 address overwrites the text, and the
                                    // last such interface wins.
                                    cbExternalURL.Text = "http://" + unicast.Address.ToString() + ":41200";
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A non-local endpoint is used as it stands, including its own port.
                    cbExternalURL.Text = tbEndpointAddress.Text;
                }
            }
        }

        private void cbExternalURL_TextChanged(object sender, EventArgs e)
        {
            // Each text change rebuilds the suggestion list, so its entries carry the scheme and
            // port just typed.
            FillExternalIPAddresses();
        }

        private void cbExternalURL_EditValueChanged(object sender, EventArgs e)
        {
            // Stores the chosen URL so the next popup starts from it.
            FenreDor.RegistrationHelpers.SaveUserSetting(this._strUserSettingKey, "ExternalURL", cbExternalURL.Text);
        }

        private void btnSavePDFConfig_Click(object sender, EventArgs e)
        {
            // Closes the popup first; timerConfigPDF opens the save dialog 250 ms later, outside
            // this click handler.
            popupPrintConfigQRCode.HidePopup();
            timerConfigPDF.Enabled = true;
        }

        /// <summary>
        /// Mirrors popupPrintConfigQRCode_Popup for the client download URL, with fallback port
        /// 41201.
        /// </summary>
        private void popupPrintClientQRCode_Popup(object sender, EventArgs e)
        {
            if (cbClientDownloadURL.Text == "")
            {
                cbClientDownloadURL.Text = FenreDor.RegistrationHelpers.ReadUserSetting(this._strUserSettingKey, "ClientDownloadURL", "");
            }
            if (cbClientDownloadURL.Text == "")
            {
                if ((tbClientDownloadAddress.Text == "") || (tbClientDownloadAddress.Text.Contains("localhost")) || (tbClientDownloadAddress.Text.Contains("127.0.0.1")))
                {
                    foreach (System.Net.NetworkInformation.NetworkInterface net in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                    {
                        foreach (System.Net.NetworkInformation.IPAddressInformation unicast in net.GetIPProperties().UnicastAddresses)
                        {
                            if (unicast.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                            {
                                if (!System.Net.IPAddress.IsLoopback(unicast.Address))
                                {
                                    cbClientDownloadURL.Text = "http://" + unicast.Address.ToString() + ":41201";
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    cbClientDownloadURL.Text = tbClientDownloadAddress.Text;
                }
            }
        }

        private void cbClientDownloadURL_EditValueChanged(object sender, EventArgs e)
        {
            FenreDor.RegistrationHelpers.SaveUserSetting(this._strUserSettingKey, "ClientDownloadURL", cbClientDownloadURL.Text);
        }

        private void cbClientDownloadURL_TextChanged(object sender, EventArgs e)
        {
            FillClientIPAddresses();
        }

        private void btnSavePDFClientURL_Click(object sender, EventArgs e)
        {
            popupPrintClientQRCode.HidePopup();
            // Deferred through timerClientPDF in the same way as the config PDF.
            timerClientPDF.Enabled = true;
        }

        private void chkRemoteManagement_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the check box off also locks the password box; the stored hash is not
            // cleared here.
            this._ServerConfig.EnableRemoteManagement = this.chkRemoteManagement.Checked;
            this.tbRemoteManagementPassword.Enabled = this.chkRemoteManagement.Checked;
            _bChangesMade = true;
        }

        /// <summary>
        /// Rebuilds the Registration grid from two sources, the locally registered packs and the
        /// serials in the license file. It returns the licensed total, which RefreshDevicesList
        /// uses as its row cap. SiteLicenseQty acts as a sticky marker: once any row has it, the
        /// total stays at that value. For example, packs of 5 and 10 give 15, but adding a
        /// site-license row sets the total to SiteLicenseQty, shown as Unlimited. On an error a
        /// message box is shown and the total counted so far is returned.
        /// </summary>
        private int LoadTerminalPackList()
        {
            int iTotSerialCount = 0;

            try
            {
                FenreDor.clsRegistration registration = new FenreDor.clsRegistration();
                DataTable table = new DataTable();
                table.Columns.Add("Serial");
                table.Columns.Add("Count");
                // Tries every pack slot below GetTerminalPacks(). Slots where CheckSerialPack
                // returns false are skipped, so their initial -1 never reaches the total.
                for (int iPackID = 0; iPackID < FenreDor.clsRegistrationType.GetTerminalPacks(); iPackID++)
                {
                    string strSerial = "";
                    int iSerialCount = -1;
                    if (registration.CheckSerialPack(FenreDor.clsRegistrationType.RegistrationTypes.PriroVo4TerminalPack, iPackID, out strSerial, out iSerialCount))
                    {
                        DataRow row = table.NewRow();
                        row["Serial"] = strSerial;

                        string strCount = iSerialCount.ToString();
                        // A count equal to SiteLicenseQty is displayed as Unlimited instead of a
                        // number.
                        if (iSerialCount == FenreDor.clsRegistrationType.SiteLicenseQty)
                            strCount = "Unlimited";
                        row["Count"] = strCount;

                        table.Rows.Add(row);
                        if ((iTotSerialCount == FenreDor.clsRegistrationType.SiteLicenseQty) || (iSerialCount == FenreDor.clsRegistrationType.SiteLicenseQty))
                            iTotSerialCount = FenreDor.clsRegistrationType.SiteLicenseQty;
                        else
                            iTotSerialCount += iSerialCount;
                    }
                }

                // The second source is the serial table read from the license file inside the
                // folder given by ServerCheckRegistration.
                string strFilePath = System.IO.Path.Combine(JalvoVan.ServerCheckRegistration.Instance.GetLicenseFolder(), FenreDor.clsRegistrationType.LicenseFileName);

                DataTable clients = registration.GetSerialTableFileBased(strFilePath);
                foreach (DataRow rCenter in clients.Rows)
                {
                    DataRow row = table.NewRow();
                    row["Serial"] = NorsaTec.GlobalHelpers.SafeString(rCenter["SerialNumber"]);

                    int iSerialCount2 = NorsaTec.GlobalHelpers.SafeInt(rCenter["Count"]);
                    string strCount = iSerialCount2.ToString();
                    if (iSerialCount2 == FenreDor.clsRegistrationType.SiteLicenseQty)
                        strCount = "Unlimited";
                    row["Count"] = strCount;

                    table.Rows.Add(row);
                    if ((iTotSerialCount == FenreDor.clsRegistrationType.SiteLicenseQty) || ((iSerialCount2 == FenreDor.clsRegistrationType.SiteLicenseQty)))
                        iTotSerialCount = FenreDor.clsRegistrationType.SiteLicenseQty;
                    else
                        iTotSerialCount += iSerialCount2;
                }

                gcTerminalPacks.DataSource = table;
                if (iTotSerialCount == FenreDor.clsRegistrationType.SiteLicenseQty)
                    lbTotalPacks.Text = "Unlimited";
                else
                    lbTotalPacks.Text = iTotSerialCount.ToString();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Error: " + ex.Message, "Error");
            }

            return iTotSerialCount;
        }

        /// <summary>
        /// Opens the registration wizard for the two terminal pack types, then reloads the grid
        /// after it closes, whatever its result.
        /// </summary>
        private void btnAddSerialPack_Click(object sender, EventArgs e)
        {
            try
            {
                using (FenreDor.frmRegistrationWizard wizard = new FenreDor.frmRegistrationWizard(new FenreDor.clsRegistrationType.RegistrationTypes[] { FenreDor.clsRegistrationType.RegistrationTypes.PriroVo4TerminalPack, FenreDor.clsRegistrationType.RegistrationTypes.PriroVo4CentralizedTerminalPack }, false))
                {
                    wizard.ShowDialog();
                }
                LoadTerminalPackList();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Error: " + ex.Message, "Error");
            }
        }

        private void btnRemoveSerialPack_Click(object sender, EventArgs e)
        {
            try
            {
                // After confirmation, unregisters a pack while a wait form is shown.
                if (gvTerminalPacks.SelectedRowsCount > 0)
                {
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("Are you sure you want to remove the Device Pack?", "Unregister Product", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The serial sent for unregistration comes from the focused row.
                        System.Data.DataRow drFocused = gvTerminalPacks.GetFocusedDataRow();
                        DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(FenreDor.frmRegistrationWaitForm));
                        try
                        {
                            string strResponse = "";
                            if (!FenreDor.UnregisterSerial.UnregisterSerialNumber(NorsaTec.GlobalHelpers.SafeString(drFocused["Serial"]), out strResponse))
                            {
                                // On failure the wait form is closed before the error text from
                                // UnregisterSerialNumber is shown.
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                                DevExpress.XtraEditors.XtraMessageBox.Show(strResponse, "Unregistration Error");
                            }
                        }
                        catch { }

                        // The list is reloaded whether unregistration succeeded, failed or threw.
                        LoadTerminalPackList();

                        // The failure path may already have closed the wait form, so this second
                        // close is wrapped in its own try.
                        try { DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(); }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Error: " + ex.Message, "Error");
            }
        }

        private void btnRefreshSerialPack_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks the centralized serials first, then shows whatever remains registered.
                FenreDor.CentralizedSerialSupport.VerifyCentralizedSerials();
                LoadTerminalPackList();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Error: " + ex.Message, "Error");
            }
        }

        private void gvTerminalPacks_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Remove is enabled only while a pack row is selected.
            btnRemoveSerialPack.Enabled = (gvTerminalPacks.SelectedRowsCount > 0);
        }

        /// <summary>
        /// Lists the devices stored in the encrypted device file, one tab-separated Device and
        /// Alias per line. Rows are numbered from 1, and reading stops once the row count reaches
        /// the licensed total from LoadTerminalPackList. With a site-license total, the method
        /// returns before reading the file or rebinding the grid.
        /// </summary>
        private void RefreshDevicesList()
        {
            try
            {
                System.Data.DataTable table = new System.Data.DataTable();
                table.Columns.Add("Count");
                table.Columns.Add("Device");
                table.Columns.Add("Alias");

                int iTotCount = LoadTerminalPackList();
                if (iTotCount == FenreDor.clsRegistrationType.SiteLicenseQty)
                {
                    return;
                }

                // Path of the device file in common application data; btnDeleteDevice_Click and
                // btnClearDevices_Click write to the same path.
                string strFilePath = System.IO.Path.Combine((new ZalnoLor.CommonApplicationData(ConfigUtilityLib.LicenseUtils.LicenseFolder, true)).SubFolderPath, ConfigUtilityLib.LicenseUtils.LicenseFile);
                if (System.IO.File.Exists(strFilePath))
                {
                    int iCount = 1;
                    using (System.IO.StreamReader streamReader = new System.IO.StreamReader(strFilePath))
                    {
                        string encryptedLine = "";
                        do
                        {
                            encryptedLine = streamReader.ReadLine();
                            if (encryptedLine != null)
                            {
                                // Each line is decrypted with the same passphrase expression used
                                // for writing in btnDeleteDevice_Click. Lines that do not split
                                // into exactly two tab-separated fields are skipped and use no
                                // number.
                                string line = FenreDor.StringCipher.Decrypt(encryptedLine, ConfigUtilityLib.LicenseUtils.LicensePP + "4");
                                string[] clientInfo = line.Split('\t');
                                if (clientInfo.Length == 2)
                                {
                                    string strDevice = clientInfo[0];
                                    string strAlias = clientInfo[1];
                                    DataRow row = table.NewRow();
                                    row["Count"] = iCount;
                                    row["Device"] = strDevice;
                                    row["Alias"] = strAlias;
                                    table.Rows.Add(row);
                                    iCount++;

                                    // For example, a licensed total of 3 with a file of 5 valid
                                    // lines shows only the first 3.
                                    if (table.Rows.Count >= iTotCount)
                                        break;
                                }
                            }
                        } while (encryptedLine != null);                      
                    }
                    // The device count label changes only when the file exists; otherwise it keeps
                    // its previous text.
                    lbTotalDevices.Text = table.Rows.Count.ToString();
                }
                gcDevices.DataSource = table;

            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Error: " + ex.Message, "Error");
            }
        }

        private void gvDevices_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Delete is enabled whenever the device grid has rows.
            btnDeleteDevice.Enabled = (gvDevices.RowCount > 0);
        }

        /// <summary>
        /// Deletes the selected devices and rewrites the whole device file from the remaining rows;
        /// any exception is swallowed.
        /// </summary>
        private void btnDeleteDevice_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvDevices.GetSelectedRows().Length > 0)
                {
                    System.Data.DataTable table = (gcDevices.DataSource as System.Data.DataTable);
                    int[] intSelectedRows = gvDevices.GetSelectedRows();
                    // DataRow references are collected before anything is removed, because
                    // removing by grid index would shift the indices of the later selected rows.
                    System.Data.DataRow[] SelectedRows = new System.Data.DataRow[intSelectedRows.Length];
                    for (int i = 0; i < intSelectedRows.Length; i++)
                    {
                        SelectedRows[i] = gvDevices.GetDataRow(intSelectedRows[i]);
                    }
                    foreach (System.Data.DataRow row in SelectedRows)
                    {
                        table.Rows.Remove(row);
                    }
                    table.AcceptChanges();

                    // The file is overwritten, not appended. Each remaining row is written back as
                    // Device, a tab and Alias, encrypted the way RefreshDevicesList decrypts it.
                    using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(System.IO.Path.Combine((new ZalnoLor.CommonApplicationData(ConfigUtilityLib.LicenseUtils.LicenseFolder, true)).SubFolderPath, ConfigUtilityLib.LicenseUtils.LicenseFile)))
                    {
                        foreach (System.Data.DataRow row in table.Rows)
                        {
                            string out1 = NorsaTec.GlobalHelpers.SafeString(row["Device"]) + "\t" + NorsaTec.GlobalHelpers.SafeString(row["Alias"]);
                            string line = FenreDor.StringCipher.Encrypt(out1, ConfigUtilityLib.LicenseUtils.LicensePP + "4");
                            streamWriter.WriteLine(line);
                        }
                    }
                    // Reads the file again, so numbering restarts at 1.
                    RefreshDevicesList();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Empties the bound table and overwrites the device file with no lines, because the write
        /// loop runs zero times after Clear, then reloads the list.
        /// </summary>
        private void btnClearDevices_Click(object sender, EventArgs e)
        {
            try
            {
                // If the grid holds no DataTable, table is null and the next line throws; the
                // exception is swallowed and the file stays unchanged.
                System.Data.DataTable table = (gcDevices.DataSource as System.Data.DataTable);
                table.Rows.Clear();

                table.AcceptChanges();

                using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(System.IO.Path.Combine((new ZalnoLor.CommonApplicationData(ConfigUtilityLib.LicenseUtils.LicenseFolder, true)).SubFolderPath, ConfigUtilityLib.LicenseUtils.LicenseFile)))
                {
                    foreach (System.Data.DataRow row in table.Rows)
                    {
                        string out1 = NorsaTec.GlobalHelpers.SafeString(row["Device"]) + "\t" + NorsaTec.GlobalHelpers.SafeString(row["Alias"]);
                        string line = FenreDor.StringCipher.Encrypt(out1, ConfigUtilityLib.LicenseUtils.LicensePP + "4");
                        streamWriter.WriteLine(line);
                    }
                }
                RefreshDevicesList();
            }
            catch
            {
            }
        }

        private void btnRefreshDevices_Click(object sender, EventArgs e)
        {
            RefreshDevicesList();
        }

        /// <summary>
        /// Sets the buttons to the not-installed, stopped state and fills the startup combo, then
        /// polls once so the page is right before the first timer tick.
        /// </summary>
        private void InitializeServiceStatus()
        {
            btnInstallService.Visible = true;
            btnRemoveService.Visible = false;
            btnStartService.Visible = true;
            btnStopService.Visible = false;

            _ServiceStartAntiRecurse = true;
            // Item order must match both the switch in timerServiceStatus_Tick and the index
            // passed to SetStartupMode: 0 Automatic, 1 Disabled, 2 Manual.
            this.cbServiceStartupOption.Properties.Items.Add("Automatic");
            this.cbServiceStartupOption.Properties.Items.Add("Disabled");
            this.cbServiceStartupOption.Properties.Items.Add("Manual");
            
            // Index 2 matches the initial _StartMode of Manual; the flag around this line keeps
            // the selection from reaching the service.
            this.cbServiceStartupOption.SelectedIndex = 2;
            _ServiceStartAntiRecurse = false;

            timerServiceStatus_Tick(null, null);
        }

        /// <summary>
        /// Looks for a service named ConfigUtilityLib.ServiceUtils.ServiceName; if none is found,
        /// the poll reports not installed, not running and Disabled.
        /// </summary>
        private void timerServiceStatus_Tick(object sender, System.EventArgs e)
        {
            bool bInstalled = false;
            bool bRunning = false;
            System.ServiceProcess.ServiceStartMode intStartMode = System.ServiceProcess.ServiceStartMode.Disabled;

            try
            {
                System.ServiceProcess.ServiceController sc = (from s in System.ServiceProcess.ServiceController.GetServices()
                                                              where s.ServiceName == ConfigUtilityLib.ServiceUtils.ServiceName
                                                              select s).FirstOrDefault<System.ServiceProcess.ServiceController>();
                if (sc != null)
                {
                    bInstalled = true;
                    if (sc.Status == System.ServiceProcess.ServiceControllerStatus.Running)
                    {
                        bRunning = true;
                    }
                    intStartMode = ConfigUtilityLib.ServiceHelpers.GetStartMode(sc);
                }
            }
            catch { }

            try
            {
                // Labels and buttons change only on a change of state, so until the first change
                // they keep their designer text, such as Stopped.
                if (bInstalled != _ServiceInstalled)
                {
                    if (bInstalled)
                    {
                        lbInstallStatus.Text = "Service Installed";
                        btnInstallService.Visible = false;
                        btnRemoveService.Visible = true;
                    }
                    else
                    {
                        lbInstallStatus.Text = "Service Not Installed";
                        btnInstallService.Visible = true;
                        btnRemoveService.Visible = false;
                    }
                    _ServiceInstalled = bInstalled;
                }

                if (bRunning != _ServiceRunning)
                {
                    if (bRunning)
                    {
                        lblServiceRunStatus.Text = "Service Started";
                        btnStartService.Visible = false;
                        btnStopService.Visible = true;
                    }
                    else
                    {
                        lblServiceRunStatus.Text = "Service Stopped";
                        btnStartService.Visible = true;
                        btnStopService.Visible = false;
                    }
                    _ServiceRunning = bRunning;
                }

                // The flag stops the combo change below from calling SetStartupMode with the mode
                // just read. Any mode other than Automatic or Disabled is shown as Manual.
                if (intStartMode != _StartMode)
                {
                    _ServiceStartAntiRecurse = true;
                    switch (intStartMode)
                    {
                        case System.ServiceProcess.ServiceStartMode.Automatic:
                            cbServiceStartupOption.SelectedIndex = 0;
                            break;
                        case System.ServiceProcess.ServiceStartMode.Disabled:
                            cbServiceStartupOption.SelectedIndex = 1;
                            break;
                        default:
                            cbServiceStartupOption.SelectedIndex = 2;
                            break;
                    }

                    _ServiceStartAntiRecurse = false;
                    _StartMode = intStartMode;
                }
            }
            catch { }
        }

        private void btnInstallService_Click(object sender, EventArgs e)
        {
            // false installs the service and true removes it; the next timer poll, within 2
            // seconds, shows the new state.
            ConfigUtilityLib.ServiceUtils.InstallService(false);
        }

        private void btnRemoveService_Click(object sender, EventArgs e)
        {
            ConfigUtilityLib.ServiceUtils.InstallService(true);
        }

        private void btnStartService_Click(object sender, EventArgs e)
        {
            // true starts the service and false stops it; the Start and Stop buttons swap on the
            // next poll.
            ConfigUtilityLib.ServiceUtils.StartService(true);
        }

        private void btnStopService_Click(object sender, EventArgs e)
        {
            ConfigUtilityLib.ServiceUtils.StartService(false);
        }

        private void cbServiceStartupOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignores selections made by the code itself.
                if (_ServiceStartAntiRecurse)
                {
                    return;
                }
                var selectedIndex = cbServiceStartupOption.SelectedIndex;
                // SelectedIndex is -1 when nothing is selected, and that value is not sent.
                if (selectedIndex >= 0)
                {
                    // The combo index itself is passed as the mode, so the call depends on the
                    // item order set in InitializeServiceStatus.
                    ConfigUtilityLib.ServiceUtils.SetStartupMode(selectedIndex);
                }
            }
            catch { }
        }

        /// <summary>
        /// Both overrides feed _SysMenu: once with the new window handle, and then with every
        /// message after the base form has handled it.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            _SysMenu.OnHandleCreated(e, this.Handle);
        }
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            _SysMenu.WndProc(ref m);
        }

        /// <summary>
        /// Disables itself first, so it fires once per Create PDF click. The product name comes
        /// from AssemblyProductAttribute and stays empty if that is absent. The chosen file
        /// receives the client download barcode report, built from the combo's URL text as it
        /// stands.
        /// </summary>
        private void timerClientPDF_Tick(object sender, EventArgs e)
        {
            string strProductName = "";
            timerClientPDF.Enabled = false;
            try
            {
                object[] objAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);

                if (objAttributes.Length != 0)
                {
                    System.Reflection.AssemblyProductAttribute descAttribute = (System.Reflection.AssemblyProductAttribute)objAttributes[0];

                    if (descAttribute.Product != "")
                    {
                        strProductName = descAttribute.Product;
                    }
                }
            }
            catch { }

            try
            {
                XtraSaveFileDialog fsd = new XtraSaveFileDialog();
                fsd.CheckFileExists = false;
                fsd.CheckPathExists = true;
                fsd.DefaultExt = "pdf";
                fsd.FileName = "ClientDownloadURL.pdf";
                fsd.Filter = "PDF Files (*.pdf)|*.pdf";
                fsd.OverwritePrompt = true;
                fsd.DefaultViewMode = DevExpress.Dialogs.Core.View.ViewMode.Details;
                if (fsd.ShowDialog(this) == DialogResult.OK)
                {

                    ConfigUtilityLib.rptClientDownloadURLBarcode report = new ConfigUtilityLib.rptClientDownloadURLBarcode();

                    report.Parameters["ClientDownloadURL"].Value = cbClientDownloadURL.Text;
                    report.Parameters["ProductName"].Value = strProductName;

                    string strFilePath = fsd.FileName;
                    // Exports the report and then opens the PDF with its associated program. A
                    // failure to open is ignored, while export errors reach the message box below.
                    report.ExportToPdf(strFilePath);
                    try
                    {
                        System.Diagnostics.Process.Start(strFilePath);
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Error: " + ex.Message, "Error");
            }
        }

        /// <summary>
        /// Same flow as timerClientPDF_Tick, but uses the external URL report with the default file
        /// name ExternalURL.pdf.
        /// </summary>
        private void timerConfigPDF_Tick(object sender, EventArgs e)
        {
            string strProductName = "";
            timerConfigPDF.Enabled = false;
            try
            {
                object[] objAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);

                if (objAttributes.Length != 0)
                {
                    System.Reflection.AssemblyProductAttribute descAttribute = (System.Reflection.AssemblyProductAttribute)objAttributes[0];

                    if (descAttribute.Product != "")
                    {
                        strProductName = descAttribute.Product;
                    }
                }
            }
            catch { }

            try
            {
                XtraSaveFileDialog fsd = new XtraSaveFileDialog();
                fsd.CheckFileExists = false;
                fsd.CheckPathExists = true;
                fsd.DefaultExt = "pdf";
                fsd.FileName = "ExternalURL.pdf";
                fsd.Filter = "PDF Files (*.pdf)|*.pdf";
                fsd.OverwritePrompt = true;
                fsd.DefaultViewMode = DevExpress.Dialogs.Core.View.ViewMode.Details;
                if (fsd.ShowDialog(this) == DialogResult.OK)
                {

                    ConfigUtilityLib.rptExternalURLBarcode report = new ConfigUtilityLib.rptExternalURLBarcode();

                    report.Parameters["ExternalURL"].Value = cbExternalURL.Text;
                    report.Parameters["ProductName"].Value = strProductName;

                    string strFilePath = fsd.FileName;
                    report.ExportToPdf(strFilePath);
                    try
                    {
                        System.Diagnostics.Process.Start(strFilePath);
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Error: " + ex.Message, "Error");
            }
        }
    }
}
