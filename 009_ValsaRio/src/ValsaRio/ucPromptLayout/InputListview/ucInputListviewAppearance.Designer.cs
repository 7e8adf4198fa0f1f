namespace ValsaRio.ucPromptLayout.InputListview
{
    partial class ucInputListviewAppearance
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputListviewAppearance));
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.trackBorderWidth = new DevExpress.XtraEditors.TrackBarControl();
            this.fnBorderWidth = new PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.fnBorderColor = new PropertyScriptToolTipButton();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.colorBorder = new ZColorPickEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.fnDisabledBackgroundColor = new PropertyScriptToolTipButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.colorDisabledBackgroundColor = new ZColorPickEdit();
            this.fnEnabledBackgroundColor = new PropertyScriptToolTipButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.colorEnabledBackgroundColor = new ZColorPickEdit();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBorderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorDisabledBackgroundColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEnabledBackgroundColor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.groupControl2);
            this.xtraScrollableControl1.Controls.Add(this.groupControl1);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(277, 199);
            this.xtraScrollableControl1.TabIndex = 0;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.trackBorderWidth);
            this.groupControl1.Controls.Add(this.fnBorderWidth);
            this.groupControl1.Controls.Add(this.labelControl11);
            this.groupControl1.Controls.Add(this.fnBorderColor);
            this.groupControl1.Controls.Add(this.labelControl12);
            this.groupControl1.Controls.Add(this.colorBorder);
            this.groupControl1.Location = new System.Drawing.Point(3, 101);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(270, 93);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Border";
            // 
            // trackBorderWidth
            // 
            this.trackBorderWidth.EditValue = null;
            this.trackBorderWidth.Location = new System.Drawing.Point(100, 46);
            this.trackBorderWidth.Name = "trackBorderWidth";
            this.trackBorderWidth.Properties.ShowValueToolTip = true;
            this.trackBorderWidth.Size = new System.Drawing.Size(132, 45);
            this.trackBorderWidth.TabIndex = 33;
            this.trackBorderWidth.EditValueChanged += new System.EventHandler(this.trackBorderWidth_EditValueChanged);
            // 
            // fnBorderWidth
            // 
            this.fnBorderWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBorderWidth.ImageIndex = 0;
            this.fnBorderWidth.ImageList = this.ilFunction;
            this.fnBorderWidth.Location = new System.Drawing.Point(238, 50);
            this.fnBorderWidth.Name = "fnBorderWidth";
            this.fnBorderWidth.Size = new System.Drawing.Size(22, 20);
            this.fnBorderWidth.TabIndex = 32;
            this.fnBorderWidth.TabStop = false;
            this.fnBorderWidth.Click += new System.EventHandler(this.fnBorderWidth_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(22, 53);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(32, 13);
            this.labelControl11.TabIndex = 31;
            this.labelControl11.Text = "Width:";
            // 
            // fnBorderColor
            // 
            this.fnBorderColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBorderColor.ImageIndex = 0;
            this.fnBorderColor.ImageList = this.ilFunction;
            this.fnBorderColor.Location = new System.Drawing.Point(238, 24);
            this.fnBorderColor.Name = "fnBorderColor";
            this.fnBorderColor.Size = new System.Drawing.Size(22, 20);
            this.fnBorderColor.TabIndex = 30;
            this.fnBorderColor.TabStop = false;
            this.fnBorderColor.Click += new System.EventHandler(this.fnBorderColor_Click);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(22, 27);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(29, 13);
            this.labelControl12.TabIndex = 29;
            this.labelControl12.Text = "Color:";
            // 
            // colorBorder
            // 
            this.colorBorder.EditValue = System.Drawing.Color.Empty;
            this.colorBorder.Location = new System.Drawing.Point(100, 24);
            this.colorBorder.Name = "colorBorder";
            this.colorBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBorder.Properties.ShowSystemColors = false;
            this.colorBorder.Size = new System.Drawing.Size(132, 20);
            this.colorBorder.TabIndex = 28;
            this.colorBorder.EditValueChanged += new System.EventHandler(this.colorBorder_EditValueChanged);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.fnDisabledBackgroundColor);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.colorDisabledBackgroundColor);
            this.groupControl2.Controls.Add(this.fnEnabledBackgroundColor);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Controls.Add(this.colorEnabledBackgroundColor);
            this.groupControl2.Location = new System.Drawing.Point(3, 3);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(270, 92);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Background";
            // 
            // fnDisabledBackgroundColor
            // 
            this.fnDisabledBackgroundColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDisabledBackgroundColor.ImageIndex = 0;
            this.fnDisabledBackgroundColor.ImageList = this.ilFunction;
            this.fnDisabledBackgroundColor.Location = new System.Drawing.Point(238, 55);
            this.fnDisabledBackgroundColor.Name = "fnDisabledBackgroundColor";
            this.fnDisabledBackgroundColor.Size = new System.Drawing.Size(22, 20);
            this.fnDisabledBackgroundColor.TabIndex = 34;
            this.fnDisabledBackgroundColor.TabStop = false;
            this.fnDisabledBackgroundColor.Click += new System.EventHandler(this.fnDisabledBackgroundColor_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(22, 58);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(72, 13);
            this.labelControl2.TabIndex = 35;
            this.labelControl2.Text = "Disabled Color:";
            // 
            // colorDisabledBackgroundColor
            // 
            this.colorDisabledBackgroundColor.EditValue = System.Drawing.Color.Empty;
            this.colorDisabledBackgroundColor.Location = new System.Drawing.Point(100, 55);
            this.colorDisabledBackgroundColor.Name = "colorDisabledBackgroundColor";
            this.colorDisabledBackgroundColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorDisabledBackgroundColor.Properties.ShowSystemColors = false;
            this.colorDisabledBackgroundColor.Size = new System.Drawing.Size(132, 20);
            this.colorDisabledBackgroundColor.TabIndex = 33;
            this.colorDisabledBackgroundColor.EditValueChanged += new System.EventHandler(this.colorDisabledBackgroundColor_EditValueChanged);
            // 
            // fnEnabledBackgroundColor
            // 
            this.fnEnabledBackgroundColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnEnabledBackgroundColor.ImageIndex = 0;
            this.fnEnabledBackgroundColor.ImageList = this.ilFunction;
            this.fnEnabledBackgroundColor.Location = new System.Drawing.Point(238, 29);
            this.fnEnabledBackgroundColor.Name = "fnEnabledBackgroundColor";
            this.fnEnabledBackgroundColor.Size = new System.Drawing.Size(22, 20);
            this.fnEnabledBackgroundColor.TabIndex = 2;
            this.fnEnabledBackgroundColor.TabStop = false;
            this.fnEnabledBackgroundColor.Click += new System.EventHandler(this.fnEnabledBackgroundColor_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(22, 32);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(70, 13);
            this.labelControl1.TabIndex = 32;
            this.labelControl1.Text = "Enabled Color:";
            // 
            // colorEnabledBackgroundColor
            // 
            this.colorEnabledBackgroundColor.EditValue = System.Drawing.Color.Empty;
            this.colorEnabledBackgroundColor.Location = new System.Drawing.Point(100, 29);
            this.colorEnabledBackgroundColor.Name = "colorEnabledBackgroundColor";
            this.colorEnabledBackgroundColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEnabledBackgroundColor.Properties.ShowSystemColors = false;
            this.colorEnabledBackgroundColor.Size = new System.Drawing.Size(132, 20);
            this.colorEnabledBackgroundColor.TabIndex = 1;
            this.colorEnabledBackgroundColor.EditValueChanged += new System.EventHandler(this.colorEnabledBackgroundColor_EditValueChanged);
            // 
            // ucInputListviewAppearance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "ucInputListviewAppearance";
            this.Size = new System.Drawing.Size(277, 199);
            this.Load += new System.EventHandler(this.ucInputListviewAppearance_Load);
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBorderWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorDisabledBackgroundColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEnabledBackgroundColor.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TrackBarControl trackBorderWidth;
        private PropertyScriptToolTipButton fnBorderWidth;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private PropertyScriptToolTipButton fnBorderColor;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private ZColorPickEdit colorBorder;
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private PropertyScriptToolTipButton fnDisabledBackgroundColor;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private ZColorPickEdit colorDisabledBackgroundColor;
        private PropertyScriptToolTipButton fnEnabledBackgroundColor;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private ZColorPickEdit colorEnabledBackgroundColor;
    }
}
