using System.ComponentModel;
using System.Windows.Forms;
using ConfigUtilityLib;

namespace ObvaVio
{
    partial class frmMain
    {
        private IContainer components = null;

        private ucDeploymentOverride ucDeploymentOverride;

        #region "Windows Form Designer generated code"

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ucDeploymentOverride = new ConfigUtilityLib.ucDeploymentOverride();

            this.SuspendLayout();
            // 
            // ucDeploymentOverride
            // 
            this.ucDeploymentOverride.Dock = DockStyle.Fill;
            this.ucDeploymentOverride.Location = new System.Drawing.Point(0, 0);
            this.ucDeploymentOverride.Name = "ucDeploymentOverride";
            this.ucDeploymentOverride.Size = new System.Drawing.Size(555, 310);
            this.ucDeploymentOverride.TabIndex = 0;

            // 
            // frmMain
            // 

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(555, 310);
            this.Controls.Add(this.ucDeploymentOverride);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "frmMain";
            this.Text = "Deployment Override Utility";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmMain_FormClosing);
            this.Load += new System.EventHandler(frmMain_Load);
            this.ResizeEnd += new System.EventHandler(frmMain_ResizeEnd);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
