namespace NorviVo {
	partial class frmMain {
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton btnDelete;
		private DevExpress.XtraEditors.SimpleButton btnAdd;
		private DevExpress.XtraEditors.SimpleButton btnSave;
		private DevExpress.XtraEditors.GroupControl groupBox2;
		private DevExpress.XtraEditors.LabelControl label6;
		private DevExpress.XtraEditors.CheckEdit chkCleanUpLogFiles;
		private DevExpress.XtraEditors.LabelControl label5;
		private DevExpress.XtraEditors.LabelControl label4;
		private DevExpress.XtraEditors.GroupControl groupBox1;
		private DevExpress.XtraEditors.LabelControl label3;
		private DevExpress.XtraEditors.CheckEdit chkArchiveDownloadedData;
		private DevExpress.XtraEditors.LabelControl label2;
		private DevExpress.XtraEditors.LabelControl label1;
		private DevExpress.XtraEditors.LabelControl label10;
		private DevExpress.XtraEditors.TextEdit tbEndpointAddress;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPagePrograms;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageArchiveLog;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageAdvanced;
		private DevExpress.XtraEditors.ComboBoxEdit cbLoggingOption;
		private DevExpress.XtraEditors.ComboBoxEdit cbKeepArchiveDataFor;
		private DevExpress.XtraEditors.ButtonEdit tbArchivePath;
		private DevExpress.XtraEditors.ButtonEdit tbLogFilePath;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.ButtonEdit tbTempFolder;
		private DevExpress.XtraEditors.SimpleButton btnSave2;
		private DevExpress.XtraEditors.SimpleButton btnSave3;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageRegistration;
		private DevExpress.XtraEditors.GroupControl grpTerminalPacks;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl lbTotalPacks;
		private DevExpress.XtraEditors.SimpleButton btnAddSerialPack;
		private DevExpress.XtraEditors.SimpleButton btnRemoveSerialPack;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageDevices;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private DevExpress.XtraEditors.SimpleButton btnRefreshDevices;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.SimpleButton btnDeleteDevice;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageService;
		private DevExpress.XtraEditors.GroupControl groupControl4;
		private DevExpress.XtraEditors.GroupControl groupControl5;
		private DevExpress.XtraEditors.LabelControl lbInstallStatus;
		private DevExpress.XtraEditors.SimpleButton btnInstallService;
		private System.Windows.Forms.Timer timerServiceStatus;
		private DevExpress.XtraEditors.SimpleButton btnRemoveService;
		private DevExpress.XtraEditors.GroupControl groupControl6;
		private DevExpress.XtraEditors.SimpleButton btnStopService;
		private DevExpress.XtraEditors.LabelControl lblServiceRunStatus;
		private DevExpress.XtraEditors.SimpleButton btnStartService;
		private DevExpress.XtraEditors.GroupControl groupControl7;
		private DevExpress.XtraEditors.ComboBoxEdit cbServiceStartupOption;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraBars.PopupControlContainer popupPrintConfigQRCode;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraEditors.DropDownButton btnPrintConfigQRCode;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.SimpleButton btnSavePDFConfig;
		private DevExpress.XtraBars.PopupControlContainer popupPrintClientQRCode;
		private DevExpress.XtraEditors.SimpleButton btnSavePDFClientURL;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.TextEdit tbClientDownloadAddress;
		private DevExpress.XtraEditors.DropDownButton btnPrintClientQRCode;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraGrid.GridControl gcTerminalPacks;
		private DevExpress.XtraGrid.Views.Grid.GridView gvTerminalPacks;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.GridControl gcDevices;
		private DevExpress.XtraGrid.Views.Grid.GridView gvDevices;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.GridControl gcPrograms;
		private DevExpress.XtraGrid.Views.Grid.GridView gvPrograms;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraEditors.LabelControl lbTotalDevices;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.ComboBoxEdit cbExternalURL;
		private DevExpress.XtraEditors.ComboBoxEdit cbClientDownloadURL;
		private System.Windows.Forms.Timer timerClientPDF;
		private System.Windows.Forms.Timer timerConfigPDF;
		private DevExpress.XtraEditors.SimpleButton btnRefreshSerialPack;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraEditors.TextEdit tbRemoteManagementPassword;
		private DevExpress.XtraEditors.CheckEdit chkRemoteManagement;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private DevExpress.XtraEditors.SimpleButton btnClearDevices;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
			this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
			this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
			this.btnSave2 = new DevExpress.XtraEditors.SimpleButton();
			this.tbLogFilePath = new DevExpress.XtraEditors.ButtonEdit();
			this.cbLoggingOption = new DevExpress.XtraEditors.ComboBoxEdit();
			this.label6 = new DevExpress.XtraEditors.LabelControl();
			this.chkCleanUpLogFiles = new DevExpress.XtraEditors.CheckEdit();
			this.label5 = new DevExpress.XtraEditors.LabelControl();
			this.label4 = new DevExpress.XtraEditors.LabelControl();
			this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
			this.tbArchivePath = new DevExpress.XtraEditors.ButtonEdit();
			this.cbKeepArchiveDataFor = new DevExpress.XtraEditors.ComboBoxEdit();
			this.label3 = new DevExpress.XtraEditors.LabelControl();
			this.chkArchiveDownloadedData = new DevExpress.XtraEditors.CheckEdit();
			this.label2 = new DevExpress.XtraEditors.LabelControl();
			this.label1 = new DevExpress.XtraEditors.LabelControl();
			this.label10 = new DevExpress.XtraEditors.LabelControl();
			this.tbEndpointAddress = new DevExpress.XtraEditors.TextEdit();
			this.btnSave = new DevExpress.XtraEditors.SimpleButton();
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPagePrograms = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.gcPrograms = new DevExpress.XtraGrid.GridControl();
			this.gvPrograms = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.barManager1 = new DevExpress.XtraBars.BarManager();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.xtraTabPageArchiveLog = new DevExpress.XtraTab.XtraTabPage();
			this.xtraTabPageAdvanced = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.tbRemoteManagementPassword = new DevExpress.XtraEditors.TextEdit();
			this.chkRemoteManagement = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.popupPrintClientQRCode = new DevExpress.XtraBars.PopupControlContainer();
			this.btnSavePDFClientURL = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.cbClientDownloadURL = new DevExpress.XtraEditors.ComboBoxEdit();
			this.tbClientDownloadAddress = new DevExpress.XtraEditors.TextEdit();
			this.btnPrintClientQRCode = new DevExpress.XtraEditors.DropDownButton();
			this.tbTempFolder = new DevExpress.XtraEditors.ButtonEdit();
			this.popupPrintConfigQRCode = new DevExpress.XtraBars.PopupControlContainer();
			this.btnSavePDFConfig = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.cbExternalURL = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btnPrintConfigQRCode = new DevExpress.XtraEditors.DropDownButton();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.btnSave3 = new DevExpress.XtraEditors.SimpleButton();
			this.xtraTabPageService = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
			this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
			this.cbServiceStartupOption = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
			this.btnStopService = new DevExpress.XtraEditors.SimpleButton();
			this.lblServiceRunStatus = new DevExpress.XtraEditors.LabelControl();
			this.btnStartService = new DevExpress.XtraEditors.SimpleButton();
			this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
			this.btnRemoveService = new DevExpress.XtraEditors.SimpleButton();
			this.lbInstallStatus = new DevExpress.XtraEditors.LabelControl();
			this.btnInstallService = new DevExpress.XtraEditors.SimpleButton();
			this.xtraTabPageRegistration = new DevExpress.XtraTab.XtraTabPage();
			this.grpTerminalPacks = new DevExpress.XtraEditors.GroupControl();
			this.btnRefreshSerialPack = new DevExpress.XtraEditors.SimpleButton();
			this.gcTerminalPacks = new DevExpress.XtraGrid.GridControl();
			this.gvTerminalPacks = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.lbTotalPacks = new DevExpress.XtraEditors.LabelControl();
			this.btnAddSerialPack = new DevExpress.XtraEditors.SimpleButton();
			this.btnRemoveSerialPack = new DevExpress.XtraEditors.SimpleButton();
			this.xtraTabPageDevices = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.lbTotalDevices = new DevExpress.XtraEditors.LabelControl();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.gcDevices = new DevExpress.XtraGrid.GridControl();
			this.gvDevices = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.btnRefreshDevices = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.btnDeleteDevice = new DevExpress.XtraEditors.SimpleButton();
			this.timerServiceStatus = new System.Windows.Forms.Timer();
			this.timerClientPDF = new System.Windows.Forms.Timer();
			this.timerConfigPDF = new System.Windows.Forms.Timer();
			this.btnClearDevices = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbLogFilePath.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLoggingOption.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCleanUpLogFiles.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbArchivePath.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbKeepArchiveDataFor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkArchiveDownloadedData.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbEndpointAddress.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPagePrograms.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcPrograms)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvPrograms)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			this.xtraTabPageArchiveLog.SuspendLayout();
			this.xtraTabPageAdvanced.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbRemoteManagementPassword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRemoteManagement.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupPrintClientQRCode)).BeginInit();
			this.popupPrintClientQRCode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbClientDownloadURL.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbClientDownloadAddress.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbTempFolder.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupPrintConfigQRCode)).BeginInit();
			this.popupPrintConfigQRCode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbExternalURL.Properties)).BeginInit();
			this.xtraTabPageService.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
			this.groupControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
			this.groupControl7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbServiceStartupOption.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
			this.groupControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
			this.groupControl5.SuspendLayout();
			this.xtraTabPageRegistration.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpTerminalPacks)).BeginInit();
			this.grpTerminalPacks.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcTerminalPacks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvTerminalPacks)).BeginInit();
			this.xtraTabPageDevices.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcDevices)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvDevices)).BeginInit();
			this.SuspendLayout();
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageOptions.Image")));
			this.btnDelete.Location = new System.Drawing.Point(366, 249);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(72, 32);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageOptions.Image")));
			this.btnAdd.Location = new System.Drawing.Point(5, 249);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(72, 32);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "Add...";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.btnSave2);
			this.groupBox2.Controls.Add(this.tbLogFilePath);
			this.groupBox2.Controls.Add(this.cbLoggingOption);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.chkCleanUpLogFiles);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Location = new System.Drawing.Point(3, 118);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(443, 171);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.Text = "Logging Options";
			// 
			// btnSave2
			// 
			this.btnSave2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnSave2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave2.ImageOptions.Image")));
			this.btnSave2.Location = new System.Drawing.Point(185, 134);
			this.btnSave2.Name = "btnSave2";
			this.btnSave2.Size = new System.Drawing.Size(72, 32);
			this.btnSave2.TabIndex = 10;
			this.btnSave2.Text = "Save";
			this.btnSave2.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// tbLogFilePath
			// 
			this.tbLogFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbLogFilePath.Location = new System.Drawing.Point(156, 75);
			this.tbLogFilePath.Name = "tbLogFilePath";
			this.tbLogFilePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.tbLogFilePath.Size = new System.Drawing.Size(269, 20);
			this.tbLogFilePath.TabIndex = 9;
			this.tbLogFilePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbLogFilePath_ButtonClick);
			this.tbLogFilePath.TextChanged += new System.EventHandler(this.tbLogFilePath_TextChanged);
			// 
			// cbLoggingOption
			// 
			this.cbLoggingOption.Location = new System.Drawing.Point(158, 24);
			this.cbLoggingOption.Name = "cbLoggingOption";
			this.cbLoggingOption.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbLoggingOption.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbLoggingOption.Size = new System.Drawing.Size(149, 20);
			this.cbLoggingOption.TabIndex = 8;
			this.cbLoggingOption.SelectedIndexChanged += new System.EventHandler(this.cbLoggingOption_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(15, 78);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(65, 13);
			this.label6.TabIndex = 4;
			this.label6.Text = "Log File Path:";
			// 
			// chkCleanUpLogFiles
			// 
			this.chkCleanUpLogFiles.Location = new System.Drawing.Point(156, 50);
			this.chkCleanUpLogFiles.Name = "chkCleanUpLogFiles";
			this.chkCleanUpLogFiles.Properties.Caption = "";
			this.chkCleanUpLogFiles.Size = new System.Drawing.Size(24, 19);
			this.chkCleanUpLogFiles.TabIndex = 3;
			this.chkCleanUpLogFiles.CheckedChanged += new System.EventHandler(this.chkCleanUpLogFiles_CheckedChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(15, 51);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(90, 13);
			this.label5.TabIndex = 2;
			this.label5.Text = "Clean up Log Files:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(17, 27);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(41, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Logging:";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.tbArchivePath);
			this.groupBox1.Controls.Add(this.cbKeepArchiveDataFor);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.chkArchiveDownloadedData);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(443, 109);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.Text = "Archive Options";
			// 
			// tbArchivePath
			// 
			this.tbArchivePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbArchivePath.Location = new System.Drawing.Point(156, 49);
			this.tbArchivePath.Name = "tbArchivePath";
			this.tbArchivePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.tbArchivePath.Size = new System.Drawing.Size(269, 20);
			this.tbArchivePath.TabIndex = 8;
			this.tbArchivePath.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbArchivePath_ButtonPressed);
			this.tbArchivePath.TextChanged += new System.EventHandler(this.tbArchivePath_TextChanged);
			// 
			// cbKeepArchiveDataFor
			// 
			this.cbKeepArchiveDataFor.Location = new System.Drawing.Point(156, 75);
			this.cbKeepArchiveDataFor.Name = "cbKeepArchiveDataFor";
			this.cbKeepArchiveDataFor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbKeepArchiveDataFor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbKeepArchiveDataFor.Size = new System.Drawing.Size(149, 20);
			this.cbKeepArchiveDataFor.TabIndex = 7;
			this.cbKeepArchiveDataFor.SelectedIndexChanged += new System.EventHandler(this.cbKeepArchiveDataFor_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(15, 78);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(110, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Keep Archive Data for:";
			// 
			// chkArchiveDownloadedData
			// 
			this.chkArchiveDownloadedData.Location = new System.Drawing.Point(156, 24);
			this.chkArchiveDownloadedData.Name = "chkArchiveDownloadedData";
			this.chkArchiveDownloadedData.Properties.Caption = "";
			this.chkArchiveDownloadedData.Size = new System.Drawing.Size(24, 19);
			this.chkArchiveDownloadedData.TabIndex = 4;
			this.chkArchiveDownloadedData.CheckedChanged += new System.EventHandler(this.chkArchiveDownloadedData_CheckedChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(15, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Archive Path:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(15, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(128, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Archive Downloaded Data:";
			// 
			// label10
			// 
			this.label10.Appearance.Options.UseTextOptions = true;
			this.label10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.label10.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.label10.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.label10.Location = new System.Drawing.Point(81, 191);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(250, 37);
			this.label10.TabIndex = 14;
			this.label10.Text = "DO NOT change these settings from their defaults unless instructed by our support staff!";
			// 
			// tbEndpointAddress
			// 
			this.tbEndpointAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbEndpointAddress.Location = new System.Drawing.Point(122, 30);
			this.tbEndpointAddress.Name = "tbEndpointAddress";
			this.tbEndpointAddress.Size = new System.Drawing.Size(269, 20);
			this.tbEndpointAddress.TabIndex = 0;
			this.tbEndpointAddress.TextChanged += new System.EventHandler(this.tbEndpointAddress_TextChanged);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
			this.btnSave.Location = new System.Drawing.Point(185, 249);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(72, 32);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// xtraTabControl1
			// 
			this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.xtraTabControl1.Location = new System.Drawing.Point(12, 12);
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPagePrograms;
			this.xtraTabControl1.Size = new System.Drawing.Size(455, 320);
			this.xtraTabControl1.TabIndex = 2;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPagePrograms,
            this.xtraTabPageArchiveLog,
            this.xtraTabPageAdvanced,
            this.xtraTabPageService,
            this.xtraTabPageRegistration,
            this.xtraTabPageDevices});
			this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
			// 
			// xtraTabPagePrograms
			// 
			this.xtraTabPagePrograms.Controls.Add(this.groupControl1);
			this.xtraTabPagePrograms.Name = "xtraTabPagePrograms";
			this.xtraTabPagePrograms.Size = new System.Drawing.Size(449, 292);
			this.xtraTabPagePrograms.Text = "Programs";
			// 
			// groupControl1
			// 
			this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupControl1.Controls.Add(this.gcPrograms);
			this.groupControl1.Controls.Add(this.btnSave);
			this.groupControl1.Controls.Add(this.btnDelete);
			this.groupControl1.Controls.Add(this.btnAdd);
			this.groupControl1.Location = new System.Drawing.Point(3, 3);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(443, 286);
			this.groupControl1.TabIndex = 3;
			this.groupControl1.Text = "Configured Programs";
			// 
			// gcPrograms
			// 
			this.gcPrograms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.gcPrograms.Location = new System.Drawing.Point(5, 24);
			this.gcPrograms.MainView = this.gvPrograms;
			this.gcPrograms.MenuManager = this.barManager1;
			this.gcPrograms.Name = "gcPrograms";
			this.gcPrograms.Size = new System.Drawing.Size(433, 219);
			this.gcPrograms.TabIndex = 11;
			this.gcPrograms.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPrograms});
			// 
			// gvPrograms
			// 
			this.gvPrograms.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn6});
			this.gvPrograms.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gvPrograms.GridControl = this.gcPrograms;
			this.gvPrograms.Name = "gvPrograms";
			this.gvPrograms.OptionsBehavior.Editable = false;
			this.gvPrograms.OptionsCustomization.AllowGroup = false;
			this.gvPrograms.OptionsSelection.MultiSelect = true;
			this.gvPrograms.OptionsView.ShowGroupPanel = false;
			this.gvPrograms.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvPrograms_FocusedRowChanged);
			// 
			// gridColumn6
			// 
			this.gridColumn6.Caption = "Programs";
			this.gridColumn6.FieldName = "Program";
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.OptionsColumn.AllowFocus = false;
			this.gridColumn6.Visible = true;
			this.gridColumn6.VisibleIndex = 0;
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
			this.barDockControlTop.Size = new System.Drawing.Size(479, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 344);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new System.Drawing.Size(479, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 344);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(479, 0);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 344);
			// 
			// xtraTabPageArchiveLog
			// 
			this.xtraTabPageArchiveLog.Controls.Add(this.groupBox2);
			this.xtraTabPageArchiveLog.Controls.Add(this.groupBox1);
			this.xtraTabPageArchiveLog.Name = "xtraTabPageArchiveLog";
			this.xtraTabPageArchiveLog.Size = new System.Drawing.Size(449, 292);
			this.xtraTabPageArchiveLog.Text = "Archive/Log";
			// 
			// xtraTabPageAdvanced
			// 
			this.xtraTabPageAdvanced.Controls.Add(this.groupControl2);
			this.xtraTabPageAdvanced.Name = "xtraTabPageAdvanced";
			this.xtraTabPageAdvanced.Size = new System.Drawing.Size(449, 292);
			this.xtraTabPageAdvanced.Text = "Advanced";
			// 
			// groupControl2
			// 
			this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupControl2.Controls.Add(this.labelControl12);
			this.groupControl2.Controls.Add(this.labelControl11);
			this.groupControl2.Controls.Add(this.tbRemoteManagementPassword);
			this.groupControl2.Controls.Add(this.chkRemoteManagement);
			this.groupControl2.Controls.Add(this.labelControl10);
			this.groupControl2.Controls.Add(this.popupPrintClientQRCode);
			this.groupControl2.Controls.Add(this.tbClientDownloadAddress);
			this.groupControl2.Controls.Add(this.btnPrintClientQRCode);
			this.groupControl2.Controls.Add(this.tbTempFolder);
			this.groupControl2.Controls.Add(this.popupPrintConfigQRCode);
			this.groupControl2.Controls.Add(this.btnPrintConfigQRCode);
			this.groupControl2.Controls.Add(this.labelControl8);
			this.groupControl2.Controls.Add(this.tbEndpointAddress);
			this.groupControl2.Controls.Add(this.labelControl7);
			this.groupControl2.Controls.Add(this.labelControl5);
			this.groupControl2.Controls.Add(this.btnSave3);
			this.groupControl2.Controls.Add(this.label10);
			this.groupControl2.Location = new System.Drawing.Point(3, 3);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(443, 286);
			this.groupControl2.TabIndex = 15;
			this.groupControl2.Text = "Advanced Server Settings";
			// 
			// labelControl12
			// 
			this.labelControl12.Appearance.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Italic);
			this.labelControl12.Appearance.Options.UseFont = true;
			this.labelControl12.Location = new System.Drawing.Point(122, 173);
			this.labelControl12.Name = "labelControl12";
			this.labelControl12.Size = new System.Drawing.Size(178, 11);
			this.labelControl12.TabIndex = 33;
			this.labelControl12.Text = "Leave blank to keep the existing password";
			// 
			// labelControl11
			// 
			this.labelControl11.Location = new System.Drawing.Point(66, 156);
			this.labelControl11.Name = "labelControl11";
			this.labelControl11.Size = new System.Drawing.Size(50, 13);
			this.labelControl11.TabIndex = 32;
			this.labelControl11.Text = "Password:";
			// 
			// tbRemoteManagementPassword
			// 
			this.tbRemoteManagementPassword.Location = new System.Drawing.Point(122, 153);
			this.tbRemoteManagementPassword.MenuManager = this.barManager1;
			this.tbRemoteManagementPassword.Name = "tbRemoteManagementPassword";
			this.tbRemoteManagementPassword.Properties.MaxLength = 50;
			this.tbRemoteManagementPassword.Properties.PasswordChar = '*';
			this.tbRemoteManagementPassword.Size = new System.Drawing.Size(112, 20);
			this.tbRemoteManagementPassword.TabIndex = 4;
			// 
			// chkRemoteManagement
			// 
			this.chkRemoteManagement.Location = new System.Drawing.Point(122, 128);
			this.chkRemoteManagement.MenuManager = this.barManager1;
			this.chkRemoteManagement.Name = "chkRemoteManagement";
			this.chkRemoteManagement.Properties.Caption = "";
			this.chkRemoteManagement.Size = new System.Drawing.Size(27, 19);
			this.chkRemoteManagement.TabIndex = 3;
			this.chkRemoteManagement.CheckedChanged += new System.EventHandler(this.chkRemoteManagement_CheckedChanged);
			// 
			// labelControl10
			// 
			this.labelControl10.Location = new System.Drawing.Point(10, 131);
			this.labelControl10.Name = "labelControl10";
			this.labelControl10.Size = new System.Drawing.Size(106, 13);
			this.labelControl10.TabIndex = 29;
			this.labelControl10.Text = "Remote Management:";
			// 
			// popupPrintClientQRCode
			// 
			this.popupPrintClientQRCode.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.popupPrintClientQRCode.Controls.Add(this.btnSavePDFClientURL);
			this.popupPrintClientQRCode.Controls.Add(this.labelControl6);
			this.popupPrintClientQRCode.Controls.Add(this.cbClientDownloadURL);
			this.popupPrintClientQRCode.Location = new System.Drawing.Point(337, 191);
			this.popupPrintClientQRCode.Manager = this.barManager1;
			this.popupPrintClientQRCode.Name = "popupPrintClientQRCode";
			this.popupPrintClientQRCode.Size = new System.Drawing.Size(284, 76);
			this.popupPrintClientQRCode.TabIndex = 21;
			this.popupPrintClientQRCode.Visible = false;
			this.popupPrintClientQRCode.Popup += new System.EventHandler(this.popupPrintClientQRCode_Popup);
			// 
			// btnSavePDFClientURL
			// 
			this.btnSavePDFClientURL.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSavePDFClientURL.ImageOptions.Image")));
			this.btnSavePDFClientURL.Location = new System.Drawing.Point(3, 44);
			this.btnSavePDFClientURL.Name = "btnSavePDFClientURL";
			this.btnSavePDFClientURL.Size = new System.Drawing.Size(106, 23);
			this.btnSavePDFClientURL.TabIndex = 2;
			this.btnSavePDFClientURL.Text = "Create PDF";
			this.btnSavePDFClientURL.Click += new System.EventHandler(this.btnSavePDFClientURL_Click);
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(3, 3);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(103, 13);
			this.labelControl6.TabIndex = 1;
			this.labelControl6.Text = "Client Download URL:";
			// 
			// cbClientDownloadURL
			// 
			this.cbClientDownloadURL.Location = new System.Drawing.Point(2, 20);
			this.cbClientDownloadURL.MenuManager = this.barManager1;
			this.cbClientDownloadURL.Name = "cbClientDownloadURL";
			this.cbClientDownloadURL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbClientDownloadURL.Size = new System.Drawing.Size(278, 20);
			this.cbClientDownloadURL.TabIndex = 0;
			this.cbClientDownloadURL.EditValueChanged += new System.EventHandler(this.cbClientDownloadURL_EditValueChanged);
			this.cbClientDownloadURL.TextChanged += new System.EventHandler(this.cbClientDownloadURL_TextChanged);
			// 
			// tbClientDownloadAddress
			// 
			this.tbClientDownloadAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbClientDownloadAddress.Location = new System.Drawing.Point(122, 82);
			this.tbClientDownloadAddress.Name = "tbClientDownloadAddress";
			this.tbClientDownloadAddress.Size = new System.Drawing.Size(269, 20);
			this.tbClientDownloadAddress.TabIndex = 2;
			this.tbClientDownloadAddress.TextChanged += new System.EventHandler(this.tbClientDownloadAddress_TextChanged);
			// 
			// btnPrintClientQRCode
			// 
			this.btnPrintClientQRCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrintClientQRCode.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
			this.btnPrintClientQRCode.DropDownControl = this.popupPrintClientQRCode;
			this.btnPrintClientQRCode.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintClientQRCode.ImageOptions.Image")));
			this.btnPrintClientQRCode.Location = new System.Drawing.Point(397, 82);
			this.btnPrintClientQRCode.Name = "btnPrintClientQRCode";
			this.btnPrintClientQRCode.Size = new System.Drawing.Size(36, 20);
			this.btnPrintClientQRCode.TabIndex = 22;
			// 
			// tbTempFolder
			// 
			this.tbTempFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbTempFolder.Location = new System.Drawing.Point(122, 56);
			this.tbTempFolder.Name = "tbTempFolder";
			this.tbTempFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.tbTempFolder.Size = new System.Drawing.Size(269, 20);
			this.tbTempFolder.TabIndex = 1;
			this.tbTempFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbTempFolder_ButtonClick);
			this.tbTempFolder.TextChanged += new System.EventHandler(this.tbTempFolder_TextChanged);
			// 
			// popupPrintConfigQRCode
			// 
			this.popupPrintConfigQRCode.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.popupPrintConfigQRCode.Controls.Add(this.btnSavePDFConfig);
			this.popupPrintConfigQRCode.Controls.Add(this.labelControl4);
			this.popupPrintConfigQRCode.Controls.Add(this.cbExternalURL);
			this.popupPrintConfigQRCode.Location = new System.Drawing.Point(337, 108);
			this.popupPrintConfigQRCode.Manager = this.barManager1;
			this.popupPrintConfigQRCode.Name = "popupPrintConfigQRCode";
			this.popupPrintConfigQRCode.Size = new System.Drawing.Size(284, 76);
			this.popupPrintConfigQRCode.TabIndex = 18;
			this.popupPrintConfigQRCode.Visible = false;
			this.popupPrintConfigQRCode.Popup += new System.EventHandler(this.popupPrintConfigQRCode_Popup);
			// 
			// btnSavePDFConfig
			// 
			this.btnSavePDFConfig.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSavePDFConfig.ImageOptions.Image")));
			this.btnSavePDFConfig.Location = new System.Drawing.Point(3, 44);
			this.btnSavePDFConfig.Name = "btnSavePDFConfig";
			this.btnSavePDFConfig.Size = new System.Drawing.Size(106, 23);
			this.btnSavePDFConfig.TabIndex = 2;
			this.btnSavePDFConfig.Text = "Create PDF";
			this.btnSavePDFConfig.Click += new System.EventHandler(this.btnSavePDFConfig_Click);
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(3, 3);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(66, 13);
			this.labelControl4.TabIndex = 1;
			this.labelControl4.Text = "External URL:";
			// 
			// cbExternalURL
			// 
			this.cbExternalURL.Location = new System.Drawing.Point(2, 20);
			this.cbExternalURL.MenuManager = this.barManager1;
			this.cbExternalURL.Name = "cbExternalURL";
			this.cbExternalURL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbExternalURL.Size = new System.Drawing.Size(278, 20);
			this.cbExternalURL.TabIndex = 0;
			this.cbExternalURL.EditValueChanged += new System.EventHandler(this.cbExternalURL_EditValueChanged);
			this.cbExternalURL.TextChanged += new System.EventHandler(this.cbExternalURL_TextChanged);
			// 
			// btnPrintConfigQRCode
			// 
			this.btnPrintConfigQRCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrintConfigQRCode.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
			this.btnPrintConfigQRCode.DropDownControl = this.popupPrintConfigQRCode;
			this.btnPrintConfigQRCode.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintConfigQRCode.ImageOptions.Image")));
			this.btnPrintConfigQRCode.Location = new System.Drawing.Point(397, 30);
			this.btnPrintConfigQRCode.Name = "btnPrintConfigQRCode";
			this.btnPrintConfigQRCode.Size = new System.Drawing.Size(36, 20);
			this.btnPrintConfigQRCode.TabIndex = 17;
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(10, 85);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(85, 13);
			this.labelControl8.TabIndex = 28;
			this.labelControl8.Text = "Client Install URL:";
			// 
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(10, 59);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(63, 13);
			this.labelControl7.TabIndex = 27;
			this.labelControl7.Text = "Temp Folder:";
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(10, 33);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(88, 13);
			this.labelControl5.TabIndex = 26;
			this.labelControl5.Text = "Endpoint Address:";
			// 
			// btnSave3
			// 
			this.btnSave3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnSave3.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave3.ImageOptions.Image")));
			this.btnSave3.Location = new System.Drawing.Point(185, 249);
			this.btnSave3.Name = "btnSave3";
			this.btnSave3.Size = new System.Drawing.Size(72, 32);
			this.btnSave3.TabIndex = 5;
			this.btnSave3.Text = "Save";
			this.btnSave3.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// xtraTabPageService
			// 
			this.xtraTabPageService.Controls.Add(this.groupControl4);
			this.xtraTabPageService.Name = "xtraTabPageService";
			this.xtraTabPageService.Size = new System.Drawing.Size(449, 292);
			this.xtraTabPageService.Text = "Service";
			// 
			// groupControl4
			// 
			this.groupControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupControl4.Controls.Add(this.groupControl7);
			this.groupControl4.Controls.Add(this.groupControl6);
			this.groupControl4.Controls.Add(this.groupControl5);
			this.groupControl4.Location = new System.Drawing.Point(3, 3);
			this.groupControl4.Name = "groupControl4";
			this.groupControl4.Size = new System.Drawing.Size(443, 286);
			this.groupControl4.TabIndex = 0;
			this.groupControl4.Text = "Service Status";
			// 
			// groupControl7
			// 
			this.groupControl7.Controls.Add(this.cbServiceStartupOption);
			this.groupControl7.Controls.Add(this.labelControl2);
			this.groupControl7.Location = new System.Drawing.Point(5, 130);
			this.groupControl7.Name = "groupControl7";
			this.groupControl7.Size = new System.Drawing.Size(198, 100);
			this.groupControl7.TabIndex = 2;
			this.groupControl7.Text = "Service Startup Option";
			// 
			// cbServiceStartupOption
			// 
			this.cbServiceStartupOption.Location = new System.Drawing.Point(36, 54);
			this.cbServiceStartupOption.Name = "cbServiceStartupOption";
			this.cbServiceStartupOption.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbServiceStartupOption.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbServiceStartupOption.Size = new System.Drawing.Size(128, 20);
			this.cbServiceStartupOption.TabIndex = 3;
			this.cbServiceStartupOption.SelectedIndexChanged += new System.EventHandler(this.cbServiceStartupOption_SelectedIndexChanged);
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(36, 35);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(75, 13);
			this.labelControl2.TabIndex = 5;
			this.labelControl2.Text = "Startup Option:";
			// 
			// groupControl6
			// 
			this.groupControl6.Controls.Add(this.btnStopService);
			this.groupControl6.Controls.Add(this.lblServiceRunStatus);
			this.groupControl6.Controls.Add(this.btnStartService);
			this.groupControl6.Location = new System.Drawing.Point(209, 24);
			this.groupControl6.Name = "groupControl6";
			this.groupControl6.Size = new System.Drawing.Size(198, 100);
			this.groupControl6.TabIndex = 1;
			this.groupControl6.Text = "Service Run Status";
			// 
			// btnStopService
			// 
			this.btnStopService.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnStopService.ImageOptions.Image")));
			this.btnStopService.ImageOptions.ImageIndex = 0;
			this.btnStopService.Location = new System.Drawing.Point(36, 50);
			this.btnStopService.Name = "btnStopService";
			this.btnStopService.Size = new System.Drawing.Size(128, 30);
			this.btnStopService.TabIndex = 4;
			this.btnStopService.Text = "Stop Service";
			this.btnStopService.Click += new System.EventHandler(this.btnStopService_Click);
			// 
			// lblServiceRunStatus
			// 
			this.lblServiceRunStatus.Appearance.Options.UseTextOptions = true;
			this.lblServiceRunStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lblServiceRunStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblServiceRunStatus.Location = new System.Drawing.Point(5, 28);
			this.lblServiceRunStatus.Name = "lblServiceRunStatus";
			this.lblServiceRunStatus.Size = new System.Drawing.Size(190, 13);
			this.lblServiceRunStatus.TabIndex = 2;
			this.lblServiceRunStatus.Text = "Stopped";
			// 
			// btnStartService
			// 
			this.btnStartService.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnStartService.ImageOptions.Image")));
			this.btnStartService.ImageOptions.ImageIndex = 0;
			this.btnStartService.Location = new System.Drawing.Point(36, 50);
			this.btnStartService.Name = "btnStartService";
			this.btnStartService.Size = new System.Drawing.Size(128, 30);
			this.btnStartService.TabIndex = 1;
			this.btnStartService.Text = "Start Service";
			this.btnStartService.Click += new System.EventHandler(this.btnStartService_Click);
			// 
			// groupControl5
			// 
			this.groupControl5.Controls.Add(this.btnRemoveService);
			this.groupControl5.Controls.Add(this.lbInstallStatus);
			this.groupControl5.Controls.Add(this.btnInstallService);
			this.groupControl5.Location = new System.Drawing.Point(5, 24);
			this.groupControl5.Name = "groupControl5";
			this.groupControl5.Size = new System.Drawing.Size(198, 100);
			this.groupControl5.TabIndex = 0;
			this.groupControl5.Text = "Current Install Status";
			// 
			// btnRemoveService
			// 
			this.btnRemoveService.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveService.ImageOptions.Image")));
			this.btnRemoveService.ImageOptions.ImageIndex = 0;
			this.btnRemoveService.Location = new System.Drawing.Point(36, 50);
			this.btnRemoveService.Name = "btnRemoveService";
			this.btnRemoveService.Size = new System.Drawing.Size(128, 30);
			this.btnRemoveService.TabIndex = 4;
			this.btnRemoveService.Text = "Remove Service";
			this.btnRemoveService.Click += new System.EventHandler(this.btnRemoveService_Click);
			// 
			// lbInstallStatus
			// 
			this.lbInstallStatus.Appearance.Options.UseTextOptions = true;
			this.lbInstallStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lbInstallStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lbInstallStatus.Location = new System.Drawing.Point(5, 28);
			this.lbInstallStatus.Name = "lbInstallStatus";
			this.lbInstallStatus.Size = new System.Drawing.Size(190, 13);
			this.lbInstallStatus.TabIndex = 2;
			this.lbInstallStatus.Text = "Service Not Installed";
			// 
			// btnInstallService
			// 
			this.btnInstallService.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnInstallService.ImageOptions.Image")));
			this.btnInstallService.ImageOptions.ImageIndex = 0;
			this.btnInstallService.Location = new System.Drawing.Point(36, 50);
			this.btnInstallService.Name = "btnInstallService";
			this.btnInstallService.Size = new System.Drawing.Size(128, 30);
			this.btnInstallService.TabIndex = 1;
			this.btnInstallService.Text = "Install Service";
			this.btnInstallService.Click += new System.EventHandler(this.btnInstallService_Click);
			// 
			// xtraTabPageRegistration
			// 
			this.xtraTabPageRegistration.Controls.Add(this.grpTerminalPacks);
			this.xtraTabPageRegistration.Name = "xtraTabPageRegistration";
			this.xtraTabPageRegistration.Size = new System.Drawing.Size(449, 292);
			this.xtraTabPageRegistration.Text = "Registration";
			// 
			// grpTerminalPacks
			// 
			this.grpTerminalPacks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grpTerminalPacks.Controls.Add(this.btnRefreshSerialPack);
			this.grpTerminalPacks.Controls.Add(this.gcTerminalPacks);
			this.grpTerminalPacks.Controls.Add(this.labelControl3);
			this.grpTerminalPacks.Controls.Add(this.lbTotalPacks);
			this.grpTerminalPacks.Controls.Add(this.btnAddSerialPack);
			this.grpTerminalPacks.Controls.Add(this.btnRemoveSerialPack);
			this.grpTerminalPacks.Location = new System.Drawing.Point(3, 3);
			this.grpTerminalPacks.Name = "grpTerminalPacks";
			this.grpTerminalPacks.Size = new System.Drawing.Size(443, 286);
			this.grpTerminalPacks.TabIndex = 1;
			this.grpTerminalPacks.Text = "Serial Numbers";
			// 
			// btnRefreshSerialPack
			// 
			this.btnRefreshSerialPack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRefreshSerialPack.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshSerialPack.ImageOptions.Image")));
			this.btnRefreshSerialPack.Location = new System.Drawing.Point(341, 137);
			this.btnRefreshSerialPack.Name = "btnRefreshSerialPack";
			this.btnRefreshSerialPack.Size = new System.Drawing.Size(97, 23);
			this.btnRefreshSerialPack.TabIndex = 11;
			this.btnRefreshSerialPack.Text = "Refresh Serial";
			this.btnRefreshSerialPack.Click += new System.EventHandler(this.btnRefreshSerialPack_Click);
			// 
			// gcTerminalPacks
			// 
			this.gcTerminalPacks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.gcTerminalPacks.Location = new System.Drawing.Point(5, 23);
			this.gcTerminalPacks.MainView = this.gvTerminalPacks;
			this.gcTerminalPacks.MenuManager = this.barManager1;
			this.gcTerminalPacks.Name = "gcTerminalPacks";
			this.gcTerminalPacks.Size = new System.Drawing.Size(330, 258);
			this.gcTerminalPacks.TabIndex = 10;
			this.gcTerminalPacks.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTerminalPacks});
			// 
			// gvTerminalPacks
			// 
			this.gvTerminalPacks.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
			this.gvTerminalPacks.GridControl = this.gcTerminalPacks;
			this.gvTerminalPacks.Name = "gvTerminalPacks";
			this.gvTerminalPacks.OptionsBehavior.Editable = false;
			this.gvTerminalPacks.OptionsCustomization.AllowGroup = false;
			this.gvTerminalPacks.OptionsView.ShowGroupPanel = false;
			this.gvTerminalPacks.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvTerminalPacks_FocusedRowChanged);
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "Serial";
			this.gridColumn1.FieldName = "Serial";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.AllowFocus = false;
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			// 
			// gridColumn2
			// 
			this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn2.Caption = "Count";
			this.gridColumn2.FieldName = "Count";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.OptionsColumn.AllowFocus = false;
			this.gridColumn2.OptionsColumn.FixedWidth = true;
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 1;
			// 
			// labelControl3
			// 
			this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl3.Location = new System.Drawing.Point(341, 268);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(28, 13);
			this.labelControl3.TabIndex = 9;
			this.labelControl3.Text = "Total:";
			// 
			// lbTotalPacks
			// 
			this.lbTotalPacks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lbTotalPacks.Location = new System.Drawing.Point(375, 268);
			this.lbTotalPacks.Name = "lbTotalPacks";
			this.lbTotalPacks.Size = new System.Drawing.Size(6, 13);
			this.lbTotalPacks.TabIndex = 8;
			this.lbTotalPacks.Text = "0";
			// 
			// btnAddSerialPack
			// 
			this.btnAddSerialPack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddSerialPack.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddSerialPack.ImageOptions.Image")));
			this.btnAddSerialPack.Location = new System.Drawing.Point(341, 23);
			this.btnAddSerialPack.Name = "btnAddSerialPack";
			this.btnAddSerialPack.Size = new System.Drawing.Size(97, 23);
			this.btnAddSerialPack.TabIndex = 6;
			this.btnAddSerialPack.Text = "Add Serial";
			this.btnAddSerialPack.Click += new System.EventHandler(this.btnAddSerialPack_Click);
			// 
			// btnRemoveSerialPack
			// 
			this.btnRemoveSerialPack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRemoveSerialPack.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveSerialPack.ImageOptions.Image")));
			this.btnRemoveSerialPack.Location = new System.Drawing.Point(341, 80);
			this.btnRemoveSerialPack.Name = "btnRemoveSerialPack";
			this.btnRemoveSerialPack.Size = new System.Drawing.Size(97, 23);
			this.btnRemoveSerialPack.TabIndex = 7;
			this.btnRemoveSerialPack.Text = "Remove Serial";
			this.btnRemoveSerialPack.Click += new System.EventHandler(this.btnRemoveSerialPack_Click);
			// 
			// xtraTabPageDevices
			// 
			this.xtraTabPageDevices.Controls.Add(this.groupControl3);
			this.xtraTabPageDevices.Name = "xtraTabPageDevices";
			this.xtraTabPageDevices.Size = new System.Drawing.Size(449, 292);
			this.xtraTabPageDevices.Text = "Devices";
			// 
			// groupControl3
			// 
			this.groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupControl3.Controls.Add(this.btnClearDevices);
			this.groupControl3.Controls.Add(this.lbTotalDevices);
			this.groupControl3.Controls.Add(this.labelControl9);
			this.groupControl3.Controls.Add(this.gcDevices);
			this.groupControl3.Controls.Add(this.btnRefreshDevices);
			this.groupControl3.Controls.Add(this.labelControl1);
			this.groupControl3.Controls.Add(this.btnDeleteDevice);
			this.groupControl3.Location = new System.Drawing.Point(3, 3);
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.Size = new System.Drawing.Size(443, 286);
			this.groupControl3.TabIndex = 0;
			this.groupControl3.Text = "Devices";
			// 
			// lbTotalDevices
			// 
			this.lbTotalDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lbTotalDevices.Location = new System.Drawing.Point(388, 248);
			this.lbTotalDevices.Name = "lbTotalDevices";
			this.lbTotalDevices.Size = new System.Drawing.Size(6, 13);
			this.lbTotalDevices.TabIndex = 13;
			this.lbTotalDevices.Text = "0";
			// 
			// labelControl9
			// 
			this.labelControl9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl9.Location = new System.Drawing.Point(341, 248);
			this.labelControl9.Name = "labelControl9";
			this.labelControl9.Size = new System.Drawing.Size(41, 13);
			this.labelControl9.TabIndex = 12;
			this.labelControl9.Text = "Devices:";
			// 
			// gcDevices
			// 
			this.gcDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.gcDevices.Location = new System.Drawing.Point(6, 23);
			this.gcDevices.MainView = this.gvDevices;
			this.gcDevices.MenuManager = this.barManager1;
			this.gcDevices.Name = "gcDevices";
			this.gcDevices.Size = new System.Drawing.Size(329, 238);
			this.gcDevices.TabIndex = 11;
			this.gcDevices.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDevices});
			// 
			// gvDevices
			// 
			this.gvDevices.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
			this.gvDevices.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gvDevices.GridControl = this.gcDevices;
			this.gvDevices.Name = "gvDevices";
			this.gvDevices.OptionsBehavior.Editable = false;
			this.gvDevices.OptionsCustomization.AllowGroup = false;
			this.gvDevices.OptionsSelection.MultiSelect = true;
			this.gvDevices.OptionsView.ShowGroupPanel = false;
			this.gvDevices.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvDevices_FocusedRowChanged);
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = "Count";
			this.gridColumn3.FieldName = "Count";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.OptionsColumn.AllowFocus = false;
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 0;
			// 
			// gridColumn4
			// 
			this.gridColumn4.Caption = "Device";
			this.gridColumn4.FieldName = "Device";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.OptionsColumn.AllowFocus = false;
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 1;
			// 
			// gridColumn5
			// 
			this.gridColumn5.Caption = "Alias";
			this.gridColumn5.FieldName = "Alias";
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.OptionsColumn.AllowFocus = false;
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 2;
			// 
			// btnRefreshDevices
			// 
			this.btnRefreshDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRefreshDevices.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshDevices.ImageOptions.Image")));
			this.btnRefreshDevices.Location = new System.Drawing.Point(341, 137);
			this.btnRefreshDevices.Name = "btnRefreshDevices";
			this.btnRefreshDevices.Size = new System.Drawing.Size(97, 23);
			this.btnRefreshDevices.TabIndex = 10;
			this.btnRefreshDevices.Text = "Refresh";
			this.btnRefreshDevices.Click += new System.EventHandler(this.btnRefreshDevices_Click);
			// 
			// labelControl1
			// 
			this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelControl1.Location = new System.Drawing.Point(6, 267);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(302, 13);
			this.labelControl1.TabIndex = 9;
			this.labelControl1.Text = "Devices will be added automatically the first time they connect.";
			// 
			// btnDeleteDevice
			// 
			this.btnDeleteDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDeleteDevice.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteDevice.ImageOptions.Image")));
			this.btnDeleteDevice.Location = new System.Drawing.Point(341, 23);
			this.btnDeleteDevice.Name = "btnDeleteDevice";
			this.btnDeleteDevice.Size = new System.Drawing.Size(97, 23);
			this.btnDeleteDevice.TabIndex = 8;
			this.btnDeleteDevice.Text = "Delete";
			this.btnDeleteDevice.Click += new System.EventHandler(this.btnDeleteDevice_Click);
			// 
			// timerServiceStatus
			// 
			this.timerServiceStatus.Tick += new System.EventHandler(this.timerServiceStatus_Tick);
			// 
			// timerClientPDF
			// 
			this.timerClientPDF.Interval = 250;
			this.timerClientPDF.Tick += new System.EventHandler(this.timerClientPDF_Tick);
			// 
			// timerConfigPDF
			// 
			this.timerConfigPDF.Interval = 250;
			this.timerConfigPDF.Tick += new System.EventHandler(this.timerConfigPDF_Tick);
			// 
			// btnClearDevices
			// 
			this.btnClearDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClearDevices.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.ImageOptions.Image")));
			this.btnClearDevices.Location = new System.Drawing.Point(341, 80);
			this.btnClearDevices.Name = "btnClearDevices";
			this.btnClearDevices.Size = new System.Drawing.Size(97, 23);
			this.btnClearDevices.TabIndex = 14;
			this.btnClearDevices.Text = "Clear";
			this.btnClearDevices.Click += new System.EventHandler(this.btnClearDevices_Click);
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(479, 344);
			this.Controls.Add(this.xtraTabControl1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(464, 383);
			this.Name = "frmMain";
			this.Text = "PriroVo Indago OMNI Server Configuration";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
			this.Load += new System.EventHandler(this.frmMain_Load);
			((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbLogFilePath.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLoggingOption.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCleanUpLogFiles.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbArchivePath.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbKeepArchiveDataFor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkArchiveDownloadedData.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbEndpointAddress.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPagePrograms.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcPrograms)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvPrograms)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			this.xtraTabPageArchiveLog.ResumeLayout(false);
			this.xtraTabPageAdvanced.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbRemoteManagementPassword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRemoteManagement.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupPrintClientQRCode)).EndInit();
			this.popupPrintClientQRCode.ResumeLayout(false);
			this.popupPrintClientQRCode.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbClientDownloadURL.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbClientDownloadAddress.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbTempFolder.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupPrintConfigQRCode)).EndInit();
			this.popupPrintConfigQRCode.ResumeLayout(false);
			this.popupPrintConfigQRCode.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbExternalURL.Properties)).EndInit();
			this.xtraTabPageService.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
			this.groupControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
			this.groupControl7.ResumeLayout(false);
			this.groupControl7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbServiceStartupOption.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
			this.groupControl6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
			this.groupControl5.ResumeLayout(false);
			this.xtraTabPageRegistration.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpTerminalPacks)).EndInit();
			this.grpTerminalPacks.ResumeLayout(false);
			this.grpTerminalPacks.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcTerminalPacks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvTerminalPacks)).EndInit();
			this.xtraTabPageDevices.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.groupControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcDevices)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvDevices)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
