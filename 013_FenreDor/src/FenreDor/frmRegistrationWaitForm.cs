/*
 * Borderless wait form with a label and a marquee bar; the registration wizard's
 * SplashScreenManager creates it by type and shows it while the registration server is called.
 */
namespace FenreDor
{
    /// <summary>
    /// Wait form shown while the registration server is contacted (registration and unregistration).
    /// </summary>
    internal class frmRegistrationWaitForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl lbWait;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeBar;

        public frmRegistrationWaitForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbWait = new DevExpress.XtraEditors.LabelControl();
            this.marqueeBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbWait
            // 
            this.lbWait.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbWait.Appearance.Options.UseFont = true;
            this.lbWait.Location = new System.Drawing.Point(12, 12);
            this.lbWait.Name = "lbWait";
            this.lbWait.Size = new System.Drawing.Size(280, 19);
            this.lbWait.TabIndex = 0;
            this.lbWait.Text = "Contacting the registration server...";
            // 
            // marqueeBar
            // 
            this.marqueeBar.Location = new System.Drawing.Point(12, 40);
            this.marqueeBar.Name = "marqueeBar";
            this.marqueeBar.Size = new System.Drawing.Size(276, 18);
            this.marqueeBar.TabIndex = 1;
            // 
            // frmRegistrationWaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 70);
            this.Controls.Add(this.marqueeBar);
            this.Controls.Add(this.lbWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmRegistrationWaitForm";
            this.Text = "Please Wait";
            ((System.ComponentModel.ISupportInitialize)(this.marqueeBar.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
