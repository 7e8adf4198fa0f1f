namespace ObvaVio
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.ucDeploymentOverride = new ConfigUtilityLib.ucDeploymentOverride();
            this.SuspendLayout();
            // 
            // ucDeploymentOverride
            // 
            this.ucDeploymentOverride.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDeploymentOverride.Location = new System.Drawing.Point(0, 0);
            this.ucDeploymentOverride.Name = "ucDeploymentOverride";
            this.ucDeploymentOverride.Size = new System.Drawing.Size(555, 310);
            this.ucDeploymentOverride.TabIndex = 0;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(555, 310);
            this.Controls.Add(this.ucDeploymentOverride);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Text = "Deployment Override Utility";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResizeEnd += new System.EventHandler(this.frmMain_ResizeEnd);
            this.ResumeLayout(false);

        }

        #endregion

        private ConfigUtilityLib.ucDeploymentOverride ucDeploymentOverride;
    }
}
