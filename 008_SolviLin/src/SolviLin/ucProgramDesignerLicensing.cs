/*
 * Shows whether a Program Designer license is registered on this machine and lets the user
 * register or remove it. CheckLicenseStatus reads the stored serial through clsRegistration, sets
 * the status and serial labels and shows exactly one of the two buttons. It runs on Load, on every
 * navigation to the control and after each button action, so the display follows whatever the
 * wizard or the unregister call changed.
 */
using System;
using System.ComponentModel;
using FenreDor;
using DevExpress.XtraSplashScreen;
using System.Windows.Forms;

namespace SolviLin
{
    public class ucProgramDesignerLicensing : WindowsUINavigateControl
    {
        private DevExpress.XtraEditors.SimpleButton btnRegisterLicense;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lbDesignerLicenseStatus;
        private DevExpress.XtraEditors.LabelControl lbDesignerSerialNumber;
        private DevExpress.XtraEditors.SimpleButton btnUnregisterLicense;
        private IContainer components;

        public ucProgramDesignerLicensing()
        {
            InitializeComponent();
        }

        #region General Events

        private void ucProgramDesignerLicensing_Load(object sender, EventArgs e)
        {
            CheckLicenseStatus();
        }

        /// <summary>
        /// Counts as registered only when a serial is stored and IsSerialRegistered accepts it;
        /// both other outcomes set the same Not Registered state. An exception leaves labels and
        /// buttons as they were.
        /// </summary>
        private void CheckLicenseStatus()
        {
            try
            {
                string outSerial = ""; 
                clsRegistration registration = new clsRegistration();
                if (registration.GetRegisteredSerialNumber(clsRegistrationType.RegistrationTypes.PriroVoDesigner,
                    out outSerial))
                {
                    if (registration.IsSerialRegistered(clsRegistrationType.RegistrationTypes.PriroVoDesigner,
                        outSerial))
                    {
                        this.lbDesignerLicenseStatus.Text = "Registered";
                        this.lbDesignerSerialNumber.Text = outSerial;

                        this.btnRegisterLicense.Visible = false;
                        this.btnUnregisterLicense.Visible = true;
                    }
                    else
                    {
                        this.lbDesignerLicenseStatus.Text = "Not Registered";
                        this.lbDesignerSerialNumber.Text = "";

                        this.btnRegisterLicense.Visible = true;
                        this.btnUnregisterLicense.Visible = false;
                    }
                }
                else
                {
                    this.lbDesignerLicenseStatus.Text = "Not Registered";
                    this.lbDesignerSerialNumber.Text = "";

                    this.btnRegisterLicense.Visible = true;
                    this.btnUnregisterLicense.Visible = false;
                }
            }
            catch
            {
            }
        }

