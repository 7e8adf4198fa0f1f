using System.Windows.Forms;

namespace ValsaRio.ucPromptLayout.InputDateTimePicker
{
    partial class ucInputDateTimePickerProperties
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputDateTimePickerProperties));
            this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.xtraScrollableControlDateTimePicker = new DevExpress.XtraEditors.XtraScrollableControl();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabBasic = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.cbDateTimeFormat = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.fnTabstop = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.chkTabstop = new DevExpress.XtraEditors.CheckEdit();
            this.btnRefreshFields = new DevExpress.XtraEditors.SimpleButton();
            this.tbFieldHeader = new DevExpress.XtraEditors.TextEdit();
            this.cbFieldHeader = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbFieldHeader = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.chkDoNotStore = new DevExpress.XtraEditors.CheckEdit();
            this.fnDisabled = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.chkDisabled = new DevExpress.XtraEditors.CheckEdit();
            this.fnHidden = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.chkHidden = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnChangePromptName = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbElementName = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPosition = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementPosition = new ValsaRio.ucPromptLayout.ucElementPosition();
            this.xtraTabInput = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputDateTimePickerInput = new ValsaRio.ucPromptLayout.InputDateTimePicker.ucInputDateTimePickerInput();
            this.xtraTabFont = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementFont = new ValsaRio.ucPromptLayout.ucElementFont();
            this.xtraTabAppearance = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputDateTimePickerAppearance = new ValsaRio.ucPromptLayout.InputDateTimePicker.ucInputDateTimePickerAppearance();
            this.xtraTabAction = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputDateTimePickerAction = new ValsaRio.ucPromptLayout.InputDateTimePicker.ucInputDateTimePickerAction();
            this.xtraScrollableControlDateTimePicker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDateTimeFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTabstop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotStore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).BeginInit();
            this.xtraTabPosition.SuspendLayout();
            this.xtraTabInput.SuspendLayout();
            this.xtraTabFont.SuspendLayout();
            this.xtraTabAppearance.SuspendLayout();
            this.xtraTabAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // tooltipCtrl
            // 
            this.tooltipCtrl.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.tooltipCtrl_BeforeShow);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // xtraScrollableControlDateTimePicker
            // 
            this.xtraScrollableControlDateTimePicker.Controls.Add(this.xtraTabControl);
            this.xtraScrollableControlDateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControlDateTimePicker.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControlDateTimePicker.Name = "xtraScrollableControlDateTimePicker";
            this.xtraScrollableControlDateTimePicker.Size = new System.Drawing.Size(469, 334);
            this.xtraScrollableControlDateTimePicker.TabIndex = 1;
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabBasic;
            this.xtraTabControl.Size = new System.Drawing.Size(469, 334);
            this.xtraTabControl.TabIndex = 2;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabBasic,
            this.xtraTabPosition,
            this.xtraTabInput,
            this.xtraTabFont,
            this.xtraTabAppearance,
            this.xtraTabAction});
            // 
            // xtraTabBasic
            // 
            this.xtraTabBasic.Controls.Add(this.groupControl2);
            this.xtraTabBasic.Controls.Add(this.groupControl1);
            this.xtraTabBasic.Name = "xtraTabBasic";
            this.xtraTabBasic.Size = new System.Drawing.Size(463, 306);
            this.xtraTabBasic.Text = "Basic";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.cbDateTimeFormat);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.fnTabstop);
            this.groupControl2.Controls.Add(this.labelControl20);
            this.groupControl2.Controls.Add(this.chkTabstop);
            this.groupControl2.Controls.Add(this.btnRefreshFields);
            this.groupControl2.Controls.Add(this.tbFieldHeader);
            this.groupControl2.Controls.Add(this.cbFieldHeader);
            this.groupControl2.Controls.Add(this.lbFieldHeader);
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Controls.Add(this.chkDoNotStore);
            this.groupControl2.Controls.Add(this.fnDisabled);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.chkDisabled);
            this.groupControl2.Controls.Add(this.fnHidden);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.chkHidden);
            this.groupControl2.Location = new System.Drawing.Point(3, 65);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(369, 195);
            this.groupControl2.TabIndex = 38;
            this.groupControl2.Text = "DateTime Picker Properties";
            // 
            // cbDateTimeFormat
            // 
            this.cbDateTimeFormat.Location = new System.Drawing.Point(112, 33);
            this.cbDateTimeFormat.Name = "cbDateTimeFormat";
            this.cbDateTimeFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDateTimeFormat.Size = new System.Drawing.Size(168, 20);
            this.cbDateTimeFormat.TabIndex = 66;
            this.cbDateTimeFormat.SelectedIndexChanged += new System.EventHandler(this.cbDateTimeFormat_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(16, 36);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(90, 13);
            this.labelControl2.TabIndex = 64;
            this.labelControl2.Text = "Date/Time Format:";
            // 
            // fnTabstop
            // 
            this.fnTabstop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTabstop.ImageIndex = 0;
            this.fnTabstop.ImageList = this.ilFunction;
            this.fnTabstop.Location = new System.Drawing.Point(342, 110);
            this.fnTabstop.Name = "fnTabstop";
            this.fnTabstop.Size = new System.Drawing.Size(22, 20);
            this.fnTabstop.TabIndex = 63;
            this.fnTabstop.TabStop = false;
            this.fnTabstop.Click += new System.EventHandler(this.fnTabstop_Click);
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(14, 113);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(43, 13);
            this.labelControl20.TabIndex = 62;
            this.labelControl20.Text = "Tabstop:";
            // 
            // chkTabstop
            // 
            this.chkTabstop.Location = new System.Drawing.Point(112, 108);
            this.chkTabstop.Name = "chkTabstop";
            this.chkTabstop.Properties.Caption = "";
            this.chkTabstop.Size = new System.Drawing.Size(20, 19);
            this.chkTabstop.TabIndex = 61;
            this.chkTabstop.CheckedChanged += new System.EventHandler(this.chkTabstop_CheckedChanged);
            // 
            // btnRefreshFields
            // 
            this.btnRefreshFields.Image = global::ValsaRio.Properties.Resources.Refresh_16;
            this.btnRefreshFields.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRefreshFields.Location = new System.Drawing.Point(286, 159);
            this.btnRefreshFields.Name = "btnRefreshFields";
            this.btnRefreshFields.Size = new System.Drawing.Size(20, 20);
            this.btnRefreshFields.TabIndex = 60;
            this.btnRefreshFields.Click += new System.EventHandler(this.btnRefreshFields_Click);
            // 
            // tbFieldHeader
            // 
            this.tbFieldHeader.Location = new System.Drawing.Point(112, 159);
            this.tbFieldHeader.Name = "tbFieldHeader";
            this.tbFieldHeader.Size = new System.Drawing.Size(168, 20);
            this.tbFieldHeader.TabIndex = 59;
            this.tbFieldHeader.EditValueChanged += new System.EventHandler(this.tbFieldHeader_EditValueChanged);
            // 
            // cbFieldHeader
            // 
            this.cbFieldHeader.Location = new System.Drawing.Point(112, 159);
            this.cbFieldHeader.Name = "cbFieldHeader";
            this.cbFieldHeader.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFieldHeader.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbFieldHeader.Size = new System.Drawing.Size(168, 20);
            this.cbFieldHeader.TabIndex = 58;
            this.cbFieldHeader.EditValueChanged += new System.EventHandler(this.cbFieldHeader_EditValueChanged);
            // 
            // lbFieldHeader
            // 
            this.lbFieldHeader.Location = new System.Drawing.Point(15, 163);
            this.lbFieldHeader.Name = "lbFieldHeader";
            this.lbFieldHeader.Size = new System.Drawing.Size(75, 13);
            this.lbFieldHeader.TabIndex = 57;
            this.lbFieldHeader.Text = "Database Field:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(15, 138);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(64, 13);
            this.labelControl7.TabIndex = 56;
            this.labelControl7.Text = "Do not store:";
            // 
            // chkDoNotStore
            // 
            this.chkDoNotStore.Location = new System.Drawing.Point(112, 132);
            this.chkDoNotStore.Name = "chkDoNotStore";
            this.chkDoNotStore.Properties.Caption = "";
            this.chkDoNotStore.Size = new System.Drawing.Size(20, 19);
            this.chkDoNotStore.TabIndex = 55;
            this.chkDoNotStore.CheckedChanged += new System.EventHandler(this.chkDoNotStore_CheckedChanged);
            // 
            // fnDisabled
            // 
            this.fnDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDisabled.ImageIndex = 0;
            this.fnDisabled.ImageList = this.ilFunction;
            this.fnDisabled.Location = new System.Drawing.Point(342, 83);
            this.fnDisabled.Name = "fnDisabled";
            this.fnDisabled.ToolTipController = this.tooltipCtrl;
            this.fnDisabled.Size = new System.Drawing.Size(22, 20);
            this.fnDisabled.TabIndex = 37;
            this.fnDisabled.TabStop = false;
            this.fnDisabled.Click += new System.EventHandler(this.fnDisabled_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(16, 87);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(44, 13);
            this.labelControl5.TabIndex = 36;
            this.labelControl5.Text = "Disabled:";
            // 
            // chkDisabled
            // 
            this.chkDisabled.Location = new System.Drawing.Point(112, 83);
            this.chkDisabled.Name = "chkDisabled";
            this.chkDisabled.Properties.Caption = "";
            this.chkDisabled.Size = new System.Drawing.Size(20, 19);
            this.chkDisabled.TabIndex = 35;
            this.chkDisabled.CheckedChanged += new System.EventHandler(this.chkDisabled_CheckedChanged);
            // 
            // fnHidden
            // 
            this.fnHidden.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnHidden.ImageIndex = 0;
            this.fnHidden.ImageList = this.ilFunction;
            this.fnHidden.Location = new System.Drawing.Point(342, 58);
            this.fnHidden.Name = "fnHidden";
            this.fnHidden.ToolTipController = this.tooltipCtrl;
            this.fnHidden.Size = new System.Drawing.Size(22, 20);
            this.fnHidden.TabIndex = 24;
            this.fnHidden.TabStop = false;
            this.fnHidden.Click += new System.EventHandler(this.fnHidden_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(16, 62);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(37, 13);
            this.labelControl4.TabIndex = 23;
            this.labelControl4.Text = "Hidden:";
            // 
            // chkHidden
            // 
            this.chkHidden.Location = new System.Drawing.Point(112, 59);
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
            this.groupControl1.TabIndex = 37;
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
            this.btnChangePromptName.Click += new System.EventHandler(this.btnChangeElementName_Click);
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
            // xtraTabPosition
            // 
            this.xtraTabPosition.Controls.Add(this.ucElementPosition);
            this.xtraTabPosition.Name = "xtraTabPosition";
            this.xtraTabPosition.Size = new System.Drawing.Size(463, 306);
            this.xtraTabPosition.Text = "Position";
            // 
            // ucElementPosition
            // 
            this.ucElementPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementPosition.Location = new System.Drawing.Point(0, 0);
            this.ucElementPosition.Name = "ucElementPosition";
            this.ucElementPosition.Size = new System.Drawing.Size(463, 306);
            this.ucElementPosition.TabIndex = 0;
            // 
            // xtraTabInput
            // 
            this.xtraTabInput.Controls.Add(this.ucInputDateTimePickerInput);
            this.xtraTabInput.Name = "xtraTabInput";
            this.xtraTabInput.Size = new System.Drawing.Size(463, 306);
            this.xtraTabInput.Text = "Input";
            // 
            // ucInputDateTimePickerInput
            // 
            this.ucInputDateTimePickerInput.Location = new System.Drawing.Point(0, 0);
            this.ucInputDateTimePickerInput.Name = "ucInputDateTimePickerInput";
            this.ucInputDateTimePickerInput.Size = new System.Drawing.Size(350, 251);
            this.ucInputDateTimePickerInput.TabIndex = 0;
            // 
            // xtraTabFont
            // 
            this.xtraTabFont.Controls.Add(this.ucElementFont);
            this.xtraTabFont.Name = "xtraTabFont";
            this.xtraTabFont.Size = new System.Drawing.Size(463, 306);
            this.xtraTabFont.Text = "Font";
            // 
            // ucElementFont
            // 
            this.ucElementFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementFont.Location = new System.Drawing.Point(0, 0);
            this.ucElementFont.Name = "ucElementFont";
            this.ucElementFont.Size = new System.Drawing.Size(463, 306);
            this.ucElementFont.TabIndex = 0;
            // 
            // xtraTabAppearance
            // 
            this.xtraTabAppearance.Controls.Add(this.ucInputDateTimePickerAppearance);
            this.xtraTabAppearance.Name = "xtraTabAppearance";
            this.xtraTabAppearance.Size = new System.Drawing.Size(463, 306);
            this.xtraTabAppearance.Text = "Appearance";
            // 
            // ucInputDateTimePickerAppearance
            // 
            this.ucInputDateTimePickerAppearance.Location = new System.Drawing.Point(0, 0);
            this.ucInputDateTimePickerAppearance.Name = "ucInputDateTimePickerAppearance";
            this.ucInputDateTimePickerAppearance.Size = new System.Drawing.Size(460, 300);
            this.ucInputDateTimePickerAppearance.TabIndex = 0;
            // 
            // xtraTabAction
            // 
            this.xtraTabAction.Controls.Add(this.ucInputDateTimePickerAction);
            this.xtraTabAction.Name = "xtraTabAction";
            this.xtraTabAction.Size = new System.Drawing.Size(463, 306);
            this.xtraTabAction.Text = "Action";
            // 
            // ucInputDateTimePickerAction
            // 
            this.ucInputDateTimePickerAction.Location = new System.Drawing.Point(0, 0);
            this.ucInputDateTimePickerAction.Name = "ucInputDateTimePickerAction";
            this.ucInputDateTimePickerAction.Size = new System.Drawing.Size(328, 249);
            this.ucInputDateTimePickerAction.TabIndex = 0;
            // 
            // ucInputDateTimePickerProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControlDateTimePicker);
            this.Name = "ucInputDateTimePickerProperties";
            this.Size = new System.Drawing.Size(469, 334);
            this.Load += new System.EventHandler(this.ucInputDateTimePickerProperties_Load);
            this.xtraScrollableControlDateTimePicker.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabBasic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDateTimeFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTabstop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotStore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).EndInit();
            this.xtraTabPosition.ResumeLayout(false);
            this.xtraTabInput.ResumeLayout(false);
            this.xtraTabFont.ResumeLayout(false);
            this.xtraTabAppearance.ResumeLayout(false);
            this.xtraTabAction.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Utils.ToolTipController tooltipCtrl;
        private System.Windows.Forms.ImageList ilFunction;

        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlDateTimePicker;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabBasic;
        private DevExpress.XtraTab.XtraTabPage xtraTabPosition;
        private ValsaRio.ucPromptLayout.ucElementPosition ucElementPosition;
        private DevExpress.XtraTab.XtraTabPage xtraTabFont;
        private ValsaRio.ucPromptLayout.ucElementFont ucElementFont;
        private DevExpress.XtraTab.XtraTabPage xtraTabAppearance;
        private DevExpress.XtraTab.XtraTabPage xtraTabAction;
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
        private PropertyScriptToolTipButton fnTabstop;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.CheckEdit chkTabstop;
        private DevExpress.XtraEditors.SimpleButton btnRefreshFields;
        private DevExpress.XtraEditors.TextEdit tbFieldHeader;
        private DevExpress.XtraEditors.ComboBoxEdit cbFieldHeader;
        private DevExpress.XtraEditors.LabelControl lbFieldHeader;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit chkDoNotStore;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbDateTimeFormat;
        private DevExpress.XtraTab.XtraTabPage xtraTabInput;
        private ucInputDateTimePickerInput ucInputDateTimePickerInput;
        private ucInputDateTimePickerAppearance ucInputDateTimePickerAppearance;
        private ucInputDateTimePickerAction ucInputDateTimePickerAction;
    }
}
