namespace ValsaRio.ucPromptLayout.InputCalendar
{
    partial class ucInputCalendarAppearance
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputCalendarAppearance));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.fnOSDefaultStyle = new PropertyScriptToolTipButton();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.chkOSDefaultStyle = new DevExpress.XtraEditors.CheckEdit();
            this.grpBorders = new DevExpress.XtraEditors.GroupControl();
            this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
            this.trackFocusedBorder = new DevExpress.XtraEditors.TrackBarControl();
            this.fnFocusedBorderWidth = new PropertyScriptToolTipButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.fnFocusedBorderColor = new PropertyScriptToolTipButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.colorFocusedBorder = new ZColorPickEdit();
            this.groupControl8 = new DevExpress.XtraEditors.GroupControl();
            this.trackBorderWidth = new DevExpress.XtraEditors.TrackBarControl();
            this.fnBorderWidth = new PropertyScriptToolTipButton();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.fnBorderColor = new PropertyScriptToolTipButton();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.colorBorder = new ZColorPickEdit();
            this.grpColors = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.fnBackgroundSelected = new PropertyScriptToolTipButton();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundSelected = new ZColorPickEdit();
            this.fnBackgroundDisabled = new PropertyScriptToolTipButton();
            this.fnBackgroundEnabled = new PropertyScriptToolTipButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundDisabled = new ZColorPickEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundEnabled = new ZColorPickEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.fnTextSelected = new PropertyScriptToolTipButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.colorTextSelected = new ZColorPickEdit();
            this.fnTextDisabled = new PropertyScriptToolTipButton();
            this.fnTextEnabled = new PropertyScriptToolTipButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.colorTextDisabled = new ZColorPickEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.colorTextEnabled = new ZColorPickEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOSDefaultStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBorders)).BeginInit();
            this.grpBorders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
            this.groupControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackFocusedBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackFocusedBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorFocusedBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).BeginInit();
            this.groupControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBorderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpColors)).BeginInit();
            this.grpColors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundSelected.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextSelected.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextEnabled.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // fnOSDefaultStyle
            // 
            this.fnOSDefaultStyle.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnOSDefaultStyle.ImageIndex = 0;
            this.fnOSDefaultStyle.ImageList = this.ilFunction;
            this.fnOSDefaultStyle.Location = new System.Drawing.Point(136, 275);
            this.fnOSDefaultStyle.Name = "fnOSDefaultStyle";
            this.fnOSDefaultStyle.Size = new System.Drawing.Size(22, 20);
            this.fnOSDefaultStyle.TabIndex = 36;
            this.fnOSDefaultStyle.TabStop = false;
            this.fnOSDefaultStyle.Click += new System.EventHandler(this.fnOSDefaultStyle_Click);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(8, 278);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(104, 13);
            this.labelControl14.TabIndex = 35;
            this.labelControl14.Text = "Use OS Default Style:";
            // 
            // chkOSDefaultStyle
            // 
            this.chkOSDefaultStyle.Location = new System.Drawing.Point(118, 275);
            this.chkOSDefaultStyle.Name = "chkOSDefaultStyle";
            this.chkOSDefaultStyle.Properties.Caption = "";
            this.chkOSDefaultStyle.Size = new System.Drawing.Size(26, 19);
            this.chkOSDefaultStyle.TabIndex = 34;
            this.chkOSDefaultStyle.CheckedChanged += new System.EventHandler(this.chkOSDefaultStyle_CheckedChanged);
            // 
            // grpBorders
            // 
            this.grpBorders.Controls.Add(this.groupControl7);
            this.grpBorders.Controls.Add(this.groupControl8);
            this.grpBorders.Location = new System.Drawing.Point(3, 155);
            this.grpBorders.Name = "grpBorders";
            this.grpBorders.Size = new System.Drawing.Size(453, 117);
            this.grpBorders.TabIndex = 33;
            this.grpBorders.Text = "Borders";
            // 
            // groupControl7
            // 
            this.groupControl7.Controls.Add(this.trackFocusedBorder);
            this.groupControl7.Controls.Add(this.fnFocusedBorderWidth);
            this.groupControl7.Controls.Add(this.labelControl8);
            this.groupControl7.Controls.Add(this.fnFocusedBorderColor);
            this.groupControl7.Controls.Add(this.labelControl9);
            this.groupControl7.Controls.Add(this.colorFocusedBorder);
            this.groupControl7.Location = new System.Drawing.Point(230, 24);
            this.groupControl7.Name = "groupControl7";
            this.groupControl7.Size = new System.Drawing.Size(218, 85);
            this.groupControl7.TabIndex = 28;
            this.groupControl7.Text = "Focused Border";
            // 
            // trackFocusedBorder
            // 
            this.trackFocusedBorder.EditValue = null;
            this.trackFocusedBorder.Location = new System.Drawing.Point(68, 46);
            this.trackFocusedBorder.Name = "trackFocusedBorder";
            this.trackFocusedBorder.Properties.ShowValueToolTip = true;
            this.trackFocusedBorder.Size = new System.Drawing.Size(112, 45);
            this.trackFocusedBorder.TabIndex = 27;
            this.trackFocusedBorder.EditValueChanged += new System.EventHandler(this.trackFocusedBorder_EditValueChanged);
            // 
            // fnFocusedBorderWidth
            // 
            this.fnFocusedBorderWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnFocusedBorderWidth.ImageIndex = 0;
            this.fnFocusedBorderWidth.ImageList = this.ilFunction;
            this.fnFocusedBorderWidth.Location = new System.Drawing.Point(186, 50);
            this.fnFocusedBorderWidth.Name = "fnFocusedBorderWidth";
            this.fnFocusedBorderWidth.Size = new System.Drawing.Size(22, 20);
            this.fnFocusedBorderWidth.TabIndex = 26;
            this.fnFocusedBorderWidth.TabStop = false;
            this.fnFocusedBorderWidth.Click += new System.EventHandler(this.fnFocusedBorderWidth_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(20, 53);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(32, 13);
            this.labelControl8.TabIndex = 25;
            this.labelControl8.Text = "Width:";
            // 
            // fnFocusedBorderColor
            // 
            this.fnFocusedBorderColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnFocusedBorderColor.ImageIndex = 0;
            this.fnFocusedBorderColor.ImageList = this.ilFunction;
            this.fnFocusedBorderColor.Location = new System.Drawing.Point(186, 24);
            this.fnFocusedBorderColor.Name = "fnFocusedBorderColor";
            this.fnFocusedBorderColor.Size = new System.Drawing.Size(22, 20);
            this.fnFocusedBorderColor.TabIndex = 24;
            this.fnFocusedBorderColor.TabStop = false;
            this.fnFocusedBorderColor.Click += new System.EventHandler(this.fnFocusedBorderColor_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(20, 27);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(29, 13);
            this.labelControl9.TabIndex = 23;
            this.labelControl9.Text = "Color:";
            // 
            // colorFocusedBorder
            // 
            this.colorFocusedBorder.EditValue = System.Drawing.Color.Empty;
            this.colorFocusedBorder.Location = new System.Drawing.Point(68, 24);
            this.colorFocusedBorder.Name = "colorFocusedBorder";
            this.colorFocusedBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorFocusedBorder.Properties.ShowSystemColors = false;
            this.colorFocusedBorder.Size = new System.Drawing.Size(112, 20);
            this.colorFocusedBorder.TabIndex = 22;
            this.colorFocusedBorder.EditValueChanged += new System.EventHandler(this.colorFocusedBorder_EditValueChanged);
            // 
            // groupControl8
            // 
            this.groupControl8.Controls.Add(this.trackBorderWidth);
            this.groupControl8.Controls.Add(this.fnBorderWidth);
            this.groupControl8.Controls.Add(this.labelControl11);
            this.groupControl8.Controls.Add(this.fnBorderColor);
            this.groupControl8.Controls.Add(this.labelControl12);
            this.groupControl8.Controls.Add(this.colorBorder);
            this.groupControl8.Location = new System.Drawing.Point(5, 24);
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.Size = new System.Drawing.Size(218, 85);
            this.groupControl8.TabIndex = 27;
            this.groupControl8.Text = "Standard Border";
            // 
            // trackBorderWidth
            // 
            this.trackBorderWidth.EditValue = null;
            this.trackBorderWidth.Location = new System.Drawing.Point(68, 46);
            this.trackBorderWidth.Name = "trackBorderWidth";
            this.trackBorderWidth.Properties.ShowValueToolTip = true;
            this.trackBorderWidth.Size = new System.Drawing.Size(112, 45);
            this.trackBorderWidth.TabIndex = 27;
            this.trackBorderWidth.EditValueChanged += new System.EventHandler(this.trackBorderWidth_EditValueChanged);
            // 
            // fnBorderWidth
            // 
            this.fnBorderWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBorderWidth.ImageIndex = 0;
            this.fnBorderWidth.ImageList = this.ilFunction;
            this.fnBorderWidth.Location = new System.Drawing.Point(186, 50);
            this.fnBorderWidth.Name = "fnBorderWidth";
            this.fnBorderWidth.Size = new System.Drawing.Size(22, 20);
            this.fnBorderWidth.TabIndex = 26;
            this.fnBorderWidth.TabStop = false;
            this.fnBorderWidth.Click += new System.EventHandler(this.fnBorderWidth_Click);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(20, 53);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(32, 13);
            this.labelControl11.TabIndex = 25;
            this.labelControl11.Text = "Width:";
            // 
            // fnBorderColor
            // 
            this.fnBorderColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBorderColor.ImageIndex = 0;
            this.fnBorderColor.ImageList = this.ilFunction;
            this.fnBorderColor.Location = new System.Drawing.Point(186, 24);
            this.fnBorderColor.Name = "fnBorderColor";
            this.fnBorderColor.Size = new System.Drawing.Size(22, 20);
            this.fnBorderColor.TabIndex = 24;
            this.fnBorderColor.TabStop = false;
            this.fnBorderColor.Click += new System.EventHandler(this.fnBorderColor_Click);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(20, 27);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(29, 13);
            this.labelControl12.TabIndex = 23;
            this.labelControl12.Text = "Color:";
            // 
            // colorBorder
            // 
            this.colorBorder.EditValue = System.Drawing.Color.Empty;
            this.colorBorder.Location = new System.Drawing.Point(68, 24);
            this.colorBorder.Name = "colorBorder";
            this.colorBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBorder.Properties.ShowSystemColors = false;
            this.colorBorder.Size = new System.Drawing.Size(112, 20);
            this.colorBorder.TabIndex = 22;
            this.colorBorder.EditValueChanged += new System.EventHandler(this.colorBorder_EditValueChanged);
            // 
            // grpColors
            // 
            this.grpColors.Controls.Add(this.groupControl2);
            this.grpColors.Controls.Add(this.groupControl1);
            this.grpColors.Location = new System.Drawing.Point(3, 3);
            this.grpColors.Name = "grpColors";
            this.grpColors.Size = new System.Drawing.Size(453, 146);
            this.grpColors.TabIndex = 32;
            this.grpColors.Text = "Colors";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.fnBackgroundSelected);
            this.groupControl2.Controls.Add(this.labelControl10);
            this.groupControl2.Controls.Add(this.colorBackgroundSelected);
            this.groupControl2.Controls.Add(this.fnBackgroundDisabled);
            this.groupControl2.Controls.Add(this.fnBackgroundEnabled);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.colorBackgroundDisabled);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.colorBackgroundEnabled);
            this.groupControl2.Location = new System.Drawing.Point(229, 24);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(218, 116);
            this.groupControl2.TabIndex = 23;
            this.groupControl2.Text = "Background Color";
            // 
            // fnBackgroundSelected
            // 
            this.fnBackgroundSelected.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBackgroundSelected.ImageIndex = 0;
            this.fnBackgroundSelected.ImageList = this.ilFunction;
            this.fnBackgroundSelected.Location = new System.Drawing.Point(186, 83);
            this.fnBackgroundSelected.Name = "fnBackgroundSelected";
            this.fnBackgroundSelected.Size = new System.Drawing.Size(22, 20);
            this.fnBackgroundSelected.TabIndex = 21;
            this.fnBackgroundSelected.TabStop = false;
            this.fnBackgroundSelected.Click += new System.EventHandler(this.fnBackgroundSelected_Click);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(20, 86);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(45, 13);
            this.labelControl10.TabIndex = 18;
            this.labelControl10.Text = "Selected:";
            // 
            // colorBackgroundSelected
            // 
            this.colorBackgroundSelected.EditValue = System.Drawing.Color.Empty;
            this.colorBackgroundSelected.Location = new System.Drawing.Point(68, 83);
            this.colorBackgroundSelected.Name = "colorBackgroundSelected";
            this.colorBackgroundSelected.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackgroundSelected.Properties.ShowSystemColors = false;
            this.colorBackgroundSelected.Size = new System.Drawing.Size(112, 20);
            this.colorBackgroundSelected.TabIndex = 17;
            this.colorBackgroundSelected.EditValueChanged += new System.EventHandler(this.colorBackgroundSelected_EditValueChanged);
            // 
            // fnBackgroundDisabled
            // 
            this.fnBackgroundDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBackgroundDisabled.ImageIndex = 0;
            this.fnBackgroundDisabled.ImageList = this.ilFunction;
            this.fnBackgroundDisabled.Location = new System.Drawing.Point(186, 57);
            this.fnBackgroundDisabled.Name = "fnBackgroundDisabled";
            this.fnBackgroundDisabled.Size = new System.Drawing.Size(22, 20);
            this.fnBackgroundDisabled.TabIndex = 16;
            this.fnBackgroundDisabled.TabStop = false;
            this.fnBackgroundDisabled.Click += new System.EventHandler(this.fnBackgroundDisabled_Click);
            // 
            // fnBackgroundEnabled
            // 
            this.fnBackgroundEnabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBackgroundEnabled.ImageIndex = 0;
            this.fnBackgroundEnabled.ImageList = this.ilFunction;
            this.fnBackgroundEnabled.Location = new System.Drawing.Point(186, 31);
            this.fnBackgroundEnabled.Name = "fnBackgroundEnabled";
            this.fnBackgroundEnabled.Size = new System.Drawing.Size(22, 20);
            this.fnBackgroundEnabled.TabIndex = 15;
            this.fnBackgroundEnabled.TabStop = false;
            this.fnBackgroundEnabled.Click += new System.EventHandler(this.fnBackgroundEnabled_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(20, 60);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(44, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Disabled:";
            // 
            // colorBackgroundDisabled
            // 
            this.colorBackgroundDisabled.EditValue = System.Drawing.Color.Empty;
            this.colorBackgroundDisabled.Location = new System.Drawing.Point(68, 57);
            this.colorBackgroundDisabled.Name = "colorBackgroundDisabled";
            this.colorBackgroundDisabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackgroundDisabled.Properties.ShowSystemColors = false;
            this.colorBackgroundDisabled.Size = new System.Drawing.Size(112, 20);
            this.colorBackgroundDisabled.TabIndex = 4;
            this.colorBackgroundDisabled.EditValueChanged += new System.EventHandler(this.colorBackgroundDisabled_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(20, 34);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(42, 13);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "Enabled:";
            // 
            // colorBackgroundEnabled
            // 
            this.colorBackgroundEnabled.EditValue = System.Drawing.Color.Empty;
            this.colorBackgroundEnabled.Location = new System.Drawing.Point(68, 31);
            this.colorBackgroundEnabled.Name = "colorBackgroundEnabled";
            this.colorBackgroundEnabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackgroundEnabled.Properties.ShowSystemColors = false;
            this.colorBackgroundEnabled.Size = new System.Drawing.Size(112, 20);
            this.colorBackgroundEnabled.TabIndex = 2;
            this.colorBackgroundEnabled.EditValueChanged += new System.EventHandler(this.colorBackgroundEnabled_EditValueChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.fnTextSelected);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.colorTextSelected);
            this.groupControl1.Controls.Add(this.fnTextDisabled);
            this.groupControl1.Controls.Add(this.fnTextEnabled);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.colorTextDisabled);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.colorTextEnabled);
            this.groupControl1.Location = new System.Drawing.Point(5, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(218, 116);
            this.groupControl1.TabIndex = 21;
            this.groupControl1.Text = "Text Color";
            // 
            // fnTextSelected
            // 
            this.fnTextSelected.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTextSelected.ImageIndex = 0;
            this.fnTextSelected.ImageList = this.ilFunction;
            this.fnTextSelected.Location = new System.Drawing.Point(186, 83);
            this.fnTextSelected.Name = "fnTextSelected";
            this.fnTextSelected.Size = new System.Drawing.Size(22, 20);
            this.fnTextSelected.TabIndex = 19;
            this.fnTextSelected.TabStop = false;
            this.fnTextSelected.Click += new System.EventHandler(this.fnTextSelected_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(20, 86);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(45, 13);
            this.labelControl6.TabIndex = 18;
            this.labelControl6.Text = "Selected:";
            // 
            // colorTextSelected
            // 
            this.colorTextSelected.EditValue = System.Drawing.Color.Empty;
            this.colorTextSelected.Location = new System.Drawing.Point(68, 83);
            this.colorTextSelected.Name = "colorTextSelected";
            this.colorTextSelected.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorTextSelected.Properties.ShowSystemColors = false;
            this.colorTextSelected.Size = new System.Drawing.Size(112, 20);
            this.colorTextSelected.TabIndex = 17;
            this.colorTextSelected.EditValueChanged += new System.EventHandler(this.colorTextSelected_EditValueChanged);
            // 
            // fnTextDisabled
            // 
            this.fnTextDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTextDisabled.ImageIndex = 0;
            this.fnTextDisabled.ImageList = this.ilFunction;
            this.fnTextDisabled.Location = new System.Drawing.Point(186, 57);
            this.fnTextDisabled.Name = "fnTextDisabled";
            this.fnTextDisabled.Size = new System.Drawing.Size(22, 20);
            this.fnTextDisabled.TabIndex = 16;
            this.fnTextDisabled.TabStop = false;
            this.fnTextDisabled.Click += new System.EventHandler(this.fnTextDisabled_Click);
            // 
            // fnTextEnabled
            // 
            this.fnTextEnabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTextEnabled.ImageIndex = 0;
            this.fnTextEnabled.ImageList = this.ilFunction;
            this.fnTextEnabled.Location = new System.Drawing.Point(186, 31);
            this.fnTextEnabled.Name = "fnTextEnabled";
            this.fnTextEnabled.Size = new System.Drawing.Size(22, 20);
            this.fnTextEnabled.TabIndex = 15;
            this.fnTextEnabled.TabStop = false;
            this.fnTextEnabled.Click += new System.EventHandler(this.fnTextEnabled_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(20, 60);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(44, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Disabled:";
            // 
            // colorTextDisabled
            // 
            this.colorTextDisabled.EditValue = System.Drawing.Color.Empty;
            this.colorTextDisabled.Location = new System.Drawing.Point(68, 57);
            this.colorTextDisabled.Name = "colorTextDisabled";
            this.colorTextDisabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorTextDisabled.Properties.ShowSystemColors = false;
            this.colorTextDisabled.Size = new System.Drawing.Size(112, 20);
            this.colorTextDisabled.TabIndex = 4;
            this.colorTextDisabled.EditValueChanged += new System.EventHandler(this.colorTextDisabled_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(42, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Enabled:";
            // 
            // colorTextEnabled
            // 
            this.colorTextEnabled.EditValue = System.Drawing.Color.Empty;
            this.colorTextEnabled.Location = new System.Drawing.Point(68, 31);
            this.colorTextEnabled.Name = "colorTextEnabled";
            this.colorTextEnabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorTextEnabled.Properties.ShowSystemColors = false;
            this.colorTextEnabled.Size = new System.Drawing.Size(112, 20);
            this.colorTextEnabled.TabIndex = 2;
            this.colorTextEnabled.EditValueChanged += new System.EventHandler(this.colorTextEnabled_EditValueChanged);
            // 
            // ucInputCalendarAppearance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fnOSDefaultStyle);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.chkOSDefaultStyle);
            this.Controls.Add(this.grpBorders);
            this.Controls.Add(this.grpColors);
            this.Name = "ucInputCalendarAppearance";
            this.Size = new System.Drawing.Size(460, 301);
            this.Load += new System.EventHandler(this.ucInputCalendarAppearance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chkOSDefaultStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBorders)).EndInit();
            this.grpBorders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
            this.groupControl7.ResumeLayout(false);
            this.groupControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackFocusedBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackFocusedBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorFocusedBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).EndInit();
            this.groupControl8.ResumeLayout(false);
            this.groupControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBorderWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpColors)).EndInit();
            this.grpColors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundSelected.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextSelected.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextEnabled.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ImageList ilFunction;
        private PropertyScriptToolTipButton fnOSDefaultStyle;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.CheckEdit chkOSDefaultStyle;
        private DevExpress.XtraEditors.GroupControl grpBorders;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraEditors.TrackBarControl trackFocusedBorder;
        private PropertyScriptToolTipButton fnFocusedBorderWidth;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private PropertyScriptToolTipButton fnFocusedBorderColor;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private ZColorPickEdit colorFocusedBorder;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.TrackBarControl trackBorderWidth;
        private PropertyScriptToolTipButton fnBorderWidth;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private PropertyScriptToolTipButton fnBorderColor;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private ZColorPickEdit colorBorder;
        private DevExpress.XtraEditors.GroupControl grpColors;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private PropertyScriptToolTipButton fnBackgroundSelected;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private ZColorPickEdit colorBackgroundSelected;
        private PropertyScriptToolTipButton fnBackgroundDisabled;
        private PropertyScriptToolTipButton fnBackgroundEnabled;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private ZColorPickEdit colorBackgroundDisabled;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private ZColorPickEdit colorBackgroundEnabled;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private PropertyScriptToolTipButton fnTextSelected;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private ZColorPickEdit colorTextSelected;
        private PropertyScriptToolTipButton fnTextDisabled;
        private PropertyScriptToolTipButton fnTextEnabled;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private ZColorPickEdit colorTextDisabled;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private ZColorPickEdit colorTextEnabled;
    }
}