        private void btnRegisterLicense_Click(object sender, EventArgs e)
        {
            try
            {
                // The wizard is limited to the PriroVoDesigner type; its dialog result is not
                // read, and the status is re-checked instead.
                using (frmRegistrationWizard wizard = new frmRegistrationWizard(
                    new clsRegistrationType.RegistrationTypes[] {clsRegistrationType.RegistrationTypes.PriroVoDesigner}, false))
                {
                    wizard.ShowDialog();
                }
                CheckLicenseStatus();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Does nothing unless a registered serial exists and the control is hosted in a
        /// DocumentContainer whose container control is frmMain. If Parent is another type, the
        /// cast throws and the outer catch absorbs it.
        /// </summary>
        private void btnUnregisterLicense_Click(object sender, EventArgs e)
        {
            try
            {
                string outSerialNumber = ""; 
                clsRegistration registration = new clsRegistration();
                if (registration.GetRegisteredSerialNumber(clsRegistrationType.RegistrationTypes.PriroVoDesigner,
                    out outSerialNumber))
                {
                    if (registration.IsSerialRegistered(clsRegistrationType.RegistrationTypes.PriroVoDesigner,
                        outSerialNumber))
                    {
                        // Get main frm
                        frmMain mainFrm = ((DevExpress.XtraBars.Docking2010.DocumentContainer)this.Parent).Manager.ContainerControl as frmMain;

                        if (mainFrm != null)
                        {
                            if (mainFrm.ShowFlyoutMessageBox("Unregister Product",
                                "Are you sure you want to remove the Designer License?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // A wait form stays up while UnregisterSerialNumber runs.
                                SplashScreenManager.ShowForm(typeof(frmRegistrationWaitForm));

                                try
                                {
                                    string erroMsg="";
                                    bool bResult = UnregisterSerial.UnregisterSerialNumber(outSerialNumber, out erroMsg);

                                    if (!bResult)
                                    {
                                        // On failure the wait form is closed before the error box
                                        // is shown.
                                        SplashScreenManager.CloseForm();

                                        if (mainFrm != null)
                                        {
                                            mainFrm.ShowFlyoutMessageBox("Unregistration Error",
                                                "Error: " + erroMsg, MessageBoxButtons.OK);
                                        }
                                    }
                                }
                                catch
                                {
                                }


                                // Closes the wait form on the success path; its own try covers the
                                // case where it was already closed above.
                                try
                                {
                                    SplashScreenManager.CloseForm();
                                }
                                catch
                                {
                                }
                            }
                            
                        }
                    }
                }
            }
            catch
            {
            }

            // Runs whether or not anything was removed, so the labels and buttons match the stored
            // state.
            CheckLicenseStatus();
        }

        #endregion // #region General Events

        #region Base Class Contract IWindowsUINavigate

        /// <summary>
        /// Re-reads registration each time the view is shown, picking up changes made elsewhere.
        /// </summary>
        public override void OnNavigateTo()
        {
            CheckLicenseStatus();
        }

        /// <summary>
        /// Nothing to stop; this control runs no background work.
        /// </summary>
        public override void OnNavigateFrom()
        {
        }

        #endregion // #region Base Class Contract IWindowsUINavigate

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Auto Generated Code

        /// <summary>
        /// Designer layout; wires both button clicks and the Load event to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnRegisterLicense = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lbDesignerLicenseStatus = new DevExpress.XtraEditors.LabelControl();
            this.lbDesignerSerialNumber = new DevExpress.XtraEditors.LabelControl();
            this.btnUnregisterLicense = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // btnRegisterLicense
            // 
            this.btnRegisterLicense.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRegisterLicense.Appearance.Options.UseFont = true;
            this.btnRegisterLicense.Location = new System.Drawing.Point(29, 88);
            this.btnRegisterLicense.Name = "btnRegisterLicense";
            this.btnRegisterLicense.Size = new System.Drawing.Size(160, 34);
            this.btnRegisterLicense.TabIndex = 12;
            this.btnRegisterLicense.Text = "Register License";
            this.btnRegisterLicense.Click += new System.EventHandler(this.btnRegisterLicense_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Location = new System.Drawing.Point(29, 26);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(190, 19);
            this.labelControl3.TabIndex = 15;
            this.labelControl3.Text = "Program Designer License:";
            // 
            // lbDesignerLicenseStatus
            // 
            this.lbDesignerLicenseStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDesignerLicenseStatus.Location = new System.Drawing.Point(225, 26);
            this.lbDesignerLicenseStatus.Name = "lbDesignerLicenseStatus";
            this.lbDesignerLicenseStatus.Size = new System.Drawing.Size(104, 19);
            this.lbDesignerLicenseStatus.TabIndex = 16;
            this.lbDesignerLicenseStatus.Text = "Not Registered";
            // 
            // lbDesignerSerialNumber
            // 
            this.lbDesignerSerialNumber.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDesignerSerialNumber.Location = new System.Drawing.Point(225, 51);
            this.lbDesignerSerialNumber.Name = "lbDesignerSerialNumber";
            this.lbDesignerSerialNumber.Size = new System.Drawing.Size(16, 19);
            this.lbDesignerSerialNumber.TabIndex = 17;
            this.lbDesignerSerialNumber.Text = "??";
            // 
            // btnUnregisterLicense
            // 
            this.btnUnregisterLicense.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnregisterLicense.Appearance.Options.UseFont = true;
            this.btnUnregisterLicense.Location = new System.Drawing.Point(225, 88);
            this.btnUnregisterLicense.Name = "btnUnregisterLicense";
            this.btnUnregisterLicense.Size = new System.Drawing.Size(160, 34);
            this.btnUnregisterLicense.TabIndex = 18;
            this.btnUnregisterLicense.Text = "Unregister License";
            this.btnUnregisterLicense.Click += new System.EventHandler(this.btnUnregisterLicense_Click);
            // 
            // ucProgramDesignerLicensing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnUnregisterLicense);
            this.Controls.Add(this.lbDesignerSerialNumber);
            this.Controls.Add(this.lbDesignerLicenseStatus);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.btnRegisterLicense);
            this.Name = "ucProgramDesignerLicensing";
            this.Size = new System.Drawing.Size(416, 148);
            this.Load += new System.EventHandler(this.ucProgramDesignerLicensing_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion // #region Auto Generated Code
    }
}
