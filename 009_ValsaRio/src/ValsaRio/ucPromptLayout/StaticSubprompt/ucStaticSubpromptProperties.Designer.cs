namespace ValsaRio.ucPromptLayout.StaticSubprompt
{
    partial class ucStaticSubpromptProperties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucStaticSubpromptProperties));
            this.xtraScrollableControlSubprompt = new DevExpress.XtraEditors.XtraScrollableControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageBasic = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.fnScrollPosition = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
            this.cbScrollPosition = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cbScrollable = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbSelectLayout = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbChildPrompt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.fnDisabled = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.chkDisabled = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.fnHidden = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.chkHidden = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnChangePromptName = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbElementName = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPagePosition = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementPosition = new ValsaRio.ucPromptLayout.ucElementPosition();
            this.btnGoToChild = new DevExpress.XtraEditors.SimpleButton();
            this.xtraScrollableControlSubprompt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPageBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbScrollPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScrollable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectLayout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbChildPrompt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).BeginInit();
            this.xtraTabPagePosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraScrollableControlSubprompt
            // 
            this.xtraScrollableControlSubprompt.Controls.Add(this.xtraTabControl1);
            this.xtraScrollableControlSubprompt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControlSubprompt.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControlSubprompt.Size = new System.Drawing.Size(382, 333);
            this.xtraScrollableControlSubprompt.Name = "xtraScrollableControlSubprompt";
            this.xtraScrollableControlSubprompt.TabIndex = 0;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageBasic;
            this.xtraTabControl1.Size = new System.Drawing.Size(382, 333);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageBasic,
            this.xtraTabPagePosition});
            // 
            // xtraTabPageBasic
            // 
            this.xtraTabPageBasic.Controls.Add(this.groupControl2);
            this.xtraTabPageBasic.Controls.Add(this.groupControl1);
            this.xtraTabPageBasic.Name = "xtraTabPageBasic";
            this.xtraTabPageBasic.Size = new System.Drawing.Size(376, 305);
            this.xtraTabPageBasic.Text = "Basic";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.btnGoToChild);
            this.groupControl2.Controls.Add(this.fnScrollPosition);
            this.groupControl2.Controls.Add(this.cbScrollPosition);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.cbScrollable);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.cbSelectLayout);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.cbChildPrompt);
            this.groupControl2.Controls.Add(this.fnDisabled);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.chkDisabled);
            this.groupControl2.Controls.Add(this.labelControl15);
            this.groupControl2.Controls.Add(this.fnHidden);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.chkHidden);
            this.groupControl2.Location = new System.Drawing.Point(3, 64);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(369, 183);
            this.groupControl2.TabIndex = 35;
            this.groupControl2.Text = "Subprompt Properties";
            // 
            // fnScrollPosition
            // 
            this.fnScrollPosition.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.fnScrollPosition.ImageOptions.ImageIndex = 0;
            this.fnScrollPosition.ImageOptions.ImageList = this.ilFunction;
            this.fnScrollPosition.Location = new System.Drawing.Point(342, 102);
            this.fnScrollPosition.Name = "fnScrollPosition";
            this.fnScrollPosition.Size = new System.Drawing.Size(22, 20);
            this.fnScrollPosition.TabIndex = 48;
            this.fnScrollPosition.TabStop = false;
            this.fnScrollPosition.ToolTipController = this.tooltipCtrl;
            this.fnScrollPosition.Click += new System.EventHandler(this.fnScrollPosition_Click);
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
            // cbScrollPosition
            // 
            this.cbScrollPosition.Location = new System.Drawing.Point(102, 102);
            this.cbScrollPosition.Name = "cbScrollPosition";
            this.cbScrollPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbScrollPosition.Size = new System.Drawing.Size(234, 20);
            this.cbScrollPosition.TabIndex = 47;
            this.cbScrollPosition.SelectedIndexChanged += new System.EventHandler(this.cbScrollPosition_SelectedIndexChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(16, 105);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(69, 13);
            this.labelControl6.TabIndex = 46;
            this.labelControl6.Text = "Scroll Position:";
            // 
            // cbScrollable
            // 
            this.cbScrollable.Location = new System.Drawing.Point(102, 76);
            this.cbScrollable.Name = "cbScrollable";
            this.cbScrollable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbScrollable.Size = new System.Drawing.Size(234, 20);
            this.cbScrollable.TabIndex = 45;
            this.cbScrollable.SelectedIndexChanged += new System.EventHandler(this.cbScrollable_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(16, 79);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(52, 13);
            this.labelControl3.TabIndex = 44;
            this.labelControl3.Text = "Size Mode:";
            // 
            // cbSelectLayout
            // 
            this.cbSelectLayout.Location = new System.Drawing.Point(102, 50);
            this.cbSelectLayout.Name = "cbSelectLayout";
            this.cbSelectLayout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSelectLayout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbSelectLayout.Size = new System.Drawing.Size(234, 20);
            this.cbSelectLayout.TabIndex = 42;
            this.cbSelectLayout.SelectedIndexChanged += new System.EventHandler(this.cbSelectLayout_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(16, 53);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(37, 13);
            this.labelControl2.TabIndex = 41;
            this.labelControl2.Text = "Layout:";
            // 
            // cbChildPrompt
            // 
            this.cbChildPrompt.Location = new System.Drawing.Point(102, 24);
            this.cbChildPrompt.Name = "cbChildPrompt";
            this.cbChildPrompt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbChildPrompt.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbChildPrompt.Size = new System.Drawing.Size(234, 20);
            this.cbChildPrompt.TabIndex = 38;
            this.cbChildPrompt.SelectedIndexChanged += new System.EventHandler(this.cbChildPrompt_SelectedIndexChanged);
            // 
            // fnDisabled
            // 
            this.fnDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.fnDisabled.ImageOptions.ImageIndex = 0;
            this.fnDisabled.ImageOptions.ImageList = this.ilFunction;
            this.fnDisabled.Location = new System.Drawing.Point(342, 151);
            this.fnDisabled.Name = "fnDisabled";
            this.fnDisabled.Size = new System.Drawing.Size(22, 20);
            this.fnDisabled.TabIndex = 37;
            this.fnDisabled.TabStop = false;
            this.fnDisabled.ToolTipController = this.tooltipCtrl;
            this.fnDisabled.Click += new System.EventHandler(this.fnDisabled_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(16, 155);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(44, 13);
            this.labelControl5.TabIndex = 36;
            this.labelControl5.Text = "Disabled:";
            // 
            // chkDisabled
            // 
            this.chkDisabled.Location = new System.Drawing.Point(100, 152);
            this.chkDisabled.Name = "chkDisabled";
            this.chkDisabled.Properties.Caption = "";
            this.chkDisabled.Size = new System.Drawing.Size(20, 19);
            this.chkDisabled.TabIndex = 35;
            this.chkDisabled.CheckedChanged += new System.EventHandler(this.chkDisabled_CheckedChanged);
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(16, 27);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(64, 13);
            this.labelControl15.TabIndex = 34;
            this.labelControl15.Text = "Child Prompt:";
            // 
            // fnHidden
            // 
            this.fnHidden.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.fnHidden.ImageOptions.ImageIndex = 0;
            this.fnHidden.ImageOptions.ImageList = this.ilFunction;
            this.fnHidden.Location = new System.Drawing.Point(342, 126);
            this.fnHidden.Name = "fnHidden";
            this.fnHidden.Size = new System.Drawing.Size(22, 20);
            this.fnHidden.TabIndex = 24;
            this.fnHidden.TabStop = false;
            this.fnHidden.ToolTipController = this.tooltipCtrl;
            this.fnHidden.Click += new System.EventHandler(this.fnHidden_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(16, 130);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(37, 13);
            this.labelControl4.TabIndex = 23;
            this.labelControl4.Text = "Hidden:";
            // 
            // chkHidden
            // 
            this.chkHidden.Location = new System.Drawing.Point(100, 128);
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
            this.groupControl1.TabIndex = 33;
            this.groupControl1.Text = "Name";
            // 
            // btnChangePromptName
            // 
            this.btnChangePromptName.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.btnChangePromptName.ImageOptions.Image = global::ValsaRio.Properties.Resources.Rename_16;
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
            this.xtraTabPagePosition.Size = new System.Drawing.Size(376, 305);
            this.xtraTabPagePosition.Text = "Position";
            // 
            // ucElementPosition
            // 
            this.ucElementPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementPosition.Location = new System.Drawing.Point(0, 0);
            this.ucElementPosition.Name = "ucElementPosition";
            this.ucElementPosition.Size = new System.Drawing.Size(376, 305);
            this.ucElementPosition.TabIndex = 0;
            // 
            // btnGoToChild
            // 
            this.btnGoToChild.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.btnGoToChild.ImageOptions.Image = global::ValsaRio.Properties.Resources.AddOne_16;
            this.btnGoToChild.Location = new System.Drawing.Point(342, 25);
            this.btnGoToChild.Name = "btnGoToChild";
            this.btnGoToChild.Size = new System.Drawing.Size(20, 16);
            this.btnGoToChild.TabIndex = 36;
            this.btnGoToChild.ToolTip = "Click to go to the child prompt";
            this.btnGoToChild.Click += new System.EventHandler(this.btnGoToChild_Click);
            // 
            // ucStaticSubpromptProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControlSubprompt);
            this.Name = "ucStaticSubpromptProperties";
            this.Size = new System.Drawing.Size(382, 333);
            this.Load += new System.EventHandler(this.ucStaticSubpromptProperties_Load);
            this.xtraScrollableControlSubprompt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPageBasic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbScrollPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScrollable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectLayout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbChildPrompt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).EndInit();
            this.xtraTabPagePosition.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlSubprompt;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBasic;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePosition;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btnChangePromptName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tbElementName;
        private ucElementPosition ucElementPosition;
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.Utils.ToolTipController tooltipCtrl;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private PropertyScriptToolTipButton fnHidden;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit chkHidden;
        private PropertyScriptToolTipButton fnDisabled;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit chkDisabled;
        private DevExpress.XtraEditors.ComboBoxEdit cbChildPrompt;
        private DevExpress.XtraEditors.ComboBoxEdit cbSelectLayout;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbScrollable;
        private PropertyScriptToolTipButton fnScrollPosition;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbScrollPosition;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton btnGoToChild;
    }
}
