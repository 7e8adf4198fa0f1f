namespace ValsaRio.ucPromptLayout.InputGPS {
partial class ucInputGPSProperties {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputGPSProperties));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnChangePromptName = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbElementName = new DevExpress.XtraEditors.TextEdit();
            this.btnRefreshFields = new DevExpress.XtraEditors.SimpleButton();
            this.tbFieldHeaderLongitude = new DevExpress.XtraEditors.TextEdit();
            this.cbFieldHeaderLongitude = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbFieldHeader = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.chkCollectNumSatellites = new DevExpress.XtraEditors.CheckEdit();
            this.chkCollectAltitude = new DevExpress.XtraEditors.CheckEdit();
            this.chkCollectHeading = new DevExpress.XtraEditors.CheckEdit();
            this.chkCollectSpeed = new DevExpress.XtraEditors.CheckEdit();
            this.tbFieldHeaderNumSatellites = new DevExpress.XtraEditors.TextEdit();
            this.cbFieldHeaderNumSatellites = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tbFieldHeaderAltitude = new DevExpress.XtraEditors.TextEdit();
            this.cbFieldHeaderAltitude = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tbFieldHeaderHeading = new DevExpress.XtraEditors.TextEdit();
            this.cbFieldHeaderHeading = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tbFieldHeaderSpeed = new DevExpress.XtraEditors.TextEdit();
            this.cbFieldHeaderSpeed = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tbFieldHeaderLatitude = new DevExpress.XtraEditors.TextEdit();
            this.cbFieldHeaderLatitude = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkCollectLatitude = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.chkCollectLongitude = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeaderLongitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeaderLongitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCollectNumSatellites.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCollectAltitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCollectHeading.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCollectSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeaderNumSatellites.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeaderNumSatellites.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeaderAltitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeaderAltitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeaderHeading.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeaderHeading.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeaderSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeaderSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeaderLatitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeaderLatitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCollectLatitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCollectLongitude.Properties)).BeginInit();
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
            this.groupControl1.Controls.Add(this.btnChangePromptName);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.tbElementName);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(269, 64);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "GPS Settings";
            // 
            // btnChangePromptName
            // 
            this.btnChangePromptName.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnChangePromptName.Image = global::ValsaRio.Properties.Resources.Rename_16;
            this.btnChangePromptName.Location = new System.Drawing.Point(244, 34);
            this.btnChangePromptName.Name = "btnChangePromptName";
            this.btnChangePromptName.Size = new System.Drawing.Size(20, 16);
            this.btnChangePromptName.TabIndex = 5;
            this.btnChangePromptName.Text = ">";
            this.btnChangePromptName.ToolTip = "Click to rename the prompt";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Element Name:";
            // 
            // tbElementName
            // 
            this.tbElementName.Location = new System.Drawing.Point(102, 31);
            this.tbElementName.Name = "tbElementName";
            this.tbElementName.Properties.MaxLength = 100;
            this.tbElementName.Properties.ReadOnly = true;
            this.tbElementName.Size = new System.Drawing.Size(136, 20);
            this.tbElementName.TabIndex = 3;
            // btnRefreshFields
            // 
            this.btnRefreshFields.Image = global::ValsaRio.Properties.Resources.Refresh_16;
            this.btnRefreshFields.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnRefreshFields.Location = new System.Drawing.Point(240, 25);
            this.btnRefreshFields.Name = "btnRefreshFields";
            this.btnRefreshFields.Size = new System.Drawing.Size(20, 20);
            this.btnRefreshFields.TabIndex = 42;
            this.btnRefreshFields.Click += new System.EventHandler(this.btnRefreshFields_Click);
                this.tbFieldHeaderLongitude.Location = new System.Drawing.Point(124, 49);
                this.tbFieldHeaderLongitude.Name = "tbFieldHeaderLongitude";
                this.tbFieldHeaderLongitude.Size = new System.Drawing.Size(136, 20);
                this.tbFieldHeaderLongitude.TabIndex = 41;
            this.tbFieldHeaderLongitude.EditValueChanged += new System.EventHandler(this.tbFieldHeaderLongitude_EditValueChanged);
            this.cbFieldHeaderLongitude.Location = new System.Drawing.Point(124, 49);
            this.cbFieldHeaderLongitude.Name = "cbFieldHeaderLongitude";
                this.cbFieldHeaderLongitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
                this.cbFieldHeaderLongitude.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                this.cbFieldHeaderLongitude.Size = new System.Drawing.Size(136, 20);
                this.cbFieldHeaderLongitude.TabIndex = 40;
            this.cbFieldHeaderLongitude.EditValueChanged += new System.EventHandler(this.cbFieldHeaderLongitude_EditValueChanged);
            // 
            // lbFieldHeader
            // 
            this.lbFieldHeader.Location = new System.Drawing.Point(124, 32);
            this.lbFieldHeader.Name = "lbFieldHeader";
            this.lbFieldHeader.Size = new System.Drawing.Size(75, 13);
            this.lbFieldHeader.TabIndex = 39;
            this.lbFieldHeader.Text = "Database Field:";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.chkCollectNumSatellites);
            this.groupControl2.Controls.Add(this.chkCollectAltitude);
            this.groupControl2.Controls.Add(this.chkCollectHeading);
            this.groupControl2.Controls.Add(this.chkCollectSpeed);
            this.groupControl2.Controls.Add(this.tbFieldHeaderNumSatellites);
            this.groupControl2.Controls.Add(this.cbFieldHeaderNumSatellites);
            this.groupControl2.Controls.Add(this.tbFieldHeaderAltitude);
            this.groupControl2.Controls.Add(this.cbFieldHeaderAltitude);
            this.groupControl2.Controls.Add(this.tbFieldHeaderHeading);
            this.groupControl2.Controls.Add(this.cbFieldHeaderHeading);
            this.groupControl2.Controls.Add(this.tbFieldHeaderSpeed);
            this.groupControl2.Controls.Add(this.cbFieldHeaderSpeed);
            this.groupControl2.Controls.Add(this.tbFieldHeaderLatitude);
            this.groupControl2.Controls.Add(this.cbFieldHeaderLatitude);
            this.groupControl2.Controls.Add(this.chkCollectLatitude);
            this.groupControl2.Controls.Add(this.btnRefreshFields);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.tbFieldHeaderLongitude);
            this.groupControl2.Controls.Add(this.cbFieldHeaderLongitude);
            this.groupControl2.Controls.Add(this.chkCollectLongitude);
            this.groupControl2.Controls.Add(this.lbFieldHeader);
            this.groupControl2.Location = new System.Drawing.Point(3, 73);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(269, 212);
            this.groupControl2.TabIndex = 3;
            this.groupControl2.Text = "GPS Location Fields";
            // 
            // chkCollectNumSatellites
            // 
            this.chkCollectNumSatellites.Location = new System.Drawing.Point(16, 181);
            this.chkCollectNumSatellites.Name = "chkCollectNumSatellites";
            this.chkCollectNumSatellites.Properties.Caption = "Num Satellites";
            this.chkCollectNumSatellites.Size = new System.Drawing.Size(97, 15);
            this.chkCollectNumSatellites.TabIndex = 57;
            this.chkCollectNumSatellites.CheckedChanged += new System.EventHandler(this.chkCollectNumSatellites_CheckedChanged);
            // 
            // chkCollectAltitude
            // 
            this.chkCollectAltitude.Location = new System.Drawing.Point(16, 155);
            this.chkCollectAltitude.Name = "chkCollectAltitude";
            this.chkCollectAltitude.Properties.Caption = "Altitude";
            this.chkCollectAltitude.Size = new System.Drawing.Size(75, 15);
            this.chkCollectAltitude.TabIndex = 56;
            this.chkCollectAltitude.CheckedChanged += new System.EventHandler(this.chkCollectAltitude_CheckedChanged);
            // 
            // chkCollectHeading
            // 
            this.chkCollectHeading.Location = new System.Drawing.Point(16, 129);
            this.chkCollectHeading.Name = "chkCollectHeading";
            this.chkCollectHeading.Properties.Caption = "Heading";
            this.chkCollectHeading.Size = new System.Drawing.Size(75, 15);
            this.chkCollectHeading.TabIndex = 55;
            this.chkCollectHeading.CheckedChanged += new System.EventHandler(this.chkCollectHeading_CheckedChanged);
            // 
            // chkCollectSpeed
            // 
            this.chkCollectSpeed.Location = new System.Drawing.Point(16, 103);
            this.chkCollectSpeed.Name = "chkCollectSpeed";
            this.chkCollectSpeed.Properties.Caption = "Speed";
            this.chkCollectSpeed.Size = new System.Drawing.Size(75, 15);
            this.chkCollectSpeed.TabIndex = 54;
            this.chkCollectSpeed.CheckedChanged += new System.EventHandler(this.chkCollectSpeed_CheckedChanged);
                this.tbFieldHeaderNumSatellites.Location = new System.Drawing.Point(124, 179);
                this.tbFieldHeaderNumSatellites.Name = "tbFieldHeaderNumSatellites";
                this.tbFieldHeaderNumSatellites.Size = new System.Drawing.Size(136, 20);
                this.tbFieldHeaderNumSatellites.TabIndex = 53;
            this.tbFieldHeaderNumSatellites.EditValueChanged += new System.EventHandler(this.tbFieldHeaderNumSatellites_EditValueChanged);
            this.cbFieldHeaderNumSatellites.Location = new System.Drawing.Point(124, 179);
            this.cbFieldHeaderNumSatellites.Name = "cbFieldHeaderNumSatellites";
                this.cbFieldHeaderNumSatellites.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
                this.cbFieldHeaderNumSatellites.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                this.cbFieldHeaderNumSatellites.Size = new System.Drawing.Size(136, 20);
                this.cbFieldHeaderNumSatellites.TabIndex = 52;
            this.cbFieldHeaderNumSatellites.EditValueChanged += new System.EventHandler(this.cbFieldHeaderNumSatellites_EditValueChanged);
                this.tbFieldHeaderAltitude.Location = new System.Drawing.Point(124, 153);
                this.tbFieldHeaderAltitude.Name = "tbFieldHeaderAltitude";
                this.tbFieldHeaderAltitude.Size = new System.Drawing.Size(136, 20);
                this.tbFieldHeaderAltitude.TabIndex = 51;
            this.tbFieldHeaderAltitude.EditValueChanged += new System.EventHandler(this.tbFieldHeaderAltitude_EditValueChanged);
            this.cbFieldHeaderAltitude.Location = new System.Drawing.Point(124, 153);
            this.cbFieldHeaderAltitude.Name = "cbFieldHeaderAltitude";
                this.cbFieldHeaderAltitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
                this.cbFieldHeaderAltitude.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                this.cbFieldHeaderAltitude.Size = new System.Drawing.Size(136, 20);
                this.cbFieldHeaderAltitude.TabIndex = 50;
            this.cbFieldHeaderAltitude.EditValueChanged += new System.EventHandler(this.cbFieldHeaderAltitude_EditValueChanged);
                this.tbFieldHeaderHeading.Location = new System.Drawing.Point(124, 127);
                this.tbFieldHeaderHeading.Name = "tbFieldHeaderHeading";
                this.tbFieldHeaderHeading.Size = new System.Drawing.Size(136, 20);
                this.tbFieldHeaderHeading.TabIndex = 49;
            this.tbFieldHeaderHeading.EditValueChanged += new System.EventHandler(this.tbFieldHeaderHeading_EditValueChanged);
            this.cbFieldHeaderHeading.Location = new System.Drawing.Point(124, 127);
            this.cbFieldHeaderHeading.Name = "cbFieldHeaderHeading";
                this.cbFieldHeaderHeading.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
                this.cbFieldHeaderHeading.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                this.cbFieldHeaderHeading.Size = new System.Drawing.Size(136, 20);
                this.cbFieldHeaderHeading.TabIndex = 48;
            this.cbFieldHeaderHeading.EditValueChanged += new System.EventHandler(this.cbFieldHeaderHeading_EditValueChanged);
                this.tbFieldHeaderSpeed.Location = new System.Drawing.Point(124, 101);
                this.tbFieldHeaderSpeed.Name = "tbFieldHeaderSpeed";
                this.tbFieldHeaderSpeed.Size = new System.Drawing.Size(136, 20);
                this.tbFieldHeaderSpeed.TabIndex = 47;
            this.tbFieldHeaderSpeed.EditValueChanged += new System.EventHandler(this.tbFieldHeaderSpeed_EditValueChanged);
            this.cbFieldHeaderSpeed.Location = new System.Drawing.Point(124, 101);
            this.cbFieldHeaderSpeed.Name = "cbFieldHeaderSpeed";
                this.cbFieldHeaderSpeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
                this.cbFieldHeaderSpeed.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                this.cbFieldHeaderSpeed.Size = new System.Drawing.Size(136, 20);
                this.cbFieldHeaderSpeed.TabIndex = 46;
            this.cbFieldHeaderSpeed.EditValueChanged += new System.EventHandler(this.cbFieldHeaderSpeed_EditValueChanged);
                this.tbFieldHeaderLatitude.Location = new System.Drawing.Point(124, 75);
                this.tbFieldHeaderLatitude.Name = "tbFieldHeaderLatitude";
                this.tbFieldHeaderLatitude.Size = new System.Drawing.Size(136, 20);
                this.tbFieldHeaderLatitude.TabIndex = 45;
            this.tbFieldHeaderLatitude.EditValueChanged += new System.EventHandler(this.tbFieldHeaderLatitude_EditValueChanged);
            this.cbFieldHeaderLatitude.Location = new System.Drawing.Point(124, 75);
            this.cbFieldHeaderLatitude.Name = "cbFieldHeaderLatitude";
                this.cbFieldHeaderLatitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
                this.cbFieldHeaderLatitude.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                this.cbFieldHeaderLatitude.Size = new System.Drawing.Size(136, 20);
                this.cbFieldHeaderLatitude.TabIndex = 44;
            this.cbFieldHeaderLatitude.EditValueChanged += new System.EventHandler(this.cbFieldHeaderLatitude_EditValueChanged);
            // 
            // chkCollectLatitude
            // 
            this.chkCollectLatitude.Location = new System.Drawing.Point(16, 77);
            this.chkCollectLatitude.Name = "chkCollectLatitude";
            this.chkCollectLatitude.Properties.Caption = "Latitude";
            this.chkCollectLatitude.Size = new System.Drawing.Size(75, 15);
            this.chkCollectLatitude.TabIndex = 43;
            this.chkCollectLatitude.CheckedChanged += new System.EventHandler(this.chkCollectLatitude_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(16, 32);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(32, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Collect";
            // 
            // chkCollectLongitude
            // 
            this.chkCollectLongitude.Location = new System.Drawing.Point(16, 51);
            this.chkCollectLongitude.Name = "chkCollectLongitude";
            this.chkCollectLongitude.Properties.Caption = "Longitude";
            this.chkCollectLongitude.Size = new System.Drawing.Size(75, 15);
            this.chkCollectLongitude.TabIndex = 0;
            this.chkCollectLongitude.CheckedChanged += new System.EventHandler(this.chkCollectLongitude_CheckedChanged);
            // 
            // ucInputGPSProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "ucInputGPSProperties";
            this.Size = new System.Drawing.Size(279, 292);
            this.Load += new System.EventHandler(this.ucInputGPSProperties_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeaderLongitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeaderLongitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCollectNumSatellites.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCollectAltitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCollectHeading.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCollectSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeaderNumSatellites.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeaderNumSatellites.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeaderAltitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeaderAltitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeaderHeading.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeaderHeading.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeaderSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeaderSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeaderLatitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeaderLatitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCollectLatitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCollectLongitude.Properties)).EndInit();
            this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.ImageList ilFunction;
    private DevExpress.Utils.ToolTipController tooltipCtrl;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private DevExpress.XtraEditors.SimpleButton btnChangePromptName;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.TextEdit tbElementName;

    #region Additional methods

    private delegate void ClearFieldCombosDelegate();
    private delegate void AddFieldCombosDelegate(string strItem);
    private delegate void FinishFieldCombosDelegate();
        private DevExpress.XtraEditors.SimpleButton btnRefreshFields;
        private DevExpress.XtraEditors.TextEdit tbFieldHeaderLongitude;
        private DevExpress.XtraEditors.ComboBoxEdit cbFieldHeaderLongitude;
        private DevExpress.XtraEditors.LabelControl lbFieldHeader;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.CheckEdit chkCollectNumSatellites;
        private DevExpress.XtraEditors.CheckEdit chkCollectAltitude;
        private DevExpress.XtraEditors.CheckEdit chkCollectHeading;
        private DevExpress.XtraEditors.CheckEdit chkCollectSpeed;
        private DevExpress.XtraEditors.TextEdit tbFieldHeaderNumSatellites;
        private DevExpress.XtraEditors.ComboBoxEdit cbFieldHeaderNumSatellites;
        private DevExpress.XtraEditors.TextEdit tbFieldHeaderAltitude;
        private DevExpress.XtraEditors.ComboBoxEdit cbFieldHeaderAltitude;
        private DevExpress.XtraEditors.TextEdit tbFieldHeaderHeading;
        private DevExpress.XtraEditors.ComboBoxEdit cbFieldHeaderHeading;
        private DevExpress.XtraEditors.TextEdit tbFieldHeaderSpeed;
        private DevExpress.XtraEditors.ComboBoxEdit cbFieldHeaderSpeed;
        private DevExpress.XtraEditors.TextEdit tbFieldHeaderLatitude;
        private DevExpress.XtraEditors.ComboBoxEdit cbFieldHeaderLatitude;
        private DevExpress.XtraEditors.CheckEdit chkCollectLatitude;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit chkCollectLongitude;

    #endregion
}
}
