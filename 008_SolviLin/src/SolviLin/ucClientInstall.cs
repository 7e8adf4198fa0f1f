/*
 * Page that wraps the shared client install control and passes the console's navigation calls on
 * to it.
 */
namespace SolviLin
{
    /// <summary>
    /// Console page "Install Client": the client install control, connected to the device while the page is shown.
    /// </summary>
    public class ucClientInstall : WindowsUINavigateControl
    {
        private ConfigUtilityLib.ucClientInstallControl ucClientInstallControl;
        private System.ComponentModel.IContainer components = null;

        public ucClientInstall()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The console's navigation calls are the only thing that tells the inner control the page
        /// was entered or left. Without this forwarding, it would never connect or disconnect.
        /// </summary>
        public override void OnNavigateTo()
        {
            ucClientInstallControl.OnNavigateTo();
        }

        public override void OnNavigateFrom()
        {
            ucClientInstallControl.OnNavigateFrom();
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
            this.ucClientInstallControl = new ConfigUtilityLib.ucClientInstallControl();
            this.SuspendLayout();
            // 
            // ucClientInstallControl
            // 
            this.ucClientInstallControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucClientInstallControl.Location = new System.Drawing.Point(0, 0);
            this.ucClientInstallControl.Name = "ucClientInstallControl";
            this.ucClientInstallControl.Size = new System.Drawing.Size(720, 480);
            this.ucClientInstallControl.TabIndex = 0;
            // 
            // ucClientInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucClientInstallControl);
            this.Name = "ucClientInstall";
            this.Size = new System.Drawing.Size(720, 480);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
