namespace ValsaRio.ucPromptLayout.StaticStatus
{
    partial class ucStaticStatusProperties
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucStaticStatusProperties));
            this.xtraScrollableControlShape = new DevExpress.XtraEditors.XtraScrollableControl();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageBasic = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.fnTextAlignment = new PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
            this.cbTextAlignment = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.ilAlignment = new System.Windows.Forms.ImageList(this.components);
            this.lbTextAlignment = new DevExpress.XtraEditors.LabelControl();
            this.lbCornerRadius = new DevExpress.XtraEditors.LabelControl();
            this.spinCornerRadius = new DevExpress.XtraEditors.SpinEdit();
            this.btnDefaultStyle = new DevExpress.XtraEditors.SimpleButton();
            this.fnMinValue = new PropertyScriptToolTipButton();
            this.lbMinValue = new DevExpress.XtraEditors.LabelControl();
            this.spinMinValue = new DevExpress.XtraEditors.SpinEdit();
            this.fnMaxValue = new PropertyScriptToolTipButton();
            this.lbMaxValue = new DevExpress.XtraEditors.LabelControl();
            this.spinMaxValue = new DevExpress.XtraEditors.SpinEdit();
            this.fnCustom = new PropertyScriptToolTipButton();
            this.tbCustom = new DevExpress.XtraEditors.TextEdit();
            this.lbCustom = new DevExpress.XtraEditors.LabelControl();
            this.lbSmooth = new DevExpress.XtraEditors.LabelControl();
            this.chkSmooth = new DevExpress.XtraEditors.CheckEdit();
            this.lbVertical = new DevExpress.XtraEditors.LabelControl();
            this.chkVertical = new DevExpress.XtraEditors.CheckEdit();
            this.lbShowACPower = new DevExpress.XtraEditors.LabelControl();
            this.chkShowACPower = new DevExpress.XtraEditors.CheckEdit();
            this.fnCriticalLevel = new PropertyScriptToolTipButton();
            this.fnWarningLevel = new PropertyScriptToolTipButton();
            this.lbCriticalLevel = new DevExpress.XtraEditors.LabelControl();
            this.lbWarningLevel = new DevExpress.XtraEditors.LabelControl();
            this.spinCriticalLevel = new DevExpress.XtraEditors.SpinEdit();
            this.spinWarningLevel = new DevExpress.XtraEditors.SpinEdit();
            this.lbDisplayFormat = new DevExpress.XtraEditors.LabelControl();
            this.cbDisplayFormat = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.cbIndicatorType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.fnHidden = new PropertyScriptToolTipButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.chkHidden = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnChangePromptName = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbElementName = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPagePosition = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementPosition = new ucElementPosition();
            this.xtraTabPageFont = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementFont = new ucElementFont();
            this.xtraTabPageAppearance = new DevExpress.XtraTab.XtraTabPage();
            this.ucStaticStatusAppearance = new ucStaticStatusAppearance();
            this.xtraTabPageAction = new DevExpress.XtraTab.XtraTabPage();
            this.ucStaticStatusAction = new ucStaticStatusAction();
            this.xtraScrollableControlShape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbTextAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCornerRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMinValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMaxValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCustom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSmooth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVertical.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowACPower.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCriticalLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinWarningLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDisplayFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIndicatorType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).BeginInit();
            this.xtraTabPagePosition.SuspendLayout();
            this.xtraTabPageFont.SuspendLayout();
            this.xtraTabPageAppearance.SuspendLayout();
            this.xtraTabPageAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraScrollableControlShape
            // 
            this.xtraScrollableControlShape.Controls.Add(this.xtraTabControl);
            this.xtraScrollableControlShape.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControlShape.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControlShape.Name = "xtraScrollableControlShape";
            this.xtraScrollableControlShape.Size = new System.Drawing.Size(383, 369);
            this.xtraScrollableControlShape.TabIndex = 0;
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageBasic;
            this.xtraTabControl.Size = new System.Drawing.Size(383, 369);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageBasic,
            this.xtraTabPagePosition,
            this.xtraTabPageFont,
            this.xtraTabPageAppearance,
            this.xtraTabPageAction});
            // 
            // xtraTabPageBasic
            // 
            this.xtraTabPageBasic.Controls.Add(this.groupControl2);
            this.xtraTabPageBasic.Controls.Add(this.groupControl1);
            this.xtraTabPageBasic.Name = "xtraTabPageBasic";
            this.xtraTabPageBasic.Size = new System.Drawing.Size(377, 341);
            this.xtraTabPageBasic.Text = "Basic";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.fnTextAlignment);
            this.groupControl2.Controls.Add(this.cbTextAlignment);
            this.groupControl2.Controls.Add(this.lbTextAlignment);
            this.groupControl2.Controls.Add(this.lbCornerRadius);
            this.groupControl2.Controls.Add(this.spinCornerRadius);
            this.groupControl2.Controls.Add(this.btnDefaultStyle);
            this.groupControl2.Controls.Add(this.fnMinValue);
            this.groupControl2.Controls.Add(this.lbMinValue);
            this.groupControl2.Controls.Add(this.spinMinValue);
            this.groupControl2.Controls.Add(this.fnMaxValue);
            this.groupControl2.Controls.Add(this.lbMaxValue);
            this.groupControl2.Controls.Add(this.spinMaxValue);
            this.groupControl2.Controls.Add(this.fnCustom);
            this.groupControl2.Controls.Add(this.tbCustom);
            this.groupControl2.Controls.Add(this.lbCustom);
            this.groupControl2.Controls.Add(this.lbSmooth);
            this.groupControl2.Controls.Add(this.chkSmooth);
            this.groupControl2.Controls.Add(this.lbVertical);
            this.groupControl2.Controls.Add(this.chkVertical);
            this.groupControl2.Controls.Add(this.lbShowACPower);
            this.groupControl2.Controls.Add(this.chkShowACPower);
            this.groupControl2.Controls.Add(this.fnCriticalLevel);
            this.groupControl2.Controls.Add(this.fnWarningLevel);
            this.groupControl2.Controls.Add(this.lbCriticalLevel);
            this.groupControl2.Controls.Add(this.lbWarningLevel);
            this.groupControl2.Controls.Add(this.spinCriticalLevel);
            this.groupControl2.Controls.Add(this.spinWarningLevel);
            this.groupControl2.Controls.Add(this.lbDisplayFormat);
            this.groupControl2.Controls.Add(this.cbDisplayFormat);
            this.groupControl2.Controls.Add(this.labelControl15);
            this.groupControl2.Controls.Add(this.cbIndicatorType);
            this.groupControl2.Controls.Add(this.fnHidden);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.chkHidden);
            this.groupControl2.Location = new System.Drawing.Point(3, 65);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(369, 259);
            this.groupControl2.TabIndex = 34;
            this.groupControl2.Text = "Status Properties";
            // 
            // fnTextAlignment
            // 
            this.fnTextAlignment.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTextAlignment.ImageIndex = 0;
            this.fnTextAlignment.ImageList = this.ilFunction;
            this.fnTextAlignment.Location = new System.Drawing.Point(342, 76);
            this.fnTextAlignment.Name = "fnTextAlignment";
            this.fnTextAlignment.Size = new System.Drawing.Size(22, 20);
            this.fnTextAlignment.TabIndex = 63;
            this.fnTextAlignment.TabStop = false;
            this.fnTextAlignment.ToolTipController = this.tooltipCtrl;
            this.fnTextAlignment.Click += new System.EventHandler(this.fnTextAlignment_Click);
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
            // cbTextAlignment
            // 
            this.cbTextAlignment.Location = new System.Drawing.Point(102, 76);
            this.cbTextAlignment.Name = "cbTextAlignment";
            this.cbTextAlignment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTextAlignment.Properties.SmallImages = this.ilAlignment;
            this.cbTextAlignment.Size = new System.Drawing.Size(234, 20);
            this.cbTextAlignment.TabIndex = 62;
            this.cbTextAlignment.SelectedValueChanged += new System.EventHandler(this.cbTextAlignment_SelectedValueChanged);
            // 
            // ilAlignment
            // 
            this.ilAlignment.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAlignment.ImageStream")));
            this.ilAlignment.TransparentColor = System.Drawing.Color.Transparent;
            this.ilAlignment.Images.SetKeyName(0, "TextAlignment_UpperLeft.png");
            this.ilAlignment.Images.SetKeyName(1, "TextAlignment_UpperCenter.png");
            this.ilAlignment.Images.SetKeyName(2, "TextAlignment_UpperRight.png");
            this.ilAlignment.Images.SetKeyName(3, "TextAlignment_MiddleLeft.png");
            this.ilAlignment.Images.SetKeyName(4, "TextAlignment_Center.png");
            this.ilAlignment.Images.SetKeyName(5, "TextAlignment_MiddleRight.png");
            this.ilAlignment.Images.SetKeyName(6, "TextAlignment_LowerLeft.png");
            this.ilAlignment.Images.SetKeyName(7, "TextAlignment_LowerCenter.png");
            this.ilAlignment.Images.SetKeyName(8, "TextAlignment_LowerRight.png");
            // 
            // lbTextAlignment
            // 
            this.lbTextAlignment.Location = new System.Drawing.Point(16, 79);
            this.lbTextAlignment.Name = "lbTextAlignment";
            this.lbTextAlignment.Size = new System.Drawing.Size(51, 13);
            this.lbTextAlignment.TabIndex = 61;
            this.lbTextAlignment.Text = "Alignment:";
            // 
            // lbCornerRadius
            // 
            this.lbCornerRadius.Location = new System.Drawing.Point(20, 235);
            this.lbCornerRadius.Name = "lbCornerRadius";
            this.lbCornerRadius.Size = new System.Drawing.Size(72, 13);
            this.lbCornerRadius.TabIndex = 60;
            this.lbCornerRadius.Text = "Corner Radius:";
            // 
            // spinCornerRadius
            // 
            this.spinCornerRadius.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinCornerRadius.Location = new System.Drawing.Point(106, 232);
            this.spinCornerRadius.Name = "spinCornerRadius";
            this.spinCornerRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinCornerRadius.Properties.IsFloatValue = false;
            this.spinCornerRadius.Properties.Mask.EditMask = "N00";
            this.spinCornerRadius.Properties.MaxLength = 3;
            this.spinCornerRadius.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinCornerRadius.Size = new System.Drawing.Size(46, 20);
            this.spinCornerRadius.TabIndex = 59;
            this.spinCornerRadius.EditValueChanged += new System.EventHandler(this.spinCornerRadius_EditValueChanged);
            // 
            // btnDefaultStyle
            // 
            this.btnDefaultStyle.Image = global::ValsaRio.Properties.Resources.BatteryWizard_16;
            this.btnDefaultStyle.Location = new System.Drawing.Point(241, 50);
            this.btnDefaultStyle.Name = "btnDefaultStyle";
            this.btnDefaultStyle.Size = new System.Drawing.Size(95, 20);
            this.btnDefaultStyle.TabIndex = 58;
            this.btnDefaultStyle.Text = "Default Style";
            this.btnDefaultStyle.Click += new System.EventHandler(this.btnDefaultStyle_Click);
            // 
            // fnMinValue
            // 
            this.fnMinValue.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnMinValue.ImageIndex = 0;
            this.fnMinValue.ImageList = this.ilFunction;
            this.fnMinValue.Location = new System.Drawing.Point(344, 155);
            this.fnMinValue.Name = "fnMinValue";
            this.fnMinValue.Size = new System.Drawing.Size(22, 20);
            this.fnMinValue.TabIndex = 57;
            this.fnMinValue.TabStop = false;
            this.fnMinValue.ToolTipController = this.tooltipCtrl;
            this.fnMinValue.Click += new System.EventHandler(this.fnMinValue_Click);
            // 
            // lbMinValue
            // 
            this.lbMinValue.Location = new System.Drawing.Point(18, 158);
            this.lbMinValue.Name = "lbMinValue";
            this.lbMinValue.Size = new System.Drawing.Size(73, 13);
            this.lbMinValue.TabIndex = 56;
            this.lbMinValue.Text = "Minimum Value:";
            // 
            // spinMinValue
            // 
            this.spinMinValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMinValue.Location = new System.Drawing.Point(104, 155);
            this.spinMinValue.Name = "spinMinValue";
            this.spinMinValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinMinValue.Properties.IsFloatValue = false;
            this.spinMinValue.Properties.Mask.EditMask = "N00";
            this.spinMinValue.Properties.MaxLength = 3;
            this.spinMinValue.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinMinValue.Size = new System.Drawing.Size(46, 20);
            this.spinMinValue.TabIndex = 55;
            this.spinMinValue.EditValueChanged += new System.EventHandler(this.spinMinValue_EditValueChanged);
            // 
            // fnMaxValue
            // 
            this.fnMaxValue.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnMaxValue.ImageIndex = 0;
            this.fnMaxValue.ImageList = this.ilFunction;
            this.fnMaxValue.Location = new System.Drawing.Point(344, 129);
            this.fnMaxValue.Name = "fnMaxValue";
            this.fnMaxValue.Size = new System.Drawing.Size(22, 20);
            this.fnMaxValue.TabIndex = 54;
            this.fnMaxValue.TabStop = false;
            this.fnMaxValue.ToolTipController = this.tooltipCtrl;
            this.fnMaxValue.Click += new System.EventHandler(this.fnMaxValue_Click);
            // 
            // lbMaxValue
            // 
            this.lbMaxValue.Location = new System.Drawing.Point(18, 132);
            this.lbMaxValue.Name = "lbMaxValue";
            this.lbMaxValue.Size = new System.Drawing.Size(77, 13);
            this.lbMaxValue.TabIndex = 53;
            this.lbMaxValue.Text = "Maximum Value:";
            // 
            // spinMaxValue
            // 
            this.spinMaxValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMaxValue.Location = new System.Drawing.Point(104, 129);
            this.spinMaxValue.Name = "spinMaxValue";
            this.spinMaxValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinMaxValue.Properties.IsFloatValue = false;
            this.spinMaxValue.Properties.Mask.EditMask = "N00";
            this.spinMaxValue.Properties.MaxLength = 3;
            this.spinMaxValue.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinMaxValue.Size = new System.Drawing.Size(46, 20);
            this.spinMaxValue.TabIndex = 52;
            this.spinMaxValue.EditValueChanged += new System.EventHandler(this.spinMaxValue_EditValueChanged);
            // 
            // fnCustom
            // 
            this.fnCustom.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnCustom.ImageIndex = 0;
            this.fnCustom.ImageList = this.ilFunction;
            this.fnCustom.Location = new System.Drawing.Point(344, 131);
            this.fnCustom.Name = "fnCustom";
            this.fnCustom.Size = new System.Drawing.Size(22, 20);
            this.fnCustom.TabIndex = 51;
            this.fnCustom.TabStop = false;
            this.fnCustom.ToolTipController = this.tooltipCtrl;
            this.fnCustom.Click += new System.EventHandler(this.fnCustom_Click);
            // 
            // tbCustom
            // 
            this.tbCustom.Location = new System.Drawing.Point(104, 129);
            this.tbCustom.Name = "tbCustom";
            this.tbCustom.Size = new System.Drawing.Size(109, 20);
            this.tbCustom.TabIndex = 50;
            this.tbCustom.EditValueChanged += new System.EventHandler(this.tbCustom_EditValueChanged);
            // 
            // lbCustom
            // 
            this.lbCustom.Location = new System.Drawing.Point(18, 132);
            this.lbCustom.Name = "lbCustom";
            this.lbCustom.Size = new System.Drawing.Size(40, 13);
            this.lbCustom.TabIndex = 49;
            this.lbCustom.Text = "Custom:";
            // 
            // lbSmooth
            // 
            this.lbSmooth.Location = new System.Drawing.Point(20, 210);
            this.lbSmooth.Name = "lbSmooth";
            this.lbSmooth.Size = new System.Drawing.Size(40, 13);
            this.lbSmooth.TabIndex = 48;
            this.lbSmooth.Text = "Smooth:";
            // 
            // chkSmooth
            // 
            this.chkSmooth.Location = new System.Drawing.Point(104, 207);
            this.chkSmooth.Name = "chkSmooth";
            this.chkSmooth.Properties.Caption = "";
            this.chkSmooth.Size = new System.Drawing.Size(20, 19);
            this.chkSmooth.TabIndex = 47;
            this.chkSmooth.CheckedChanged += new System.EventHandler(this.chkSmooth_CheckedChanged);
            // 
            // lbVertical
            // 
            this.lbVertical.Location = new System.Drawing.Point(20, 185);
            this.lbVertical.Name = "lbVertical";
            this.lbVertical.Size = new System.Drawing.Size(39, 13);
            this.lbVertical.TabIndex = 46;
            this.lbVertical.Text = "Vertical:";
            // 
            // chkVertical
            // 
            this.chkVertical.Location = new System.Drawing.Point(104, 182);
            this.chkVertical.Name = "chkVertical";
            this.chkVertical.Properties.Caption = "";
            this.chkVertical.Size = new System.Drawing.Size(20, 19);
            this.chkVertical.TabIndex = 45;
            this.chkVertical.CheckedChanged += new System.EventHandler(this.chkVertical_CheckedChanged);
            // 
            // lbShowACPower
            // 
            this.lbShowACPower.Location = new System.Drawing.Point(18, 184);
            this.lbShowACPower.Name = "lbShowACPower";
            this.lbShowACPower.Size = new System.Drawing.Size(80, 13);
            this.lbShowACPower.TabIndex = 44;
            this.lbShowACPower.Text = "Show AC Power:";
            // 
            // chkShowACPower
            // 
            this.chkShowACPower.Location = new System.Drawing.Point(102, 181);
            this.chkShowACPower.Name = "chkShowACPower";
            this.chkShowACPower.Properties.Caption = "";
            this.chkShowACPower.Size = new System.Drawing.Size(20, 19);
            this.chkShowACPower.TabIndex = 43;
            this.chkShowACPower.CheckedChanged += new System.EventHandler(this.chkShowACPower_CheckedChanged);
            // 
            // fnCriticalLevel
            // 
            this.fnCriticalLevel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnCriticalLevel.ImageIndex = 0;
            this.fnCriticalLevel.ImageList = this.ilFunction;
            this.fnCriticalLevel.Location = new System.Drawing.Point(344, 155);
            this.fnCriticalLevel.Name = "fnCriticalLevel";
            this.fnCriticalLevel.Size = new System.Drawing.Size(22, 20);
            this.fnCriticalLevel.TabIndex = 42;
            this.fnCriticalLevel.TabStop = false;
            this.fnCriticalLevel.ToolTipController = this.tooltipCtrl;
            this.fnCriticalLevel.Click += new System.EventHandler(this.fnCriticalLevel_Click);
            // 
            // fnWarningLevel
            // 
            this.fnWarningLevel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnWarningLevel.ImageIndex = 0;
            this.fnWarningLevel.ImageList = this.ilFunction;
            this.fnWarningLevel.Location = new System.Drawing.Point(344, 129);
            this.fnWarningLevel.Name = "fnWarningLevel";
            this.fnWarningLevel.Size = new System.Drawing.Size(22, 20);
            this.fnWarningLevel.TabIndex = 41;
            this.fnWarningLevel.TabStop = false;
            this.fnWarningLevel.ToolTipController = this.tooltipCtrl;
            this.fnWarningLevel.Click += new System.EventHandler(this.fnWarningLevel_Click);
            // 
            // lbCriticalLevel
            // 
            this.lbCriticalLevel.Location = new System.Drawing.Point(18, 158);
            this.lbCriticalLevel.Name = "lbCriticalLevel";
            this.lbCriticalLevel.Size = new System.Drawing.Size(64, 13);
            this.lbCriticalLevel.TabIndex = 40;
            this.lbCriticalLevel.Text = "Critical Level:";
            // 
            // lbWarningLevel
            // 
            this.lbWarningLevel.Location = new System.Drawing.Point(18, 132);
            this.lbWarningLevel.Name = "lbWarningLevel";
            this.lbWarningLevel.Size = new System.Drawing.Size(72, 13);
            this.lbWarningLevel.TabIndex = 39;
            this.lbWarningLevel.Text = "Warning Level:";
            // 
            // spinCriticalLevel
            // 
            this.spinCriticalLevel.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinCriticalLevel.Location = new System.Drawing.Point(104, 155);
            this.spinCriticalLevel.Name = "spinCriticalLevel";
            this.spinCriticalLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinCriticalLevel.Properties.IsFloatValue = false;
            this.spinCriticalLevel.Properties.Mask.EditMask = "N00";
            this.spinCriticalLevel.Properties.MaxLength = 2;
            this.spinCriticalLevel.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinCriticalLevel.Size = new System.Drawing.Size(46, 20);
            this.spinCriticalLevel.TabIndex = 38;
            this.spinCriticalLevel.EditValueChanged += new System.EventHandler(this.spinCriticalLevel_EditValueChanged);
            // 
            // spinWarningLevel
            // 
            this.spinWarningLevel.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinWarningLevel.Location = new System.Drawing.Point(104, 129);
            this.spinWarningLevel.Name = "spinWarningLevel";
            this.spinWarningLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinWarningLevel.Properties.IsFloatValue = false;
            this.spinWarningLevel.Properties.Mask.EditMask = "N00";
            this.spinWarningLevel.Properties.MaxLength = 2;
            this.spinWarningLevel.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinWarningLevel.Size = new System.Drawing.Size(46, 20);
            this.spinWarningLevel.TabIndex = 37;
            this.spinWarningLevel.EditValueChanged += new System.EventHandler(this.spinWarningLevel_EditValueChanged);
            // 
            // lbDisplayFormat
            // 
            this.lbDisplayFormat.Location = new System.Drawing.Point(16, 53);
            this.lbDisplayFormat.Name = "lbDisplayFormat";
            this.lbDisplayFormat.Size = new System.Drawing.Size(75, 13);
            this.lbDisplayFormat.TabIndex = 36;
            this.lbDisplayFormat.Text = "Display Format:";
            // 
            // cbDisplayFormat
            // 
            this.cbDisplayFormat.Location = new System.Drawing.Point(102, 50);
            this.cbDisplayFormat.Name = "cbDisplayFormat";
            this.cbDisplayFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDisplayFormat.Properties.Sorted = true;
            this.cbDisplayFormat.Size = new System.Drawing.Size(133, 20);
            this.cbDisplayFormat.TabIndex = 35;
            this.cbDisplayFormat.SelectedIndexChanged += new System.EventHandler(this.cbDisplayFormat_SelectedIndexChanged);
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(16, 27);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(74, 13);
            this.labelControl15.TabIndex = 34;
            this.labelControl15.Text = "Indicator Type:";
            // 
            // cbIndicatorType
            // 
            this.cbIndicatorType.Location = new System.Drawing.Point(102, 24);
            this.cbIndicatorType.Name = "cbIndicatorType";
            this.cbIndicatorType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbIndicatorType.Properties.Sorted = true;
            this.cbIndicatorType.Size = new System.Drawing.Size(234, 20);
            this.cbIndicatorType.TabIndex = 33;
            this.cbIndicatorType.SelectedIndexChanged += new System.EventHandler(this.cbIndicatorType_SelectedIndexChanged);
            // 
            // fnHidden
            // 
            this.fnHidden.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnHidden.ImageIndex = 0;
            this.fnHidden.ImageList = this.ilFunction;
            this.fnHidden.Location = new System.Drawing.Point(344, 104);
            this.fnHidden.Name = "fnHidden";
            this.fnHidden.Size = new System.Drawing.Size(22, 20);
            this.fnHidden.TabIndex = 24;
            this.fnHidden.TabStop = false;
            this.fnHidden.ToolTipController = this.tooltipCtrl;
            this.fnHidden.Click += new System.EventHandler(this.fnHidden_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(18, 105);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(37, 13);
            this.labelControl4.TabIndex = 23;
            this.labelControl4.Text = "Hidden:";
            // 
            // chkHidden
            // 
            this.chkHidden.Location = new System.Drawing.Point(102, 102);
            this.chkHidden.Name = "chkHidden";
            this.chkHidden.Properties.Caption = "";
            this.chkHidden.Size = new System.Drawing.Size(20, 19);
            this.chkHidden.TabIndex = 22;
            this.chkHidden.CheckedChanged += new System.EventHandler(this.chkHidden_CheckedChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnChangePromptName);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.tbElementName);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(369, 56);
            this.groupControl1.TabIndex = 32;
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
            this.xtraTabPagePosition.Size = new System.Drawing.Size(377, 341);
            this.xtraTabPagePosition.Text = "Position";
            // 
            // ucElementPosition
            // 
            this.ucElementPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementPosition.Location = new System.Drawing.Point(0, 0);
            this.ucElementPosition.Name = "ucElementPosition";
            this.ucElementPosition.Size = new System.Drawing.Size(377, 341);
            this.ucElementPosition.TabIndex = 0;
            // 
            // xtraTabPageFont
            // 
            this.xtraTabPageFont.Controls.Add(this.ucElementFont);
            this.xtraTabPageFont.Name = "xtraTabPageFont";
            this.xtraTabPageFont.Size = new System.Drawing.Size(377, 341);
            this.xtraTabPageFont.Text = "Font";
            // 
            // ucElementFont
            // 
            this.ucElementFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementFont.Location = new System.Drawing.Point(0, 0);
            this.ucElementFont.Name = "ucElementFont";
            this.ucElementFont.Size = new System.Drawing.Size(377, 341);
            this.ucElementFont.TabIndex = 0;
            // 
            // xtraTabPageAppearance
            // 
            this.xtraTabPageAppearance.Controls.Add(this.ucStaticStatusAppearance);
            this.xtraTabPageAppearance.Name = "xtraTabPageAppearance";
            this.xtraTabPageAppearance.Size = new System.Drawing.Size(377, 341);
            this.xtraTabPageAppearance.Text = "Appearance";
            // 
            // ucStaticStatusAppearance
            // 
            this.ucStaticStatusAppearance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucStaticStatusAppearance.Location = new System.Drawing.Point(0, 0);
            this.ucStaticStatusAppearance.Name = "ucStaticStatusAppearance";
            this.ucStaticStatusAppearance.Size = new System.Drawing.Size(377, 341);
            this.ucStaticStatusAppearance.TabIndex = 0;
            // 
            // xtraTabPageAction
            // 
            this.xtraTabPageAction.Controls.Add(this.ucStaticStatusAction);
            this.xtraTabPageAction.Name = "xtraTabPageAction";
            this.xtraTabPageAction.Size = new System.Drawing.Size(377, 341);
            this.xtraTabPageAction.Text = "Action";
            // 
            // ucStaticStatusAction
            // 
            this.ucStaticStatusAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucStaticStatusAction.Location = new System.Drawing.Point(0, 0);
            this.ucStaticStatusAction.Name = "ucStaticStatusAction";
            this.ucStaticStatusAction.Size = new System.Drawing.Size(377, 341);
            this.ucStaticStatusAction.TabIndex = 0;
            // 
            // ucStaticStatusProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControlShape);
            this.Name = "ucStaticStatusProperties";
            this.Size = new System.Drawing.Size(383, 369);
            this.Load += new System.EventHandler(this.ucStaticStatusProperties_Load);
            this.xtraScrollableControlShape.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageBasic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbTextAlignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCornerRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMinValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMaxValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCustom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSmooth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVertical.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowACPower.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCriticalLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinWarningLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDisplayFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIndicatorType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).EndInit();
            this.xtraTabPagePosition.ResumeLayout(false);
            this.xtraTabPageFont.ResumeLayout(false);
            this.xtraTabPageAppearance.ResumeLayout(false);
            this.xtraTabPageAction.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlShape;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBasic;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePosition;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAppearance;
        private ucElementPosition ucElementPosition;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btnChangePromptName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tbElementName;
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbIndicatorType;
        private PropertyScriptToolTipButton fnHidden;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit chkHidden;
        private DevExpress.Utils.ToolTipController tooltipCtrl;
        private ucStaticStatusAppearance ucStaticStatusAppearance;
        private DevExpress.XtraEditors.LabelControl lbDisplayFormat;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbDisplayFormat;
        private DevExpress.XtraEditors.LabelControl lbShowACPower;
        private DevExpress.XtraEditors.CheckEdit chkShowACPower;
        private PropertyScriptToolTipButton fnCriticalLevel;
        private PropertyScriptToolTipButton fnWarningLevel;
        private DevExpress.XtraEditors.LabelControl lbCriticalLevel;
        private DevExpress.XtraEditors.LabelControl lbWarningLevel;
        private DevExpress.XtraEditors.SpinEdit spinCriticalLevel;
        private DevExpress.XtraEditors.SpinEdit spinWarningLevel;
        private DevExpress.XtraEditors.LabelControl lbSmooth;
        private DevExpress.XtraEditors.CheckEdit chkSmooth;
        private DevExpress.XtraEditors.LabelControl lbVertical;
        private DevExpress.XtraEditors.CheckEdit chkVertical;
        private PropertyScriptToolTipButton fnCustom;
        private DevExpress.XtraEditors.TextEdit tbCustom;
        private DevExpress.XtraEditors.LabelControl lbCustom;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageFont;
        private ucElementFont ucElementFont;
        private PropertyScriptToolTipButton fnMinValue;
        private DevExpress.XtraEditors.LabelControl lbMinValue;
        private DevExpress.XtraEditors.SpinEdit spinMinValue;
        private PropertyScriptToolTipButton fnMaxValue;
        private DevExpress.XtraEditors.LabelControl lbMaxValue;
        private DevExpress.XtraEditors.SpinEdit spinMaxValue;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAction;
        private ucStaticStatusAction ucStaticStatusAction;
        private DevExpress.XtraEditors.SimpleButton btnDefaultStyle;
        private DevExpress.XtraEditors.LabelControl lbCornerRadius;
        private DevExpress.XtraEditors.SpinEdit spinCornerRadius;
        private System.Windows.Forms.ImageList ilAlignment;
        private PropertyScriptToolTipButton fnTextAlignment;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbTextAlignment;
        private DevExpress.XtraEditors.LabelControl lbTextAlignment;
    }
}
