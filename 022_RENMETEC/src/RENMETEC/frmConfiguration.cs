/*
 * Shows a settings dialog. On load it fills its fields from the shared GlobalHardware settings and
 * localized strings. On closing with an OK result it writes the edited values back and saves them
 * through ConfigurationSettingsFile. The OMNI server address can come from typing, from the
 * hardware scanner while its text box has focus, or from a ZXing camera scan, and both scan paths
 * end in BarcodeScanEvent. A client update runs on a thread-pool thread, reports progress into the
 * form held in _ucp, and finishes in UpdateComplete, which returns to the UI thread, reports the
 * result and closes this dialog.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.IO;
using MfgBase;
using NorsaTec.ITHardwareBase;
using LandaTro;
using EvneNex;
using WCE50ClientCore;

namespace RENMETEC
{
	public class frmConfiguration : System.Windows.Forms.Form
	{
		#region Local Variables

		/// <summary>
		/// Native call that shows or hides the soft input panel; pbSIP_Click passes 1 to show it
		/// and 0 to hide it.
		/// </summary>
		[DllImport("coredll.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern int SipShowIM(int dwFlag);

		/// <summary>
		/// Tracks what this form last asked for, not the panel's real state; starting false means
		/// the first tap shows the panel.
		/// </summary>
		private bool _SIPShown = false;
		private System.ComponentModel.IContainer components;
		private TabControl tabControl1;
		private TabPage tabPageGeneral;
		private Label lbAliasLabel;
		private TabPage tabPageCommunications;
		private Button btnApply;
		private TextBox tbAlias;
		private TextBox tbOMNIServer;
		private Label lbOmniServerLabel;
		private Label lbDeviceID;
		private Label lbVersion;
		private Label lbClientLanguageLabel;
		private ComboBox cbClientLanguage;
		private PictureBox pbSIP;
		private Panel panel1;
		private MainMenu mainMenu1;
		private PictureBox pbExternalQR;
		private Button btnCreateShortcut;
		private TabPage tabPageUpdate;
		private Button btnUpdateClient;
		/// <summary>
		/// Progress form for a running client update. UpdateClientProgress reads it from the update
		/// thread, while UpdateComplete and Dispose clear it.
		/// </summary>
		private frmUpdateClientProgress _ucp = null;
		private TextBox tbRASConnection;
		private Label lbRASConnection;
		private TabPage tabPageAdvanced;
		private Label lbUtilitiesPasswordLabel;
		private TextBox tbUtilitiesPassword;
		private CheckBox chkFullScreen;
		private Label lbFullScreenLabel;
		#endregion

		public frmConfiguration()
		{
			// Created before InitializeComponent because Load hands this container to the hardware
			// scanner's Connect; Dispose releases it.
			components = new System.ComponentModel.Container();

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The progress form is released whether or not disposing is true.
			if (_ucp != null)
			{
				_ucp.Dispose();
				_ucp = null;
			}

			if( disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void frmConfiguration_Load(object sender, EventArgs e)
		{
			this.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.Configuration);
			// The owning form's title is kept equal to this dialog's localized title.
			if (Owner != null)
				Owner.Text = this.Text;
			tabPageGeneral.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.Configuration);
			tabPageCommunications.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.CommunicationsTab);
			tabPageUpdate.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.UpdateTab);
			lbDeviceID.Text = ITHardwareBase.GlobalHardware.DeviceUniqueID;
			lbVersion.Text = "V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

			lbAliasLabel.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.DeviceAlias);
			tbAlias.Text = ITHardwareBase.GlobalHardware.DeviceAlias;
			// An empty or all-blank alias falls back to the device ID, so pressing Apply without
			// editing stores the ID as the alias.
			if (tbAlias.Text.Trim() == "")
				tbAlias.Text = ITHardwareBase.GlobalHardware.DeviceUniqueID;

			lbFullScreenLabel.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.FullScreen);
			chkFullScreen.Checked = ITHardwareBase.GlobalHardware.Fullscreen;

			lbUtilitiesPasswordLabel.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.UtilitiesPassword);
			tbUtilitiesPassword.Text = ITHardwareBase.GlobalHardware.UtilitiesPassword;

			lbClientLanguageLabel.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.ClientLanguage);
			
			// Each item's LanguageID is matched below against the stored language rather than
			// relying on item order. If the stored value is outside 0 to 3, nothing is selected,
			// SelectedItem stays null, and the language is left unchanged on save.
			cbClientLanguage.Items.Add(new ClientLanguage(0, "English"));
			cbClientLanguage.Items.Add(new ClientLanguage(1, "Canadian French"));
			cbClientLanguage.Items.Add(new ClientLanguage(2, "Latin American Spanish"));
			cbClientLanguage.Items.Add(new ClientLanguage(3, "Brazilian Portuguese"));

			for (int X = 0; X < cbClientLanguage.Items.Count; X++)
			{
				ClientLanguage LangItem = cbClientLanguage.Items[X] as ClientLanguage;
				if (LangItem != null)
				{
					if (LangItem.LanguageID == (int)ITHardwareBase.GlobalHardware.ClientLanguage)
					{
						cbClientLanguage.SelectedIndex = X;
						break;
					}
				}
			}

            btnCreateShortcut.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.CreateShortcut);
			
			lbOmniServerLabel.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.OmniServerAddress);
			tbOMNIServer.Text = ITHardwareBase.GlobalHardware.OMNIServerAddress;

			lbRASConnection.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.RASConnection);
			tbRASConnection.Text = ITHardwareBase.GlobalHardware.RASConnection;

			btnUpdateClient.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.CheckForClientUpdate);

			// While this dialog is open, every hardware scan goes to BarcodeScanEvent, which
			// replaces the OMNI server text; Closing disconnects the scanner.
			if (ITHardwareBase.GlobalHardware.HardwareScanner != null)
			{
				ITHardwareBase.GlobalHardware.HardwareScanner.Connect(this, components);
				ITHardwareBase.GlobalHardware.HardwareScanner.RegisterScanEvent(new BarcodeScannerBase.BarcodeScanEventDelegate(this.BarcodeScanEvent ));
			}


		}
		
		private void frmConfiguration_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ITHardwareBase.GlobalHardware.HardwareScanner != null)
				ITHardwareBase.GlobalHardware.HardwareScanner.Disconnect();

			// Edits are saved only when DialogResult is OK, which btnApply_Click sets before
			// closing; Escape or any other close discards them.
			if (DialogResult == DialogResult.OK)
			{
				ITHardwareBase.GlobalHardware.DeviceAlias = tbAlias.Text;
				ITHardwareBase.GlobalHardware.Fullscreen = chkFullScreen.Checked;
				ITHardwareBase.GlobalHardware.UtilitiesPassword = tbUtilitiesPassword.Text;

				ClientLanguage LangItem = cbClientLanguage.SelectedItem as ClientLanguage;
				if (LangItem != null)
				{
					ITHardwareBase.GlobalHardware.ClientLanguage = (LanguageFile.Language) LangItem.LanguageID;
				}

				ITHardwareBase.GlobalHardware.OMNIServerAddress = tbOMNIServer.Text;
				ITHardwareBase.GlobalHardware.RASConnection = tbRASConnection.Text;
				
				ConfigurationSettingsFile.SaveSettings();
				DialogResult = DialogResult.OK;
			}
		}

		private void frmConfiguration_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character 27 is Escape. Because KeyPreview is true, the form sees it even when a
			// child control has focus.
			if (e.KeyChar == 27)
			{
				Close();
			}
		}

		private void frmConfiguration_Activated(object sender, EventArgs e)
		{
			// Re-applied on every activation, so returning from another window restores the start
			// bar state this form expects.
			clsFullscreenForm.SetTaskBarStartBarState(this);
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			// DialogResult must be set before Close so that frmConfiguration_Closing sees OK and
			// saves.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void pbSIP_Click(object sender, EventArgs e)
		{
			SipShowIM(_SIPShown ? 0 : 1);
			_SIPShown = !_SIPShown;
		}

		private void pbExternalQR_Click(object sender, EventArgs e)
		{
			// The hardware scanner is turned off so that only the camera scan fills the server
			// address.
			if (ITHardwareBase.GlobalHardware.HardwareScanner != null)
				ITHardwareBase.GlobalHardware.HardwareScanner.EnableScanner(false);

			// The camera scanner uses the same BarcodeScanEvent handler as the hardware scanner,
			// so its result also lands in tbOMNIServer.
			ZXingScanner MyScanner = new ZXingScanner();
			MyScanner.Connect(this, null);
			MyScanner.ConfigureScanEngineSymbologies(SymbologyHelpersBase.Symbologies.Any, new SymbologySettingsBaseList());			
			MyScanner.RegisterScanEvent(new BarcodeScannerBase.BarcodeScanEventDelegate(this.BarcodeScanEvent));
			MyScanner.ActivateScanner();
		}

		private void BarcodeScanEvent(BarcodeScannerBase.ScanEventArgs e)
		{
			// Scan events may arrive off the UI thread, so the handler re-invokes itself on the UI
			// thread before touching the text box.
			if (this.InvokeRequired)
			{
				this.Invoke(new BarcodeScannerBase.BarcodeScanEventDelegate(this.BarcodeScanEvent), new object[] { e });
				return;
			}

			tbOMNIServer.Text = e.Barcode;
		}

		private void tbOMNIServer_GotFocus(object sender, EventArgs e)
		{
			if (ITHardwareBase.GlobalHardware.HardwareScanner != null)
			{
				// Every symbology is accepted, but only while this box has focus; LostFocus turns
				// the scanner back off.
				ITHardwareBase.GlobalHardware.HardwareScanner.ConfigureScanEngineSymbologies(SymbologyHelpersBase.Symbologies.Any, null);
				ITHardwareBase.GlobalHardware.HardwareScanner.EnableScanner(true);
			}
		}

		private void tbOMNIServer_LostFocus(object sender, EventArgs e)
		{
			if (ITHardwareBase.GlobalHardware.HardwareScanner != null)
				ITHardwareBase.GlobalHardware.HardwareScanner.EnableScanner(false);
		}

		private void btnCreateShortcut_Click(object sender, EventArgs e)
		{
			string AppFile = System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName;
			string ShortcutName = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.ShortcutName);
			// An empty localized shortcut name falls back to the product name. For example, name
			// "X" gives "X.lnk" in the Start Menu folder.
			if (ShortcutName == "")
				ShortcutName = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.ProductName);

			string p = System.Environment.GetFolderPath(System.Environment.SpecialFolder.StartMenu);
			string shortcutName = ShortcutName + ".lnk";
			string saveLocation = System.IO.Path.Combine(p, shortcutName);

			CreateShortcut.CreateLink(AppFile, saveLocation, "");
		}

		private void btnUpdateClient_Click(object sender, EventArgs e)
		{
			try
			{
				// Each click creates a new progress form owned by this dialog. Any failure
				// creating, showing or queuing it is ignored.
				_ucp = new frmUpdateClientProgress();
				_ucp.Owner = this;	
				_ucp.Show();
				ThreadPool.QueueUserWorkItem(this.UpdateClientThreadFunc, null);
			}
			catch
			{ }
			Cursor.Current = Cursors.Default;
		}

		private void UpdateClientThreadFunc(object stateInfo)
		{
			// UpdateComplete is reached whether or not OmniClient is set.
			if (ITHardwareBase.GlobalHardware.OmniClient != null)
			{
				// UpdateClientProgress is passed as the progress callback, and the returned result
				// goes to UpdateComplete.
				ITHardwareBase.OmniUpdateClientReturn eResult = ITHardwareBase.GlobalHardware.UpdateClient(null, UpdateClientProgress, null);

				UpdateComplete(eResult);
			}
			else
			{
				UpdateComplete(ITHardwareBase.OmniUpdateClientReturn.Error);
			}
		}

		private delegate void UpdateCompleteDelegate(ITHardwareBase.OmniUpdateClientReturn eResult);
		
		private void UpdateComplete(ITHardwareBase.OmniUpdateClientReturn eResult)
		{
			// Once the form is disposed, the result is dropped and nothing is shown.
			if ( IsDisposed )
				return;

			if (this.InvokeRequired)
			{
				try
				{
					this.Invoke(new UpdateCompleteDelegate(UpdateComplete), new object[] { eResult });
				}
				catch (InvalidOperationException)
				{
					// The form was closed before the result could be marshalled; it is dropped.
				}
				return;
			}

			// The progress form is closed and released before any result message is shown.
			if (_ucp != null)
			{
				_ucp.Close();
				_ucp.Dispose();
				_ucp = null;
			}

			try
			{
				// Only NoUpdateNeeded and Error show a message; every other result closes
				// silently. Any exception while building or showing the message is ignored so the
				// close below still runs.
				switch (eResult)
				{
					case ITHardwareBase.OmniUpdateClientReturn.NoUpdateNeeded:
						MessageBox.Show(EvneNex.LanguageFile.GetLanguageString(EvneNex.LanguageFile.LanguageStrings.ClientUpToDate));
						break;
					
					case ITHardwareBase.OmniUpdateClientReturn.Error:
						MessageBox.Show(ITHardwareBase.GlobalHardware.OmniClient.LastCommunicationErrorText);
						break;
				}
			}
			catch (Exception)
			{
			}
			
			// Closes the whole dialog. DialogResult is not set to OK here, so Closing does not
			// save field edits.
			Close();
		}

		public void UpdateClientProgress(string FileName, int FileNumber, int NumFiles, long CurrentPosition, long FileSize)
		{
			// Takes a local copy because UpdateComplete may null _ucp on the UI thread between the
			// check and the call. If the form goes away mid-call, the InvalidOperationException is
			// ignored.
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
		
		/// <summary>
		/// Combo box item pairing a numeric language ID with a display name. ToString returns the
		/// name, so the combo box shows it.
		/// </summary>
		private class ClientLanguage
		{
			public int LanguageID = 0;
			public string Language = "";
			public ClientLanguage(int LangID, string Lang)
			{
				LanguageID = LangID;
				Language = Lang;
			}
			public override string ToString()
			{
				return Language;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfiguration));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lbAliasLabel = new System.Windows.Forms.Label();
			this.cbClientLanguage = new System.Windows.Forms.ComboBox();
			this.tbAlias = new System.Windows.Forms.TextBox();
			this.lbClientLanguageLabel = new System.Windows.Forms.Label();
			this.tabPageCommunications = new System.Windows.Forms.TabPage();
			this.tbRASConnection = new System.Windows.Forms.TextBox();
			this.lbRASConnection = new System.Windows.Forms.Label();
			this.pbExternalQR = new System.Windows.Forms.PictureBox();
			this.tbOMNIServer = new System.Windows.Forms.TextBox();
			this.lbOmniServerLabel = new System.Windows.Forms.Label();
			this.tabPageAdvanced = new System.Windows.Forms.TabPage();
			this.btnCreateShortcut = new System.Windows.Forms.Button();
			this.lbUtilitiesPasswordLabel = new System.Windows.Forms.Label();
			this.tbUtilitiesPassword = new System.Windows.Forms.TextBox();
			this.chkFullScreen = new System.Windows.Forms.CheckBox();
			this.lbFullScreenLabel = new System.Windows.Forms.Label();
			this.tabPageUpdate = new System.Windows.Forms.TabPage();
			this.btnUpdateClient = new System.Windows.Forms.Button();
			this.lbDeviceID = new System.Windows.Forms.Label();
			this.lbVersion = new System.Windows.Forms.Label();
			this.btnApply = new System.Windows.Forms.Button();
			this.pbSIP = new System.Windows.Forms.PictureBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.tabControl1.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabPageCommunications.SuspendLayout();
			this.tabPageAdvanced.SuspendLayout();
			this.tabPageUpdate.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tabControl1.Controls.Add(this.tabPageGeneral);
			this.tabControl1.Controls.Add(this.tabPageCommunications);
			this.tabControl1.Controls.Add(this.tabPageAdvanced);
			this.tabControl1.Controls.Add(this.tabPageUpdate);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.None;
			this.tabControl1.Location = new System.Drawing.Point(3, 29);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(234, 202);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.panel1);
			this.tabPageGeneral.Location = new System.Drawing.Point(0, 0);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Size = new System.Drawing.Size(234, 179);
			this.tabPageGeneral.Text = "General";
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.lbAliasLabel);
			this.panel1.Controls.Add(this.cbClientLanguage);
			this.panel1.Controls.Add(this.tbAlias);
			this.panel1.Controls.Add(this.lbClientLanguageLabel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(234, 179);
			// 
			// lbAliasLabel
			// 
			this.lbAliasLabel.Location = new System.Drawing.Point(7, 4);
			this.lbAliasLabel.Name = "lbAliasLabel";
			this.lbAliasLabel.Size = new System.Drawing.Size(94, 18);
			this.lbAliasLabel.Text = "Alias:";
			// 
			// cbClientLanguage
			// 
			this.cbClientLanguage.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.cbClientLanguage.Location = new System.Drawing.Point(7, 72);
			this.cbClientLanguage.Name = "cbClientLanguage";
			this.cbClientLanguage.Size = new System.Drawing.Size(202, 22);
			this.cbClientLanguage.TabIndex = 9;
			// 
			// tbAlias
			// 
			this.tbAlias.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.tbAlias.Location = new System.Drawing.Point(7, 23);
			this.tbAlias.Name = "tbAlias";
			this.tbAlias.Size = new System.Drawing.Size(202, 21);
			this.tbAlias.TabIndex = 1;
			// 
			// lbClientLanguageLabel
			// 
			this.lbClientLanguageLabel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lbClientLanguageLabel.Location = new System.Drawing.Point(7, 53);
			this.lbClientLanguageLabel.Name = "lbClientLanguageLabel";
			this.lbClientLanguageLabel.Size = new System.Drawing.Size(202, 18);
			this.lbClientLanguageLabel.Text = "Client Language:";
			// 
			// tabPageCommunications
			// 
			this.tabPageCommunications.Controls.Add(this.tbRASConnection);
			this.tabPageCommunications.Controls.Add(this.lbRASConnection);
			this.tabPageCommunications.Controls.Add(this.pbExternalQR);
			this.tabPageCommunications.Controls.Add(this.tbOMNIServer);
			this.tabPageCommunications.Controls.Add(this.lbOmniServerLabel);
			this.tabPageCommunications.Location = new System.Drawing.Point(0, 0);
			this.tabPageCommunications.Name = "tabPageCommunications";
			this.tabPageCommunications.Size = new System.Drawing.Size(234, 179);
			this.tabPageCommunications.Text = "Communications";
			// 
			// tbRASConnection
			// 
			this.tbRASConnection.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.tbRASConnection.Location = new System.Drawing.Point(7, 72);
			this.tbRASConnection.Name = "tbRASConnection";
			this.tbRASConnection.Size = new System.Drawing.Size(201, 21);
			this.tbRASConnection.TabIndex = 6;
			// 
			// lbRASConnection
			// 
			this.lbRASConnection.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lbRASConnection.Location = new System.Drawing.Point(7, 53);
			this.lbRASConnection.Name = "lbRASConnection";
			this.lbRASConnection.Size = new System.Drawing.Size(220, 20);
			this.lbRASConnection.Text = "RAS Connection:";
			// 
			// pbExternalQR
			// 
			this.pbExternalQR.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.pbExternalQR.Image = ((System.Drawing.Image)(resources.GetObject("pbExternalQR.Image")));
			this.pbExternalQR.Location = new System.Drawing.Point(211, 23);
			this.pbExternalQR.Name = "pbExternalQR";
			this.pbExternalQR.Size = new System.Drawing.Size(20, 21);
			this.pbExternalQR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbExternalQR.Click += new System.EventHandler(this.pbExternalQR_Click);
			// 
			// tbOMNIServer
			// 
			this.tbOMNIServer.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.tbOMNIServer.Location = new System.Drawing.Point(7, 23);
			this.tbOMNIServer.Name = "tbOMNIServer";
			this.tbOMNIServer.Size = new System.Drawing.Size(201, 21);
			this.tbOMNIServer.TabIndex = 3;
			this.tbOMNIServer.GotFocus += new System.EventHandler(this.tbOMNIServer_GotFocus);
			this.tbOMNIServer.LostFocus += new System.EventHandler(this.tbOMNIServer_LostFocus);
			// 
			// lbOmniServerLabel
			// 
			this.lbOmniServerLabel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lbOmniServerLabel.Location = new System.Drawing.Point(7, 4);
			this.lbOmniServerLabel.Name = "lbOmniServerLabel";
			this.lbOmniServerLabel.Size = new System.Drawing.Size(220, 20);
			this.lbOmniServerLabel.Text = "OMNI Server:";
			// 
			// tabPageAdvanced
			// 
			this.tabPageAdvanced.Controls.Add(this.btnCreateShortcut);
			this.tabPageAdvanced.Controls.Add(this.lbUtilitiesPasswordLabel);
			this.tabPageAdvanced.Controls.Add(this.tbUtilitiesPassword);
			this.tabPageAdvanced.Controls.Add(this.chkFullScreen);
			this.tabPageAdvanced.Controls.Add(this.lbFullScreenLabel);
			this.tabPageAdvanced.Location = new System.Drawing.Point(0, 0);
			this.tabPageAdvanced.Name = "tabPageAdvanced";
			this.tabPageAdvanced.Size = new System.Drawing.Size(234, 179);
			this.tabPageAdvanced.Text = "Advanced";
			// 
			// btnCreateShortcut
			// 
			this.btnCreateShortcut.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.btnCreateShortcut.Location = new System.Drawing.Point(7, 115);
			this.btnCreateShortcut.Name = "btnCreateShortcut";
			this.btnCreateShortcut.Size = new System.Drawing.Size(189, 20);
			this.btnCreateShortcut.TabIndex = 21;
			this.btnCreateShortcut.Text = "Create Shortcut";
			this.btnCreateShortcut.Click += new System.EventHandler(this.btnCreateShortcut_Click);
			// 
			// lbUtilitiesPasswordLabel
			// 
			this.lbUtilitiesPasswordLabel.Location = new System.Drawing.Point(7, 53);
			this.lbUtilitiesPasswordLabel.Name = "lbUtilitiesPasswordLabel";
			this.lbUtilitiesPasswordLabel.Size = new System.Drawing.Size(123, 18);
			this.lbUtilitiesPasswordLabel.Text = "Utilities Password:";
			// 
			// tbUtilitiesPassword
			// 
			this.tbUtilitiesPassword.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.tbUtilitiesPassword.Location = new System.Drawing.Point(7, 72);
			this.tbUtilitiesPassword.Name = "tbUtilitiesPassword";
			this.tbUtilitiesPassword.Size = new System.Drawing.Size(189, 21);
			this.tbUtilitiesPassword.TabIndex = 32;
			// 
			// chkFullScreen
			// 
			this.chkFullScreen.Location = new System.Drawing.Point(7, 20);
			this.chkFullScreen.Name = "chkFullScreen";
			this.chkFullScreen.Size = new System.Drawing.Size(29, 20);
			this.chkFullScreen.TabIndex = 31;
			// 
			// lbFullScreenLabel
			// 
			this.lbFullScreenLabel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lbFullScreenLabel.Location = new System.Drawing.Point(7, 4);
			this.lbFullScreenLabel.Name = "lbFullScreenLabel";
			this.lbFullScreenLabel.Size = new System.Drawing.Size(176, 17);
			this.lbFullScreenLabel.Text = "Full Screen:";
			// 
			// tabPageUpdate
			// 
			this.tabPageUpdate.Controls.Add(this.btnUpdateClient);
			this.tabPageUpdate.Location = new System.Drawing.Point(0, 0);
			this.tabPageUpdate.Name = "tabPageUpdate";
			this.tabPageUpdate.Size = new System.Drawing.Size(234, 179);
			this.tabPageUpdate.Text = "Update";
			// 
			// btnUpdateClient
			// 
			this.btnUpdateClient.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.btnUpdateClient.Location = new System.Drawing.Point(7, 19);
			this.btnUpdateClient.Name = "btnUpdateClient";
			this.btnUpdateClient.Size = new System.Drawing.Size(220, 29);
			this.btnUpdateClient.TabIndex = 0;
			this.btnUpdateClient.Text = "Check for Client Update";
			this.btnUpdateClient.Click += new System.EventHandler(this.btnUpdateClient_Click);
			// 
			// lbDeviceID
			// 
			this.lbDeviceID.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lbDeviceID.Location = new System.Drawing.Point(22, 0);
			this.lbDeviceID.Name = "lbDeviceID";
			this.lbDeviceID.Size = new System.Drawing.Size(215, 16);
			this.lbDeviceID.Text = "Device ID";
			this.lbDeviceID.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbVersion
			// 
			this.lbVersion.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lbVersion.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lbVersion.Location = new System.Drawing.Point(22, 15);
			this.lbVersion.Name = "lbVersion";
			this.lbVersion.Size = new System.Drawing.Size(215, 11);
			this.lbVersion.Text = "Version";
			this.lbVersion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnApply
			// 
			this.btnApply.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnApply.Location = new System.Drawing.Point(3, 237);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(72, 28);
			this.btnApply.TabIndex = 1;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// pbSIP
			// 
			this.pbSIP.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.pbSIP.Image = ((System.Drawing.Image)(resources.GetObject("pbSIP.Image")));
			this.pbSIP.Location = new System.Drawing.Point(198, 237);
			this.pbSIP.Name = "pbSIP";
			this.pbSIP.Size = new System.Drawing.Size(37, 27);			
			this.pbSIP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbSIP.Click += new System.EventHandler(this.pbSIP_Click);
			// 
			// frmConfiguration
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.pbSIP);
			this.Controls.Add(this.lbDeviceID);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.lbVersion);
			this.Controls.Add(this.tabControl1);
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "frmConfiguration";
			this.Text = "Configuration";
			this.Load += new System.EventHandler(this.frmConfiguration_Load);
			this.Activated += new System.EventHandler(this.frmConfiguration_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmConfiguration_Closing);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmConfiguration_KeyPress);
			this.tabControl1.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tabPageCommunications.ResumeLayout(false);
			this.tabPageAdvanced.ResumeLayout(false);
			this.tabPageUpdate.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


	}
}
