namespace ValsaRio.ucPromptLayout.InputCalendar
{
    partial class ucInputCalendarProperties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputCalendarProperties));
            this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.xtraScrollableControlCalendar = new DevExpress.XtraEditors.XtraScrollableControl();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabBasic = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.cbFirstDayOfWeek = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.fnFirstDayOfWeek = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.fnShowTodayLine = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chkShowTodayLine = new DevExpress.XtraEditors.CheckEdit();
            this.fnShowTodayCircle = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.chkShowTodayCircle = new DevExpress.XtraEditors.CheckEdit();
            this.fnTabstop = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.chkTabstop = new DevExpress.XtraEditors.CheckEdit();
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
            this.xtraTabPosition = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementPosition = new ValsaRio.ucPromptLayout.ucElementPosition();
            this.xtraTabPageInput = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabFont = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementFont = new ValsaRio.ucPromptLayout.ucElementFont();
            this.xtraTabAppearance = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputCalendarAppearance = new ValsaRio.ucPromptLayout.InputCalendar.ucInputCalendarAppearance();
            this.xtraTabAction = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputCalendarAction = new ValsaRio.ucPromptLayout.InputCalendar.ucInputCalendarAction();
            this.ucInputCalendarInput = new ValsaRio.ucPromptLayout.InputCalendar.ucInputCalendarInput();
            this.xtraScrollableControlCalendar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbFirstDayOfWeek.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowTodayLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowTodayCircle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTabstop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotStore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).BeginInit();
            this.xtraTabPosition.SuspendLayout();
            this.xtraTabPageInput.SuspendLayout();
            this.xtraTabFont.SuspendLayout();
            this.xtraTabAppearance.SuspendLayout();
            this.xtraTabAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // tooltipCtrl
            // 
            this.tooltipCtrl.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.tooltipCtrl_BeforeShow);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // xtraScrollableControlCalendar
            // 
            this.xtraScrollableControlCalendar.Controls.Add(this.xtraTabControl);
            this.xtraScrollableControlCalendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControlCalendar.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControlCalendar.Name = "xtraScrollableControlCalendar";
            this.xtraScrollableControlCalendar.Size = new System.Drawing.Size(469, 336);
            this.xtraScrollableControlCalendar.TabIndex = 2;
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabBasic;
            this.xtraTabControl.Size = new System.Drawing.Size(469, 336);
            this.xtraTabControl.TabIndex = 2;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabBasic,
            this.xtraTabPosition,
            this.xtraTabPageInput,
            this.xtraTabFont,
            this.xtraTabAppearance,
            this.xtraTabAction});
            // 
            // xtraTabBasic
            // 
            this.xtraTabBasic.Controls.Add(this.groupControl2);
            this.xtraTabBasic.Controls.Add(this.groupControl1);
            this.xtraTabBasic.Name = "xtraTabBasic";
            this.xtraTabBasic.Size = new System.Drawing.Size(463, 308);
            this.xtraTabBasic.Text = "Basic";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.cbFirstDayOfWeek);
            this.groupControl2.Controls.Add(this.fnFirstDayOfWeek);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.fnShowTodayLine);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.chkShowTodayLine);
            this.groupControl2.Controls.Add(this.fnShowTodayCircle);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.chkShowTodayCircle);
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
            this.groupControl2.Location = new System.Drawing.Point(3, 65);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(369, 236);
            this.groupControl2.TabIndex = 38;
            this.groupControl2.Text = "Calendar Properties";
            // 
            // cbFirstDayOfWeek
            // 
            this.cbFirstDayOfWeek.Location = new System.Drawing.Point(128, 82);
            this.cbFirstDayOfWeek.Name = "cbFirstDayOfWeek";
            this.cbFirstDayOfWeek.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFirstDayOfWeek.Size = new System.Drawing.Size(168, 20);
            this.cbFirstDayOfWeek.TabIndex = 64;
            this.cbFirstDayOfWeek.SelectedIndexChanged += new System.EventHandler(this.cbFirstDayOfWeek_SelectedIndexChanged);
            // 
            // fnFirstDayOfWeek
            // 
            this.fnFirstDayOfWeek.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnFirstDayOfWeek.ImageIndex = 0;
            this.fnFirstDayOfWeek.ImageList = this.ilFunction;
            this.fnFirstDayOfWeek.Location = new System.Drawing.Point(342, 81);
            this.fnFirstDayOfWeek.Name = "fnFirstDayOfWeek";
            this.fnFirstDayOfWeek.Size = new System.Drawing.Size(22, 20);
            this.fnFirstDayOfWeek.TabIndex = 63;
            this.fnFirstDayOfWeek.TabStop = false;
            this.fnFirstDayOfWeek.ToolTipController = this.tooltipCtrl;
            this.fnFirstDayOfWeek.Click += new System.EventHandler(this.fnFirstDayOfWeek_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(16, 85);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(106, 13);
            this.labelControl6.TabIndex = 62;
            this.labelControl6.Text = "First day of the week:";
            // 
            // fnShowTodayLine
            // 
            this.fnShowTodayLine.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnShowTodayLine.ImageIndex = 0;
            this.fnShowTodayLine.ImageList = this.ilFunction;
            this.fnShowTodayLine.Location = new System.Drawing.Point(342, 56);
            this.fnShowTodayLine.Name = "fnShowTodayLine";
            this.fnShowTodayLine.Size = new System.Drawing.Size(22, 20);
            this.fnShowTodayLine.TabIndex = 60;
            this.fnShowTodayLine.TabStop = false;
            this.fnShowTodayLine.ToolTipController = this.tooltipCtrl;
            this.fnShowTodayLine.Click += new System.EventHandler(this.fnShowTodayLine_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(16, 60);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(85, 13);
            this.labelControl3.TabIndex = 59;
            this.labelControl3.Text = "Show Today Line:";
            // 
            // chkShowTodayLine
            // 
            this.chkShowTodayLine.Location = new System.Drawing.Point(128, 57);
            this.chkShowTodayLine.Name = "chkShowTodayLine";
            this.chkShowTodayLine.Properties.Caption = "";
            this.chkShowTodayLine.Size = new System.Drawing.Size(20, 19);
            this.chkShowTodayLine.TabIndex = 58;
            this.chkShowTodayLine.CheckedChanged += new System.EventHandler(this.chkShowTodayLine_CheckedChanged);
            // 
            // fnShowTodayCircle
            // 
            this.fnShowTodayCircle.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnShowTodayCircle.ImageIndex = 0;
            this.fnShowTodayCircle.ImageList = this.ilFunction;
            this.fnShowTodayCircle.Location = new System.Drawing.Point(342, 31);
            this.fnShowTodayCircle.Name = "fnShowTodayCircle";
            this.fnShowTodayCircle.Size = new System.Drawing.Size(22, 20);
            this.fnShowTodayCircle.TabIndex = 57;
            this.fnShowTodayCircle.TabStop = false;
            this.fnShowTodayCircle.ToolTipController = this.tooltipCtrl;
            this.fnShowTodayCircle.Click += new System.EventHandler(this.fnShowTodayCircle_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(16, 35);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(92, 13);
            this.labelControl2.TabIndex = 56;
            this.labelControl2.Text = "Show Today Circle:";
            // 
            // chkShowTodayCircle
            // 
            this.chkShowTodayCircle.Location = new System.Drawing.Point(128, 32);
            this.chkShowTodayCircle.Name = "chkShowTodayCircle";
            this.chkShowTodayCircle.Properties.Caption = "";
            this.chkShowTodayCircle.Size = new System.Drawing.Size(20, 19);
            this.chkShowTodayCircle.TabIndex = 55;
            this.chkShowTodayCircle.CheckedChanged += new System.EventHandler(this.chkShowTodayCircle_CheckedChanged);
            // 
            // fnTabstop
            // 
            this.fnTabstop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTabstop.ImageIndex = 0;
            this.fnTabstop.ImageList = this.ilFunction;
            this.fnTabstop.Location = new System.Drawing.Point(342, 158);
            this.fnTabstop.Name = "fnTabstop";
            this.fnTabstop.Size = new System.Drawing.Size(22, 20);
            this.fnTabstop.TabIndex = 54;
            this.fnTabstop.TabStop = false;
            this.fnTabstop.Click += new System.EventHandler(this.fnTabstop_Click);
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(16, 161);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(43, 13);
            this.labelControl20.TabIndex = 53;
            this.labelControl20.Text = "Tabstop:";
            // 
            // chkTabstop
            // 
            this.chkTabstop.Location = new System.Drawing.Point(128, 156);
            this.chkTabstop.Name = "chkTabstop";
            this.chkTabstop.Properties.Caption = "";
            this.chkTabstop.Size = new System.Drawing.Size(20, 19);
            this.chkTabstop.TabIndex = 52;
            this.chkTabstop.CheckedChanged += new System.EventHandler(this.chkTabstop_CheckedChanged);
            // 
            // btnRefreshFields
            // 
            this.btnRefreshFields.Image = global::ValsaRio.Properties.Resources.Refresh_16;
            this.btnRefreshFields.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRefreshFields.Location = new System.Drawing.Point(302, 208);
            this.btnRefreshFields.Name = "btnRefreshFields";
            this.btnRefreshFields.Size = new System.Drawing.Size(20, 20);
            this.btnRefreshFields.TabIndex = 51;
            this.btnRefreshFields.Click += new System.EventHandler(this.btnRefreshFields_Click);
            // 
            // tbFieldHeader
            // 
            this.tbFieldHeader.Location = new System.Drawing.Point(128, 208);
            this.tbFieldHeader.Name = "tbFieldHeader";
            this.tbFieldHeader.Size = new System.Drawing.Size(168, 20);
            this.tbFieldHeader.TabIndex = 50;
            this.tbFieldHeader.EditValueChanged += new System.EventHandler(this.tbFieldHeader_EditValueChanged);
            this.tbFieldHeader.EnabledChanged += new System.EventHandler(this.tbFieldHeader_EditValueChanged);
            // 
            // cbFieldHeader
            // 
            this.cbFieldHeader.Location = new System.Drawing.Point(128, 208);
            this.cbFieldHeader.Name = "cbFieldHeader";
            this.cbFieldHeader.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFieldHeader.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbFieldHeader.Size = new System.Drawing.Size(168, 20);
            this.cbFieldHeader.TabIndex = 49;
            this.cbFieldHeader.EditValueChanged += new System.EventHandler(this.cbFieldHeader_EditValueChanged);
            this.cbFieldHeader.EnabledChanged += new System.EventHandler(this.cbFieldHeader_EditValueChanged);
            // 
            // lbFieldHeader
            // 
            this.lbFieldHeader.Location = new System.Drawing.Point(17, 211);
            this.lbFieldHeader.Name = "lbFieldHeader";
            this.lbFieldHeader.Size = new System.Drawing.Size(75, 13);
            this.lbFieldHeader.TabIndex = 48;
            this.lbFieldHeader.Text = "Database Field:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(17, 186);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(64, 13);
            this.labelControl7.TabIndex = 47;
            this.labelControl7.Text = "Do not store:";
            // 
            // chkDoNotStore
            // 
            this.chkDoNotStore.Location = new System.Drawing.Point(128, 180);
            this.chkDoNotStore.Name = "chkDoNotStore";
            this.chkDoNotStore.Properties.Caption = "";
            this.chkDoNotStore.Size = new System.Drawing.Size(20, 19);
            this.chkDoNotStore.TabIndex = 46;
            this.chkDoNotStore.CheckedChanged += new System.EventHandler(this.chkDoNotStore_CheckedChanged);
            // 
            // fnDisabled
            // 
            this.fnDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDisabled.ImageIndex = 0;
            this.fnDisabled.ImageList = this.ilFunction;
            this.fnDisabled.Location = new System.Drawing.Point(342, 132);
            this.fnDisabled.Name = "fnDisabled";
            this.fnDisabled.Size = new System.Drawing.Size(22, 20);
            this.fnDisabled.TabIndex = 37;
            this.fnDisabled.TabStop = false;
            this.fnDisabled.ToolTipController = this.tooltipCtrl;
            this.fnDisabled.Click += new System.EventHandler(this.fnDisabled_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(16, 136);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(44, 13);
            this.labelControl5.TabIndex = 36;
            this.labelControl5.Text = "Disabled:";
            // 
            // chkDisabled
            // 
            this.chkDisabled.Location = new System.Drawing.Point(128, 132);
            this.chkDisabled.Name = "chkDisabled";
            this.chkDisabled.Properties.Caption = "";
            this.chkDisabled.Size = new System.Drawing.Size(20, 19);
            this.chkDisabled.TabIndex = 35;
            this.chkDisabled.CheckedChanged += new System.EventHandler(this.chkDisabled_CheckedChanged);
            // 
            // fnHidden
            // 
            this.fnHidden.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnHidden.ImageIndex = 0;
            this.fnHidden.ImageList = this.ilFunction;
            this.fnHidden.Location = new System.Drawing.Point(342, 107);
            this.fnHidden.Name = "fnHidden";
            this.fnHidden.Size = new System.Drawing.Size(22, 20);
            this.fnHidden.TabIndex = 24;
            this.fnHidden.TabStop = false;
            this.fnHidden.ToolTipController = this.tooltipCtrl;
            this.fnHidden.Click += new System.EventHandler(this.fnHidden_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(16, 111);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(37, 13);
            this.labelControl4.TabIndex = 23;
            this.labelControl4.Text = "Hidden:";
            // 
            // chkHidden
            // 
            this.chkHidden.Location = new System.Drawing.Point(128, 108);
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
            this.groupControl1.TabIndex = 37;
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
            this.btnChangePromptName.Click += new System.EventHandler(this.btnChangeElementName_Click);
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
            this.tbElementName.Location = new System.Drawing.Point(128, 28);
            this.tbElementName.Name = "tbElementName";
            this.tbElementName.Properties.MaxLength = 100;
            this.tbElementName.Properties.ReadOnly = true;
            this.tbElementName.Size = new System.Drawing.Size(208, 20);
            this.tbElementName.TabIndex = 0;
            // 
            // xtraTabPosition
            // 
            this.xtraTabPosition.Controls.Add(this.ucElementPosition);
            this.xtraTabPosition.Name = "xtraTabPosition";
            this.xtraTabPosition.Size = new System.Drawing.Size(463, 308);
            this.xtraTabPosition.Text = "Position";
            // 
            // ucElementPosition
            // 
            this.ucElementPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementPosition.Location = new System.Drawing.Point(0, 0);
            this.ucElementPosition.Name = "ucElementPosition";
            this.ucElementPosition.Size = new System.Drawing.Size(463, 308);
            this.ucElementPosition.TabIndex = 0;
            // 
            // xtraTabPageInput
            // 
            this.xtraTabPageInput.Controls.Add(this.ucInputCalendarInput);
            this.xtraTabPageInput.Name = "xtraTabPageInput";
            this.xtraTabPageInput.Size = new System.Drawing.Size(463, 308);
            this.xtraTabPageInput.Text = "Input";
            // 
            // xtraTabFont
            // 
            this.xtraTabFont.Controls.Add(this.ucElementFont);
            this.xtraTabFont.Name = "xtraTabFont";
            this.xtraTabFont.Size = new System.Drawing.Size(463, 308);
            this.xtraTabFont.Text = "Font";
            // 
            // ucElementFont
            // 
            this.ucElementFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementFont.Location = new System.Drawing.Point(0, 0);
            this.ucElementFont.Name = "ucElementFont";
            this.ucElementFont.Size = new System.Drawing.Size(463, 308);
            this.ucElementFont.TabIndex = 0;
            // 
            // xtraTabAppearance
            // 
            this.xtraTabAppearance.Controls.Add(this.ucInputCalendarAppearance);
            this.xtraTabAppearance.Name = "xtraTabAppearance";
            this.xtraTabAppearance.Size = new System.Drawing.Size(463, 308);
            this.xtraTabAppearance.Text = "Appearance";
            // 
            // ucInputCalendarAppearance
            // 
            this.ucInputCalendarAppearance.Location = new System.Drawing.Point(0, 0);
            this.ucInputCalendarAppearance.Name = "ucInputCalendarAppearance";
            this.ucInputCalendarAppearance.Size = new System.Drawing.Size(460, 301);
            this.ucInputCalendarAppearance.TabIndex = 0;
            // 
            // xtraTabAction
            // 
            this.xtraTabAction.Controls.Add(this.ucInputCalendarAction);
            this.xtraTabAction.Name = "xtraTabAction";
            this.xtraTabAction.Size = new System.Drawing.Size(463, 308);
            this.xtraTabAction.Text = "Action";
            // 
            // ucInputCalendarAction
            // 
            this.ucInputCalendarAction.Location = new System.Drawing.Point(0, 0);
            this.ucInputCalendarAction.Name = "ucInputCalendarAction";
            this.ucInputCalendarAction.Size = new System.Drawing.Size(327, 248);
            this.ucInputCalendarAction.TabIndex = 0;
            // 
            // ucInputCalendarInput
            // 
            this.ucInputCalendarInput.Location = new System.Drawing.Point(0, 0);
            this.ucInputCalendarInput.Name = "ucInputCalendarInput";
            this.ucInputCalendarInput.Size = new System.Drawing.Size(351, 251);
            this.ucInputCalendarInput.TabIndex = 0;
            // 
            // ucInputCalendarProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControlCalendar);
            this.Name = "ucInputCalendarProperties";
            this.Size = new System.Drawing.Size(469, 336);
            this.Load += new System.EventHandler(this.ucInputCalendarProperties_Load);
            this.xtraScrollableControlCalendar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabBasic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbFirstDayOfWeek.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowTodayLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowTodayCircle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTabstop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotStore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).EndInit();
            this.xtraTabPosition.ResumeLayout(false);
            this.xtraTabPageInput.ResumeLayout(false);
            this.xtraTabFont.ResumeLayout(false);
            this.xtraTabAppearance.ResumeLayout(false);
            this.xtraTabAction.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Utils.ToolTipController tooltipCtrl;
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlCalendar;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabBasic;
        private DevExpress.XtraTab.XtraTabPage xtraTabPosition;
        private ucElementPosition ucElementPosition;
        private DevExpress.XtraTab.XtraTabPage xtraTabFont;
        private ucElementFont ucElementFont;
        private DevExpress.XtraTab.XtraTabPage xtraTabAppearance;
        private DevExpress.XtraTab.XtraTabPage xtraTabAction;
        private DevExpress.XtraEditors.GroupControl groupControl2;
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
        private PropertyScriptToolTipButton fnTabstop;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.CheckEdit chkTabstop;
        private DevExpress.XtraEditors.SimpleButton btnRefreshFields;
        private DevExpress.XtraEditors.TextEdit tbFieldHeader;
        private DevExpress.XtraEditors.ComboBoxEdit cbFieldHeader;
        private DevExpress.XtraEditors.LabelControl lbFieldHeader;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit chkDoNotStore;
        private ucInputCalendarAppearance ucInputCalendarAppearance;
        private ucInputCalendarAction ucInputCalendarAction;
        private PropertyScriptToolTipButton fnFirstDayOfWeek;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private PropertyScriptToolTipButton fnShowTodayLine;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit chkShowTodayLine;
        private PropertyScriptToolTipButton fnShowTodayCircle;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit chkShowTodayCircle;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbFirstDayOfWeek;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageInput;
        private ucInputCalendarInput ucInputCalendarInput;
    }
}
