namespace ValsaRio.ucPromptLayout.InputText
{
    partial class ucInputTextProperties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputTextProperties));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
            this.xtraScrollableControlText = new DevExpress.XtraEditors.XtraScrollableControl();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageBasic = new DevExpress.XtraTab.XtraTabPage();
            this.groupControlName = new DevExpress.XtraEditors.GroupControl();
            this.btnChangePromptName = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlName = new DevExpress.XtraEditors.LabelControl();
            this.tbElementName = new DevExpress.XtraEditors.TextEdit();
            this.groupControlBasic = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spinResponseLen = new DevExpress.XtraEditors.SpinEdit();
            this.fnResponseLen = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.chkAllowBlank = new DevExpress.XtraEditors.CheckEdit();
            this.fnAllowBlank = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chkElementHidden = new DevExpress.XtraEditors.CheckEdit();
            this.fnElementHidden = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.chkElementDisabled = new DevExpress.XtraEditors.CheckEdit();
            this.fnElementDisabled = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.chkTabStop = new DevExpress.XtraEditors.CheckEdit();
            this.fnTabStop = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.chkDoNotStore = new DevExpress.XtraEditors.CheckEdit();
            this.fnDoNotStore = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.lbFieldHeader = new DevExpress.XtraEditors.LabelControl();
            this.cbFieldHeader = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tbFieldHeader = new DevExpress.XtraEditors.TextEdit();
            this.btnRefreshFields = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPageInput = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputTextInput = new ValsaRio.ucPromptLayout.InputText.ucInputTextInput();
            this.xtraTabPageValidation = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputTextValidation = new ValsaRio.ucPromptLayout.InputText.ucInputTextValidation();
            this.xtraTabPageData = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputTextData = new ValsaRio.ucPromptLayout.InputText.ucInputTextData();
            this.xtraTabPageBarcodes = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementCustomSymbology = new ValsaRio.ucPromptLayout.ucElementCustomSymbology();
            this.xtraTabPageAppearance = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControlAppearance = new DevExpress.XtraEditors.XtraScrollableControl();
            this.groupControlShape = new DevExpress.XtraEditors.GroupControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.chkOSDefaultStyle = new DevExpress.XtraEditors.CheckEdit();
            this.fnOSDefaultStyle = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.cbShape = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.fnShape = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.spinCornerRadius = new DevExpress.XtraEditors.SpinEdit();
            this.fnCornerRadius = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.spinBorderWidth = new DevExpress.XtraEditors.SpinEdit();
            this.fnBorderWidth = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.colorBorderColor = new ZColorPickEdit();
            this.fnBorderColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.chkRectangleBorderTop = new DevExpress.XtraEditors.CheckEdit();
            this.fnRectangleBorderTop = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.chkRectangleBorderLeft = new DevExpress.XtraEditors.CheckEdit();
            this.fnRectangleBorderLeft = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.chkRectangleBorderRight = new DevExpress.XtraEditors.CheckEdit();
            this.fnRectangleBorderRight = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.chkRectangleBorderBottom = new DevExpress.XtraEditors.CheckEdit();
            this.fnRectangleBorderBottom = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.groupControlColors = new DevExpress.XtraEditors.GroupControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.colorForegroundColor = new ZColorPickEdit();
            this.fnForegroundColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundColor = new ZColorPickEdit();
            this.fnBackgroundColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.colorDisabledForegroundColor = new ZColorPickEdit();
            this.fnDisabledForegroundColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.colorDisabledBackgroundColor = new ZColorPickEdit();
            this.fnDisabledBackgroundColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.groupControlImages = new DevExpress.XtraEditors.GroupControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.tbLeftImage = new DevExpress.XtraEditors.ButtonEdit();
            this.fnLeftImage = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.spinLeftImageWidth = new DevExpress.XtraEditors.SpinEdit();
            this.fnLeftImageWidth = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.spinLeftImageHeight = new DevExpress.XtraEditors.SpinEdit();
            this.fnLeftImageHeight = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.tbRightImage = new DevExpress.XtraEditors.ButtonEdit();
            this.fnRightImage = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.spinRightImageWidth = new DevExpress.XtraEditors.SpinEdit();
            this.fnRightImageWidth = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.spinRightImageHeight = new DevExpress.XtraEditors.SpinEdit();
            this.fnRightImageHeight = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.xtraTabPagePosition = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementPosition = new ValsaRio.ucPromptLayout.ucElementPosition();
            this.xtraTabPageFont = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementFont = new ValsaRio.ucPromptLayout.ucElementFont();
            this.xtraTabPageAction = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputTextAction = new ValsaRio.ucPromptLayout.InputText.ucInputTextAction();
            this.xtraScrollableControlText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlName)).BeginInit();
            this.groupControlName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlBasic)).BeginInit();
            this.groupControlBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinResponseLen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowBlank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkElementHidden.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkElementDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTabStop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotStore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeader.Properties)).BeginInit();
            this.xtraTabPageInput.SuspendLayout();
            this.xtraTabPageValidation.SuspendLayout();
            this.xtraTabPageData.SuspendLayout();
            this.xtraTabPageBarcodes.SuspendLayout();
            this.xtraTabPageAppearance.SuspendLayout();
            this.xtraScrollableControlAppearance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlShape)).BeginInit();
            this.groupControlShape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOSDefaultStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShape.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCornerRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBorderColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRectangleBorderTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRectangleBorderLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRectangleBorderRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRectangleBorderBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlColors)).BeginInit();
            this.groupControlColors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorForegroundColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorDisabledForegroundColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorDisabledBackgroundColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlImages)).BeginInit();
            this.groupControlImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLeftImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLeftImageWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLeftImageHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRightImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRightImageWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRightImageHeight.Properties)).BeginInit();
            this.xtraTabPagePosition.SuspendLayout();
            this.xtraTabPageFont.SuspendLayout();
            this.xtraTabPageAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // tooltipCtrl
            // 
            this.tooltipCtrl.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.tooltipCtrl_BeforeShow);
            // 
            // xtraScrollableControlText
            // 
            this.xtraScrollableControlText.Controls.Add(this.xtraTabControl);
            this.xtraScrollableControlText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControlText.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControlText.Name = "xtraScrollableControlText";
            this.xtraScrollableControlText.Size = new System.Drawing.Size(383, 331);
            this.xtraScrollableControlText.TabIndex = 0;
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageBasic;
            this.xtraTabControl.Size = new System.Drawing.Size(383, 331);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageBasic,
            this.xtraTabPageInput,
            this.xtraTabPageValidation,
            this.xtraTabPageData,
            this.xtraTabPageBarcodes,
            this.xtraTabPageAppearance,
            this.xtraTabPagePosition,
            this.xtraTabPageFont,
            this.xtraTabPageAction});
            // 
            // xtraTabPageBasic
            // 
            this.xtraTabPageBasic.Controls.Add(this.groupControlBasic);
            this.xtraTabPageBasic.Controls.Add(this.groupControlName);
            this.xtraTabPageBasic.Name = "xtraTabPageBasic";
            this.xtraTabPageBasic.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPageBasic.Text = "Basic";
            // 
            // groupControlName
            // 
            this.groupControlName.Controls.Add(this.btnChangePromptName);
            this.groupControlName.Controls.Add(this.labelControlName);
            this.groupControlName.Controls.Add(this.tbElementName);
            this.groupControlName.Location = new System.Drawing.Point(3, 3);
            this.groupControlName.Name = "groupControlName";
            this.groupControlName.Size = new System.Drawing.Size(369, 56);
            this.groupControlName.TabIndex = 1;
            this.groupControlName.Text = "Name";
            // 
            // btnChangePromptName
            // 
            this.btnChangePromptName.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnChangePromptName.Image = global::ValsaRio.Properties.Resources.Rename_16;
            this.btnChangePromptName.Location = new System.Drawing.Point(342, 28);
            this.btnChangePromptName.Name = "btnChangePromptName";
            this.btnChangePromptName.Size = new System.Drawing.Size(20, 16);
            this.btnChangePromptName.TabIndex = 2;
            this.btnChangePromptName.Text = ">";
            this.btnChangePromptName.ToolTip = "Click to rename the element";
            this.btnChangePromptName.Click += new System.EventHandler(this.btnChangePromptName_Click);
            // 
            // labelControlName
            // 
            this.labelControlName.Location = new System.Drawing.Point(16, 31);
            this.labelControlName.Name = "labelControlName";
            this.labelControlName.Size = new System.Drawing.Size(72, 13);
            this.labelControlName.TabIndex = 3;
            this.labelControlName.Text = "Element Name:";
            // 
            // tbElementName
            // 
            this.tbElementName.Location = new System.Drawing.Point(150, 28);
            this.tbElementName.Name = "tbElementName";
            this.tbElementName.Properties.MaxLength = 100;
            this.tbElementName.Properties.ReadOnly = true;
            this.tbElementName.Size = new System.Drawing.Size(185, 20);
            this.tbElementName.TabIndex = 4;
            // 
            // groupControlBasic
            // 
            this.groupControlBasic.Controls.Add(this.labelControl1);
            this.groupControlBasic.Controls.Add(this.spinResponseLen);
            this.groupControlBasic.Controls.Add(this.fnResponseLen);
            this.groupControlBasic.Controls.Add(this.labelControl2);
            this.groupControlBasic.Controls.Add(this.chkAllowBlank);
            this.groupControlBasic.Controls.Add(this.fnAllowBlank);
            this.groupControlBasic.Controls.Add(this.labelControl3);
            this.groupControlBasic.Controls.Add(this.chkElementHidden);
            this.groupControlBasic.Controls.Add(this.fnElementHidden);
            this.groupControlBasic.Controls.Add(this.labelControl4);
            this.groupControlBasic.Controls.Add(this.chkElementDisabled);
            this.groupControlBasic.Controls.Add(this.fnElementDisabled);
            this.groupControlBasic.Controls.Add(this.labelControl5);
            this.groupControlBasic.Controls.Add(this.chkTabStop);
            this.groupControlBasic.Controls.Add(this.fnTabStop);
            this.groupControlBasic.Controls.Add(this.labelControl6);
            this.groupControlBasic.Controls.Add(this.chkDoNotStore);
            this.groupControlBasic.Controls.Add(this.fnDoNotStore);
            this.groupControlBasic.Controls.Add(this.lbFieldHeader);
            this.groupControlBasic.Controls.Add(this.cbFieldHeader);
            this.groupControlBasic.Controls.Add(this.tbFieldHeader);
            this.groupControlBasic.Controls.Add(this.btnRefreshFields);
            this.groupControlBasic.Location = new System.Drawing.Point(3, 65);
            this.groupControlBasic.Name = "groupControlBasic";
            this.groupControlBasic.Size = new System.Drawing.Size(369, 210);
            this.groupControlBasic.TabIndex = 23;
            this.groupControlBasic.Text = "Properties";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 29);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(96, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Response Length:";
            // 
            // spinResponseLen
            // 
            this.spinResponseLen.Location = new System.Drawing.Point(150, 26);
            this.spinResponseLen.Name = "spinResponseLen";
            this.spinResponseLen.EditValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinResponseLen.Properties.IsFloatValue = false;
            this.spinResponseLen.Properties.MaxValue = new decimal(new int[] {999, 0, 0, 0});
            this.spinResponseLen.Properties.MinValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinResponseLen.Size = new System.Drawing.Size(80, 20);
            this.spinResponseLen.TabIndex = 6;
            this.spinResponseLen.EditValueChanged += new System.EventHandler(this.spinResponseLen_EditValueChanged);
            // 
            // fnResponseLen
            // 
            this.fnResponseLen.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnResponseLen.ImageIndex = 0;
            this.fnResponseLen.ImageList = this.ilFunction;
            this.fnResponseLen.Location = new System.Drawing.Point(339, 26);
            this.fnResponseLen.Name = "fnResponseLen";
            this.fnResponseLen.Size = new System.Drawing.Size(22, 20);
            this.fnResponseLen.TabIndex = 7;
            this.fnResponseLen.TabStop = false;
            this.fnResponseLen.ToolTipController = this.tooltipCtrl;
            this.fnResponseLen.Click += new System.EventHandler(this.fnResponseLen_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(16, 55);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(72, 13);
            this.labelControl2.TabIndex = 8;
            this.labelControl2.Text = "Allow Blank:";
            // 
            // chkAllowBlank
            // 
            this.chkAllowBlank.Location = new System.Drawing.Point(150, 52);
            this.chkAllowBlank.Name = "chkAllowBlank";
            this.chkAllowBlank.Properties.Caption = "";
            this.chkAllowBlank.Size = new System.Drawing.Size(20, 19);
            this.chkAllowBlank.TabIndex = 9;
            this.chkAllowBlank.CheckedChanged += new System.EventHandler(this.chkAllowBlank_CheckedChanged);
            // 
            // fnAllowBlank
            // 
            this.fnAllowBlank.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnAllowBlank.ImageIndex = 0;
            this.fnAllowBlank.ImageList = this.ilFunction;
            this.fnAllowBlank.Location = new System.Drawing.Point(339, 52);
            this.fnAllowBlank.Name = "fnAllowBlank";
            this.fnAllowBlank.Size = new System.Drawing.Size(22, 20);
            this.fnAllowBlank.TabIndex = 10;
            this.fnAllowBlank.TabStop = false;
            this.fnAllowBlank.ToolTipController = this.tooltipCtrl;
            this.fnAllowBlank.Click += new System.EventHandler(this.fnAllowBlank_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(16, 81);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(42, 13);
            this.labelControl3.TabIndex = 11;
            this.labelControl3.Text = "Hidden:";
            // 
            // chkElementHidden
            // 
            this.chkElementHidden.Location = new System.Drawing.Point(150, 78);
            this.chkElementHidden.Name = "chkElementHidden";
            this.chkElementHidden.Properties.Caption = "";
            this.chkElementHidden.Size = new System.Drawing.Size(20, 19);
            this.chkElementHidden.TabIndex = 12;
            this.chkElementHidden.CheckedChanged += new System.EventHandler(this.chkElementHidden_CheckedChanged);
            // 
            // fnElementHidden
            // 
            this.fnElementHidden.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnElementHidden.ImageIndex = 0;
            this.fnElementHidden.ImageList = this.ilFunction;
            this.fnElementHidden.Location = new System.Drawing.Point(339, 78);
            this.fnElementHidden.Name = "fnElementHidden";
            this.fnElementHidden.Size = new System.Drawing.Size(22, 20);
            this.fnElementHidden.TabIndex = 13;
            this.fnElementHidden.TabStop = false;
            this.fnElementHidden.ToolTipController = this.tooltipCtrl;
            this.fnElementHidden.Click += new System.EventHandler(this.fnElementHidden_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(16, 107);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(54, 13);
            this.labelControl4.TabIndex = 14;
            this.labelControl4.Text = "Disabled:";
            // 
            // chkElementDisabled
            // 
            this.chkElementDisabled.Location = new System.Drawing.Point(150, 104);
            this.chkElementDisabled.Name = "chkElementDisabled";
            this.chkElementDisabled.Properties.Caption = "";
            this.chkElementDisabled.Size = new System.Drawing.Size(20, 19);
            this.chkElementDisabled.TabIndex = 15;
            this.chkElementDisabled.CheckedChanged += new System.EventHandler(this.chkElementDisabled_CheckedChanged);
            // 
            // fnElementDisabled
            // 
            this.fnElementDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnElementDisabled.ImageIndex = 0;
            this.fnElementDisabled.ImageList = this.ilFunction;
            this.fnElementDisabled.Location = new System.Drawing.Point(339, 104);
            this.fnElementDisabled.Name = "fnElementDisabled";
            this.fnElementDisabled.Size = new System.Drawing.Size(22, 20);
            this.fnElementDisabled.TabIndex = 16;
            this.fnElementDisabled.TabStop = false;
            this.fnElementDisabled.ToolTipController = this.tooltipCtrl;
            this.fnElementDisabled.Click += new System.EventHandler(this.fnElementDisabled_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(16, 133);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(54, 13);
            this.labelControl5.TabIndex = 17;
            this.labelControl5.Text = "Tab Stop:";
            // 
            // chkTabStop
            // 
            this.chkTabStop.Location = new System.Drawing.Point(150, 130);
            this.chkTabStop.Name = "chkTabStop";
            this.chkTabStop.Properties.Caption = "";
            this.chkTabStop.Size = new System.Drawing.Size(20, 19);
            this.chkTabStop.TabIndex = 18;
            this.chkTabStop.CheckedChanged += new System.EventHandler(this.chkTabStop_CheckedChanged);
            // 
            // fnTabStop
            // 
            this.fnTabStop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTabStop.ImageIndex = 0;
            this.fnTabStop.ImageList = this.ilFunction;
            this.fnTabStop.Location = new System.Drawing.Point(339, 130);
            this.fnTabStop.Name = "fnTabStop";
            this.fnTabStop.Size = new System.Drawing.Size(22, 20);
            this.fnTabStop.TabIndex = 19;
            this.fnTabStop.TabStop = false;
            this.fnTabStop.ToolTipController = this.tooltipCtrl;
            this.fnTabStop.Click += new System.EventHandler(this.fnTabStop_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(16, 159);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(78, 13);
            this.labelControl6.TabIndex = 20;
            this.labelControl6.Text = "Do Not Store:";
            // 
            // chkDoNotStore
            // 
            this.chkDoNotStore.Location = new System.Drawing.Point(150, 156);
            this.chkDoNotStore.Name = "chkDoNotStore";
            this.chkDoNotStore.Properties.Caption = "";
            this.chkDoNotStore.Size = new System.Drawing.Size(20, 19);
            this.chkDoNotStore.TabIndex = 21;
            this.chkDoNotStore.CheckedChanged += new System.EventHandler(this.chkDoNotStore_CheckedChanged);
            // 
            // fnDoNotStore
            // 
            this.fnDoNotStore.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDoNotStore.ImageIndex = 0;
            this.fnDoNotStore.ImageList = this.ilFunction;
            this.fnDoNotStore.Location = new System.Drawing.Point(339, 156);
            this.fnDoNotStore.Name = "fnDoNotStore";
            this.fnDoNotStore.Size = new System.Drawing.Size(22, 20);
            this.fnDoNotStore.TabIndex = 22;
            this.fnDoNotStore.TabStop = false;
            this.fnDoNotStore.ToolTipController = this.tooltipCtrl;
            this.fnDoNotStore.Click += new System.EventHandler(this.fnDoNotStore_Click);
            // 
            // lbFieldHeader
            // 
            this.lbFieldHeader.Location = new System.Drawing.Point(16, 185);
            this.lbFieldHeader.Name = "lbFieldHeader";
            this.lbFieldHeader.Size = new System.Drawing.Size(75, 13);
            this.lbFieldHeader.TabIndex = 24;
            this.lbFieldHeader.Text = "Database Field:";
            // 
            // cbFieldHeader
            // 
            this.cbFieldHeader.Location = new System.Drawing.Point(150, 182);
            this.cbFieldHeader.Name = "cbFieldHeader";
            this.cbFieldHeader.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFieldHeader.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbFieldHeader.Size = new System.Drawing.Size(159, 20);
            this.cbFieldHeader.TabIndex = 25;
            this.cbFieldHeader.EditValueChanged += new System.EventHandler(this.cbFieldHeader_EditValueChanged);
            // 
            // tbFieldHeader
            // 
            this.tbFieldHeader.Location = new System.Drawing.Point(150, 182);
            this.tbFieldHeader.Name = "tbFieldHeader";
            this.tbFieldHeader.Size = new System.Drawing.Size(159, 20);
            this.tbFieldHeader.TabIndex = 26;
            this.tbFieldHeader.EditValueChanged += new System.EventHandler(this.tbFieldHeader_EditValueChanged);
            // 
            // btnRefreshFields
            // 
            this.btnRefreshFields.Image = global::ValsaRio.Properties.Resources.Refresh_16;
            this.btnRefreshFields.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnRefreshFields.Location = new System.Drawing.Point(313, 182);
            this.btnRefreshFields.Name = "btnRefreshFields";
            this.btnRefreshFields.Size = new System.Drawing.Size(20, 20);
            this.btnRefreshFields.TabIndex = 27;
            this.btnRefreshFields.Click += new System.EventHandler(this.btnRefreshFields_Click);
            // 
            // xtraTabPageInput
            // 
            this.xtraTabPageInput.Controls.Add(this.ucInputTextInput);
            this.xtraTabPageInput.Name = "xtraTabPageInput";
            this.xtraTabPageInput.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPageInput.Text = "Input";
            // 
            // ucInputTextInput
            // 
            this.ucInputTextInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputTextInput.Location = new System.Drawing.Point(0, 0);
            this.ucInputTextInput.Name = "ucInputTextInput";
            this.ucInputTextInput.Size = new System.Drawing.Size(377, 303);
            this.ucInputTextInput.TabIndex = 0;
            // 
            // xtraTabPageValidation
            // 
            this.xtraTabPageValidation.Controls.Add(this.ucInputTextValidation);
            this.xtraTabPageValidation.Name = "xtraTabPageValidation";
            this.xtraTabPageValidation.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPageValidation.Text = "Validation";
            // 
            // ucInputTextValidation
            // 
            this.ucInputTextValidation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputTextValidation.Location = new System.Drawing.Point(0, 0);
            this.ucInputTextValidation.Name = "ucInputTextValidation";
            this.ucInputTextValidation.Size = new System.Drawing.Size(377, 303);
            this.ucInputTextValidation.TabIndex = 0;
            // 
            // xtraTabPageData
            // 
            this.xtraTabPageData.Controls.Add(this.ucInputTextData);
            this.xtraTabPageData.Name = "xtraTabPageData";
            this.xtraTabPageData.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPageData.Text = "Data";
            // 
            // ucInputTextData
            // 
            this.ucInputTextData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputTextData.Location = new System.Drawing.Point(0, 0);
            this.ucInputTextData.Name = "ucInputTextData";
            this.ucInputTextData.Size = new System.Drawing.Size(377, 303);
            this.ucInputTextData.TabIndex = 0;
            // 
            // xtraTabPageBarcodes
            // 
            this.xtraTabPageBarcodes.Controls.Add(this.ucElementCustomSymbology);
            this.xtraTabPageBarcodes.Name = "xtraTabPageBarcodes";
            this.xtraTabPageBarcodes.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPageBarcodes.Text = "Barcodes";
            // 
            // ucElementCustomSymbology
            // 
            this.ucElementCustomSymbology.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementCustomSymbology.Location = new System.Drawing.Point(0, 0);
            this.ucElementCustomSymbology.Name = "ucElementCustomSymbology";
            this.ucElementCustomSymbology.Size = new System.Drawing.Size(377, 303);
            this.ucElementCustomSymbology.TabIndex = 0;
            // 
            // xtraTabPageAppearance
            // 
            this.xtraTabPageAppearance.Controls.Add(this.xtraScrollableControlAppearance);
            this.xtraTabPageAppearance.Name = "xtraTabPageAppearance";
            this.xtraTabPageAppearance.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPageAppearance.Text = "Appearance";
            // 
            // groupControlShape
            // 
            this.groupControlShape.Controls.Add(this.labelControl7);
            this.groupControlShape.Controls.Add(this.chkOSDefaultStyle);
            this.groupControlShape.Controls.Add(this.fnOSDefaultStyle);
            this.groupControlShape.Controls.Add(this.labelControl8);
            this.groupControlShape.Controls.Add(this.cbShape);
            this.groupControlShape.Controls.Add(this.fnShape);
            this.groupControlShape.Controls.Add(this.labelControl9);
            this.groupControlShape.Controls.Add(this.spinCornerRadius);
            this.groupControlShape.Controls.Add(this.fnCornerRadius);
            this.groupControlShape.Controls.Add(this.labelControl10);
            this.groupControlShape.Controls.Add(this.spinBorderWidth);
            this.groupControlShape.Controls.Add(this.fnBorderWidth);
            this.groupControlShape.Controls.Add(this.labelControl11);
            this.groupControlShape.Controls.Add(this.colorBorderColor);
            this.groupControlShape.Controls.Add(this.fnBorderColor);
            this.groupControlShape.Controls.Add(this.labelControl12);
            this.groupControlShape.Controls.Add(this.chkRectangleBorderTop);
            this.groupControlShape.Controls.Add(this.fnRectangleBorderTop);
            this.groupControlShape.Controls.Add(this.labelControl13);
            this.groupControlShape.Controls.Add(this.chkRectangleBorderLeft);
            this.groupControlShape.Controls.Add(this.fnRectangleBorderLeft);
            this.groupControlShape.Controls.Add(this.labelControl14);
            this.groupControlShape.Controls.Add(this.chkRectangleBorderRight);
            this.groupControlShape.Controls.Add(this.fnRectangleBorderRight);
            this.groupControlShape.Controls.Add(this.labelControl15);
            this.groupControlShape.Controls.Add(this.chkRectangleBorderBottom);
            this.groupControlShape.Controls.Add(this.fnRectangleBorderBottom);
            this.groupControlShape.Location = new System.Drawing.Point(3, 3);
            this.groupControlShape.Name = "groupControlShape";
            this.groupControlShape.Size = new System.Drawing.Size(349, 262);
            this.groupControlShape.TabIndex = 55;
            this.groupControlShape.Text = "Shape";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(16, 29);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(102, 13);
            this.labelControl7.TabIndex = 28;
            this.labelControl7.Text = "OS Default Style:";
            // 
            // chkOSDefaultStyle
            // 
            this.chkOSDefaultStyle.Location = new System.Drawing.Point(150, 26);
            this.chkOSDefaultStyle.Name = "chkOSDefaultStyle";
            this.chkOSDefaultStyle.Properties.Caption = "";
            this.chkOSDefaultStyle.Size = new System.Drawing.Size(20, 19);
            this.chkOSDefaultStyle.TabIndex = 29;
            this.chkOSDefaultStyle.CheckedChanged += new System.EventHandler(this.chkOSDefaultStyle_CheckedChanged);
            // 
            // fnOSDefaultStyle
            // 
            this.fnOSDefaultStyle.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnOSDefaultStyle.ImageIndex = 0;
            this.fnOSDefaultStyle.ImageList = this.ilFunction;
            this.fnOSDefaultStyle.Location = new System.Drawing.Point(319, 26);
            this.fnOSDefaultStyle.Name = "fnOSDefaultStyle";
            this.fnOSDefaultStyle.Size = new System.Drawing.Size(22, 20);
            this.fnOSDefaultStyle.TabIndex = 30;
            this.fnOSDefaultStyle.TabStop = false;
            this.fnOSDefaultStyle.ToolTipController = this.tooltipCtrl;
            this.fnOSDefaultStyle.Click += new System.EventHandler(this.fnOSDefaultStyle_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(16, 55);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(36, 13);
            this.labelControl8.TabIndex = 31;
            this.labelControl8.Text = "Shape:";
            // 
            // cbShape
            // 
            this.cbShape.Location = new System.Drawing.Point(150, 52);
            this.cbShape.Name = "cbShape";
            this.cbShape.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbShape.Size = new System.Drawing.Size(165, 20);
            this.cbShape.TabIndex = 32;
            this.cbShape.SelectedIndexChanged += new System.EventHandler(this.cbShape_SelectedIndexChanged);
            // 
            // fnShape
            // 
            this.fnShape.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnShape.ImageIndex = 0;
            this.fnShape.ImageList = this.ilFunction;
            this.fnShape.Location = new System.Drawing.Point(319, 52);
            this.fnShape.Name = "fnShape";
            this.fnShape.Size = new System.Drawing.Size(22, 20);
            this.fnShape.TabIndex = 33;
            this.fnShape.TabStop = false;
            this.fnShape.ToolTipController = this.tooltipCtrl;
            this.fnShape.Click += new System.EventHandler(this.fnShape_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(16, 81);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(84, 13);
            this.labelControl9.TabIndex = 34;
            this.labelControl9.Text = "Corner Radius:";
            // 
            // spinCornerRadius
            // 
            this.spinCornerRadius.Location = new System.Drawing.Point(150, 78);
            this.spinCornerRadius.Name = "spinCornerRadius";
            this.spinCornerRadius.EditValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinCornerRadius.Properties.IsFloatValue = false;
            this.spinCornerRadius.Properties.MaxValue = new decimal(new int[] {100, 0, 0, 0});
            this.spinCornerRadius.Properties.MinValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinCornerRadius.Size = new System.Drawing.Size(80, 20);
            this.spinCornerRadius.TabIndex = 35;
            this.spinCornerRadius.EditValueChanged += new System.EventHandler(this.spinCornerRadius_EditValueChanged);
            // 
            // fnCornerRadius
            // 
            this.fnCornerRadius.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnCornerRadius.ImageIndex = 0;
            this.fnCornerRadius.ImageList = this.ilFunction;
            this.fnCornerRadius.Location = new System.Drawing.Point(319, 78);
            this.fnCornerRadius.Name = "fnCornerRadius";
            this.fnCornerRadius.Size = new System.Drawing.Size(22, 20);
            this.fnCornerRadius.TabIndex = 36;
            this.fnCornerRadius.TabStop = false;
            this.fnCornerRadius.ToolTipController = this.tooltipCtrl;
            this.fnCornerRadius.Click += new System.EventHandler(this.fnCornerRadius_Click);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(16, 107);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(78, 13);
            this.labelControl10.TabIndex = 37;
            this.labelControl10.Text = "Border Width:";
            // 
            // spinBorderWidth
            // 
            this.spinBorderWidth.Location = new System.Drawing.Point(150, 104);
            this.spinBorderWidth.Name = "spinBorderWidth";
            this.spinBorderWidth.EditValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinBorderWidth.Properties.IsFloatValue = false;
            this.spinBorderWidth.Properties.MaxValue = new decimal(new int[] {20, 0, 0, 0});
            this.spinBorderWidth.Properties.MinValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinBorderWidth.Size = new System.Drawing.Size(80, 20);
            this.spinBorderWidth.TabIndex = 38;
            this.spinBorderWidth.EditValueChanged += new System.EventHandler(this.spinBorderWidth_EditValueChanged);
            // 
            // fnBorderWidth
            // 
            this.fnBorderWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBorderWidth.ImageIndex = 0;
            this.fnBorderWidth.ImageList = this.ilFunction;
            this.fnBorderWidth.Location = new System.Drawing.Point(319, 104);
            this.fnBorderWidth.Name = "fnBorderWidth";
            this.fnBorderWidth.Size = new System.Drawing.Size(22, 20);
            this.fnBorderWidth.TabIndex = 39;
            this.fnBorderWidth.TabStop = false;
            this.fnBorderWidth.ToolTipController = this.tooltipCtrl;
            this.fnBorderWidth.Click += new System.EventHandler(this.fnBorderWidth_Click);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(16, 133);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(78, 13);
            this.labelControl11.TabIndex = 40;
            this.labelControl11.Text = "Border Color:";
            // 
            // colorBorderColor
            // 
            this.colorBorderColor.Location = new System.Drawing.Point(150, 130);
            this.colorBorderColor.Name = "colorBorderColor";
            this.colorBorderColor.EditValue = System.Drawing.Color.Empty;
            this.colorBorderColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBorderColor.Properties.ShowSystemColors = false;
            this.colorBorderColor.Size = new System.Drawing.Size(165, 20);
            this.colorBorderColor.TabIndex = 41;
            this.colorBorderColor.EditValueChanged += new System.EventHandler(this.colorBorderColor_EditValueChanged);
            // 
            // fnBorderColor
            // 
            this.fnBorderColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBorderColor.ImageIndex = 0;
            this.fnBorderColor.ImageList = this.ilFunction;
            this.fnBorderColor.Location = new System.Drawing.Point(319, 130);
            this.fnBorderColor.Name = "fnBorderColor";
            this.fnBorderColor.Size = new System.Drawing.Size(22, 20);
            this.fnBorderColor.TabIndex = 42;
            this.fnBorderColor.TabStop = false;
            this.fnBorderColor.ToolTipController = this.tooltipCtrl;
            this.fnBorderColor.Click += new System.EventHandler(this.fnBorderColor_Click);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(16, 159);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(66, 13);
            this.labelControl12.TabIndex = 43;
            this.labelControl12.Text = "Border Top:";
            // 
            // chkRectangleBorderTop
            // 
            this.chkRectangleBorderTop.Location = new System.Drawing.Point(150, 156);
            this.chkRectangleBorderTop.Name = "chkRectangleBorderTop";
            this.chkRectangleBorderTop.Properties.Caption = "";
            this.chkRectangleBorderTop.Size = new System.Drawing.Size(20, 19);
            this.chkRectangleBorderTop.TabIndex = 44;
            this.chkRectangleBorderTop.CheckedChanged += new System.EventHandler(this.chkRectangleBorderTop_CheckedChanged);
            // 
            // fnRectangleBorderTop
            // 
            this.fnRectangleBorderTop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnRectangleBorderTop.ImageIndex = 0;
            this.fnRectangleBorderTop.ImageList = this.ilFunction;
            this.fnRectangleBorderTop.Location = new System.Drawing.Point(319, 156);
            this.fnRectangleBorderTop.Name = "fnRectangleBorderTop";
            this.fnRectangleBorderTop.Size = new System.Drawing.Size(22, 20);
            this.fnRectangleBorderTop.TabIndex = 45;
            this.fnRectangleBorderTop.TabStop = false;
            this.fnRectangleBorderTop.ToolTipController = this.tooltipCtrl;
            this.fnRectangleBorderTop.Click += new System.EventHandler(this.fnRectangleBorderTop_Click);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(16, 185);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(72, 13);
            this.labelControl13.TabIndex = 46;
            this.labelControl13.Text = "Border Left:";
            // 
            // chkRectangleBorderLeft
            // 
            this.chkRectangleBorderLeft.Location = new System.Drawing.Point(150, 182);
            this.chkRectangleBorderLeft.Name = "chkRectangleBorderLeft";
            this.chkRectangleBorderLeft.Properties.Caption = "";
            this.chkRectangleBorderLeft.Size = new System.Drawing.Size(20, 19);
            this.chkRectangleBorderLeft.TabIndex = 47;
            this.chkRectangleBorderLeft.CheckedChanged += new System.EventHandler(this.chkRectangleBorderLeft_CheckedChanged);
            // 
            // fnRectangleBorderLeft
            // 
            this.fnRectangleBorderLeft.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnRectangleBorderLeft.ImageIndex = 0;
            this.fnRectangleBorderLeft.ImageList = this.ilFunction;
            this.fnRectangleBorderLeft.Location = new System.Drawing.Point(319, 182);
            this.fnRectangleBorderLeft.Name = "fnRectangleBorderLeft";
            this.fnRectangleBorderLeft.Size = new System.Drawing.Size(22, 20);
            this.fnRectangleBorderLeft.TabIndex = 48;
            this.fnRectangleBorderLeft.TabStop = false;
            this.fnRectangleBorderLeft.ToolTipController = this.tooltipCtrl;
            this.fnRectangleBorderLeft.Click += new System.EventHandler(this.fnRectangleBorderLeft_Click);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(16, 211);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(78, 13);
            this.labelControl14.TabIndex = 49;
            this.labelControl14.Text = "Border Right:";
            // 
            // chkRectangleBorderRight
            // 
            this.chkRectangleBorderRight.Location = new System.Drawing.Point(150, 208);
            this.chkRectangleBorderRight.Name = "chkRectangleBorderRight";
            this.chkRectangleBorderRight.Properties.Caption = "";
            this.chkRectangleBorderRight.Size = new System.Drawing.Size(20, 19);
            this.chkRectangleBorderRight.TabIndex = 50;
            this.chkRectangleBorderRight.CheckedChanged += new System.EventHandler(this.chkRectangleBorderRight_CheckedChanged);
            // 
            // fnRectangleBorderRight
            // 
            this.fnRectangleBorderRight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnRectangleBorderRight.ImageIndex = 0;
            this.fnRectangleBorderRight.ImageList = this.ilFunction;
            this.fnRectangleBorderRight.Location = new System.Drawing.Point(319, 208);
            this.fnRectangleBorderRight.Name = "fnRectangleBorderRight";
            this.fnRectangleBorderRight.Size = new System.Drawing.Size(22, 20);
            this.fnRectangleBorderRight.TabIndex = 51;
            this.fnRectangleBorderRight.TabStop = false;
            this.fnRectangleBorderRight.ToolTipController = this.tooltipCtrl;
            this.fnRectangleBorderRight.Click += new System.EventHandler(this.fnRectangleBorderRight_Click);
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(16, 237);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(84, 13);
            this.labelControl15.TabIndex = 52;
            this.labelControl15.Text = "Border Bottom:";
            // 
            // chkRectangleBorderBottom
            // 
            this.chkRectangleBorderBottom.Location = new System.Drawing.Point(150, 234);
            this.chkRectangleBorderBottom.Name = "chkRectangleBorderBottom";
            this.chkRectangleBorderBottom.Properties.Caption = "";
            this.chkRectangleBorderBottom.Size = new System.Drawing.Size(20, 19);
            this.chkRectangleBorderBottom.TabIndex = 53;
            this.chkRectangleBorderBottom.CheckedChanged += new System.EventHandler(this.chkRectangleBorderBottom_CheckedChanged);
            // 
            // fnRectangleBorderBottom
            // 
            this.fnRectangleBorderBottom.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnRectangleBorderBottom.ImageIndex = 0;
            this.fnRectangleBorderBottom.ImageList = this.ilFunction;
            this.fnRectangleBorderBottom.Location = new System.Drawing.Point(319, 234);
            this.fnRectangleBorderBottom.Name = "fnRectangleBorderBottom";
            this.fnRectangleBorderBottom.Size = new System.Drawing.Size(22, 20);
            this.fnRectangleBorderBottom.TabIndex = 54;
            this.fnRectangleBorderBottom.TabStop = false;
            this.fnRectangleBorderBottom.ToolTipController = this.tooltipCtrl;
            this.fnRectangleBorderBottom.Click += new System.EventHandler(this.fnRectangleBorderBottom_Click);
            // 
            // groupControlColors
            // 
            this.groupControlColors.Controls.Add(this.labelControl16);
            this.groupControlColors.Controls.Add(this.colorForegroundColor);
            this.groupControlColors.Controls.Add(this.fnForegroundColor);
            this.groupControlColors.Controls.Add(this.labelControl17);
            this.groupControlColors.Controls.Add(this.colorBackgroundColor);
            this.groupControlColors.Controls.Add(this.fnBackgroundColor);
            this.groupControlColors.Controls.Add(this.labelControl18);
            this.groupControlColors.Controls.Add(this.colorDisabledForegroundColor);
            this.groupControlColors.Controls.Add(this.fnDisabledForegroundColor);
            this.groupControlColors.Controls.Add(this.labelControl19);
            this.groupControlColors.Controls.Add(this.colorDisabledBackgroundColor);
            this.groupControlColors.Controls.Add(this.fnDisabledBackgroundColor);
            this.groupControlColors.Location = new System.Drawing.Point(3, 271);
            this.groupControlColors.Name = "groupControlColors";
            this.groupControlColors.Size = new System.Drawing.Size(349, 132);
            this.groupControlColors.TabIndex = 68;
            this.groupControlColors.Text = "Colors";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(16, 29);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(30, 13);
            this.labelControl16.TabIndex = 56;
            this.labelControl16.Text = "Text:";
            // 
            // colorForegroundColor
            // 
            this.colorForegroundColor.Location = new System.Drawing.Point(150, 26);
            this.colorForegroundColor.Name = "colorForegroundColor";
            this.colorForegroundColor.EditValue = System.Drawing.Color.Empty;
            this.colorForegroundColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorForegroundColor.Properties.ShowSystemColors = false;
            this.colorForegroundColor.Size = new System.Drawing.Size(165, 20);
            this.colorForegroundColor.TabIndex = 57;
            this.colorForegroundColor.EditValueChanged += new System.EventHandler(this.colorForegroundColor_EditValueChanged);
            // 
            // fnForegroundColor
            // 
            this.fnForegroundColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnForegroundColor.ImageIndex = 0;
            this.fnForegroundColor.ImageList = this.ilFunction;
            this.fnForegroundColor.Location = new System.Drawing.Point(319, 26);
            this.fnForegroundColor.Name = "fnForegroundColor";
            this.fnForegroundColor.Size = new System.Drawing.Size(22, 20);
            this.fnForegroundColor.TabIndex = 58;
            this.fnForegroundColor.TabStop = false;
            this.fnForegroundColor.ToolTipController = this.tooltipCtrl;
            this.fnForegroundColor.Click += new System.EventHandler(this.fnForegroundColor_Click);
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(16, 55);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(66, 13);
            this.labelControl17.TabIndex = 59;
            this.labelControl17.Text = "Background:";
            // 
            // colorBackgroundColor
            // 
            this.colorBackgroundColor.Location = new System.Drawing.Point(150, 52);
            this.colorBackgroundColor.Name = "colorBackgroundColor";
            this.colorBackgroundColor.EditValue = System.Drawing.Color.Empty;
            this.colorBackgroundColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackgroundColor.Properties.ShowSystemColors = false;
            this.colorBackgroundColor.Size = new System.Drawing.Size(165, 20);
            this.colorBackgroundColor.TabIndex = 60;
            this.colorBackgroundColor.EditValueChanged += new System.EventHandler(this.colorBackgroundColor_EditValueChanged);
            // 
            // fnBackgroundColor
            // 
            this.fnBackgroundColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBackgroundColor.ImageIndex = 0;
            this.fnBackgroundColor.ImageList = this.ilFunction;
            this.fnBackgroundColor.Location = new System.Drawing.Point(319, 52);
            this.fnBackgroundColor.Name = "fnBackgroundColor";
            this.fnBackgroundColor.Size = new System.Drawing.Size(22, 20);
            this.fnBackgroundColor.TabIndex = 61;
            this.fnBackgroundColor.TabStop = false;
            this.fnBackgroundColor.ToolTipController = this.tooltipCtrl;
            this.fnBackgroundColor.Click += new System.EventHandler(this.fnBackgroundColor_Click);
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(16, 81);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(84, 13);
            this.labelControl18.TabIndex = 62;
            this.labelControl18.Text = "Disabled Text:";
            // 
            // colorDisabledForegroundColor
            // 
            this.colorDisabledForegroundColor.Location = new System.Drawing.Point(150, 78);
            this.colorDisabledForegroundColor.Name = "colorDisabledForegroundColor";
            this.colorDisabledForegroundColor.EditValue = System.Drawing.Color.Empty;
            this.colorDisabledForegroundColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorDisabledForegroundColor.Properties.ShowSystemColors = false;
            this.colorDisabledForegroundColor.Size = new System.Drawing.Size(165, 20);
            this.colorDisabledForegroundColor.TabIndex = 63;
            this.colorDisabledForegroundColor.EditValueChanged += new System.EventHandler(this.colorDisabledForegroundColor_EditValueChanged);
            // 
            // fnDisabledForegroundColor
            // 
            this.fnDisabledForegroundColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDisabledForegroundColor.ImageIndex = 0;
            this.fnDisabledForegroundColor.ImageList = this.ilFunction;
            this.fnDisabledForegroundColor.Location = new System.Drawing.Point(319, 78);
            this.fnDisabledForegroundColor.Name = "fnDisabledForegroundColor";
            this.fnDisabledForegroundColor.Size = new System.Drawing.Size(22, 20);
            this.fnDisabledForegroundColor.TabIndex = 64;
            this.fnDisabledForegroundColor.TabStop = false;
            this.fnDisabledForegroundColor.ToolTipController = this.tooltipCtrl;
            this.fnDisabledForegroundColor.Click += new System.EventHandler(this.fnDisabledForegroundColor_Click);
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(16, 107);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(120, 13);
            this.labelControl19.TabIndex = 65;
            this.labelControl19.Text = "Disabled Background:";
            // 
            // colorDisabledBackgroundColor
            // 
            this.colorDisabledBackgroundColor.Location = new System.Drawing.Point(150, 104);
            this.colorDisabledBackgroundColor.Name = "colorDisabledBackgroundColor";
            this.colorDisabledBackgroundColor.EditValue = System.Drawing.Color.Empty;
            this.colorDisabledBackgroundColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorDisabledBackgroundColor.Properties.ShowSystemColors = false;
            this.colorDisabledBackgroundColor.Size = new System.Drawing.Size(165, 20);
            this.colorDisabledBackgroundColor.TabIndex = 66;
            this.colorDisabledBackgroundColor.EditValueChanged += new System.EventHandler(this.colorDisabledBackgroundColor_EditValueChanged);
            // 
            // fnDisabledBackgroundColor
            // 
            this.fnDisabledBackgroundColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDisabledBackgroundColor.ImageIndex = 0;
            this.fnDisabledBackgroundColor.ImageList = this.ilFunction;
            this.fnDisabledBackgroundColor.Location = new System.Drawing.Point(319, 104);
            this.fnDisabledBackgroundColor.Name = "fnDisabledBackgroundColor";
            this.fnDisabledBackgroundColor.Size = new System.Drawing.Size(22, 20);
            this.fnDisabledBackgroundColor.TabIndex = 67;
            this.fnDisabledBackgroundColor.TabStop = false;
            this.fnDisabledBackgroundColor.ToolTipController = this.tooltipCtrl;
            this.fnDisabledBackgroundColor.Click += new System.EventHandler(this.fnDisabledBackgroundColor_Click);
            // 
            // groupControlImages
            // 
            this.groupControlImages.Controls.Add(this.labelControl20);
            this.groupControlImages.Controls.Add(this.tbLeftImage);
            this.groupControlImages.Controls.Add(this.fnLeftImage);
            this.groupControlImages.Controls.Add(this.labelControl21);
            this.groupControlImages.Controls.Add(this.spinLeftImageWidth);
            this.groupControlImages.Controls.Add(this.fnLeftImageWidth);
            this.groupControlImages.Controls.Add(this.labelControl22);
            this.groupControlImages.Controls.Add(this.spinLeftImageHeight);
            this.groupControlImages.Controls.Add(this.fnLeftImageHeight);
            this.groupControlImages.Controls.Add(this.labelControl23);
            this.groupControlImages.Controls.Add(this.tbRightImage);
            this.groupControlImages.Controls.Add(this.fnRightImage);
            this.groupControlImages.Controls.Add(this.labelControl24);
            this.groupControlImages.Controls.Add(this.spinRightImageWidth);
            this.groupControlImages.Controls.Add(this.fnRightImageWidth);
            this.groupControlImages.Controls.Add(this.labelControl25);
            this.groupControlImages.Controls.Add(this.spinRightImageHeight);
            this.groupControlImages.Controls.Add(this.fnRightImageHeight);
            this.groupControlImages.Location = new System.Drawing.Point(3, 409);
            this.groupControlImages.Name = "groupControlImages";
            this.groupControlImages.Size = new System.Drawing.Size(349, 184);
            this.groupControlImages.TabIndex = 87;
            this.groupControlImages.Text = "Images";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(16, 29);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(66, 13);
            this.labelControl20.TabIndex = 69;
            this.labelControl20.Text = "Left Image:";
            // 
            // tbLeftImage
            // 
            this.tbLeftImage.Location = new System.Drawing.Point(150, 26);
            this.tbLeftImage.Name = "tbLeftImage";
            this.tbLeftImage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tbLeftImage.Size = new System.Drawing.Size(165, 20);
            this.tbLeftImage.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbLeftImage_ButtonClick);
            this.tbLeftImage.TabIndex = 70;
            this.tbLeftImage.EditValueChanged += new System.EventHandler(this.tbLeftImage_EditValueChanged);
            // 
            // fnLeftImage
            // 
            this.fnLeftImage.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnLeftImage.ImageIndex = 0;
            this.fnLeftImage.ImageList = this.ilFunction;
            this.fnLeftImage.Location = new System.Drawing.Point(319, 26);
            this.fnLeftImage.Name = "fnLeftImage";
            this.fnLeftImage.Size = new System.Drawing.Size(22, 20);
            this.fnLeftImage.TabIndex = 71;
            this.fnLeftImage.TabStop = false;
            this.fnLeftImage.ToolTipController = this.tooltipCtrl;
            this.fnLeftImage.Click += new System.EventHandler(this.fnLeftImage_Click);
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(16, 55);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(102, 13);
            this.labelControl21.TabIndex = 72;
            this.labelControl21.Text = "Left Image Width:";
            // 
            // spinLeftImageWidth
            // 
            this.spinLeftImageWidth.Location = new System.Drawing.Point(150, 52);
            this.spinLeftImageWidth.Name = "spinLeftImageWidth";
            this.spinLeftImageWidth.EditValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinLeftImageWidth.Properties.IsFloatValue = false;
            this.spinLeftImageWidth.Properties.MaxValue = new decimal(new int[] {999, 0, 0, 0});
            this.spinLeftImageWidth.Properties.MinValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinLeftImageWidth.Size = new System.Drawing.Size(80, 20);
            this.spinLeftImageWidth.TabIndex = 73;
            this.spinLeftImageWidth.EditValueChanged += new System.EventHandler(this.spinLeftImageWidth_EditValueChanged);
            // 
            // fnLeftImageWidth
            // 
            this.fnLeftImageWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnLeftImageWidth.ImageIndex = 0;
            this.fnLeftImageWidth.ImageList = this.ilFunction;
            this.fnLeftImageWidth.Location = new System.Drawing.Point(319, 52);
            this.fnLeftImageWidth.Name = "fnLeftImageWidth";
            this.fnLeftImageWidth.Size = new System.Drawing.Size(22, 20);
            this.fnLeftImageWidth.TabIndex = 74;
            this.fnLeftImageWidth.TabStop = false;
            this.fnLeftImageWidth.ToolTipController = this.tooltipCtrl;
            this.fnLeftImageWidth.Click += new System.EventHandler(this.fnLeftImageWidth_Click);
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(16, 81);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(108, 13);
            this.labelControl22.TabIndex = 75;
            this.labelControl22.Text = "Left Image Height:";
            // 
            // spinLeftImageHeight
            // 
            this.spinLeftImageHeight.Location = new System.Drawing.Point(150, 78);
            this.spinLeftImageHeight.Name = "spinLeftImageHeight";
            this.spinLeftImageHeight.EditValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinLeftImageHeight.Properties.IsFloatValue = false;
            this.spinLeftImageHeight.Properties.MaxValue = new decimal(new int[] {999, 0, 0, 0});
            this.spinLeftImageHeight.Properties.MinValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinLeftImageHeight.Size = new System.Drawing.Size(80, 20);
            this.spinLeftImageHeight.TabIndex = 76;
            this.spinLeftImageHeight.EditValueChanged += new System.EventHandler(this.spinLeftImageHeight_EditValueChanged);
            // 
            // fnLeftImageHeight
            // 
            this.fnLeftImageHeight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnLeftImageHeight.ImageIndex = 0;
            this.fnLeftImageHeight.ImageList = this.ilFunction;
            this.fnLeftImageHeight.Location = new System.Drawing.Point(319, 78);
            this.fnLeftImageHeight.Name = "fnLeftImageHeight";
            this.fnLeftImageHeight.Size = new System.Drawing.Size(22, 20);
            this.fnLeftImageHeight.TabIndex = 77;
            this.fnLeftImageHeight.TabStop = false;
            this.fnLeftImageHeight.ToolTipController = this.tooltipCtrl;
            this.fnLeftImageHeight.Click += new System.EventHandler(this.fnLeftImageHeight_Click);
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(16, 107);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(72, 13);
            this.labelControl23.TabIndex = 78;
            this.labelControl23.Text = "Right Image:";
            // 
            // tbRightImage
            // 
            this.tbRightImage.Location = new System.Drawing.Point(150, 104);
            this.tbRightImage.Name = "tbRightImage";
            this.tbRightImage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tbRightImage.Size = new System.Drawing.Size(165, 20);
            this.tbRightImage.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbRightImage_ButtonClick);
            this.tbRightImage.TabIndex = 79;
            this.tbRightImage.EditValueChanged += new System.EventHandler(this.tbRightImage_EditValueChanged);
            // 
            // fnRightImage
            // 
            this.fnRightImage.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnRightImage.ImageIndex = 0;
            this.fnRightImage.ImageList = this.ilFunction;
            this.fnRightImage.Location = new System.Drawing.Point(319, 104);
            this.fnRightImage.Name = "fnRightImage";
            this.fnRightImage.Size = new System.Drawing.Size(22, 20);
            this.fnRightImage.TabIndex = 80;
            this.fnRightImage.TabStop = false;
            this.fnRightImage.ToolTipController = this.tooltipCtrl;
            this.fnRightImage.Click += new System.EventHandler(this.fnRightImage_Click);
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(16, 133);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(108, 13);
            this.labelControl24.TabIndex = 81;
            this.labelControl24.Text = "Right Image Width:";
            // 
            // spinRightImageWidth
            // 
            this.spinRightImageWidth.Location = new System.Drawing.Point(150, 130);
            this.spinRightImageWidth.Name = "spinRightImageWidth";
            this.spinRightImageWidth.EditValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinRightImageWidth.Properties.IsFloatValue = false;
            this.spinRightImageWidth.Properties.MaxValue = new decimal(new int[] {999, 0, 0, 0});
            this.spinRightImageWidth.Properties.MinValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinRightImageWidth.Size = new System.Drawing.Size(80, 20);
            this.spinRightImageWidth.TabIndex = 82;
            this.spinRightImageWidth.EditValueChanged += new System.EventHandler(this.spinRightImageWidth_EditValueChanged);
            // 
            // fnRightImageWidth
            // 
            this.fnRightImageWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnRightImageWidth.ImageIndex = 0;
            this.fnRightImageWidth.ImageList = this.ilFunction;
            this.fnRightImageWidth.Location = new System.Drawing.Point(319, 130);
            this.fnRightImageWidth.Name = "fnRightImageWidth";
            this.fnRightImageWidth.Size = new System.Drawing.Size(22, 20);
            this.fnRightImageWidth.TabIndex = 83;
            this.fnRightImageWidth.TabStop = false;
            this.fnRightImageWidth.ToolTipController = this.tooltipCtrl;
            this.fnRightImageWidth.Click += new System.EventHandler(this.fnRightImageWidth_Click);
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(16, 159);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(114, 13);
            this.labelControl25.TabIndex = 84;
            this.labelControl25.Text = "Right Image Height:";
            // 
            // spinRightImageHeight
            // 
            this.spinRightImageHeight.Location = new System.Drawing.Point(150, 156);
            this.spinRightImageHeight.Name = "spinRightImageHeight";
            this.spinRightImageHeight.EditValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinRightImageHeight.Properties.IsFloatValue = false;
            this.spinRightImageHeight.Properties.MaxValue = new decimal(new int[] {999, 0, 0, 0});
            this.spinRightImageHeight.Properties.MinValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinRightImageHeight.Size = new System.Drawing.Size(80, 20);
            this.spinRightImageHeight.TabIndex = 85;
            this.spinRightImageHeight.EditValueChanged += new System.EventHandler(this.spinRightImageHeight_EditValueChanged);
            // 
            // fnRightImageHeight
            // 
            this.fnRightImageHeight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnRightImageHeight.ImageIndex = 0;
            this.fnRightImageHeight.ImageList = this.ilFunction;
            this.fnRightImageHeight.Location = new System.Drawing.Point(319, 156);
            this.fnRightImageHeight.Name = "fnRightImageHeight";
            this.fnRightImageHeight.Size = new System.Drawing.Size(22, 20);
            this.fnRightImageHeight.TabIndex = 86;
            this.fnRightImageHeight.TabStop = false;
            this.fnRightImageHeight.ToolTipController = this.tooltipCtrl;
            this.fnRightImageHeight.Click += new System.EventHandler(this.fnRightImageHeight_Click);
            // 
            // xtraScrollableControlAppearance
            // 
            this.xtraScrollableControlAppearance.Controls.Add(this.groupControlShape);
            this.xtraScrollableControlAppearance.Controls.Add(this.groupControlColors);
            this.xtraScrollableControlAppearance.Controls.Add(this.groupControlImages);
            this.xtraScrollableControlAppearance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControlAppearance.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControlAppearance.Name = "xtraScrollableControlAppearance";
            this.xtraScrollableControlAppearance.Size = new System.Drawing.Size(377, 303);
            this.xtraScrollableControlAppearance.TabIndex = 0;
            // 
            // xtraTabPagePosition
            // 
            this.xtraTabPagePosition.Controls.Add(this.ucElementPosition);
            this.xtraTabPagePosition.Name = "xtraTabPagePosition";
            this.xtraTabPagePosition.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPagePosition.Text = "Position";
            // 
            // ucElementPosition
            // 
            this.ucElementPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementPosition.Location = new System.Drawing.Point(0, 0);
            this.ucElementPosition.Name = "ucElementPosition";
            this.ucElementPosition.Size = new System.Drawing.Size(377, 303);
            this.ucElementPosition.TabIndex = 0;
            // 
            // xtraTabPageFont
            // 
            this.xtraTabPageFont.Controls.Add(this.ucElementFont);
            this.xtraTabPageFont.Name = "xtraTabPageFont";
            this.xtraTabPageFont.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPageFont.Text = "Font";
            // 
            // ucElementFont
            // 
            this.ucElementFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementFont.Location = new System.Drawing.Point(0, 0);
            this.ucElementFont.Name = "ucElementFont";
            this.ucElementFont.Size = new System.Drawing.Size(377, 303);
            this.ucElementFont.TabIndex = 0;
            // 
            // xtraTabPageAction
            // 
            this.xtraTabPageAction.Controls.Add(this.ucInputTextAction);
            this.xtraTabPageAction.Name = "xtraTabPageAction";
            this.xtraTabPageAction.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPageAction.Text = "Action";
            // 
            // ucInputTextAction
            // 
            this.ucInputTextAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputTextAction.Location = new System.Drawing.Point(0, 0);
            this.ucInputTextAction.Name = "ucInputTextAction";
            this.ucInputTextAction.Size = new System.Drawing.Size(377, 303);
            this.ucInputTextAction.TabIndex = 0;
            // 
            // ucInputTextProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControlText);
            this.Name = "ucInputTextProperties";
            this.Size = new System.Drawing.Size(383, 331);
            this.Load += new System.EventHandler(this.ucInputTextProperties_Load);
            this.xtraScrollableControlText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageBasic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlName)).EndInit();
            this.groupControlName.ResumeLayout(false);
            this.groupControlName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlBasic)).EndInit();
            this.groupControlBasic.ResumeLayout(false);
            this.groupControlBasic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinResponseLen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowBlank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkElementHidden.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkElementDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTabStop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotStore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeader.Properties)).EndInit();
            this.xtraTabPageInput.ResumeLayout(false);
            this.xtraTabPageValidation.ResumeLayout(false);
            this.xtraTabPageData.ResumeLayout(false);
            this.xtraTabPageBarcodes.ResumeLayout(false);
            this.xtraTabPageAppearance.ResumeLayout(false);
            this.xtraScrollableControlAppearance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlShape)).EndInit();
            this.groupControlShape.ResumeLayout(false);
            this.groupControlShape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOSDefaultStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShape.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCornerRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBorderColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRectangleBorderTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRectangleBorderLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRectangleBorderRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRectangleBorderBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlColors)).EndInit();
            this.groupControlColors.ResumeLayout(false);
            this.groupControlColors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorForegroundColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorDisabledForegroundColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorDisabledBackgroundColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlImages)).EndInit();
            this.groupControlImages.ResumeLayout(false);
            this.groupControlImages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLeftImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLeftImageWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLeftImageHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRightImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRightImageWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRightImageHeight.Properties)).EndInit();
            this.xtraTabPagePosition.ResumeLayout(false);
            this.xtraTabPageFont.ResumeLayout(false);
            this.xtraTabPageAction.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.Utils.ToolTipController tooltipCtrl;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlText;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBasic;
        private DevExpress.XtraEditors.GroupControl groupControlName;
        private DevExpress.XtraEditors.SimpleButton btnChangePromptName;
        private DevExpress.XtraEditors.LabelControl labelControlName;
        private DevExpress.XtraEditors.TextEdit tbElementName;
        private DevExpress.XtraEditors.GroupControl groupControlBasic;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinResponseLen;
        private PropertyScriptToolTipButton fnResponseLen;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit chkAllowBlank;
        private PropertyScriptToolTipButton fnAllowBlank;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit chkElementHidden;
        private PropertyScriptToolTipButton fnElementHidden;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit chkElementDisabled;
        private PropertyScriptToolTipButton fnElementDisabled;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit chkTabStop;
        private PropertyScriptToolTipButton fnTabStop;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.CheckEdit chkDoNotStore;
        private PropertyScriptToolTipButton fnDoNotStore;
        private DevExpress.XtraEditors.LabelControl lbFieldHeader;
        private DevExpress.XtraEditors.ComboBoxEdit cbFieldHeader;
        private DevExpress.XtraEditors.TextEdit tbFieldHeader;
        private DevExpress.XtraEditors.SimpleButton btnRefreshFields;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageInput;
        private ValsaRio.ucPromptLayout.InputText.ucInputTextInput ucInputTextInput;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageValidation;
        private ValsaRio.ucPromptLayout.InputText.ucInputTextValidation ucInputTextValidation;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageData;
        private ValsaRio.ucPromptLayout.InputText.ucInputTextData ucInputTextData;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBarcodes;
        private ValsaRio.ucPromptLayout.ucElementCustomSymbology ucElementCustomSymbology;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAppearance;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlAppearance;
        private DevExpress.XtraEditors.GroupControl groupControlShape;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit chkOSDefaultStyle;
        private PropertyScriptToolTipButton fnOSDefaultStyle;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbShape;
        private PropertyScriptToolTipButton fnShape;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SpinEdit spinCornerRadius;
        private PropertyScriptToolTipButton fnCornerRadius;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.SpinEdit spinBorderWidth;
        private PropertyScriptToolTipButton fnBorderWidth;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private ZColorPickEdit colorBorderColor;
        private PropertyScriptToolTipButton fnBorderColor;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.CheckEdit chkRectangleBorderTop;
        private PropertyScriptToolTipButton fnRectangleBorderTop;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.CheckEdit chkRectangleBorderLeft;
        private PropertyScriptToolTipButton fnRectangleBorderLeft;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.CheckEdit chkRectangleBorderRight;
        private PropertyScriptToolTipButton fnRectangleBorderRight;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.CheckEdit chkRectangleBorderBottom;
        private PropertyScriptToolTipButton fnRectangleBorderBottom;
        private DevExpress.XtraEditors.GroupControl groupControlColors;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private ZColorPickEdit colorForegroundColor;
        private PropertyScriptToolTipButton fnForegroundColor;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private ZColorPickEdit colorBackgroundColor;
        private PropertyScriptToolTipButton fnBackgroundColor;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private ZColorPickEdit colorDisabledForegroundColor;
        private PropertyScriptToolTipButton fnDisabledForegroundColor;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private ZColorPickEdit colorDisabledBackgroundColor;
        private PropertyScriptToolTipButton fnDisabledBackgroundColor;
        private DevExpress.XtraEditors.GroupControl groupControlImages;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.ButtonEdit tbLeftImage;
        private PropertyScriptToolTipButton fnLeftImage;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.SpinEdit spinLeftImageWidth;
        private PropertyScriptToolTipButton fnLeftImageWidth;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.SpinEdit spinLeftImageHeight;
        private PropertyScriptToolTipButton fnLeftImageHeight;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.ButtonEdit tbRightImage;
        private PropertyScriptToolTipButton fnRightImage;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.SpinEdit spinRightImageWidth;
        private PropertyScriptToolTipButton fnRightImageWidth;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.SpinEdit spinRightImageHeight;
        private PropertyScriptToolTipButton fnRightImageHeight;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePosition;
        private ValsaRio.ucPromptLayout.ucElementPosition ucElementPosition;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageFont;
        private ValsaRio.ucPromptLayout.ucElementFont ucElementFont;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAction;
        private ValsaRio.ucPromptLayout.InputText.ucInputTextAction ucInputTextAction;
    }
}
