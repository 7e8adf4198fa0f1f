/*
 * Shows a one-line note and a button that starts NorviVo.exe from the folder of the running
 * assembly. InitializeComponent, called from the constructor, builds the label and button and
 * wires the click handler.
 */
using System;
using System.IO;
using System.Reflection;

namespace SolviLin
{
    /// <summary>
    /// Console page "OMNI Server Licensing": the server's terminal packs are registered and removed in the OMNI
    /// Server Configuration program (NorviVo, Registration tab), which this page starts from beside the console.
    /// </summary>
    public class ucOmniLicensing : WindowsUINavigateControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnOmniServerConfiguration;

        public ucOmniLicensing()
        {
            InitializeComponent();
        }

        private void btnOmniServerConfiguration_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is the directory of the executing assembly's file joined with
                // "NorviVo.exe", so that program has to sit in the same folder as this assembly.
                // Any exception from Process.Start is caught and dropped, including one for a
                // missing file, so the click then does nothing visible.
                System.Diagnostics.Process.Start(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "NorviVo.exe"));
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnOmniServerConfiguration = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(22, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(520, 19);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "OMNI Server licenses are registered in the OMNI Server Configuration program.";
            // 
            // btnOmniServerConfiguration
            // 
            this.btnOmniServerConfiguration.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnOmniServerConfiguration.Appearance.Options.UseFont = true;
            this.btnOmniServerConfiguration.Location = new System.Drawing.Point(22, 50);
            this.btnOmniServerConfiguration.Name = "btnOmniServerConfiguration";
            this.btnOmniServerConfiguration.Size = new System.Drawing.Size(260, 34);
            this.btnOmniServerConfiguration.TabIndex = 1;
            this.btnOmniServerConfiguration.Text = "OMNI Server Configuration";
            this.btnOmniServerConfiguration.Click += new System.EventHandler(this.btnOmniServerConfiguration_Click);
            // 
            // ucOmniLicensing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOmniServerConfiguration);
            this.Controls.Add(this.labelControl1);
            this.Name = "ucOmniLicensing";
            this.Size = new System.Drawing.Size(720, 480);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
