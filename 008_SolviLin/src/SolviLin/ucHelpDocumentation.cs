/*
 * Page with one label and a button that opens the user guide in the default browser.
 */
using System;

namespace SolviLin
{
    /// <summary>
    /// Console page "Documentation": opens the user guide in the knowledge base, beside the console's other help
    /// links (frmMain's Knowledge Base, Samples and Videos tiles).
    /// </summary>
    public class ucHelpDocumentation : WindowsUINavigateControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnUserGuide;

        public ucHelpDocumentation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Process.Start with a web address lets the shell hand it to the default browser. Any
        /// failure to start one, such as no browser being registered, is swallowed, so the page
        /// stays open without a message.
        /// </summary>
        private void btnUserGuide_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor.example/kb?tab=documentation");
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
            this.btnUserGuide = new DevExpress.XtraEditors.SimpleButton();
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
            this.labelControl1.Text = "The User Guide covers the Program Designer, the clients and the OMNI Server.";
            // 
            // btnUserGuide
            // 
            this.btnUserGuide.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnUserGuide.Appearance.Options.UseFont = true;
            this.btnUserGuide.Location = new System.Drawing.Point(22, 50);
            this.btnUserGuide.Name = "btnUserGuide";
            this.btnUserGuide.Size = new System.Drawing.Size(200, 34);
            this.btnUserGuide.TabIndex = 1;
            this.btnUserGuide.Text = "Open User Guide";
            this.btnUserGuide.Click += new System.EventHandler(this.btnUserGuide_Click);
            // 
            // ucHelpDocumentation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnUserGuide);
            this.Controls.Add(this.labelControl1);
            this.Name = "ucHelpDocumentation";
            this.Size = new System.Drawing.Size(720, 480);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
