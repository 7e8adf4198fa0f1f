namespace ValsaRio.ucPromptLayout.InputDigitalInk
{
    partial class ucInputDigitalInkCaption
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputDigitalInkCaption));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.fnTimestampCustomFormat = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.cbTimestampFormat = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.fnTimestampFontTransparent = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.chkTimestampFontTransparent = new DevExpress.XtraEditors.CheckEdit();
            this.fnTimestampFontBlack = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.chkTimestampFontBlack = new DevExpress.XtraEditors.CheckEdit();
            this.fnTimestampFontHeight = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.spinTimestampFontHeight = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.fnTimestampFormat = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.txtTimestampCustomFormat = new DevExpress.XtraEditors.TextEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.cbTimestampPosition = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.fnTimestampPosition = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.txtCaptionText = new DevExpress.XtraEditors.TextEdit();
            this.fnCaptionFontTransparent = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.chkCaptionFontTransparent = new DevExpress.XtraEditors.CheckEdit();
            this.fnCaptionFontBlack = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.chkCaptionFontBlack = new DevExpress.XtraEditors.CheckEdit();
            this.fnCaptionFontHeight = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.spinCaptionFontHeight = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.fnCaptionText = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.cbCaptionPosition = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.fnCaptionPosition = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbTimestampFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTimestampFontTransparent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTimestampFontBlack.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTimestampFontHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimestampCustomFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTimestampPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaptionText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCaptionFontTransparent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCaptionFontBlack.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCaptionFontHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCaptionPosition.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.fnTimestampCustomFormat);
            this.groupControl5.Controls.Add(this.cbTimestampFormat);
            this.groupControl5.Controls.Add(this.labelControl22);
            this.groupControl5.Controls.Add(this.fnTimestampFontTransparent);
            this.groupControl5.Controls.Add(this.labelControl17);
            this.groupControl5.Controls.Add(this.chkTimestampFontTransparent);
            this.groupControl5.Controls.Add(this.fnTimestampFontBlack);
            this.groupControl5.Controls.Add(this.labelControl18);
            this.groupControl5.Controls.Add(this.chkTimestampFontBlack);
            this.groupControl5.Controls.Add(this.fnTimestampFontHeight);
            this.groupControl5.Controls.Add(this.spinTimestampFontHeight);
            this.groupControl5.Controls.Add(this.labelControl19);
            this.groupControl5.Controls.Add(this.fnTimestampFormat);
            this.groupControl5.Controls.Add(this.txtTimestampCustomFormat);
            this.groupControl5.Controls.Add(this.labelControl20);
            this.groupControl5.Controls.Add(this.cbTimestampPosition);
            this.groupControl5.Controls.Add(this.fnTimestampPosition);
            this.groupControl5.Controls.Add(this.labelControl21);
            this.groupControl5.Location = new System.Drawing.Point(4, 171);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(343, 188);
            this.groupControl5.TabIndex = 3;
            this.groupControl5.Text = "Time/Date Stamp";
            // 
            // fnTimestampCustomFormat
            // 
            this.fnTimestampCustomFormat.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTimestampCustomFormat.ImageIndex = 0;
            this.fnTimestampCustomFormat.ImageList = this.ilFunction;
            this.fnTimestampCustomFormat.Location = new System.Drawing.Point(306, 79);
            this.fnTimestampCustomFormat.Name = "fnTimestampCustomFormat";
            this.fnTimestampCustomFormat.Size = new System.Drawing.Size(22, 20);
            this.fnTimestampCustomFormat.TabIndex = 76;
            this.fnTimestampCustomFormat.TabStop = false;
            this.fnTimestampCustomFormat.Click += new System.EventHandler(this.fnTimestampCustomFormat_Click);
            // 
            // cbTimestampFormat
            // 
            this.cbTimestampFormat.Location = new System.Drawing.Point(146, 53);
            this.cbTimestampFormat.Name = "cbTimestampFormat";
            this.cbTimestampFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTimestampFormat.Size = new System.Drawing.Size(154, 20);
            this.cbTimestampFormat.TabIndex = 75;
            this.cbTimestampFormat.SelectedIndexChanged += new System.EventHandler(this.cbTimestampFormat_SelectedIndexChanged);
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(61, 82);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(77, 13);
            this.labelControl22.TabIndex = 74;
            this.labelControl22.Text = "Custom Format:";
            // 
            // fnTimestampFontTransparent
            // 
            this.fnTimestampFontTransparent.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTimestampFontTransparent.ImageIndex = 0;
            this.fnTimestampFontTransparent.ImageList = this.ilFunction;
            this.fnTimestampFontTransparent.Location = new System.Drawing.Point(306, 155);
            this.fnTimestampFontTransparent.Name = "fnTimestampFontTransparent";
            this.fnTimestampFontTransparent.Size = new System.Drawing.Size(22, 20);
            this.fnTimestampFontTransparent.TabIndex = 73;
            this.fnTimestampFontTransparent.TabStop = false;
            this.fnTimestampFontTransparent.Click += new System.EventHandler(this.fnTimestampFontTransparent_Click);
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(16, 159);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(122, 13);
            this.labelControl17.TabIndex = 72;
            this.labelControl17.Text = "Transparent Background:";
            // 
            // chkTimestampFontTransparent
            // 
            this.chkTimestampFontTransparent.Location = new System.Drawing.Point(144, 156);
            this.chkTimestampFontTransparent.Name = "chkTimestampFontTransparent";
            this.chkTimestampFontTransparent.Properties.Caption = "";
            this.chkTimestampFontTransparent.Size = new System.Drawing.Size(20, 19);
            this.chkTimestampFontTransparent.TabIndex = 71;
            this.chkTimestampFontTransparent.CheckedChanged += new System.EventHandler(this.chkTimestampFontTransparent_CheckedChanged);
            // 
            // fnTimestampFontBlack
            // 
            this.fnTimestampFontBlack.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTimestampFontBlack.ImageIndex = 0;
            this.fnTimestampFontBlack.ImageList = this.ilFunction;
            this.fnTimestampFontBlack.Location = new System.Drawing.Point(306, 130);
            this.fnTimestampFontBlack.Name = "fnTimestampFontBlack";
            this.fnTimestampFontBlack.Size = new System.Drawing.Size(22, 20);
            this.fnTimestampFontBlack.TabIndex = 70;
            this.fnTimestampFontBlack.TabStop = false;
            this.fnTimestampFontBlack.Click += new System.EventHandler(this.fnTimestampFontBlack_Click);
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(16, 134);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(53, 13);
            this.labelControl18.TabIndex = 69;
            this.labelControl18.Text = "Black Text:";
            // 
            // chkTimestampFontBlack
            // 
            this.chkTimestampFontBlack.Location = new System.Drawing.Point(144, 131);
            this.chkTimestampFontBlack.Name = "chkTimestampFontBlack";
            this.chkTimestampFontBlack.Properties.Caption = "";
            this.chkTimestampFontBlack.Size = new System.Drawing.Size(20, 19);
            this.chkTimestampFontBlack.TabIndex = 68;
            this.chkTimestampFontBlack.CheckedChanged += new System.EventHandler(this.chkTimestampFontBlack_CheckedChanged);
            // 
            // fnTimestampFontHeight
            // 
            this.fnTimestampFontHeight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTimestampFontHeight.ImageIndex = 0;
            this.fnTimestampFontHeight.ImageList = this.ilFunction;
            this.fnTimestampFontHeight.Location = new System.Drawing.Point(306, 105);
            this.fnTimestampFontHeight.Name = "fnTimestampFontHeight";
            this.fnTimestampFontHeight.Size = new System.Drawing.Size(22, 20);
            this.fnTimestampFontHeight.TabIndex = 67;
            this.fnTimestampFontHeight.TabStop = false;
            this.fnTimestampFontHeight.Click += new System.EventHandler(this.fnTimestampFontHeight_Click);
            // 
            // spinTimestampFontHeight
            // 
            this.spinTimestampFontHeight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinTimestampFontHeight.Location = new System.Drawing.Point(146, 105);
            this.spinTimestampFontHeight.Name = "spinTimestampFontHeight";
            this.spinTimestampFontHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinTimestampFontHeight.Properties.IsFloatValue = false;
            this.spinTimestampFontHeight.Properties.Mask.EditMask = "N00";
            this.spinTimestampFontHeight.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinTimestampFontHeight.Size = new System.Drawing.Size(54, 20);
            this.spinTimestampFontHeight.TabIndex = 66;
            this.spinTimestampFontHeight.EditValueChanged += new System.EventHandler(this.spinTimestampFontHeight_EditValueChanged);
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(16, 108);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(60, 13);
            this.labelControl19.TabIndex = 65;
            this.labelControl19.Text = "Font Height:";
            // 
            // fnTimestampFormat
            // 
            this.fnTimestampFormat.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTimestampFormat.ImageIndex = 0;
            this.fnTimestampFormat.ImageList = this.ilFunction;
            this.fnTimestampFormat.Location = new System.Drawing.Point(306, 53);
            this.fnTimestampFormat.Name = "fnTimestampFormat";
            this.fnTimestampFormat.Size = new System.Drawing.Size(22, 20);
            this.fnTimestampFormat.TabIndex = 64;
            this.fnTimestampFormat.TabStop = false;
            this.fnTimestampFormat.Click += new System.EventHandler(this.fnTimestampFormat_Click);
            // 
            // txtTimestampCustomFormat
            // 
            this.txtTimestampCustomFormat.Location = new System.Drawing.Point(146, 79);
            this.txtTimestampCustomFormat.Name = "txtTimestampCustomFormat";
            this.txtTimestampCustomFormat.Size = new System.Drawing.Size(154, 20);
            this.txtTimestampCustomFormat.TabIndex = 63;
            this.txtTimestampCustomFormat.EditValueChanged += new System.EventHandler(this.txtTimestampCustomFormat_EditValueChanged);
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(16, 56);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(93, 13);
            this.labelControl20.TabIndex = 62;
            this.labelControl20.Text = "Datestamp Format:";
            // 
            // cbTimestampPosition
            // 
            this.cbTimestampPosition.Location = new System.Drawing.Point(146, 27);
            this.cbTimestampPosition.Name = "cbTimestampPosition";
            this.cbTimestampPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTimestampPosition.Size = new System.Drawing.Size(154, 20);
            this.cbTimestampPosition.TabIndex = 61;
            this.cbTimestampPosition.SelectedIndexChanged += new System.EventHandler(this.cbTimestampPosition_SelectedIndexChanged);
            // 
            // fnTimestampPosition
            // 
            this.fnTimestampPosition.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTimestampPosition.ImageIndex = 0;
            this.fnTimestampPosition.ImageList = this.ilFunction;
            this.fnTimestampPosition.Location = new System.Drawing.Point(306, 27);
            this.fnTimestampPosition.Name = "fnTimestampPosition";
            this.fnTimestampPosition.Size = new System.Drawing.Size(22, 20);
            this.fnTimestampPosition.TabIndex = 60;
            this.fnTimestampPosition.TabStop = false;
            this.fnTimestampPosition.Click += new System.EventHandler(this.fnTimestampPosition_Click);
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(16, 30);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(96, 13);
            this.labelControl21.TabIndex = 59;
            this.labelControl21.Text = "Datestamp Position:";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.txtCaptionText);
            this.groupControl4.Controls.Add(this.fnCaptionFontTransparent);
            this.groupControl4.Controls.Add(this.labelControl16);
            this.groupControl4.Controls.Add(this.chkCaptionFontTransparent);
            this.groupControl4.Controls.Add(this.fnCaptionFontBlack);
            this.groupControl4.Controls.Add(this.labelControl15);
            this.groupControl4.Controls.Add(this.chkCaptionFontBlack);
            this.groupControl4.Controls.Add(this.fnCaptionFontHeight);
            this.groupControl4.Controls.Add(this.spinCaptionFontHeight);
            this.groupControl4.Controls.Add(this.labelControl14);
            this.groupControl4.Controls.Add(this.fnCaptionText);
            this.groupControl4.Controls.Add(this.labelControl13);
            this.groupControl4.Controls.Add(this.cbCaptionPosition);
            this.groupControl4.Controls.Add(this.fnCaptionPosition);
            this.groupControl4.Controls.Add(this.labelControl12);
            this.groupControl4.Location = new System.Drawing.Point(4, 4);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(343, 161);
            this.groupControl4.TabIndex = 2;
            this.groupControl4.Text = "Caption";
            // 
            // txtCaptionText
            // 
            this.txtCaptionText.Location = new System.Drawing.Point(146, 53);
            this.txtCaptionText.Name = "txtCaptionText";
            this.txtCaptionText.Size = new System.Drawing.Size(154, 20);
            this.txtCaptionText.TabIndex = 74;
            this.txtCaptionText.EditValueChanged += new System.EventHandler(this.txtCaptionText_EditValueChanged);
            // 
            // fnCaptionFontTransparent
            // 
            this.fnCaptionFontTransparent.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnCaptionFontTransparent.ImageIndex = 0;
            this.fnCaptionFontTransparent.ImageList = this.ilFunction;
            this.fnCaptionFontTransparent.Location = new System.Drawing.Point(306, 129);
            this.fnCaptionFontTransparent.Name = "fnCaptionFontTransparent";
            this.fnCaptionFontTransparent.Size = new System.Drawing.Size(22, 20);
            this.fnCaptionFontTransparent.TabIndex = 73;
            this.fnCaptionFontTransparent.TabStop = false;
            this.fnCaptionFontTransparent.Click += new System.EventHandler(this.fnCaptionFontTransparent_Click);
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(16, 133);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(122, 13);
            this.labelControl16.TabIndex = 72;
            this.labelControl16.Text = "Transparent Background:";
            // 
            // chkCaptionFontTransparent
            // 
            this.chkCaptionFontTransparent.Location = new System.Drawing.Point(144, 130);
            this.chkCaptionFontTransparent.Name = "chkCaptionFontTransparent";
            this.chkCaptionFontTransparent.Properties.Caption = "";
            this.chkCaptionFontTransparent.Size = new System.Drawing.Size(20, 19);
            this.chkCaptionFontTransparent.TabIndex = 71;
            this.chkCaptionFontTransparent.CheckedChanged += new System.EventHandler(this.chkCaptionFontTransparent_CheckedChanged);
            // 
            // fnCaptionFontBlack
            // 
            this.fnCaptionFontBlack.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnCaptionFontBlack.ImageIndex = 0;
            this.fnCaptionFontBlack.ImageList = this.ilFunction;
            this.fnCaptionFontBlack.Location = new System.Drawing.Point(306, 104);
            this.fnCaptionFontBlack.Name = "fnCaptionFontBlack";
            this.fnCaptionFontBlack.Size = new System.Drawing.Size(22, 20);
            this.fnCaptionFontBlack.TabIndex = 70;
            this.fnCaptionFontBlack.TabStop = false;
            this.fnCaptionFontBlack.Click += new System.EventHandler(this.fnCaptionFontBlack_Click);
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(16, 108);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(53, 13);
            this.labelControl15.TabIndex = 69;
            this.labelControl15.Text = "Black Text:";
            // 
            // chkCaptionFontBlack
            // 
            this.chkCaptionFontBlack.Location = new System.Drawing.Point(144, 105);
            this.chkCaptionFontBlack.Name = "chkCaptionFontBlack";
            this.chkCaptionFontBlack.Properties.Caption = "";
            this.chkCaptionFontBlack.Size = new System.Drawing.Size(20, 19);
            this.chkCaptionFontBlack.TabIndex = 68;
            this.chkCaptionFontBlack.CheckedChanged += new System.EventHandler(this.chkCaptionFontBlack_CheckedChanged);
            // 
            // fnCaptionFontHeight
            // 
            this.fnCaptionFontHeight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnCaptionFontHeight.ImageIndex = 0;
            this.fnCaptionFontHeight.ImageList = this.ilFunction;
            this.fnCaptionFontHeight.Location = new System.Drawing.Point(306, 79);
            this.fnCaptionFontHeight.Name = "fnCaptionFontHeight";
            this.fnCaptionFontHeight.Size = new System.Drawing.Size(22, 20);
            this.fnCaptionFontHeight.TabIndex = 67;
            this.fnCaptionFontHeight.TabStop = false;
            this.fnCaptionFontHeight.Click += new System.EventHandler(this.fnCaptionFontHeight_Click);
            // 
            // spinCaptionFontHeight
            // 
            this.spinCaptionFontHeight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinCaptionFontHeight.Location = new System.Drawing.Point(146, 79);
            this.spinCaptionFontHeight.Name = "spinCaptionFontHeight";
            this.spinCaptionFontHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinCaptionFontHeight.Properties.IsFloatValue = false;
            this.spinCaptionFontHeight.Properties.Mask.EditMask = "N00";
            this.spinCaptionFontHeight.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinCaptionFontHeight.Size = new System.Drawing.Size(54, 20);
            this.spinCaptionFontHeight.TabIndex = 66;
            this.spinCaptionFontHeight.EditValueChanged += new System.EventHandler(this.spinCaptionFontHeight_EditValueChanged);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(16, 82);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(60, 13);
            this.labelControl14.TabIndex = 65;
            this.labelControl14.Text = "Font Height:";
            // 
            // fnCaptionText
            // 
            this.fnCaptionText.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnCaptionText.ImageIndex = 0;
            this.fnCaptionText.ImageList = this.ilFunction;
            this.fnCaptionText.Location = new System.Drawing.Point(306, 53);
            this.fnCaptionText.Name = "fnCaptionText";
            this.fnCaptionText.Size = new System.Drawing.Size(22, 20);
            this.fnCaptionText.TabIndex = 64;
            this.fnCaptionText.TabStop = false;
            this.fnCaptionText.Click += new System.EventHandler(this.fnCaptionText_Click);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(16, 56);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(66, 13);
            this.labelControl13.TabIndex = 62;
            this.labelControl13.Text = "Caption Text:";
            // 
            // cbCaptionPosition
            // 
            this.cbCaptionPosition.Location = new System.Drawing.Point(146, 27);
            this.cbCaptionPosition.Name = "cbCaptionPosition";
            this.cbCaptionPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbCaptionPosition.Size = new System.Drawing.Size(154, 20);
            this.cbCaptionPosition.TabIndex = 61;
            this.cbCaptionPosition.SelectedIndexChanged += new System.EventHandler(this.cbCaptionPosition_SelectedIndexChanged);
            // 
            // fnCaptionPosition
            // 
            this.fnCaptionPosition.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnCaptionPosition.ImageIndex = 0;
            this.fnCaptionPosition.ImageList = this.ilFunction;
            this.fnCaptionPosition.Location = new System.Drawing.Point(306, 27);
            this.fnCaptionPosition.Name = "fnCaptionPosition";
            this.fnCaptionPosition.Size = new System.Drawing.Size(22, 20);
            this.fnCaptionPosition.TabIndex = 60;
            this.fnCaptionPosition.TabStop = false;
            this.fnCaptionPosition.Click += new System.EventHandler(this.fnCaptionPosition_Click);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(16, 30);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(81, 13);
            this.labelControl12.TabIndex = 59;
            this.labelControl12.Text = "Caption Position:";
            // 
            // ucInputDigitalInkCaption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl5);
            this.Controls.Add(this.groupControl4);
            this.Name = "ucInputDigitalInkCaption";
            this.Size = new System.Drawing.Size(351, 362);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbTimestampFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTimestampFontTransparent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTimestampFontBlack.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTimestampFontHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimestampCustomFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTimestampPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaptionText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCaptionFontTransparent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCaptionFontBlack.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCaptionFontHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCaptionPosition.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnTimestampCustomFormat;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbTimestampFormat;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnTimestampFontTransparent;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.CheckEdit chkTimestampFontTransparent;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnTimestampFontBlack;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.CheckEdit chkTimestampFontBlack;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnTimestampFontHeight;
        private DevExpress.XtraEditors.SpinEdit spinTimestampFontHeight;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnTimestampFormat;
        private DevExpress.XtraEditors.TextEdit txtTimestampCustomFormat;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbTimestampPosition;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnTimestampPosition;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.TextEdit txtCaptionText;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnCaptionFontTransparent;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.CheckEdit chkCaptionFontTransparent;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnCaptionFontBlack;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.CheckEdit chkCaptionFontBlack;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnCaptionFontHeight;
        private DevExpress.XtraEditors.SpinEdit spinCaptionFontHeight;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnCaptionText;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbCaptionPosition;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnCaptionPosition;
        private DevExpress.XtraEditors.LabelControl labelControl12;
    }
}
