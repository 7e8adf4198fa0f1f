/*
 * Shows a dialog that attaches an OEM branding license to the shared program object in
 * GlobalCore.Program.oemLicense. The user picks a license file, whose first line fills the
 * company/project box, then types a passcode. Apply hashes that passcode and compares it with the
 * file's second line; on a match it stores the company/project and the file path on the license
 * object and closes. Clear wipes those values and the stored OEM hash at once. This form only sets
 * the values; ITOEMLicense.Save recomputes OEMHash from OEMCompany when the program is saved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using EvneNex;
using DevExpress.XtraEditors;
using System.Resources;
using System.Security.Cryptography;
using System.Text;

namespace ValsaRio
{
    /// <summary>
    /// Fixed-size dialog that works only through the shared GlobalCore.Program.oemLicense object,
    /// so its changes take effect without any result being returned to the caller.
    /// </summary>
    public class frmOEMLicense : DevExpress.XtraEditors.XtraForm
    {
        #region frmOEMLicense
        /// <summary>
        /// Constructor
        /// </summary>
        public frmOEMLicense()
        {
            InitializeComponent();
        }
        #endregion
        #region frmOEMLicense_Load
        /// <summary>
        /// Form load event
        /// </summary>
        /// <param name="sender">The form that sent the event</param>
        /// <param name="e">The arguments passed</param>
        private void frmOEMLicense_Load(object sender, EventArgs e)
        {
            // Reloads whatever OEM values the program already carries, so reopening the dialog
            // shows the current license.
            this.txtOEMLicenseFile.Text = GlobalCore.Program.oemLicense.OEMFile.DesignValue;
            this.txtOEMCompany.Text = GlobalCore.Program.oemLicense.OEMCompany.DesignValue;
            // The passcode is never stored, so it starts blank each time and Apply stays disabled
            // until something is typed.
            this.txtOEMPasscode.Text = "";
            this.btnOEMApply.Enabled = false;
        }
        #endregion
        #region txtOEMLicenseFile_ButtonClick
        /// <summary>
        /// Set the OEM file when the them sets the location
        /// </summary>
        /// <param name="sender">The control that sent the event</param>
        /// <param name="e">The arguments passed</param>
        private void txtOEMLicenseFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Any failure in the dialog or the file read is swallowed. Because the path is set
            // before the read, a failed read leaves the new path next to the old company text.
            try
            {
                using ( DevExpress.XtraEditors.XtraOpenFileDialog dc = new DevExpress.XtraEditors.XtraOpenFileDialog() )
                {
                    dc.CheckFileExists = true;
                    dc.CheckPathExists = true;
                    dc.DefaultExt = "oem4";
                    // Opens the dialog on the currently chosen file, if any.
                    dc.FileName = this.txtOEMLicenseFile.Text;
                    dc.Filter = "OEM Files (*.oem4)|*.oem4";
                    dc.Multiselect = false;
                    dc.Title = "Select OEM File";
                    if ( dc.ShowDialog() == DialogResult.OK )
                    {
                        this.txtOEMLicenseFile.Text = dc.FileName;
                        using( System.IO.StreamReader sr = new System.IO.StreamReader(dc.FileName) )
                        {
                            // Only the first line is shown here; Apply reads the same file again
                            // instead of relying on this box.
                            this.txtOEMCompany.Text = sr.ReadLine();
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
        #region btnOEMClear_Click
        /// <summary>
        /// Remove any OEM licenses
        /// </summary>
        /// <param name="sender">The control that sent the event</param>
        /// <param name="e">The arguments passed</param>
        private void btnOEMClear_Click(object sender, EventArgs e)
        {
            // Acts at once without a passcode and leaves the form open. With OEMCompany empty, the
            // next save writes an empty OEMHash.
            this.txtOEMCompany.Text = "";
            this.txtOEMLicenseFile.Text = "";
            this.txtOEMPasscode.Text = "";

            GlobalCore.Program.oemLicense.OEMCompany.DesignValue = "";
            GlobalCore.Program.oemLicense.OEMFile.DesignValue = "";
            GlobalCore.Program.oemLicense.OEMHash.DesignValue = "";
        }
        #endregion
        #region txtOEMPasscode_EditValueChanged
        /// <summary>
        /// Enable or disable the OEM button
        /// </summary>
        /// <param name="sender">The control that sent the event</param>
        /// <param name="e">The arguments passed</param>
        private void txtOEMPasscode_EditValueChanged(object sender, EventArgs e)
        {
            // Apply is enabled for any non-empty passcode; the real check happens on click.
            this.btnOEMApply.Enabled = this.txtOEMPasscode.Text.Length > 0;
        }
        #endregion
        #region btnOEMApply_Click
        /// <summary>
        /// Apply the OEM license
        /// </summary>
        /// <param name="sender">The form that sent the event</param>
        /// <param name="e">The arguments passed</param>
        private void btnOEMApply_Click(object sender, EventArgs e)
        {
            try
            {
                string sCompanyProject = "";
                string sPasscode = "";
                
                // Read the OEM file
                using(System.IO.StreamReader sr = new System.IO.StreamReader(this.txtOEMLicenseFile.Text) )
                {
                    // The file layout is the company/project on line one and the passcode hash on
                    // line two. A file with fewer lines yields null here, which never equals a
                    // hash, so it ends in "Invalid Passcode".
                    sCompanyProject = sr.ReadLine();
                    sPasscode = sr.ReadLine();
                }

                // Hash the passcode 
                string sCheck = this.HashString(this.txtOEMPasscode.Text);
                // Ordinal, case-sensitive comparison, so the file must hold the 32 lowercase hex
                // characters that HashString produces.
                if ( sPasscode != sCheck )
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Invalid Passcode");
                    return;
                }

                // Apply the OEM and close
                GlobalCore.Program.oemLicense.OEMCompany.DesignValue = sCompanyProject;
                // Stores the path, not the file contents; ITOEMLicense.Save later writes this path
                // as Base64 of its ASCII bytes.
                GlobalCore.Program.oemLicense.OEMFile.DesignValue = this.txtOEMLicenseFile.Text;
                // The form closes only on success. A missing or unreadable file throws into the
                // empty catch, so the form stays open with no message.
                this.Close();
            }
            catch
            {
            }
        }
        #endregion
        #region HashString
        /// <summary>
        /// Hash a given string
        /// </summary>
        /// <param name="strOriginalString">The string to hash</param>
        /// <returns>The hash string</returns>
        private string HashString(string strOriginalString)
        {
            // Stays empty if hashing throws, and an empty result never matches a real stored hash.
            string sHashed = "";

            try
            {
                using ( MD5 md5Hash = MD5.Create() )
                {
                    // Hashes the UTF-8 bytes, so non-ASCII passcodes hash by their UTF-8 encoding.
                    // MD5 always yields 16 bytes.
                    byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(strOriginalString));

                    // Create a new Stringbuilder to collect the bytes
                    // and create a string.
                    StringBuilder sBuilder = new StringBuilder();

                    // Loop through each byte of the hashed data 
                    // and format each one as a hexadecimal string.
                    for ( int i = 0 ; i < data.Length ; i++ )
                    {
                        // "x2" keeps leading zeros: byte 0x0A becomes "0a". Sixteen bytes
                        // therefore always give exactly 32 characters.
                        sBuilder.Append(data[i].ToString("x2"));
                    }

                    // Return the hexadecimal string.
                    sHashed = sBuilder.ToString();
                }
            }
            catch
            {
            }

            return sHashed;
        }
        #endregion
        #region Windows Forms Designer generated code
        /// <summary>
        /// Required designer variable
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Dispose
        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing">True: Dispose of managed resources</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not during
            // finalization.
            if( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(frmOEMLicense));
            this.btnOEMClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnOEMApply = new DevExpress.XtraEditors.SimpleButton();
            this.txtOEMPasscode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.txtOEMCompany = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.txtOEMLicenseFile = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtOEMPasscode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOEMCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOEMLicenseFile.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOEMClear
            // 
            this.btnOEMClear.Image = global::ValsaRio.Properties.Resources.Delete_16;
            this.btnOEMClear.Location = new System.Drawing.Point(295, 137);
            this.btnOEMClear.Name = "btnOEMClear";
            this.btnOEMClear.Size = new System.Drawing.Size(88, 23);
            this.btnOEMClear.TabIndex = 15;
            this.btnOEMClear.Text = "Clear OEM";
            this.btnOEMClear.Click += new System.EventHandler(this.btnOEMClear_Click);
            // 
            // btnOEMApply
            // 
            this.btnOEMApply.Image = global::ValsaRio.Properties.Resources.Lock_16;
            this.btnOEMApply.Location = new System.Drawing.Point(12, 177);
            this.btnOEMApply.Name = "btnOEMApply";
            this.btnOEMApply.Size = new System.Drawing.Size(124, 23);
            this.btnOEMApply.TabIndex = 14;
            this.btnOEMApply.Text = "Apply OEM License";
            this.btnOEMApply.Click += new System.EventHandler(this.btnOEMApply_Click);
            // 
            // txtOEMPasscode
            // 
            this.txtOEMPasscode.Location = new System.Drawing.Point(12, 139);
            this.txtOEMPasscode.Name = "txtOEMPasscode";
            this.txtOEMPasscode.Size = new System.Drawing.Size(124, 20);
            this.txtOEMPasscode.TabIndex = 13;
            this.txtOEMPasscode.EditValueChanged += new System.EventHandler(this.txtOEMPasscode_EditValueChanged);
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(12, 120);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(49, 13);
            this.labelControl17.TabIndex = 12;
            this.labelControl17.Text = "Passcode:";
            // 
            // txtOEMCompany
            // 
            this.txtOEMCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOEMCompany.Location = new System.Drawing.Point(12, 85);
            this.txtOEMCompany.Name = "txtOEMCompany";
            this.txtOEMCompany.Properties.ReadOnly = true;
            this.txtOEMCompany.Size = new System.Drawing.Size(371, 20);
            this.txtOEMCompany.TabIndex = 11;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(12, 66);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(87, 13);
            this.labelControl16.TabIndex = 10;
            this.labelControl16.Text = "Company/Project:";
            // 
            // txtOEMLicenseFile
            // 
            this.txtOEMLicenseFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOEMLicenseFile.Location = new System.Drawing.Point(12, 30);
            this.txtOEMLicenseFile.Name = "txtOEMLicenseFile";
            this.txtOEMLicenseFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtOEMLicenseFile.Size = new System.Drawing.Size(371, 20);
            this.txtOEMLicenseFile.TabIndex = 9;
            this.txtOEMLicenseFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtOEMLicenseFile_ButtonClick);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(12, 12);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(83, 13);
            this.labelControl10.TabIndex = 8;
            this.labelControl10.Text = "OEM License File:";
            // 
            // frmOEMLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 215);
            this.Controls.Add(this.btnOEMClear);
            this.Controls.Add(this.btnOEMApply);
            this.Controls.Add(this.txtOEMPasscode);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.txtOEMCompany);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.txtOEMLicenseFile);
            this.Controls.Add(this.labelControl10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOEMLicense";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Apply OEM License";
            this.Load += new System.EventHandler(this.frmOEMLicense_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtOEMPasscode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOEMCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOEMLicenseFile.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        /// <summary>
        /// Created and wired to their event handlers in InitializeComponent.
        /// </summary>
        private SimpleButton btnOEMClear;
        private SimpleButton btnOEMApply;
        private TextEdit txtOEMPasscode;
        private LabelControl labelControl17;
        private TextEdit txtOEMCompany;
        private LabelControl labelControl16;
        private ButtonEdit txtOEMLicenseFile;
        private LabelControl labelControl10;
    }
}
