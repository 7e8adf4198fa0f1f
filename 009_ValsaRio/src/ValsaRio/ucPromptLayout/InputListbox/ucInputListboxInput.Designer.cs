namespace ValsaRio.ucPromptLayout.InputListbox
{
    partial class ucInputListboxInput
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputListboxInput));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.cbDefaultMode = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.fnDefaultResponse = new PropertyScriptToolTipButton();
            this.tbDefaultResponse = new DevExpress.XtraEditors.TextEdit();
            this.fnDefaultMode = new PropertyScriptToolTipButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.cbSymbology = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cbInputSource = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.fnSymbology = new PropertyScriptToolTipButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.fnInputSource = new PropertyScriptToolTipButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.chkDoNotAllowFirst = new DevExpress.XtraEditors.CheckEdit();
            this.fnDoNotAllowFirst = new PropertyScriptToolTipButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.chkValidateOnLoseFocus = new DevExpress.XtraEditors.CheckEdit();
            this.fnValidateOnLoseFocus = new PropertyScriptToolTipButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.cbBarcodeScanner = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.fnBarcodeScanner = new PropertyScriptToolTipButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDefaultResponse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSymbology.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInputSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotAllowFirst.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkValidateOnLoseFocus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBarcodeScanner.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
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
            this.groupControl2.TabIndex = 3;
            this.groupControl2.Text = "Response Defaults";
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
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(5, 56);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(89, 13);
            this.labelControl4.TabIndex = 35;
            this.labelControl4.Text = "Default Response:";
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
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "Input Source";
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
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.chkDoNotAllowFirst);
            this.groupControl4.Controls.Add(this.fnDoNotAllowFirst);
            this.groupControl4.Controls.Add(this.labelControl5);
            this.groupControl4.Controls.Add(this.chkValidateOnLoseFocus);
            this.groupControl4.Controls.Add(this.fnValidateOnLoseFocus);
            this.groupControl4.Controls.Add(this.labelControl9);
            this.groupControl4.Location = new System.Drawing.Point(3, 212);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(342, 80);
            this.groupControl4.TabIndex = 5;
            this.groupControl4.Text = "Process Validations";
            // 
            // chkDoNotAllowFirst
            // 
            this.chkDoNotAllowFirst.Location = new System.Drawing.Point(164, 52);
            this.chkDoNotAllowFirst.Name = "chkDoNotAllowFirst";
            this.chkDoNotAllowFirst.Properties.Caption = "";
            this.chkDoNotAllowFirst.Size = new System.Drawing.Size(24, 19);
            this.chkDoNotAllowFirst.TabIndex = 53;
            this.chkDoNotAllowFirst.CheckedChanged += new System.EventHandler(this.chkDoNotAllowFirst_CheckedChanged);
            // 
            // fnDoNotAllowFirst
            // 
            this.fnDoNotAllowFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDoNotAllowFirst.ImageIndex = 0;
            this.fnDoNotAllowFirst.ImageList = this.ilFunction;
            this.fnDoNotAllowFirst.Location = new System.Drawing.Point(315, 52);
            this.fnDoNotAllowFirst.Name = "fnDoNotAllowFirst";
            this.fnDoNotAllowFirst.Size = new System.Drawing.Size(22, 20);
            this.fnDoNotAllowFirst.TabIndex = 52;
            this.fnDoNotAllowFirst.TabStop = false;
            this.fnDoNotAllowFirst.Click += new System.EventHandler(this.fnDoNotAllowFirst_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(5, 55);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(114, 13);
            this.labelControl5.TabIndex = 51;
            this.labelControl5.Text = "Do Not Allow First Item:";
            // 
            // chkValidateOnLoseFocus
            // 
            this.chkValidateOnLoseFocus.Location = new System.Drawing.Point(164, 27);
            this.chkValidateOnLoseFocus.Name = "chkValidateOnLoseFocus";
            this.chkValidateOnLoseFocus.Properties.Caption = "";
            this.chkValidateOnLoseFocus.Size = new System.Drawing.Size(24, 19);
            this.chkValidateOnLoseFocus.TabIndex = 47;
            this.chkValidateOnLoseFocus.CheckedChanged += new System.EventHandler(this.chkValidateOnLoseFocus_CheckedChanged);
            // 
            // fnValidateOnLoseFocus
            // 
            this.fnValidateOnLoseFocus.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnValidateOnLoseFocus.ImageIndex = 0;
            this.fnValidateOnLoseFocus.ImageList = this.ilFunction;
            this.fnValidateOnLoseFocus.Location = new System.Drawing.Point(315, 27);
            this.fnValidateOnLoseFocus.Name = "fnValidateOnLoseFocus";
            this.fnValidateOnLoseFocus.Size = new System.Drawing.Size(22, 20);
            this.fnValidateOnLoseFocus.TabIndex = 46;
            this.fnValidateOnLoseFocus.TabStop = false;
            this.fnValidateOnLoseFocus.Click += new System.EventHandler(this.fnValidateOnLoseFocus_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(5, 30);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(135, 13);
            this.labelControl9.TabIndex = 45;
            this.labelControl9.Text = "Validate when Losing Focus:";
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
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(5, 86);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(43, 13);
            this.labelControl6.TabIndex = 41;
            this.labelControl6.Text = "Scanner:";
            // 
            // ucInputListboxInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "ucInputListboxInput";
            this.Size = new System.Drawing.Size(351, 301);
            this.Load += new System.EventHandler(this.ucInputListboxInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDefaultResponse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSymbology.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInputSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotAllowFirst.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkValidateOnLoseFocus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBarcodeScanner.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbDefaultMode;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private PropertyScriptToolTipButton fnDefaultResponse;
        private DevExpress.XtraEditors.TextEdit tbDefaultResponse;
        private PropertyScriptToolTipButton fnDefaultMode;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbSymbology;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbInputSource;
        private PropertyScriptToolTipButton fnSymbology;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private PropertyScriptToolTipButton fnInputSource;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.CheckEdit chkValidateOnLoseFocus;
        private PropertyScriptToolTipButton fnValidateOnLoseFocus;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.CheckEdit chkDoNotAllowFirst;
        private PropertyScriptToolTipButton fnDoNotAllowFirst;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbBarcodeScanner;
        private PropertyScriptToolTipButton fnBarcodeScanner;
        private DevExpress.XtraEditors.LabelControl labelControl6;
    }
}
