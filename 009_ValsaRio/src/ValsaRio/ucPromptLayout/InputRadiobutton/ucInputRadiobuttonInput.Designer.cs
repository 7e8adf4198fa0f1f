namespace ValsaRio.ucPromptLayout.InputRadiobutton
{
    partial class ucInputRadiobuttonInput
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputRadiobuttonInput));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.chkValidateOnLoseFocus = new DevExpress.XtraEditors.CheckEdit();
            this.fnValidateOnLoseFocus = new PropertyScriptToolTipButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.cbDefaultMode = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.fnDefaultResponse = new PropertyScriptToolTipButton();
            this.fnDefaultMode = new PropertyScriptToolTipButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tbDefaultResponse = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkValidateOnLoseFocus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDefaultResponse.Properties)).BeginInit();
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
            this.groupControl4.Controls.Add(this.chkValidateOnLoseFocus);
            this.groupControl4.Controls.Add(this.fnValidateOnLoseFocus);
            this.groupControl4.Controls.Add(this.labelControl9);
            this.groupControl4.Location = new System.Drawing.Point(3, 93);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(342, 59);
            this.groupControl4.TabIndex = 7;
            this.groupControl4.Text = "Process Validations";
            // 
            // chkValidateOnLoseFocus
            // 
            this.chkValidateOnLoseFocus.Location = new System.Drawing.Point(148, 27);
            this.chkValidateOnLoseFocus.Name = "chkValidateOnLoseFocus";
            this.chkValidateOnLoseFocus.Properties.Caption = "";
            this.chkValidateOnLoseFocus.Size = new System.Drawing.Size(24, 19);
            this.chkValidateOnLoseFocus.TabIndex = 47;
            this.chkValidateOnLoseFocus.CheckedChanged += new System.EventHandler(this.chkValidateOnLoseFocus_CheckedChanged);
            // 
            // fnValidateOnLoseFocus
            // 
            this.fnValidateOnLoseFocus.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnValidateOnLoseFocus.ImageIndex = 0;
            this.fnValidateOnLoseFocus.ImageList = this.ilFunction;
            this.fnValidateOnLoseFocus.Location = new System.Drawing.Point(315, 27);
            this.fnValidateOnLoseFocus.Name = "fnValidateOnLoseFocus";
            this.fnValidateOnLoseFocus.Size = new System.Drawing.Size(22, 20);
            this.fnValidateOnLoseFocus.TabIndex = 46;
            this.fnValidateOnLoseFocus.TabStop = false;
            this.fnValidateOnLoseFocus.Click += new System.EventHandler(this.fnValidateOnLoseFocus_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(5, 30);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(135, 13);
            this.labelControl9.TabIndex = 45;
            this.labelControl9.Text = "Validate when Losing Focus:";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.tbDefaultResponse);
            this.groupControl2.Controls.Add(this.cbDefaultMode);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.fnDefaultResponse);
            this.groupControl2.Controls.Add(this.fnDefaultMode);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Location = new System.Drawing.Point(3, 3);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(342, 84);
            this.groupControl2.TabIndex = 6;
            this.groupControl2.Text = "Response Defaults";
            // 
            // cbDefaultMode
            // 
            this.cbDefaultMode.Location = new System.Drawing.Point(150, 27);
            this.cbDefaultMode.Name = "cbDefaultMode";
            this.cbDefaultMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDefaultMode.Size = new System.Drawing.Size(159, 20);
            this.cbDefaultMode.TabIndex = 36;
            this.cbDefaultMode.SelectedIndexChanged += new System.EventHandler(this.cbDefaultMode_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(5, 56);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(89, 13);
            this.labelControl4.TabIndex = 35;
            this.labelControl4.Text = "Default Response:";
            // 
            // fnDefaultResponse
            // 
            this.fnDefaultResponse.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDefaultResponse.ImageIndex = 0;
            this.fnDefaultResponse.ImageList = this.ilFunction;
            this.fnDefaultResponse.Location = new System.Drawing.Point(315, 53);
            this.fnDefaultResponse.Name = "fnDefaultResponse";
            this.fnDefaultResponse.Size = new System.Drawing.Size(22, 20);
            this.fnDefaultResponse.TabIndex = 34;
            this.fnDefaultResponse.TabStop = false;
            this.fnDefaultResponse.Click += new System.EventHandler(this.fnDefaultResponse_Click);
            // 
            // fnDefaultMode
            // 
            this.fnDefaultMode.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDefaultMode.ImageIndex = 0;
            this.fnDefaultMode.ImageList = this.ilFunction;
            this.fnDefaultMode.Location = new System.Drawing.Point(315, 27);
            this.fnDefaultMode.Name = "fnDefaultMode";
            this.fnDefaultMode.Size = new System.Drawing.Size(22, 20);
            this.fnDefaultMode.TabIndex = 32;
            this.fnDefaultMode.TabStop = false;
            this.fnDefaultMode.Click += new System.EventHandler(this.fnDefaultMode_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(5, 30);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(68, 13);
            this.labelControl3.TabIndex = 30;
            this.labelControl3.Text = "Default Mode:";
            // 
            // tbDefaultResponse
            // 
            this.tbDefaultResponse.Location = new System.Drawing.Point(150, 53);
            this.tbDefaultResponse.Name = "tbDefaultResponse";
            this.tbDefaultResponse.Size = new System.Drawing.Size(159, 20);
            this.tbDefaultResponse.TabIndex = 37;
            this.tbDefaultResponse.EditValueChanged += new System.EventHandler(this.tbDefaultResponse_EditValueChanged);
            // 
            // ucInputRadiobuttonInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl2);
            this.Name = "ucInputRadiobuttonInput";
            this.Size = new System.Drawing.Size(350, 157);
            this.Load += new System.EventHandler(this.ucInputRadiobuttonInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkValidateOnLoseFocus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDefaultResponse.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.CheckEdit chkValidateOnLoseFocus;
        private PropertyScriptToolTipButton fnValidateOnLoseFocus;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbDefaultMode;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private PropertyScriptToolTipButton fnDefaultResponse;
        private PropertyScriptToolTipButton fnDefaultMode;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit tbDefaultResponse;
    }
}
