using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using ZalnoLor;

using ValsaRio.Properties;

namespace ValsaRio.ucPromptLayout.InputCombobox
{
  partial class ucInputComboboxProperties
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
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputComboboxProperties));
      this.xtraScrollableControlCombobox = new DevExpress.XtraEditors.XtraScrollableControl();
      this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
      this.xtraTabPageBasic = new DevExpress.XtraTab.XtraTabPage();
      this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
      this.fnAllowBlank = new PropertyScriptToolTipButton();
      this.ilFunction = new System.Windows.Forms.ImageList(this.components);
      this.chkAllowBlank = new DevExpress.XtraEditors.CheckEdit();
      this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
      this.spinResponseLength = new DevExpress.XtraEditors.SpinEdit();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
      this.fnTabstop = new PropertyScriptToolTipButton();
      this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
      this.chkTabstop = new DevExpress.XtraEditors.CheckEdit();
      this.btnRefreshFields = new DevExpress.XtraEditors.SimpleButton();
      this.tbFieldHeader = new DevExpress.XtraEditors.TextEdit();
      this.cbFieldHeader = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lbFieldHeader = new DevExpress.XtraEditors.LabelControl();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.chkDoNotFillUntilRefresh = new DevExpress.XtraEditors.CheckEdit();
      this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
      this.chkDoNotStore = new DevExpress.XtraEditors.CheckEdit();
      this.fnDisabled = new PropertyScriptToolTipButton();
      this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
      this.chkDisabled = new DevExpress.XtraEditors.CheckEdit();
      this.fnHidden = new PropertyScriptToolTipButton();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.chkHidden = new DevExpress.XtraEditors.CheckEdit();
      this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
      this.btnChangePromptName = new DevExpress.XtraEditors.SimpleButton();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.tbElementName = new DevExpress.XtraEditors.TextEdit();
      this.xtraTabPagePosition = new DevExpress.XtraTab.XtraTabPage();
      this.ucElementPosition = new ucElementPosition();
      this.xtraTabPageInput = new DevExpress.XtraTab.XtraTabPage();
      this.ucInputComboboxInput = new ucInputComboboxInput();
      this.xtraTabPageBarcodes = new DevExpress.XtraTab.XtraTabPage();
      this.ucElementCustomSymbology = new ucElementCustomSymbology();
      this.xtraTabPageData = new DevExpress.XtraTab.XtraTabPage();
      this.ucInputComboboxData = new ucInputComboboxData();
      this.xtraTabPageFilters = new DevExpress.XtraTab.XtraTabPage();
      this.ucInputComboboxFilters = new ucInputComboboxFilters();
      this.xtraTabPageFont = new DevExpress.XtraTab.XtraTabPage();
      this.ucElementFont = new ucElementFont();
      this.xtraTabPageAppearance = new DevExpress.XtraTab.XtraTabPage();
      this.ucInputComboboxAppearance = new ucInputComboboxAppearance();
      this.xtraTabPageAction = new DevExpress.XtraTab.XtraTabPage();
      this.ucInputComboboxAction = new ucInputComboboxAction();
      this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
      this.xtraScrollableControlCombobox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
      this.xtraTabControl.SuspendLayout();
      this.xtraTabPageBasic.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
      this.groupControl3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chkAllowBlank.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinResponseLength.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
      this.groupControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chkTabstop.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeader.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeader.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkDoNotFillUntilRefresh.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkDoNotStore.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkDisabled.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
      this.groupControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).BeginInit();
      this.xtraTabPagePosition.SuspendLayout();
      this.xtraTabPageInput.SuspendLayout();
      this.xtraTabPageBarcodes.SuspendLayout();
      this.xtraTabPageData.SuspendLayout();
      this.xtraTabPageFilters.SuspendLayout();
      this.xtraTabPageFont.SuspendLayout();
      this.xtraTabPageAppearance.SuspendLayout();
      this.xtraTabPageAction.SuspendLayout();
      this.SuspendLayout();
      // 
      // xtraScrollableControlCombobox
      // 
      this.xtraScrollableControlCombobox.Controls.Add(this.xtraTabControl);
      this.xtraScrollableControlCombobox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xtraScrollableControlCombobox.Location = new System.Drawing.Point(0, 0);
      this.xtraScrollableControlCombobox.Name = "xtraScrollableControlCombobox";
      this.xtraScrollableControlCombobox.Size = new System.Drawing.Size(411, 361);
      this.xtraScrollableControlCombobox.TabIndex = 0;
      // 
      // xtraTabControl
      // 
      this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
      this.xtraTabControl.Name = "xtraTabControl";
      this.xtraTabControl.SelectedTabPage = this.xtraTabPageBasic;
      this.xtraTabControl.Size = new System.Drawing.Size(411, 361);
      this.xtraTabControl.TabIndex = 1;
      this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.xtraTabPageBasic, this.xtraTabPagePosition, this.xtraTabPageInput, this.xtraTabPageBarcodes, this.xtraTabPageData, this.xtraTabPageFilters, this.xtraTabPageFont, this.xtraTabPageAppearance, this.xtraTabPageAction });
      // 
      // xtraTabPageBasic
      // 
      this.xtraTabPageBasic.Controls.Add(this.groupControl3);
      this.xtraTabPageBasic.Controls.Add(this.groupControl2);
      this.xtraTabPageBasic.Controls.Add(this.groupControl1);
      this.xtraTabPageBasic.Name = "xtraTabPageBasic";
      this.xtraTabPageBasic.Size = new System.Drawing.Size(405, 333);
      this.xtraTabPageBasic.Text = "Basic";
      // 
      // groupControl3
      // 
      this.groupControl3.Controls.Add(this.fnAllowBlank);
      this.groupControl3.Controls.Add(this.chkAllowBlank);
      this.groupControl3.Controls.Add(this.labelControl6);
      this.groupControl3.Controls.Add(this.spinResponseLength);
      this.groupControl3.Controls.Add(this.labelControl2);
      this.groupControl3.Location = new System.Drawing.Point(3, 65);
      this.groupControl3.Name = "groupControl3";
      this.groupControl3.Size = new System.Drawing.Size(369, 89);
      this.groupControl3.TabIndex = 9;
      this.groupControl3.Text = "Response";
      // 
      // fnAllowBlank
      // 
      this.fnAllowBlank.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnAllowBlank.ImageIndex = 0;
      this.fnAllowBlank.ImageList = this.ilFunction;
      this.fnAllowBlank.Location = new System.Drawing.Point(340, 55);
      this.fnAllowBlank.Name = "fnAllowBlank";
      this.fnAllowBlank.Size = new System.Drawing.Size(22, 20);
      this.fnAllowBlank.TabIndex = 32;
      this.fnAllowBlank.TabStop = false;
      this.fnAllowBlank.Click += new System.EventHandler(this.fnAllowBlank_Click);
      // 
      // ilFunction
      // 
      this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
      this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
      this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
      this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
      // 
      // chkAllowBlank
      // 
      this.chkAllowBlank.Location = new System.Drawing.Point(131, 56);
      this.chkAllowBlank.Name = "chkAllowBlank";
      this.chkAllowBlank.Properties.Caption = "";
      this.chkAllowBlank.Size = new System.Drawing.Size(20, 19);
      this.chkAllowBlank.TabIndex = 31;
      this.chkAllowBlank.CheckedChanged += new System.EventHandler(this.chkAllowBlank_CheckedChanged);
      // 
      // labelControl6
      // 
      this.labelControl6.Location = new System.Drawing.Point(16, 58);
      this.labelControl6.Name = "labelControl6";
      this.labelControl6.Size = new System.Drawing.Size(57, 13);
      this.labelControl6.TabIndex = 30;
      this.labelControl6.Text = "Allow Blank:";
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
      // labelControl2
      // 
      this.labelControl2.Location = new System.Drawing.Point(16, 33);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(87, 13);
      this.labelControl2.TabIndex = 24;
      this.labelControl2.Text = "Response Length:";
      // 
      // groupControl2
      // 
      this.groupControl2.Controls.Add(this.fnTabstop);
      this.groupControl2.Controls.Add(this.labelControl20);
      this.groupControl2.Controls.Add(this.chkTabstop);
      this.groupControl2.Controls.Add(this.btnRefreshFields);
      this.groupControl2.Controls.Add(this.tbFieldHeader);
      this.groupControl2.Controls.Add(this.cbFieldHeader);
      this.groupControl2.Controls.Add(this.lbFieldHeader);
      this.groupControl2.Controls.Add(this.labelControl3);
      this.groupControl2.Controls.Add(this.chkDoNotFillUntilRefresh);
      this.groupControl2.Controls.Add(this.labelControl7);
      this.groupControl2.Controls.Add(this.chkDoNotStore);
      this.groupControl2.Controls.Add(this.fnDisabled);
      this.groupControl2.Controls.Add(this.labelControl5);
      this.groupControl2.Controls.Add(this.chkDisabled);
      this.groupControl2.Controls.Add(this.fnHidden);
      this.groupControl2.Controls.Add(this.labelControl4);
      this.groupControl2.Controls.Add(this.chkHidden);
      this.groupControl2.Location = new System.Drawing.Point(3, 160);
      this.groupControl2.Name = "groupControl2";
      this.groupControl2.Size = new System.Drawing.Size(369, 170);
      this.groupControl2.TabIndex = 6;
      this.groupControl2.Text = "Button Properties";
      // 
      // fnTabstop
      // 
      this.fnTabstop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnTabstop.ImageIndex = 0;
      this.fnTabstop.ImageList = this.ilFunction;
      this.fnTabstop.Location = new System.Drawing.Point(342, 74);
      this.fnTabstop.Name = "fnTabstop";
      this.fnTabstop.Size = new System.Drawing.Size(22, 20);
      this.fnTabstop.TabIndex = 45;
      this.fnTabstop.TabStop = false;
      this.fnTabstop.Click += new System.EventHandler(this.fnTabstop_Click);
      // 
      // labelControl20
      // 
      this.labelControl20.Location = new System.Drawing.Point(15, 74);
      this.labelControl20.Name = "labelControl20";
      this.labelControl20.Size = new System.Drawing.Size(43, 13);
      this.labelControl20.TabIndex = 44;
      this.labelControl20.Text = "Tabstop:";
      // 
      // chkTabstop
      // 
      this.chkTabstop.Location = new System.Drawing.Point(131, 72);
      this.chkTabstop.Name = "chkTabstop";
      this.chkTabstop.Properties.Caption = "";
      this.chkTabstop.Size = new System.Drawing.Size(20, 19);
      this.chkTabstop.TabIndex = 43;
      this.chkTabstop.CheckedChanged += new System.EventHandler(this.chkTabstop_CheckedChanged);
      // 
      // btnRefreshFields
      // 
      this.btnRefreshFields.Image = global::ValsaRio.Properties.Resources.Refresh_16;
      this.btnRefreshFields.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      this.btnRefreshFields.Location = new System.Drawing.Point(297, 145);
      this.btnRefreshFields.Name = "btnRefreshFields";
      this.btnRefreshFields.Size = new System.Drawing.Size(20, 20);
      this.btnRefreshFields.TabIndex = 42;
      this.btnRefreshFields.Click += new System.EventHandler(this.btnRefreshFields_Click);
      // 
      // tbFieldHeader
      // 
      this.tbFieldHeader.Location = new System.Drawing.Point(133, 145);
      this.tbFieldHeader.Name = "tbFieldHeader";
      this.tbFieldHeader.Size = new System.Drawing.Size(158, 20);
      this.tbFieldHeader.TabIndex = 41;
      this.tbFieldHeader.EditValueChanged += new System.EventHandler(this.tbFieldHeader_EditValueChanged);
      // 
      // cbFieldHeader
      // 
      this.cbFieldHeader.Location = new System.Drawing.Point(133, 145);
      this.cbFieldHeader.Name = "cbFieldHeader";
      this.cbFieldHeader.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cbFieldHeader.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.cbFieldHeader.Size = new System.Drawing.Size(158, 20);
      this.cbFieldHeader.TabIndex = 40;
      this.cbFieldHeader.EditValueChanged += new System.EventHandler(this.cbFieldHeader_EditValueChanged);
      // 
      // lbFieldHeader
      // 
      this.lbFieldHeader.Location = new System.Drawing.Point(15, 148);
      this.lbFieldHeader.Name = "lbFieldHeader";
      this.lbFieldHeader.Size = new System.Drawing.Size(75, 13);
      this.lbFieldHeader.TabIndex = 39;
      this.lbFieldHeader.Text = "Database Field:";
      // 
      // labelControl3
      // 
      this.labelControl3.Location = new System.Drawing.Point(15, 123);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(110, 13);
      this.labelControl3.TabIndex = 35;
      this.labelControl3.Text = "Do not fill until refresh:";
      // 
      // chkDoNotFillUntilRefresh
      // 
      this.chkDoNotFillUntilRefresh.Location = new System.Drawing.Point(131, 120);
      this.chkDoNotFillUntilRefresh.Name = "chkDoNotFillUntilRefresh";
      this.chkDoNotFillUntilRefresh.Properties.Caption = "";
      this.chkDoNotFillUntilRefresh.Size = new System.Drawing.Size(20, 19);
      this.chkDoNotFillUntilRefresh.TabIndex = 34;
      this.chkDoNotFillUntilRefresh.CheckedChanged += new System.EventHandler(this.chkDoNotFillUntilRefresh_CheckedChanged);
      // 
      // labelControl7
      // 
      this.labelControl7.Location = new System.Drawing.Point(15, 98);
      this.labelControl7.Name = "labelControl7";
      this.labelControl7.Size = new System.Drawing.Size(64, 13);
      this.labelControl7.TabIndex = 33;
      this.labelControl7.Text = "Do not store:";
      // 
      // chkDoNotStore
      // 
      this.chkDoNotStore.Location = new System.Drawing.Point(131, 95);
      this.chkDoNotStore.Name = "chkDoNotStore";
      this.chkDoNotStore.Properties.Caption = "";
      this.chkDoNotStore.Size = new System.Drawing.Size(20, 19);
      this.chkDoNotStore.TabIndex = 32;
      this.chkDoNotStore.CheckedChanged += new System.EventHandler(this.chkDoNotStore_CheckedChanged);
      // 
      // fnDisabled
      // 
      this.fnDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnDisabled.ImageIndex = 0;
      this.fnDisabled.ImageList = this.ilFunction;
      this.fnDisabled.Location = new System.Drawing.Point(342, 51);
      this.fnDisabled.Name = "fnDisabled";
      this.fnDisabled.Size = new System.Drawing.Size(22, 20);
      this.fnDisabled.TabIndex = 27;
      this.fnDisabled.TabStop = false;
      this.fnDisabled.Click += new System.EventHandler(this.fnDisabled_Click);
      // 
      // labelControl5
      // 
      this.labelControl5.Location = new System.Drawing.Point(15, 52);
      this.labelControl5.Name = "labelControl5";
      this.labelControl5.Size = new System.Drawing.Size(44, 13);
      this.labelControl5.TabIndex = 26;
      this.labelControl5.Text = "Disabled:";
      // 
      // chkDisabled
      // 
      this.chkDisabled.Location = new System.Drawing.Point(131, 49);
      this.chkDisabled.Name = "chkDisabled";
      this.chkDisabled.Properties.Caption = "";
      this.chkDisabled.Size = new System.Drawing.Size(20, 19);
      this.chkDisabled.TabIndex = 25;
      this.chkDisabled.CheckedChanged += new System.EventHandler(this.chkDisabled_CheckedChanged);
      // 
      // fnHidden
      // 
      this.fnHidden.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.fnHidden.ImageIndex = 0;
      this.fnHidden.ImageList = this.ilFunction;
      this.fnHidden.Location = new System.Drawing.Point(342, 26);
      this.fnHidden.Name = "fnHidden";
      this.fnHidden.Size = new System.Drawing.Size(22, 20);
      this.fnHidden.TabIndex = 24;
      this.fnHidden.TabStop = false;
      this.fnHidden.Click += new System.EventHandler(this.fnHidden_Click);
      // 
      // labelControl4
      // 
      this.labelControl4.Location = new System.Drawing.Point(15, 27);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(37, 13);
      this.labelControl4.TabIndex = 23;
      this.labelControl4.Text = "Hidden:";
      // 
      // chkHidden
      // 
      this.chkHidden.Location = new System.Drawing.Point(131, 27);
      this.chkHidden.Name = "chkHidden";
      this.chkHidden.Properties.Caption = "";
      this.chkHidden.Size = new System.Drawing.Size(20, 19);
      this.chkHidden.TabIndex = 22;
      this.chkHidden.CheckedChanged += new System.EventHandler(this.chkHidden_CheckedChanged);
      // 
      // groupControl1
      // 
      this.groupControl1.Controls.Add(this.btnChangePromptName);
      this.groupControl1.Controls.Add(this.labelControl1);
      this.groupControl1.Controls.Add(this.tbElementName);
      this.groupControl1.Location = new System.Drawing.Point(3, 3);
      this.groupControl1.Name = "groupControl1";
      this.groupControl1.Size = new System.Drawing.Size(369, 56);
      this.groupControl1.TabIndex = 5;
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
      // xtraTabPagePosition
      // 
      this.xtraTabPagePosition.Controls.Add(this.ucElementPosition);
      this.xtraTabPagePosition.Name = "xtraTabPagePosition";
      this.xtraTabPagePosition.Size = new System.Drawing.Size(405, 333);
      this.xtraTabPagePosition.Text = "Position";
      // 
      // ucElementPosition
      // 
      this.ucElementPosition.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucElementPosition.Location = new System.Drawing.Point(0, 0);
      this.ucElementPosition.Name = "ucElementPosition";
      this.ucElementPosition.Size = new System.Drawing.Size(405, 333);
      this.ucElementPosition.TabIndex = 0;
      // 
      // xtraTabPageInput
      // 
      this.xtraTabPageInput.Controls.Add(this.ucInputComboboxInput);
      this.xtraTabPageInput.Name = "xtraTabPageInput";
      this.xtraTabPageInput.Size = new System.Drawing.Size(405, 333);
      this.xtraTabPageInput.Text = "Input";
      // 
      // ucInputComboboxInput
      // 
      this.ucInputComboboxInput.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucInputComboboxInput.Location = new System.Drawing.Point(0, 0);
      this.ucInputComboboxInput.Name = "ucInputComboboxInput";
      this.ucInputComboboxInput.Size = new System.Drawing.Size(405, 333);
      this.ucInputComboboxInput.TabIndex = 0;
      // 
      // xtraTabPageBarcodes
      // 
      this.xtraTabPageBarcodes.Controls.Add(this.ucElementCustomSymbology);
      this.xtraTabPageBarcodes.Name = "xtraTabPageBarcodes";
      this.xtraTabPageBarcodes.Size = new System.Drawing.Size(405, 333);
      this.xtraTabPageBarcodes.Text = "Barcodes";
      // 
      // ucElementCustomSymbology
      // 
      this.ucElementCustomSymbology.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucElementCustomSymbology.Location = new System.Drawing.Point(0, 0);
      this.ucElementCustomSymbology.Name = "ucElementCustomSymbology";
      this.ucElementCustomSymbology.Size = new System.Drawing.Size(405, 333);
      this.ucElementCustomSymbology.TabIndex = 0;
      // 
      // xtraTabPageData
      // 
      this.xtraTabPageData.Controls.Add(this.ucInputComboboxData);
      this.xtraTabPageData.Name = "xtraTabPageData";
      this.xtraTabPageData.Size = new System.Drawing.Size(405, 333);
      this.xtraTabPageData.Text = "Data";
      // 
      // ucInputComboboxData
      // 
      this.ucInputComboboxData.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucInputComboboxData.Location = new System.Drawing.Point(0, 0);
      this.ucInputComboboxData.Name = "ucInputComboboxData";
      this.ucInputComboboxData.Size = new System.Drawing.Size(405, 333);
      this.ucInputComboboxData.TabIndex = 0;
      // 
      // xtraTabPageFilters
      // 
      this.xtraTabPageFilters.Controls.Add(this.ucInputComboboxFilters);
      this.xtraTabPageFilters.Name = "xtraTabPageFilters";
      this.xtraTabPageFilters.Size = new System.Drawing.Size(405, 333);
      this.xtraTabPageFilters.Text = "Filters";
      // 
      // ucInputComboboxFilters
      // 
      this.ucInputComboboxFilters.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucInputComboboxFilters.Location = new System.Drawing.Point(0, 0);
      this.ucInputComboboxFilters.Name = "ucInputComboboxFilters";
      this.ucInputComboboxFilters.Size = new System.Drawing.Size(405, 333);
      this.ucInputComboboxFilters.TabIndex = 0;
      // 
      // xtraTabPageFont
      // 
      this.xtraTabPageFont.Controls.Add(this.ucElementFont);
      this.xtraTabPageFont.Name = "xtraTabPageFont";
      this.xtraTabPageFont.Size = new System.Drawing.Size(405, 333);
      this.xtraTabPageFont.Text = "Font";
      // 
      // ucElementFont
      // 
      this.ucElementFont.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucElementFont.Location = new System.Drawing.Point(0, 0);
      this.ucElementFont.Name = "ucElementFont";
      this.ucElementFont.Size = new System.Drawing.Size(405, 333);
      this.ucElementFont.TabIndex = 0;
      // 
      // xtraTabPageAppearance
      // 
      this.xtraTabPageAppearance.Controls.Add(this.ucInputComboboxAppearance);
      this.xtraTabPageAppearance.Name = "xtraTabPageAppearance";
      this.xtraTabPageAppearance.Size = new System.Drawing.Size(405, 333);
      this.xtraTabPageAppearance.Text = "Appearance";
      // 
      // ucInputComboboxAppearance
      // 
      this.ucInputComboboxAppearance.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucInputComboboxAppearance.Location = new System.Drawing.Point(0, 0);
      this.ucInputComboboxAppearance.Name = "ucInputComboboxAppearance";
      this.ucInputComboboxAppearance.Size = new System.Drawing.Size(405, 333);
      this.ucInputComboboxAppearance.TabIndex = 0;
      // 
      // xtraTabPageAction
      // 
      this.xtraTabPageAction.Controls.Add(this.ucInputComboboxAction);
      this.xtraTabPageAction.Name = "xtraTabPageAction";
      this.xtraTabPageAction.Size = new System.Drawing.Size(405, 333);
      this.xtraTabPageAction.Text = "Action";
      // 
      // ucInputComboboxAction
      // 
      this.ucInputComboboxAction.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucInputComboboxAction.Location = new System.Drawing.Point(0, 0);
      this.ucInputComboboxAction.Name = "ucInputComboboxAction";
      this.ucInputComboboxAction.Size = new System.Drawing.Size(405, 333);
      this.ucInputComboboxAction.TabIndex = 0;
      // 
      // tooltipCtrl
      // 
      this.tooltipCtrl.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.tooltipCtrl_BeforeShow);
      // 
      // ucInputComboboxProperties
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.xtraScrollableControlCombobox);
      this.Name = "ucInputComboboxProperties";
      this.Size = new System.Drawing.Size(411, 361);
      this.Load += new System.EventHandler(this.ucInputComboboxProperties_Load);
      this.xtraScrollableControlCombobox.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
      this.xtraTabControl.ResumeLayout(false);
      this.xtraTabPageBasic.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
      this.groupControl3.ResumeLayout(false);
      this.groupControl3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chkAllowBlank.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinResponseLength.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
      this.groupControl2.ResumeLayout(false);
      this.groupControl2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chkTabstop.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeader.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeader.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkDoNotFillUntilRefresh.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkDoNotStore.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkDisabled.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
      this.groupControl1.ResumeLayout(false);
      this.groupControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).EndInit();
      this.xtraTabPagePosition.ResumeLayout(false);
      this.xtraTabPageInput.ResumeLayout(false);
      this.xtraTabPageBarcodes.ResumeLayout(false);
      this.xtraTabPageData.ResumeLayout(false);
      this.xtraTabPageFilters.ResumeLayout(false);
      this.xtraTabPageFont.ResumeLayout(false);
      this.xtraTabPageAppearance.ResumeLayout(false);
      this.xtraTabPageAction.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
    private XtraScrollableControl xtraScrollableControlCombobox;
    private DevExpress.XtraTab.XtraTabControl xtraTabControl;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageBasic;
    private DevExpress.XtraTab.XtraTabPage xtraTabPagePosition;
    private DevExpress.XtraEditors.GroupControl groupControl2;
    private PropertyScriptToolTipButton fnDisabled;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.CheckEdit chkDisabled;
    private PropertyScriptToolTipButton fnHidden;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.CheckEdit chkHidden;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private DevExpress.XtraEditors.SimpleButton btnChangePromptName;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.TextEdit tbElementName;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageInput;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageData;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageFont;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageAppearance;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageAction;
    private DevExpress.XtraEditors.GroupControl groupControl3;
    private PropertyScriptToolTipButton fnAllowBlank;
    private DevExpress.XtraEditors.CheckEdit chkAllowBlank;
    private DevExpress.XtraEditors.LabelControl labelControl6;
    private DevExpress.XtraEditors.SpinEdit spinResponseLength;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.CheckEdit chkDoNotFillUntilRefresh;
    private DevExpress.XtraEditors.LabelControl labelControl7;
    private DevExpress.XtraEditors.CheckEdit chkDoNotStore;
    private System.Windows.Forms.ImageList ilFunction;
    private DevExpress.Utils.ToolTipController tooltipCtrl;
    private ucElementPosition ucElementPosition;
    private ucElementFont ucElementFont;
    private ucInputComboboxInput ucInputComboboxInput;
    private ucInputComboboxData ucInputComboboxData;
    private ucInputComboboxAppearance ucInputComboboxAppearance;
    private ucInputComboboxAction ucInputComboboxAction;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageFilters;
    private ucInputComboboxFilters ucInputComboboxFilters;
    private DevExpress.XtraEditors.SimpleButton btnRefreshFields;
    private DevExpress.XtraEditors.TextEdit tbFieldHeader;
    private DevExpress.XtraEditors.ComboBoxEdit cbFieldHeader;
    private DevExpress.XtraEditors.LabelControl lbFieldHeader;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageBarcodes;
    private ucElementCustomSymbology ucElementCustomSymbology;
    private PropertyScriptToolTipButton fnTabstop;
    private DevExpress.XtraEditors.LabelControl labelControl20;
    private DevExpress.XtraEditors.CheckEdit chkTabstop;
  }
}
