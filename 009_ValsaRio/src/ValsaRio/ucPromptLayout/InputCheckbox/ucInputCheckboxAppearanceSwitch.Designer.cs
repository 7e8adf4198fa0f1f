using EvneNex.Elements;
using NorsaTec;
using static ValsaRio.GlobalCore;

namespace ValsaRio.ucPromptLayout.InputCheckbox
{
	partial class ucInputCheckboxAppearanceSwitch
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputCheckboxAppearanceSwitch));
			this.ilFunction = new System.Windows.Forms.ImageList(this.components);
			this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
			this.chkOSDefaultStyle = new DevExpress.XtraEditors.CheckEdit();
			this.grpColors = new DevExpress.XtraEditors.GroupControl();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.fnTransparent = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.chkTransparent = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.fnBackgroundFocused = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.colorBackgroundFocused = new ValsaRio.ZColorPickEdit();
			this.fnBackgroundDisabled = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.fnBackgroundEnabled = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.colorBackgroundDisabled = new ValsaRio.ZColorPickEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.colorBackgroundEnabled = new ValsaRio.ZColorPickEdit();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.fnTextAlignment = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.cbTextAlignment = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
			this.fnTextFocused = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.colorTextFocused = new ValsaRio.ZColorPickEdit();
			this.fnTextDisabled = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.fnTextEnabled = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.colorTextDisabled = new ValsaRio.ZColorPickEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.colorTextEnabled = new ValsaRio.ZColorPickEdit();
			this.grpSwitch = new DevExpress.XtraEditors.GroupControl();
			this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
			this.cbSwitchType = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.fnTextPosition = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.fnSwitchType = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.cbTextPosition = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
			this.cbFlatStyle = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.fnFlatStyle = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
			this.colorSliderColorOff = new ValsaRio.ZColorPickEdit();
			this.fnSliderColorOn = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
			this.fnSliderColorOff = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.colorSliderColorOn = new ValsaRio.ZColorPickEdit();
			this.spinSliderHeight = new DevExpress.XtraEditors.SpinEdit();
			this.fnSliderHeight = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
			this.tbUnselectedText = new DevExpress.XtraEditors.TextEdit();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.fnSliderUnselectedBackgroundColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.fnUnselectedText = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.colorSliderUnselectedColor = new ValsaRio.ZColorPickEdit();
			this.colorSliderUnselectedBackgroundColor = new ValsaRio.ZColorPickEdit();
			this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
			this.fnSliderUnselectedColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
			this.colorSliderDisabledBackground = new ValsaRio.ZColorPickEdit();
			this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
			this.fnDisabledBackground = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.tbSelectedText = new DevExpress.XtraEditors.TextEdit();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.fnSelectedText = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.colorSliderSelectedBackgroundColor = new ValsaRio.ZColorPickEdit();
			this.fnSliderSelectedColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.fnSliderSelectedBackgroundColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			this.colorSliderSelectedColor = new ValsaRio.ZColorPickEdit();
			this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
			this.fnOSDefaultStyle = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			((System.ComponentModel.ISupportInitialize)(this.chkOSDefaultStyle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpColors)).BeginInit();
			this.grpColors.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkTransparent.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorBackgroundFocused.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorBackgroundDisabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorBackgroundEnabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbTextAlignment.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorTextFocused.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorTextDisabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorTextEnabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpSwitch)).BeginInit();
			this.grpSwitch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
			this.groupControl7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbSwitchType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbTextPosition.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbFlatStyle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
			this.groupControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorSliderColorOff.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorSliderColorOn.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinSliderHeight.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
			this.groupControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbUnselectedText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorSliderUnselectedColor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorSliderUnselectedBackgroundColor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
			this.groupControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorSliderDisabledBackground.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSelectedText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorSliderSelectedBackgroundColor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorSliderSelectedColor.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// ilFunction
			// 
			this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
			this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
			this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
			this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
			// 
			// labelControl14
			// 
			this.labelControl14.Location = new System.Drawing.Point(9, 459);
			this.labelControl14.Name = "labelControl14";
			this.labelControl14.Size = new System.Drawing.Size(104, 13);
			this.labelControl14.TabIndex = 37;
			this.labelControl14.Text = "Use OS Default Style:";
			// 
			// chkOSDefaultStyle
			// 
			this.chkOSDefaultStyle.Location = new System.Drawing.Point(119, 456);
			this.chkOSDefaultStyle.Name = "chkOSDefaultStyle";
			this.chkOSDefaultStyle.Properties.Caption = "";
			this.chkOSDefaultStyle.Size = new System.Drawing.Size(26, 19);
			this.chkOSDefaultStyle.TabIndex = 36;
			this.chkOSDefaultStyle.CheckedChanged += new System.EventHandler(this.chkOSDefaultStyle_CheckedChanged);
			// 
			// grpColors
			// 
			this.grpColors.Controls.Add(this.groupControl2);
			this.grpColors.Controls.Add(this.groupControl1);
			this.grpColors.Location = new System.Drawing.Point(3, 3);
			this.grpColors.Name = "grpColors";
			this.grpColors.Size = new System.Drawing.Size(507, 170);
			this.grpColors.TabIndex = 35;
			this.grpColors.Text = "Prompt Text Settings";
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add(this.fnTransparent);
			this.groupControl2.Controls.Add(this.chkTransparent);
			this.groupControl2.Controls.Add(this.labelControl5);
			this.groupControl2.Controls.Add(this.fnBackgroundFocused);
			this.groupControl2.Controls.Add(this.labelControl10);
			this.groupControl2.Controls.Add(this.colorBackgroundFocused);
			this.groupControl2.Controls.Add(this.fnBackgroundDisabled);
			this.groupControl2.Controls.Add(this.fnBackgroundEnabled);
			this.groupControl2.Controls.Add(this.labelControl3);
			this.groupControl2.Controls.Add(this.colorBackgroundDisabled);
			this.groupControl2.Controls.Add(this.labelControl4);
			this.groupControl2.Controls.Add(this.colorBackgroundEnabled);
			this.groupControl2.Location = new System.Drawing.Point(262, 24);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(240, 137);
			this.groupControl2.TabIndex = 23;
			this.groupControl2.Text = "Background";
			// 
			// fnTransparent
			// 
			this.fnTransparent.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnTransparent.ImageIndex = 0;
			this.fnTransparent.ImageList = this.ilFunction;
			this.fnTransparent.Location = new System.Drawing.Point(210, 108);
			this.fnTransparent.Name = "fnTransparent";
			this.fnTransparent.Size = new System.Drawing.Size(22, 20);
			this.fnTransparent.TabIndex = 41;
			this.fnTransparent.TabStop = false;
			this.fnTransparent.Click += new System.EventHandler(this.fnTransparent_Click);
			// 
			// chkTransparent
			// 
			this.chkTransparent.Location = new System.Drawing.Point(89, 109);
			this.chkTransparent.Name = "chkTransparent";
			this.chkTransparent.Properties.Caption = "";
			this.chkTransparent.Size = new System.Drawing.Size(32, 19);
			this.chkTransparent.TabIndex = 40;
			this.chkTransparent.CheckedChanged += new System.EventHandler(this.chkTransparent_CheckedChanged);
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(20, 112);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(63, 13);
			this.labelControl5.TabIndex = 39;
			this.labelControl5.Text = "Transparent:";
			// 
			// fnBackgroundFocused
			// 
			this.fnBackgroundFocused.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnBackgroundFocused.ImageIndex = 0;
			this.fnBackgroundFocused.ImageList = this.ilFunction;
			this.fnBackgroundFocused.Location = new System.Drawing.Point(210, 83);
			this.fnBackgroundFocused.Name = "fnBackgroundFocused";
			this.fnBackgroundFocused.Size = new System.Drawing.Size(22, 20);
			this.fnBackgroundFocused.TabIndex = 21;
			this.fnBackgroundFocused.TabStop = false;
			this.fnBackgroundFocused.Click += new System.EventHandler(this.fnBackgroundFocused_Click);
			// 
			// labelControl10
			// 
			this.labelControl10.Location = new System.Drawing.Point(20, 86);
			this.labelControl10.Name = "labelControl10";
			this.labelControl10.Size = new System.Drawing.Size(44, 13);
			this.labelControl10.TabIndex = 18;
			this.labelControl10.Text = "Focused:";
			// 
			// colorBackgroundFocused
			// 
			this.colorBackgroundFocused.EditValue = System.Drawing.Color.Empty;
			this.colorBackgroundFocused.Location = new System.Drawing.Point(91, 83);
			this.colorBackgroundFocused.Name = "colorBackgroundFocused";
			this.colorBackgroundFocused.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorBackgroundFocused.Properties.ShowSystemColors = false;
			this.colorBackgroundFocused.Size = new System.Drawing.Size(112, 20);
			this.colorBackgroundFocused.TabIndex = 17;
			this.colorBackgroundFocused.EditValueChanged += new System.EventHandler(this.colorBackgroundFocused_EditValueChanged);
			// 
			// fnBackgroundDisabled
			// 
			this.fnBackgroundDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnBackgroundDisabled.ImageIndex = 0;
			this.fnBackgroundDisabled.ImageList = this.ilFunction;
			this.fnBackgroundDisabled.Location = new System.Drawing.Point(210, 57);
			this.fnBackgroundDisabled.Name = "fnBackgroundDisabled";
			this.fnBackgroundDisabled.Size = new System.Drawing.Size(22, 20);
			this.fnBackgroundDisabled.TabIndex = 16;
			this.fnBackgroundDisabled.TabStop = false;
			this.fnBackgroundDisabled.Click += new System.EventHandler(this.fnBackgroundDisabled_Click);
			// 
			// fnBackgroundEnabled
			// 
			this.fnBackgroundEnabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnBackgroundEnabled.ImageIndex = 0;
			this.fnBackgroundEnabled.ImageList = this.ilFunction;
			this.fnBackgroundEnabled.Location = new System.Drawing.Point(210, 31);
			this.fnBackgroundEnabled.Name = "fnBackgroundEnabled";
			this.fnBackgroundEnabled.Size = new System.Drawing.Size(22, 20);
			this.fnBackgroundEnabled.TabIndex = 15;
			this.fnBackgroundEnabled.TabStop = false;
			this.fnBackgroundEnabled.Click += new System.EventHandler(this.fnBackgroundEnabled_Click);
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(20, 60);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(44, 13);
			this.labelControl3.TabIndex = 5;
			this.labelControl3.Text = "Disabled:";
			// 
			// colorBackgroundDisabled
			// 
			this.colorBackgroundDisabled.EditValue = System.Drawing.Color.Empty;
			this.colorBackgroundDisabled.Location = new System.Drawing.Point(91, 57);
			this.colorBackgroundDisabled.Name = "colorBackgroundDisabled";
			this.colorBackgroundDisabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorBackgroundDisabled.Properties.ShowSystemColors = false;
			this.colorBackgroundDisabled.Size = new System.Drawing.Size(112, 20);
			this.colorBackgroundDisabled.TabIndex = 4;
			this.colorBackgroundDisabled.EditValueChanged += new System.EventHandler(this.colorBackgroundDisabled_EditValueChanged);
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(20, 34);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(42, 13);
			this.labelControl4.TabIndex = 3;
			this.labelControl4.Text = "Enabled:";
			// 
			// colorBackgroundEnabled
			// 
			this.colorBackgroundEnabled.EditValue = System.Drawing.Color.Empty;
			this.colorBackgroundEnabled.Location = new System.Drawing.Point(91, 31);
			this.colorBackgroundEnabled.Name = "colorBackgroundEnabled";
			this.colorBackgroundEnabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorBackgroundEnabled.Properties.ShowSystemColors = false;
			this.colorBackgroundEnabled.Size = new System.Drawing.Size(112, 20);
			this.colorBackgroundEnabled.TabIndex = 2;
			this.colorBackgroundEnabled.EditValueChanged += new System.EventHandler(this.colorBackgroundEnabled_EditValueChanged);
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.fnTextAlignment);
			this.groupControl1.Controls.Add(this.cbTextAlignment);
			this.groupControl1.Controls.Add(this.labelControl18);
			this.groupControl1.Controls.Add(this.fnTextFocused);
			this.groupControl1.Controls.Add(this.labelControl6);
			this.groupControl1.Controls.Add(this.colorTextFocused);
			this.groupControl1.Controls.Add(this.fnTextDisabled);
			this.groupControl1.Controls.Add(this.fnTextEnabled);
			this.groupControl1.Controls.Add(this.labelControl2);
			this.groupControl1.Controls.Add(this.colorTextDisabled);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Controls.Add(this.colorTextEnabled);
			this.groupControl1.Location = new System.Drawing.Point(5, 24);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(251, 137);
			this.groupControl1.TabIndex = 21;
			this.groupControl1.Text = "Text";
			// 
			// fnTextAlignment
			// 
			this.fnTextAlignment.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnTextAlignment.ImageIndex = 0;
			this.fnTextAlignment.ImageList = this.ilFunction;
			this.fnTextAlignment.Location = new System.Drawing.Point(214, 109);
			this.fnTextAlignment.Name = "fnTextAlignment";
			this.fnTextAlignment.Size = new System.Drawing.Size(22, 20);
			this.fnTextAlignment.TabIndex = 30;
			this.fnTextAlignment.TabStop = false;
			this.fnTextAlignment.Click += new System.EventHandler(this.fnTextAlignment_Click);
			// 
			// cbTextAlignment
			// 
			this.cbTextAlignment.Location = new System.Drawing.Point(96, 109);
			this.cbTextAlignment.Name = "cbTextAlignment";
			this.cbTextAlignment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbTextAlignment.Size = new System.Drawing.Size(112, 20);
			this.cbTextAlignment.TabIndex = 29;
			this.cbTextAlignment.SelectedIndexChanged += new System.EventHandler(this.cbTextAlignment_SelectedIndexChanged);
			// 
			// labelControl18
			// 
			this.labelControl18.Location = new System.Drawing.Point(20, 112);
			this.labelControl18.Name = "labelControl18";
			this.labelControl18.Size = new System.Drawing.Size(51, 13);
			this.labelControl18.TabIndex = 28;
			this.labelControl18.Text = "Alignment:";
			// 
			// fnTextFocused
			// 
			this.fnTextFocused.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnTextFocused.ImageIndex = 0;
			this.fnTextFocused.ImageList = this.ilFunction;
			this.fnTextFocused.Location = new System.Drawing.Point(214, 83);
			this.fnTextFocused.Name = "fnTextFocused";
			this.fnTextFocused.Size = new System.Drawing.Size(22, 20);
			this.fnTextFocused.TabIndex = 19;
			this.fnTextFocused.TabStop = false;
			this.fnTextFocused.Click += new System.EventHandler(this.fnTextFocused_Click);
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(20, 86);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(44, 13);
			this.labelControl6.TabIndex = 18;
			this.labelControl6.Text = "Focused:";
			// 
			// colorTextFocused
			// 
			this.colorTextFocused.EditValue = System.Drawing.Color.Empty;
			this.colorTextFocused.Location = new System.Drawing.Point(96, 83);
			this.colorTextFocused.Name = "colorTextFocused";
			this.colorTextFocused.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorTextFocused.Properties.ShowSystemColors = false;
			this.colorTextFocused.Size = new System.Drawing.Size(112, 20);
			this.colorTextFocused.TabIndex = 17;
			this.colorTextFocused.EditValueChanged += new System.EventHandler(this.colorTextFocused_EditValueChanged);
			// 
			// fnTextDisabled
			// 
			this.fnTextDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnTextDisabled.ImageIndex = 0;
			this.fnTextDisabled.ImageList = this.ilFunction;
			this.fnTextDisabled.Location = new System.Drawing.Point(214, 57);
			this.fnTextDisabled.Name = "fnTextDisabled";
			this.fnTextDisabled.Size = new System.Drawing.Size(22, 20);
			this.fnTextDisabled.TabIndex = 16;
			this.fnTextDisabled.TabStop = false;
			this.fnTextDisabled.Click += new System.EventHandler(this.fnTextDisabled_Click);
			// 
			// fnTextEnabled
			// 
			this.fnTextEnabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnTextEnabled.ImageIndex = 0;
			this.fnTextEnabled.ImageList = this.ilFunction;
			this.fnTextEnabled.Location = new System.Drawing.Point(214, 31);
			this.fnTextEnabled.Name = "fnTextEnabled";
			this.fnTextEnabled.Size = new System.Drawing.Size(22, 20);
			this.fnTextEnabled.TabIndex = 15;
			this.fnTextEnabled.TabStop = false;
			this.fnTextEnabled.Click += new System.EventHandler(this.fnTextEnabled_Click);
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(20, 60);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(44, 13);
			this.labelControl2.TabIndex = 5;
			this.labelControl2.Text = "Disabled:";
			// 
			// colorTextDisabled
			// 
			this.colorTextDisabled.EditValue = System.Drawing.Color.Empty;
			this.colorTextDisabled.Location = new System.Drawing.Point(96, 57);
			this.colorTextDisabled.Name = "colorTextDisabled";
			this.colorTextDisabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorTextDisabled.Properties.ShowSystemColors = false;
			this.colorTextDisabled.Size = new System.Drawing.Size(112, 20);
			this.colorTextDisabled.TabIndex = 4;
			this.colorTextDisabled.EditValueChanged += new System.EventHandler(this.colorTextDisabled_EditValueChanged);
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(20, 34);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(42, 13);
			this.labelControl1.TabIndex = 3;
			this.labelControl1.Text = "Enabled:";
			// 
			// colorTextEnabled
			// 
			this.colorTextEnabled.EditValue = System.Drawing.Color.Empty;
			this.colorTextEnabled.Location = new System.Drawing.Point(96, 31);
			this.colorTextEnabled.Name = "colorTextEnabled";
			this.colorTextEnabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorTextEnabled.Properties.ShowSystemColors = false;
			this.colorTextEnabled.Size = new System.Drawing.Size(112, 20);
			this.colorTextEnabled.TabIndex = 2;
			this.colorTextEnabled.EditValueChanged += new System.EventHandler(this.colorTextEnabled_EditValueChanged);
			// 
			// grpSwitch
			// 
			this.grpSwitch.Controls.Add(this.groupControl7);
			this.grpSwitch.Controls.Add(this.groupControl6);
			this.grpSwitch.Controls.Add(this.groupControl5);
			this.grpSwitch.Controls.Add(this.groupControl4);
			this.grpSwitch.Location = new System.Drawing.Point(3, 179);
			this.grpSwitch.Name = "grpSwitch";
			this.grpSwitch.Size = new System.Drawing.Size(507, 274);
			this.grpSwitch.TabIndex = 39;
			this.grpSwitch.Text = "Switch Settings";
			// 
			// groupControl7
			// 
			this.groupControl7.Controls.Add(this.cbSwitchType);
			this.groupControl7.Controls.Add(this.labelControl9);
			this.groupControl7.Controls.Add(this.fnTextPosition);
			this.groupControl7.Controls.Add(this.fnSwitchType);
			this.groupControl7.Controls.Add(this.cbTextPosition);
			this.groupControl7.Controls.Add(this.labelControl19);
			this.groupControl7.Controls.Add(this.labelControl20);
			this.groupControl7.Controls.Add(this.cbFlatStyle);
			this.groupControl7.Controls.Add(this.fnFlatStyle);
			this.groupControl7.Location = new System.Drawing.Point(6, 24);
			this.groupControl7.Name = "groupControl7";
			this.groupControl7.Size = new System.Drawing.Size(250, 106);
			this.groupControl7.TabIndex = 65;
			this.groupControl7.Text = "Switch";
			// 
			// cbSwitchType
			// 
			this.cbSwitchType.Location = new System.Drawing.Point(95, 24);
			this.cbSwitchType.Name = "cbSwitchType";
			this.cbSwitchType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbSwitchType.Size = new System.Drawing.Size(112, 20);
			this.cbSwitchType.TabIndex = 33;
			this.cbSwitchType.SelectedIndexChanged += new System.EventHandler(this.cbSwitchType_SelectedIndexChanged);
			// 
			// labelControl9
			// 
			this.labelControl9.Location = new System.Drawing.Point(19, 27);
			this.labelControl9.Name = "labelControl9";
			this.labelControl9.Size = new System.Drawing.Size(28, 13);
			this.labelControl9.TabIndex = 32;
			this.labelControl9.Text = "Type:";
			// 
			// fnTextPosition
			// 
			this.fnTextPosition.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnTextPosition.ImageIndex = 0;
			this.fnTextPosition.ImageList = this.ilFunction;
			this.fnTextPosition.Location = new System.Drawing.Point(213, 76);
			this.fnTextPosition.Name = "fnTextPosition";
			this.fnTextPosition.Size = new System.Drawing.Size(22, 20);
			this.fnTextPosition.TabIndex = 60;
			this.fnTextPosition.TabStop = false;
			this.fnTextPosition.Click += new System.EventHandler(this.fnTextPosition_Click);
			// 
			// fnSwitchType
			// 
			this.fnSwitchType.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnSwitchType.ImageIndex = 0;
			this.fnSwitchType.ImageList = this.ilFunction;
			this.fnSwitchType.Location = new System.Drawing.Point(213, 24);
			this.fnSwitchType.Name = "fnSwitchType";
			this.fnSwitchType.Size = new System.Drawing.Size(22, 20);
			this.fnSwitchType.TabIndex = 34;
			this.fnSwitchType.TabStop = false;
			this.fnSwitchType.Click += new System.EventHandler(this.fnSwitchType_Click);
			// 
			// cbTextPosition
			// 
			this.cbTextPosition.Location = new System.Drawing.Point(95, 76);
			this.cbTextPosition.Name = "cbTextPosition";
			this.cbTextPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbTextPosition.Size = new System.Drawing.Size(112, 20);
			this.cbTextPosition.TabIndex = 59;
			this.cbTextPosition.SelectedIndexChanged += new System.EventHandler(this.cbTextPosition_SelectedIndexChanged);
			// 
			// labelControl19
			// 
			this.labelControl19.Location = new System.Drawing.Point(19, 53);
			this.labelControl19.Name = "labelControl19";
			this.labelControl19.Size = new System.Drawing.Size(28, 13);
			this.labelControl19.TabIndex = 55;
			this.labelControl19.Text = "Style:";
			// 
			// labelControl20
			// 
			this.labelControl20.Location = new System.Drawing.Point(19, 79);
			this.labelControl20.Name = "labelControl20";
			this.labelControl20.Size = new System.Drawing.Size(26, 13);
			this.labelControl20.TabIndex = 58;
			this.labelControl20.Text = "Text:";
			// 
			// cbFlatStyle
			// 
			this.cbFlatStyle.Location = new System.Drawing.Point(95, 50);
			this.cbFlatStyle.Name = "cbFlatStyle";
			this.cbFlatStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbFlatStyle.Size = new System.Drawing.Size(112, 20);
			this.cbFlatStyle.TabIndex = 56;
			this.cbFlatStyle.SelectedIndexChanged += new System.EventHandler(this.cbFlatStyle_SelectedIndexChanged);
			// 
			// fnFlatStyle
			// 
			this.fnFlatStyle.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnFlatStyle.ImageIndex = 0;
			this.fnFlatStyle.ImageList = this.ilFunction;
			this.fnFlatStyle.Location = new System.Drawing.Point(213, 50);
			this.fnFlatStyle.Name = "fnFlatStyle";
			this.fnFlatStyle.Size = new System.Drawing.Size(22, 20);
			this.fnFlatStyle.TabIndex = 57;
			this.fnFlatStyle.TabStop = false;
			this.fnFlatStyle.Click += new System.EventHandler(this.fnFlatStyle_Click);
			// 
			// groupControl6
			// 
			this.groupControl6.Controls.Add(this.colorSliderColorOff);
			this.groupControl6.Controls.Add(this.fnSliderColorOn);
			this.groupControl6.Controls.Add(this.labelControl13);
			this.groupControl6.Controls.Add(this.labelControl21);
			this.groupControl6.Controls.Add(this.fnSliderColorOff);
			this.groupControl6.Controls.Add(this.colorSliderColorOn);
			this.groupControl6.Controls.Add(this.spinSliderHeight);
			this.groupControl6.Controls.Add(this.fnSliderHeight);
			this.groupControl6.Controls.Add(this.labelControl17);
			this.groupControl6.Location = new System.Drawing.Point(262, 24);
			this.groupControl6.Name = "groupControl6";
			this.groupControl6.Size = new System.Drawing.Size(240, 106);
			this.groupControl6.TabIndex = 64;
			this.groupControl6.Text = "Slider";
			// 
			// colorSliderColorOff
			// 
			this.colorSliderColorOff.EditValue = System.Drawing.Color.Empty;
			this.colorSliderColorOff.Location = new System.Drawing.Point(89, 24);
			this.colorSliderColorOff.Name = "colorSliderColorOff";
			this.colorSliderColorOff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorSliderColorOff.Properties.ShowSystemColors = false;
			this.colorSliderColorOff.Size = new System.Drawing.Size(112, 20);
			this.colorSliderColorOff.TabIndex = 41;
			this.colorSliderColorOff.EditValueChanged += new System.EventHandler(this.colorSliderColor_EditValueChanged);
			// 
			// fnSliderColorOn
			// 
			this.fnSliderColorOn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnSliderColorOn.ImageIndex = 0;
			this.fnSliderColorOn.ImageList = this.ilFunction;
			this.fnSliderColorOn.Location = new System.Drawing.Point(207, 50);
			this.fnSliderColorOn.Name = "fnSliderColorOn";
			this.fnSliderColorOn.Size = new System.Drawing.Size(22, 20);
			this.fnSliderColorOn.TabIndex = 63;
			this.fnSliderColorOn.TabStop = false;
			this.fnSliderColorOn.Click += new System.EventHandler(this.fnSliderColorOn_Click);
			// 
			// labelControl13
			// 
			this.labelControl13.Location = new System.Drawing.Point(18, 27);
			this.labelControl13.Name = "labelControl13";
			this.labelControl13.Size = new System.Drawing.Size(49, 13);
			this.labelControl13.TabIndex = 42;
			this.labelControl13.Text = "Slider Off:";
			// 
			// labelControl21
			// 
			this.labelControl21.Location = new System.Drawing.Point(18, 53);
			this.labelControl21.Name = "labelControl21";
			this.labelControl21.Size = new System.Drawing.Size(47, 13);
			this.labelControl21.TabIndex = 62;
			this.labelControl21.Text = "Slider On:";
			// 
			// fnSliderColorOff
			// 
			this.fnSliderColorOff.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnSliderColorOff.ImageIndex = 0;
			this.fnSliderColorOff.ImageList = this.ilFunction;
			this.fnSliderColorOff.Location = new System.Drawing.Point(207, 24);
			this.fnSliderColorOff.Name = "fnSliderColorOff";
			this.fnSliderColorOff.Size = new System.Drawing.Size(22, 20);
			this.fnSliderColorOff.TabIndex = 43;
			this.fnSliderColorOff.TabStop = false;
			this.fnSliderColorOff.Click += new System.EventHandler(this.fnSliderColor_Click);
			// 
			// colorSliderColorOn
			// 
			this.colorSliderColorOn.EditValue = System.Drawing.Color.Empty;
			this.colorSliderColorOn.Location = new System.Drawing.Point(89, 50);
			this.colorSliderColorOn.Name = "colorSliderColorOn";
			this.colorSliderColorOn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorSliderColorOn.Properties.ShowSystemColors = false;
			this.colorSliderColorOn.Size = new System.Drawing.Size(112, 20);
			this.colorSliderColorOn.TabIndex = 61;
			this.colorSliderColorOn.EditValueChanged += new System.EventHandler(this.colorSliderColorOn_EditValueChanged);
			// 
			// spinSliderHeight
			// 
			this.spinSliderHeight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinSliderHeight.Location = new System.Drawing.Point(89, 76);
			this.spinSliderHeight.Name = "spinSliderHeight";
			this.spinSliderHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinSliderHeight.Properties.IsFloatValue = false;
			this.spinSliderHeight.Properties.Mask.EditMask = "N00";
			this.spinSliderHeight.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.spinSliderHeight.Size = new System.Drawing.Size(43, 20);
			this.spinSliderHeight.TabIndex = 52;
			this.spinSliderHeight.EditValueChanged += new System.EventHandler(this.spinSliderHeight_EditValueChanged);
			// 
			// fnSliderHeight
			// 
			this.fnSliderHeight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnSliderHeight.ImageIndex = 0;
			this.fnSliderHeight.ImageList = this.ilFunction;
			this.fnSliderHeight.Location = new System.Drawing.Point(207, 76);
			this.fnSliderHeight.Name = "fnSliderHeight";
			this.fnSliderHeight.Size = new System.Drawing.Size(22, 20);
			this.fnSliderHeight.TabIndex = 53;
			this.fnSliderHeight.TabStop = false;
			this.fnSliderHeight.Click += new System.EventHandler(this.fnSliderHeight_Click);
			// 
			// labelControl17
			// 
			this.labelControl17.Location = new System.Drawing.Point(18, 79);
			this.labelControl17.Name = "labelControl17";
			this.labelControl17.Size = new System.Drawing.Size(64, 13);
			this.labelControl17.TabIndex = 54;
			this.labelControl17.Text = "Slider Height:";
			// 
			// groupControl5
			// 
			this.groupControl5.Controls.Add(this.tbUnselectedText);
			this.groupControl5.Controls.Add(this.labelControl7);
			this.groupControl5.Controls.Add(this.fnSliderUnselectedBackgroundColor);
			this.groupControl5.Controls.Add(this.fnUnselectedText);
			this.groupControl5.Controls.Add(this.labelControl15);
			this.groupControl5.Controls.Add(this.colorSliderUnselectedColor);
			this.groupControl5.Controls.Add(this.colorSliderUnselectedBackgroundColor);
			this.groupControl5.Controls.Add(this.labelControl12);
			this.groupControl5.Controls.Add(this.fnSliderUnselectedColor);
			this.groupControl5.Location = new System.Drawing.Point(262, 136);
			this.groupControl5.Name = "groupControl5";
			this.groupControl5.Size = new System.Drawing.Size(240, 133);
			this.groupControl5.TabIndex = 51;
			this.groupControl5.Text = "Unselected";
			// 
			// tbUnselectedText
			// 
			this.tbUnselectedText.Location = new System.Drawing.Point(91, 24);
			this.tbUnselectedText.Name = "tbUnselectedText";
			this.tbUnselectedText.Size = new System.Drawing.Size(112, 20);
			this.tbUnselectedText.TabIndex = 31;
			this.tbUnselectedText.EditValueChanged += new System.EventHandler(this.tbUnselectedText_EditValueChanged);
			// 
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(20, 27);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(26, 13);
			this.labelControl7.TabIndex = 29;
			this.labelControl7.Text = "Text:";
			// 
			// fnSliderUnselectedBackgroundColor
			// 
			this.fnSliderUnselectedBackgroundColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnSliderUnselectedBackgroundColor.ImageIndex = 0;
			this.fnSliderUnselectedBackgroundColor.ImageList = this.ilFunction;
			this.fnSliderUnselectedBackgroundColor.Location = new System.Drawing.Point(210, 76);
			this.fnSliderUnselectedBackgroundColor.Name = "fnSliderUnselectedBackgroundColor";
			this.fnSliderUnselectedBackgroundColor.Size = new System.Drawing.Size(22, 20);
			this.fnSliderUnselectedBackgroundColor.TabIndex = 49;
			this.fnSliderUnselectedBackgroundColor.TabStop = false;
			this.fnSliderUnselectedBackgroundColor.Click += new System.EventHandler(this.fnSliderUnselectedBackgroundColor_Click);
			// 
			// fnUnselectedText
			// 
			this.fnUnselectedText.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnUnselectedText.ImageIndex = 0;
			this.fnUnselectedText.ImageList = this.ilFunction;
			this.fnUnselectedText.Location = new System.Drawing.Point(210, 24);
			this.fnUnselectedText.Name = "fnUnselectedText";
			this.fnUnselectedText.Size = new System.Drawing.Size(22, 20);
			this.fnUnselectedText.TabIndex = 30;
			this.fnUnselectedText.TabStop = false;
			this.fnUnselectedText.Click += new System.EventHandler(this.fnUnselectedText_Click);
			// 
			// labelControl15
			// 
			this.labelControl15.Location = new System.Drawing.Point(20, 79);
			this.labelControl15.Name = "labelControl15";
			this.labelControl15.Size = new System.Drawing.Size(60, 13);
			this.labelControl15.TabIndex = 48;
			this.labelControl15.Text = "Background:";
			// 
			// colorSliderUnselectedColor
			// 
			this.colorSliderUnselectedColor.EditValue = System.Drawing.Color.Empty;
			this.colorSliderUnselectedColor.Location = new System.Drawing.Point(91, 50);
			this.colorSliderUnselectedColor.Name = "colorSliderUnselectedColor";
			this.colorSliderUnselectedColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorSliderUnselectedColor.Properties.ShowSystemColors = false;
			this.colorSliderUnselectedColor.Size = new System.Drawing.Size(112, 20);
			this.colorSliderUnselectedColor.TabIndex = 38;
			this.colorSliderUnselectedColor.EditValueChanged += new System.EventHandler(this.colorSliderUnselectedColor_EditValueChanged);
			// 
			// colorSliderUnselectedBackgroundColor
			// 
			this.colorSliderUnselectedBackgroundColor.EditValue = System.Drawing.Color.Empty;
			this.colorSliderUnselectedBackgroundColor.Location = new System.Drawing.Point(91, 76);
			this.colorSliderUnselectedBackgroundColor.Name = "colorSliderUnselectedBackgroundColor";
			this.colorSliderUnselectedBackgroundColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorSliderUnselectedBackgroundColor.Properties.ShowSystemColors = false;
			this.colorSliderUnselectedBackgroundColor.Size = new System.Drawing.Size(112, 20);
			this.colorSliderUnselectedBackgroundColor.TabIndex = 47;
			this.colorSliderUnselectedBackgroundColor.EditValueChanged += new System.EventHandler(this.colorSliderUnselectedBackgroundColor_EditValueChanged);
			// 
			// labelControl12
			// 
			this.labelControl12.Location = new System.Drawing.Point(20, 53);
			this.labelControl12.Name = "labelControl12";
			this.labelControl12.Size = new System.Drawing.Size(29, 13);
			this.labelControl12.TabIndex = 39;
			this.labelControl12.Text = "Color:";
			// 
			// fnSliderUnselectedColor
			// 
			this.fnSliderUnselectedColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnSliderUnselectedColor.ImageIndex = 0;
			this.fnSliderUnselectedColor.ImageList = this.ilFunction;
			this.fnSliderUnselectedColor.Location = new System.Drawing.Point(210, 50);
			this.fnSliderUnselectedColor.Name = "fnSliderUnselectedColor";
			this.fnSliderUnselectedColor.Size = new System.Drawing.Size(22, 20);
			this.fnSliderUnselectedColor.TabIndex = 40;
			this.fnSliderUnselectedColor.TabStop = false;
			this.fnSliderUnselectedColor.Click += new System.EventHandler(this.fnSliderUnselectedColor_Click);
			// 
			// groupControl4
			// 
			this.groupControl4.Controls.Add(this.colorSliderDisabledBackground);
			this.groupControl4.Controls.Add(this.labelControl22);
			this.groupControl4.Controls.Add(this.fnDisabledBackground);
			this.groupControl4.Controls.Add(this.tbSelectedText);
			this.groupControl4.Controls.Add(this.labelControl8);
			this.groupControl4.Controls.Add(this.fnSelectedText);
			this.groupControl4.Controls.Add(this.colorSliderSelectedBackgroundColor);
			this.groupControl4.Controls.Add(this.fnSliderSelectedColor);
			this.groupControl4.Controls.Add(this.labelControl11);
			this.groupControl4.Controls.Add(this.fnSliderSelectedBackgroundColor);
			this.groupControl4.Controls.Add(this.colorSliderSelectedColor);
			this.groupControl4.Controls.Add(this.labelControl16);
			this.groupControl4.Location = new System.Drawing.Point(5, 136);
			this.groupControl4.Name = "groupControl4";
			this.groupControl4.Size = new System.Drawing.Size(251, 133);
			this.groupControl4.TabIndex = 50;
			this.groupControl4.Text = "Selected";
			// 
			// colorSliderDisabledBackground
			// 
			this.colorSliderDisabledBackground.EditValue = System.Drawing.Color.Empty;
			this.colorSliderDisabledBackground.Location = new System.Drawing.Point(96, 102);
			this.colorSliderDisabledBackground.Name = "colorSliderDisabledBackground";
			this.colorSliderDisabledBackground.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorSliderDisabledBackground.Properties.ShowSystemColors = false;
			this.colorSliderDisabledBackground.Size = new System.Drawing.Size(112, 20);
			this.colorSliderDisabledBackground.TabIndex = 47;
			this.colorSliderDisabledBackground.EditValueChanged += new System.EventHandler(this.colorSliderDisabledBackground_EditValueChanged);
			// 
			// labelControl22
			// 
			this.labelControl22.Location = new System.Drawing.Point(20, 105);
			this.labelControl22.Name = "labelControl22";
			this.labelControl22.Size = new System.Drawing.Size(44, 13);
			this.labelControl22.TabIndex = 48;
			this.labelControl22.Text = "Disabled:";
			// 
			// fnDisabledBackground
			// 
			this.fnDisabledBackground.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnDisabledBackground.ImageIndex = 0;
			this.fnDisabledBackground.ImageList = this.ilFunction;
			this.fnDisabledBackground.Location = new System.Drawing.Point(214, 102);
			this.fnDisabledBackground.Name = "fnDisabledBackground";
			this.fnDisabledBackground.Size = new System.Drawing.Size(22, 20);
			this.fnDisabledBackground.TabIndex = 49;
			this.fnDisabledBackground.TabStop = false;
			this.fnDisabledBackground.Click += new System.EventHandler(this.fnDisabledBackground_Click);
			// 
			// tbSelectedText
			// 
			this.tbSelectedText.Location = new System.Drawing.Point(96, 24);
			this.tbSelectedText.Name = "tbSelectedText";
			this.tbSelectedText.Size = new System.Drawing.Size(112, 20);
			this.tbSelectedText.TabIndex = 28;
			this.tbSelectedText.EditValueChanged += new System.EventHandler(this.tbSelectedText_EditValueChanged);
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(20, 27);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(26, 13);
			this.labelControl8.TabIndex = 26;
			this.labelControl8.Text = "Text:";
			// 
			// fnSelectedText
			// 
			this.fnSelectedText.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnSelectedText.ImageIndex = 0;
			this.fnSelectedText.ImageList = this.ilFunction;
			this.fnSelectedText.Location = new System.Drawing.Point(214, 24);
			this.fnSelectedText.Name = "fnSelectedText";
			this.fnSelectedText.Size = new System.Drawing.Size(22, 20);
			this.fnSelectedText.TabIndex = 27;
			this.fnSelectedText.TabStop = false;
			this.fnSelectedText.Click += new System.EventHandler(this.fnSelectedText_Click);
			// 
			// colorSliderSelectedBackgroundColor
			// 
			this.colorSliderSelectedBackgroundColor.EditValue = System.Drawing.Color.Empty;
			this.colorSliderSelectedBackgroundColor.Location = new System.Drawing.Point(96, 76);
			this.colorSliderSelectedBackgroundColor.Name = "colorSliderSelectedBackgroundColor";
			this.colorSliderSelectedBackgroundColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorSliderSelectedBackgroundColor.Properties.ShowSystemColors = false;
			this.colorSliderSelectedBackgroundColor.Size = new System.Drawing.Size(112, 20);
			this.colorSliderSelectedBackgroundColor.TabIndex = 35;
			this.colorSliderSelectedBackgroundColor.EditValueChanged += new System.EventHandler(this.colorSliderSelectedBackgroundColor_EditValueChanged);
			// 
			// fnSliderSelectedColor
			// 
			this.fnSliderSelectedColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnSliderSelectedColor.ImageIndex = 0;
			this.fnSliderSelectedColor.ImageList = this.ilFunction;
			this.fnSliderSelectedColor.Location = new System.Drawing.Point(214, 50);
			this.fnSliderSelectedColor.Name = "fnSliderSelectedColor";
			this.fnSliderSelectedColor.Size = new System.Drawing.Size(22, 20);
			this.fnSliderSelectedColor.TabIndex = 46;
			this.fnSliderSelectedColor.TabStop = false;
			this.fnSliderSelectedColor.Click += new System.EventHandler(this.fnSliderSelectedColor_Click);
			// 
			// labelControl11
			// 
			this.labelControl11.Location = new System.Drawing.Point(20, 79);
			this.labelControl11.Name = "labelControl11";
			this.labelControl11.Size = new System.Drawing.Size(60, 13);
			this.labelControl11.TabIndex = 36;
			this.labelControl11.Text = "Background:";
			// 
			// fnSliderSelectedBackgroundColor
			// 
			this.fnSliderSelectedBackgroundColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnSliderSelectedBackgroundColor.ImageIndex = 0;
			this.fnSliderSelectedBackgroundColor.ImageList = this.ilFunction;
			this.fnSliderSelectedBackgroundColor.Location = new System.Drawing.Point(214, 76);
			this.fnSliderSelectedBackgroundColor.Name = "fnSliderSelectedBackgroundColor";
			this.fnSliderSelectedBackgroundColor.Size = new System.Drawing.Size(22, 20);
			this.fnSliderSelectedBackgroundColor.TabIndex = 37;
			this.fnSliderSelectedBackgroundColor.TabStop = false;
			this.fnSliderSelectedBackgroundColor.Click += new System.EventHandler(this.fnSliderSelectedBackgroundColor_Click);
			// 
			// colorSliderSelectedColor
			// 
			this.colorSliderSelectedColor.EditValue = System.Drawing.Color.Empty;
			this.colorSliderSelectedColor.Location = new System.Drawing.Point(96, 50);
			this.colorSliderSelectedColor.Name = "colorSliderSelectedColor";
			this.colorSliderSelectedColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorSliderSelectedColor.Properties.ShowSystemColors = false;
			this.colorSliderSelectedColor.Size = new System.Drawing.Size(112, 20);
			this.colorSliderSelectedColor.TabIndex = 44;
			this.colorSliderSelectedColor.EditValueChanged += new System.EventHandler(this.colorSliderSelectedColor_EditValueChanged);
			// 
			// labelControl16
			// 
			this.labelControl16.Location = new System.Drawing.Point(20, 53);
			this.labelControl16.Name = "labelControl16";
			this.labelControl16.Size = new System.Drawing.Size(29, 13);
			this.labelControl16.TabIndex = 45;
			this.labelControl16.Text = "Color:";
			// 
			// fnOSDefaultStyle
			// 
			this.fnOSDefaultStyle.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnOSDefaultStyle.ImageIndex = 0;
			this.fnOSDefaultStyle.ImageList = this.ilFunction;
			this.fnOSDefaultStyle.Location = new System.Drawing.Point(137, 456);
			this.fnOSDefaultStyle.Name = "fnOSDefaultStyle";
			this.fnOSDefaultStyle.Size = new System.Drawing.Size(22, 20);
			this.fnOSDefaultStyle.TabIndex = 38;
			this.fnOSDefaultStyle.TabStop = false;
			this.fnOSDefaultStyle.Click += new System.EventHandler(this.fnOSDefaultStyle_Click);
			// 
			// ucInputCheckboxAppearanceSwitch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpSwitch);
			this.Controls.Add(this.fnOSDefaultStyle);
			this.Controls.Add(this.labelControl14);
			this.Controls.Add(this.chkOSDefaultStyle);
			this.Controls.Add(this.grpColors);
			this.Name = "ucInputCheckboxAppearanceSwitch";
			this.Size = new System.Drawing.Size(513, 475);
			this.Load += new System.EventHandler(this.ucInputCheckboxAppearanceSwitch_Load);
			((System.ComponentModel.ISupportInitialize)(this.chkOSDefaultStyle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpColors)).EndInit();
			this.grpColors.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkTransparent.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorBackgroundFocused.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorBackgroundDisabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorBackgroundEnabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbTextAlignment.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorTextFocused.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorTextDisabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorTextEnabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpSwitch)).EndInit();
			this.grpSwitch.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
			this.groupControl7.ResumeLayout(false);
			this.groupControl7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbSwitchType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbTextPosition.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbFlatStyle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
			this.groupControl6.ResumeLayout(false);
			this.groupControl6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorSliderColorOff.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorSliderColorOn.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinSliderHeight.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
			this.groupControl5.ResumeLayout(false);
			this.groupControl5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbUnselectedText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorSliderUnselectedColor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorSliderUnselectedBackgroundColor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
			this.groupControl4.ResumeLayout(false);
			this.groupControl4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorSliderDisabledBackground.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSelectedText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorSliderSelectedBackgroundColor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorSliderSelectedColor.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private PropertyScriptToolTipButton fnOSDefaultStyle;
		private DevExpress.XtraEditors.LabelControl labelControl14;
		private DevExpress.XtraEditors.CheckEdit chkOSDefaultStyle;
		private DevExpress.XtraEditors.GroupControl grpColors;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private PropertyScriptToolTipButton fnTransparent;
		private DevExpress.XtraEditors.CheckEdit chkTransparent;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private PropertyScriptToolTipButton fnBackgroundFocused;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private ValsaRio.ZColorPickEdit colorBackgroundFocused;
		private PropertyScriptToolTipButton fnBackgroundDisabled;
		private PropertyScriptToolTipButton fnBackgroundEnabled;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private ValsaRio.ZColorPickEdit colorBackgroundDisabled;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private ValsaRio.ZColorPickEdit colorBackgroundEnabled;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private PropertyScriptToolTipButton fnTextFocused;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private ValsaRio.ZColorPickEdit colorTextFocused;
		private PropertyScriptToolTipButton fnTextDisabled;
		private PropertyScriptToolTipButton fnTextEnabled;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private ValsaRio.ZColorPickEdit colorTextDisabled;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private ValsaRio.ZColorPickEdit colorTextEnabled;
		private System.Windows.Forms.ImageList ilFunction;
		private DevExpress.XtraEditors.GroupControl grpSwitch;
		private DevExpress.XtraEditors.TextEdit tbUnselectedText;
		private PropertyScriptToolTipButton fnUnselectedText;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.TextEdit tbSelectedText;
		private PropertyScriptToolTipButton fnSelectedText;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private PropertyScriptToolTipButton fnSwitchType;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbSwitchType;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.GroupControl groupControl5;
		private PropertyScriptToolTipButton fnSliderUnselectedBackgroundColor;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private ValsaRio.ZColorPickEdit colorSliderUnselectedColor;
		private ValsaRio.ZColorPickEdit colorSliderUnselectedBackgroundColor;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private PropertyScriptToolTipButton fnSliderUnselectedColor;
		private DevExpress.XtraEditors.GroupControl groupControl4;
		private ValsaRio.ZColorPickEdit colorSliderSelectedBackgroundColor;
		private PropertyScriptToolTipButton fnSliderSelectedColor;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private PropertyScriptToolTipButton fnSliderSelectedBackgroundColor;
		private ValsaRio.ZColorPickEdit colorSliderSelectedColor;
		private DevExpress.XtraEditors.LabelControl labelControl16;
		private PropertyScriptToolTipButton fnSliderColorOff;
		private DevExpress.XtraEditors.LabelControl labelControl13;
		private ValsaRio.ZColorPickEdit colorSliderColorOff;
		private DevExpress.XtraEditors.LabelControl labelControl17;
		private PropertyScriptToolTipButton fnSliderHeight;
		private DevExpress.XtraEditors.SpinEdit spinSliderHeight;
		private PropertyScriptToolTipButton fnTextAlignment;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbTextAlignment;
		private DevExpress.XtraEditors.LabelControl labelControl18;
		private PropertyScriptToolTipButton fnTextPosition;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbTextPosition;
		private DevExpress.XtraEditors.LabelControl labelControl20;
		private PropertyScriptToolTipButton fnFlatStyle;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbFlatStyle;
		private DevExpress.XtraEditors.LabelControl labelControl19;
		private PropertyScriptToolTipButton fnSliderColorOn;
		private DevExpress.XtraEditors.LabelControl labelControl21;
		private ValsaRio.ZColorPickEdit colorSliderColorOn;
		private DevExpress.XtraEditors.GroupControl groupControl7;
		private DevExpress.XtraEditors.GroupControl groupControl6;
		private ZColorPickEdit colorSliderDisabledBackground;
		private DevExpress.XtraEditors.LabelControl labelControl22;
		private PropertyScriptToolTipButton fnDisabledBackground;
	}
}
