namespace ValsaRio.ucReportEditor {
	partial class ucReportEditor_Subreport {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReportEditor_Subreport));
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.fnHidden = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.ilFunction = new System.Windows.Forms.ImageList(this.components);
			this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.chkHidden = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.cbReport = new DevExpress.XtraEditors.ComboBoxEdit();
			this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.cbRelativeTo = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbReport.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
			this.groupControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbRelativeTo.Properties)).BeginInit();
			this.SuspendLayout();
			this.groupControl2.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.groupControl2.Controls.Add(this.fnHidden);
			this.groupControl2.Controls.Add(this.labelControl5);
			this.groupControl2.Controls.Add(this.chkHidden);
			this.groupControl2.Controls.Add(this.labelControl1);
			this.groupControl2.Controls.Add(this.cbReport);
			this.groupControl2.Location = new System.Drawing.Point(3, 3);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(184, 81);
			this.groupControl2.TabIndex = 51;
			this.groupControl2.Text = "Subreport";
			this.tooltipCtrl.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.tooltipCtrl_BeforeShow);
			this.fnHidden.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnHidden.ImageIndex = 0;
			this.fnHidden.ImageList = this.ilFunction;
			this.fnHidden.Location = new System.Drawing.Point(158, 50);
			this.fnHidden.Name = "fnHidden";
			this.fnHidden.Size = new System.Drawing.Size(22, 20);
			this.fnHidden.TabIndex = 65;
			this.fnHidden.TabStop = false;
			this.fnHidden.ToolTipController = this.tooltipCtrl;
			this.fnHidden.Click += new System.EventHandler(this.fnHidden_Click);
			this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
			this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
			this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
			this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
			this.labelControl5.Location = new System.Drawing.Point(4, 53);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(37, 13);
			this.labelControl5.TabIndex = 64;
			this.labelControl5.Text = "Hidden:";
			this.chkHidden.Location = new System.Drawing.Point(72, 50);
			this.chkHidden.Name = "chkHidden";
			this.chkHidden.Properties.Caption = "";
			this.chkHidden.Size = new System.Drawing.Size(20, 19);
			this.chkHidden.TabIndex = 63;
			this.chkHidden.CheckedChanged += new System.EventHandler(this.chkHidden_CheckedChanged);
			this.labelControl1.Location = new System.Drawing.Point(5, 27);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(37, 13);
			this.labelControl1.TabIndex = 5;
			this.labelControl1.Text = "Report:";
			this.cbReport.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.cbReport.Location = new System.Drawing.Point(74, 24);
			this.cbReport.Name = "cbReport";
			this.cbReport.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbReport.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbReport.Size = new System.Drawing.Size(85, 20);
			this.cbReport.TabIndex = 6;
			this.cbReport.SelectedIndexChanged += new System.EventHandler(this.cbReport_SelectedIndexChanged);
			this.groupControl4.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.groupControl4.Controls.Add(this.labelControl7);
			this.groupControl4.Controls.Add(this.cbRelativeTo);
			this.groupControl4.Location = new System.Drawing.Point(3, 90);
			this.groupControl4.Name = "groupControl4";
			this.groupControl4.Size = new System.Drawing.Size(184, 63);
			this.groupControl4.TabIndex = 61;
			this.groupControl4.Text = "Relative Position";
			this.labelControl7.Location = new System.Drawing.Point(5, 27);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(58, 13);
			this.labelControl7.TabIndex = 5;
			this.labelControl7.Text = "Relative To:";
			this.cbRelativeTo.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.cbRelativeTo.Location = new System.Drawing.Point(74, 24);
			this.cbRelativeTo.Name = "cbRelativeTo";
			this.cbRelativeTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbRelativeTo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbRelativeTo.Size = new System.Drawing.Size(85, 20);
			this.cbRelativeTo.TabIndex = 6;
			this.cbRelativeTo.SelectedIndexChanged += new System.EventHandler(this.cbRelativeTo_SelectedIndexChanged);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupControl4);
			this.Controls.Add(this.groupControl2);
			this.Name = "ucReportEditor_Subreport";
			this.Size = new System.Drawing.Size(190, 161);
			this.Load += new System.EventHandler(this.ucReportEditor_Subreport_Load);
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbReport.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
			this.groupControl4.ResumeLayout(false);
			this.groupControl4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbRelativeTo.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private System.Windows.Forms.ImageList ilFunction;
		private DevExpress.Utils.ToolTipController tooltipCtrl;
        private DevExpress.XtraEditors.ComboBoxEdit cbReport;
        private ucPromptLayout.PropertyScriptToolTipButton fnHidden;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit chkHidden;
		private DevExpress.XtraEditors.GroupControl groupControl4;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.ComboBoxEdit cbRelativeTo;
	}
}
