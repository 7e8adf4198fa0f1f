namespace ValsaRio.ucPromptLayout.StaticShape
{
    partial class ucStaticShapeAppearance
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucStaticShapeAppearance));
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.grpBorderLocations = new DevExpress.XtraEditors.GroupControl();
            this.fnBorderBottom = new PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.pbBorder = new System.Windows.Forms.PictureBox();
            this.chkBorderBottom = new DevExpress.XtraEditors.CheckButton();
            this.fnBorderLeft = new PropertyScriptToolTipButton();
            this.chkBorderRight = new DevExpress.XtraEditors.CheckButton();
            this.chkBorderLeft = new DevExpress.XtraEditors.CheckButton();
            this.chkBorderTop = new DevExpress.XtraEditors.CheckButton();
            this.fnBorderRight = new PropertyScriptToolTipButton();
            this.fnBorderTop = new PropertyScriptToolTipButton();
            this.colorBorder = new ZColorPickEdit();
            this.trackbarBorderWidth = new DevExpress.XtraEditors.TrackBarControl();
            this.fnBorderWidth = new PropertyScriptToolTipButton();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.fnBorderColor = new PropertyScriptToolTipButton();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.grpFill = new DevExpress.XtraEditors.GroupControl();
            this.spinCornerRadius = new DevExpress.XtraEditors.SpinEdit();
            this.fnCornerRadius = new PropertyScriptToolTipButton();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.cbColorMode = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.fnMode = new PropertyScriptToolTipButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.colorForeground = new ZColorPickEdit();
            this.fnForeground = new PropertyScriptToolTipButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackground = new ZColorPickEdit();
            this.fnBackground = new PropertyScriptToolTipButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.grpDropShadow = new DevExpress.XtraEditors.GroupControl();
            this.trackbarDropShadowDistance = new DevExpress.XtraEditors.TrackBarControl();
            this.fnDropShadowDistance = new PropertyScriptToolTipButton();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.fnDropShadowColor = new PropertyScriptToolTipButton();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.colorDropShadowColor = new ZColorPickEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpBorderLocations)).BeginInit();
            this.grpBorderLocations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarBorderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFill)).BeginInit();
            this.grpFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinCornerRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbColorMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorForeground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDropShadow)).BeginInit();
            this.grpDropShadow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarDropShadowDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarDropShadowDistance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorDropShadowColor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.grpBorderLocations);
            this.groupControl5.Controls.Add(this.colorBorder);
            this.groupControl5.Controls.Add(this.trackbarBorderWidth);
            this.groupControl5.Controls.Add(this.fnBorderWidth);
            this.groupControl5.Controls.Add(this.labelControl14);
            this.groupControl5.Controls.Add(this.fnBorderColor);
            this.groupControl5.Controls.Add(this.labelControl13);
            this.groupControl5.Location = new System.Drawing.Point(3, 148);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(279, 241);
            this.groupControl5.TabIndex = 26;
            this.groupControl5.Text = "Border";
            // 
            // grpBorderLocations
            // 
            this.grpBorderLocations.Controls.Add(this.fnBorderBottom);
            this.grpBorderLocations.Controls.Add(this.pbBorder);
            this.grpBorderLocations.Controls.Add(this.chkBorderBottom);
            this.grpBorderLocations.Controls.Add(this.fnBorderLeft);
            this.grpBorderLocations.Controls.Add(this.chkBorderRight);
            this.grpBorderLocations.Controls.Add(this.chkBorderLeft);
            this.grpBorderLocations.Controls.Add(this.chkBorderTop);
            this.grpBorderLocations.Controls.Add(this.fnBorderRight);
            this.grpBorderLocations.Controls.Add(this.fnBorderTop);
            this.grpBorderLocations.Location = new System.Drawing.Point(98, 89);
            this.grpBorderLocations.Name = "grpBorderLocations";
            this.grpBorderLocations.Size = new System.Drawing.Size(165, 144);
            this.grpBorderLocations.TabIndex = 28;
            this.grpBorderLocations.Text = "Locations";
            // 
            // fnBorderBottom
            // 
            this.fnBorderBottom.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBorderBottom.ImageIndex = 0;
            this.fnBorderBottom.ImageList = this.ilFunction;
            this.fnBorderBottom.Location = new System.Drawing.Point(96, 113);
            this.fnBorderBottom.Name = "fnBorderBottom";
            this.fnBorderBottom.Size = new System.Drawing.Size(22, 20);
            this.fnBorderBottom.TabIndex = 26;
            this.fnBorderBottom.TabStop = false;
            this.fnBorderBottom.Click += new System.EventHandler(this.fnBorderBottom_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // pbBorder
            // 
            this.pbBorder.Location = new System.Drawing.Point(59, 55);
            this.pbBorder.Name = "pbBorder";
            this.pbBorder.Size = new System.Drawing.Size(48, 48);
            this.pbBorder.TabIndex = 4;
            this.pbBorder.TabStop = false;
            this.pbBorder.Paint += new System.Windows.Forms.PaintEventHandler(this.pbBorder_Paint);
            // 
            // chkBorderBottom
            // 
            this.chkBorderBottom.Image = global::ValsaRio.Properties.Resources.BorderEdges_Bottom;
            this.chkBorderBottom.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.chkBorderBottom.Location = new System.Drawing.Point(71, 111);
            this.chkBorderBottom.Name = "chkBorderBottom";
            this.chkBorderBottom.Size = new System.Drawing.Size(24, 24);
            this.chkBorderBottom.TabIndex = 3;
            this.chkBorderBottom.CheckedChanged += new System.EventHandler(this.chkBorderBottom_CheckedChanged);
            // 
            // fnBorderLeft
            // 
            this.fnBorderLeft.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBorderLeft.ImageIndex = 0;
            this.fnBorderLeft.ImageList = this.ilFunction;
            this.fnBorderLeft.Location = new System.Drawing.Point(5, 69);
            this.fnBorderLeft.Name = "fnBorderLeft";
            this.fnBorderLeft.Size = new System.Drawing.Size(22, 20);
            this.fnBorderLeft.TabIndex = 25;
            this.fnBorderLeft.TabStop = false;
            this.fnBorderLeft.Click += new System.EventHandler(this.fnBorderLeft_Click);
            // 
            // chkBorderRight
            // 
            this.chkBorderRight.Image = global::ValsaRio.Properties.Resources.BorderEdges_Right;
            this.chkBorderRight.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.chkBorderRight.Location = new System.Drawing.Point(113, 67);
            this.chkBorderRight.Name = "chkBorderRight";
            this.chkBorderRight.Size = new System.Drawing.Size(24, 24);
            this.chkBorderRight.TabIndex = 2;
            this.chkBorderRight.CheckedChanged += new System.EventHandler(this.chkBorderRight_CheckedChanged);
            // 
            // chkBorderLeft
            // 
            this.chkBorderLeft.Image = global::ValsaRio.Properties.Resources.BorderEdges_Left;
            this.chkBorderLeft.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.chkBorderLeft.Location = new System.Drawing.Point(31, 67);
            this.chkBorderLeft.Name = "chkBorderLeft";
            this.chkBorderLeft.Size = new System.Drawing.Size(24, 24);
            this.chkBorderLeft.TabIndex = 1;
            this.chkBorderLeft.CheckedChanged += new System.EventHandler(this.chkBorderLeft_CheckedChanged);
            // 
            // chkBorderTop
            // 
            this.chkBorderTop.Image = global::ValsaRio.Properties.Resources.BorderEdges_Top;
            this.chkBorderTop.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.chkBorderTop.Location = new System.Drawing.Point(71, 25);
            this.chkBorderTop.Name = "chkBorderTop";
            this.chkBorderTop.Size = new System.Drawing.Size(24, 24);
            this.chkBorderTop.TabIndex = 0;
            this.chkBorderTop.CheckedChanged += new System.EventHandler(this.chkBorderTop_CheckedChanged);
            // 
            // fnBorderRight
            // 
            this.fnBorderRight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBorderRight.ImageIndex = 0;
            this.fnBorderRight.ImageList = this.ilFunction;
            this.fnBorderRight.Location = new System.Drawing.Point(137, 69);
            this.fnBorderRight.Name = "fnBorderRight";
            this.fnBorderRight.Size = new System.Drawing.Size(22, 20);
            this.fnBorderRight.TabIndex = 24;
            this.fnBorderRight.TabStop = false;
            this.fnBorderRight.Click += new System.EventHandler(this.fnBorderRight_Click);
            // 
            // fnBorderTop
            // 
            this.fnBorderTop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBorderTop.ImageIndex = 0;
            this.fnBorderTop.ImageList = this.ilFunction;
            this.fnBorderTop.Location = new System.Drawing.Point(96, 27);
            this.fnBorderTop.Name = "fnBorderTop";
            this.fnBorderTop.Size = new System.Drawing.Size(22, 20);
            this.fnBorderTop.TabIndex = 23;
            this.fnBorderTop.TabStop = false;
            this.fnBorderTop.Click += new System.EventHandler(this.fnBorderTop_Click);
            // 
            // colorBorder
            // 
            this.colorBorder.EditValue = System.Drawing.Color.Empty;
            this.colorBorder.Location = new System.Drawing.Point(98, 24);
            this.colorBorder.Name = "colorBorder";
            this.colorBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBorder.Properties.ShowSystemColors = false;
            this.colorBorder.Size = new System.Drawing.Size(148, 20);
            this.colorBorder.TabIndex = 28;
            this.colorBorder.EditValueChanged += new System.EventHandler(this.colorBorderColor_EditValueChanged);
            // 
            // trackbarBorderWidth
            // 
            this.trackbarBorderWidth.EditValue = null;
            this.trackbarBorderWidth.Location = new System.Drawing.Point(98, 46);
            this.trackbarBorderWidth.Name = "trackbarBorderWidth";
            this.trackbarBorderWidth.Properties.ShowValueToolTip = true;
            this.trackbarBorderWidth.Size = new System.Drawing.Size(148, 45);
            this.trackbarBorderWidth.TabIndex = 27;
            this.trackbarBorderWidth.EditValueChanged += new System.EventHandler(this.trackbarBorderWidth_EditValueChanged);
            // 
            // fnBorderWidth
            // 
            this.fnBorderWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBorderWidth.ImageIndex = 0;
            this.fnBorderWidth.ImageList = this.ilFunction;
            this.fnBorderWidth.Location = new System.Drawing.Point(252, 50);
            this.fnBorderWidth.Name = "fnBorderWidth";
            this.fnBorderWidth.Size = new System.Drawing.Size(22, 20);
            this.fnBorderWidth.TabIndex = 26;
            this.fnBorderWidth.TabStop = false;
            this.fnBorderWidth.Click += new System.EventHandler(this.fnBorderWidth_Click);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(20, 53);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(32, 13);
            this.labelControl14.TabIndex = 25;
            this.labelControl14.Text = "Width:";
            // 
            // fnBorderColor
            // 
            this.fnBorderColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBorderColor.ImageIndex = 0;
            this.fnBorderColor.ImageList = this.ilFunction;
            this.fnBorderColor.Location = new System.Drawing.Point(252, 24);
            this.fnBorderColor.Name = "fnBorderColor";
            this.fnBorderColor.Size = new System.Drawing.Size(22, 20);
            this.fnBorderColor.TabIndex = 24;
            this.fnBorderColor.TabStop = false;
            this.fnBorderColor.Click += new System.EventHandler(this.fnBorderColor_Click);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(20, 27);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(29, 13);
            this.labelControl13.TabIndex = 23;
            this.labelControl13.Text = "Color:";
            // 
            // grpFill
            // 
            this.grpFill.Controls.Add(this.spinCornerRadius);
            this.grpFill.Controls.Add(this.fnCornerRadius);
            this.grpFill.Controls.Add(this.labelControl12);
            this.grpFill.Controls.Add(this.cbColorMode);
            this.grpFill.Controls.Add(this.fnMode);
            this.grpFill.Controls.Add(this.labelControl3);
            this.grpFill.Controls.Add(this.colorForeground);
            this.grpFill.Controls.Add(this.fnForeground);
            this.grpFill.Controls.Add(this.labelControl2);
            this.grpFill.Controls.Add(this.colorBackground);
            this.grpFill.Controls.Add(this.fnBackground);
            this.grpFill.Controls.Add(this.labelControl1);
            this.grpFill.Location = new System.Drawing.Point(3, 3);
            this.grpFill.Name = "grpFill";
            this.grpFill.Size = new System.Drawing.Size(279, 139);
            this.grpFill.TabIndex = 27;
            this.grpFill.Text = "Fill";
            // 
            // spinCornerRadius
            // 
            this.spinCornerRadius.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinCornerRadius.Location = new System.Drawing.Point(98, 102);
            this.spinCornerRadius.Name = "spinCornerRadius";
            this.spinCornerRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinCornerRadius.Properties.IsFloatValue = false;
            this.spinCornerRadius.Properties.Mask.EditMask = "N00";
            this.spinCornerRadius.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinCornerRadius.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinCornerRadius.Size = new System.Drawing.Size(41, 20);
            this.spinCornerRadius.TabIndex = 40;
            this.spinCornerRadius.EditValueChanged += new System.EventHandler(this.spinCornerRadius_EditValueChanged);
            // 
            // fnCornerRadius
            // 
            this.fnCornerRadius.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnCornerRadius.ImageIndex = 0;
            this.fnCornerRadius.ImageList = this.ilFunction;
            this.fnCornerRadius.Location = new System.Drawing.Point(252, 102);
            this.fnCornerRadius.Name = "fnCornerRadius";
            this.fnCornerRadius.Size = new System.Drawing.Size(22, 20);
            this.fnCornerRadius.TabIndex = 39;
            this.fnCornerRadius.TabStop = false;
            this.fnCornerRadius.Click += new System.EventHandler(this.fnCornerRadius_Click);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(20, 105);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(72, 13);
            this.labelControl12.TabIndex = 38;
            this.labelControl12.Text = "Corner Radius:";
            // 
            // cbColorMode
            // 
            this.cbColorMode.Location = new System.Drawing.Point(98, 76);
            this.cbColorMode.Name = "cbColorMode";
            this.cbColorMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbColorMode.Size = new System.Drawing.Size(148, 20);
            this.cbColorMode.TabIndex = 37;
            this.cbColorMode.SelectedIndexChanged += new System.EventHandler(this.cbColorMode_SelectedIndexChanged);
            // 
            // fnMode
            // 
            this.fnMode.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnMode.ImageIndex = 0;
            this.fnMode.ImageList = this.ilFunction;
            this.fnMode.Location = new System.Drawing.Point(252, 76);
            this.fnMode.Name = "fnMode";
            this.fnMode.Size = new System.Drawing.Size(22, 20);
            this.fnMode.TabIndex = 36;
            this.fnMode.TabStop = false;
            this.fnMode.Click += new System.EventHandler(this.fnMode_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(20, 79);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(30, 13);
            this.labelControl3.TabIndex = 35;
            this.labelControl3.Text = "Mode:";
            // 
            // colorForeground
            // 
            this.colorForeground.EditValue = System.Drawing.Color.Empty;
            this.colorForeground.Location = new System.Drawing.Point(98, 50);
            this.colorForeground.Name = "colorForeground";
            this.colorForeground.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorForeground.Properties.ShowSystemColors = false;
            this.colorForeground.Size = new System.Drawing.Size(148, 20);
            this.colorForeground.TabIndex = 34;
            this.colorForeground.EditValueChanged += new System.EventHandler(this.colorForeground_EditValueChanged);
            // 
            // fnForeground
            // 
            this.fnForeground.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnForeground.ImageIndex = 0;
            this.fnForeground.ImageList = this.ilFunction;
            this.fnForeground.Location = new System.Drawing.Point(252, 50);
            this.fnForeground.Name = "fnForeground";
            this.fnForeground.Size = new System.Drawing.Size(22, 20);
            this.fnForeground.TabIndex = 33;
            this.fnForeground.TabStop = false;
            this.fnForeground.Click += new System.EventHandler(this.fnForeground_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(20, 53);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(45, 13);
            this.labelControl2.TabIndex = 32;
            this.labelControl2.Text = "Gradient:";
            // 
            // colorBackground
            // 
            this.colorBackground.EditValue = System.Drawing.Color.Empty;
            this.colorBackground.Location = new System.Drawing.Point(98, 24);
            this.colorBackground.Name = "colorBackground";
            this.colorBackground.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackground.Properties.ShowSystemColors = false;
            this.colorBackground.Size = new System.Drawing.Size(148, 20);
            this.colorBackground.TabIndex = 31;
            this.colorBackground.EditValueChanged += new System.EventHandler(this.colorBackground_EditValueChanged);
            // 
            // fnBackground
            // 
            this.fnBackground.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBackground.ImageIndex = 0;
            this.fnBackground.ImageList = this.ilFunction;
            this.fnBackground.Location = new System.Drawing.Point(252, 24);
            this.fnBackground.Name = "fnBackground";
            this.fnBackground.Size = new System.Drawing.Size(22, 20);
            this.fnBackground.TabIndex = 30;
            this.fnBackground.TabStop = false;
            this.fnBackground.Click += new System.EventHandler(this.fnBackground_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 27);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(29, 13);
            this.labelControl1.TabIndex = 29;
            this.labelControl1.Text = "Color:";
            // 
            // grpDropShadow
            // 
            this.grpDropShadow.Controls.Add(this.trackbarDropShadowDistance);
            this.grpDropShadow.Controls.Add(this.fnDropShadowDistance);
            this.grpDropShadow.Controls.Add(this.labelControl19);
            this.grpDropShadow.Controls.Add(this.fnDropShadowColor);
            this.grpDropShadow.Controls.Add(this.labelControl20);
            this.grpDropShadow.Controls.Add(this.colorDropShadowColor);
            this.grpDropShadow.Location = new System.Drawing.Point(3, 395);
            this.grpDropShadow.Name = "grpDropShadow";
            this.grpDropShadow.Size = new System.Drawing.Size(279, 105);
            this.grpDropShadow.TabIndex = 28;
            this.grpDropShadow.Text = "Drop Shadow";
            // 
            // trackbarDropShadowDistance
            // 
            this.trackbarDropShadowDistance.EditValue = null;
            this.trackbarDropShadowDistance.Location = new System.Drawing.Point(98, 58);
            this.trackbarDropShadowDistance.Name = "trackbarDropShadowDistance";
            this.trackbarDropShadowDistance.Properties.ShowValueToolTip = true;
            this.trackbarDropShadowDistance.Size = new System.Drawing.Size(135, 45);
            this.trackbarDropShadowDistance.TabIndex = 30;
            this.trackbarDropShadowDistance.EditValueChanged += new System.EventHandler(this.trackbarDropShadowDistance_EditValueChanged);
            // 
            // fnDropShadowDistance
            // 
            this.fnDropShadowDistance.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDropShadowDistance.ImageIndex = 0;
            this.fnDropShadowDistance.ImageList = this.ilFunction;
            this.fnDropShadowDistance.Location = new System.Drawing.Point(252, 62);
            this.fnDropShadowDistance.Name = "fnDropShadowDistance";
            this.fnDropShadowDistance.Size = new System.Drawing.Size(22, 20);
            this.fnDropShadowDistance.TabIndex = 29;
            this.fnDropShadowDistance.TabStop = false;
            this.fnDropShadowDistance.Click += new System.EventHandler(this.fnDropShadowDistance_Click);
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(20, 65);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(45, 13);
            this.labelControl19.TabIndex = 28;
            this.labelControl19.Text = "Distance:";
            // 
            // fnDropShadowColor
            // 
            this.fnDropShadowColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDropShadowColor.ImageIndex = 0;
            this.fnDropShadowColor.ImageList = this.ilFunction;
            this.fnDropShadowColor.Location = new System.Drawing.Point(252, 32);
            this.fnDropShadowColor.Name = "fnDropShadowColor";
            this.fnDropShadowColor.Size = new System.Drawing.Size(22, 20);
            this.fnDropShadowColor.TabIndex = 27;
            this.fnDropShadowColor.TabStop = false;
            this.fnDropShadowColor.Click += new System.EventHandler(this.fnDropShadowColor_Click);
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(20, 35);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(29, 13);
            this.labelControl20.TabIndex = 26;
            this.labelControl20.Text = "Color:";
            // 
            // colorDropShadowColor
            // 
            this.colorDropShadowColor.EditValue = System.Drawing.Color.Empty;
            this.colorDropShadowColor.Location = new System.Drawing.Point(98, 32);
            this.colorDropShadowColor.Name = "colorDropShadowColor";
            this.colorDropShadowColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorDropShadowColor.Properties.ShowSystemColors = false;
            this.colorDropShadowColor.Size = new System.Drawing.Size(135, 20);
            this.colorDropShadowColor.TabIndex = 25;
            this.colorDropShadowColor.EditValueChanged += new System.EventHandler(this.colorDropShadowColor_EditValueChanged);
            // 
            // ucStaticShapeAppearance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDropShadow);
            this.Controls.Add(this.grpFill);
            this.Controls.Add(this.groupControl5);
            this.Name = "ucStaticShapeAppearance";
            this.Size = new System.Drawing.Size(289, 506);
            this.Load += new System.EventHandler(this.ucStaticShapeAppearance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpBorderLocations)).EndInit();
            this.grpBorderLocations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarBorderWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFill)).EndInit();
            this.grpFill.ResumeLayout(false);
            this.grpFill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinCornerRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbColorMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorForeground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDropShadow)).EndInit();
            this.grpDropShadow.ResumeLayout(false);
            this.grpDropShadow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarDropShadowDistance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarDropShadowDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorDropShadowColor.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl5;
        private ZColorPickEdit colorBorder;
        private DevExpress.XtraEditors.TrackBarControl trackbarBorderWidth;
        private PropertyScriptToolTipButton fnBorderWidth;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private PropertyScriptToolTipButton fnBorderColor;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl grpFill;
        private PropertyScriptToolTipButton fnMode;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private ZColorPickEdit colorForeground;
        private PropertyScriptToolTipButton fnForeground;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private ZColorPickEdit colorBackground;
        private PropertyScriptToolTipButton fnBackground;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbColorMode;
        private DevExpress.XtraEditors.SpinEdit spinCornerRadius;
        private PropertyScriptToolTipButton fnCornerRadius;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private PropertyScriptToolTipButton fnBorderBottom;
        private PropertyScriptToolTipButton fnBorderLeft;
        private PropertyScriptToolTipButton fnBorderRight;
        private PropertyScriptToolTipButton fnBorderTop;
        private DevExpress.XtraEditors.CheckButton chkBorderTop;
        private System.Windows.Forms.PictureBox pbBorder;
        private DevExpress.XtraEditors.CheckButton chkBorderLeft;
        private DevExpress.XtraEditors.CheckButton chkBorderRight;
        private DevExpress.XtraEditors.CheckButton chkBorderBottom;
        private DevExpress.XtraEditors.GroupControl grpBorderLocations;
        private DevExpress.XtraEditors.GroupControl grpDropShadow;
        private PropertyScriptToolTipButton fnDropShadowColor;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private ZColorPickEdit colorDropShadowColor;
        private DevExpress.XtraEditors.TrackBarControl trackbarDropShadowDistance;
        private PropertyScriptToolTipButton fnDropShadowDistance;
        private DevExpress.XtraEditors.LabelControl labelControl19;
    }
}
