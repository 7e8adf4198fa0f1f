namespace ValsaRio
{
    partial class frmGPS
    {
        private System.ComponentModel.IContainer components;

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
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGPS));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.rbGPSettings = new DevExpress.XtraEditors.RadioGroup();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tbConnectionString = new DevExpress.XtraEditors.ButtonEdit();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbTimestampField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.cbUserField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbAliasField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.cbNumSatellites = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.cbAltitudeField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.cbHeadingField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.cbSpeedField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.cbLongitudeField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbLatitudeField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.cbTable = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chkCollectUTC = new System.Windows.Forms.CheckBox();
            this.cbSend = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkProgramSpecific = new System.Windows.Forms.CheckBox();
            this.cbFiltering = new DevExpress.XtraEditors.ImageComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbGPSettings.Properties)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbConnectionString.Properties)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbTimestampField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUserField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAliasField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNumSatellites.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAltitudeField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHeadingField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSpeedField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLongitudeField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLatitudeField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTable.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFiltering.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.groupControl2);
            this.groupControl1.Controls.Add(this.groupBox3);
            this.groupControl1.Controls.Add(this.groupBox1);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(769, 403);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "GPS Settings";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.rbGPSettings);
            this.groupControl2.Location = new System.Drawing.Point(5, 24);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(271, 135);
            this.groupControl2.TabIndex = 7;
            this.groupControl2.Text = "GPS Tracking";
            // 
            // rbGPSettings
            // 
            this.rbGPSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbGPSettings.Location = new System.Drawing.Point(2, 21);
            this.rbGPSettings.Name = "rbGPSettings";
            this.rbGPSettings.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rbGPSettings.Properties.Appearance.Options.UseBackColor = true;
            this.rbGPSettings.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rbGPSettings.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Leave GPS Radio power UNCHANGED"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Keep GPS Radio powered ON while collecting data"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Collect GPS tracking data")});
            this.rbGPSettings.Size = new System.Drawing.Size(267, 112);
            this.rbGPSettings.TabIndex = 0;
            this.rbGPSettings.SelectedIndexChanged += new System.EventHandler(this.rbGPSettings_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.tbConnectionString);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.cbTable);
            this.groupBox3.Controls.Add(this.labelControl9);
            this.groupBox3.Controls.Add(this.labelControl8);
            this.groupBox3.Location = new System.Drawing.Point(282, 24);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(482, 370);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Database Connection";
            // 
            // tbConnectionString
            // 
            this.tbConnectionString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbConnectionString.Location = new System.Drawing.Point(122, 25);
            this.tbConnectionString.Name = "tbConnectionString";
            this.tbConnectionString.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "DSN", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, global::ValsaRio.Properties.Resources.ODBC_16, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "ODBC Data Source", "DSN", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "OLEDB", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, global::ValsaRio.Properties.Resources.ConnStr_16, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "OLE DB Connection String", "OLEDB", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "MSSQL", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, global::ValsaRio.Properties.Resources.MSSQL_16, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "MS SQL Server Connection", "MSSQL", null, true)});
            this.tbConnectionString.Size = new System.Drawing.Size(354, 22);
            this.tbConnectionString.TabIndex = 0;
            this.tbConnectionString.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbConnectionString_ButtonClick);
            this.tbConnectionString.EditValueChanged += new System.EventHandler(this.tbConnectionString_EditValueChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbTimestampField);
            this.groupBox4.Controls.Add(this.labelControl20);
            this.groupBox4.Controls.Add(this.cbUserField);
            this.groupBox4.Controls.Add(this.cbAliasField);
            this.groupBox4.Controls.Add(this.labelControl18);
            this.groupBox4.Controls.Add(this.labelControl17);
            this.groupBox4.Controls.Add(this.cbNumSatellites);
            this.groupBox4.Controls.Add(this.labelControl16);
            this.groupBox4.Controls.Add(this.cbAltitudeField);
            this.groupBox4.Controls.Add(this.labelControl15);
            this.groupBox4.Controls.Add(this.cbHeadingField);
            this.groupBox4.Controls.Add(this.labelControl14);
            this.groupBox4.Controls.Add(this.cbSpeedField);
            this.groupBox4.Controls.Add(this.labelControl13);
            this.groupBox4.Controls.Add(this.cbLongitudeField);
            this.groupBox4.Controls.Add(this.cbLatitudeField);
            this.groupBox4.Controls.Add(this.labelControl12);
            this.groupBox4.Controls.Add(this.labelControl11);
            this.groupBox4.Controls.Add(this.labelControl10);
            this.groupBox4.Location = new System.Drawing.Point(13, 100);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(303, 257);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Field Mapping:";
            // 
            // cbTimestampField
            // 
            this.cbTimestampField.Location = new System.Drawing.Point(109, 201);
            this.cbTimestampField.Name = "cbTimestampField";
            this.cbTimestampField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTimestampField.Size = new System.Drawing.Size(178, 20);
            this.cbTimestampField.TabIndex = 7;
            this.cbTimestampField.SelectedIndexChanged += new System.EventHandler(this.cbTimestampField_SelectedIndexChanged);
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(23, 204);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(80, 13);
            this.labelControl20.TabIndex = 17;
            this.labelControl20.Text = "Timestamp Field:";
            // 
            // cbUserField
            // 
            this.cbUserField.Location = new System.Drawing.Point(109, 227);
            this.cbUserField.Name = "cbUserField";
            this.cbUserField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbUserField.Size = new System.Drawing.Size(178, 20);
            this.cbUserField.TabIndex = 8;
            this.cbUserField.SelectedIndexChanged += new System.EventHandler(this.cbUserField_SelectedIndexChanged);
            // 
            // cbAliasField
            // 
            this.cbAliasField.Location = new System.Drawing.Point(109, 175);
            this.cbAliasField.Name = "cbAliasField";
            this.cbAliasField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbAliasField.Size = new System.Drawing.Size(178, 20);
            this.cbAliasField.TabIndex = 6;
            this.cbAliasField.SelectedIndexChanged += new System.EventHandler(this.cbAliasField_SelectedIndexChanged);
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(23, 230);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(51, 13);
            this.labelControl18.TabIndex = 14;
            this.labelControl18.Text = "User Field:";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(23, 178);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(51, 13);
            this.labelControl17.TabIndex = 13;
            this.labelControl17.Text = "Alias Field:";
            // 
            // cbNumSatellites
            // 
            this.cbNumSatellites.Location = new System.Drawing.Point(109, 149);
            this.cbNumSatellites.Name = "cbNumSatellites";
            this.cbNumSatellites.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbNumSatellites.Size = new System.Drawing.Size(178, 20);
            this.cbNumSatellites.TabIndex = 5;
            this.cbNumSatellites.SelectedIndexChanged += new System.EventHandler(this.cbNumSatellites_SelectedIndexChanged);
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(23, 152);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(71, 13);
            this.labelControl16.TabIndex = 11;
            this.labelControl16.Text = "Num Satellites:";
            // 
            // cbAltitudeField
            // 
            this.cbAltitudeField.Location = new System.Drawing.Point(109, 123);
            this.cbAltitudeField.Name = "cbAltitudeField";
            this.cbAltitudeField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbAltitudeField.Size = new System.Drawing.Size(178, 20);
            this.cbAltitudeField.TabIndex = 4;
            this.cbAltitudeField.SelectedIndexChanged += new System.EventHandler(this.cbAltitudeField_SelectedIndexChanged);
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(23, 126);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(66, 13);
            this.labelControl15.TabIndex = 9;
            this.labelControl15.Text = "Altitude Field:";
            // 
            // cbHeadingField
            // 
            this.cbHeadingField.Location = new System.Drawing.Point(109, 97);
            this.cbHeadingField.Name = "cbHeadingField";
            this.cbHeadingField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbHeadingField.Size = new System.Drawing.Size(178, 20);
            this.cbHeadingField.TabIndex = 3;
            this.cbHeadingField.SelectedIndexChanged += new System.EventHandler(this.cbHeadingField_SelectedIndexChanged);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(23, 100);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(68, 13);
            this.labelControl14.TabIndex = 7;
            this.labelControl14.Text = "Heading Field:";
            // 
            // cbSpeedField
            // 
            this.cbSpeedField.Location = new System.Drawing.Point(109, 71);
            this.cbSpeedField.Name = "cbSpeedField";
            this.cbSpeedField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSpeedField.Size = new System.Drawing.Size(178, 20);
            this.cbSpeedField.TabIndex = 2;
            this.cbSpeedField.SelectedIndexChanged += new System.EventHandler(this.cbSpeedField_SelectedIndexChanged);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(23, 74);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(59, 13);
            this.labelControl13.TabIndex = 5;
            this.labelControl13.Text = "Speed Field:";
            // 
            // cbLongitudeField
            // 
            this.cbLongitudeField.Location = new System.Drawing.Point(109, 45);
            this.cbLongitudeField.Name = "cbLongitudeField";
            this.cbLongitudeField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbLongitudeField.Size = new System.Drawing.Size(178, 20);
            this.cbLongitudeField.TabIndex = 1;
            this.cbLongitudeField.SelectedIndexChanged += new System.EventHandler(this.cbLongitudeField_SelectedIndexChanged);
            // 
            // cbLatitudeField
            // 
            this.cbLatitudeField.Location = new System.Drawing.Point(109, 19);
            this.cbLatitudeField.Name = "cbLatitudeField";
            this.cbLatitudeField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbLatitudeField.Size = new System.Drawing.Size(178, 20);
            this.cbLatitudeField.TabIndex = 0;
            this.cbLatitudeField.SelectedIndexChanged += new System.EventHandler(this.cbLatitudeField_SelectedIndexChanged);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(23, 48);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(76, 13);
            this.labelControl12.TabIndex = 2;
            this.labelControl12.Text = "Longitude Field:";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(23, 22);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(68, 13);
            this.labelControl11.TabIndex = 1;
            this.labelControl11.Text = "Latitude Field:";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(6, 20);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(0, 13);
            this.labelControl10.TabIndex = 0;
            // 
            // cbTable
            // 
            this.cbTable.Location = new System.Drawing.Point(122, 54);
            this.cbTable.Name = "cbTable";
            this.cbTable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTable.Size = new System.Drawing.Size(178, 20);
            this.cbTable.TabIndex = 1;
            this.cbTable.SelectedIndexChanged += new System.EventHandler(this.cbTable_SelectedIndexChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(19, 57);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(30, 13);
            this.labelControl9.TabIndex = 6;
            this.labelControl9.Text = "Table:";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(19, 29);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(50, 13);
            this.labelControl8.TabIndex = 5;
            this.labelControl8.Text = "Database:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelControl3);
            this.groupBox1.Controls.Add(this.chkCollectUTC);
            this.groupBox1.Controls.Add(this.cbSend);
            this.groupBox1.Controls.Add(this.labelControl19);
            this.groupBox1.Controls.Add(this.labelControl2);
            this.groupBox1.Controls.Add(this.labelControl1);
            this.groupBox1.Controls.Add(this.chkProgramSpecific);
            this.groupBox1.Controls.Add(this.cbFiltering);
            this.groupBox1.Location = new System.Drawing.Point(5, 163);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(271, 143);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Gather GPS Tracking Data";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(16, 111);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(93, 13);
            this.labelControl3.TabIndex = 8;
            this.labelControl3.Text = "How often to send:";
            // 
            // chkCollectUTC
            // 
            this.chkCollectUTC.AutoSize = true;
            this.chkCollectUTC.Location = new System.Drawing.Point(138, 83);
            this.chkCollectUTC.Name = "chkCollectUTC";
            this.chkCollectUTC.Size = new System.Drawing.Size(15, 14);
            this.chkCollectUTC.TabIndex = 2;
            this.chkCollectUTC.UseVisualStyleBackColor = true;
            this.chkCollectUTC.CheckedChanged += new System.EventHandler(this.chkCollectUTC_CheckedChanged);
            // 
            // cbSend
            // 
            this.cbSend.EditValue = "";
            this.cbSend.Location = new System.Drawing.Point(138, 108);
            this.cbSend.Name = "cbSend";
            this.cbSend.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSend.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbSend.Size = new System.Drawing.Size(126, 20);
            this.cbSend.TabIndex = 0;
            this.cbSend.SelectedIndexChanged += new System.EventHandler(this.cbSend_SelectedIndexChanged);
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(16, 84);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(95, 13);
            this.labelControl19.TabIndex = 7;
            this.labelControl19.Text = "Collect Time in UTC:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(16, 57);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(49, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Collect to:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 29);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(42, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Filtering:";
            // 
            // chkProgramSpecific
            // 
            this.chkProgramSpecific.AutoSize = true;
            this.chkProgramSpecific.Location = new System.Drawing.Point(138, 56);
            this.chkProgramSpecific.Name = "chkProgramSpecific";
            this.chkProgramSpecific.Size = new System.Drawing.Size(122, 17);
            this.chkProgramSpecific.TabIndex = 1;
            this.chkProgramSpecific.Text = "Program specific-file";
            this.chkProgramSpecific.UseVisualStyleBackColor = true;
            this.chkProgramSpecific.CheckedChanged += new System.EventHandler(this.chkProgramSpecific_CheckedChanged);
            // 
            // cbFiltering
            // 
            this.cbFiltering.Location = new System.Drawing.Point(138, 26);
            this.cbFiltering.Name = "cbFiltering";
            this.cbFiltering.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFiltering.Size = new System.Drawing.Size(126, 20);
            this.cbFiltering.TabIndex = 0;
            this.cbFiltering.SelectedIndexChanged += new System.EventHandler(this.cbFiltering_SelectedIndexChanged);
            // 
            // frmGPS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(793, 421);
            this.Controls.Add(this.groupControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmGPS";
            this.Text = "GPS Tracking Settings";
            this.Activated += new System.EventHandler(this.frmGPS_Activated);
            this.Load += new System.EventHandler(this.frmGPS_Load);
            this.Enter += new System.EventHandler(this.frmGPS_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbGPSettings.Properties)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbConnectionString.Properties)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbTimestampField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUserField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAliasField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNumSatellites.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAltitudeField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHeadingField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSpeedField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLongitudeField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLatitudeField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTable.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFiltering.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup rbGPSettings;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkProgramSpecific;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cbTable;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private System.Windows.Forms.GroupBox groupBox4;
        private DevExpress.XtraEditors.ComboBoxEdit cbUserField;
        private DevExpress.XtraEditors.ComboBoxEdit cbAliasField;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.ComboBoxEdit cbNumSatellites;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.ComboBoxEdit cbAltitudeField;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.ComboBoxEdit cbHeadingField;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.ComboBoxEdit cbSpeedField;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.ComboBoxEdit cbLongitudeField;
        private DevExpress.XtraEditors.ComboBoxEdit cbLatitudeField;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ButtonEdit tbConnectionString;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbFiltering;
        private DevExpress.XtraEditors.ComboBoxEdit cbSend;
        private System.Windows.Forms.CheckBox chkCollectUTC;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.ComboBoxEdit cbTimestampField;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.GroupControl groupControl2;
    }
}
