namespace ValsaRio.ucPromptLayout.InputText {
	partial class ucInputTextData {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputTextData));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.grpValidationFile = new DevExpress.XtraEditors.GroupControl();
            this.cbValidationType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.fnMessageOverride = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.fnValidationType = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.fnDisplayField = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.cbValidationLookupField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.fnItemDataField = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.cbValidationDataField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.fnValidationFile = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.cbValidationFile = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpValidationFile)).BeginInit();
            this.grpValidationFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbValidationType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValidationLookupField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValidationDataField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValidationFile.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // grpValidationFile
            // 
            this.grpValidationFile.Controls.Add(this.cbValidationType);
            this.grpValidationFile.Controls.Add(this.fnMessageOverride);
            this.grpValidationFile.Controls.Add(this.labelControl5);
            this.grpValidationFile.Controls.Add(this.fnValidationType);
            this.grpValidationFile.Controls.Add(this.labelControl4);
            this.grpValidationFile.Controls.Add(this.fnDisplayField);
            this.grpValidationFile.Controls.Add(this.cbValidationLookupField);
            this.grpValidationFile.Controls.Add(this.labelControl3);
            this.grpValidationFile.Controls.Add(this.fnItemDataField);
            this.grpValidationFile.Controls.Add(this.cbValidationDataField);
            this.grpValidationFile.Controls.Add(this.labelControl2);
            this.grpValidationFile.Controls.Add(this.fnValidationFile);
            this.grpValidationFile.Controls.Add(this.cbValidationFile);
            this.grpValidationFile.Controls.Add(this.labelControl1);
            this.grpValidationFile.Location = new System.Drawing.Point(3, 3);
            this.grpValidationFile.Name = "grpValidationFile";
            this.grpValidationFile.Size = new System.Drawing.Size(344, 165);
            this.grpValidationFile.TabIndex = 11;
            this.grpValidationFile.Text = "ValidationFile";
            // 
            // cbValidationType
            // 
            this.cbValidationType.Location = new System.Drawing.Point(111, 58);
            this.cbValidationType.Name = "cbValidationType";
            this.cbValidationType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbValidationType.Size = new System.Drawing.Size(176, 20);
            this.cbValidationType.TabIndex = 47;
            this.cbValidationType.SelectedIndexChanged += new System.EventHandler(this.cbValidationType_SelectedIndexChanged);
            // 
            // fnMessageOverride
            // 
            this.fnMessageOverride.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnMessageOverride.ImageIndex = 0;
            this.fnMessageOverride.ImageList = this.ilFunction;
            this.fnMessageOverride.Location = new System.Drawing.Point(304, 136);
            this.fnMessageOverride.Name = "fnMessageOverride";
            this.fnMessageOverride.Size = new System.Drawing.Size(22, 20);
            this.fnMessageOverride.TabIndex = 46;
            this.fnMessageOverride.TabStop = false;
            this.fnMessageOverride.Click += new System.EventHandler(this.fnMessageOverride_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(166, 140);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(121, 13);
            this.labelControl5.TabIndex = 45;
            this.labelControl5.Text = "Message Override Script:";
            // 
            // fnValidationType
            // 
            this.fnValidationType.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnValidationType.ImageIndex = 0;
            this.fnValidationType.ImageList = this.ilFunction;
            this.fnValidationType.Location = new System.Drawing.Point(304, 58);
            this.fnValidationType.Name = "fnValidationType";
            this.fnValidationType.Size = new System.Drawing.Size(22, 20);
            this.fnValidationType.TabIndex = 44;
            this.fnValidationType.TabStop = false;
            this.fnValidationType.Click += new System.EventHandler(this.fnValidationType_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(15, 61);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(77, 13);
            this.labelControl4.TabIndex = 42;
            this.labelControl4.Text = "Validation Type:";
            // 
            // fnDisplayField
            // 
            this.fnDisplayField.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDisplayField.ImageIndex = 0;
            this.fnDisplayField.ImageList = this.ilFunction;
            this.fnDisplayField.Location = new System.Drawing.Point(304, 110);
            this.fnDisplayField.Name = "fnDisplayField";
            this.fnDisplayField.Size = new System.Drawing.Size(22, 20);
            this.fnDisplayField.TabIndex = 41;
            this.fnDisplayField.TabStop = false;
            this.fnDisplayField.Click += new System.EventHandler(this.fnDisplayField_Click);
            // 
            // cbValidationLookupField
            // 
            this.cbValidationLookupField.Location = new System.Drawing.Point(111, 110);
            this.cbValidationLookupField.Name = "cbValidationLookupField";
            this.cbValidationLookupField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbValidationLookupField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbValidationLookupField.Size = new System.Drawing.Size(176, 20);
            this.cbValidationLookupField.TabIndex = 40;
            this.cbValidationLookupField.SelectedIndexChanged += new System.EventHandler(this.cbValidationLookupField_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(15, 113);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(63, 13);
            this.labelControl3.TabIndex = 39;
            this.labelControl3.Text = "Lookup Field:";
            // 
            // fnItemDataField
            // 
            this.fnItemDataField.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnItemDataField.ImageIndex = 0;
            this.fnItemDataField.ImageList = this.ilFunction;
            this.fnItemDataField.Location = new System.Drawing.Point(304, 84);
            this.fnItemDataField.Name = "fnItemDataField";
            this.fnItemDataField.Size = new System.Drawing.Size(22, 20);
            this.fnItemDataField.TabIndex = 38;
            this.fnItemDataField.TabStop = false;
            this.fnItemDataField.Click += new System.EventHandler(this.fnItemDataField_Click);
            // 
            // cbValidationDataField
            // 
            this.cbValidationDataField.Location = new System.Drawing.Point(111, 84);
            this.cbValidationDataField.Name = "cbValidationDataField";
            this.cbValidationDataField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbValidationDataField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbValidationDataField.Size = new System.Drawing.Size(176, 20);
            this.cbValidationDataField.TabIndex = 37;
            this.cbValidationDataField.SelectedIndexChanged += new System.EventHandler(this.cbValidationDataField_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(15, 87);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(75, 13);
            this.labelControl2.TabIndex = 36;
            this.labelControl2.Text = "Validation Field:";
            // 
            // fnValidationFile
            // 
            this.fnValidationFile.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnValidationFile.ImageIndex = 0;
            this.fnValidationFile.ImageList = this.ilFunction;
            this.fnValidationFile.Location = new System.Drawing.Point(304, 32);
            this.fnValidationFile.Name = "fnValidationFile";
            this.fnValidationFile.Size = new System.Drawing.Size(22, 20);
            this.fnValidationFile.TabIndex = 35;
            this.fnValidationFile.TabStop = false;
            this.fnValidationFile.Click += new System.EventHandler(this.fnValidationFile_Click);
            // 
            // cbValidationFile
            // 
            this.cbValidationFile.Location = new System.Drawing.Point(111, 32);
            this.cbValidationFile.Name = "cbValidationFile";
            this.cbValidationFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbValidationFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbValidationFile.Size = new System.Drawing.Size(176, 20);
            this.cbValidationFile.TabIndex = 34;
            this.cbValidationFile.SelectedIndexChanged += new System.EventHandler(this.cbValidationFile_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(15, 35);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(53, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "File to use:";
            // 
            // ucInputTextData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpValidationFile);
            this.Name = "ucInputTextData";
            this.Size = new System.Drawing.Size(351, 173);
            this.Load += new System.EventHandler(this.ucInputTextData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpValidationFile)).EndInit();
            this.grpValidationFile.ResumeLayout(false);
            this.grpValidationFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbValidationType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValidationLookupField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValidationDataField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValidationFile.Properties)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.ImageList ilFunction;
		private DevExpress.XtraEditors.GroupControl grpValidationFile;
		private PropertyScriptToolTipButton fnMessageOverride;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private PropertyScriptToolTipButton fnValidationType;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private PropertyScriptToolTipButton fnDisplayField;
		private DevExpress.XtraEditors.ComboBoxEdit cbValidationLookupField;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private PropertyScriptToolTipButton fnItemDataField;
		private DevExpress.XtraEditors.ComboBoxEdit cbValidationDataField;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private PropertyScriptToolTipButton fnValidationFile;
		private DevExpress.XtraEditors.ComboBoxEdit cbValidationFile;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbValidationType;
	}
}
