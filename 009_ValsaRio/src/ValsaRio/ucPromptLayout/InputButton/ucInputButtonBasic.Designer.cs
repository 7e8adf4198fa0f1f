namespace ValsaRio.ucPromptLayout.InputButton
{
    partial class ucInputButtonBasic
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputButtonBasic));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.tbImageFileDisabled = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.fnImageFileDisabled = new PropertyScriptToolTipButton();
            this.fnImageHeight = new PropertyScriptToolTipButton();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.spinImageHeight = new DevExpress.XtraEditors.SpinEdit();
            this.tbImageFileFocused = new DevExpress.XtraEditors.ButtonEdit();
            this.fnImageWidth = new PropertyScriptToolTipButton();
            this.fnImageFileFocused = new PropertyScriptToolTipButton();
            this.spinImageWidth = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.tbImageFilePressed = new DevExpress.XtraEditors.ButtonEdit();
            this.fnImageFilePressed = new PropertyScriptToolTipButton();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.fnImageVertMargin = new PropertyScriptToolTipButton();
            this.spinImageVertMargin = new DevExpress.XtraEditors.SpinEdit();
            this.tbImageFile = new DevExpress.XtraEditors.ButtonEdit();
            this.fnImageHorzMargin = new PropertyScriptToolTipButton();
            this.fnImageAlignment = new PropertyScriptToolTipButton();
            this.spinImageHorzMargin = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.cbImageAlignment = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.fnImageFile = new PropertyScriptToolTipButton();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.fnTextVertMargin = new PropertyScriptToolTipButton();
            this.spinTextVertMargin = new DevExpress.XtraEditors.SpinEdit();
            this.fnTextHorzMargin = new PropertyScriptToolTipButton();
            this.fnTextAlignment = new PropertyScriptToolTipButton();
            this.spinTextHorzMargin = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.cbTextAlignment = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.tbButtonText = new DevExpress.XtraEditors.TextEdit();
            this.fnButtonText = new PropertyScriptToolTipButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.fnTabstop = new PropertyScriptToolTipButton();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.chkTabstop = new DevExpress.XtraEditors.CheckEdit();
            this.fnDisabled = new PropertyScriptToolTipButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.chkDisabled = new DevExpress.XtraEditors.CheckEdit();
            this.fnHidden = new PropertyScriptToolTipButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.chkHidden = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnChangePromptName = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbElementName = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbImageFileDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinImageHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbImageFileFocused.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinImageWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbImageFilePressed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinImageVertMargin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbImageFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinImageHorzMargin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbImageAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinTextVertMargin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTextHorzMargin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTextAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbButtonText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTabstop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.labelControl17);
            this.groupControl4.Controls.Add(this.tbImageFileDisabled);
            this.groupControl4.Controls.Add(this.labelControl18);
            this.groupControl4.Controls.Add(this.fnImageFileDisabled);
            this.groupControl4.Controls.Add(this.fnImageHeight);
            this.groupControl4.Controls.Add(this.labelControl16);
            this.groupControl4.Controls.Add(this.spinImageHeight);
            this.groupControl4.Controls.Add(this.tbImageFileFocused);
            this.groupControl4.Controls.Add(this.fnImageWidth);
            this.groupControl4.Controls.Add(this.fnImageFileFocused);
            this.groupControl4.Controls.Add(this.spinImageWidth);
            this.groupControl4.Controls.Add(this.labelControl19);
            this.groupControl4.Controls.Add(this.labelControl15);
            this.groupControl4.Controls.Add(this.tbImageFilePressed);
            this.groupControl4.Controls.Add(this.fnImageFilePressed);
            this.groupControl4.Controls.Add(this.labelControl14);
            this.groupControl4.Controls.Add(this.labelControl13);
            this.groupControl4.Controls.Add(this.labelControl12);
            this.groupControl4.Controls.Add(this.fnImageVertMargin);
            this.groupControl4.Controls.Add(this.spinImageVertMargin);
            this.groupControl4.Controls.Add(this.tbImageFile);
            this.groupControl4.Controls.Add(this.fnImageHorzMargin);
            this.groupControl4.Controls.Add(this.fnImageAlignment);
            this.groupControl4.Controls.Add(this.spinImageHorzMargin);
            this.groupControl4.Controls.Add(this.labelControl8);
            this.groupControl4.Controls.Add(this.cbImageAlignment);
            this.groupControl4.Controls.Add(this.labelControl9);
            this.groupControl4.Controls.Add(this.fnImageFile);
            this.groupControl4.Controls.Add(this.labelControl10);
            this.groupControl4.Location = new System.Drawing.Point(3, 286);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(369, 210);
            this.groupControl4.TabIndex = 35;
            this.groupControl4.Text = "Button Image";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(248, 105);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(35, 13);
            this.labelControl17.TabIndex = 36;
            this.labelControl17.Text = "Height:";
            // 
            // tbImageFileDisabled
            // 
            this.tbImageFileDisabled.Location = new System.Drawing.Point(101, 180);
            this.tbImageFileDisabled.Name = "tbImageFileDisabled";
            this.tbImageFileDisabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tbImageFileDisabled.Size = new System.Drawing.Size(234, 20);
            this.tbImageFileDisabled.TabIndex = 16;
            this.tbImageFileDisabled.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbImageFileDisabled_ButtonClick);
            this.tbImageFileDisabled.EditValueChanged += new System.EventHandler(this.tbImageFileDisabled_EditValueChanged);
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(101, 105);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(32, 13);
            this.labelControl18.TabIndex = 35;
            this.labelControl18.Text = "Width:";
            // 
            // fnImageFileDisabled
            // 
            this.fnImageFileDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnImageFileDisabled.ImageOptions.ImageIndex = 0;
            this.fnImageFileDisabled.ImageOptions.ImageList = this.ilFunction;
            this.fnImageFileDisabled.Location = new System.Drawing.Point(341, 180);
            this.fnImageFileDisabled.Name = "fnImageFileDisabled";
            this.fnImageFileDisabled.Size = new System.Drawing.Size(22, 20);
            this.fnImageFileDisabled.TabIndex = 17;
            this.fnImageFileDisabled.TabStop = false;
            this.fnImageFileDisabled.Click += new System.EventHandler(this.fnImageFileDisabled_Click);
            // 
            // fnImageHeight
            // 
            this.fnImageHeight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnImageHeight.ImageOptions.ImageIndex = 0;
            this.fnImageHeight.ImageOptions.ImageList = this.ilFunction;
            this.fnImageHeight.Location = new System.Drawing.Point(342, 102);
            this.fnImageHeight.Name = "fnImageHeight";
            this.fnImageHeight.Size = new System.Drawing.Size(22, 20);
            this.fnImageHeight.TabIndex = 11;
            this.fnImageHeight.TabStop = false;
            this.fnImageHeight.Click += new System.EventHandler(this.fnImageHeight_Click);
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(15, 183);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(77, 13);
            this.labelControl16.TabIndex = 46;
            this.labelControl16.Text = "Disabled Image:";
            // 
            // spinImageHeight
            // 
            this.spinImageHeight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinImageHeight.Location = new System.Drawing.Point(293, 102);
            this.spinImageHeight.Name = "spinImageHeight";
            this.spinImageHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinImageHeight.Properties.IsFloatValue = false;
            this.spinImageHeight.Properties.Mask.EditMask = "N00";
            this.spinImageHeight.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.spinImageHeight.Size = new System.Drawing.Size(43, 20);
            this.spinImageHeight.TabIndex = 10;
            this.spinImageHeight.EditValueChanged += new System.EventHandler(this.spinImageHeight_EditValueChanged);
            // 
            // tbImageFileFocused
            // 
            this.tbImageFileFocused.Location = new System.Drawing.Point(101, 154);
            this.tbImageFileFocused.Name = "tbImageFileFocused";
            this.tbImageFileFocused.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tbImageFileFocused.Size = new System.Drawing.Size(234, 20);
            this.tbImageFileFocused.TabIndex = 14;
            this.tbImageFileFocused.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbImageFileFocused_ButtonClick);
            this.tbImageFileFocused.EditValueChanged += new System.EventHandler(this.tbImageFileFocused_EditValueChanged);
            // 
            // fnImageWidth
            // 
            this.fnImageWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnImageWidth.ImageOptions.ImageIndex = 0;
            this.fnImageWidth.ImageOptions.ImageList = this.ilFunction;
            this.fnImageWidth.Location = new System.Drawing.Point(208, 102);
            this.fnImageWidth.Name = "fnImageWidth";
            this.fnImageWidth.Size = new System.Drawing.Size(22, 20);
            this.fnImageWidth.TabIndex = 9;
            this.fnImageWidth.TabStop = false;
            this.fnImageWidth.Click += new System.EventHandler(this.fnImageWidth_Click);
            // 
            // fnImageFileFocused
            // 
            this.fnImageFileFocused.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnImageFileFocused.ImageOptions.ImageIndex = 0;
            this.fnImageFileFocused.ImageOptions.ImageList = this.ilFunction;
            this.fnImageFileFocused.Location = new System.Drawing.Point(341, 154);
            this.fnImageFileFocused.Name = "fnImageFileFocused";
            this.fnImageFileFocused.Size = new System.Drawing.Size(22, 20);
            this.fnImageFileFocused.TabIndex = 15;
            this.fnImageFileFocused.TabStop = false;
            this.fnImageFileFocused.Click += new System.EventHandler(this.fnImageFileFocused_Click);
            // 
            // spinImageWidth
            // 
            this.spinImageWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinImageWidth.Location = new System.Drawing.Point(159, 102);
            this.spinImageWidth.Name = "spinImageWidth";
            this.spinImageWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinImageWidth.Properties.IsFloatValue = false;
            this.spinImageWidth.Properties.Mask.EditMask = "N00";
            this.spinImageWidth.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.spinImageWidth.Size = new System.Drawing.Size(43, 20);
            this.spinImageWidth.TabIndex = 8;
            this.spinImageWidth.EditValueChanged += new System.EventHandler(this.spinImageWidth_EditValueChanged);
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(16, 105);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(70, 13);
            this.labelControl19.TabIndex = 30;
            this.labelControl19.Text = "Image Scaling:";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(15, 157);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(77, 13);
            this.labelControl15.TabIndex = 43;
            this.labelControl15.Text = "Focused Image:";
            // 
            // tbImageFilePressed
            // 
            this.tbImageFilePressed.Location = new System.Drawing.Point(101, 128);
            this.tbImageFilePressed.Name = "tbImageFilePressed";
            this.tbImageFilePressed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tbImageFilePressed.Size = new System.Drawing.Size(234, 20);
            this.tbImageFilePressed.TabIndex = 12;
            this.tbImageFilePressed.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbImageFilePressed_ButtonClick);
            this.tbImageFilePressed.EditValueChanged += new System.EventHandler(this.tbImageFilePressed_EditValueChanged);
            // 
            // fnImageFilePressed
            // 
            this.fnImageFilePressed.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnImageFilePressed.ImageOptions.ImageIndex = 0;
            this.fnImageFilePressed.ImageOptions.ImageList = this.ilFunction;
            this.fnImageFilePressed.Location = new System.Drawing.Point(341, 128);
            this.fnImageFilePressed.Name = "fnImageFilePressed";
            this.fnImageFilePressed.Size = new System.Drawing.Size(22, 20);
            this.fnImageFilePressed.TabIndex = 13;
            this.fnImageFilePressed.TabStop = false;
            this.fnImageFilePressed.Click += new System.EventHandler(this.fnImageFilePressed_Click);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(15, 131);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(75, 13);
            this.labelControl14.TabIndex = 40;
            this.labelControl14.Text = "Pressed Image:";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(248, 79);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(39, 13);
            this.labelControl13.TabIndex = 39;
            this.labelControl13.Text = "Vertical:";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(101, 79);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(52, 13);
            this.labelControl12.TabIndex = 38;
            this.labelControl12.Text = "Horizontal:";
            // 
            // fnImageVertMargin
            // 
            this.fnImageVertMargin.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnImageVertMargin.ImageOptions.ImageIndex = 0;
            this.fnImageVertMargin.ImageOptions.ImageList = this.ilFunction;
            this.fnImageVertMargin.Location = new System.Drawing.Point(342, 76);
            this.fnImageVertMargin.Name = "fnImageVertMargin";
            this.fnImageVertMargin.Size = new System.Drawing.Size(22, 20);
            this.fnImageVertMargin.TabIndex = 7;
            this.fnImageVertMargin.TabStop = false;
            this.fnImageVertMargin.Click += new System.EventHandler(this.fnImageVertMargin_Click);
            // 
            // spinImageVertMargin
            // 
            this.spinImageVertMargin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinImageVertMargin.Location = new System.Drawing.Point(293, 76);
            this.spinImageVertMargin.Name = "spinImageVertMargin";
            this.spinImageVertMargin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinImageVertMargin.Properties.IsFloatValue = false;
            this.spinImageVertMargin.Properties.Mask.EditMask = "N00";
            this.spinImageVertMargin.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.spinImageVertMargin.Size = new System.Drawing.Size(43, 20);
            this.spinImageVertMargin.TabIndex = 6;
            this.spinImageVertMargin.ValueChanged += new System.EventHandler(this.spinImageVertMargin_ValueChanged);
            // 
            // tbImageFile
            // 
            this.tbImageFile.Location = new System.Drawing.Point(102, 24);
            this.tbImageFile.Name = "tbImageFile";
            this.tbImageFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tbImageFile.Size = new System.Drawing.Size(234, 20);
            this.tbImageFile.TabIndex = 0;
            this.tbImageFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbImageFile_ButtonClick);
            this.tbImageFile.EditValueChanged += new System.EventHandler(this.tbImageFile_EditValueChanged);
            // 
            // fnImageHorzMargin
            // 
            this.fnImageHorzMargin.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnImageHorzMargin.ImageOptions.ImageIndex = 0;
            this.fnImageHorzMargin.ImageOptions.ImageList = this.ilFunction;
            this.fnImageHorzMargin.Location = new System.Drawing.Point(208, 76);
            this.fnImageHorzMargin.Name = "fnImageHorzMargin";
            this.fnImageHorzMargin.Size = new System.Drawing.Size(22, 20);
            this.fnImageHorzMargin.TabIndex = 5;
            this.fnImageHorzMargin.TabStop = false;
            this.fnImageHorzMargin.Click += new System.EventHandler(this.fnImageHorzMargin_Click);
            // 
            // fnImageAlignment
            // 
            this.fnImageAlignment.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnImageAlignment.ImageOptions.ImageIndex = 0;
            this.fnImageAlignment.ImageOptions.ImageList = this.ilFunction;
            this.fnImageAlignment.Location = new System.Drawing.Point(342, 50);
            this.fnImageAlignment.Name = "fnImageAlignment";
            this.fnImageAlignment.Size = new System.Drawing.Size(22, 20);
            this.fnImageAlignment.TabIndex = 3;
            this.fnImageAlignment.TabStop = false;
            this.fnImageAlignment.Click += new System.EventHandler(this.fnImageAlignment_Click);
            // 
            // spinImageHorzMargin
            // 
            this.spinImageHorzMargin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinImageHorzMargin.Location = new System.Drawing.Point(159, 76);
            this.spinImageHorzMargin.Name = "spinImageHorzMargin";
            this.spinImageHorzMargin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinImageHorzMargin.Properties.IsFloatValue = false;
            this.spinImageHorzMargin.Properties.Mask.EditMask = "N00";
            this.spinImageHorzMargin.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.spinImageHorzMargin.Size = new System.Drawing.Size(43, 20);
            this.spinImageHorzMargin.TabIndex = 4;
            this.spinImageHorzMargin.ValueChanged += new System.EventHandler(this.spinImageHorzMargin_ValueChanged);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(16, 79);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(36, 13);
            this.labelControl8.TabIndex = 31;
            this.labelControl8.Text = "Margin:";
            // 
            // cbImageAlignment
            // 
            this.cbImageAlignment.Location = new System.Drawing.Point(102, 50);
            this.cbImageAlignment.Name = "cbImageAlignment";
            this.cbImageAlignment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbImageAlignment.Size = new System.Drawing.Size(121, 20);
            this.cbImageAlignment.TabIndex = 2;
            this.cbImageAlignment.SelectedValueChanged += new System.EventHandler(this.cbImageAlignment_SelectedValueChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(16, 53);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(51, 13);
            this.labelControl9.TabIndex = 29;
            this.labelControl9.Text = "Alignment:";
            // 
            // fnImageFile
            // 
            this.fnImageFile.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnImageFile.ImageOptions.ImageIndex = 0;
            this.fnImageFile.ImageOptions.ImageList = this.ilFunction;
            this.fnImageFile.Location = new System.Drawing.Point(342, 24);
            this.fnImageFile.Name = "fnImageFile";
            this.fnImageFile.Size = new System.Drawing.Size(22, 20);
            this.fnImageFile.TabIndex = 1;
            this.fnImageFile.TabStop = false;
            this.fnImageFile.Click += new System.EventHandler(this.fnImageFile_Click);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(16, 27);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(53, 13);
            this.labelControl10.TabIndex = 26;
            this.labelControl10.Text = "Image File:";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.labelControl11);
            this.groupControl3.Controls.Add(this.labelControl3);
            this.groupControl3.Controls.Add(this.fnTextVertMargin);
            this.groupControl3.Controls.Add(this.spinTextVertMargin);
            this.groupControl3.Controls.Add(this.fnTextHorzMargin);
            this.groupControl3.Controls.Add(this.fnTextAlignment);
            this.groupControl3.Controls.Add(this.spinTextHorzMargin);
            this.groupControl3.Controls.Add(this.labelControl7);
            this.groupControl3.Controls.Add(this.cbTextAlignment);
            this.groupControl3.Controls.Add(this.labelControl6);
            this.groupControl3.Controls.Add(this.tbButtonText);
            this.groupControl3.Controls.Add(this.fnButtonText);
            this.groupControl3.Controls.Add(this.labelControl2);
            this.groupControl3.Location = new System.Drawing.Point(3, 173);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(369, 107);
            this.groupControl3.TabIndex = 34;
            this.groupControl3.Text = "Button Text";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(248, 79);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(39, 13);
            this.labelControl11.TabIndex = 29;
            this.labelControl11.Text = "Vertical:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(101, 79);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(52, 13);
            this.labelControl3.TabIndex = 28;
            this.labelControl3.Text = "Horizontal:";
            // 
            // fnTextVertMargin
            // 
            this.fnTextVertMargin.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTextVertMargin.ImageOptions.ImageIndex = 0;
            this.fnTextVertMargin.ImageOptions.ImageList = this.ilFunction;
            this.fnTextVertMargin.Location = new System.Drawing.Point(342, 76);
            this.fnTextVertMargin.Name = "fnTextVertMargin";
            this.fnTextVertMargin.Size = new System.Drawing.Size(22, 20);
            this.fnTextVertMargin.TabIndex = 7;
            this.fnTextVertMargin.TabStop = false;
            this.fnTextVertMargin.Click += new System.EventHandler(this.fnTextVertMargin_Click);
            // 
            // spinTextVertMargin
            // 
            this.spinTextVertMargin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinTextVertMargin.Location = new System.Drawing.Point(293, 76);
            this.spinTextVertMargin.Name = "spinTextVertMargin";
            this.spinTextVertMargin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinTextVertMargin.Properties.IsFloatValue = false;
            this.spinTextVertMargin.Properties.Mask.EditMask = "N00";
            this.spinTextVertMargin.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinTextVertMargin.Size = new System.Drawing.Size(43, 20);
            this.spinTextVertMargin.TabIndex = 6;
            this.spinTextVertMargin.ValueChanged += new System.EventHandler(this.spinTextVertMargin_ValueChanged);
            // 
            // fnTextHorzMargin
            // 
            this.fnTextHorzMargin.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTextHorzMargin.ImageOptions.ImageIndex = 0;
            this.fnTextHorzMargin.ImageOptions.ImageList = this.ilFunction;
            this.fnTextHorzMargin.Location = new System.Drawing.Point(208, 76);
            this.fnTextHorzMargin.Name = "fnTextHorzMargin";
            this.fnTextHorzMargin.Size = new System.Drawing.Size(22, 20);
            this.fnTextHorzMargin.TabIndex = 5;
            this.fnTextHorzMargin.TabStop = false;
            this.fnTextHorzMargin.Click += new System.EventHandler(this.fnTextHorzMargin_Click);
            // 
            // fnTextAlignment
            // 
            this.fnTextAlignment.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTextAlignment.ImageOptions.ImageIndex = 0;
            this.fnTextAlignment.ImageOptions.ImageList = this.ilFunction;
            this.fnTextAlignment.Location = new System.Drawing.Point(342, 50);
            this.fnTextAlignment.Name = "fnTextAlignment";
            this.fnTextAlignment.Size = new System.Drawing.Size(22, 20);
            this.fnTextAlignment.TabIndex = 3;
            this.fnTextAlignment.TabStop = false;
            this.fnTextAlignment.Click += new System.EventHandler(this.fnTextAlignment_Click);
            // 
            // spinTextHorzMargin
            // 
            this.spinTextHorzMargin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinTextHorzMargin.Location = new System.Drawing.Point(159, 76);
            this.spinTextHorzMargin.Name = "spinTextHorzMargin";
            this.spinTextHorzMargin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinTextHorzMargin.Properties.IsFloatValue = false;
            this.spinTextHorzMargin.Properties.Mask.EditMask = "N00";
            this.spinTextHorzMargin.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinTextHorzMargin.Size = new System.Drawing.Size(43, 20);
            this.spinTextHorzMargin.TabIndex = 4;
            this.spinTextHorzMargin.ValueChanged += new System.EventHandler(this.spinTextHorzMargin_ValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(16, 79);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(36, 13);
            this.labelControl7.TabIndex = 22;
            this.labelControl7.Text = "Margin:";
            // 
            // cbTextAlignment
            // 
            this.cbTextAlignment.Location = new System.Drawing.Point(102, 50);
            this.cbTextAlignment.Name = "cbTextAlignment";
            this.cbTextAlignment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTextAlignment.Size = new System.Drawing.Size(121, 20);
            this.cbTextAlignment.TabIndex = 2;
            this.cbTextAlignment.SelectedValueChanged += new System.EventHandler(this.cbTextAlignment_SelectedValueChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(16, 53);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(51, 13);
            this.labelControl6.TabIndex = 20;
            this.labelControl6.Text = "Alignment:";
            // 
            // tbButtonText
            // 
            this.tbButtonText.Location = new System.Drawing.Point(102, 24);
            this.tbButtonText.Name = "tbButtonText";
            this.tbButtonText.Size = new System.Drawing.Size(234, 20);
            this.tbButtonText.TabIndex = 0;
            this.tbButtonText.EditValueChanged += new System.EventHandler(this.tbButtonText_EditValueChanged);
            // 
            // fnButtonText
            // 
            this.fnButtonText.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnButtonText.ImageOptions.ImageIndex = 0;
            this.fnButtonText.ImageOptions.ImageList = this.ilFunction;
            this.fnButtonText.Location = new System.Drawing.Point(342, 24);
            this.fnButtonText.Name = "fnButtonText";
            this.fnButtonText.Size = new System.Drawing.Size(22, 20);
            this.fnButtonText.TabIndex = 1;
            this.fnButtonText.TabStop = false;
            this.fnButtonText.Click += new System.EventHandler(this.fnButtonText_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(16, 27);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(26, 13);
            this.labelControl2.TabIndex = 17;
            this.labelControl2.Text = "Text:";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.fnTabstop);
            this.groupControl2.Controls.Add(this.labelControl20);
            this.groupControl2.Controls.Add(this.chkTabstop);
            this.groupControl2.Controls.Add(this.fnDisabled);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.chkDisabled);
            this.groupControl2.Controls.Add(this.fnHidden);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.chkHidden);
            this.groupControl2.Location = new System.Drawing.Point(3, 65);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(369, 102);
            this.groupControl2.TabIndex = 33;
            this.groupControl2.Text = "Button Properties";
            // 
            // fnTabstop
            // 
            this.fnTabstop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTabstop.ImageOptions.ImageIndex = 0;
            this.fnTabstop.ImageOptions.ImageList = this.ilFunction;
            this.fnTabstop.Location = new System.Drawing.Point(342, 76);
            this.fnTabstop.Name = "fnTabstop";
            this.fnTabstop.Size = new System.Drawing.Size(22, 20);
            this.fnTabstop.TabIndex = 5;
            this.fnTabstop.TabStop = false;
            this.fnTabstop.Click += new System.EventHandler(this.fnTabstop_Click);
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(16, 77);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(43, 13);
            this.labelControl20.TabIndex = 29;
            this.labelControl20.Text = "Tabstop:";
            // 
            // chkTabstop
            // 
            this.chkTabstop.Location = new System.Drawing.Point(100, 74);
            this.chkTabstop.Name = "chkTabstop";
            this.chkTabstop.Properties.Caption = "";
            this.chkTabstop.Size = new System.Drawing.Size(20, 19);
            this.chkTabstop.TabIndex = 4;
            this.chkTabstop.CheckedChanged += new System.EventHandler(this.chkTabstop_CheckedChanged);
            // 
            // fnDisabled
            // 
            this.fnDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDisabled.ImageOptions.ImageIndex = 0;
            this.fnDisabled.ImageOptions.ImageList = this.ilFunction;
            this.fnDisabled.Location = new System.Drawing.Point(342, 51);
            this.fnDisabled.Name = "fnDisabled";
            this.fnDisabled.Size = new System.Drawing.Size(22, 20);
            this.fnDisabled.TabIndex = 3;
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
            this.chkDisabled.Location = new System.Drawing.Point(100, 49);
            this.chkDisabled.Name = "chkDisabled";
            this.chkDisabled.Properties.Caption = "";
            this.chkDisabled.Size = new System.Drawing.Size(20, 19);
            this.chkDisabled.TabIndex = 2;
            this.chkDisabled.CheckedChanged += new System.EventHandler(this.chkDisabled_CheckedChanged);
            // 
            // fnHidden
            // 
            this.fnHidden.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnHidden.ImageOptions.ImageIndex = 0;
            this.fnHidden.ImageOptions.ImageList = this.ilFunction;
            this.fnHidden.Location = new System.Drawing.Point(342, 26);
            this.fnHidden.Name = "fnHidden";
            this.fnHidden.Size = new System.Drawing.Size(22, 20);
            this.fnHidden.TabIndex = 1;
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
            this.chkHidden.Location = new System.Drawing.Point(100, 24);
            this.chkHidden.Name = "chkHidden";
            this.chkHidden.Properties.Caption = "";
            this.chkHidden.Size = new System.Drawing.Size(20, 19);
            this.chkHidden.TabIndex = 0;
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
            this.btnChangePromptName.ImageOptions.Image = global::ValsaRio.Properties.Resources.Rename_16;
            this.btnChangePromptName.Location = new System.Drawing.Point(342, 28);
            this.btnChangePromptName.Name = "btnChangePromptName";
            this.btnChangePromptName.Size = new System.Drawing.Size(20, 16);
            this.btnChangePromptName.TabIndex = 1;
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
            // ucInputButtonBasic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "ucInputButtonBasic";
            this.Size = new System.Drawing.Size(378, 502);
            this.Load += new System.EventHandler(this.ucInputButtonBasic_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbImageFileDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinImageHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbImageFileFocused.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinImageWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbImageFilePressed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinImageVertMargin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbImageFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinImageHorzMargin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbImageAlignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinTextVertMargin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTextHorzMargin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTextAlignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbButtonText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTabstop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.ButtonEdit tbImageFileDisabled;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private PropertyScriptToolTipButton fnImageFileDisabled;
        private PropertyScriptToolTipButton fnImageHeight;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.SpinEdit spinImageHeight;
        private DevExpress.XtraEditors.ButtonEdit tbImageFileFocused;
        private PropertyScriptToolTipButton fnImageWidth;
        private PropertyScriptToolTipButton fnImageFileFocused;
        private DevExpress.XtraEditors.SpinEdit spinImageWidth;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.ButtonEdit tbImageFilePressed;
        private PropertyScriptToolTipButton fnImageFilePressed;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private PropertyScriptToolTipButton fnImageVertMargin;
        private DevExpress.XtraEditors.SpinEdit spinImageVertMargin;
        private DevExpress.XtraEditors.ButtonEdit tbImageFile;
        private PropertyScriptToolTipButton fnImageHorzMargin;
        private PropertyScriptToolTipButton fnImageAlignment;
        private DevExpress.XtraEditors.SpinEdit spinImageHorzMargin;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbImageAlignment;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private PropertyScriptToolTipButton fnImageFile;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private PropertyScriptToolTipButton fnTextVertMargin;
        private DevExpress.XtraEditors.SpinEdit spinTextVertMargin;
        private PropertyScriptToolTipButton fnTextHorzMargin;
        private PropertyScriptToolTipButton fnTextAlignment;
        private DevExpress.XtraEditors.SpinEdit spinTextHorzMargin;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbTextAlignment;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit tbButtonText;
        private PropertyScriptToolTipButton fnButtonText;
        private DevExpress.XtraEditors.LabelControl labelControl2;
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
    }
}
