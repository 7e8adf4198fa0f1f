namespace ValsaRio
{
    partial class frmScriptEditor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScriptEditor));
            this.syntaxEdit = new CustomSyntaxEdit(this.components, this);
            this.parserDRAVEVEXScript = new Veldevik.Syntax.Parser();
            this.lbHint = new DevExpress.XtraEditors.LabelControl();
            this.lbSyntaxStatus = new DevExpress.XtraEditors.LabelControl();
            this.btnSyntaxCheck = new DevExpress.XtraEditors.SimpleButton();
            this.btnToggleBreakpoint = new DevExpress.XtraEditors.SimpleButton();
            this.btnUncomment = new DevExpress.XtraEditors.SimpleButton();
            this.btnComment = new DevExpress.XtraEditors.SimpleButton();
            this.btnOutdent = new DevExpress.XtraEditors.SimpleButton();
            this.btnIndent = new DevExpress.XtraEditors.SimpleButton();
            this.timerSyntax = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // syntaxEdit
            // 
            this.syntaxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.syntaxEdit.BackColor = System.Drawing.SystemColors.Window;
            this.syntaxEdit.Braces.BracesOptions = Veldevik.Editor.TextSource.BracesOptions.Highlight;
            this.syntaxEdit.Braces.BackColor = System.Drawing.Color.Yellow;
            this.syntaxEdit.Braces.FontStyle = System.Drawing.FontStyle.Bold;
            this.syntaxEdit.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.syntaxEdit.Font = new System.Drawing.Font("Courier New", 10F);
            this.syntaxEdit.Location = new System.Drawing.Point(0, 38);
            this.syntaxEdit.Name = "syntaxEdit";
            this.syntaxEdit.Scrolling.Options = ((Veldevik.Editor.ScrollingOptions)(101));
            this.syntaxEdit.Scrolling.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.syntaxEdit.Size = new System.Drawing.Size(631, 308);
            this.syntaxEdit.TabIndex = 0;
            this.syntaxEdit.Text = "";
            this.syntaxEdit.TextChanged += new System.EventHandler(this.syntaxEdit_TextChanged);
            this.syntaxEdit.ResetSyntaxTimer += new System.EventHandler(this.syntaxEdit_ResetSyntaxTimer);
            this.syntaxEdit.GutterClick += new System.EventHandler<Veldevik.Editor.GutterClickEventArgs>(this.syntaxEdit_GutterClick);
            this.syntaxEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.syntaxEdit_KeyDown);
            this.syntaxEdit.DoubleClick += new System.EventHandler(this.syntaxEdit_DoubleClick);
            // 
            // parserDRAVEVEXScript
            // 
            this.parserDRAVEVEXScript.XmlScheme = resources.GetString("parserDRAVEVEXScript.XmlScheme");
            // 
            // lbHint
            // 
            this.lbHint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbHint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbHint.Location = new System.Drawing.Point(12, 15);
            this.lbHint.Name = "lbHint";
            this.lbHint.Size = new System.Drawing.Size(416, 13);
            this.lbHint.TabIndex = 2;
            // 
            // lbSyntaxStatus
            // 
            this.lbSyntaxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSyntaxStatus.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lbSyntaxStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbSyntaxStatus.Location = new System.Drawing.Point(12, 349);
            this.lbSyntaxStatus.Name = "lbSyntaxStatus";
            this.lbSyntaxStatus.Size = new System.Drawing.Size(607, 13);
            this.lbSyntaxStatus.TabIndex = 3;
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
            // btnToggleBreakpoint
            // 
            this.btnToggleBreakpoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnToggleBreakpoint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnToggleBreakpoint.ImageOptions.Image")));
            this.btnToggleBreakpoint.Location = new System.Drawing.Point(567, 11);
            this.btnToggleBreakpoint.Name = "btnToggleBreakpoint";
            this.btnToggleBreakpoint.Size = new System.Drawing.Size(23, 23);
            this.btnToggleBreakpoint.TabIndex = 18;
            this.btnToggleBreakpoint.ToolTip = "Toggle Breakpoint (F9)";
            this.btnToggleBreakpoint.Click += new System.EventHandler(this.btnToggleBreakpoint_Click);
            // 
            // btnUncomment
            // 
            this.btnUncomment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUncomment.ImageOptions.Image = global::ValsaRio.Properties.Resources.Uncomment_16;
            this.btnUncomment.Location = new System.Drawing.Point(529, 11);
            this.btnUncomment.Name = "btnUncomment";
            this.btnUncomment.Size = new System.Drawing.Size(23, 23);
            this.btnUncomment.TabIndex = 17;
            this.btnUncomment.ToolTip = "Uncomment the selected lines";
            this.btnUncomment.Click += new System.EventHandler(this.btnUncomment_Click);
            // 
            // btnComment
            // 
            this.btnComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnComment.ImageOptions.Image = global::ValsaRio.Properties.Resources.Comment_16;
            this.btnComment.Location = new System.Drawing.Point(500, 11);
            this.btnComment.Name = "btnComment";
            this.btnComment.Size = new System.Drawing.Size(23, 23);
            this.btnComment.TabIndex = 16;
            this.btnComment.ToolTip = "Comment the selected lines";
            this.btnComment.Click += new System.EventHandler(this.btnComment_Click);
            // 
            // btnOutdent
            // 
            this.btnOutdent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutdent.ImageOptions.Image = global::ValsaRio.Properties.Resources.Outdent_16;
            this.btnOutdent.Location = new System.Drawing.Point(434, 11);
            this.btnOutdent.Name = "btnOutdent";
            this.btnOutdent.Size = new System.Drawing.Size(23, 23);
            this.btnOutdent.TabIndex = 15;
            this.btnOutdent.ToolTip = "Outdent the selected lines";
            this.btnOutdent.Click += new System.EventHandler(this.btnOutdent_Click);
            // 
            // btnIndent
            // 
            this.btnIndent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIndent.ImageOptions.Image = global::ValsaRio.Properties.Resources.Indent_16;
            this.btnIndent.Location = new System.Drawing.Point(463, 11);
            this.btnIndent.Name = "btnIndent";
            this.btnIndent.Size = new System.Drawing.Size(23, 23);
            this.btnIndent.TabIndex = 14;
            this.btnIndent.ToolTip = "Indent the selected lines";
            this.btnIndent.Click += new System.EventHandler(this.btnIndent_Click);
            // 
            // timerSyntax
            // 
            this.timerSyntax.Interval = 1000;
            this.timerSyntax.Tick += new System.EventHandler(this.timerSyntax_Tick);
            // 
            // frmScriptEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 366);
            this.Controls.Add(this.btnToggleBreakpoint);
            this.Controls.Add(this.btnUncomment);
            this.Controls.Add(this.btnComment);
            this.Controls.Add(this.btnOutdent);
            this.Controls.Add(this.btnIndent);
            this.Controls.Add(this.btnSyntaxCheck);
            this.Controls.Add(this.lbSyntaxStatus);
            this.Controls.Add(this.lbHint);
            this.Controls.Add(this.syntaxEdit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmScriptEditor";
            this.Text = "Script Editor";
            this.Load += new System.EventHandler(this.frmScriptEditor_Load);
            this.Enter += new System.EventHandler(this.frmScriptEditor_Enter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmScriptEditor_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CustomSyntaxEdit syntaxEdit;
        private Veldevik.Syntax.Parser parserDRAVEVEXScript;
        private DevExpress.XtraEditors.LabelControl lbHint;
        private DevExpress.XtraEditors.LabelControl lbSyntaxStatus;
        private DevExpress.XtraEditors.SimpleButton btnSyntaxCheck;
        private DevExpress.XtraEditors.SimpleButton btnToggleBreakpoint;
        private DevExpress.XtraEditors.SimpleButton btnUncomment;
        private DevExpress.XtraEditors.SimpleButton btnComment;
        private DevExpress.XtraEditors.SimpleButton btnOutdent;
        private DevExpress.XtraEditors.SimpleButton btnIndent;
        private System.Windows.Forms.Timer timerSyntax;
    }
}
