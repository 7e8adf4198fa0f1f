namespace ValsaRio.ucPromptLayout.InputDigitalInk
{
    partial class ucInputDigitalInkProperties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputDigitalInkProperties));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
            this.xtraScrollableControlDigitalInk = new DevExpress.XtraEditors.XtraScrollableControl();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageBasic = new DevExpress.XtraTab.XtraTabPage();
            this.groupControlName = new DevExpress.XtraEditors.GroupControl();
            this.btnChangePromptName = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlName = new DevExpress.XtraEditors.LabelControl();
            this.tbElementName = new DevExpress.XtraEditors.TextEdit();
            this.groupControlBasic = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkAllowBlank = new DevExpress.XtraEditors.CheckEdit();
            this.fnAllowBlank = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.chkElementHidden = new DevExpress.XtraEditors.CheckEdit();
            this.fnElementHidden = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chkElementDisabled = new DevExpress.XtraEditors.CheckEdit();
            this.fnElementDisabled = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.chkTabStop = new DevExpress.XtraEditors.CheckEdit();
            this.fnTabStop = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.chkDoNotStore = new DevExpress.XtraEditors.CheckEdit();
            this.fnDoNotStore = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.lbFieldHeader = new DevExpress.XtraEditors.LabelControl();
            this.cbFieldHeader = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tbFieldHeader = new DevExpress.XtraEditors.TextEdit();
            this.btnRefreshFields = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPageAppearance = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputDigitalInkAppearance = new ValsaRio.ucPromptLayout.InputDigitalInk.ucInputDigitalInkAppearance();
            this.xtraTabPageCaption = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputDigitalInkCaption = new ValsaRio.ucPromptLayout.InputDigitalInk.ucInputDigitalInkCaption();
            this.xtraTabPagePosition = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementPosition = new ValsaRio.ucPromptLayout.ucElementPosition();
            this.xtraTabPageAction = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputDigitalInkAction = new ValsaRio.ucPromptLayout.InputDigitalInk.ucInputDigitalInkAction();
            this.xtraScrollableControlDigitalInk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlName)).BeginInit();
            this.groupControlName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlBasic)).BeginInit();
            this.groupControlBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowBlank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkElementHidden.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkElementDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTabStop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotStore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeader.Properties)).BeginInit();
            this.xtraTabPageAppearance.SuspendLayout();
            this.xtraTabPageCaption.SuspendLayout();
            this.xtraTabPagePosition.SuspendLayout();
            this.xtraTabPageAction.SuspendLayout();
            this.SuspendLayout();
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
            // xtraScrollableControlDigitalInk
            // 
            this.xtraScrollableControlDigitalInk.Controls.Add(this.xtraTabControl);
            this.xtraScrollableControlDigitalInk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControlDigitalInk.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControlDigitalInk.Name = "xtraScrollableControlDigitalInk";
            this.xtraScrollableControlDigitalInk.Size = new System.Drawing.Size(383, 331);
            this.xtraScrollableControlDigitalInk.TabIndex = 0;
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageBasic;
            this.xtraTabControl.Size = new System.Drawing.Size(383, 331);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageBasic,
            this.xtraTabPageAppearance,
            this.xtraTabPageCaption,
            this.xtraTabPagePosition,
            this.xtraTabPageAction});
            // 
            // xtraTabPageBasic
            // 
            this.xtraTabPageBasic.Controls.Add(this.groupControlBasic);
            this.xtraTabPageBasic.Controls.Add(this.groupControlName);
            this.xtraTabPageBasic.Name = "xtraTabPageBasic";
            this.xtraTabPageBasic.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPageBasic.Text = "Basic";
            // 
            // groupControlName
            // 
            this.groupControlName.Controls.Add(this.btnChangePromptName);
            this.groupControlName.Controls.Add(this.labelControlName);
            this.groupControlName.Controls.Add(this.tbElementName);
            this.groupControlName.Location = new System.Drawing.Point(3, 3);
            this.groupControlName.Name = "groupControlName";
            this.groupControlName.Size = new System.Drawing.Size(369, 56);
            this.groupControlName.TabIndex = 1;
            this.groupControlName.Text = "Name";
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
            this.btnChangePromptName.ToolTip = "Click to rename the element";
            this.btnChangePromptName.Click += new System.EventHandler(this.btnChangePromptName_Click);
            // 
            // labelControlName
            // 
            this.labelControlName.Location = new System.Drawing.Point(16, 31);
            this.labelControlName.Name = "labelControlName";
            this.labelControlName.Size = new System.Drawing.Size(72, 13);
            this.labelControlName.TabIndex = 3;
            this.labelControlName.Text = "Element Name:";
            // 
            // tbElementName
            // 
            this.tbElementName.Location = new System.Drawing.Point(150, 28);
            this.tbElementName.Name = "tbElementName";
            this.tbElementName.Properties.MaxLength = 100;
            this.tbElementName.Properties.ReadOnly = true;
            this.tbElementName.Size = new System.Drawing.Size(185, 20);
            this.tbElementName.TabIndex = 4;
            // 
            // groupControlBasic
            // 
            this.groupControlBasic.Controls.Add(this.labelControl1);
            this.groupControlBasic.Controls.Add(this.chkAllowBlank);
            this.groupControlBasic.Controls.Add(this.fnAllowBlank);
            this.groupControlBasic.Controls.Add(this.labelControl2);
            this.groupControlBasic.Controls.Add(this.chkElementHidden);
            this.groupControlBasic.Controls.Add(this.fnElementHidden);
            this.groupControlBasic.Controls.Add(this.labelControl3);
            this.groupControlBasic.Controls.Add(this.chkElementDisabled);
            this.groupControlBasic.Controls.Add(this.fnElementDisabled);
            this.groupControlBasic.Controls.Add(this.labelControl4);
            this.groupControlBasic.Controls.Add(this.chkTabStop);
            this.groupControlBasic.Controls.Add(this.fnTabStop);
            this.groupControlBasic.Controls.Add(this.labelControl5);
            this.groupControlBasic.Controls.Add(this.chkDoNotStore);
            this.groupControlBasic.Controls.Add(this.fnDoNotStore);
            this.groupControlBasic.Controls.Add(this.lbFieldHeader);
            this.groupControlBasic.Controls.Add(this.cbFieldHeader);
            this.groupControlBasic.Controls.Add(this.tbFieldHeader);
            this.groupControlBasic.Controls.Add(this.btnRefreshFields);
            this.groupControlBasic.Location = new System.Drawing.Point(3, 65);
            this.groupControlBasic.Name = "groupControlBasic";
            this.groupControlBasic.Size = new System.Drawing.Size(369, 184);
            this.groupControlBasic.TabIndex = 20;
            this.groupControlBasic.Text = "Properties";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 29);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Allow Blank:";
            // 
            // chkAllowBlank
            // 
            this.chkAllowBlank.Location = new System.Drawing.Point(150, 26);
            this.chkAllowBlank.Name = "chkAllowBlank";
            this.chkAllowBlank.Properties.Caption = "";
            this.chkAllowBlank.Size = new System.Drawing.Size(20, 19);
            this.chkAllowBlank.TabIndex = 6;
            this.chkAllowBlank.CheckedChanged += new System.EventHandler(this.chkAllowBlank_CheckedChanged);
            // 
            // fnAllowBlank
            // 
            this.fnAllowBlank.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnAllowBlank.ImageIndex = 0;
            this.fnAllowBlank.ImageList = this.ilFunction;
            this.fnAllowBlank.Location = new System.Drawing.Point(339, 26);
            this.fnAllowBlank.Name = "fnAllowBlank";
            this.fnAllowBlank.Size = new System.Drawing.Size(22, 20);
            this.fnAllowBlank.TabIndex = 7;
            this.fnAllowBlank.TabStop = false;
            this.fnAllowBlank.ToolTipController = this.tooltipCtrl;
            this.fnAllowBlank.Click += new System.EventHandler(this.fnAllowBlank_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(16, 55);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(42, 13);
            this.labelControl2.TabIndex = 8;
            this.labelControl2.Text = "Hidden:";
            // 
            // chkElementHidden
            // 
            this.chkElementHidden.Location = new System.Drawing.Point(150, 52);
            this.chkElementHidden.Name = "chkElementHidden";
            this.chkElementHidden.Properties.Caption = "";
            this.chkElementHidden.Size = new System.Drawing.Size(20, 19);
            this.chkElementHidden.TabIndex = 9;
            this.chkElementHidden.CheckedChanged += new System.EventHandler(this.chkElementHidden_CheckedChanged);
            // 
            // fnElementHidden
            // 
            this.fnElementHidden.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnElementHidden.ImageIndex = 0;
            this.fnElementHidden.ImageList = this.ilFunction;
            this.fnElementHidden.Location = new System.Drawing.Point(339, 52);
            this.fnElementHidden.Name = "fnElementHidden";
            this.fnElementHidden.Size = new System.Drawing.Size(22, 20);
            this.fnElementHidden.TabIndex = 10;
            this.fnElementHidden.TabStop = false;
            this.fnElementHidden.ToolTipController = this.tooltipCtrl;
            this.fnElementHidden.Click += new System.EventHandler(this.fnElementHidden_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(16, 81);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(54, 13);
            this.labelControl3.TabIndex = 11;
            this.labelControl3.Text = "Disabled:";
            // 
            // chkElementDisabled
            // 
            this.chkElementDisabled.Location = new System.Drawing.Point(150, 78);
            this.chkElementDisabled.Name = "chkElementDisabled";
            this.chkElementDisabled.Properties.Caption = "";
            this.chkElementDisabled.Size = new System.Drawing.Size(20, 19);
            this.chkElementDisabled.TabIndex = 12;
            this.chkElementDisabled.CheckedChanged += new System.EventHandler(this.chkElementDisabled_CheckedChanged);
            // 
            // fnElementDisabled
            // 
            this.fnElementDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnElementDisabled.ImageIndex = 0;
            this.fnElementDisabled.ImageList = this.ilFunction;
            this.fnElementDisabled.Location = new System.Drawing.Point(339, 78);
            this.fnElementDisabled.Name = "fnElementDisabled";
            this.fnElementDisabled.Size = new System.Drawing.Size(22, 20);
            this.fnElementDisabled.TabIndex = 13;
            this.fnElementDisabled.TabStop = false;
            this.fnElementDisabled.ToolTipController = this.tooltipCtrl;
            this.fnElementDisabled.Click += new System.EventHandler(this.fnElementDisabled_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(16, 107);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(54, 13);
            this.labelControl4.TabIndex = 14;
            this.labelControl4.Text = "Tab Stop:";
            // 
            // chkTabStop
            // 
            this.chkTabStop.Location = new System.Drawing.Point(150, 104);
            this.chkTabStop.Name = "chkTabStop";
            this.chkTabStop.Properties.Caption = "";
            this.chkTabStop.Size = new System.Drawing.Size(20, 19);
            this.chkTabStop.TabIndex = 15;
            this.chkTabStop.CheckedChanged += new System.EventHandler(this.chkTabStop_CheckedChanged);
            // 
            // fnTabStop
            // 
            this.fnTabStop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTabStop.ImageIndex = 0;
            this.fnTabStop.ImageList = this.ilFunction;
            this.fnTabStop.Location = new System.Drawing.Point(339, 104);
            this.fnTabStop.Name = "fnTabStop";
            this.fnTabStop.Size = new System.Drawing.Size(22, 20);
            this.fnTabStop.TabIndex = 16;
            this.fnTabStop.TabStop = false;
            this.fnTabStop.ToolTipController = this.tooltipCtrl;
            this.fnTabStop.Click += new System.EventHandler(this.fnTabStop_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(16, 133);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(78, 13);
            this.labelControl5.TabIndex = 17;
            this.labelControl5.Text = "Do Not Store:";
            // 
            // chkDoNotStore
            // 
            this.chkDoNotStore.Location = new System.Drawing.Point(150, 130);
            this.chkDoNotStore.Name = "chkDoNotStore";
            this.chkDoNotStore.Properties.Caption = "";
            this.chkDoNotStore.Size = new System.Drawing.Size(20, 19);
            this.chkDoNotStore.TabIndex = 18;
            this.chkDoNotStore.CheckedChanged += new System.EventHandler(this.chkDoNotStore_CheckedChanged);
            // 
            // fnDoNotStore
            // 
            this.fnDoNotStore.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDoNotStore.ImageIndex = 0;
            this.fnDoNotStore.ImageList = this.ilFunction;
            this.fnDoNotStore.Location = new System.Drawing.Point(339, 130);
            this.fnDoNotStore.Name = "fnDoNotStore";
            this.fnDoNotStore.Size = new System.Drawing.Size(22, 20);
            this.fnDoNotStore.TabIndex = 19;
            this.fnDoNotStore.TabStop = false;
            this.fnDoNotStore.ToolTipController = this.tooltipCtrl;
            this.fnDoNotStore.Click += new System.EventHandler(this.fnDoNotStore_Click);
            // 
            // lbFieldHeader
            // 
            this.lbFieldHeader.Location = new System.Drawing.Point(16, 159);
            this.lbFieldHeader.Name = "lbFieldHeader";
            this.lbFieldHeader.Size = new System.Drawing.Size(75, 13);
            this.lbFieldHeader.TabIndex = 21;
            this.lbFieldHeader.Text = "Database Field:";
            // 
            // cbFieldHeader
            // 
            this.cbFieldHeader.Location = new System.Drawing.Point(150, 156);
            this.cbFieldHeader.Name = "cbFieldHeader";
            this.cbFieldHeader.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFieldHeader.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbFieldHeader.Size = new System.Drawing.Size(159, 20);
            this.cbFieldHeader.TabIndex = 22;
            this.cbFieldHeader.EditValueChanged += new System.EventHandler(this.cbFieldHeader_EditValueChanged);
            // 
            // tbFieldHeader
            // 
            this.tbFieldHeader.Location = new System.Drawing.Point(150, 156);
            this.tbFieldHeader.Name = "tbFieldHeader";
            this.tbFieldHeader.Size = new System.Drawing.Size(159, 20);
            this.tbFieldHeader.TabIndex = 23;
            this.tbFieldHeader.EditValueChanged += new System.EventHandler(this.tbFieldHeader_EditValueChanged);
            // 
            // btnRefreshFields
            // 
            this.btnRefreshFields.Image = global::ValsaRio.Properties.Resources.Refresh_16;
            this.btnRefreshFields.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnRefreshFields.Location = new System.Drawing.Point(313, 156);
            this.btnRefreshFields.Name = "btnRefreshFields";
            this.btnRefreshFields.Size = new System.Drawing.Size(20, 20);
            this.btnRefreshFields.TabIndex = 24;
            this.btnRefreshFields.Click += new System.EventHandler(this.btnRefreshFields_Click);
            // 
            // xtraTabPageAppearance
            // 
            this.xtraTabPageAppearance.Controls.Add(this.ucInputDigitalInkAppearance);
            this.xtraTabPageAppearance.Name = "xtraTabPageAppearance";
            this.xtraTabPageAppearance.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPageAppearance.Text = "Appearance";
            // 
            // ucInputDigitalInkAppearance
            // 
            this.ucInputDigitalInkAppearance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputDigitalInkAppearance.Location = new System.Drawing.Point(0, 0);
            this.ucInputDigitalInkAppearance.Name = "ucInputDigitalInkAppearance";
            this.ucInputDigitalInkAppearance.Size = new System.Drawing.Size(377, 303);
            this.ucInputDigitalInkAppearance.TabIndex = 0;
            // 
            // xtraTabPageCaption
            // 
            this.xtraTabPageCaption.Controls.Add(this.ucInputDigitalInkCaption);
            this.xtraTabPageCaption.Name = "xtraTabPageCaption";
            this.xtraTabPageCaption.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPageCaption.Text = "Caption";
            // 
            // ucInputDigitalInkCaption
            // 
            this.ucInputDigitalInkCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputDigitalInkCaption.Location = new System.Drawing.Point(0, 0);
            this.ucInputDigitalInkCaption.Name = "ucInputDigitalInkCaption";
            this.ucInputDigitalInkCaption.Size = new System.Drawing.Size(377, 303);
            this.ucInputDigitalInkCaption.TabIndex = 0;
            // 
            // xtraTabPagePosition
            // 
            this.xtraTabPagePosition.Controls.Add(this.ucElementPosition);
            this.xtraTabPagePosition.Name = "xtraTabPagePosition";
            this.xtraTabPagePosition.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPagePosition.Text = "Position";
            // 
            // ucElementPosition
            // 
            this.ucElementPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementPosition.Location = new System.Drawing.Point(0, 0);
            this.ucElementPosition.Name = "ucElementPosition";
            this.ucElementPosition.Size = new System.Drawing.Size(377, 303);
            this.ucElementPosition.TabIndex = 0;
            // 
            // xtraTabPageAction
            // 
            this.xtraTabPageAction.Controls.Add(this.ucInputDigitalInkAction);
            this.xtraTabPageAction.Name = "xtraTabPageAction";
            this.xtraTabPageAction.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPageAction.Text = "Action";
            // 
            // ucInputDigitalInkAction
            // 
            this.ucInputDigitalInkAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputDigitalInkAction.Location = new System.Drawing.Point(0, 0);
            this.ucInputDigitalInkAction.Name = "ucInputDigitalInkAction";
            this.ucInputDigitalInkAction.Size = new System.Drawing.Size(377, 303);
            this.ucInputDigitalInkAction.TabIndex = 0;
            // 
            // ucInputDigitalInkProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControlDigitalInk);
            this.Name = "ucInputDigitalInkProperties";
            this.Size = new System.Drawing.Size(383, 331);
            this.Load += new System.EventHandler(this.ucInputDigitalInkProperties_Load);
            this.xtraScrollableControlDigitalInk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageBasic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlName)).EndInit();
            this.groupControlName.ResumeLayout(false);
            this.groupControlName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlBasic)).EndInit();
            this.groupControlBasic.ResumeLayout(false);
            this.groupControlBasic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowBlank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkElementHidden.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkElementDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTabStop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotStore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeader.Properties)).EndInit();
            this.xtraTabPageAppearance.ResumeLayout(false);
            this.xtraTabPageCaption.ResumeLayout(false);
            this.xtraTabPagePosition.ResumeLayout(false);
            this.xtraTabPageAction.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.Utils.ToolTipController tooltipCtrl;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlDigitalInk;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBasic;
        private DevExpress.XtraEditors.GroupControl groupControlName;
        private DevExpress.XtraEditors.SimpleButton btnChangePromptName;
        private DevExpress.XtraEditors.LabelControl labelControlName;
        private DevExpress.XtraEditors.TextEdit tbElementName;
        private DevExpress.XtraEditors.GroupControl groupControlBasic;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit chkAllowBlank;
        private PropertyScriptToolTipButton fnAllowBlank;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit chkElementHidden;
        private PropertyScriptToolTipButton fnElementHidden;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit chkElementDisabled;
        private PropertyScriptToolTipButton fnElementDisabled;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit chkTabStop;
        private PropertyScriptToolTipButton fnTabStop;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit chkDoNotStore;
        private PropertyScriptToolTipButton fnDoNotStore;
        private DevExpress.XtraEditors.LabelControl lbFieldHeader;
        private DevExpress.XtraEditors.ComboBoxEdit cbFieldHeader;
        private DevExpress.XtraEditors.TextEdit tbFieldHeader;
        private DevExpress.XtraEditors.SimpleButton btnRefreshFields;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAppearance;
        private ValsaRio.ucPromptLayout.InputDigitalInk.ucInputDigitalInkAppearance ucInputDigitalInkAppearance;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageCaption;
        private ValsaRio.ucPromptLayout.InputDigitalInk.ucInputDigitalInkCaption ucInputDigitalInkCaption;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePosition;
        private ValsaRio.ucPromptLayout.ucElementPosition ucElementPosition;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAction;
        private ValsaRio.ucPromptLayout.InputDigitalInk.ucInputDigitalInkAction ucInputDigitalInkAction;
    }
}
