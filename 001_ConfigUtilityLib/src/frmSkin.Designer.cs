namespace ConfigUtilityLib
{
    partial class frmSkin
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

        private void InitializeComponent()
        {
            this.cbSkin = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSkin.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbSkin
            // 
            this.cbSkin.Location = new System.Drawing.Point(27, 12);
            this.cbSkin.Name = "cbSkin";
            this.cbSkin.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSkin.Properties.Appearance.Options.UseFont = true;
            this.cbSkin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSkin.Size = new System.Drawing.Size(284, 26);
            this.cbSkin.TabIndex = 0;
            this.cbSkin.SelectedIndexChanged += new System.EventHandler(this.cbSkin_SelectedIndexChanged);
            // 
            // frmSkin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 91);
            this.Controls.Add(this.cbSkin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmSkin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Skin";
            this.Load += new System.EventHandler(this.frmSkin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbSkin.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.ComboBoxEdit cbSkin;
    }
}
