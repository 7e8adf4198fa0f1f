namespace ValsaRio
{
    partial class frmCompareProgramsDiff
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCompareProgramsDiff));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.lbProgram1 = new DevExpress.XtraEditors.LabelControl();
            this.syntaxEditScript1 = new Veldevik.Editor.SyntaxEdit(this.components);
            this.lbProgram2 = new DevExpress.XtraEditors.LabelControl();
            this.syntaxEditScript2 = new Veldevik.Editor.SyntaxEdit(this.components);
            this.parserDRAVEVEXScript = new Veldevik.Syntax.Parser();
            this.lbScriptName = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 23);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.lbProgram1);
            this.splitContainerControl1.Panel1.Controls.Add(this.syntaxEditScript1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.lbProgram2);
            this.splitContainerControl1.Panel2.Controls.Add(this.syntaxEditScript2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(631, 431);
            this.splitContainerControl1.SplitterPosition = 319;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            this.splitContainerControl1.SizeChanged += new System.EventHandler(this.splitContainerControl1_SizeChanged);
            // 
            // lbProgram1
            // 
            this.lbProgram1.Location = new System.Drawing.Point(3, 3);
            this.lbProgram1.Name = "lbProgram1";
            this.lbProgram1.Size = new System.Drawing.Size(49, 13);
            this.lbProgram1.TabIndex = 3;
            this.lbProgram1.Text = "Program 1";
            // 
            // syntaxEditScript1
            // 
            this.syntaxEditScript1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.syntaxEditScript1.BackColor = System.Drawing.SystemColors.Window;
            this.syntaxEditScript1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.syntaxEditScript1.Font = new System.Drawing.Font("Courier New", 10F);
            this.syntaxEditScript1.Location = new System.Drawing.Point(3, 22);
            this.syntaxEditScript1.Name = "syntaxEditScript1";
            this.syntaxEditScript1.Scrolling.Options = ((Veldevik.Editor.ScrollingOptions)(101));
            this.syntaxEditScript1.Scrolling.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.syntaxEditScript1.Size = new System.Drawing.Size(311, 406);
            this.syntaxEditScript1.TabIndex = 1;
            this.syntaxEditScript1.Text = "";
            this.syntaxEditScript1.VerticalScroll += new System.EventHandler(this.syntaxEditScript1_VerticalScroll);
            this.syntaxEditScript1.HorizontalScroll += new System.EventHandler(this.syntaxEditScript1_HorizontalScroll_1);
            // 
            // lbProgram2
            // 
            this.lbProgram2.Location = new System.Drawing.Point(9, 3);
            this.lbProgram2.Name = "lbProgram2";
            this.lbProgram2.Size = new System.Drawing.Size(49, 13);
            this.lbProgram2.TabIndex = 4;
            this.lbProgram2.Text = "Program 2";
            // 
            // syntaxEditScript2
            // 
            this.syntaxEditScript2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.syntaxEditScript2.BackColor = System.Drawing.SystemColors.Window;
            this.syntaxEditScript2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.syntaxEditScript2.Font = new System.Drawing.Font("Courier New", 10F);
            this.syntaxEditScript2.Location = new System.Drawing.Point(9, 22);
            this.syntaxEditScript2.Name = "syntaxEditScript2";
            this.syntaxEditScript2.Scrolling.Options = ((Veldevik.Editor.ScrollingOptions)(101));
            this.syntaxEditScript2.Scrolling.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.syntaxEditScript2.Size = new System.Drawing.Size(295, 406);
            this.syntaxEditScript2.TabIndex = 2;
            this.syntaxEditScript2.Text = "";
            this.syntaxEditScript2.VerticalScroll += new System.EventHandler(this.syntaxEditScript2_VerticalScroll);
            this.syntaxEditScript2.HorizontalScroll += new System.EventHandler(this.syntaxEditScript2_HorizontalScroll_1);
            // 
            // parserDRAVEVEXScript
            // 
            this.parserDRAVEVEXScript.XmlScheme = resources.GetString("parserDRAVEVEXScript.XmlScheme");
            // 
            // lbScriptName
            // 
            this.lbScriptName.Location = new System.Drawing.Point(3, 4);
            this.lbScriptName.Name = "lbScriptName";
            this.lbScriptName.Size = new System.Drawing.Size(57, 13);
            this.lbScriptName.TabIndex = 2;
            this.lbScriptName.Text = "Script Name";
            // 
            // frmCompareProgramsDiff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 454);
            this.Controls.Add(this.lbScriptName);
            this.Controls.Add(this.splitContainerControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCompareProgramsDiff";
            this.Text = "Compare Scripts";
            this.Load += new System.EventHandler(this.frmCompareProgramsDiff_Load);
            this.Shown += new System.EventHandler(this.frmCompareProgramsDiff_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private Veldevik.Editor.SyntaxEdit syntaxEditScript1;
        private Veldevik.Editor.SyntaxEdit syntaxEditScript2;
        private Veldevik.Syntax.Parser parserDRAVEVEXScript;
        private DevExpress.XtraEditors.LabelControl lbProgram1;
        private DevExpress.XtraEditors.LabelControl lbProgram2;
        private DevExpress.XtraEditors.LabelControl lbScriptName;
    }
}
