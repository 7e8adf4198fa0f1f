namespace SolviLin
{
    partial class ucOmniConfigURLs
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucOmniConfigURLs));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnSavePDFConfig = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.btnSavePDFClientURL = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.btnShowExternalURLBarcode = new DevExpress.XtraEditors.SimpleButton();
            this.btnShowClientURLBarcode = new DevExpress.XtraEditors.SimpleButton();
            this.cbExternalURL = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbClientDownloadURL = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cbExternalURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbClientDownloadURL.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Location = new System.Drawing.Point(22, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(86, 19);
            this.labelControl1.TabIndex = 42;
            this.labelControl1.Text = "Server URLs";
            // 
            // btnSavePDFConfig
            // 
            this.btnSavePDFConfig.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSavePDFConfig.Appearance.Options.UseFont = true;
            this.btnSavePDFConfig.Image = ((System.Drawing.Image)(resources.GetObject("btnSavePDFConfig.Image")));
            this.btnSavePDFConfig.Location = new System.Drawing.Point(22, 128);
            this.btnSavePDFConfig.Name = "btnSavePDFConfig";
            this.btnSavePDFConfig.Size = new System.Drawing.Size(122, 34);
            this.btnSavePDFConfig.TabIndex = 45;
            this.btnSavePDFConfig.Text = "Create PDF";
            this.btnSavePDFConfig.Click += new System.EventHandler(this.btnSavePDFConfig_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Location = new System.Drawing.Point(22, 71);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(97, 19);
            this.labelControl4.TabIndex = 44;
            this.labelControl4.Text = "External URL:";
            // 
            // btnSavePDFClientURL
            // 
            this.btnSavePDFClientURL.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSavePDFClientURL.Appearance.Options.UseFont = true;
            this.btnSavePDFClientURL.Image = ((System.Drawing.Image)(resources.GetObject("btnSavePDFClientURL.Image")));
            this.btnSavePDFClientURL.Location = new System.Drawing.Point(22, 288);
            this.btnSavePDFClientURL.Name = "btnSavePDFClientURL";
            this.btnSavePDFClientURL.Size = new System.Drawing.Size(122, 34);
            this.btnSavePDFClientURL.TabIndex = 48;
            this.btnSavePDFClientURL.Text = "Create PDF";
            this.btnSavePDFClientURL.Click += new System.EventHandler(this.btnSavePDFClientURL_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl6.Location = new System.Drawing.Point(22, 231);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(128, 19);
            this.labelControl6.TabIndex = 47;
            this.labelControl6.Text = "Client Install URL:";
            // 
            // btnShowExternalURLBarcode
            // 
            this.btnShowExternalURLBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowExternalURLBarcode.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowExternalURLBarcode.Appearance.Options.UseFont = true;
            this.btnShowExternalURLBarcode.Location = new System.Drawing.Point(346, 128);
            this.btnShowExternalURLBarcode.Name = "btnShowExternalURLBarcode";
            this.btnShowExternalURLBarcode.Size = new System.Drawing.Size(130, 34);
            this.btnShowExternalURLBarcode.TabIndex = 49;
            this.btnShowExternalURLBarcode.Text = "Show Barcode";
            this.btnShowExternalURLBarcode.Click += new System.EventHandler(this.btnShowExternalURLBarcode_Click);
            // 
            // btnShowClientURLBarcode
            // 
            this.btnShowClientURLBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowClientURLBarcode.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowClientURLBarcode.Appearance.Options.UseFont = true;
            this.btnShowClientURLBarcode.Location = new System.Drawing.Point(346, 288);
            this.btnShowClientURLBarcode.Name = "btnShowClientURLBarcode";
            this.btnShowClientURLBarcode.Size = new System.Drawing.Size(130, 34);
            this.btnShowClientURLBarcode.TabIndex = 50;
            this.btnShowClientURLBarcode.Text = "Show Barcode";
            this.btnShowClientURLBarcode.Click += new System.EventHandler(this.btnShowClientURLBarcode_Click);
            // 
            // cbExternalURL
            // 
            this.cbExternalURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbExternalURL.Location = new System.Drawing.Point(22, 96);
            this.cbExternalURL.Name = "cbExternalURL";
            this.cbExternalURL.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbExternalURL.Properties.Appearance.Options.UseFont = true;
            this.cbExternalURL.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbExternalURL.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cbExternalURL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbExternalURL.Size = new System.Drawing.Size(454, 26);
            this.cbExternalURL.TabIndex = 43;
            this.cbExternalURL.TextChanged += new System.EventHandler(this.cbExternalURL_TextChanged);
            // 
            // cbClientDownloadURL
            // 
            this.cbClientDownloadURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbClientDownloadURL.Location = new System.Drawing.Point(22, 256);
            this.cbClientDownloadURL.Name = "cbClientDownloadURL";
            this.cbClientDownloadURL.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbClientDownloadURL.Properties.Appearance.Options.UseFont = true;
            this.cbClientDownloadURL.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbClientDownloadURL.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cbClientDownloadURL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbClientDownloadURL.Size = new System.Drawing.Size(454, 26);
            this.cbClientDownloadURL.TabIndex = 46;
            this.cbClientDownloadURL.EditValueChanged += new System.EventHandler(this.cbClientDownloadURL_EditValueChanged);
            // 
            // ucOmniConfigURLs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnShowClientURLBarcode);
            this.Controls.Add(this.btnShowExternalURLBarcode);
            this.Controls.Add(this.btnSavePDFClientURL);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.btnSavePDFConfig);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.cbExternalURL);
            this.Controls.Add(this.cbClientDownloadURL);
            this.Name = "ucOmniConfigURLs";
            this.Size = new System.Drawing.Size(495, 368);
            this.Load += new System.EventHandler(this.ucOmniConfigURLs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbExternalURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbClientDownloadURL.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnSavePDFConfig;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton btnSavePDFClientURL;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton btnShowExternalURLBarcode;
        private DevExpress.XtraEditors.SimpleButton btnShowClientURLBarcode;
        private DevExpress.XtraEditors.ComboBoxEdit cbExternalURL;
        private DevExpress.XtraEditors.ComboBoxEdit cbClientDownloadURL;
    }
}
