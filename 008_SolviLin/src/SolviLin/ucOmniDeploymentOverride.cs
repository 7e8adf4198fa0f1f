/*
 * Hosts a single ConfigUtilityLib.ucDeploymentOverride, docked to fill the page.
 * InitializeComponent builds it from the constructor, and Dispose releases the components
 * container before handing on to the base control.
 */
namespace SolviLin
{
    /// <summary>
    /// Console page "Deployment Override": edits the deployment override of a program.
    /// </summary>
    public class ucOmniDeploymentOverride : WindowsUINavigateControl
    {
        private ConfigUtilityLib.ucDeploymentOverride ucDeploymentOverride;
        private System.ComponentModel.IContainer components = null;

        public ucOmniDeploymentOverride()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose, never from a
        /// finalizer, and only when it was created.
        /// </summary>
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
            this.ucDeploymentOverride = new ConfigUtilityLib.ucDeploymentOverride();
            this.SuspendLayout();
            // 
            // ucDeploymentOverride
            // 
            this.ucDeploymentOverride.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDeploymentOverride.Location = new System.Drawing.Point(0, 0);
            this.ucDeploymentOverride.Name = "ucDeploymentOverride";
            this.ucDeploymentOverride.Size = new System.Drawing.Size(720, 480);
            this.ucDeploymentOverride.TabIndex = 0;
            // 
            // ucOmniDeploymentOverride
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucDeploymentOverride);
            this.Name = "ucOmniDeploymentOverride";
            this.Size = new System.Drawing.Size(720, 480);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
