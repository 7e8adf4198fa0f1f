namespace ValsaRio
{
    partial class frmCompareProgramsValue
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCompareProgramsValue));
            this.lbProgram1 = new DevExpress.XtraEditors.LabelControl();
            this.lbProgram2 = new DevExpress.XtraEditors.LabelControl();
            this.tbValue1 = new DevExpress.XtraEditors.TextEdit();
            this.tbValue2 = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValue1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValue2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbProgram1
            // 
            this.lbProgram1.Location = new System.Drawing.Point(12, 12);
            this.lbProgram1.Name = "lbProgram1";
            this.lbProgram1.Size = new System.Drawing.Size(49, 13);
            this.lbProgram1.TabIndex = 1;
            this.lbProgram1.Text = "Program 1";
            // 
            // lbProgram2
            // 
            this.lbProgram2.Location = new System.Drawing.Point(12, 79);
            this.lbProgram2.Name = "lbProgram2";
            this.lbProgram2.Size = new System.Drawing.Size(49, 13);
            this.lbProgram2.TabIndex = 2;
            this.lbProgram2.Text = "Program 2";
            // 
            // tbValue1
            // 
            this.tbValue1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbValue1.Location = new System.Drawing.Point(12, 31);
            this.tbValue1.Name = "tbValue1";
            this.tbValue1.Properties.ReadOnly = true;
            this.tbValue1.Size = new System.Drawing.Size(300, 20);
            this.tbValue1.TabIndex = 3;
            // 
            // tbValue2
            // 
            this.tbValue2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbValue2.Location = new System.Drawing.Point(12, 98);
            this.tbValue2.Name = "tbValue2";
            this.tbValue2.Properties.ReadOnly = true;
            this.tbValue2.Size = new System.Drawing.Size(300, 20);
            this.tbValue2.TabIndex = 4;
            // 
            // frmCompareProgramsValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 141);
            this.Controls.Add(this.tbValue2);
            this.Controls.Add(this.tbValue1);
            this.Controls.Add(this.lbProgram2);
            this.Controls.Add(this.lbProgram1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(340, 180);
            this.Name = "frmCompareProgramsValue";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Compare Values";
            this.Load += new System.EventHandler(this.frmCompareProgramsValue_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbValue1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValue2.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lbProgram1;
        private DevExpress.XtraEditors.LabelControl lbProgram2;
        private DevExpress.XtraEditors.TextEdit tbValue1;
        private DevExpress.XtraEditors.TextEdit tbValue2;
    }
}
