namespace ValsaRio
{
    partial class frmRemoteScriptEditor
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRemoteScriptEditor));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.btnCopyTemplate = new DevExpress.XtraEditors.SimpleButton();
            this.syntaxEdit = new CustomSyntaxEdit(this.components, this);
            this.cbLanguage = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.popupHints = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerHint = new DevExpress.XtraEditors.PopupContainerControl();
            this.reDescription = new DevExpress.XtraRichEdit.RichEditControl();
            this.btnSyntaxCheck = new DevExpress.XtraEditors.SimpleButton();
            this.btnUncomment = new DevExpress.XtraEditors.SimpleButton();
            this.btnComment = new DevExpress.XtraEditors.SimpleButton();
            this.btnOutdent = new DevExpress.XtraEditors.SimpleButton();
            this.btnIndent = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cbLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupHints.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerHint)).BeginInit();
            this.popupContainerHint.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCopyTemplate
            // 
            this.btnCopyTemplate.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyTemplate.ImageOptions.Image")));
            this.btnCopyTemplate.Location = new System.Drawing.Point(278, 11);
            this.btnCopyTemplate.Name = "btnCopyTemplate";
            this.btnCopyTemplate.Size = new System.Drawing.Size(108, 22);
            this.btnCopyTemplate.TabIndex = 3;
            this.btnCopyTemplate.TabStop = false;
            this.btnCopyTemplate.Text = "Copy Template";
            this.btnCopyTemplate.Click += new System.EventHandler(this.btnCopyTemplate_Click);
            // 
            // syntaxEdit
            // 
            this.syntaxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.syntaxEdit.BackColor = System.Drawing.SystemColors.Window;
            this.syntaxEdit.Braces.BracesOptions = Veldevik.Editor.TextSource.BracesOptions.HighlightBounds;
            this.syntaxEdit.Braces.FontStyle = System.Drawing.FontStyle.Bold;
            this.syntaxEdit.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.syntaxEdit.Font = new System.Drawing.Font("Courier New", 10F);
            this.syntaxEdit.Location = new System.Drawing.Point(0, 38);
            this.syntaxEdit.Name = "syntaxEdit";
            this.syntaxEdit.Scrolling.Options = ((Veldevik.Editor.ScrollingOptions)(101));
            this.syntaxEdit.Scrolling.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.syntaxEdit.Size = new System.Drawing.Size(631, 329);
            this.syntaxEdit.TabIndex = 0;
            this.syntaxEdit.Text = "";
            this.syntaxEdit.TextChanged += new System.EventHandler(this.syntaxEdit_TextChanged);
            // 
            // cbLanguage
            // 
            this.cbLanguage.Location = new System.Drawing.Point(99, 12);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbLanguage.Size = new System.Drawing.Size(173, 20);
            this.cbLanguage.TabIndex = 1;
            this.cbLanguage.TabStop = false;
            this.cbLanguage.SelectedIndexChanged += new System.EventHandler(this.cbLanguage_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(81, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Script Language:";
            // 
            // popupHints
            // 
            this.popupHints.Location = new System.Drawing.Point(392, 11);
            this.popupHints.Name = "popupHints";
            editorButtonImageOptions1.Image = global::ValsaRio.Properties.Resources.Help_16;
            this.popupHints.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.popupHints.Properties.PopupControl = this.popupContainerHint;
            this.popupHints.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.popupHints.Size = new System.Drawing.Size(24, 22);
            this.popupHints.TabIndex = 4;
            this.popupHints.TabStop = false;
            this.popupHints.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.popupHints_ButtonClick);
            // 
            // popupContainerHint
            // 
            this.popupContainerHint.Controls.Add(this.reDescription);
            this.popupContainerHint.Location = new System.Drawing.Point(468, 22);
            this.popupContainerHint.Name = "popupContainerHint";
            this.popupContainerHint.Size = new System.Drawing.Size(450, 224);
            this.popupContainerHint.TabIndex = 5;
            // 
            // reDescription
            // 
            this.reDescription.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.reDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reDescription.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.reDescription.Location = new System.Drawing.Point(0, 0);
            this.reDescription.Name = "reDescription";
            this.reDescription.ReadOnly = true;
            this.reDescription.ShowCaretInReadOnly = false;
            this.reDescription.Size = new System.Drawing.Size(450, 224);
            this.reDescription.TabIndex = 1;
            // 
            // btnSyntaxCheck
            // 
            this.btnSyntaxCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSyntaxCheck.ImageOptions.Image = global::ValsaRio.Properties.Resources.SyntaxCheck_16;
            this.btnSyntaxCheck.Location = new System.Drawing.Point(596, 11);
            this.btnSyntaxCheck.Name = "btnSyntaxCheck";
            this.btnSyntaxCheck.Size = new System.Drawing.Size(23, 23);
            this.btnSyntaxCheck.TabIndex = 1;
            this.btnSyntaxCheck.ToolTip = "Syntax Check";
            this.btnSyntaxCheck.Click += new System.EventHandler(this.btnSyntaxCheck_Click);
            // 
            // btnUncomment
            // 
            this.btnUncomment.ImageOptions.Image = global::ValsaRio.Properties.Resources.Uncomment_16;
            this.btnUncomment.Location = new System.Drawing.Point(554, 11);
            this.btnUncomment.Name = "btnUncomment";
            this.btnUncomment.Size = new System.Drawing.Size(23, 23);
            this.btnUncomment.TabIndex = 17;
            this.btnUncomment.ToolTip = "Uncomment the selected lines";
            this.btnUncomment.Click += new System.EventHandler(this.btnUncomment_Click);
            // 
            // btnComment
            // 
            this.btnComment.ImageOptions.Image = global::ValsaRio.Properties.Resources.Comment_16;
            this.btnComment.Location = new System.Drawing.Point(525, 11);
            this.btnComment.Name = "btnComment";
            this.btnComment.Size = new System.Drawing.Size(23, 23);
            this.btnComment.TabIndex = 16;
            this.btnComment.ToolTip = "Comment the selected lines";
            this.btnComment.Click += new System.EventHandler(this.btnComment_Click);
            // 
            // btnOutdent
            // 
            this.btnOutdent.ImageOptions.Image = global::ValsaRio.Properties.Resources.Outdent_16;
            this.btnOutdent.Location = new System.Drawing.Point(451, 11);
            this.btnOutdent.Name = "btnOutdent";
            this.btnOutdent.Size = new System.Drawing.Size(23, 23);
            this.btnOutdent.TabIndex = 15;
            this.btnOutdent.ToolTip = "Outdent the selected lines";
            this.btnOutdent.Click += new System.EventHandler(this.btnOutdent_Click);
            // 
            // btnIndent
            // 
            this.btnIndent.ImageOptions.Image = global::ValsaRio.Properties.Resources.Indent_16;
            this.btnIndent.Location = new System.Drawing.Point(480, 11);
            this.btnIndent.Name = "btnIndent";
            this.btnIndent.Size = new System.Drawing.Size(23, 23);
            this.btnIndent.TabIndex = 14;
            this.btnIndent.ToolTip = "Indent the selected lines";
            this.btnIndent.Click += new System.EventHandler(this.btnIndent_Click);
            // 
            // frmRemoteScriptEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 366);
            this.Controls.Add(this.btnUncomment);
            this.Controls.Add(this.btnComment);
            this.Controls.Add(this.btnOutdent);
            this.Controls.Add(this.btnIndent);
            this.Controls.Add(this.btnSyntaxCheck);
            this.Controls.Add(this.popupContainerHint);
            this.Controls.Add(this.popupHints);
            this.Controls.Add(this.btnCopyTemplate);
            this.Controls.Add(this.syntaxEdit);
            this.Controls.Add(this.cbLanguage);
            this.Controls.Add(this.labelControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRemoteScriptEditor";
            this.Text = "Remote Script Editor";
            this.Load += new System.EventHandler(this.frmRemoteScriptEditor_Load);
            this.Enter += new System.EventHandler(this.frmRemoteScriptEditor_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.cbLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupHints.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerHint)).EndInit();
            this.popupContainerHint.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbLanguage;
        private CustomSyntaxEdit syntaxEdit;
        private DevExpress.XtraEditors.SimpleButton btnCopyTemplate;
        private DevExpress.XtraEditors.PopupContainerEdit popupHints;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerHint;
        private DevExpress.XtraRichEdit.RichEditControl reDescription;
        private DevExpress.XtraEditors.SimpleButton btnSyntaxCheck;
        private DevExpress.XtraEditors.SimpleButton btnUncomment;
        private DevExpress.XtraEditors.SimpleButton btnComment;
        private DevExpress.XtraEditors.SimpleButton btnOutdent;
        private DevExpress.XtraEditors.SimpleButton btnIndent;
    }
}
