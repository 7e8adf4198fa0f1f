namespace ValsaRio.ucPromptLayout.StaticText
{
    partial class ucStaticTextAppearance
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucStaticTextAppearance));
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.fnTransparent = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.chkTransparent = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.fnBackgroundColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.fnTextColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackground = new ValsaRio.ZColorPickEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.colorText = new ValsaRio.ZColorPickEdit();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.fnOffset = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.fnUseShadow = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.chkUseShadow = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.fnShadowColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.trackbarOffset = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.colorShadow = new ValsaRio.ZColorPickEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTransparent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseShadow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorShadow.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl6
            // 
            this.groupControl6.Controls.Add(this.fnTransparent);
            this.groupControl6.Controls.Add(this.chkTransparent);
            this.groupControl6.Controls.Add(this.labelControl3);
            this.groupControl6.Controls.Add(this.fnBackgroundColor);
            this.groupControl6.Controls.Add(this.fnTextColor);
            this.groupControl6.Controls.Add(this.labelControl2);
            this.groupControl6.Controls.Add(this.colorBackground);
            this.groupControl6.Controls.Add(this.labelControl1);
            this.groupControl6.Controls.Add(this.colorText);
            this.groupControl6.Location = new System.Drawing.Point(3, 3);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(271, 118);
            this.groupControl6.TabIndex = 22;
            this.groupControl6.Text = "Colors";
            // 
            // fnTransparent
            // 
            this.fnTransparent.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnTransparent.ImageIndex = 0;
            this.fnTransparent.ImageList = this.ilFunction;
            this.fnTransparent.Location = new System.Drawing.Point(234, 83);
            this.fnTransparent.Name = "fnTransparent";
            this.fnTransparent.Size = new System.Drawing.Size(22, 20);
            this.fnTransparent.TabIndex = 38;
            this.fnTransparent.TabStop = false;
            this.fnTransparent.Click += new System.EventHandler(this.fnTransparent_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // chkTransparent
            // 
            this.chkTransparent.Location = new System.Drawing.Point(114, 84);
            this.chkTransparent.Name = "chkTransparent";
            this.chkTransparent.Properties.Caption = "";
            this.chkTransparent.Size = new System.Drawing.Size(32, 19);
            this.chkTransparent.TabIndex = 37;
            this.chkTransparent.CheckedChanged += new System.EventHandler(this.chkTransparent_CheckedChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(45, 87);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(63, 13);
            this.labelControl3.TabIndex = 36;
            this.labelControl3.Text = "Transparent:";
            // 
            // fnBackgroundColor
            // 
            this.fnBackgroundColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnBackgroundColor.ImageIndex = 0;
            this.fnBackgroundColor.ImageList = this.ilFunction;
            this.fnBackgroundColor.Location = new System.Drawing.Point(234, 58);
            this.fnBackgroundColor.Name = "fnBackgroundColor";
            this.fnBackgroundColor.Size = new System.Drawing.Size(22, 20);
            this.fnBackgroundColor.TabIndex = 35;
            this.fnBackgroundColor.TabStop = false;
            this.fnBackgroundColor.Click += new System.EventHandler(this.fnBackgroundColor_Click);
            // 
            // fnTextColor
            // 
            this.fnTextColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnTextColor.ImageIndex = 0;
            this.fnTextColor.ImageList = this.ilFunction;
            this.fnTextColor.Location = new System.Drawing.Point(234, 32);
            this.fnTextColor.Name = "fnTextColor";
            this.fnTextColor.Size = new System.Drawing.Size(22, 20);
            this.fnTextColor.TabIndex = 34;
            this.fnTextColor.TabStop = false;
            this.fnTextColor.Click += new System.EventHandler(this.fnTextColor_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(20, 61);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(88, 13);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "Background Color:";
            // 
            // colorBackground
            // 
            this.colorBackground.EditValue = System.Drawing.Color.Empty;
            this.colorBackground.Location = new System.Drawing.Point(116, 58);
            this.colorBackground.Name = "colorBackground";
            this.colorBackground.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackground.Properties.ShowSystemColors = false;
            this.colorBackground.Size = new System.Drawing.Size(112, 20);
            this.colorBackground.TabIndex = 6;
            this.colorBackground.EditValueChanged += new System.EventHandler(this.colorBackground_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(54, 35);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(54, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Text Color:";
            // 
            // colorText
            // 
            this.colorText.EditValue = System.Drawing.Color.Empty;
            this.colorText.Location = new System.Drawing.Point(116, 32);
            this.colorText.Name = "colorText";
            this.colorText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorText.Properties.ShowSystemColors = false;
            this.colorText.Size = new System.Drawing.Size(112, 20);
            this.colorText.TabIndex = 4;
            this.colorText.EditValueChanged += new System.EventHandler(this.colorText_EditValueChanged);
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.fnOffset);
            this.groupControl5.Controls.Add(this.fnUseShadow);
            this.groupControl5.Controls.Add(this.trackbarOffset);
            this.groupControl5.Controls.Add(this.chkUseShadow);
            this.groupControl5.Controls.Add(this.labelControl4);
            this.groupControl5.Controls.Add(this.fnShadowColor);
            this.groupControl5.Controls.Add(this.labelControl14);
            this.groupControl5.Controls.Add(this.labelControl13);
            this.groupControl5.Controls.Add(this.colorShadow);
            this.groupControl5.Location = new System.Drawing.Point(3, 127);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(271, 125);
            this.groupControl5.TabIndex = 26;
            this.groupControl5.Text = "Shadow";
            // 
            // fnOffset
            // 
            this.fnOffset.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnOffset.ImageIndex = 0;
            this.fnOffset.ImageList = this.ilFunction;
            this.fnOffset.Location = new System.Drawing.Point(234, 78);
            this.fnOffset.Name = "fnOffset";
            this.fnOffset.Size = new System.Drawing.Size(22, 20);
            this.fnOffset.TabIndex = 43;
            this.fnOffset.TabStop = false;
            this.fnOffset.Click += new System.EventHandler(this.fnOffset_Click);
            // 
            // fnUseShadow
            // 
            this.fnUseShadow.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnUseShadow.ImageIndex = 0;
            this.fnUseShadow.ImageList = this.ilFunction;
            this.fnUseShadow.Location = new System.Drawing.Point(234, 23);
            this.fnUseShadow.Name = "fnUseShadow";
            this.fnUseShadow.Size = new System.Drawing.Size(22, 20);
            this.fnUseShadow.TabIndex = 42;
            this.fnUseShadow.TabStop = false;
            this.fnUseShadow.Click += new System.EventHandler(this.fnUseShadow_Click);
            // 
            // chkUseShadow
            // 
            this.chkUseShadow.Location = new System.Drawing.Point(114, 24);
            this.chkUseShadow.Name = "chkUseShadow";
            this.chkUseShadow.Properties.Caption = "";
            this.chkUseShadow.Size = new System.Drawing.Size(32, 19);
            this.chkUseShadow.TabIndex = 41;
            this.chkUseShadow.CheckedChanged += new System.EventHandler(this.chkUseShadow_CheckedChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(45, 27);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(63, 13);
            this.labelControl4.TabIndex = 40;
            this.labelControl4.Text = "Use Shadow:";
            // 
            // fnShadowColor
            // 
            this.fnShadowColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnShadowColor.ImageIndex = 0;
            this.fnShadowColor.ImageList = this.ilFunction;
            this.fnShadowColor.Location = new System.Drawing.Point(234, 49);
            this.fnShadowColor.Name = "fnShadowColor";
            this.fnShadowColor.Size = new System.Drawing.Size(22, 20);
            this.fnShadowColor.TabIndex = 39;
            this.fnShadowColor.TabStop = false;
            this.fnShadowColor.Click += new System.EventHandler(this.fnShadowColor_Click);
            // 
            // trackbarOffset
            // 
            this.trackbarOffset.EditValue = null;
            this.trackbarOffset.Location = new System.Drawing.Point(114, 71);
            this.trackbarOffset.Name = "trackbarOffset";
            this.trackbarOffset.Properties.ShowValueToolTip = true;
            this.trackbarOffset.Size = new System.Drawing.Size(112, 45);
            this.trackbarOffset.TabIndex = 27;
            this.trackbarOffset.EditValueChanged += new System.EventHandler(this.trackbarOffset_EditValueChanged);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(73, 81);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(35, 13);
            this.labelControl14.TabIndex = 25;
            this.labelControl14.Text = "Offset:";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(38, 52);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(70, 13);
            this.labelControl13.TabIndex = 23;
            this.labelControl13.Text = "Shadow Color:";
            // 
            // colorShadow
            // 
            this.colorShadow.EditValue = System.Drawing.Color.Empty;
            this.colorShadow.Location = new System.Drawing.Point(115, 49);
            this.colorShadow.Name = "colorShadow";
            this.colorShadow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorShadow.Properties.ShowSystemColors = false;
            this.colorShadow.Size = new System.Drawing.Size(112, 20);
            this.colorShadow.TabIndex = 22;
            this.colorShadow.EditValueChanged += new System.EventHandler(this.colorShadow_EditValueChanged);
            // 
            // ucStaticTextAppearance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl5);
            this.Controls.Add(this.groupControl6);
            this.Name = "ucStaticTextAppearance";
            this.Size = new System.Drawing.Size(284, 262);
            this.Load += new System.EventHandler(this.ucStaticTextAppearance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            this.groupControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTransparent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseShadow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorShadow.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private ZColorPickEdit colorBackground;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private ZColorPickEdit colorText;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.TrackBarControl trackbarOffset;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private ZColorPickEdit colorShadow;
        private System.Windows.Forms.ImageList ilFunction;
        private PropertyScriptToolTipButton fnTransparent;
        private DevExpress.XtraEditors.CheckEdit chkTransparent;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private PropertyScriptToolTipButton fnBackgroundColor;
        private PropertyScriptToolTipButton fnTextColor;
        private PropertyScriptToolTipButton fnOffset;
        private PropertyScriptToolTipButton fnUseShadow;
        private DevExpress.XtraEditors.CheckEdit chkUseShadow;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private PropertyScriptToolTipButton fnShadowColor;
    }
}
