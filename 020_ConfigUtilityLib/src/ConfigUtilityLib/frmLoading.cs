/*
 * Lays out a borderless 250 by 70 form with a "Loading..." label above a marquee progress bar; it
 * has no logic beyond building these two controls.
 */
using System.Windows.Forms;

namespace ConfigUtilityLib
{
    /// <summary>
    /// Wait form that ucLogViewer's splash screen manager shows while a log file is read.
    /// </summary>
    public class frmLoading : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl lbLoading;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeBar;

        public frmLoading()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbLoading = new DevExpress.XtraEditors.LabelControl();
            this.marqueeBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbLoading
            // 
            this.lbLoading.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbLoading.Appearance.Options.UseFont = true;
            this.lbLoading.Location = new System.Drawing.Point(12, 12);
            this.lbLoading.Name = "lbLoading";
            this.lbLoading.Size = new System.Drawing.Size(150, 19);
            this.lbLoading.TabIndex = 0;
            this.lbLoading.Text = "Loading...";
            // 
            // marqueeBar
            // 
            this.marqueeBar.Location = new System.Drawing.Point(12, 40);
            this.marqueeBar.Name = "marqueeBar";
            this.marqueeBar.Size = new System.Drawing.Size(226, 18);
            this.marqueeBar.TabIndex = 1;
            // 
            // frmLoading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 70);
            this.Controls.Add(this.marqueeBar);
            this.Controls.Add(this.lbLoading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLoading";
            this.Text = "Loading";
            ((System.ComponentModel.ISupportInitialize)(this.marqueeBar.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
