/*
 * Walks the user through entering a serial number and their details, then sends them to the
 * registration server and reports the result on the last page. Load fills the state and country
 * lists and restores the details saved last time. Each time a page is entered,
 * SelectedPageChanging reruns that page's validator, which sets AllowNext. NextClick copies the
 * serial and opt-in into fields and saves the details as it leaves each page, so
 * AttemptRegistration, which runs on entering the completion page, reads values that were already
 * captured. Closing the form asks for confirmation unless Finish has set bAllowClose.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorsaTec;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using DevExpress.XtraSplashScreen;
using JalvoVan;

namespace FenreDor
{
	/// <summary>
	/// Wizard that registers a serial number on this computer: the serial, the registration details, then the
	/// registration server is asked for the registration code of this computer's registration number
	/// (JalvoVan.RemoteManagement.RegisterSerial, which stores the code through clsRegistration).
	/// </summary>
	internal class frmRegistrationWizard : XtraForm
	{
		/// <summary>
		/// The same settings key as the remote registration wizard, so both offer the details last entered.
		/// </summary>
		string _strUserSettingKey = @"DRAVEVEX Solution Packs\Licensing";
		/// <summary>
		/// Upper-cased and trimmed copy of the serial, set by NextClick on the serial page and sent
		/// by AttemptRegistration.
		/// </summary>
		private string _RegistrationSerialNumber = "";
		/// <summary>
		/// Captured from chkOptIn by NextClick on the information page, then saved and sent.
		/// </summary>
		private bool _RegistrationOptIn = false;

		/// <summary>
		/// Set only by FinishClick; while false, FormClosing asks before letting the form close.
		/// </summary>
		private bool bAllowClose = false;

		/// <summary>
		/// The serial types this wizard accepts. A serial of any other type never enables Next.
		/// </summary>
		private clsRegistrationType.RegistrationTypes[] _ExpectedTypes;

		#region Windows Form Designer generated code
		private DevExpress.XtraWizard.WizardControl wizardRegistration;
		private DevExpress.XtraWizard.WelcomeWizardPage pageWelcome;
		private DevExpress.XtraWizard.WizardPage pageSerialNumber;
		private DevExpress.XtraWizard.WizardPage pageInformation;
		private DevExpress.XtraWizard.CompletionWizardPage pageComplete;
		private DevExpress.XtraEditors.LabelControl lbIntroduction;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit txtSerialNumber;
		private DevExpress.XtraEditors.LabelControl lbSerialType;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.TextEdit txtEmailAddress;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.TextEdit txtName;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.TextEdit txtCompanyName;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.ComboBoxEdit cbState;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.ComboBoxEdit cbCountry;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private DevExpress.XtraEditors.TextEdit txtReseller;
		private DevExpress.XtraEditors.CheckEdit chkOptIn;
		private DevExpress.XtraEditors.LabelControl lbMessageComplete;
		private SplashScreenManager splashScreenManager1;
		#endregion

		/// <param name="ExpectedTypes">The serial types that may be registered.</param>
		/// <param name="bShowInTaskbar">True when the wizard is the program's only window (started from the command line).</param>
		public frmRegistrationWizard(clsRegistrationType.RegistrationTypes[] ExpectedTypes, bool bShowInTaskbar)
		{
			// The serial validator loops over this array, so an empty array never enables Next.
			_ExpectedTypes = ExpectedTypes;

			InitializeComponent();

			// Overrides the designer's false; with no owner window to centre on, the wizard is
			// centred on the screen instead of on its parent.
			this.ShowInTaskbar = bShowInTaskbar;
			if (bShowInTaskbar)
				this.StartPosition = FormStartPosition.CenterScreen;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.wizardRegistration = new DevExpress.XtraWizard.WizardControl();
			this.pageWelcome = new DevExpress.XtraWizard.WelcomeWizardPage();
			this.lbIntroduction = new DevExpress.XtraEditors.LabelControl();
			this.pageSerialNumber = new DevExpress.XtraWizard.WizardPage();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.txtSerialNumber = new DevExpress.XtraEditors.TextEdit();
			this.lbSerialType = new DevExpress.XtraEditors.LabelControl();
			this.pageInformation = new DevExpress.XtraWizard.WizardPage();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.txtEmailAddress = new DevExpress.XtraEditors.TextEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.txtName = new DevExpress.XtraEditors.TextEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.txtCompanyName = new DevExpress.XtraEditors.TextEdit();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.cbState = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.cbCountry = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.txtReseller = new DevExpress.XtraEditors.TextEdit();
			this.chkOptIn = new DevExpress.XtraEditors.CheckEdit();
			this.pageComplete = new DevExpress.XtraWizard.CompletionWizardPage();
			this.lbMessageComplete = new DevExpress.XtraEditors.LabelControl();
			this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(frmRegistrationWaitForm), true, true);
			((System.ComponentModel.ISupportInitialize)(this.wizardRegistration)).BeginInit();
			this.wizardRegistration.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizardRegistration
			// 
			this.wizardRegistration.Controls.Add(this.pageWelcome);
			this.wizardRegistration.Controls.Add(this.pageSerialNumber);
			this.wizardRegistration.Controls.Add(this.pageInformation);
			this.wizardRegistration.Controls.Add(this.pageComplete);
			this.wizardRegistration.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardRegistration.Name = "wizardRegistration";
			this.wizardRegistration.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
			this.pageWelcome,
			this.pageSerialNumber,
			this.pageInformation,
			this.pageComplete});
			this.wizardRegistration.Text = "Registration Wizard";
			this.wizardRegistration.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
			this.wizardRegistration.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardRegistration_SelectedPageChanged);
			this.wizardRegistration.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardRegistration_SelectedPageChanging);
			this.wizardRegistration.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardRegistration_FinishClick);
			this.wizardRegistration.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardRegistration_NextClick);
			// 
			// pageWelcome
			// 
			this.pageWelcome.Controls.Add(this.lbIntroduction);
			this.pageWelcome.IntroductionText = "This wizard walks you through the process of registering your Serial Number.  The registration server is contacted to complete the registration.";
			this.pageWelcome.Name = "pageWelcome";
			this.pageWelcome.Text = "Register your Serial Number";
			// 
			// lbIntroduction
			// 
			this.lbIntroduction.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.lbIntroduction.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lbIntroduction.Location = new System.Drawing.Point(26, 3);
			this.lbIntroduction.Name = "lbIntroduction";
			this.lbIntroduction.Size = new System.Drawing.Size(427, 54);
			this.lbIntroduction.Text = "Introduction";
			// 
			// pageSerialNumber
			// 
			this.pageSerialNumber.Controls.Add(this.labelControl1);
			this.pageSerialNumber.Controls.Add(this.txtSerialNumber);
			this.pageSerialNumber.Controls.Add(this.lbSerialType);
			this.pageSerialNumber.Name = "pageSerialNumber";
			this.pageSerialNumber.Text = "Product Serial Number";
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(26, 6);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Text = "Enter your Serial Number:";
			// 
			// txtSerialNumber
			// 
			this.txtSerialNumber.Location = new System.Drawing.Point(157, 3);
			this.txtSerialNumber.Name = "txtSerialNumber";
			this.txtSerialNumber.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtSerialNumber.Properties.Mask.EditMask = "AAAAAAAA-AAAA-AAAA";
			this.txtSerialNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
			this.txtSerialNumber.Size = new System.Drawing.Size(150, 20);
			this.txtSerialNumber.TabIndex = 1;
			this.txtSerialNumber.EditValueChanged += new System.EventHandler(this.txtSerialNumber_EditValueChanged);
			// 
			// lbSerialType
			// 
			this.lbSerialType.Location = new System.Drawing.Point(157, 29);
			this.lbSerialType.Name = "lbSerialType";
			this.lbSerialType.Text = "";
			// 
			// pageInformation
			// 
			this.pageInformation.Controls.Add(this.labelControl3);
			this.pageInformation.Controls.Add(this.txtEmailAddress);
			this.pageInformation.Controls.Add(this.labelControl4);
			this.pageInformation.Controls.Add(this.txtName);
			this.pageInformation.Controls.Add(this.labelControl5);
			this.pageInformation.Controls.Add(this.txtCompanyName);
			this.pageInformation.Controls.Add(this.labelControl8);
			this.pageInformation.Controls.Add(this.cbState);
			this.pageInformation.Controls.Add(this.labelControl9);
			this.pageInformation.Controls.Add(this.cbCountry);
			this.pageInformation.Controls.Add(this.labelControl10);
			this.pageInformation.Controls.Add(this.txtReseller);
			this.pageInformation.Controls.Add(this.chkOptIn);
			this.pageInformation.Name = "pageInformation";
			this.pageInformation.Text = "Registration Information";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(26, 6);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Text = "Email Address:";
			// 
			// txtEmailAddress
			// 
			this.txtEmailAddress.Location = new System.Drawing.Point(157, 3);
			this.txtEmailAddress.Name = "txtEmailAddress";
			this.txtEmailAddress.Properties.NullValuePrompt = "Email Address";
			this.txtEmailAddress.Size = new System.Drawing.Size(220, 20);
			this.txtEmailAddress.TabIndex = 1;
			this.txtEmailAddress.EditValueChanged += new System.EventHandler(this.Information_EditValueChanged);
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(26, 32);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Text = "Your Name:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(157, 29);
			this.txtName.Name = "txtName";
			this.txtName.Properties.NullValuePrompt = "Your Name";
			this.txtName.Size = new System.Drawing.Size(220, 20);
			this.txtName.TabIndex = 2;
			this.txtName.EditValueChanged += new System.EventHandler(this.Information_EditValueChanged);
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(26, 58);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Text = "Company Name:";
			// 
			// txtCompanyName
			// 
			this.txtCompanyName.Location = new System.Drawing.Point(157, 55);
			this.txtCompanyName.Name = "txtCompanyName";
			this.txtCompanyName.Properties.NullValuePrompt = "Your Company";
			this.txtCompanyName.Size = new System.Drawing.Size(220, 20);
			this.txtCompanyName.TabIndex = 3;
			this.txtCompanyName.EditValueChanged += new System.EventHandler(this.Information_EditValueChanged);
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(26, 84);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Text = "State / Province:";
			// 
			// cbState
			// 
			this.cbState.Location = new System.Drawing.Point(157, 81);
			this.cbState.Name = "cbState";
			this.cbState.Properties.NullValuePrompt = "Select State";
			this.cbState.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbState.Size = new System.Drawing.Size(220, 20);
			this.cbState.TabIndex = 4;
			this.cbState.SelectedIndexChanged += new System.EventHandler(this.Information_EditValueChanged);
			// 
			// labelControl9
			// 
			this.labelControl9.Location = new System.Drawing.Point(26, 110);
			this.labelControl9.Name = "labelControl9";
			this.labelControl9.Text = "Country:";
			// 
			// cbCountry
			// 
			this.cbCountry.Location = new System.Drawing.Point(157, 107);
			this.cbCountry.Name = "cbCountry";
			this.cbCountry.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbCountry.Size = new System.Drawing.Size(220, 20);
			this.cbCountry.TabIndex = 5;
			this.cbCountry.SelectedIndexChanged += new System.EventHandler(this.Information_EditValueChanged);
			// 
			// labelControl10
			// 
			this.labelControl10.Location = new System.Drawing.Point(26, 136);
			this.labelControl10.Name = "labelControl10";
			this.labelControl10.Text = "Reseller:";
			// 
			// txtReseller
			// 
			this.txtReseller.Location = new System.Drawing.Point(157, 133);
			this.txtReseller.Name = "txtReseller";
			this.txtReseller.Properties.NullValuePrompt = "Enter Reseller";
			this.txtReseller.Size = new System.Drawing.Size(220, 20);
			this.txtReseller.TabIndex = 6;
			this.txtReseller.EditValueChanged += new System.EventHandler(this.Information_EditValueChanged);
			// 
			// chkOptIn
			// 
			this.chkOptIn.Location = new System.Drawing.Point(155, 159);
			this.chkOptIn.Name = "chkOptIn";
			this.chkOptIn.Properties.Caption = "Check to receive e-mail notification of product upgrades.";
			this.chkOptIn.Size = new System.Drawing.Size(314, 18);
			this.chkOptIn.TabIndex = 7;
			// 
			// pageComplete
			// 
			this.pageComplete.Controls.Add(this.lbMessageComplete);
			this.pageComplete.Name = "pageComplete";
			this.pageComplete.Text = "Registration Complete";
			// 
			// lbMessageComplete
			// 
			this.lbMessageComplete.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.lbMessageComplete.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lbMessageComplete.Location = new System.Drawing.Point(26, 3);
			this.lbMessageComplete.Name = "lbMessageComplete";
			this.lbMessageComplete.Size = new System.Drawing.Size(427, 54);
			this.lbMessageComplete.Text = "Message";
			// 
			// frmRegistrationWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(538, 360);
			this.ControlBox = false;
			this.Controls.Add(this.wizardRegistration);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRegistrationWizard";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Register your Serial Number";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRegistrationWizard_FormClosing);
			this.Load += new System.EventHandler(this.frmRegistrationWizard_Load);
			((System.ComponentModel.ISupportInitialize)(this.wizardRegistration)).EndInit();
			this.wizardRegistration.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmRegistrationWizard_Load(object sender, System.EventArgs e)
		{
			lbIntroduction.Text = pageWelcome.IntroductionText;

			// Each row of the table holds the data value in column 0 and the display text in
			// column 1; GetLength(0) is the row count.
			for (int iPos = 0; iPos < clsStatesCountries.saStates.GetLength(0); iPos++)
				cbState.Properties.Items.Add(new RegistrationHelpers.ComboBoxItemData(clsStatesCountries.saStates[iPos, 1], clsStatesCountries.saStates[iPos, 0]));
			for (int iPos = 0; iPos < clsStatesCountries.saCountries.GetLength(0); iPos++)
				cbCountry.Properties.Items.Add(new RegistrationHelpers.ComboBoxItemData(clsStatesCountries.saCountries[iPos, 1], clsStatesCountries.saCountries[iPos, 0]));
			// Country starts on the first entry, state on none, so the user must pick a state.
			cbCountry.SelectedIndex = 0;

			// The details last entered are offered again.
			txtEmailAddress.Text = RegistrationHelpers.ReadUserSetting(_strUserSettingKey, "Email", "");
			// Setting these texts raises Information_EditValueChanged, but AllowNext is computed
			// again when the information page is entered.
			txtName.Text = RegistrationHelpers.ReadUserSetting(_strUserSettingKey, "Name", "");
			txtCompanyName.Text = RegistrationHelpers.ReadUserSetting(_strUserSettingKey, "Company", "");
			// OptIn is saved as _RegistrationOptIn.ToString(), that is "True" or "False", and read
			// back through GlobalHelpers.SafeBool.
			chkOptIn.Checked = GlobalHelpers.SafeBool(RegistrationHelpers.ReadUserSetting(_strUserSettingKey, "OptIn", ""));
			// State and country are restored by their data value, the same value NextClick saves
			// through SafeComboItemData.
			RegistrationHelpers.SafeSelectComboItemData(cbState, RegistrationHelpers.ReadUserSetting(_strUserSettingKey, "State", ""));
			RegistrationHelpers.SafeSelectComboItemData(cbCountry, RegistrationHelpers.ReadUserSetting(_strUserSettingKey, "Country", ""));
			txtReseller.Text = RegistrationHelpers.ReadUserSetting(_strUserSettingKey, "Reseller", "");
		}

		private void frmRegistrationWizard_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Only Finish sets bAllowClose. Any other close asks for confirmation.
			if (!this.bAllowClose)
			{
				// Any answer other than Yes cancels the close and leaves the wizard open.
				if (XtraMessageBox.Show("Are you sure you want to cancel without registering?",
										"Cancel Registration",
										MessageBoxButtons.YesNo,
										MessageBoxIcon.Question) != DialogResult.Yes)
				{e.Cancel = true;}
			}
		}

		/// <summary>
		/// Keeps the page values when the user leaves a page with Next; the details are saved for next time.
		/// </summary>
		private void wizardRegistration_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
		{
			// In NextClick, e.Page is the page being left, so each branch captures that page's
			// values before the wizard moves on.
			if (e.Page == pageSerialNumber)
			{
				// Normalised exactly as in the validator, so the serial sent is the one that was
				// checked.
				this._RegistrationSerialNumber = txtSerialNumber.Text.ToUpper().Trim();
			}
			else if (e.Page == pageInformation)
			{
				// The details are saved here on Next, before registration is attempted, so they
				// are kept even when registration fails.
				this._RegistrationOptIn = chkOptIn.Checked;
				RegistrationHelpers.SaveUserSetting(_strUserSettingKey, "Email", txtEmailAddress.Text);
				RegistrationHelpers.SaveUserSetting(_strUserSettingKey, "Name", txtName.Text);
				RegistrationHelpers.SaveUserSetting(_strUserSettingKey, "Company", txtCompanyName.Text);
				RegistrationHelpers.SaveUserSetting(_strUserSettingKey, "OptIn", _RegistrationOptIn.ToString());
				RegistrationHelpers.SaveUserSetting(_strUserSettingKey, "State", RegistrationHelpers.SafeComboItemData(cbState));
				RegistrationHelpers.SaveUserSetting(_strUserSettingKey, "Country", RegistrationHelpers.SafeComboItemData(cbCountry));
				RegistrationHelpers.SaveUserSetting(_strUserSettingKey, "Reseller", txtReseller.Text);
			}
		}

		/// <summary>
		/// Here e.Page is the page being entered; the validators ignore their sender and args, so
		/// they are called with nulls to set AllowNext from the current editor values.
		/// </summary>
		private void wizardRegistration_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
		{
			if (e.Page == pageSerialNumber)
			{
				txtSerialNumber_EditValueChanged(null, null);
			}
			else if (e.Page == pageInformation)
			{
				Information_EditValueChanged(null, null);
			}
			else if (e.Page == pageComplete)
			{
				// Registration runs while the wizard moves onto the completion page, so its message and
				// title are set before the page shows.
				AttemptRegistration();
			}
		}

		private void wizardRegistration_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
		{
			if (e.Page == pageSerialNumber)
			{
				// Puts the caret in the serial box with its text selected, so a new serial can be
				// typed over the old one.
				txtSerialNumber.Focus();
				txtSerialNumber.SelectAll();
			}
		}

		private void wizardRegistration_FinishClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Set before the form closes, so FormClosing lets it close without asking.
			this.bAllowClose = true;
		}

		/// <summary>
		/// Next on the serial page needs a serial of an expected type with a usable quantity code.
		/// </summary>
		private void txtSerialNumber_EditValueChanged(object sender, System.EventArgs e)
		{
			// Reset first so that when no expected type matches, Next stays disabled and the type
			// label stays blank.
			pageSerialNumber.AllowNext = false;
			lbSerialType.Text = "";

			string strSerial = txtSerialNumber.Text.ToUpper().Trim();
			// The type read from the serial must equal one of _ExpectedTypes.
			clsRegistrationType.RegistrationTypes type = clsRegistrationType.GetTypeFromSerial(strSerial);
			foreach (clsRegistrationType.RegistrationTypes currentType in this._ExpectedTypes)
			{
				if (currentType == type)
				{
					int qty = clsRegistrationType.GetQtyCodeFromSerial(currentType, strSerial);
					// A quantity code is accepted when it is positive or equal to SiteLicenseQty;
					// zero is rejected, and so is any negative code other than SiteLicenseQty.
					if ((qty > 0) || (qty == clsRegistrationType.SiteLicenseQty))
					{
						lbSerialType.Text = clsRegistrationType.GetRegistrationDescription(currentType, qty);
						pageSerialNumber.AllowNext = true;
						// The first accepted match wins and sets the label.
						break;
					}
				}
			}
		}

		/// <summary>
		/// Next on the information page needs an e-mail address with '@' and a later '.', a name, a company,
		/// a state, a country and a reseller.
		/// </summary>
		private void Information_EditValueChanged(object sender, System.EventArgs e)
		{
			// '@' must not be the first character: "@b.c" gives iAt 0 and fails.
			int iAt = txtEmailAddress.Text.IndexOf('@');
			int iDot = 0;
			if (iAt > 0)
			{
				iDot = txtEmailAddress.Text.IndexOf('.', iAt);
			}
			// Only the reseller is trimmed before its length test; state and country need a
			// selection.
			pageInformation.AllowNext = (iAt > 0) && (iDot > 0) &&
				(txtName.Text.Length > 0) && (txtCompanyName.Text.Length > 0) &&
				(cbState.SelectedIndex >= 0) && (cbCountry.SelectedIndex >= 0) &&
				(txtReseller.Text.Trim().Length > 0);
		}

		/// <summary>
		/// Registers the serial on this computer through the registration server and fills in the completion
		/// page. The wait form is shown for the length of the call.
		/// </summary>
		private void AttemptRegistration()
		{
			// Set only for the Success return code; every other outcome titles the page
			// "Registration Failed".
			bool bSuccess = false;
			// The catch-all below means that a call that throws still reaches CloseWaitForm.
			splashScreenManager1.ShowWaitForm();
			try
			{
				// The request takes the serial and opt-in captured at Next, and the current editor
				// values for the rest; state and country are sent as their data values, not as
				// display texts.
				RemoteManagement.OmniServerRegisterSerialRequest request = new RemoteManagement.OmniServerRegisterSerialRequest();
				request.RegistrationSerialNumber = _RegistrationSerialNumber;
				request.RegistrationEmail = txtEmailAddress.Text;
				request.RegistrationName = txtName.Text;
				request.RegistrationCompany = txtCompanyName.Text;
				request.RegistrationOptIn = _RegistrationOptIn;
				request.RegistrationState = RegistrationHelpers.SafeComboItemData(cbState);
				request.RegistrationCountry = RegistrationHelpers.SafeComboItemData(cbCountry);
				request.RegistrationReseller = txtReseller.Text;

				// A new RemoteManagement with a new ServerConfiguration is built for each attempt.
				RemoteManagement rm = new RemoteManagement(new ServerConfiguration());
				switch (rm.RegisterSerial(new JalvoVan.DeviceAuthentication(), request))
				{
					case RemoteManagement.OmniServerRegisterSerialReturnCodes.Success:
						lbMessageComplete.Text = "Congratulations!  Your software registration is complete.";
						bSuccess = true;
						break;

					case RemoteManagement.OmniServerRegisterSerialReturnCodes.AlreadyRegistered:
						lbMessageComplete.Text = "This serial number is already registered.";
						break;

					case RemoteManagement.OmniServerRegisterSerialReturnCodes.BadSerial:
						lbMessageComplete.Text = "There is a problem with this serial number.";
						break;

					case RemoteManagement.OmniServerRegisterSerialReturnCodes.MissingInfo:
						lbMessageComplete.Text = "You must enter your Name, Company Name, State and Country.  Please try your registration again.";
						break;

					case RemoteManagement.OmniServerRegisterSerialReturnCodes.OtherError:
						lbMessageComplete.Text = "There was an error while registering this serial number.";
						break;

					// Any return code not named above gets the connection message.
					default:
						lbMessageComplete.Text = "There was a problem connecting to the Registration Server to complete the automated registration process.  Please try your registration again!";
						break;
				}
			}
			catch
			{
				// An exception gets the same message as an unrecognised return code.
				lbMessageComplete.Text = "There was a problem connecting to the Registration Server to complete the automated registration process.  Please try your registration again!";
			}

			// Sets the completion page title from the outcome before the wait form closes and the
			// page shows.
			pageComplete.Text = bSuccess ? "Registration Complete" : "Registration Failed";
			splashScreenManager1.CloseWaitForm();
		}
	}
}
