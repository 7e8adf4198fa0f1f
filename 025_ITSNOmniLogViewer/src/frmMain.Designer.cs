namespace ITSNOmniLogViewer
{
    partial class frmMain
    {
        // This is needed to design with the Form Designer.
        // Do not move.
        private System.ComponentModel.IContainer components;
        private ConfigUtilityLib.ucLogViewer ucLogViewer1;

        //NOTE: The Form Designer requires the following procedure.
        //You can modify it using the Form Designer.
        //Do not modify it using the Code Editor.

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)//Clean up any resources being used.
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.ucLogViewer1 = new ConfigUtilityLib.ucLogViewer();
            this.SuspendLayout();
            // 
            // ucLogViewer1
            // 
            this.ucLogViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLogViewer1.Location = new System.Drawing.Point(0, 0);
            this.ucLogViewer1.Name = "ucLogViewer1";
            this.ucLogViewer1.Size = new System.Drawing.Size(854, 416);
            this.ucLogViewer1.TabIndex = 0;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 416);
            this.Controls.Add(this.ucLogViewer1);
            this.Icon = ((System.Drawing.Icon)resources.GetObject("$this.Icon"));
            this.Name = "frmMain";
            this.Text = "PriroVo Indago Log Viewer";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResizeEnd += new System.EventHandler(this.frmMain_ResizeEnd);
            this.ResumeLayout(false);
        }
    }
}
