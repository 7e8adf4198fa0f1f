namespace ValsaRio.ucPromptLayout.InputListview
{
  partial class ucInputListviewDataValidation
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputListviewDataValidation));
      this.ilFunction = new System.Windows.Forms.ImageList(this.components);
      this.grpValidationFile = new DevExpress.XtraEditors.GroupControl();
      this.fnItemDataField = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
      this.cbItemDataField = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.fnValidationFile = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
      this.cbValidationFile = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.grpOptions = new DevExpress.XtraEditors.GroupControl();
      this.fnUnique = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
      this.fnOverrideDisplay = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
      this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
      this.chkFillReverse = new DevExpress.XtraEditors.CheckEdit();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.chkUnique = new DevExpress.XtraEditors.CheckEdit();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.grpValidationFile)).BeginInit();
      this.grpValidationFile.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbItemDataField.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbValidationFile.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpOptions)).BeginInit();
      this.grpOptions.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chkFillReverse.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkUnique.Properties)).BeginInit();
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
      this.grpValidationFile.Controls.Add(this.fnItemDataField);
      this.grpValidationFile.Controls.Add(this.cbItemDataField);
      this.grpValidationFile.Controls.Add(this.labelControl2);
      this.grpValidationFile.Controls.Add(this.fnValidationFile);
      this.grpValidationFile.Controls.Add(this.cbValidationFile);
      this.grpValidationFile.Controls.Add(this.labelControl1);
      this.grpValidationFile.Location = new System.Drawing.Point(3, 3);
      this.grpValidationFile.Name = "grpValidationFile";
      this.grpValidationFile.Size = new System.Drawing.Size(344, 91);
      this.grpValidationFile.TabIndex = 14;
      this.grpValidationFile.Text = "Validation File";
      // 
      // fnItemDataField
      // 
      this.fnItemDataField.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnItemDataField.ImageIndex = 0;
      this.fnItemDataField.ImageList = this.ilFunction;
      this.fnItemDataField.Location = new System.Drawing.Point(304, 58);
      this.fnItemDataField.Name = "fnItemDataField";
      this.fnItemDataField.Size = new System.Drawing.Size(22, 20);
      this.fnItemDataField.TabIndex = 38;
      this.fnItemDataField.TabStop = false;
      this.fnItemDataField.Click += new System.EventHandler(this.fnItemDataField_Click);
      // 
      // cbItemDataField
      // 
      this.cbItemDataField.Location = new System.Drawing.Point(111, 58);
      this.cbItemDataField.Name = "cbItemDataField";
      this.cbItemDataField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cbItemDataField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.cbItemDataField.Size = new System.Drawing.Size(176, 20);
      this.cbItemDataField.TabIndex = 37;
      this.cbItemDataField.SelectedIndexChanged += new System.EventHandler(this.cbItemDataField_SelectedIndexChanged);
      // 
      // labelControl2
      // 
      this.labelControl2.Location = new System.Drawing.Point(15, 61);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(69, 13);
      this.labelControl2.TabIndex = 36;
      this.labelControl2.Text = "Field for Data:";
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
      this.cbValidationFile.Properties.Sorted = true;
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
      // grpOptions
      // 
      this.grpOptions.Controls.Add(this.fnUnique);
      this.grpOptions.Controls.Add(this.fnOverrideDisplay);
      this.grpOptions.Controls.Add(this.labelControl5);
      this.grpOptions.Controls.Add(this.chkFillReverse);
      this.grpOptions.Controls.Add(this.labelControl4);
      this.grpOptions.Controls.Add(this.chkUnique);
      this.grpOptions.Controls.Add(this.labelControl3);
      this.grpOptions.Location = new System.Drawing.Point(3, 100);
      this.grpOptions.Name = "grpOptions";
      this.grpOptions.Size = new System.Drawing.Size(344, 106);
      this.grpOptions.TabIndex = 15;
      this.grpOptions.Text = "Options";
      // 
      // fnUnique
      // 
      this.fnUnique.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnUnique.ImageIndex = 0;
      this.fnUnique.ImageList = this.ilFunction;
      this.fnUnique.Location = new System.Drawing.Point(139, 26);
      this.fnUnique.Name = "fnUnique";
      this.fnUnique.Size = new System.Drawing.Size(22, 20);
      this.fnUnique.TabIndex = 40;
      this.fnUnique.TabStop = false;
      this.fnUnique.Click += new System.EventHandler(this.fnUnique_Click);
      // 
      // fnOverrideDisplay
      // 
      this.fnOverrideDisplay.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnOverrideDisplay.ImageIndex = 0;
      this.fnOverrideDisplay.ImageList = this.ilFunction;
      this.fnOverrideDisplay.Location = new System.Drawing.Point(105, 77);
      this.fnOverrideDisplay.Name = "fnOverrideDisplay";
      this.fnOverrideDisplay.Size = new System.Drawing.Size(22, 20);
      this.fnOverrideDisplay.TabIndex = 39;
      this.fnOverrideDisplay.TabStop = false;
      this.fnOverrideDisplay.Click += new System.EventHandler(this.fnOverrideDisplay_Click);
      // 
      // labelControl5
      // 
      this.labelControl5.Location = new System.Drawing.Point(15, 80);
      this.labelControl5.Name = "labelControl5";
      this.labelControl5.Size = new System.Drawing.Size(83, 13);
      this.labelControl5.TabIndex = 4;
      this.labelControl5.Text = "Override Display:";
      // 
      // chkFillReverse
      // 
      this.chkFillReverse.Location = new System.Drawing.Point(109, 53);
      this.chkFillReverse.Name = "chkFillReverse";
      this.chkFillReverse.Properties.Caption = "";
      this.chkFillReverse.Size = new System.Drawing.Size(22, 19);
      this.chkFillReverse.TabIndex = 3;
      this.chkFillReverse.CheckedChanged += new System.EventHandler(this.chkFillReverse_CheckedChanged);
      // 
      // labelControl4
      // 
      this.labelControl4.Location = new System.Drawing.Point(15, 56);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(72, 13);
      this.labelControl4.TabIndex = 2;
      this.labelControl4.Text = "Fill In Reverse:";
      // 
      // chkUnique
      // 
      this.chkUnique.Location = new System.Drawing.Point(109, 27);
      this.chkUnique.Name = "chkUnique";
      this.chkUnique.Properties.Caption = "";
      this.chkUnique.Size = new System.Drawing.Size(24, 19);
      this.chkUnique.TabIndex = 1;
      this.chkUnique.CheckedChanged += new System.EventHandler(this.chkUnique_CheckedChanged);
      // 
      // labelControl3
      // 
      this.labelControl3.Location = new System.Drawing.Point(15, 30);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(88, 13);
      this.labelControl3.TabIndex = 0;
      this.labelControl3.Text = "Unique Data Only:";
      // 
      // ucInputListviewDataValidation
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.grpOptions);
      this.Controls.Add(this.grpValidationFile);
      this.Name = "ucInputListviewDataValidation";
      this.Size = new System.Drawing.Size(351, 211);
      this.Load += new System.EventHandler(this.ucInputListviewDataValidation_Load);
      ((System.ComponentModel.ISupportInitialize)(this.grpValidationFile)).EndInit();
      this.grpValidationFile.ResumeLayout(false);
      this.grpValidationFile.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbItemDataField.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbValidationFile.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpOptions)).EndInit();
      this.grpOptions.ResumeLayout(false);
      this.grpOptions.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chkFillReverse.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkUnique.Properties)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.ImageList ilFunction;
    private DevExpress.XtraEditors.GroupControl grpValidationFile;
    private PropertyScriptToolTipButton fnValidationFile;
    private DevExpress.XtraEditors.ComboBoxEdit cbValidationFile;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private PropertyScriptToolTipButton fnItemDataField;
    private DevExpress.XtraEditors.ComboBoxEdit cbItemDataField;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.GroupControl grpOptions;
    private PropertyScriptToolTipButton fnOverrideDisplay;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.CheckEdit chkFillReverse;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.CheckEdit chkUnique;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private PropertyScriptToolTipButton fnUnique;
  }
}
