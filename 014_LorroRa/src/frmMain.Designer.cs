namespace LorroRa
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
            this.ucReprocessCollectedData1 = new ConfigUtilityLib.ucReprocessCollectedData();
            this.SuspendLayout();
            // 
            // ucReprocessCollectedData1
            // 
            this.ucReprocessCollectedData1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucReprocessCollectedData1.Location = new System.Drawing.Point(0, 0);
            this.ucReprocessCollectedData1.Name = "ucReprocessCollectedData1";
            this.ucReprocessCollectedData1.Size = new System.Drawing.Size(607, 356);
            this.ucReprocessCollectedData1.TabIndex = 0;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(607, 356);
            this.Controls.Add(this.ucReprocessCollectedData1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Text = "Archive Reprocessing";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResizeEnd += new System.EventHandler(this.frmMain_ResizeEnd);
            this.ResumeLayout(false);

        }

        #endregion

        private ConfigUtilityLib.ucReprocessCollectedData ucReprocessCollectedData1;
    }
}
