namespace ValsaRio
{
    partial class frmSimulator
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSimulator));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.chkRegistered = new DevExpress.XtraEditors.CheckEdit();
            this.spinPhone = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.chkAssociated = new DevExpress.XtraEditors.CheckEdit();
            this.spinWiFi = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.popupScan = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.btnScan = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cbScanSymbology = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tbScanData = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.btnScanPopup = new DevExpress.XtraEditors.DropDownButton();
            this.chkCradled = new DevExpress.XtraEditors.CheckEdit();
            this.spinBattery = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbLayout = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.imageComboBoxEdit1 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.grpSimulator = new System.Windows.Forms.Panel();
            this.ucCollect = new LandaTro.ucCollectData.ucCollectData();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.lbPromptName = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRegistered.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAssociated.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinWiFi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupScan)).BeginInit();
            this.popupScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanSymbology.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbScanData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCradled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBattery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLayout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).BeginInit();
            this.grpSimulator.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.btnRefresh);
            this.groupControl1.Controls.Add(this.chkRegistered);
            this.groupControl1.Controls.Add(this.spinPhone);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.chkAssociated);
            this.groupControl1.Controls.Add(this.spinWiFi);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.popupScan);
            this.groupControl1.Controls.Add(this.btnScanPopup);
            this.groupControl1.Controls.Add(this.chkCradled);
            this.groupControl1.Controls.Add(this.spinBattery);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.cbLayout);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(237, 131);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = "Simulator Options";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.CausesValidation = false;
            this.btnRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.ImageOptions.Image")));
            this.btnRefresh.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRefresh.Location = new System.Drawing.Point(140, 24);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(24, 20);
            this.btnRefresh.TabIndex = 13;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // chkRegistered
            // 
            this.chkRegistered.Location = new System.Drawing.Point(109, 103);
            this.chkRegistered.Name = "chkRegistered";
            this.chkRegistered.Properties.Caption = "Registered";
            this.chkRegistered.Size = new System.Drawing.Size(80, 19);
            this.chkRegistered.TabIndex = 12;
            this.chkRegistered.TabStop = false;
            this.chkRegistered.CheckedChanged += new System.EventHandler(this.chkRegistered_CheckedChanged);
            // 
            // spinPhone
            // 
            this.spinPhone.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinPhone.Location = new System.Drawing.Point(54, 102);
            this.spinPhone.Name = "spinPhone";
            this.spinPhone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinPhone.Properties.IsFloatValue = false;
            this.spinPhone.Properties.Mask.EditMask = "N00";
            this.spinPhone.Properties.MaxLength = 3;
            this.spinPhone.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinPhone.Size = new System.Drawing.Size(49, 20);
            this.spinPhone.TabIndex = 11;
            this.spinPhone.TabStop = false;
            this.spinPhone.EditValueChanged += new System.EventHandler(this.spinPhone_EditValueChanged);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(5, 105);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(38, 13);
            this.labelControl8.TabIndex = 10;
            this.labelControl8.Text = "WWAN:";
            // 
            // chkAssociated
            // 
            this.chkAssociated.Location = new System.Drawing.Point(109, 77);
            this.chkAssociated.Name = "chkAssociated";
            this.chkAssociated.Properties.Caption = "Associated";
            this.chkAssociated.Size = new System.Drawing.Size(80, 19);
            this.chkAssociated.TabIndex = 9;
            this.chkAssociated.TabStop = false;
            this.chkAssociated.CheckedChanged += new System.EventHandler(this.chkAssociated_CheckedChanged);
            // 
            // spinWiFi
            // 
            this.spinWiFi.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinWiFi.Location = new System.Drawing.Point(54, 76);
            this.spinWiFi.Name = "spinWiFi";
            this.spinWiFi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinWiFi.Properties.IsFloatValue = false;
            this.spinWiFi.Properties.Mask.EditMask = "N00";
            this.spinWiFi.Properties.MaxLength = 3;
            this.spinWiFi.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinWiFi.Size = new System.Drawing.Size(49, 20);
            this.spinWiFi.TabIndex = 8;
            this.spinWiFi.TabStop = false;
            this.spinWiFi.EditValueChanged += new System.EventHandler(this.spinWiFi_EditValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(5, 79);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(24, 13);
            this.labelControl7.TabIndex = 7;
            this.labelControl7.Text = "WiFi:";
            // 
            // popupScan
            // 
            this.popupScan.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupScan.Controls.Add(this.btnScan);
            this.popupScan.Controls.Add(this.labelControl6);
            this.popupScan.Controls.Add(this.cbScanSymbology);
            this.popupScan.Controls.Add(this.tbScanData);
            this.popupScan.Controls.Add(this.labelControl5);
            this.popupScan.Location = new System.Drawing.Point(180, 53);
            this.popupScan.Manager = this.barManager1;
            this.popupScan.Name = "popupScan";
            this.popupScan.Size = new System.Drawing.Size(208, 101);
            this.popupScan.TabIndex = 6;
            this.popupScan.Visible = false;
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(77, 65);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(75, 23);
            this.btnScan.TabIndex = 4;
            this.btnScan.Text = "Scan";
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(15, 41);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(27, 13);
            this.labelControl6.TabIndex = 3;
            this.labelControl6.Text = "Data:";
            // 
            // cbScanSymbology
            // 
            this.cbScanSymbology.Location = new System.Drawing.Point(77, 12);
            this.cbScanSymbology.MenuManager = this.barManager1;
            this.cbScanSymbology.Name = "cbScanSymbology";
            this.cbScanSymbology.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbScanSymbology.Size = new System.Drawing.Size(117, 20);
            this.cbScanSymbology.TabIndex = 2;
            this.cbScanSymbology.EditValueChanged += new System.EventHandler(this.cbScanSymbology_EditValueChanged);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(261, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 296);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(261, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 296);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(261, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 296);
            // 
            // tbScanData
            // 
            this.tbScanData.Location = new System.Drawing.Point(77, 38);
            this.tbScanData.MenuManager = this.barManager1;
            this.tbScanData.Name = "tbScanData";
            this.tbScanData.Size = new System.Drawing.Size(117, 20);
            this.tbScanData.TabIndex = 1;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(15, 15);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(56, 13);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Symbology:";
            // 
            // btnScanPopup
            // 
            this.btnScanPopup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnScanPopup.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnScanPopup.DropDownControl = this.popupScan;
            this.btnScanPopup.ImageOptions.Image = global::ValsaRio.Properties.Resources.scan_16;
            this.btnScanPopup.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 18);
            this.btnScanPopup.Location = new System.Drawing.Point(170, 24);
            this.btnScanPopup.Name = "btnScanPopup";
            this.btnScanPopup.Size = new System.Drawing.Size(62, 20);
            this.btnScanPopup.TabIndex = 5;
            this.btnScanPopup.TabStop = false;
            this.btnScanPopup.Text = "Scan";
            // 
            // chkCradled
            // 
            this.chkCradled.Location = new System.Drawing.Point(109, 51);
            this.chkCradled.Name = "chkCradled";
            this.chkCradled.Properties.Caption = "Cradled";
            this.chkCradled.Size = new System.Drawing.Size(65, 19);
            this.chkCradled.TabIndex = 4;
            this.chkCradled.TabStop = false;
            this.chkCradled.CheckedChanged += new System.EventHandler(this.chkCradled_CheckedChanged);
            // 
            // spinBattery
            // 
            this.spinBattery.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinBattery.Location = new System.Drawing.Point(54, 50);
            this.spinBattery.Name = "spinBattery";
            this.spinBattery.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinBattery.Properties.IsFloatValue = false;
            this.spinBattery.Properties.Mask.EditMask = "N00";
            this.spinBattery.Properties.MaxLength = 3;
            this.spinBattery.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinBattery.Size = new System.Drawing.Size(49, 20);
            this.spinBattery.TabIndex = 3;
            this.spinBattery.TabStop = false;
            this.spinBattery.EditValueChanged += new System.EventHandler(this.spinBattery_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(5, 53);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(40, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Battery:";
            // 
            // cbLayout
            // 
            this.cbLayout.Location = new System.Drawing.Point(54, 24);
            this.cbLayout.Name = "cbLayout";
            this.cbLayout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbLayout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbLayout.Size = new System.Drawing.Size(80, 20);
            this.cbLayout.TabIndex = 1;
            this.cbLayout.TabStop = false;
            this.cbLayout.SelectedIndexChanged += new System.EventHandler(this.cbLayout_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 27);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(37, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Layout:";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(76, 66);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 4;
            this.simpleButton1.Text = "Scan";
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(76, 40);
            this.textEdit1.MenuManager = this.barManager1;
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(121, 20);
            this.textEdit1.TabIndex = 3;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(14, 43);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(27, 13);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "Data:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(14, 17);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(56, 13);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "Symbology:";
            // 
            // imageComboBoxEdit1
            // 
            this.imageComboBoxEdit1.Location = new System.Drawing.Point(76, 14);
            this.imageComboBoxEdit1.MenuManager = this.barManager1;
            this.imageComboBoxEdit1.Name = "imageComboBoxEdit1";
            this.imageComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit1.Size = new System.Drawing.Size(121, 20);
            this.imageComboBoxEdit1.TabIndex = 0;
            // 
            // grpSimulator
            // 
            this.grpSimulator.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSimulator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grpSimulator.Controls.Add(this.ucCollect);
            this.grpSimulator.Location = new System.Drawing.Point(12, 169);
            this.grpSimulator.Name = "grpSimulator";
            this.grpSimulator.Size = new System.Drawing.Size(237, 115);
            this.grpSimulator.TabIndex = 5;
            this.grpSimulator.Paint += new System.Windows.Forms.PaintEventHandler(this.grpSimulator_Paint);
            // 
            // ucCollect
            // 
            this.ucCollect.BackColor = System.Drawing.Color.White;
            this.ucCollect.Location = new System.Drawing.Point(0, 0);
            this.ucCollect.Name = "ucCollect";
            this.ucCollect.OMNIServerAddress = "";
            this.ucCollect.Size = new System.Drawing.Size(122, 50);
            this.ucCollect.TabIndex = 7;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(77, 65);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 4;
            this.simpleButton2.Text = "Scan";
            // 
            // lbPromptName
            // 
            this.lbPromptName.Location = new System.Drawing.Point(12, 149);
            this.lbPromptName.Name = "lbPromptName";
            this.lbPromptName.Size = new System.Drawing.Size(0, 13);
            this.lbPromptName.TabIndex = 11;
            // 
            // frmSimulator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(261, 296);
            this.Controls.Add(this.lbPromptName);
            this.Controls.Add(this.grpSimulator);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSimulator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Simulator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSimulator_FormClosing);
            this.Load += new System.EventHandler(this.Simulator_Load);
            this.Shown += new System.EventHandler(this.frmSimulator_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRegistered.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAssociated.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinWiFi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupScan)).EndInit();
            this.popupScan.ResumeLayout(false);
            this.popupScan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbScanSymbology.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbScanData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCradled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBattery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLayout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).EndInit();
            this.grpSimulator.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cbLayout;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Panel grpSimulator;
        private LandaTro.ucCollectData.ucCollectData ucCollect;
        private DevExpress.XtraEditors.SpinEdit spinBattery;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit chkCradled;
        private DevExpress.XtraEditors.DropDownButton btnScanPopup;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit1;
        private DevExpress.XtraBars.PopupControlContainer popupScan;
        private DevExpress.XtraEditors.SimpleButton btnScan;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbScanSymbology;
        private DevExpress.XtraEditors.TextEdit tbScanData;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.CheckEdit chkAssociated;
        private DevExpress.XtraEditors.SpinEdit spinWiFi;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit chkRegistered;
        private DevExpress.XtraEditors.SpinEdit spinPhone;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.LabelControl lbPromptName;
    }
}
