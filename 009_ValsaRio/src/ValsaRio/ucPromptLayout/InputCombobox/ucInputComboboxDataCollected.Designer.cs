namespace ValsaRio.ucPromptLayout.InputCombobox
{
    partial class ucInputComboboxDataCollected
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList ilFunction;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputComboboxDataCollected));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.fnOverrideDisplay = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.fnDisplayFormat = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cbDisplayFormat = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.grpValidationFile = new DevExpress.XtraEditors.GroupControl();
            this.fnUniqueOnly = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.chkUniqueOnly = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.fnDisplayField = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.cbDisplayField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.fnItemDataField = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.cbItemDataField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDisplayFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpValidationFile)).BeginInit();
            this.grpValidationFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUniqueOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDisplayField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbItemDataField.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.fnOverrideDisplay);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.fnDisplayFormat);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.cbDisplayFormat);
            this.groupControl1.Location = new System.Drawing.Point(3, 120);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(344, 86);
            this.groupControl1.TabIndex = 12;
            this.groupControl1.Text = "Display Format";
            // 
            // fnOverrideDisplay
            // 
            this.fnOverrideDisplay.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnOverrideDisplay.ImageIndex = 0;
            this.fnOverrideDisplay.ImageList = this.ilFunction;
            this.fnOverrideDisplay.Location = new System.Drawing.Point(304, 52);
            this.fnOverrideDisplay.Name = "fnOverrideDisplay";
            this.fnOverrideDisplay.Size = new System.Drawing.Size(22, 20);
            this.fnOverrideDisplay.TabIndex = 44;
            this.fnOverrideDisplay.TabStop = false;
            this.fnOverrideDisplay.Click += new System.EventHandler(this.fnOverrideDisplay_Click);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(179, 56);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(108, 13);
            this.labelControl7.TabIndex = 43;
            this.labelControl7.Text = "Override Display Field:";
            // 
            // fnDisplayFormat
            // 
            this.fnDisplayFormat.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDisplayFormat.ImageIndex = 0;
            this.fnDisplayFormat.ImageList = this.ilFunction;
            this.fnDisplayFormat.Location = new System.Drawing.Point(304, 26);
            this.fnDisplayFormat.Name = "fnDisplayFormat";
            this.fnDisplayFormat.Size = new System.Drawing.Size(22, 20);
            this.fnDisplayFormat.TabIndex = 42;
            this.fnDisplayFormat.TabStop = false;
            this.fnDisplayFormat.Click += new System.EventHandler(this.fnDisplayFormat_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(15, 29);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(75, 13);
            this.labelControl6.TabIndex = 37;
            this.labelControl6.Text = "Display Format:";
            // 
            // cbDisplayFormat
            // 
            this.cbDisplayFormat.Location = new System.Drawing.Point(111, 26);
            this.cbDisplayFormat.Name = "cbDisplayFormat";
            this.cbDisplayFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDisplayFormat.Size = new System.Drawing.Size(176, 20);
            this.cbDisplayFormat.TabIndex = 36;
            this.cbDisplayFormat.SelectedIndexChanged += new System.EventHandler(this.cbDisplayFormat_SelectedIndexChanged);
            // 
            // grpValidationFile
            // 
            this.grpValidationFile.Controls.Add(this.fnUniqueOnly);
            this.grpValidationFile.Controls.Add(this.chkUniqueOnly);
            this.grpValidationFile.Controls.Add(this.labelControl5);
            this.grpValidationFile.Controls.Add(this.fnDisplayField);
            this.grpValidationFile.Controls.Add(this.cbDisplayField);
            this.grpValidationFile.Controls.Add(this.labelControl3);
            this.grpValidationFile.Controls.Add(this.fnItemDataField);
            this.grpValidationFile.Controls.Add(this.cbItemDataField);
            this.grpValidationFile.Controls.Add(this.labelControl2);
            this.grpValidationFile.Location = new System.Drawing.Point(3, 3);
            this.grpValidationFile.Name = "grpValidationFile";
            this.grpValidationFile.Size = new System.Drawing.Size(344, 111);
            this.grpValidationFile.TabIndex = 11;
            this.grpValidationFile.Text = "Collected Data";
            // 
            // fnUniqueOnly
            // 
            this.fnUniqueOnly.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnUniqueOnly.ImageIndex = 0;
            this.fnUniqueOnly.ImageList = this.ilFunction;
            this.fnUniqueOnly.Location = new System.Drawing.Point(304, 79);
            this.fnUniqueOnly.Name = "fnUniqueOnly";
            this.fnUniqueOnly.Size = new System.Drawing.Size(22, 20);
            this.fnUniqueOnly.TabIndex = 44;
            this.fnUniqueOnly.TabStop = false;
            this.fnUniqueOnly.Click += new System.EventHandler(this.fnUniqueOnly_Click);
            // 
            // chkUniqueOnly
            // 
            this.chkUniqueOnly.Location = new System.Drawing.Point(109, 80);
            this.chkUniqueOnly.Name = "chkUniqueOnly";
            this.chkUniqueOnly.Properties.Caption = "";
            this.chkUniqueOnly.Size = new System.Drawing.Size(26, 19);
            this.chkUniqueOnly.TabIndex = 43;
            this.chkUniqueOnly.CheckedChanged += new System.EventHandler(this.chkUniqueOnly_CheckedChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(15, 83);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(88, 13);
            this.labelControl5.TabIndex = 42;
            this.labelControl5.Text = "Unique Data Only:";
            // 
            // fnDisplayField
            // 
            this.fnDisplayField.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDisplayField.ImageIndex = 0;
            this.fnDisplayField.ImageList = this.ilFunction;
            this.fnDisplayField.Location = new System.Drawing.Point(304, 54);
            this.fnDisplayField.Name = "fnDisplayField";
            this.fnDisplayField.Size = new System.Drawing.Size(22, 20);
            this.fnDisplayField.TabIndex = 41;
            this.fnDisplayField.TabStop = false;
            this.fnDisplayField.Click += new System.EventHandler(this.fnDisplayField_Click);
            // 
            // cbDisplayField
            // 
            this.cbDisplayField.Location = new System.Drawing.Point(111, 54);
            this.cbDisplayField.Name = "cbDisplayField";
            this.cbDisplayField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDisplayField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbDisplayField.Size = new System.Drawing.Size(176, 20);
            this.cbDisplayField.TabIndex = 40;
            this.cbDisplayField.SelectedIndexChanged += new System.EventHandler(this.cbDisplayField_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(15, 57);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(80, 13);
            this.labelControl3.TabIndex = 39;
            this.labelControl3.Text = "Field for Display:";
            // 
            // fnItemDataField
            // 
            this.fnItemDataField.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnItemDataField.ImageIndex = 0;
            this.fnItemDataField.ImageList = this.ilFunction;
            this.fnItemDataField.Location = new System.Drawing.Point(304, 28);
            this.fnItemDataField.Name = "fnItemDataField";
            this.fnItemDataField.Size = new System.Drawing.Size(22, 20);
            this.fnItemDataField.TabIndex = 38;
            this.fnItemDataField.TabStop = false;
            this.fnItemDataField.Click += new System.EventHandler(this.fnItemDataField_Click);
            // 
            // cbItemDataField
            // 
            this.cbItemDataField.Location = new System.Drawing.Point(111, 28);
            this.cbItemDataField.Name = "cbItemDataField";
            this.cbItemDataField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbItemDataField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbItemDataField.Size = new System.Drawing.Size(176, 20);
            this.cbItemDataField.TabIndex = 37;
            this.cbItemDataField.SelectedIndexChanged += new System.EventHandler(this.cbItemDataField_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(15, 31);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(69, 13);
            this.labelControl2.TabIndex = 36;
            this.labelControl2.Text = "Field for Data:";
            // 
            // ucInputComboboxDataCollected
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.grpValidationFile);
            this.Name = "ucInputComboboxDataCollected";
            this.Size = new System.Drawing.Size(352, 211);
            this.Load += new System.EventHandler(this.ucInputComboboxDataCollected_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDisplayFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpValidationFile)).EndInit();
            this.grpValidationFile.ResumeLayout(false);
            this.grpValidationFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUniqueOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDisplayField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbItemDataField.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private PropertyScriptToolTipButton fnOverrideDisplay;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private PropertyScriptToolTipButton fnDisplayFormat;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbDisplayFormat;
        private DevExpress.XtraEditors.GroupControl grpValidationFile;
        private PropertyScriptToolTipButton fnUniqueOnly;
        private DevExpress.XtraEditors.CheckEdit chkUniqueOnly;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private PropertyScriptToolTipButton fnDisplayField;
        private DevExpress.XtraEditors.ComboBoxEdit cbDisplayField;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private PropertyScriptToolTipButton fnItemDataField;
        private DevExpress.XtraEditors.ComboBoxEdit cbItemDataField;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}
