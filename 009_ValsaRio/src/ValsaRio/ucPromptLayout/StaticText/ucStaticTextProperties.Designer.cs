namespace ValsaRio.ucPromptLayout.StaticText
{
    partial class ucStaticTextProperties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucStaticTextProperties));
            this.xtraScrollableControlText = new DevExpress.XtraEditors.XtraScrollableControl();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageBasic = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tbText = new DevExpress.XtraEditors.MemoEdit();
            this.fnText = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbTextAlignment = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.ilAlignment = new System.Windows.Forms.ImageList(this.components);
            this.fnTextAlignment = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.chkHidden = new DevExpress.XtraEditors.CheckEdit();
            this.fnHidden = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnChangePromptName = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbElementName = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPagePosition = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementPosition = new ValsaRio.ucPromptLayout.ucElementPosition();
            this.xtraTabPageFont = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementFont = new ValsaRio.ucPromptLayout.ucElementFont();
            this.xtraTabPageAppearance = new DevExpress.XtraTab.XtraTabPage();
            this.ucStaticTextAppearance = new ValsaRio.ucPromptLayout.StaticText.ucStaticTextAppearance();
            this.xtraTabPageAction = new DevExpress.XtraTab.XtraTabPage();
            this.ucStaticTextAction = new ValsaRio.ucPromptLayout.StaticText.ucStaticTextAction();
            this.xtraScrollableControlText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTextAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).BeginInit();
            this.xtraTabPagePosition.SuspendLayout();
            this.xtraTabPageFont.SuspendLayout();
            this.xtraTabPageAppearance.SuspendLayout();
            this.xtraTabPageAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraScrollableControlText
            // 
            this.xtraScrollableControlText.Controls.Add(this.xtraTabControl);
            this.xtraScrollableControlText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControlText.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControlText.Name = "xtraScrollableControlText";
            this.xtraScrollableControlText.Size = new System.Drawing.Size(383, 331);
            this.xtraScrollableControlText.TabIndex = 0;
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
            this.xtraTabPagePosition,
            this.xtraTabPageFont,
            this.xtraTabPageAppearance,
            this.xtraTabPageAction});
            // 
            // xtraTabPageBasic
            // 
            this.xtraTabPageBasic.Controls.Add(this.groupControl2);
            this.xtraTabPageBasic.Controls.Add(this.groupControl1);
            this.xtraTabPageBasic.Name = "xtraTabPageBasic";
            this.xtraTabPageBasic.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPageBasic.Text = "Basic";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.tbText);
            this.groupControl2.Controls.Add(this.fnText);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.cbTextAlignment);
            this.groupControl2.Controls.Add(this.fnTextAlignment);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.chkHidden);
            this.groupControl2.Controls.Add(this.fnHidden);
            this.groupControl2.Location = new System.Drawing.Point(3, 65);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(369, 165);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Text Properties";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(16, 27);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(26, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Text:";
            // 
            // tbText
            // 
            this.tbText.Location = new System.Drawing.Point(102, 24);
            this.tbText.Name = "tbText";
            this.tbText.Size = new System.Drawing.Size(234, 70);
            this.tbText.TabIndex = 1;
            this.tbText.EditValueChanged += new System.EventHandler(this.tbText_EditValueChanged);
            // 
            // fnText
            // 
            this.fnText.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnText.ImageIndex = 0;
            this.fnText.ImageList = this.ilFunction;
            this.fnText.Location = new System.Drawing.Point(342, 24);
            this.fnText.Name = "fnText";
            this.fnText.Size = new System.Drawing.Size(22, 20);
            this.fnText.TabIndex = 2;
            this.fnText.TabStop = false;
            this.fnText.ToolTipController = this.tooltipCtrl;
            this.fnText.Click += new System.EventHandler(this.fnText_Click);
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
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(16, 105);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(76, 13);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Text Alignment:";
            // 
            // cbTextAlignment
            // 
            this.cbTextAlignment.Location = new System.Drawing.Point(102, 102);
            this.cbTextAlignment.Name = "cbTextAlignment";
            this.cbTextAlignment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTextAlignment.Properties.SmallImages = this.ilAlignment;
            this.cbTextAlignment.Size = new System.Drawing.Size(234, 20);
            this.cbTextAlignment.TabIndex = 4;
            this.cbTextAlignment.SelectedIndexChanged += new System.EventHandler(this.cbTextAlignment_SelectedIndexChanged);
            // 
            // ilAlignment
            // 
            this.ilAlignment.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAlignment.ImageStream")));
            this.ilAlignment.TransparentColor = System.Drawing.Color.Transparent;
            this.ilAlignment.Images.SetKeyName(0, "TextAlignment_UpperLeft.png");
            this.ilAlignment.Images.SetKeyName(1, "TextAlignment_UpperCenter.png");
            this.ilAlignment.Images.SetKeyName(2, "TextAlignment_UpperRight.png");
            this.ilAlignment.Images.SetKeyName(3, "TextAlignment_MiddleLeft.png");
            this.ilAlignment.Images.SetKeyName(4, "TextAlignment_Center.png");
            this.ilAlignment.Images.SetKeyName(5, "TextAlignment_MiddleRight.png");
            this.ilAlignment.Images.SetKeyName(6, "TextAlignment_LowerLeft.png");
            this.ilAlignment.Images.SetKeyName(7, "TextAlignment_LowerCenter.png");
            this.ilAlignment.Images.SetKeyName(8, "TextAlignment_LowerRight.png");
            // 
            // fnTextAlignment
            // 
            this.fnTextAlignment.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTextAlignment.ImageIndex = 0;
            this.fnTextAlignment.ImageList = this.ilFunction;
            this.fnTextAlignment.Location = new System.Drawing.Point(342, 102);
            this.fnTextAlignment.Name = "fnTextAlignment";
            this.fnTextAlignment.Size = new System.Drawing.Size(22, 20);
            this.fnTextAlignment.TabIndex = 5;
            this.fnTextAlignment.TabStop = false;
            this.fnTextAlignment.ToolTipController = this.tooltipCtrl;
            this.fnTextAlignment.Click += new System.EventHandler(this.fnTextAlignment_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(16, 133);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(37, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Hidden:";
            // 
            // chkHidden
            // 
            this.chkHidden.Location = new System.Drawing.Point(100, 130);
            this.chkHidden.Name = "chkHidden";
            this.chkHidden.Properties.Caption = "";
            this.chkHidden.Size = new System.Drawing.Size(20, 19);
            this.chkHidden.TabIndex = 7;
            this.chkHidden.CheckedChanged += new System.EventHandler(this.chkHidden_CheckedChanged);
            // 
            // fnHidden
            // 
            this.fnHidden.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnHidden.ImageIndex = 0;
            this.fnHidden.ImageList = this.ilFunction;
            this.fnHidden.Location = new System.Drawing.Point(342, 130);
            this.fnHidden.Name = "fnHidden";
            this.fnHidden.Size = new System.Drawing.Size(22, 20);
            this.fnHidden.TabIndex = 8;
            this.fnHidden.TabStop = false;
            this.fnHidden.ToolTipController = this.tooltipCtrl;
            this.fnHidden.Click += new System.EventHandler(this.fnHidden_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnChangePromptName);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.tbElementName);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(369, 56);
            this.groupControl1.TabIndex = 0;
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
            this.btnChangePromptName.ToolTip = "Click to rename the element";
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
            // xtraTabPageFont
            // 
            this.xtraTabPageFont.Controls.Add(this.ucElementFont);
            this.xtraTabPageFont.Name = "xtraTabPageFont";
            this.xtraTabPageFont.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPageFont.Text = "Font";
            // 
            // ucElementFont
            // 
            this.ucElementFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementFont.Location = new System.Drawing.Point(0, 0);
            this.ucElementFont.Name = "ucElementFont";
            this.ucElementFont.Size = new System.Drawing.Size(377, 303);
            this.ucElementFont.TabIndex = 0;
            // 
            // xtraTabPageAppearance
            // 
            this.xtraTabPageAppearance.Controls.Add(this.ucStaticTextAppearance);
            this.xtraTabPageAppearance.Name = "xtraTabPageAppearance";
            this.xtraTabPageAppearance.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPageAppearance.Text = "Appearance";
            // 
            // ucStaticTextAppearance
            // 
            this.ucStaticTextAppearance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucStaticTextAppearance.Location = new System.Drawing.Point(0, 0);
            this.ucStaticTextAppearance.Name = "ucStaticTextAppearance";
            this.ucStaticTextAppearance.Size = new System.Drawing.Size(377, 303);
            this.ucStaticTextAppearance.TabIndex = 0;
            // 
            // xtraTabPageAction
            // 
            this.xtraTabPageAction.Controls.Add(this.ucStaticTextAction);
            this.xtraTabPageAction.Name = "xtraTabPageAction";
            this.xtraTabPageAction.Size = new System.Drawing.Size(377, 303);
            this.xtraTabPageAction.Text = "Action";
            // 
            // ucStaticTextAction
            // 
            this.ucStaticTextAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucStaticTextAction.Location = new System.Drawing.Point(0, 0);
            this.ucStaticTextAction.Name = "ucStaticTextAction";
            this.ucStaticTextAction.Size = new System.Drawing.Size(377, 303);
            this.ucStaticTextAction.TabIndex = 0;
            // 
            // ucStaticTextProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControlText);
            this.Name = "ucStaticTextProperties";
            this.Size = new System.Drawing.Size(383, 331);
            this.Load += new System.EventHandler(this.ucStaticTextProperties_Load);
            this.xtraScrollableControlText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageBasic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTextAlignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).EndInit();
            this.xtraTabPagePosition.ResumeLayout(false);
            this.xtraTabPageFont.ResumeLayout(false);
            this.xtraTabPageAppearance.ResumeLayout(false);
            this.xtraTabPageAction.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlText;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBasic;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.MemoEdit tbText;
        private PropertyScriptToolTipButton fnText;
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.Utils.ToolTipController tooltipCtrl;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbTextAlignment;
        private System.Windows.Forms.ImageList ilAlignment;
        private PropertyScriptToolTipButton fnTextAlignment;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit chkHidden;
        private PropertyScriptToolTipButton fnHidden;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btnChangePromptName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tbElementName;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePosition;
        private ValsaRio.ucPromptLayout.ucElementPosition ucElementPosition;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageFont;
        private ValsaRio.ucPromptLayout.ucElementFont ucElementFont;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAppearance;
        private ucStaticTextAppearance ucStaticTextAppearance;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAction;
        private ucStaticTextAction ucStaticTextAction;
    }
}
