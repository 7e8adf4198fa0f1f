namespace ValsaRio.ucPromptLayout.InputDigitalInk
{
    partial class ucInputDigitalInkAppearance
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputDigitalInkAppearance));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.fnBackgroundFocused = new PropertyScriptToolTipButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundFocused = new ZColorPickEdit();
            this.fnBackgroundDisabled = new PropertyScriptToolTipButton();
            this.fnBackgroundEnabled = new PropertyScriptToolTipButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundDisabled = new ZColorPickEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundEnabled = new ZColorPickEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.fnTextFocused = new PropertyScriptToolTipButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.colorTextFocused = new ZColorPickEdit();
            this.fnTextDisabled = new PropertyScriptToolTipButton();
            this.fnTextEnabled = new PropertyScriptToolTipButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.colorTextDisabled = new ZColorPickEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.colorTextEnabled = new ZColorPickEdit();
            this.groupControl8 = new DevExpress.XtraEditors.GroupControl();
            this.trackBorderWidth = new DevExpress.XtraEditors.TrackBarControl();
            this.fnBorderWidth = new PropertyScriptToolTipButton();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.fnBorderColor = new PropertyScriptToolTipButton();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.colorBorder = new ZColorPickEdit();
            this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
            this.trackFocusedBorder = new DevExpress.XtraEditors.TrackBarControl();
            this.fnFocusedBorderWidth = new PropertyScriptToolTipButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.fnFocusedBorderColor = new PropertyScriptToolTipButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.colorFocusedBorder = new ZColorPickEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundFocused.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextFocused.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).BeginInit();
            this.groupControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBorderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
            this.groupControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackFocusedBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackFocusedBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorFocusedBorder.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.fnBackgroundFocused);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.colorBackgroundFocused);
            this.groupControl2.Controls.Add(this.fnBackgroundDisabled);
            this.groupControl2.Controls.Add(this.fnBackgroundEnabled);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.colorBackgroundDisabled);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.colorBackgroundEnabled);
            this.groupControl2.Location = new System.Drawing.Point(259, 5);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(250, 118);
            this.groupControl2.TabIndex = 27;
            this.groupControl2.Text = "Background Color";
            // 
            // fnBackgroundFocused
            // 
            this.fnBackgroundFocused.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBackgroundFocused.ImageIndex = 0;
            this.fnBackgroundFocused.ImageList = this.ilFunction;
            this.fnBackgroundFocused.Location = new System.Drawing.Point(223, 83);
            this.fnBackgroundFocused.Name = "fnBackgroundFocused";
            this.fnBackgroundFocused.Size = new System.Drawing.Size(22, 20);
            this.fnBackgroundFocused.TabIndex = 19;
            this.fnBackgroundFocused.TabStop = false;
            this.fnBackgroundFocused.Click += new System.EventHandler(this.fnBackgroundFocused_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(20, 86);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(44, 13);
            this.labelControl6.TabIndex = 18;
            this.labelControl6.Text = "Focused:";
            // 
            // colorBackgroundFocused
            // 
            this.colorBackgroundFocused.EditValue = System.Drawing.Color.Empty;
            this.colorBackgroundFocused.Location = new System.Drawing.Point(68, 83);
            this.colorBackgroundFocused.Name = "colorBackgroundFocused";
            this.colorBackgroundFocused.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackgroundFocused.Properties.ShowSystemColors = false;
            this.colorBackgroundFocused.Size = new System.Drawing.Size(149, 20);
            this.colorBackgroundFocused.TabIndex = 17;
            this.colorBackgroundFocused.EditValueChanged += new System.EventHandler(this.colorBackgroundFocused_EditValueChanged);
            // 
            // fnBackgroundDisabled
            // 
            this.fnBackgroundDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBackgroundDisabled.ImageIndex = 0;
            this.fnBackgroundDisabled.ImageList = this.ilFunction;
            this.fnBackgroundDisabled.Location = new System.Drawing.Point(223, 57);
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
            this.fnBackgroundEnabled.Location = new System.Drawing.Point(223, 31);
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
            this.colorBackgroundDisabled.Size = new System.Drawing.Size(149, 20);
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
            this.colorBackgroundEnabled.Size = new System.Drawing.Size(149, 20);
            this.colorBackgroundEnabled.TabIndex = 2;
            this.colorBackgroundEnabled.EditValueChanged += new System.EventHandler(this.colorBackgroundEnabled_EditValueChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.fnTextFocused);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.colorTextFocused);
            this.groupControl1.Controls.Add(this.fnTextDisabled);
            this.groupControl1.Controls.Add(this.fnTextEnabled);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.colorTextDisabled);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.colorTextEnabled);
            this.groupControl1.Location = new System.Drawing.Point(3, 5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(250, 118);
            this.groupControl1.TabIndex = 26;
            this.groupControl1.Text = "Foreground Color";
            // 
            // fnTextFocused
            // 
            this.fnTextFocused.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTextFocused.ImageIndex = 0;
            this.fnTextFocused.ImageList = this.ilFunction;
            this.fnTextFocused.Location = new System.Drawing.Point(223, 83);
            this.fnTextFocused.Name = "fnTextFocused";
            this.fnTextFocused.Size = new System.Drawing.Size(22, 20);
            this.fnTextFocused.TabIndex = 19;
            this.fnTextFocused.TabStop = false;
            this.fnTextFocused.Click += new System.EventHandler(this.fnTextFocused_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(20, 86);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(44, 13);
            this.labelControl5.TabIndex = 18;
            this.labelControl5.Text = "Focused:";
            // 
            // colorTextFocused
            // 
            this.colorTextFocused.EditValue = System.Drawing.Color.Empty;
            this.colorTextFocused.Location = new System.Drawing.Point(68, 83);
            this.colorTextFocused.Name = "colorTextFocused";
            this.colorTextFocused.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorTextFocused.Properties.ShowSystemColors = false;
            this.colorTextFocused.Size = new System.Drawing.Size(149, 20);
            this.colorTextFocused.TabIndex = 17;
            this.colorTextFocused.EditValueChanged += new System.EventHandler(this.colorTextFocused_EditValueChanged);
            // 
            // fnTextDisabled
            // 
            this.fnTextDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTextDisabled.ImageIndex = 0;
            this.fnTextDisabled.ImageList = this.ilFunction;
            this.fnTextDisabled.Location = new System.Drawing.Point(223, 57);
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
            this.fnTextEnabled.Location = new System.Drawing.Point(223, 31);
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
            this.colorTextDisabled.Size = new System.Drawing.Size(149, 20);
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
            this.colorTextEnabled.Size = new System.Drawing.Size(149, 20);
            this.colorTextEnabled.TabIndex = 2;
            this.colorTextEnabled.EditValueChanged += new System.EventHandler(this.colorTextEnabled_EditValueChanged);
            // 
            // groupControl8
            // 
            this.groupControl8.Controls.Add(this.trackBorderWidth);
            this.groupControl8.Controls.Add(this.fnBorderWidth);
            this.groupControl8.Controls.Add(this.labelControl11);
            this.groupControl8.Controls.Add(this.fnBorderColor);
            this.groupControl8.Controls.Add(this.labelControl12);
            this.groupControl8.Controls.Add(this.colorBorder);
            this.groupControl8.Location = new System.Drawing.Point(3, 129);
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.Size = new System.Drawing.Size(250, 85);
            this.groupControl8.TabIndex = 28;
            this.groupControl8.Text = "Standard Border";
            // 
            // trackBorderWidth
            // 
            this.trackBorderWidth.EditValue = null;
            this.trackBorderWidth.Location = new System.Drawing.Point(68, 46);
            this.trackBorderWidth.Name = "trackBorderWidth";
            this.trackBorderWidth.Properties.ShowValueToolTip = true;
            this.trackBorderWidth.Size = new System.Drawing.Size(149, 45);
            this.trackBorderWidth.TabIndex = 27;
            this.trackBorderWidth.EditValueChanged += new System.EventHandler(this.trackBorderWidth_EditValueChanged);
            // 
            // fnBorderWidth
            // 
            this.fnBorderWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBorderWidth.ImageIndex = 0;
            this.fnBorderWidth.ImageList = this.ilFunction;
            this.fnBorderWidth.Location = new System.Drawing.Point(223, 50);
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
            this.fnBorderColor.Location = new System.Drawing.Point(223, 24);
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
            this.colorBorder.Size = new System.Drawing.Size(149, 20);
            this.colorBorder.TabIndex = 22;
            this.colorBorder.EditValueChanged += new System.EventHandler(this.colorBorder_EditValueChanged);
            // 
            // groupControl7
            // 
            this.groupControl7.Controls.Add(this.trackFocusedBorder);
            this.groupControl7.Controls.Add(this.fnFocusedBorderWidth);
            this.groupControl7.Controls.Add(this.labelControl8);
            this.groupControl7.Controls.Add(this.fnFocusedBorderColor);
            this.groupControl7.Controls.Add(this.labelControl9);
            this.groupControl7.Controls.Add(this.colorFocusedBorder);
            this.groupControl7.Location = new System.Drawing.Point(259, 129);
            this.groupControl7.Name = "groupControl7";
            this.groupControl7.Size = new System.Drawing.Size(250, 85);
            this.groupControl7.TabIndex = 29;
            this.groupControl7.Text = "Focused Border";
            // 
            // trackFocusedBorder
            // 
            this.trackFocusedBorder.EditValue = null;
            this.trackFocusedBorder.Location = new System.Drawing.Point(68, 46);
            this.trackFocusedBorder.Name = "trackFocusedBorder";
            this.trackFocusedBorder.Properties.ShowValueToolTip = true;
            this.trackFocusedBorder.Size = new System.Drawing.Size(149, 45);
            this.trackFocusedBorder.TabIndex = 27;
            this.trackFocusedBorder.EditValueChanged += new System.EventHandler(this.trackFocusedBorder_EditValueChanged);
            // 
            // fnFocusedBorderWidth
            // 
            this.fnFocusedBorderWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnFocusedBorderWidth.ImageIndex = 0;
            this.fnFocusedBorderWidth.ImageList = this.ilFunction;
            this.fnFocusedBorderWidth.Location = new System.Drawing.Point(223, 50);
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
            this.fnFocusedBorderColor.Location = new System.Drawing.Point(223, 24);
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
            this.colorFocusedBorder.Size = new System.Drawing.Size(149, 20);
            this.colorFocusedBorder.TabIndex = 22;
            this.colorFocusedBorder.EditValueChanged += new System.EventHandler(this.colorFocusedBorder_EditValueChanged);
            // 
            // ucInputDigitalInkAppearance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl7);
            this.Controls.Add(this.groupControl8);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "ucInputDigitalInkAppearance";
            this.Size = new System.Drawing.Size(515, 220);
            this.Load += new System.EventHandler(this.ucInputDigitalInkAppearance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundFocused.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextFocused.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).EndInit();
            this.groupControl8.ResumeLayout(false);
            this.groupControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBorderWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
            this.groupControl7.ResumeLayout(false);
            this.groupControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackFocusedBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackFocusedBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorFocusedBorder.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private PropertyScriptToolTipButton fnBackgroundDisabled;
        private PropertyScriptToolTipButton fnBackgroundEnabled;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private ZColorPickEdit colorBackgroundDisabled;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private ZColorPickEdit colorBackgroundEnabled;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private PropertyScriptToolTipButton fnTextDisabled;
        private PropertyScriptToolTipButton fnTextEnabled;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private ZColorPickEdit colorTextDisabled;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private ZColorPickEdit colorTextEnabled;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.TrackBarControl trackBorderWidth;
        private PropertyScriptToolTipButton fnBorderWidth;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private PropertyScriptToolTipButton fnBorderColor;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private ZColorPickEdit colorBorder;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraEditors.TrackBarControl trackFocusedBorder;
        private PropertyScriptToolTipButton fnFocusedBorderWidth;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private PropertyScriptToolTipButton fnFocusedBorderColor;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private ZColorPickEdit colorFocusedBorder;
        private PropertyScriptToolTipButton fnBackgroundFocused;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private ZColorPickEdit colorBackgroundFocused;
        private PropertyScriptToolTipButton fnTextFocused;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private ZColorPickEdit colorTextFocused;
    }
}
