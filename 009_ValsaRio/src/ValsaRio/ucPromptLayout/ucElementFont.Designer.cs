namespace ValsaRio.ucPromptLayout
{
    partial class ucElementFont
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucElementFont));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.fnWidth = new PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.fnHeight = new PropertyScriptToolTipButton();
            this.fnUnderline = new PropertyScriptToolTipButton();
            this.fnStrikeout = new PropertyScriptToolTipButton();
            this.fnItalic = new PropertyScriptToolTipButton();
            this.fnBold = new PropertyScriptToolTipButton();
            this.fnFont = new PropertyScriptToolTipButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.spinWidth = new DevExpress.XtraEditors.SpinEdit();
            this.spinHeight = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chkUnderline = new DevExpress.XtraEditors.CheckEdit();
            this.chkItalic = new DevExpress.XtraEditors.CheckEdit();
            this.chkStrikeout = new DevExpress.XtraEditors.CheckEdit();
            this.chkBold = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.editFont = new DevExpress.XtraEditors.FontEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUnderline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkItalic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStrikeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editFont.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.fnWidth);
            this.groupControl1.Controls.Add(this.fnHeight);
            this.groupControl1.Controls.Add(this.fnUnderline);
            this.groupControl1.Controls.Add(this.fnStrikeout);
            this.groupControl1.Controls.Add(this.fnItalic);
            this.groupControl1.Controls.Add(this.fnBold);
            this.groupControl1.Controls.Add(this.fnFont);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.spinWidth);
            this.groupControl1.Controls.Add(this.spinHeight);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.chkUnderline);
            this.groupControl1.Controls.Add(this.chkItalic);
            this.groupControl1.Controls.Add(this.chkStrikeout);
            this.groupControl1.Controls.Add(this.chkBold);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.editFont);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(323, 148);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Font Settings";
            // 
            // fnWidth
            // 
            this.fnWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnWidth.ImageIndex = 0;
            this.fnWidth.ImageList = this.ilFunction;
            this.fnWidth.Location = new System.Drawing.Point(296, 116);
            this.fnWidth.Name = "fnWidth";
            this.fnWidth.Size = new System.Drawing.Size(22, 20);
            this.fnWidth.TabIndex = 22;
            this.fnWidth.TabStop = false;
            this.fnWidth.Click += new System.EventHandler(this.fnWidth_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // fnHeight
            // 
            this.fnHeight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnHeight.ImageIndex = 0;
            this.fnHeight.ImageList = this.ilFunction;
            this.fnHeight.Location = new System.Drawing.Point(125, 116);
            this.fnHeight.Name = "fnHeight";
            this.fnHeight.Size = new System.Drawing.Size(22, 20);
            this.fnHeight.TabIndex = 21;
            this.fnHeight.TabStop = false;
            this.fnHeight.Click += new System.EventHandler(this.fnHeight_Click);
            // 
            // fnUnderline
            // 
            this.fnUnderline.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnUnderline.ImageIndex = 0;
            this.fnUnderline.ImageList = this.ilFunction;
            this.fnUnderline.Location = new System.Drawing.Point(296, 84);
            this.fnUnderline.Name = "fnUnderline";
            this.fnUnderline.Size = new System.Drawing.Size(22, 20);
            this.fnUnderline.TabIndex = 20;
            this.fnUnderline.TabStop = false;
            this.fnUnderline.Click += new System.EventHandler(this.fnUnderline_Click);
            // 
            // fnStrikeout
            // 
            this.fnStrikeout.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnStrikeout.ImageIndex = 0;
            this.fnStrikeout.ImageList = this.ilFunction;
            this.fnStrikeout.Location = new System.Drawing.Point(296, 58);
            this.fnStrikeout.Name = "fnStrikeout";
            this.fnStrikeout.Size = new System.Drawing.Size(22, 20);
            this.fnStrikeout.TabIndex = 19;
            this.fnStrikeout.TabStop = false;
            this.fnStrikeout.Click += new System.EventHandler(this.fnStrikeout_Click);
            // 
            // fnItalic
            // 
            this.fnItalic.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnItalic.ImageIndex = 0;
            this.fnItalic.ImageList = this.ilFunction;
            this.fnItalic.Location = new System.Drawing.Point(125, 82);
            this.fnItalic.Name = "fnItalic";
            this.fnItalic.Size = new System.Drawing.Size(22, 20);
            this.fnItalic.TabIndex = 18;
            this.fnItalic.TabStop = false;
            this.fnItalic.Click += new System.EventHandler(this.fnItalic_Click);
            // 
            // fnBold
            // 
            this.fnBold.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBold.ImageIndex = 0;
            this.fnBold.ImageList = this.ilFunction;
            this.fnBold.Location = new System.Drawing.Point(125, 57);
            this.fnBold.Name = "fnBold";
            this.fnBold.Size = new System.Drawing.Size(22, 20);
            this.fnBold.TabIndex = 17;
            this.fnBold.TabStop = false;
            this.fnBold.Click += new System.EventHandler(this.fnBold_Click);
            // 
            // fnFont
            // 
            this.fnFont.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnFont.ImageIndex = 0;
            this.fnFont.ImageList = this.ilFunction;
            this.fnFont.Location = new System.Drawing.Point(296, 24);
            this.fnFont.Name = "fnFont";
            this.fnFont.Size = new System.Drawing.Size(22, 20);
            this.fnFont.TabIndex = 16;
            this.fnFont.TabStop = false;
            this.fnFont.Click += new System.EventHandler(this.fnFont_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(180, 119);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(32, 13);
            this.labelControl4.TabIndex = 10;
            this.labelControl4.Text = "Width:";
            // 
            // spinWidth
            // 
            this.spinWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinWidth.Location = new System.Drawing.Point(218, 116);
            this.spinWidth.Name = "spinWidth";
            this.spinWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinWidth.Properties.IsFloatValue = false;
            this.spinWidth.Properties.Mask.EditMask = "##0";
            this.spinWidth.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinWidth.Size = new System.Drawing.Size(41, 20);
            this.spinWidth.TabIndex = 9;
            this.spinWidth.EditValueChanged += new System.EventHandler(this.spinWidth_EditValueChanged);
            // 
            // spinHeight
            // 
            this.spinHeight.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinHeight.Location = new System.Drawing.Point(69, 116);
            this.spinHeight.Name = "spinHeight";
            this.spinHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinHeight.Properties.IsFloatValue = false;
            this.spinHeight.Properties.Mask.EditMask = "##0";
            this.spinHeight.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinHeight.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinHeight.Size = new System.Drawing.Size(41, 20);
            this.spinHeight.TabIndex = 8;
            this.spinHeight.EditValueChanged += new System.EventHandler(this.spinHeight_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(5, 119);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(35, 13);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = "Height:";
            // 
            // chkUnderline
            // 
            this.chkUnderline.Location = new System.Drawing.Point(216, 83);
            this.chkUnderline.Name = "chkUnderline";
            this.chkUnderline.Properties.Caption = "Underline";
            this.chkUnderline.Size = new System.Drawing.Size(74, 19);
            this.chkUnderline.TabIndex = 6;
            this.chkUnderline.CheckedChanged += new System.EventHandler(this.chkUnderline_CheckedChanged);
            // 
            // chkItalic
            // 
            this.chkItalic.Location = new System.Drawing.Point(67, 83);
            this.chkItalic.Name = "chkItalic";
            this.chkItalic.Properties.Caption = "Italic";
            this.chkItalic.Size = new System.Drawing.Size(52, 19);
            this.chkItalic.TabIndex = 5;
            this.chkItalic.CheckedChanged += new System.EventHandler(this.chkItalic_CheckedChanged);
            // 
            // chkStrikeout
            // 
            this.chkStrikeout.Location = new System.Drawing.Point(216, 58);
            this.chkStrikeout.Name = "chkStrikeout";
            this.chkStrikeout.Properties.Caption = "Strikeout";
            this.chkStrikeout.Size = new System.Drawing.Size(74, 19);
            this.chkStrikeout.TabIndex = 4;
            this.chkStrikeout.CheckedChanged += new System.EventHandler(this.chkStrikeout_CheckedChanged);
            // 
            // chkBold
            // 
            this.chkBold.Location = new System.Drawing.Point(67, 58);
            this.chkBold.Name = "chkBold";
            this.chkBold.Properties.Caption = "Bold";
            this.chkBold.Size = new System.Drawing.Size(52, 19);
            this.chkBold.TabIndex = 3;
            this.chkBold.CheckedChanged += new System.EventHandler(this.chkBold_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(5, 61);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(52, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Attributes:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 27);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(26, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Font:";
            // 
            // editFont
            // 
            this.editFont.Location = new System.Drawing.Point(69, 24);
            this.editFont.Name = "editFont";
            this.editFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.editFont.Size = new System.Drawing.Size(221, 20);
            this.editFont.TabIndex = 0;
            this.editFont.SelectedIndexChanged += new System.EventHandler(this.editFont_SelectedIndexChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(8, 157);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(313, 13);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "Note: Ensure that the font you select is available on your device.";
            // 
            // ucElementFont
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.groupControl1);
            this.Name = "ucElementFont";
            this.Size = new System.Drawing.Size(337, 180);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUnderline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkItalic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStrikeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editFont.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.FontEdit editFont;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SpinEdit spinWidth;
        private DevExpress.XtraEditors.SpinEdit spinHeight;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit chkUnderline;
        private DevExpress.XtraEditors.CheckEdit chkItalic;
        private DevExpress.XtraEditors.CheckEdit chkStrikeout;
        private DevExpress.XtraEditors.CheckEdit chkBold;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private PropertyScriptToolTipButton fnFont;
        private PropertyScriptToolTipButton fnWidth;
        private System.Windows.Forms.ImageList ilFunction;
        private PropertyScriptToolTipButton fnHeight;
        private PropertyScriptToolTipButton fnUnderline;
        private PropertyScriptToolTipButton fnStrikeout;
        private PropertyScriptToolTipButton fnItalic;
        private PropertyScriptToolTipButton fnBold;
        private DevExpress.XtraEditors.LabelControl labelControl5;
    }
}
