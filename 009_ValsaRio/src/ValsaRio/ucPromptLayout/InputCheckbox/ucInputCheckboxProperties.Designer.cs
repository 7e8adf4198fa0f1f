namespace ValsaRio.ucPromptLayout.InputCheckbox
{
    partial class ucInputCheckboxProperties
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlProperties;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlProperties;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBasic;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePosition;
        private DevExpress.Utils.ToolTipController tooltipCtrl;
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.SpinEdit spinResponseLength;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit chkDoNotStore;
        private PropertyScriptToolTipButton fnDisabled;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit chkDisabled;
        private PropertyScriptToolTipButton fnHidden;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit chkHidden;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btnChangePromptName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tbElementName;
        private ValsaRio.ucPromptLayout.ucElementPosition ucElementPosition;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbCheckboxType;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.TextEdit tbUnselectedValue;
        private PropertyScriptToolTipButton fnUnselectedValue;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit tbSelectedValue;
        private PropertyScriptToolTipButton fnSelectedValue;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageInput;
        private ucInputCheckboxInput ucInputCheckboxInput;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageFont;
        private ucElementFont ucElementFont;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAppearance;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAction;
        private ucInputCheckboxAction ucInputCheckboxAction;
        private ucInputCheckboxAppearanceCheckbox ucInputCheckboxAppearanceCheckbox;
        private ucInputCheckboxAppearanceSwitch ucInputCheckboxAppearanceSwitch;
        private ucInputCheckboxAppearancePushbutton ucInputCheckboxAppearancePushbutton;
        private DevExpress.XtraEditors.TextEdit tbPromptText;
        private PropertyScriptToolTipButton fnPromptText;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePushbutton;
        private ucInputCheckboxPushbutton ucInputCheckboxPushbutton;
        private DevExpress.XtraEditors.SimpleButton btnRefreshFields;
        private DevExpress.XtraEditors.TextEdit tbFieldHeader;
        private DevExpress.XtraEditors.ComboBoxEdit cbFieldHeader;
        private DevExpress.XtraEditors.LabelControl lbFieldHeader;
        private PropertyScriptToolTipButton fnTabstop;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.CheckEdit chkTabstop;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputCheckboxProperties));
            this.xtraScrollableControlProperties = new DevExpress.XtraEditors.XtraScrollableControl();
            this.xtraTabControlProperties = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageBasic = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.tbUnselectedValue = new DevExpress.XtraEditors.TextEdit();
            this.fnUnselectedValue = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.tbSelectedValue = new DevExpress.XtraEditors.TextEdit();
            this.fnSelectedValue = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.tbPromptText = new DevExpress.XtraEditors.TextEdit();
            this.fnPromptText = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.cbCheckboxType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.spinResponseLength = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.btnRefreshFields = new DevExpress.XtraEditors.SimpleButton();
            this.tbFieldHeader = new DevExpress.XtraEditors.TextEdit();
            this.cbFieldHeader = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbFieldHeader = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.chkDoNotStore = new DevExpress.XtraEditors.CheckEdit();
            this.fnDisabled = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.chkDisabled = new DevExpress.XtraEditors.CheckEdit();
            this.fnHidden = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.chkHidden = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnChangePromptName = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbElementName = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPagePosition = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementPosition = new ValsaRio.ucPromptLayout.ucElementPosition();
            this.xtraTabPageInput = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputCheckboxInput = new ValsaRio.ucPromptLayout.InputCheckbox.ucInputCheckboxInput();
            this.xtraTabPageFont = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementFont = new ValsaRio.ucPromptLayout.ucElementFont();
            this.xtraTabPagePushbutton = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputCheckboxPushbutton = new ValsaRio.ucPromptLayout.InputCheckbox.ucInputCheckboxPushbutton();
            this.xtraTabPageAppearance = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputCheckboxAppearanceSwitch = new ValsaRio.ucPromptLayout.InputCheckbox.ucInputCheckboxAppearanceSwitch();
            this.ucInputCheckboxAppearancePushbutton = new ValsaRio.ucPromptLayout.InputCheckbox.ucInputCheckboxAppearancePushbutton();
            this.ucInputCheckboxAppearanceCheckbox = new ValsaRio.ucPromptLayout.InputCheckbox.ucInputCheckboxAppearanceCheckbox();
            this.xtraTabPageAction = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputCheckboxAction = new ValsaRio.ucPromptLayout.InputCheckbox.ucInputCheckboxAction();
            this.fnTabstop = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.chkTabstop = new DevExpress.XtraEditors.CheckEdit();
            this.xtraScrollableControlProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlProperties)).BeginInit();
            this.xtraTabControlProperties.SuspendLayout();
            this.xtraTabPageBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbUnselectedValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSelectedValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPromptText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheckboxType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinResponseLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotStore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).BeginInit();
            this.xtraTabPagePosition.SuspendLayout();
            this.xtraTabPageInput.SuspendLayout();
            this.xtraTabPageFont.SuspendLayout();
            this.xtraTabPagePushbutton.SuspendLayout();
            this.xtraTabPageAppearance.SuspendLayout();
            this.xtraTabPageAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTabstop.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraScrollableControlProperties
            // 
            this.xtraScrollableControlProperties.Controls.Add(this.xtraTabControlProperties);
            this.xtraScrollableControlProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControlProperties.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControlProperties.Name = "xtraScrollableControlProperties";
            this.xtraScrollableControlProperties.Size = new System.Drawing.Size(544, 458);
            this.xtraScrollableControlProperties.TabIndex = 0;
            // 
            // xtraTabControlProperties
            // 
            this.xtraTabControlProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControlProperties.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControlProperties.Name = "xtraTabControlProperties";
            this.xtraTabControlProperties.SelectedTabPage = this.xtraTabPageBasic;
            this.xtraTabControlProperties.Size = new System.Drawing.Size(544, 458);
            this.xtraTabControlProperties.TabIndex = 0;
            this.xtraTabControlProperties.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageBasic,
            this.xtraTabPagePosition,
            this.xtraTabPageInput,
            this.xtraTabPageFont,
            this.xtraTabPagePushbutton,
            this.xtraTabPageAppearance,
            this.xtraTabPageAction});
            // 
            // xtraTabPageBasic
            // 
            this.xtraTabPageBasic.Controls.Add(this.groupControl4);
            this.xtraTabPageBasic.Controls.Add(this.groupControl3);
            this.xtraTabPageBasic.Controls.Add(this.groupControl2);
            this.xtraTabPageBasic.Controls.Add(this.groupControl1);
            this.xtraTabPageBasic.Name = "xtraTabPageBasic";
            this.xtraTabPageBasic.Size = new System.Drawing.Size(538, 430);
            this.xtraTabPageBasic.Text = "Basic";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.tbUnselectedValue);
            this.groupControl4.Controls.Add(this.fnUnselectedValue);
            this.groupControl4.Controls.Add(this.labelControl6);
            this.groupControl4.Controls.Add(this.tbSelectedValue);
            this.groupControl4.Controls.Add(this.fnSelectedValue);
            this.groupControl4.Controls.Add(this.labelControl3);
            this.groupControl4.Location = new System.Drawing.Point(2, 184);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(368, 86);
            this.groupControl4.TabIndex = 13;
            this.groupControl4.Text = "Values";
            // 
            // tbUnselectedValue
            // 
            this.tbUnselectedValue.Location = new System.Drawing.Point(133, 53);
            this.tbUnselectedValue.Name = "tbUnselectedValue";
            this.tbUnselectedValue.Size = new System.Drawing.Size(168, 20);
            this.tbUnselectedValue.TabIndex = 25;
            this.tbUnselectedValue.EditValueChanged += new System.EventHandler(this.tbUnselectedValue_EditValueChanged);
            // 
            // fnUnselectedValue
            // 
            this.fnUnselectedValue.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnUnselectedValue.ImageIndex = 0;
            this.fnUnselectedValue.ImageList = this.ilFunction;
            this.fnUnselectedValue.Location = new System.Drawing.Point(341, 53);
            this.fnUnselectedValue.Name = "fnUnselectedValue";
            this.fnUnselectedValue.Size = new System.Drawing.Size(22, 20);
            this.fnUnselectedValue.TabIndex = 24;
            this.fnUnselectedValue.TabStop = false;
            this.fnUnselectedValue.ToolTipController = this.tooltipCtrl;
            this.fnUnselectedValue.Click += new System.EventHandler(this.fnUnselectedValue_Click);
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
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(15, 56);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(86, 13);
            this.labelControl6.TabIndex = 23;
            this.labelControl6.Text = "Unselected Value:";
            // 
            // tbSelectedValue
            // 
            this.tbSelectedValue.Location = new System.Drawing.Point(133, 27);
            this.tbSelectedValue.Name = "tbSelectedValue";
            this.tbSelectedValue.Size = new System.Drawing.Size(168, 20);
            this.tbSelectedValue.TabIndex = 22;
            this.tbSelectedValue.EditValueChanged += new System.EventHandler(this.tbSelectedValue_EditValueChanged);
            // 
            // fnSelectedValue
            // 
            this.fnSelectedValue.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnSelectedValue.ImageIndex = 0;
            this.fnSelectedValue.ImageList = this.ilFunction;
            this.fnSelectedValue.Location = new System.Drawing.Point(341, 27);
            this.fnSelectedValue.Name = "fnSelectedValue";
            this.fnSelectedValue.Size = new System.Drawing.Size(22, 20);
            this.fnSelectedValue.TabIndex = 21;
            this.fnSelectedValue.TabStop = false;
            this.fnSelectedValue.ToolTipController = this.tooltipCtrl;
            this.fnSelectedValue.Click += new System.EventHandler(this.fnSelectedValue_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(15, 30);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(74, 13);
            this.labelControl3.TabIndex = 20;
            this.labelControl3.Text = "Selected Value:";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.tbPromptText);
            this.groupControl3.Controls.Add(this.fnPromptText);
            this.groupControl3.Controls.Add(this.labelControl8);
            this.groupControl3.Controls.Add(this.cbCheckboxType);
            this.groupControl3.Controls.Add(this.labelControl11);
            this.groupControl3.Controls.Add(this.spinResponseLength);
            this.groupControl3.Controls.Add(this.labelControl2);
            this.groupControl3.Location = new System.Drawing.Point(2, 65);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(369, 113);
            this.groupControl3.TabIndex = 12;
            this.groupControl3.Text = "Checkbox Properties";
            // 
            // tbPromptText
            // 
            this.tbPromptText.Location = new System.Drawing.Point(133, 82);
            this.tbPromptText.Name = "tbPromptText";
            this.tbPromptText.Size = new System.Drawing.Size(168, 20);
            this.tbPromptText.TabIndex = 37;
            this.tbPromptText.EditValueChanged += new System.EventHandler(this.tbPromptText_EditValueChanged);
            // 
            // fnPromptText
            // 
            this.fnPromptText.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnPromptText.ImageIndex = 0;
            this.fnPromptText.ImageList = this.ilFunction;
            this.fnPromptText.Location = new System.Drawing.Point(341, 82);
            this.fnPromptText.Name = "fnPromptText";
            this.fnPromptText.Size = new System.Drawing.Size(22, 20);
            this.fnPromptText.TabIndex = 36;
            this.fnPromptText.TabStop = false;
            this.fnPromptText.ToolTipController = this.tooltipCtrl;
            this.fnPromptText.Click += new System.EventHandler(this.fnPromptText_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(15, 85);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(63, 13);
            this.labelControl8.TabIndex = 35;
            this.labelControl8.Text = "Prompt Text:";
            // 
            // cbCheckboxType
            // 
            this.cbCheckboxType.Location = new System.Drawing.Point(133, 56);
            this.cbCheckboxType.Name = "cbCheckboxType";
            this.cbCheckboxType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbCheckboxType.Properties.Sorted = true;
            this.cbCheckboxType.Size = new System.Drawing.Size(168, 20);
            this.cbCheckboxType.TabIndex = 34;
            this.cbCheckboxType.SelectedIndexChanged += new System.EventHandler(this.cbCheckboxType_SelectedIndexChanged);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(16, 59);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(78, 13);
            this.labelControl11.TabIndex = 33;
            this.labelControl11.Text = "Checkbox Type:";
            // 
            // spinResponseLength
            // 
            this.spinResponseLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinResponseLength.Location = new System.Drawing.Point(133, 30);
            this.spinResponseLength.Name = "spinResponseLength";
            this.spinResponseLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinResponseLength.Properties.IsFloatValue = false;
            this.spinResponseLength.Properties.Mask.EditMask = "N00";
            this.spinResponseLength.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinResponseLength.Size = new System.Drawing.Size(54, 20);
            this.spinResponseLength.TabIndex = 26;
            this.spinResponseLength.EditValueChanged += new System.EventHandler(this.spinResponseLength_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(16, 33);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(87, 13);
            this.labelControl2.TabIndex = 24;
            this.labelControl2.Text = "Response Length:";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.fnTabstop);
            this.groupControl2.Controls.Add(this.labelControl20);
            this.groupControl2.Controls.Add(this.chkTabstop);
            this.groupControl2.Controls.Add(this.btnRefreshFields);
            this.groupControl2.Controls.Add(this.tbFieldHeader);
            this.groupControl2.Controls.Add(this.cbFieldHeader);
            this.groupControl2.Controls.Add(this.lbFieldHeader);
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Controls.Add(this.chkDoNotStore);
            this.groupControl2.Controls.Add(this.fnDisabled);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.chkDisabled);
            this.groupControl2.Controls.Add(this.fnHidden);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.chkHidden);
            this.groupControl2.Location = new System.Drawing.Point(2, 276);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(369, 151);
            this.groupControl2.TabIndex = 11;
            this.groupControl2.Text = "Button Properties";
            // 
            // btnRefreshFields
            // 
            this.btnRefreshFields.Image = global::ValsaRio.Properties.Resources.Refresh_16;
            this.btnRefreshFields.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRefreshFields.Location = new System.Drawing.Point(307, 123);
            this.btnRefreshFields.Name = "btnRefreshFields";
            this.btnRefreshFields.Size = new System.Drawing.Size(20, 20);
            this.btnRefreshFields.TabIndex = 42;
            this.btnRefreshFields.Click += new System.EventHandler(this.btnRefreshFields_Click);
            // 
            // tbFieldHeader
            // 
            this.tbFieldHeader.Location = new System.Drawing.Point(133, 123);
            this.tbFieldHeader.Name = "tbFieldHeader";
            this.tbFieldHeader.Size = new System.Drawing.Size(168, 20);
            this.tbFieldHeader.TabIndex = 41;
            this.tbFieldHeader.EditValueChanged += new System.EventHandler(this.tbFieldHeader_EditValueChanged);
            // 
            // cbFieldHeader
            // 
            this.cbFieldHeader.Location = new System.Drawing.Point(133, 123);
            this.cbFieldHeader.Name = "cbFieldHeader";
            this.cbFieldHeader.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFieldHeader.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbFieldHeader.Size = new System.Drawing.Size(168, 20);
            this.cbFieldHeader.TabIndex = 40;
            this.cbFieldHeader.EditValueChanged += new System.EventHandler(this.cbFieldHeader_EditValueChanged);
            // 
            // lbFieldHeader
            // 
            this.lbFieldHeader.Location = new System.Drawing.Point(16, 126);
            this.lbFieldHeader.Name = "lbFieldHeader";
            this.lbFieldHeader.Size = new System.Drawing.Size(75, 13);
            this.lbFieldHeader.TabIndex = 39;
            this.lbFieldHeader.Text = "Database Field:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(16, 101);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(64, 13);
            this.labelControl7.TabIndex = 33;
            this.labelControl7.Text = "Do not store:";
            // 
            // chkDoNotStore
            // 
            this.chkDoNotStore.Location = new System.Drawing.Point(131, 98);
            this.chkDoNotStore.Name = "chkDoNotStore";
            this.chkDoNotStore.Properties.Caption = "";
            this.chkDoNotStore.Size = new System.Drawing.Size(20, 15);
            this.chkDoNotStore.TabIndex = 32;
            this.chkDoNotStore.CheckedChanged += new System.EventHandler(this.chkDoNotStore_CheckedChanged);
            // 
            // fnDisabled
            // 
            this.fnDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDisabled.ImageIndex = 0;
            this.fnDisabled.ImageList = this.ilFunction;
            this.fnDisabled.Location = new System.Drawing.Point(342, 51);
            this.fnDisabled.Name = "fnDisabled";
            this.fnDisabled.Size = new System.Drawing.Size(22, 20);
            this.fnDisabled.TabIndex = 27;
            this.fnDisabled.TabStop = false;
            this.fnDisabled.Click += new System.EventHandler(this.fnDisabled_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(16, 52);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(44, 13);
            this.labelControl5.TabIndex = 26;
            this.labelControl5.Text = "Disabled:";
            // 
            // chkDisabled
            // 
            this.chkDisabled.Location = new System.Drawing.Point(131, 49);
            this.chkDisabled.Name = "chkDisabled";
            this.chkDisabled.Properties.Caption = "";
            this.chkDisabled.Size = new System.Drawing.Size(20, 15);
            this.chkDisabled.TabIndex = 25;
            this.chkDisabled.CheckedChanged += new System.EventHandler(this.chkDisabled_CheckedChanged);
            // 
            // fnHidden
            // 
            this.fnHidden.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnHidden.ImageIndex = 0;
            this.fnHidden.ImageList = this.ilFunction;
            this.fnHidden.Location = new System.Drawing.Point(342, 26);
            this.fnHidden.Name = "fnHidden";
            this.fnHidden.Size = new System.Drawing.Size(22, 20);
            this.fnHidden.TabIndex = 24;
            this.fnHidden.TabStop = false;
            this.fnHidden.Click += new System.EventHandler(this.fnHidden_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(16, 27);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(37, 13);
            this.labelControl4.TabIndex = 23;
            this.labelControl4.Text = "Hidden:";
            // 
            // chkHidden
            // 
            this.chkHidden.Location = new System.Drawing.Point(131, 24);
            this.chkHidden.Name = "chkHidden";
            this.chkHidden.Properties.Caption = "";
            this.chkHidden.Size = new System.Drawing.Size(20, 15);
            this.chkHidden.TabIndex = 22;
            this.chkHidden.CheckedChanged += new System.EventHandler(this.chkHidden_CheckedChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnChangePromptName);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.tbElementName);
            this.groupControl1.Location = new System.Drawing.Point(2, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(369, 56);
            this.groupControl1.TabIndex = 10;
            this.groupControl1.Text = "Name";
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
            this.btnChangePromptName.ToolTip = "Click to rename the prompt";
            this.btnChangePromptName.Click += new System.EventHandler(this.btnChangePromptName_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 31);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Element Name:";
            // 
            // tbElementName
            // 
            this.tbElementName.Location = new System.Drawing.Point(102, 28);
            this.tbElementName.Name = "tbElementName";
            this.tbElementName.Properties.MaxLength = 100;
            this.tbElementName.Properties.ReadOnly = true;
            this.tbElementName.Size = new System.Drawing.Size(234, 20);
            this.tbElementName.TabIndex = 0;
            // 
            // xtraTabPagePosition
            // 
            this.xtraTabPagePosition.Controls.Add(this.ucElementPosition);
            this.xtraTabPagePosition.Name = "xtraTabPagePosition";
            this.xtraTabPagePosition.Size = new System.Drawing.Size(538, 430);
            this.xtraTabPagePosition.Text = "Position";
            // 
            // ucElementPosition
            // 
            this.ucElementPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementPosition.Location = new System.Drawing.Point(0, 0);
            this.ucElementPosition.Name = "ucElementPosition";
            this.ucElementPosition.Size = new System.Drawing.Size(538, 430);
            this.ucElementPosition.TabIndex = 0;
            // 
            // xtraTabPageInput
            // 
            this.xtraTabPageInput.Controls.Add(this.ucInputCheckboxInput);
            this.xtraTabPageInput.Name = "xtraTabPageInput";
            this.xtraTabPageInput.Size = new System.Drawing.Size(538, 430);
            this.xtraTabPageInput.Text = "Input";
            // 
            // ucInputCheckboxInput
            // 
            this.ucInputCheckboxInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputCheckboxInput.Location = new System.Drawing.Point(0, 0);
            this.ucInputCheckboxInput.Name = "ucInputCheckboxInput";
            this.ucInputCheckboxInput.Size = new System.Drawing.Size(538, 430);
            this.ucInputCheckboxInput.TabIndex = 0;
            // 
            // xtraTabPageFont
            // 
            this.xtraTabPageFont.Controls.Add(this.ucElementFont);
            this.xtraTabPageFont.Name = "xtraTabPageFont";
            this.xtraTabPageFont.Size = new System.Drawing.Size(538, 430);
            this.xtraTabPageFont.Text = "Font";
            // 
            // ucElementFont
            // 
            this.ucElementFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementFont.Location = new System.Drawing.Point(0, 0);
            this.ucElementFont.Name = "ucElementFont";
            this.ucElementFont.Size = new System.Drawing.Size(538, 430);
            this.ucElementFont.TabIndex = 0;
            // 
            // xtraTabPagePushbutton
            // 
            this.xtraTabPagePushbutton.Controls.Add(this.ucInputCheckboxPushbutton);
            this.xtraTabPagePushbutton.Name = "xtraTabPagePushbutton";
            this.xtraTabPagePushbutton.Size = new System.Drawing.Size(538, 430);
            this.xtraTabPagePushbutton.Text = "Pushbutton";
            // 
            // ucInputCheckboxPushbutton
            // 
            this.ucInputCheckboxPushbutton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputCheckboxPushbutton.Location = new System.Drawing.Point(0, 0);
            this.ucInputCheckboxPushbutton.Name = "ucInputCheckboxPushbutton";
            this.ucInputCheckboxPushbutton.Size = new System.Drawing.Size(538, 430);
            this.ucInputCheckboxPushbutton.TabIndex = 0;
            // 
            // xtraTabPageAppearance
            // 
            this.xtraTabPageAppearance.Controls.Add(this.ucInputCheckboxAppearanceSwitch);
            this.xtraTabPageAppearance.Controls.Add(this.ucInputCheckboxAppearancePushbutton);
            this.xtraTabPageAppearance.Controls.Add(this.ucInputCheckboxAppearanceCheckbox);
            this.xtraTabPageAppearance.Name = "xtraTabPageAppearance";
            this.xtraTabPageAppearance.Size = new System.Drawing.Size(538, 430);
            this.xtraTabPageAppearance.Text = "Appearance";
            // 
            // ucInputCheckboxAppearanceSwitch
            // 
            this.ucInputCheckboxAppearanceSwitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputCheckboxAppearanceSwitch.Location = new System.Drawing.Point(0, 0);
            this.ucInputCheckboxAppearanceSwitch.Name = "ucInputCheckboxAppearanceSwitch";
            this.ucInputCheckboxAppearanceSwitch.Size = new System.Drawing.Size(538, 430);
            this.ucInputCheckboxAppearanceSwitch.TabIndex = 2;
            // 
            // ucInputCheckboxAppearancePushbutton
            // 
            this.ucInputCheckboxAppearancePushbutton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputCheckboxAppearancePushbutton.Location = new System.Drawing.Point(0, 0);
            this.ucInputCheckboxAppearancePushbutton.Name = "ucInputCheckboxAppearancePushbutton";
            this.ucInputCheckboxAppearancePushbutton.Size = new System.Drawing.Size(538, 430);
            this.ucInputCheckboxAppearancePushbutton.TabIndex = 1;
            // 
            // ucInputCheckboxAppearanceCheckbox
            // 
            this.ucInputCheckboxAppearanceCheckbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputCheckboxAppearanceCheckbox.Location = new System.Drawing.Point(0, 0);
            this.ucInputCheckboxAppearanceCheckbox.Name = "ucInputCheckboxAppearanceCheckbox";
            this.ucInputCheckboxAppearanceCheckbox.Size = new System.Drawing.Size(538, 430);
            this.ucInputCheckboxAppearanceCheckbox.TabIndex = 0;
            // 
            // xtraTabPageAction
            // 
            this.xtraTabPageAction.Controls.Add(this.ucInputCheckboxAction);
            this.xtraTabPageAction.Name = "xtraTabPageAction";
            this.xtraTabPageAction.Size = new System.Drawing.Size(538, 430);
            this.xtraTabPageAction.Text = "Action";
            // 
            // ucInputCheckboxAction
            // 
            this.ucInputCheckboxAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputCheckboxAction.Location = new System.Drawing.Point(0, 0);
            this.ucInputCheckboxAction.Name = "ucInputCheckboxAction";
            this.ucInputCheckboxAction.Size = new System.Drawing.Size(538, 430);
            this.ucInputCheckboxAction.TabIndex = 0;
            // 
            // fnTabstop
            // 
            this.fnTabstop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTabstop.ImageIndex = 0;
            this.fnTabstop.ImageList = this.ilFunction;
            this.fnTabstop.Location = new System.Drawing.Point(342, 72);
            this.fnTabstop.Name = "fnTabstop";
            this.fnTabstop.Size = new System.Drawing.Size(22, 20);
            this.fnTabstop.TabIndex = 45;
            this.fnTabstop.TabStop = false;
            this.fnTabstop.Click += new System.EventHandler(this.fnTabstop_Click);
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(15, 76);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(43, 13);
            this.labelControl20.TabIndex = 44;
            this.labelControl20.Text = "Tabstop:";
            // 
            // chkTabstop
            // 
            this.chkTabstop.Location = new System.Drawing.Point(131, 74);
            this.chkTabstop.Name = "chkTabstop";
            this.chkTabstop.Properties.Caption = "";
            this.chkTabstop.Size = new System.Drawing.Size(20, 15);
            this.chkTabstop.TabIndex = 43;
            this.chkTabstop.CheckedChanged += new System.EventHandler(this.chkTabstop_CheckedChanged);
            // 
            // ucInputCheckboxProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControlProperties);
            this.Name = "ucInputCheckboxProperties";
            this.Size = new System.Drawing.Size(544, 458);
            this.Load += new System.EventHandler(this.ucInputCheckboxProperties_Load);
            this.xtraScrollableControlProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlProperties)).EndInit();
            this.xtraTabControlProperties.ResumeLayout(false);
            this.xtraTabPageBasic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbUnselectedValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSelectedValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPromptText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheckboxType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinResponseLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotStore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).EndInit();
            this.xtraTabPagePosition.ResumeLayout(false);
            this.xtraTabPageInput.ResumeLayout(false);
            this.xtraTabPageFont.ResumeLayout(false);
            this.xtraTabPagePushbutton.ResumeLayout(false);
            this.xtraTabPageAppearance.ResumeLayout(false);
            this.xtraTabPageAction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkTabstop.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
