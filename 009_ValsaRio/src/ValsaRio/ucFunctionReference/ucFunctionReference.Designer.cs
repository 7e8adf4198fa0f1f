namespace ValsaRio.ucFunctionReference
{
    partial class ucFunctionReference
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucFunctionReference));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.tvFunctions = new System.Windows.Forms.TreeView();
            this.ilScript = new System.Windows.Forms.ImageList(this.components);
            this.reDescription = new DevExpress.XtraRichEdit.RichEditControl();
            this.tbSearch = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSearch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerControl.Horizontal = false;
            this.splitContainerControl.Location = new System.Drawing.Point(3, 29);
            this.splitContainerControl.Name = "splitContainerControl";
            // 
            // splitContainerControl.Panel1
            // 
            this.splitContainerControl.Panel1.Controls.Add(this.tvFunctions);
            this.splitContainerControl.Panel1.Text = "Panel1";
            // 
            // splitContainerControl.Panel2
            // 
            this.splitContainerControl.Panel2.Controls.Add(this.reDescription);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(210, 206);
            this.splitContainerControl.SplitterPosition = 200;
            this.splitContainerControl.TabIndex = 0;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // tvFunctions
            // 
            this.tvFunctions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFunctions.HideSelection = false;
            this.tvFunctions.ImageIndex = 0;
            this.tvFunctions.ImageList = this.ilScript;
            this.tvFunctions.Location = new System.Drawing.Point(0, 0);
            this.tvFunctions.Name = "tvFunctions";
            this.tvFunctions.SelectedImageIndex = 0;
            this.tvFunctions.Size = new System.Drawing.Size(210, 200);
            this.tvFunctions.TabIndex = 0;
            this.tvFunctions.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFunctions_AfterSelect);
            this.tvFunctions.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvFunctions_NodeMouseDoubleClick);
            // 
            // ilScript
            // 
            this.ilScript.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilScript.ImageStream")));
            this.ilScript.TransparentColor = System.Drawing.Color.Transparent;
            this.ilScript.Images.SetKeyName(0, "ScriptRoot.png");
            this.ilScript.Images.SetKeyName(1, "ScriptFunctionGroup.png");
            this.ilScript.Images.SetKeyName(2, "ScriptFunction.png");
            this.ilScript.Images.SetKeyName(3, "ScriptKeywords.png");
            this.ilScript.Images.SetKeyName(4, "ScriptKeyword.png");
            this.ilScript.Images.SetKeyName(5, "ScriptConstants.png");
            this.ilScript.Images.SetKeyName(6, "ScriptConstant.png");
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
            this.reDescription.Size = new System.Drawing.Size(210, 1);
            this.reDescription.TabIndex = 0;
            // 
            // tbSearch
            // 
            this.tbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSearch.Location = new System.Drawing.Point(3, 3);
            this.tbSearch.Name = "tbSearch";
            editorButtonImageOptions1.Image = global::ValsaRio.Properties.Resources.Search_16;
            this.tbSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", "Search", null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", "Clear", null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.tbSearch.Properties.NullValuePrompt = "Search...";
            this.tbSearch.Properties.NullValuePromptShowForEmptyValue = true;
            this.tbSearch.Size = new System.Drawing.Size(210, 22);
            this.tbSearch.TabIndex = 1;
            this.tbSearch.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbSearch_ButtonClick);
            this.tbSearch.EditValueChanged += new System.EventHandler(this.tbSearch_EditValueChanged);
            // 
            // ucFunctionReference
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbSearch);
            this.Controls.Add(this.splitContainerControl);
            this.Name = "ucFunctionReference";
            this.Size = new System.Drawing.Size(216, 238);
            this.Load += new System.EventHandler(this.ucFunctionReference_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbSearch.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private System.Windows.Forms.TreeView tvFunctions;
        private System.Windows.Forms.ImageList ilScript;
        private DevExpress.XtraRichEdit.RichEditControl reDescription;
        private DevExpress.XtraEditors.ButtonEdit tbSearch;

    }
}
