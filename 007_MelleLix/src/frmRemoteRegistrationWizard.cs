/*
 * Collects a serial number, contact details and company details across DevExpress wizard pages,
 * then sends them in one request through a remote-management client and shows the server's answer.
 * The serial, email and company pages enable Next only when their fields pass the checks run from
 * the change and Validating handlers. Leaving a page copies its inputs into the _Registration*
 * fields and saves the contact and company values as user settings, which Load reads back on the
 * next run. Entering the completion page calls AttemptRegistration, so the NextClick handler must
 * already have filled those fields. The form asks for confirmation before closing unless Finish
 * was clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorsaTec;
using FenreDor;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraWizard;
using DevExpress.XtraSplashScreen;
using JalvoVan;

namespace MelleLix
{
	/// <summary>
	/// Wizard that registers a serial number on a remote server.
	/// </summary>
	internal class frmRemoteRegistrationWizard : XtraForm
	{
        /// <summary>
        /// User-settings key under which contact and company values are saved on Next and read back
        /// on Load, so a repeat run starts pre-filled.
        /// </summary>
        string _strUserSettingKey = @"DRAVEVEX Solution Packs\Licensing";
		/// <summary>
		/// The _Registration* fields are filled only by wizardRegistration_NextClick when the user
		/// leaves a page, and they are what AttemptRegistration sends; the editors themselves are
		/// not read at send time.
		/// </summary>
		private string _RegistrationSerialNumber = "";
		private string _RegistrationEmail = "";
		private string _RegistrationName = "";
		private string _RegistrationCompany = "";
		private string _RegistrationState = "";
		private string _RegistrationCountry = "";
		private string _RegistrationReseller = "";

		/// <summary>
		/// Set only by FinishClick; while it is false, FormClosing asks for confirmation before
		/// letting the form close.
		/// </summary>
		private bool bAllowClose = false;

		/// <summary>
		/// Serial types this wizard accepts; a serial whose type is not in this array never enables
		/// Next.
		/// </summary>
		private clsRegistrationType.RegistrationTypes[] _ExpectedTypes;

		private const string _NonOEMMode =	"~~~NonOEMMode~~~";
		private bool _RegistrationOptIn = false;
		private OmniServerClient _Client;
		private string _ServerPassword = "";

		#region Windows Form Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraWizard.WizardControl wizardRegistration;
		private DevExpress.XtraWizard.WelcomeWizardPage pageWelcome;
		private DevExpress.XtraWizard.WizardPage pageSerialNumber;
		private DevExpress.XtraWizard.CompletionWizardPage pageComplete;
		private DevExpress.XtraEditors.LabelControl lbIntroduction;
		private DevExpress.XtraEditors.TextEdit txtSerialNumber;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraWizard.WizardPage pageSerialAlreadyRegistered;
		private DevExpress.XtraEditors.LabelControl lbMessageSerialRegistered;
		private DevExpress.XtraWizard.WizardPage pageEmail;
		private DevExpress.XtraEditors.LabelControl lbOptOut;
		private DevExpress.XtraEditors.TextEdit txtCompanyName;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.TextEdit txtName;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.TextEdit txtEmailAddress;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraWizard.WizardPage pageCompany;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private DevExpress.XtraEditors.TextEdit txtReseller;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.ComboBoxEdit cbCountry;
		private DevExpress.XtraEditors.ComboBoxEdit cbState;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private LabelControl lbMessageComplete;
		private LabelControl lbSerialType;
		private CheckEdit chkOptIn;
		private SplashScreenManager splashScreenManager1;
		#endregion

        /// <summary>
        /// Keeps the arguments for later use: _ExpectedTypes by serial validation, and _Client and
        /// _ServerPassword by AttemptRegistration.
        /// </summary>
        public frmRemoteRegistrationWizard(clsRegistrationType.RegistrationTypes[] ExpectedTypes, OmniServerClient Client, string ServerPassword)
		{
			_ExpectedTypes = ExpectedTypes;
			_Client = Client;
			_ServerPassword= ServerPassword;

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
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRemoteRegistrationWizard));
			this.wizardRegistration = new DevExpress.XtraWizard.WizardControl();
			this.pageWelcome = new DevExpress.XtraWizard.WelcomeWizardPage();
			this.lbIntroduction = new DevExpress.XtraEditors.LabelControl();
			this.pageSerialNumber = new DevExpress.XtraWizard.WizardPage();
			this.lbSerialType = new DevExpress.XtraEditors.LabelControl();
			this.txtSerialNumber = new DevExpress.XtraEditors.TextEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.pageComplete = new DevExpress.XtraWizard.CompletionWizardPage();
			this.lbMessageComplete = new DevExpress.XtraEditors.LabelControl();
			this.pageSerialAlreadyRegistered = new DevExpress.XtraWizard.WizardPage();
			this.lbMessageSerialRegistered = new DevExpress.XtraEditors.LabelControl();
			this.pageEmail = new DevExpress.XtraWizard.WizardPage();
			this.lbOptOut = new DevExpress.XtraEditors.LabelControl();
			this.txtCompanyName = new DevExpress.XtraEditors.TextEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.txtName = new DevExpress.XtraEditors.TextEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.txtEmailAddress = new DevExpress.XtraEditors.TextEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.pageCompany = new DevExpress.XtraWizard.WizardPage();
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.txtReseller = new DevExpress.XtraEditors.TextEdit();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.cbCountry = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cbState = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(frmRemoteRegistrationWaitForm), true, true);
			this.chkOptIn = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.wizardRegistration)).BeginInit();
			this.wizardRegistration.SuspendLayout();
			this.pageWelcome.SuspendLayout();
			this.pageSerialNumber.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSerialNumber.Properties)).BeginInit();
			this.pageComplete.SuspendLayout();
			this.pageSerialAlreadyRegistered.SuspendLayout();
			this.pageEmail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmailAddress.Properties)).BeginInit();
			this.pageCompany.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtReseller.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbCountry.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbState.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOptIn.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// wizardRegistration
			// 
			this.wizardRegistration.Controls.Add(this.pageWelcome);
			this.wizardRegistration.Controls.Add(this.pageSerialNumber);
			this.wizardRegistration.Controls.Add(this.pageComplete);
			this.wizardRegistration.Controls.Add(this.pageSerialAlreadyRegistered);
			this.wizardRegistration.Controls.Add(this.pageEmail);
			this.wizardRegistration.Controls.Add(this.pageCompany);
			this.wizardRegistration.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardRegistration.Location = new System.Drawing.Point(0, 0);
			this.wizardRegistration.Name = "wizardRegistration";
			this.wizardRegistration.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.pageWelcome,
            this.pageSerialNumber,
            this.pageSerialAlreadyRegistered,
            this.pageEmail,
            this.pageCompany,
            this.pageComplete});
			this.wizardRegistration.Size = new System.Drawing.Size(538, 331);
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
			this.pageWelcome.IntroductionText = "This wizard walks you through the process of registering your Serial Number.";
			this.pageWelcome.Name = "pageWelcome";
			this.pageWelcome.Size = new System.Drawing.Size(478, 169);
			this.pageWelcome.Text = "Register your Serial Number";
			// 
			// lbIntroduction
			// 
			this.lbIntroduction.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.lbIntroduction.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.lbIntroduction.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lbIntroduction.Location = new System.Drawing.Point(26, 3);
			this.lbIntroduction.Name = "lbIntroduction";
			this.lbIntroduction.Size = new System.Drawing.Size(427, 54);
			this.lbIntroduction.TabIndex = 0;
			this.lbIntroduction.Text = "Introduction";
			// 
			// pageSerialNumber
			// 
			this.pageSerialNumber.Controls.Add(this.lbSerialType);
			this.pageSerialNumber.Controls.Add(this.txtSerialNumber);
			this.pageSerialNumber.Controls.Add(this.labelControl1);
			this.pageSerialNumber.Name = "pageSerialNumber";
			this.pageSerialNumber.Size = new System.Drawing.Size(478, 169);
			this.pageSerialNumber.Text = "Product Serial Number";
			// 
			// lbSerialType
			// 
			this.lbSerialType.Location = new System.Drawing.Point(156, 29);
			this.lbSerialType.Name = "lbSerialType";
			this.lbSerialType.Size = new System.Drawing.Size(10, 13);
			this.lbSerialType.TabIndex = 2;
			this.lbSerialType.Text = "??";
			// 
			// txtSerialNumber
			// 
			this.txtSerialNumber.Location = new System.Drawing.Point(156, 3);
			this.txtSerialNumber.Name = "txtSerialNumber";
			this.txtSerialNumber.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtSerialNumber.Properties.Mask.EditMask = "AAAAAAAA-AAAA-AAAA";
			this.txtSerialNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
			this.txtSerialNumber.Size = new System.Drawing.Size(150, 20);
			this.txtSerialNumber.TabIndex = 1;
			this.txtSerialNumber.EditValueChanged += new System.EventHandler(this.txtSerialNumber_EditValueChanged);
			this.txtSerialNumber.Validating += new System.ComponentModel.CancelEventHandler(this.txtSerialNumber_Validating);
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(26, 6);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(124, 13);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Enter your Serial Number:";
			// 
			// pageComplete
			// 
			this.pageComplete.Controls.Add(this.lbMessageComplete);
			this.pageComplete.Name = "pageComplete";
			this.pageComplete.Size = new System.Drawing.Size(478, 169);
			this.pageComplete.Text = "Registration Complete";
			// 
			// lbMessageComplete
			// 
			this.lbMessageComplete.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.lbMessageComplete.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.lbMessageComplete.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lbMessageComplete.Location = new System.Drawing.Point(26, 3);
			this.lbMessageComplete.Name = "lbMessageComplete";
			this.lbMessageComplete.Size = new System.Drawing.Size(427, 54);
			this.lbMessageComplete.TabIndex = 2;
			this.lbMessageComplete.Text = "Message";
			// 
			// pageSerialAlreadyRegistered
			// 
			this.pageSerialAlreadyRegistered.Controls.Add(this.lbMessageSerialRegistered);
			this.pageSerialAlreadyRegistered.Name = "pageSerialAlreadyRegistered";
			this.pageSerialAlreadyRegistered.Size = new System.Drawing.Size(478, 169);
			this.pageSerialAlreadyRegistered.Text = "Product Already Registered";
			// 
			// lbMessageSerialRegistered
			// 
			this.lbMessageSerialRegistered.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.lbMessageSerialRegistered.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.lbMessageSerialRegistered.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lbMessageSerialRegistered.Location = new System.Drawing.Point(26, 3);
			this.lbMessageSerialRegistered.Name = "lbMessageSerialRegistered";
			this.lbMessageSerialRegistered.Size = new System.Drawing.Size(427, 54);
			this.lbMessageSerialRegistered.TabIndex = 1;
			this.lbMessageSerialRegistered.Text = "Message";
			// 
			// pageEmail
			// 
			this.pageEmail.Controls.Add(this.lbOptOut);
			this.pageEmail.Controls.Add(this.txtCompanyName);
			this.pageEmail.Controls.Add(this.labelControl5);
			this.pageEmail.Controls.Add(this.txtName);
			this.pageEmail.Controls.Add(this.labelControl4);
			this.pageEmail.Controls.Add(this.txtEmailAddress);
			this.pageEmail.Controls.Add(this.labelControl3);
			this.pageEmail.Controls.Add(this.labelControl2);
			this.pageEmail.Controls.Add(this.chkOptIn);
			this.pageEmail.Name = "pageEmail";
			this.pageEmail.Size = new System.Drawing.Size(478, 169);
			this.pageEmail.Text = "Registration Information";
			// 
			// lbOptOut
			// 
			this.lbOptOut.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.lbOptOut.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.lbOptOut.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lbOptOut.Location = new System.Drawing.Point(9, 135);
			this.lbOptOut.Name = "lbOptOut";
			this.lbOptOut.Size = new System.Drawing.Size(460, 31);
			this.lbOptOut.TabIndex = 8;
			this.lbOptOut.Text = "Your information will be kept confidential and will not be resold or used for any" +
				" other purpose.  You may opt out at any time by visiting http://www.registration-portal.example/" +
				"registration/optin.asp  ";
			// 
			// txtCompanyName
			// 
			this.txtCompanyName.Location = new System.Drawing.Point(157, 74);
			this.txtCompanyName.Name = "txtCompanyName";
			this.txtCompanyName.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.txtCompanyName.Properties.NullValuePrompt = "Your Company";
			this.txtCompanyName.Size = new System.Drawing.Size(150, 20);
			this.txtCompanyName.TabIndex = 7;
			this.txtCompanyName.EditValueChanged += new System.EventHandler(this.txtCompanyName_EditValueChanged);
			this.txtCompanyName.Validating += new System.ComponentModel.CancelEventHandler(this.txtCompanyName_Validating);
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(63, 77);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(79, 13);
			this.labelControl5.TabIndex = 6;
			this.labelControl5.Text = "Company Name:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(157, 48);
			this.txtName.Name = "txtName";
			this.txtName.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.txtName.Properties.NullValuePrompt = "Your Name";
			this.txtName.Size = new System.Drawing.Size(150, 20);
			this.txtName.TabIndex = 5;
			this.txtName.EditValueChanged += new System.EventHandler(this.txtName_EditValueChanged);
			this.txtName.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(63, 51);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(56, 13);
			this.labelControl4.TabIndex = 4;
			this.labelControl4.Text = "Your Name:";
			// 
			// txtEmailAddress
			// 
			this.txtEmailAddress.Location = new System.Drawing.Point(157, 22);
			this.txtEmailAddress.Name = "txtEmailAddress";
			this.txtEmailAddress.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.txtEmailAddress.Properties.Mask.ShowPlaceHolders = false;
			this.txtEmailAddress.Properties.NullValuePrompt = "Email Address";
			this.txtEmailAddress.Size = new System.Drawing.Size(150, 20);
			this.txtEmailAddress.TabIndex = 3;
			this.txtEmailAddress.EditValueChanged += new System.EventHandler(this.txtEmailAddress_EditValueChanged);
			this.txtEmailAddress.Validating += new System.ComponentModel.CancelEventHandler(this.txtEmailAddress_Validating);
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(63, 25);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(70, 13);
			this.labelControl3.TabIndex = 2;
			this.labelControl3.Text = "Email Address:";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(26, 3);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(175, 13);
			this.labelControl2.TabIndex = 1;
			this.labelControl2.Text = "Enter your Registration Information:";
			// 
			// pageCompany
			// 
			this.pageCompany.Controls.Add(this.labelControl10);
			this.pageCompany.Controls.Add(this.txtReseller);
			this.pageCompany.Controls.Add(this.labelControl9);
			this.pageCompany.Controls.Add(this.cbCountry);
			this.pageCompany.Controls.Add(this.cbState);
			this.pageCompany.Controls.Add(this.labelControl8);
			this.pageCompany.Controls.Add(this.labelControl7);
			this.pageCompany.Name = "pageCompany";
			this.pageCompany.Size = new System.Drawing.Size(478, 169);
			this.pageCompany.Text = "Company Information";
			// 
			// labelControl10
			// 
			this.labelControl10.Location = new System.Drawing.Point(63, 77);
			this.labelControl10.Name = "labelControl10";
			this.labelControl10.Size = new System.Drawing.Size(42, 13);
			this.labelControl10.TabIndex = 8;
			this.labelControl10.Text = "Reseller:";
			// 
			// txtReseller
			// 
			this.txtReseller.Location = new System.Drawing.Point(157, 74);
			this.txtReseller.Name = "txtReseller";
			this.txtReseller.Properties.NullValuePrompt = "Enter Reseller";
			this.txtReseller.Size = new System.Drawing.Size(179, 20);
			this.txtReseller.TabIndex = 7;
			this.txtReseller.EditValueChanged += new System.EventHandler(this.txtReseller_EditValueChanged);
			this.txtReseller.Validating += new System.ComponentModel.CancelEventHandler(this.txtReseller_Validating);
			// 
			// labelControl9
			// 
			this.labelControl9.Location = new System.Drawing.Point(63, 51);
			this.labelControl9.Name = "labelControl9";
			this.labelControl9.Size = new System.Drawing.Size(43, 13);
			this.labelControl9.TabIndex = 6;
			this.labelControl9.Text = "Country:";
			// 
			// cbCountry
			// 
			this.cbCountry.Location = new System.Drawing.Point(157, 48);
			this.cbCountry.Name = "cbCountry";
			this.cbCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbCountry.Properties.NullValuePrompt = "Select Country";
			this.cbCountry.Size = new System.Drawing.Size(179, 20);
			this.cbCountry.TabIndex = 5;
			this.cbCountry.SelectedIndexChanged += new System.EventHandler(this.cbCountry_SelectedIndexChanged);
			this.cbCountry.Validating += new System.ComponentModel.CancelEventHandler(this.cbCountry_Validating);
			// 
			// cbState
			// 
			this.cbState.Location = new System.Drawing.Point(157, 22);
			this.cbState.Name = "cbState";
			this.cbState.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbState.Properties.NullValuePrompt = "Select State";
			this.cbState.Size = new System.Drawing.Size(179, 20);
			this.cbState.TabIndex = 4;
			this.cbState.SelectedIndexChanged += new System.EventHandler(this.cbState_SelectedIndexChanged);
			this.cbState.Validating += new System.ComponentModel.CancelEventHandler(this.cbState_Validating);
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(63, 25);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(75, 13);
			this.labelControl8.TabIndex = 3;
			this.labelControl8.Text = "State/Province:";
			// 
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(26, 3);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(194, 13);
			this.labelControl7.TabIndex = 2;
			this.labelControl7.Text = "Please enter your Company information:";
			// 
			// chkOptIn
			// 
			this.chkOptIn.Location = new System.Drawing.Point(155, 111);
			this.chkOptIn.Name = "chkOptIn";
			this.chkOptIn.Properties.Appearance.Options.UseTextOptions = true;
			this.chkOptIn.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.chkOptIn.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.chkOptIn.Properties.AutoHeight = false;
			this.chkOptIn.Properties.Caption = "Check to receive e-mail notification of product upgrades.";
			this.chkOptIn.Size = new System.Drawing.Size(314, 18);
			this.chkOptIn.TabIndex = 9;
			// 
			// frmRemoteRegistrationWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(538, 331);
			this.ControlBox = false;
			this.Controls.Add(this.wizardRegistration);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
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
			this.pageWelcome.ResumeLayout(false);
			this.pageSerialNumber.ResumeLayout(false);
			this.pageSerialNumber.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSerialNumber.Properties)).EndInit();
			this.pageComplete.ResumeLayout(false);
			this.pageSerialAlreadyRegistered.ResumeLayout(false);
			this.pageEmail.ResumeLayout(false);
			this.pageEmail.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmailAddress.Properties)).EndInit();
			this.pageCompany.ResumeLayout(false);
			this.pageCompany.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtReseller.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbCountry.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbState.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOptIn.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmRegistrationWizard_Load(object sender, System.EventArgs e)
		{
			// The welcome page's introduction text is mirrored into a label on that page, and the
			// serial-type label starts empty until a valid serial is typed.
			lbIntroduction.Text = pageWelcome.IntroductionText;
			lbSerialType.Text = "";

			txtSerialNumber.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			txtEmailAddress.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			txtName.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			txtCompanyName.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;

			// Pre-fills the contact fields from values saved by an earlier NextClick; the ""
			// default is used when nothing was saved.
			txtEmailAddress.Text = RegistrationHelpers.ReadUserSetting(_strUserSettingKey, "Email", "");
			txtName.Text = RegistrationHelpers.ReadUserSetting(_strUserSettingKey, "Name", "");
			txtCompanyName.Text = RegistrationHelpers.ReadUserSetting(_strUserSettingKey, "Company", "");
			// NextClick stores OptIn as the text of a bool, and SafeBool turns it back into the
			// checkbox state.
			chkOptIn.Checked = GlobalHelpers.SafeBool(RegistrationHelpers.ReadUserSetting(_strUserSettingKey, "OptIn", ""));
			// An empty editor is reset to null, so it holds no value and shows its NullValuePrompt
			// instead of an empty string.
			if (GlobalHelpers.SafeString(txtEmailAddress.EditValue) == "") {txtEmailAddress.EditValue = null;}
			if (GlobalHelpers.SafeString(txtName.EditValue) == "") {txtName.EditValue = null;}
			if (GlobalHelpers.SafeString(txtCompanyName.EditValue) == "") {txtCompanyName.EditValue = null;}

			// The combos must be filled before SetComboboxValue runs, because it can only select
			// an existing item whose ItemData matches.
			LoadStateCombobox();
			LoadCountryCombobox();

			txtReseller.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			
			// A saved value that matches no item leaves the selection as the loader set it: none
			// for state, the first entry for country.
			SetComboboxValue(cbState,  RegistrationHelpers.ReadUserSetting(_strUserSettingKey, "State", ""));
			SetComboboxValue(cbCountry,  RegistrationHelpers.ReadUserSetting(_strUserSettingKey, "Country", ""));
			txtReseller.Text = RegistrationHelpers.ReadUserSetting(_strUserSettingKey, "Reseller", "");

			// Resets to null when GetComboboxValue yields "", which happens when nothing is
			// selected or the selected item's ItemData is empty.
			if (GetComboboxValue(cbState) == "") {cbState.EditValue = null;}
			if (GetComboboxValue(cbCountry) == "") {cbCountry.EditValue = null;}
			if (GlobalHelpers.SafeString(txtReseller.EditValue) == "") {txtReseller.EditValue = null;}

			if (_NonOEMMode.Length < 5)
			{
				chkOptIn.Checked = false;
				chkOptIn.Visible = false;
				lbOptOut.Visible = false;
			}

			// Runs validation once, now that the fields hold their loaded values.
			this.Validate();
		}

		private void frmRegistrationWizard_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (!this.bAllowClose)
			{
				// The close may arrive already cancelled by a field that fails validation: Yes closes anyway.
				e.Cancel = (XtraMessageBox.Show("Are you sure you want to cancel without registering?",
										"Cancel Registration",
										MessageBoxButtons.YesNo,
										MessageBoxIcon.Question) != DialogResult.Yes);
			}
		}

		/// <summary>
		/// Fires when Next is pressed on e.Page, the page being left, and copies that page's inputs
		/// into the fields AttemptRegistration sends. Contact and company values are also saved so
		/// Load can restore them, while the serial number is kept but not saved. The welcome and
		/// already-registered pages capture nothing.
		/// </summary>
		private void wizardRegistration_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
		{
			if (e.Page != pageWelcome)
			{
				if (e.Page == pageSerialNumber)
				{
					// Normalised the same way as in txtSerialNumber_Validating, so the value sent
					// is the one that was checked.
					this._RegistrationSerialNumber = txtSerialNumber.Text.ToUpper().Trim();
				}
				else if (e.Page == pageEmail)
				{
					this._RegistrationEmail = txtEmailAddress.Text;
					this._RegistrationName = txtName.Text;
					this._RegistrationCompany = txtCompanyName.Text;
					this._RegistrationOptIn = chkOptIn.Checked;
                    RegistrationHelpers.SaveUserSetting(_strUserSettingKey, "Email", _RegistrationEmail);
                    RegistrationHelpers.SaveUserSetting(_strUserSettingKey, "Name", _RegistrationName);
                    RegistrationHelpers.SaveUserSetting(_strUserSettingKey, "Company", _RegistrationCompany);
                    RegistrationHelpers.SaveUserSetting(_strUserSettingKey, "OptIn", _RegistrationOptIn.ToString());
				}
				else if (e.Page == pageCompany)
				{
					// Stores each combo's ItemData, which SetComboboxValue matches against on the
					// next Load.
					this._RegistrationState = GetComboboxValue(cbState);
					this._RegistrationCountry = GetComboboxValue(cbCountry);
					this._RegistrationReseller = txtReseller.Text;
                    RegistrationHelpers.SaveUserSetting(_strUserSettingKey, "State", _RegistrationState);
                    RegistrationHelpers.SaveUserSetting(_strUserSettingKey, "Country", _RegistrationCountry);
                    RegistrationHelpers.SaveUserSetting(_strUserSettingKey, "Reseller", _RegistrationReseller);
				}
			}
		}

		/// <summary>
		/// Here e.Page is the page about to be shown. The already-registered page is always stepped
		/// over: moving forward goes on to the email page and moving back returns to the serial
		/// page. Arriving at the email or company page recomputes its AllowNext from the current
		/// values, so Next reflects pre-filled fields.
		/// </summary>
		private void wizardRegistration_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
		{
			if ((e.Page != pageWelcome) &&
				(e.Page != pageSerialNumber))
			{
				if (e.Page == pageSerialAlreadyRegistered)
				{
					if (e.Direction == DevExpress.XtraWizard.Direction.Forward)
					{
						e.Page = pageEmail;
					}
					else
					{
						e.Page = pageSerialNumber;
					}
				}
				else if (e.Page == pageEmail)
				{
					EmailCheckNextButton();
				}
				else if (e.Page == pageCompany)
				{
					CompanyCheckNextButton();
				}
				else if (e.Page == pageComplete)
				{
					// Registration runs synchronously during the page change, each time the
					// completion page is entered, and the page then shows whatever message this
					// call leaves in lbMessageComplete.
					AttemptRegistration();
				}
			}
		}

		/// <summary>
		/// Puts the cursor in the serial box with its text selected whenever that page appears, so
		/// typing replaces a previous entry.
		/// </summary>
		private void wizardRegistration_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
		{
			if (e.Page == pageSerialNumber)
			{
				txtSerialNumber.Focus();
				txtSerialNumber.SelectAll();
			}
		}

		private void wizardRegistration_FinishClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Lets the close that follows Finish pass FormClosing without the cancel prompt.
			this.bAllowClose = true;
		}

		/// <summary>
		/// Validating on every edit updates the type label and AllowNext as the user types, not
		/// only when focus leaves the box.
		/// </summary>
		private void txtSerialNumber_EditValueChanged(object sender, System.EventArgs e)
		{
			txtSerialNumber.DoValidate();
		}

		private void txtSerialNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Starts out rejected and cleared, and only an accepted match below sets Next, the
			// label and e.Cancel back. A type found in _ExpectedTypes is accepted with a quantity
			// code above zero, such as 3; a code of zero or below passes only when it equals
			// SiteLicenseQty.
			pageSerialNumber.AllowNext = false;
			e.Cancel = true;
			lbSerialType.Text = "";

			clsRegistrationType.RegistrationTypes type = clsRegistrationType.GetTypeFromSerial(txtSerialNumber.Text.ToUpper().Trim());
			// An empty _ExpectedTypes leaves every serial rejected, and break ends the search
			// after the first accepted match.
			foreach(clsRegistrationType.RegistrationTypes currentType in this._ExpectedTypes)
			{
				if (currentType == type)
				{
					int qty = clsRegistrationType.GetQtyCodeFromSerial(currentType, txtSerialNumber.Text.ToUpper().Trim());
					if ((qty > 0) ||(qty == clsRegistrationType.SiteLicenseQty))
					{
						lbSerialType.Text = clsRegistrationType.GetRegistrationDescription(currentType, qty);
						pageSerialNumber.AllowNext = true;
						e.Cancel = false;
						break;
					}
				}
			}
		}

		private void txtEmailAddress_EditValueChanged(object sender, System.EventArgs e)
		{
			txtEmailAddress.DoValidate();
			EmailCheckNextButton();
		}

		private void txtEmailAddress_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			int iAt = txtEmailAddress.Text.IndexOf('@');
			int iDot = 0;
			if (iAt > 0)
			{
				iDot = txtEmailAddress.Text.IndexOf('.', iAt);
			}
			e.Cancel = (((iAt <= 0) ||(iDot <= 0)));
		}	

		private void txtName_EditValueChanged(object sender, System.EventArgs e)
		{
			txtName.DoValidate();
			EmailCheckNextButton();
		}

		/// <summary>
		/// Any non-empty text passes, including text made only of spaces.
		/// </summary>
		private void txtName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = (txtName.Text.Length == 0);
		}

		private void txtCompanyName_EditValueChanged(object sender, System.EventArgs e)
		{
			txtCompanyName.DoValidate();
			EmailCheckNextButton();
		}

		private void txtCompanyName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = (txtCompanyName.Text.Length == 0);
		}

		/// <summary>
		/// Enables Next on the email page only when email, name and company pass the same tests as
		/// their Validating handlers. It is called after each change to those three fields and
		/// whenever the page is entered.
		/// </summary>
		private void EmailCheckNextButton()
		{
			int iAt = txtEmailAddress.Text.IndexOf('@');
			int iDot = 0;
			if (iAt > 0)
			{
				iDot = txtEmailAddress.Text.IndexOf('.', iAt);
			}
			bool bEmailOK = ((iAt > 0) && (iDot > 0));
			bool bNameOK = (txtName.Text.Length > 0);
			bool bCompanyOK = (txtCompanyName.Text.Length > 0);

			pageEmail.AllowNext = (bEmailOK & bNameOK & bCompanyOK);
		}

		/// <summary>
		/// Each row of the two-column state table becomes one ComboBoxItemData built from column 1
		/// and then column 0. The list starts with nothing selected, which the state Validating
		/// handler treats as invalid.
		/// </summary>
		private void LoadStateCombobox()
		{
			for(int iPos = 0; iPos < clsStatesCountries.saStates.GetLength(0); iPos++)
			{
				RegistrationHelpers.ComboBoxItemData itemdata = new RegistrationHelpers.ComboBoxItemData(clsStatesCountries.saStates[iPos,1], clsStatesCountries.saStates[iPos,0]);
				this.cbState.Properties.Items.Add(itemdata);
			}

			cbState.SelectedIndex = -1;

		}

		private void LoadCountryCombobox()
		{
			for(int iPos = 0; iPos < clsStatesCountries.saCountries.GetLength(0); iPos++)
			{
				RegistrationHelpers.ComboBoxItemData itemdata = new RegistrationHelpers.ComboBoxItemData(clsStatesCountries.saCountries[iPos,1], clsStatesCountries.saCountries[iPos,0]);
				this.cbCountry.Properties.Items.Add(itemdata);
			}

			// Unlike the state list, the country list defaults to the first entry, so the country
			// check passes in CompanyCheckNextButton before the user picks one.
			cbCountry.SelectedIndex = 0;
		}

		/// <summary>
		/// Selects the first item whose ItemData equals strValue exactly, comparing
		/// case-sensitively. Items that are not ComboBoxItemData are skipped, and when nothing
		/// matches the current selection stays as it was.
		/// </summary>
		private void SetComboboxValue(ComboBoxEdit cb, string strValue)
		{
			for (int iPos = 0; iPos < cb.Properties.Items.Count; iPos++)
			{
				RegistrationHelpers.ComboBoxItemData item = cb.Properties.Items[iPos] as RegistrationHelpers.ComboBoxItemData;
				if (item != null)
				{
					if (item.ItemData == strValue)
					{
						cb.SelectedIndex = iPos;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Returns "" when EditValue is null or is not a ComboBoxItemData, so callers can treat ""
		/// as no selection.
		/// </summary>
		private string GetComboboxValue(ComboBoxEdit cb)
		{
			string strValue = "";
			
			RegistrationHelpers.ComboBoxItemData item = cb.EditValue as RegistrationHelpers.ComboBoxItemData;
			if (item != null)
			{
				strValue = item.ItemData;
			}
			
			return strValue;
		}

		private void cbState_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			cbState.DoValidate();
			CompanyCheckNextButton();
		}

		private void cbState_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A negative SelectedIndex means nothing is chosen from the list.
			e.Cancel = (cbState.SelectedIndex < 0);
		}

		private void cbCountry_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			cbCountry.DoValidate();
			CompanyCheckNextButton();
		}

		private void cbCountry_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = (cbCountry.SelectedIndex < 0);
		}

		private void txtReseller_EditValueChanged(object sender, System.EventArgs e)
		{
			txtReseller.DoValidate();
			CompanyCheckNextButton();
		}

		private void txtReseller_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The text is trimmed here, so a reseller made only of spaces is rejected.
			e.Cancel = (txtReseller.Text.Trim().Length == 0);
		}

		/// <summary>
		/// Enables Next on the company page when a state and a country are selected and the
		/// reseller box has any text. It is called on each change to these fields and whenever the
		/// page is entered.
		/// </summary>
		private void CompanyCheckNextButton()
		{
			bool bStateOK = (cbState.SelectedIndex >= 0);
			bool bCountryOK = (cbCountry.SelectedIndex >= 0);
			bool bResellerOK = (txtReseller.Text.Length > 0);

			pageCompany.AllowNext = (bStateOK && bCountryOK && bResellerOK);
		}

		/// <summary>
		/// Builds one request from the captured fields, sends it through _Client with
		/// frmMain.BuildAuthentication(), and turns the return code into the completion page's
		/// message and title. The wait form is shown first and closed at the end; because the catch
		/// takes every exception, CloseWaitForm is still reached after a failure inside the try.
		/// </summary>
		private void AttemptRegistration()
		{
            bool bSuccess = false;
            splashScreenManager1.ShowWaitForm();
			try
			{
                ServerConfiguration sc = new ServerConfiguration();
                RemoteManagement.OmniServerRegisterSerialRequest request = new RemoteManagement.OmniServerRegisterSerialRequest();
                // The request carries a hash of the caller's password, produced by
                // ServerConfiguration, in place of the password itself.
                request.Password = sc.CreateRemoteManagementPasswordHash(this._ServerPassword);
                request.RegistrationSerialNumber = _RegistrationSerialNumber;
                request.RegistrationEmail = _RegistrationEmail;
                request.RegistrationName = _RegistrationName;
                request.RegistrationCompany = _RegistrationCompany;
                request.RegistrationOptIn = _RegistrationOptIn;
                request.RegistrationState = _RegistrationState;
                request.RegistrationCountry = _RegistrationCountry;
                request.RegistrationReseller = _RegistrationReseller;

                RemoteManagement.OmniServerRegisterSerialReturnCodes returnCode = this._Client.OmniServerRegisterSerial(frmMain.BuildAuthentication(), request);
				// Return codes not listed here leave lbMessageComplete with its previous text, and
				// the page is titled as failed.
				switch(returnCode)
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

                    case RemoteManagement.OmniServerRegisterSerialReturnCodes.UnknownError:
                    // These three codes share the generic connection message.
                    case RemoteManagement.OmniServerRegisterSerialReturnCodes.DeviceNotAuthenticated:
                    case RemoteManagement.OmniServerRegisterSerialReturnCodes.CommunicationsVersion:
						lbMessageComplete.Text = "Error connecting to the server!";
						break;

                    case RemoteManagement.OmniServerRegisterSerialReturnCodes.RemoteManagementNotEnabled:
                        lbMessageComplete.Text = "Remote Management is not enabled for this server!";
                        break;

                    case RemoteManagement.OmniServerRegisterSerialReturnCodes.RemoteManagementPasswordMismatch:
                        lbMessageComplete.Text = "The Remote Management password is incorrect!";
                        break;
				}
			}
			catch
			{
				// Any exception, whether from building the request or from the call, ends up here,
				// and the registration counts as failed.
				lbMessageComplete.Text = "There was a problem connecting to the Registration Server to complete the automated registration process.  Please try your registration again!";
			}

            // Only a Success code sets bSuccess, so every other outcome retitles the page as
            // failed.
            if (bSuccess)
			{
				pageComplete.Text = "Registration Complete";
			}
			else
			{
				pageComplete.Text = "Registration Failed";
			}
            splashScreenManager1.CloseWaitForm();
		}
	}
}
