namespace ValsaRio
{
    partial class frmProgramSettings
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProgramSettings));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.tbImage = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.tbDescription = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tbProgramName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.tbComments = new DevExpress.XtraEditors.MemoEdit();
            this.tbAuthor = new DevExpress.XtraEditors.TextEdit();
            this.tbVersion = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.tbProtectionPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.fnExit = new DevExpress.XtraEditors.SimpleButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.fnProgram = new DevExpress.XtraEditors.SimpleButton();
            this.fnCollect = new DevExpress.XtraEditors.SimpleButton();
            this.tbPwdExit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.tbPwdDelProgram = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.tbPwdDelCollect = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.chkNoMfgScanner = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.cbScreenMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.chkMinOnOK = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tbOverrideINIPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProgramName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAuthor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVersion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbProtectionPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPwdExit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPwdDelProgram.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPwdDelCollect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkNoMfgScanner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScreenMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMinOnOK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOverrideINIPassword.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.pbImage);
            this.groupControl1.Controls.Add(this.tbImage);
            this.groupControl1.Controls.Add(this.labelControl15);
            this.groupControl1.Controls.Add(this.tbDescription);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.tbProgramName);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(277, 197);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Program Name";
            // 
            // pbImage
            // 
            this.pbImage.Location = new System.Drawing.Point(56, 85);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(32, 32);
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbImage.TabIndex = 27;
            this.pbImage.TabStop = false;
            // 
            // tbImage
            // 
            this.tbImage.Location = new System.Drawing.Point(100, 91);
            this.tbImage.Name = "tbImage";
            this.tbImage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", "X", null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tbImage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.tbImage.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbImage_Properties_ButtonClick);
            this.tbImage.Size = new System.Drawing.Size(161, 20);
            this.tbImage.TabIndex = 2;
            this.tbImage.EditValueChanged += new System.EventHandler(this.tbImage_EditValueChanged);
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(16, 94);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(25, 13);
            this.labelControl15.TabIndex = 11;
            this.labelControl15.Text = "Icon:";
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(100, 61);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(161, 20);
            this.tbDescription.TabIndex = 1;
            this.tbDescription.EditValueChanged += new System.EventHandler(this.tbDescription_EditValueChanged_1);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(16, 64);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(57, 13);
            this.labelControl4.TabIndex = 8;
            this.labelControl4.Text = "Description:";
            // 
            // tbProgramName
            // 
            this.tbProgramName.Location = new System.Drawing.Point(100, 33);
            this.tbProgramName.Name = "tbProgramName";
            this.tbProgramName.Size = new System.Drawing.Size(161, 20);
            this.tbProgramName.TabIndex = 0;
            this.tbProgramName.EditValueChanged += new System.EventHandler(this.tbProgramName_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 36);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(74, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Program Name:";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.tbComments);
            this.groupControl2.Controls.Add(this.tbAuthor);
            this.groupControl2.Controls.Add(this.tbVersion);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Location = new System.Drawing.Point(12, 215);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(277, 175);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Text = "Program Details";
            // 
            // tbComments
            // 
            this.tbComments.Location = new System.Drawing.Point(100, 88);
            this.tbComments.Name = "tbComments";
            this.tbComments.Size = new System.Drawing.Size(161, 74);
            this.tbComments.TabIndex = 2;
            this.tbComments.EditValueChanged += new System.EventHandler(this.tbComments_EditValueChanged);
            // 
            // tbAuthor
            // 
            this.tbAuthor.Location = new System.Drawing.Point(100, 61);
            this.tbAuthor.Name = "tbAuthor";
            this.tbAuthor.Size = new System.Drawing.Size(161, 20);
            this.tbAuthor.TabIndex = 1;
            this.tbAuthor.EditValueChanged += new System.EventHandler(this.tbAuthor_EditValueChanged);
            // 
            // tbVersion
            // 
            this.tbVersion.Location = new System.Drawing.Point(100, 32);
            this.tbVersion.Name = "tbVersion";
            this.tbVersion.Size = new System.Drawing.Size(88, 20);
            this.tbVersion.TabIndex = 0;
            this.tbVersion.EditValueChanged += new System.EventHandler(this.tbVersion_EditValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(16, 90);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(54, 13);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "Comments:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(16, 64);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(37, 13);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "Author:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(16, 35);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(39, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Version:";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.tbOverrideINIPassword);
            this.groupControl3.Controls.Add(this.labelControl10);
            this.groupControl3.Controls.Add(this.tbProtectionPassword);
            this.groupControl3.Controls.Add(this.labelControl9);
            this.groupControl3.Controls.Add(this.fnExit);
            this.groupControl3.Controls.Add(this.fnProgram);
            this.groupControl3.Controls.Add(this.fnCollect);
            this.groupControl3.Controls.Add(this.tbPwdExit);
            this.groupControl3.Controls.Add(this.labelControl8);
            this.groupControl3.Controls.Add(this.tbPwdDelProgram);
            this.groupControl3.Controls.Add(this.labelControl7);
            this.groupControl3.Controls.Add(this.tbPwdDelCollect);
            this.groupControl3.Controls.Add(this.labelControl6);
            this.groupControl3.Location = new System.Drawing.Point(295, 12);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(310, 197);
            this.groupControl3.TabIndex = 1;
            this.groupControl3.Text = "Passwords";
            // 
            // tbProtectionPassword
            // 
            this.tbProtectionPassword.Location = new System.Drawing.Point(196, 129);
            this.tbProtectionPassword.Name = "tbProtectionPassword";
            this.tbProtectionPassword.Size = new System.Drawing.Size(88, 20);
            this.tbProtectionPassword.TabIndex = 3;
            this.tbProtectionPassword.EditValueChanged += new System.EventHandler(this.tbProtectionPassword_EditValueChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(15, 132);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(178, 13);
            this.labelControl9.TabIndex = 6;
            this.labelControl9.Text = "Password to open in Designer if Built:";
            // 
            // fnExit
            // 
            this.fnExit.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnExit.ImageOptions.ImageIndex = 0;
            this.fnExit.ImageOptions.ImageList = this.ilFunction;
            this.fnExit.Location = new System.Drawing.Point(284, 97);
            this.fnExit.Name = "fnExit";
            this.fnExit.Size = new System.Drawing.Size(22, 20);
            this.fnExit.TabIndex = 5;
            this.fnExit.TabStop = false;
            this.fnExit.Click += new System.EventHandler(this.fnExit_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // fnProgram
            // 
            this.fnProgram.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnProgram.ImageOptions.ImageIndex = 0;
            this.fnProgram.ImageOptions.ImageList = this.ilFunction;
            this.fnProgram.Location = new System.Drawing.Point(284, 65);
            this.fnProgram.Name = "fnProgram";
            this.fnProgram.Size = new System.Drawing.Size(22, 20);
            this.fnProgram.TabIndex = 3;
            this.fnProgram.TabStop = false;
            this.fnProgram.Click += new System.EventHandler(this.fnProgram_Click);
            // 
            // fnCollect
            // 
            this.fnCollect.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnCollect.ImageOptions.ImageIndex = 0;
            this.fnCollect.ImageOptions.ImageList = this.ilFunction;
            this.fnCollect.Location = new System.Drawing.Point(284, 33);
            this.fnCollect.Name = "fnCollect";
            this.fnCollect.Size = new System.Drawing.Size(22, 20);
            this.fnCollect.TabIndex = 1;
            this.fnCollect.TabStop = false;
            this.fnCollect.Click += new System.EventHandler(this.fnCollect_Click);
            // 
            // tbPwdExit
            // 
            this.tbPwdExit.Location = new System.Drawing.Point(196, 97);
            this.tbPwdExit.Name = "tbPwdExit";
            this.tbPwdExit.Size = new System.Drawing.Size(88, 20);
            this.tbPwdExit.TabIndex = 2;
            this.tbPwdExit.EditValueChanged += new System.EventHandler(this.tbPwdExit_EditValueChanged);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(15, 100);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(127, 13);
            this.labelControl8.TabIndex = 9;
            this.labelControl8.Text = "Password to exit program:";
            // 
            // tbPwdDelProgram
            // 
            this.tbPwdDelProgram.Location = new System.Drawing.Point(196, 65);
            this.tbPwdDelProgram.Name = "tbPwdDelProgram";
            this.tbPwdDelProgram.Size = new System.Drawing.Size(88, 20);
            this.tbPwdDelProgram.TabIndex = 1;
            this.tbPwdDelProgram.EditValueChanged += new System.EventHandler(this.tbPwdDelProgram_EditValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(15, 68);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(139, 13);
            this.labelControl7.TabIndex = 7;
            this.labelControl7.Text = "Password to delete program:";
            // 
            // tbPwdDelCollect
            // 
            this.tbPwdDelCollect.Location = new System.Drawing.Point(196, 33);
            this.tbPwdDelCollect.Name = "tbPwdDelCollect";
            this.tbPwdDelCollect.Size = new System.Drawing.Size(88, 20);
            this.tbPwdDelCollect.TabIndex = 0;
            this.tbPwdDelCollect.EditValueChanged += new System.EventHandler(this.tbPwdDelCollect_EditValueChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(15, 36);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(166, 13);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "Password to delete collected data:";
            // 
            // groupControl6
            // 
            this.groupControl6.Controls.Add(this.chkNoMfgScanner);
            this.groupControl6.Controls.Add(this.labelControl14);
            this.groupControl6.Controls.Add(this.cbScreenMode);
            this.groupControl6.Controls.Add(this.labelControl13);
            this.groupControl6.Controls.Add(this.chkMinOnOK);
            this.groupControl6.Controls.Add(this.labelControl12);
            this.groupControl6.Controls.Add(this.labelControl11);
            this.groupControl6.Location = new System.Drawing.Point(295, 215);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(310, 175);
            this.groupControl6.TabIndex = 3;
            this.groupControl6.Text = "Device Settings";
            // 
            // chkNoMfgScanner
            // 
            this.chkNoMfgScanner.Location = new System.Drawing.Point(268, 106);
            this.chkNoMfgScanner.Name = "chkNoMfgScanner";
            this.chkNoMfgScanner.Properties.Caption = "";
            this.chkNoMfgScanner.Size = new System.Drawing.Size(27, 19);
            this.chkNoMfgScanner.TabIndex = 2;
            this.chkNoMfgScanner.Visible = false;
            this.chkNoMfgScanner.CheckedChanged += new System.EventHandler(this.chkNoMfgScanner_CheckedChanged);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(15, 108);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(236, 13);
            this.labelControl14.TabIndex = 18;
            this.labelControl14.Text = "Do not override Manufacturer's scanner settings:";
            this.labelControl14.Visible = false;
            // 
            // cbScreenMode
            // 
            this.cbScreenMode.Location = new System.Drawing.Point(137, 32);
            this.cbScreenMode.Name = "cbScreenMode";
            this.cbScreenMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbScreenMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbScreenMode.Size = new System.Drawing.Size(147, 20);
            this.cbScreenMode.TabIndex = 1;
            this.cbScreenMode.SelectedIndexChanged += new System.EventHandler(this.cbScreenMode_SelectedIndexChanged);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(15, 35);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(66, 13);
            this.labelControl13.TabIndex = 16;
            this.labelControl13.Text = "Screen Mode:";
            // 
            // chkMinOnOK
            // 
            this.chkMinOnOK.Location = new System.Drawing.Point(268, 61);
            this.chkMinOnOK.Name = "chkMinOnOK";
            this.chkMinOnOK.Properties.Caption = "";
            this.chkMinOnOK.Size = new System.Drawing.Size(27, 19);
            this.chkMinOnOK.TabIndex = 0;
            this.chkMinOnOK.Visible = false;
            this.chkMinOnOK.CheckedChanged += new System.EventHandler(this.chkMinOnOK_CheckedChanged);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(15, 77);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(107, 13);
            this.labelControl12.TabIndex = 14;
            this.labelControl12.Text = "(Windows Mobile only)";
            this.labelControl12.Visible = false;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(15, 64);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(75, 13);
            this.labelControl11.TabIndex = 13;
            this.labelControl11.Text = "Minimize on OK:";
            this.labelControl11.Visible = false;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(610, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 401);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(610, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 401);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(610, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 401);
            // 
            // tbOverrideINIPassword
            // 
            this.tbOverrideINIPassword.Location = new System.Drawing.Point(196, 161);
            this.tbOverrideINIPassword.Name = "tbOverrideINIPassword";
            this.tbOverrideINIPassword.Size = new System.Drawing.Size(88, 20);
            this.tbOverrideINIPassword.TabIndex = 10;
            this.tbOverrideINIPassword.EditValueChanged += new System.EventHandler(this.tbOverrideINIPassword_EditValueChanged);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(15, 164);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(130, 13);
            this.labelControl10.TabIndex = 11;
            this.labelControl10.Text = "Password for Override INI:";
            // 
            // frmProgramSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(610, 401);
            this.Controls.Add(this.groupControl6);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmProgramSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Program Settings";
            this.Activated += new System.EventHandler(this.frmProgramSettings_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProgramSettings_FormClosing);
            this.Load += new System.EventHandler(this.frmProgramSettings_Load);
            this.Enter += new System.EventHandler(this.frmProgramSettings_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProgramName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAuthor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVersion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbProtectionPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPwdExit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPwdDelProgram.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPwdDelCollect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            this.groupControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkNoMfgScanner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScreenMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMinOnOK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOverrideINIPassword.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit tbProgramName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.MemoEdit tbComments;
        private DevExpress.XtraEditors.TextEdit tbAuthor;
        private DevExpress.XtraEditors.TextEdit tbVersion;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.TextEdit tbPwdExit;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit tbPwdDelProgram;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit tbPwdDelCollect;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.CheckEdit chkNoMfgScanner;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.ComboBoxEdit cbScreenMode;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.CheckEdit chkMinOnOK;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.SimpleButton fnCollect;
        private DevExpress.XtraEditors.SimpleButton fnExit;
        private DevExpress.XtraEditors.SimpleButton fnProgram;
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit tbDescription;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ButtonEdit tbImage;
        private System.Windows.Forms.PictureBox pbImage;
        private DevExpress.XtraEditors.TextEdit tbProtectionPassword;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.TextEdit tbOverrideINIPassword;
        private DevExpress.XtraEditors.LabelControl labelControl10;
    }
}
