namespace ValsaRio.ucPromptLayout.InputRadiobutton
{
	partial class ucInputRadiobuttonProperties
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputRadiobuttonProperties));
			this.xtraScrollableControlProperties = new DevExpress.XtraEditors.XtraScrollableControl();
			this.xtraTabControlProperties = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPageBasic = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.btnRefreshFields = new DevExpress.XtraEditors.SimpleButton();
			this.tbFieldHeader = new DevExpress.XtraEditors.TextEdit();
			this.cbFieldHeader = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbFieldHeader = new DevExpress.XtraEditors.LabelControl();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.chkDoNotStore = new DevExpress.XtraEditors.CheckEdit();
			this.fnDisabled = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.ilFunction = new System.Windows.Forms.ImageList(this.components);
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.cbRadiobuttonType = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.chkDisabled = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.fnHidden = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.spinResponseLength = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.chkHidden = new DevExpress.XtraEditors.CheckEdit();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.btnChangePromptName = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.tbElementName = new DevExpress.XtraEditors.TextEdit();
			this.xtraTabPageButtons = new DevExpress.XtraTab.XtraTabPage();
			this.ucInputRadiobuttonButtons = new ucInputRadiobuttonButtons();
			this.xtraTabPageInput = new DevExpress.XtraTab.XtraTabPage();
			this.ucInputRadiobuttonInput = new ucInputRadiobuttonInput();
			this.xtraTabPageAction = new DevExpress.XtraTab.XtraTabPage();
			this.ucInputRadiobuttonAction = new ucInputRadiobuttonAction();
			this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
			this.fnTabstop = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
			this.chkTabstop = new DevExpress.XtraEditors.CheckEdit();
			this.xtraScrollableControlProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlProperties)).BeginInit();
			this.xtraTabControlProperties.SuspendLayout();
			this.xtraTabPageBasic.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbFieldHeader.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbFieldHeader.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDoNotStore.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRadiobuttonType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDisabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinResponseLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).BeginInit();
			this.xtraTabPageButtons.SuspendLayout();
			this.xtraTabPageInput.SuspendLayout();
			this.xtraTabPageAction.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkTabstop.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// xtraScrollableControlProperties
			// 
			this.xtraScrollableControlProperties.Controls.Add(this.xtraTabControlProperties);
			this.xtraScrollableControlProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraScrollableControlProperties.Location = new System.Drawing.Point(0, 0);
			this.xtraScrollableControlProperties.Name = "xtraScrollableControlProperties";
			this.xtraScrollableControlProperties.Size = new System.Drawing.Size(497, 540);
			this.xtraScrollableControlProperties.TabIndex = 0;
			// 
			// xtraTabControlProperties
			// 
			this.xtraTabControlProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControlProperties.Location = new System.Drawing.Point(0, 0);
			this.xtraTabControlProperties.Name = "xtraTabControlProperties";
			this.xtraTabControlProperties.SelectedTabPage = this.xtraTabPageBasic;
			this.xtraTabControlProperties.Size = new System.Drawing.Size(497, 540);
			this.xtraTabControlProperties.TabIndex = 0;
			this.xtraTabControlProperties.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageBasic,
            this.xtraTabPageButtons,
            this.xtraTabPageInput,
            this.xtraTabPageAction});
			// 
			// xtraTabPageBasic
			// 
			this.xtraTabPageBasic.Controls.Add(this.groupControl3);
			this.xtraTabPageBasic.Controls.Add(this.groupControl1);
			this.xtraTabPageBasic.Name = "xtraTabPageBasic";
			this.xtraTabPageBasic.Size = new System.Drawing.Size(491, 512);
			this.xtraTabPageBasic.Text = "Basic";
			// 
			// groupControl3
			// 
			this.groupControl3.Controls.Add(this.fnTabstop);
			this.groupControl3.Controls.Add(this.labelControl20);
			this.groupControl3.Controls.Add(this.chkTabstop);
			this.groupControl3.Controls.Add(this.btnRefreshFields);
			this.groupControl3.Controls.Add(this.tbFieldHeader);
			this.groupControl3.Controls.Add(this.cbFieldHeader);
			this.groupControl3.Controls.Add(this.lbFieldHeader);
			this.groupControl3.Controls.Add(this.labelControl7);
			this.groupControl3.Controls.Add(this.chkDoNotStore);
			this.groupControl3.Controls.Add(this.fnDisabled);
			this.groupControl3.Controls.Add(this.labelControl5);
			this.groupControl3.Controls.Add(this.cbRadiobuttonType);
			this.groupControl3.Controls.Add(this.chkDisabled);
			this.groupControl3.Controls.Add(this.labelControl11);
			this.groupControl3.Controls.Add(this.fnHidden);
			this.groupControl3.Controls.Add(this.spinResponseLength);
			this.groupControl3.Controls.Add(this.labelControl4);
			this.groupControl3.Controls.Add(this.labelControl2);
			this.groupControl3.Controls.Add(this.chkHidden);
			this.groupControl3.Location = new System.Drawing.Point(2, 64);
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.Size = new System.Drawing.Size(369, 208);
			this.groupControl3.TabIndex = 15;
			this.groupControl3.Text = "Radiobutton Properties";
			// 
			// btnRefreshFields
			// 
			this.btnRefreshFields.Image = global::ValsaRio.Properties.Resources.Refresh_16;
			this.btnRefreshFields.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnRefreshFields.Location = new System.Drawing.Point(307, 181);
			this.btnRefreshFields.Name = "btnRefreshFields";
			this.btnRefreshFields.Size = new System.Drawing.Size(20, 20);
			this.btnRefreshFields.TabIndex = 42;
			this.btnRefreshFields.Click += new System.EventHandler(this.btnRefreshFields_Click);
			// 
			// tbFieldHeader
			// 
			this.tbFieldHeader.Location = new System.Drawing.Point(133, 181);
			this.tbFieldHeader.Name = "tbFieldHeader";
			this.tbFieldHeader.Size = new System.Drawing.Size(168, 20);
			this.tbFieldHeader.TabIndex = 41;
			this.tbFieldHeader.EditValueChanged += new System.EventHandler(this.tbFieldHeader_EditValueChanged);
			// 
			// cbFieldHeader
			// 
			this.cbFieldHeader.Location = new System.Drawing.Point(133, 181);
			this.cbFieldHeader.Name = "cbFieldHeader";
			this.cbFieldHeader.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbFieldHeader.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbFieldHeader.Size = new System.Drawing.Size(168, 20);
			this.cbFieldHeader.TabIndex = 40;
			this.cbFieldHeader.EditValueChanged += new System.EventHandler(this.cbFieldHeader_EditValueChanged);
			// 
			// lbFieldHeader
			// 
			this.lbFieldHeader.Location = new System.Drawing.Point(16, 184);
			this.lbFieldHeader.Name = "lbFieldHeader";
			this.lbFieldHeader.Size = new System.Drawing.Size(75, 13);
			this.lbFieldHeader.TabIndex = 39;
			this.lbFieldHeader.Text = "Database Field:";
			// 
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(16, 159);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(64, 13);
			this.labelControl7.TabIndex = 33;
			this.labelControl7.Text = "Do not store:";
			// 
			// chkDoNotStore
			// 
			this.chkDoNotStore.Location = new System.Drawing.Point(131, 156);
			this.chkDoNotStore.Name = "chkDoNotStore";
			this.chkDoNotStore.Properties.Caption = "";
			this.chkDoNotStore.Size = new System.Drawing.Size(20, 15);
			this.chkDoNotStore.TabIndex = 32;
			this.chkDoNotStore.CheckedChanged += new System.EventHandler(this.chkDoNotStore_CheckedChanged);
			// 
			// fnDisabled
			// 
			this.fnDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnDisabled.ImageIndex = 0;
			this.fnDisabled.ImageList = this.ilFunction;
			this.fnDisabled.Location = new System.Drawing.Point(342, 109);
			this.fnDisabled.Name = "fnDisabled";
			this.fnDisabled.Size = new System.Drawing.Size(22, 20);
			this.fnDisabled.TabIndex = 27;
			this.fnDisabled.TabStop = false;
			this.fnDisabled.Click += new System.EventHandler(this.fnDisabled_Click);
			// 
			// ilFunction
			// 
			this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
			this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
			this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
			this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(16, 110);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(44, 13);
			this.labelControl5.TabIndex = 26;
			this.labelControl5.Text = "Disabled:";
			// 
			// cbRadiobuttonType
			// 
			this.cbRadiobuttonType.Location = new System.Drawing.Point(133, 56);
			this.cbRadiobuttonType.Name = "cbRadiobuttonType";
			this.cbRadiobuttonType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbRadiobuttonType.Properties.Sorted = true;
			this.cbRadiobuttonType.Size = new System.Drawing.Size(168, 20);
			this.cbRadiobuttonType.TabIndex = 34;
			this.cbRadiobuttonType.SelectedIndexChanged += new System.EventHandler(this.cbRadiobuttonType_SelectedIndexChanged);
			// 
			// chkDisabled
			// 
			this.chkDisabled.Location = new System.Drawing.Point(131, 107);
			this.chkDisabled.Name = "chkDisabled";
			this.chkDisabled.Properties.Caption = "";
			this.chkDisabled.Size = new System.Drawing.Size(20, 15);
			this.chkDisabled.TabIndex = 25;
			this.chkDisabled.CheckedChanged += new System.EventHandler(this.chkDisabled_CheckedChanged);
			// 
			// labelControl11
			// 
			this.labelControl11.Location = new System.Drawing.Point(16, 59);
			this.labelControl11.Name = "labelControl11";
			this.labelControl11.Size = new System.Drawing.Size(90, 13);
			this.labelControl11.TabIndex = 33;
			this.labelControl11.Text = "Radiobutton Type:";
			// 
			// fnHidden
			// 
			this.fnHidden.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnHidden.ImageIndex = 0;
			this.fnHidden.ImageList = this.ilFunction;
			this.fnHidden.Location = new System.Drawing.Point(342, 84);
			this.fnHidden.Name = "fnHidden";
			this.fnHidden.Size = new System.Drawing.Size(22, 20);
			this.fnHidden.TabIndex = 24;
			this.fnHidden.TabStop = false;
			this.fnHidden.Click += new System.EventHandler(this.fnHidden_Click);
			// 
			// spinResponseLength
			// 
			this.spinResponseLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinResponseLength.Location = new System.Drawing.Point(133, 30);
			this.spinResponseLength.Name = "spinResponseLength";
			this.spinResponseLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinResponseLength.Properties.IsFloatValue = false;
			this.spinResponseLength.Properties.Mask.EditMask = "N00";
			this.spinResponseLength.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.spinResponseLength.Size = new System.Drawing.Size(54, 20);
			this.spinResponseLength.TabIndex = 26;
			this.spinResponseLength.EditValueChanged += new System.EventHandler(this.spinResponseLength_EditValueChanged);
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(16, 85);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(37, 13);
			this.labelControl4.TabIndex = 23;
			this.labelControl4.Text = "Hidden:";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(16, 33);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(87, 13);
			this.labelControl2.TabIndex = 24;
			this.labelControl2.Text = "Response Length:";
			// 
			// chkHidden
			// 
			this.chkHidden.Location = new System.Drawing.Point(131, 82);
			this.chkHidden.Name = "chkHidden";
			this.chkHidden.Properties.Caption = "";
			this.chkHidden.Size = new System.Drawing.Size(20, 15);
			this.chkHidden.TabIndex = 22;
			this.chkHidden.CheckedChanged += new System.EventHandler(this.chkHidden_CheckedChanged);
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.btnChangePromptName);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Controls.Add(this.tbElementName);
			this.groupControl1.Location = new System.Drawing.Point(2, 2);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(369, 56);
			this.groupControl1.TabIndex = 13;
			this.groupControl1.Text = "Name";
			// 
			// btnChangePromptName
			// 
			this.btnChangePromptName.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnChangePromptName.Image = global::ValsaRio.Properties.Resources.Rename_16;
			this.btnChangePromptName.Location = new System.Drawing.Point(342, 28);
			this.btnChangePromptName.Name = "btnChangePromptName";
			this.btnChangePromptName.Size = new System.Drawing.Size(20, 16);
			this.btnChangePromptName.TabIndex = 2;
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
			// xtraTabPageButtons
			// 
			this.xtraTabPageButtons.Controls.Add(this.ucInputRadiobuttonButtons);
			this.xtraTabPageButtons.Name = "xtraTabPageButtons";
			this.xtraTabPageButtons.Size = new System.Drawing.Size(491, 512);
			this.xtraTabPageButtons.Text = "Buttons";
			// 
			// ucInputRadiobuttonButtons
			// 
			this.ucInputRadiobuttonButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucInputRadiobuttonButtons.Location = new System.Drawing.Point(0, 0);
			this.ucInputRadiobuttonButtons.Name = "ucInputRadiobuttonButtons";
			this.ucInputRadiobuttonButtons.Size = new System.Drawing.Size(491, 512);
			this.ucInputRadiobuttonButtons.TabIndex = 0;
			// 
			// xtraTabPageInput
			// 
			this.xtraTabPageInput.Controls.Add(this.ucInputRadiobuttonInput);
			this.xtraTabPageInput.Name = "xtraTabPageInput";
			this.xtraTabPageInput.Size = new System.Drawing.Size(491, 512);
			this.xtraTabPageInput.Text = "Input";
			// 
			// ucInputRadiobuttonInput
			// 
			this.ucInputRadiobuttonInput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucInputRadiobuttonInput.Location = new System.Drawing.Point(0, 0);
			this.ucInputRadiobuttonInput.Name = "ucInputRadiobuttonInput";
			this.ucInputRadiobuttonInput.Size = new System.Drawing.Size(491, 512);
			this.ucInputRadiobuttonInput.TabIndex = 0;
			// 
			// xtraTabPageAction
			// 
			this.xtraTabPageAction.Controls.Add(this.ucInputRadiobuttonAction);
			this.xtraTabPageAction.Name = "xtraTabPageAction";
			this.xtraTabPageAction.Size = new System.Drawing.Size(491, 512);
			this.xtraTabPageAction.Text = "Action";
			// 
			// ucInputRadiobuttonAction
			// 
			this.ucInputRadiobuttonAction.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucInputRadiobuttonAction.Location = new System.Drawing.Point(0, 0);
			this.ucInputRadiobuttonAction.Name = "ucInputRadiobuttonAction";
			this.ucInputRadiobuttonAction.Size = new System.Drawing.Size(491, 512);
			this.ucInputRadiobuttonAction.TabIndex = 4;
			// 
			// tooltipCtrl
			// 
			this.tooltipCtrl.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.tooltipCtrl_BeforeShow);
			// 
			// fnTabstop
			// 
			this.fnTabstop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnTabstop.ImageIndex = 0;
			this.fnTabstop.ImageList = this.ilFunction;
			this.fnTabstop.Location = new System.Drawing.Point(342, 134);
			this.fnTabstop.Name = "fnTabstop";
			this.fnTabstop.Size = new System.Drawing.Size(22, 20);
			this.fnTabstop.TabIndex = 45;
			this.fnTabstop.TabStop = false;
			this.fnTabstop.Click += new System.EventHandler(this.fnTabstop_Click);
			// 
			// labelControl20
			// 
			this.labelControl20.Location = new System.Drawing.Point(16, 134);
			this.labelControl20.Name = "labelControl20";
			this.labelControl20.Size = new System.Drawing.Size(43, 13);
			this.labelControl20.TabIndex = 44;
			this.labelControl20.Text = "Tabstop:";
			// 
			// chkTabstop
			// 
			this.chkTabstop.Location = new System.Drawing.Point(131, 132);
			this.chkTabstop.Name = "chkTabstop";
			this.chkTabstop.Properties.Caption = "";
			this.chkTabstop.Size = new System.Drawing.Size(20, 15);
			this.chkTabstop.TabIndex = 43;
			this.chkTabstop.CheckedChanged += new System.EventHandler(this.chkTabstop_CheckedChanged);
			// 
			// ucInputRadiobuttonProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.xtraScrollableControlProperties);
			this.Name = "ucInputRadiobuttonProperties";
			this.Size = new System.Drawing.Size(497, 540);
			this.Load += new System.EventHandler(this.ucInputRadiobuttonProperties_Load);
			this.xtraScrollableControlProperties.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlProperties)).EndInit();
			this.xtraTabControlProperties.ResumeLayout(false);
			this.xtraTabPageBasic.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.groupControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbFieldHeader.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbFieldHeader.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDoNotStore.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbRadiobuttonType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDisabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinResponseLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).EndInit();
			this.xtraTabPageButtons.ResumeLayout(false);
			this.xtraTabPageInput.ResumeLayout(false);
			this.xtraTabPageAction.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkTabstop.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlProperties;
		private DevExpress.XtraTab.XtraTabControl xtraTabControlProperties;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageBasic;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageButtons;
		private DevExpress.Utils.ToolTipController tooltipCtrl;
		private System.Windows.Forms.ImageList ilFunction;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.CheckEdit chkDoNotStore;
		private PropertyScriptToolTipButton fnDisabled;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbRadiobuttonType;
		private DevExpress.XtraEditors.CheckEdit chkDisabled;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private PropertyScriptToolTipButton fnHidden;
		private DevExpress.XtraEditors.SpinEdit spinResponseLength;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.CheckEdit chkHidden;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.SimpleButton btnChangePromptName;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit tbElementName;
		private ucInputRadiobuttonButtons ucInputRadiobuttonButtons;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageInput;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageAction;
		private ucInputRadiobuttonInput ucInputRadiobuttonInput;
		private ucInputRadiobuttonAction ucInputRadiobuttonAction;
		private DevExpress.XtraEditors.SimpleButton btnRefreshFields;
		private DevExpress.XtraEditors.TextEdit tbFieldHeader;
		private DevExpress.XtraEditors.ComboBoxEdit cbFieldHeader;
		private DevExpress.XtraEditors.LabelControl lbFieldHeader;
		private PropertyScriptToolTipButton fnTabstop;
		private DevExpress.XtraEditors.LabelControl labelControl20;
		private DevExpress.XtraEditors.CheckEdit chkTabstop;
	}
}
