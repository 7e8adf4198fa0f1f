namespace ValsaRio.ucPromptLayout.StaticTimer
{
    partial class ucStaticTimerProperties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucStaticTimerProperties));
            this.xtraScrollableControlTimerProperties = new DevExpress.XtraEditors.XtraScrollableControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnTimerScript = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
            this.fnEnabled = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.chkEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.fnInterval = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.spinInterval = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.btnChangePromptName = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbElementName = new DevExpress.XtraEditors.TextEdit();
            this.xtraScrollableControlTimerProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraScrollableControlTimerProperties
            // 
            this.xtraScrollableControlTimerProperties.Controls.Add(this.groupControl1);
            this.xtraScrollableControlTimerProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControlTimerProperties.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControlTimerProperties.Name = "xtraScrollableControlTimerProperties";
            this.xtraScrollableControlTimerProperties.Size = new System.Drawing.Size(278, 168);
            this.xtraScrollableControlTimerProperties.TabIndex = 0;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.btnTimerScript);
            this.groupControl1.Controls.Add(this.fnEnabled);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.chkEnabled);
            this.groupControl1.Controls.Add(this.fnInterval);
            this.groupControl1.Controls.Add(this.spinInterval);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.btnChangePromptName);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.tbElementName);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(269, 156);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Timer Settings";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(175, 60);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(13, 13);
            this.labelControl2.TabIndex = 35;
            this.labelControl2.Text = "ms";
            // 
            // btnTimerScript
            // 
            this.btnTimerScript.Appearance.Options.UseTextOptions = true;
            this.btnTimerScript.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnTimerScript.ImageIndex = 0;
            this.btnTimerScript.ImageList = this.ilFunction;
            this.btnTimerScript.Location = new System.Drawing.Point(102, 108);
            this.btnTimerScript.Name = "btnTimerScript";
            this.btnTimerScript.Size = new System.Drawing.Size(136, 30);
            this.btnTimerScript.TabIndex = 34;
            this.btnTimerScript.Text = "Timer Script";
            this.btnTimerScript.ToolTipController = this.tooltipCtrl;
            this.btnTimerScript.Click += new System.EventHandler(this.btnTimerScript_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // tooltipCtrl
            // 
            this.tooltipCtrl.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.tooltipCtrl_BeforeShow);
            // 
            // fnEnabled
            // 
            this.fnEnabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnEnabled.ImageIndex = 0;
            this.fnEnabled.ImageList = this.ilFunction;
            this.fnEnabled.Location = new System.Drawing.Point(242, 86);
            this.fnEnabled.Name = "fnEnabled";
            this.fnEnabled.Size = new System.Drawing.Size(22, 20);
            this.fnEnabled.TabIndex = 33;
            this.fnEnabled.TabStop = false;
            this.fnEnabled.ToolTipController = this.tooltipCtrl;
            this.fnEnabled.Click += new System.EventHandler(this.fnEnabled_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(16, 86);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(42, 13);
            this.labelControl4.TabIndex = 32;
            this.labelControl4.Text = "Enabled:";
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(100, 83);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Properties.Caption = "";
            this.chkEnabled.Size = new System.Drawing.Size(20, 19);
            this.chkEnabled.TabIndex = 31;
            this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
            // 
            // fnInterval
            // 
            this.fnInterval.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnInterval.ImageIndex = 0;
            this.fnInterval.ImageList = this.ilFunction;
            this.fnInterval.Location = new System.Drawing.Point(242, 57);
            this.fnInterval.Name = "fnInterval";
            this.fnInterval.Size = new System.Drawing.Size(22, 20);
            this.fnInterval.TabIndex = 24;
            this.fnInterval.TabStop = false;
            this.fnInterval.ToolTipController = this.tooltipCtrl;
            this.fnInterval.Click += new System.EventHandler(this.fnInterval_Click);
            // 
            // spinInterval
            // 
            this.spinInterval.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinInterval.Location = new System.Drawing.Point(102, 57);
            this.spinInterval.Name = "spinInterval";
            this.spinInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinInterval.Properties.IsFloatValue = false;
            this.spinInterval.Properties.Mask.EditMask = "#####0";
            this.spinInterval.Properties.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.spinInterval.Size = new System.Drawing.Size(67, 20);
            this.spinInterval.TabIndex = 23;
            this.spinInterval.EditValueChanged += new System.EventHandler(this.spinInterval_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(16, 60);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(42, 13);
            this.labelControl3.TabIndex = 22;
            this.labelControl3.Text = "Interval:";
            // 
            // btnChangePromptName
            // 
            this.btnChangePromptName.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnChangePromptName.Image = global::ValsaRio.Properties.Resources.Rename_16;
            this.btnChangePromptName.Location = new System.Drawing.Point(244, 34);
            this.btnChangePromptName.Name = "btnChangePromptName";
            this.btnChangePromptName.Size = new System.Drawing.Size(20, 16);
            this.btnChangePromptName.TabIndex = 5;
            this.btnChangePromptName.Text = ">";
            this.btnChangePromptName.ToolTip = "Click to rename the prompt";
            this.btnChangePromptName.Click += new System.EventHandler(this.btnChangePromptName_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Element Name:";
            // 
            // tbElementName
            // 
            this.tbElementName.Location = new System.Drawing.Point(102, 31);
            this.tbElementName.Name = "tbElementName";
            this.tbElementName.Properties.MaxLength = 100;
            this.tbElementName.Properties.ReadOnly = true;
            this.tbElementName.Size = new System.Drawing.Size(136, 20);
            this.tbElementName.TabIndex = 3;
            // 
            // ucStaticTimerProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControlTimerProperties);
            this.Name = "ucStaticTimerProperties";
            this.Size = new System.Drawing.Size(278, 168);
            this.Load += new System.EventHandler(this.ucStaticTimerProperties_Load);
            this.xtraScrollableControlTimerProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlTimerProperties;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.SimpleButton btnChangePromptName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tbElementName;
        private PropertyScriptToolTipButton fnInterval;
        private DevExpress.XtraEditors.SpinEdit spinInterval;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private PropertyScriptToolTipButton fnEnabled;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit chkEnabled;
        private PropertyScriptToolTipButton btnTimerScript;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.Utils.ToolTipController tooltipCtrl;
    }
}
