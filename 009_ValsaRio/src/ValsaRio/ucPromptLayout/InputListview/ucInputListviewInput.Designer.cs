namespace ValsaRio.ucPromptLayout.InputListview
{
    partial class ucInputListviewInput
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputListviewInput));
            this.cbBarcodeScanner = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cbSymbology = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.fnBarcodeScanner = new PropertyScriptToolTipButton();
            this.cbInputSource = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.fnSymbology = new PropertyScriptToolTipButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.fnInputSource = new PropertyScriptToolTipButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cbDefaultMode = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.fnDefaultResponse = new PropertyScriptToolTipButton();
            this.tbDefaultResponse = new DevExpress.XtraEditors.TextEdit();
            this.fnDefaultMode = new PropertyScriptToolTipButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.cbBarcodeScanner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSymbology.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInputSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDefaultResponse.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbBarcodeScanner
            // 
            this.cbBarcodeScanner.Location = new System.Drawing.Point(102, 83);
            this.cbBarcodeScanner.Name = "cbBarcodeScanner";
            this.cbBarcodeScanner.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbBarcodeScanner.Size = new System.Drawing.Size(207, 20);
            this.cbBarcodeScanner.TabIndex = 43;
            this.cbBarcodeScanner.SelectedIndexChanged += new System.EventHandler(this.cbBarcodeScanner_SelectedIndexChanged);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(5, 86);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(43, 13);
            this.labelControl6.TabIndex = 41;
            this.labelControl6.Text = "Scanner:";
            // 
            // cbSymbology
            // 
            this.cbSymbology.Location = new System.Drawing.Point(102, 57);
            this.cbSymbology.Name = "cbSymbology";
            this.cbSymbology.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSymbology.Size = new System.Drawing.Size(207, 20);
            this.cbSymbology.TabIndex = 34;
            this.cbSymbology.SelectedIndexChanged += new System.EventHandler(this.cbSymbology_SelectedIndexChanged);
            // 
            // fnBarcodeScanner
            // 
            this.fnBarcodeScanner.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBarcodeScanner.ImageIndex = 0;
            this.fnBarcodeScanner.ImageList = this.ilFunction;
            this.fnBarcodeScanner.Location = new System.Drawing.Point(315, 83);
            this.fnBarcodeScanner.Name = "fnBarcodeScanner";
            this.fnBarcodeScanner.Size = new System.Drawing.Size(22, 20);
            this.fnBarcodeScanner.TabIndex = 42;
            this.fnBarcodeScanner.TabStop = false;
            this.fnBarcodeScanner.Click += new System.EventHandler(this.fnBarcodeScanner_Click);
            // 
            // cbInputSource
            // 
            this.cbInputSource.Location = new System.Drawing.Point(102, 31);
            this.cbInputSource.Name = "cbInputSource";
            this.cbInputSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbInputSource.Size = new System.Drawing.Size(207, 20);
            this.cbInputSource.TabIndex = 33;
            this.cbInputSource.SelectedIndexChanged += new System.EventHandler(this.cbInputSource_SelectedIndexChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.cbBarcodeScanner);
            this.groupControl1.Controls.Add(this.fnBarcodeScanner);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.cbSymbology);
            this.groupControl1.Controls.Add(this.cbInputSource);
            this.groupControl1.Controls.Add(this.fnSymbology);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.fnInputSource);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(342, 113);
            this.groupControl1.TabIndex = 6;
            this.groupControl1.Text = "Input Source";
            // 
            // fnSymbology
            // 
            this.fnSymbology.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnSymbology.ImageIndex = 0;
            this.fnSymbology.ImageList = this.ilFunction;
            this.fnSymbology.Location = new System.Drawing.Point(315, 57);
            this.fnSymbology.Name = "fnSymbology";
            this.fnSymbology.Size = new System.Drawing.Size(22, 20);
            this.fnSymbology.TabIndex = 32;
            this.fnSymbology.TabStop = false;
            this.fnSymbology.Click += new System.EventHandler(this.fnSymbology_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(5, 60);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(56, 13);
            this.labelControl2.TabIndex = 30;
            this.labelControl2.Text = "Symbology:";
            // 
            // fnInputSource
            // 
            this.fnInputSource.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnInputSource.ImageIndex = 0;
            this.fnInputSource.ImageList = this.ilFunction;
            this.fnInputSource.Location = new System.Drawing.Point(315, 31);
            this.fnInputSource.Name = "fnInputSource";
            this.fnInputSource.Size = new System.Drawing.Size(22, 20);
            this.fnInputSource.TabIndex = 29;
            this.fnInputSource.TabStop = false;
            this.fnInputSource.Click += new System.EventHandler(this.fnInputSource_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(37, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Source:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(5, 56);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(89, 13);
            this.labelControl4.TabIndex = 35;
            this.labelControl4.Text = "Default Response:";
            // 
            // cbDefaultMode
            // 
            this.cbDefaultMode.Location = new System.Drawing.Point(102, 27);
            this.cbDefaultMode.Name = "cbDefaultMode";
            this.cbDefaultMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDefaultMode.Size = new System.Drawing.Size(207, 20);
            this.cbDefaultMode.TabIndex = 36;
            this.cbDefaultMode.SelectedIndexChanged += new System.EventHandler(this.cbDefaultMode_SelectedIndexChanged);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.cbDefaultMode);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.fnDefaultResponse);
            this.groupControl2.Controls.Add(this.tbDefaultResponse);
            this.groupControl2.Controls.Add(this.fnDefaultMode);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Location = new System.Drawing.Point(3, 122);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(342, 84);
            this.groupControl2.TabIndex = 7;
            this.groupControl2.Text = "Response Defaults";
            // 
            // fnDefaultResponse
            // 
            this.fnDefaultResponse.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDefaultResponse.ImageIndex = 0;
            this.fnDefaultResponse.ImageList = this.ilFunction;
            this.fnDefaultResponse.Location = new System.Drawing.Point(315, 53);
            this.fnDefaultResponse.Name = "fnDefaultResponse";
            this.fnDefaultResponse.Size = new System.Drawing.Size(22, 20);
            this.fnDefaultResponse.TabIndex = 34;
            this.fnDefaultResponse.TabStop = false;
            this.fnDefaultResponse.Click += new System.EventHandler(this.fnDefaultResponse_Click);
            // 
            // tbDefaultResponse
            // 
            this.tbDefaultResponse.Location = new System.Drawing.Point(102, 53);
            this.tbDefaultResponse.Name = "tbDefaultResponse";
            this.tbDefaultResponse.Size = new System.Drawing.Size(207, 20);
            this.tbDefaultResponse.TabIndex = 33;
            this.tbDefaultResponse.EditValueChanged += new System.EventHandler(this.tbDefaultResponse_EditValueChanged);
            // 
            // fnDefaultMode
            // 
            this.fnDefaultMode.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDefaultMode.ImageIndex = 0;
            this.fnDefaultMode.ImageList = this.ilFunction;
            this.fnDefaultMode.Location = new System.Drawing.Point(315, 27);
            this.fnDefaultMode.Name = "fnDefaultMode";
            this.fnDefaultMode.Size = new System.Drawing.Size(22, 20);
            this.fnDefaultMode.TabIndex = 32;
            this.fnDefaultMode.TabStop = false;
            this.fnDefaultMode.Click += new System.EventHandler(this.fnDefaultMode_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(5, 30);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(68, 13);
            this.labelControl3.TabIndex = 30;
            this.labelControl3.Text = "Default Mode:";
            // 
            // ucInputListviewInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl2);
            this.Name = "ucInputListviewInput";
            this.Size = new System.Drawing.Size(351, 211);
            this.Load += new System.EventHandler(this.ucInputListviewInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbBarcodeScanner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSymbology.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInputSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDefaultResponse.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.ImageComboBoxEdit cbBarcodeScanner;
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbSymbology;
        private PropertyScriptToolTipButton fnBarcodeScanner;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbInputSource;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private PropertyScriptToolTipButton fnSymbology;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private PropertyScriptToolTipButton fnInputSource;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbDefaultMode;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private PropertyScriptToolTipButton fnDefaultResponse;
        private DevExpress.XtraEditors.TextEdit tbDefaultResponse;
        private PropertyScriptToolTipButton fnDefaultMode;
        private DevExpress.XtraEditors.LabelControl labelControl3;
    }
}
