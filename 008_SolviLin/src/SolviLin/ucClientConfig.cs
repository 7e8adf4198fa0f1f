/*
 * Page that hosts the shared device picker and has it load and store its choice under the
 * console's name.
 */
namespace SolviLin
{
    /// <summary>
    /// Console page "Client Configuration": chooses the client device, which the console keeps for its client pages (HKCU\SOFTWARE\SolviLin\Client).
    /// </summary>
    public class ucClientConfig : WindowsUINavigateControl
    {
        private ConfigUtilityLib.ucSelectDevice ucSelectDevice;
        private System.ComponentModel.IContainer components = null;

        public ucClientConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the Load event wired in InitializeComponent, so the picker reads the stored
        /// device when the page first loads, not at construction.
        /// </summary>
        private void ucClientConfig_Load(object sender, System.EventArgs e)
        {
            ucSelectDevice.Initialize("SolviLin");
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
            this.ucSelectDevice = new ConfigUtilityLib.ucSelectDevice();
            this.SuspendLayout();
            // 
            // ucSelectDevice
            // 
            this.ucSelectDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSelectDevice.Location = new System.Drawing.Point(0, 0);
            this.ucSelectDevice.Name = "ucSelectDevice";
            this.ucSelectDevice.Size = new System.Drawing.Size(720, 480);
            this.ucSelectDevice.TabIndex = 0;
            // 
            // ucClientConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucSelectDevice);
            this.Name = "ucClientConfig";
            this.Size = new System.Drawing.Size(720, 480);
            this.Load += new System.EventHandler(this.ucClientConfig_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
