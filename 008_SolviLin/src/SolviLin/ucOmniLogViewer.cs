/*
 * Hosts a single ConfigUtilityLib.ucLogViewer, docked to fill the page. InitializeComponent builds
 * it from the constructor, and Dispose releases the components container before the base control.
 */
namespace SolviLin
{
    /// <summary>
    /// Console page "OMNI Log Viewer": the OMNI server log viewer.
    /// </summary>
    public class ucOmniLogViewer : WindowsUINavigateControl
    {
        private ConfigUtilityLib.ucLogViewer ucLogViewer;
        private System.ComponentModel.IContainer components = null;

        public ucOmniLogViewer()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base control is disposed in every case, whether or not a components container
            // exists.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.ucLogViewer = new ConfigUtilityLib.ucLogViewer();
            this.SuspendLayout();
            // 
            // ucLogViewer
            // 
            this.ucLogViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLogViewer.Location = new System.Drawing.Point(0, 0);
            this.ucLogViewer.Name = "ucLogViewer";
            this.ucLogViewer.Size = new System.Drawing.Size(720, 480);
            this.ucLogViewer.TabIndex = 0;
            // 
            // ucOmniLogViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucLogViewer);
            this.Name = "ucOmniLogViewer";
            this.Size = new System.Drawing.Size(720, 480);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
