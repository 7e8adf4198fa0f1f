namespace ValsaRio.ucPromptLayout
{
    partial class ucElementQuery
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
            this.labelControlValFiles = new DevExpress.XtraEditors.LabelControl();
            this.lvValFiles = new System.Windows.Forms.ListView();
            this.columnHeaderValFile = new System.Windows.Forms.ColumnHeader();
            this.labelControlSQL = new DevExpress.XtraEditors.LabelControl();
            this.memoSQL = new DevExpress.XtraEditors.MemoEdit();
            this.labelControlFields = new DevExpress.XtraEditors.LabelControl();
            this.lbFields = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.memoSQL.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlValFiles
            // 
            this.labelControlValFiles.Location = new System.Drawing.Point(3, 3);
            this.labelControlValFiles.Name = "labelControlValFiles";
            this.labelControlValFiles.Size = new System.Drawing.Size(79, 13);
            this.labelControlValFiles.TabIndex = 0;
            this.labelControlValFiles.Text = "Validation Files:";
            // 
            // lvValFiles
            // 
            this.lvValFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvValFiles.CheckBoxes = true;
            this.lvValFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderValFile});
            this.lvValFiles.FullRowSelect = true;
            this.lvValFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvValFiles.HideSelection = false;
            this.lvValFiles.Location = new System.Drawing.Point(3, 19);
            this.lvValFiles.MultiSelect = false;
            this.lvValFiles.Name = "lvValFiles";
            this.lvValFiles.Size = new System.Drawing.Size(130, 186);
            this.lvValFiles.TabIndex = 1;
            this.lvValFiles.UseCompatibleStateImageBehavior = false;
            this.lvValFiles.View = System.Windows.Forms.View.Details;
            this.lvValFiles.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvValFiles_ItemChecked);
            // 
            // columnHeaderValFile
            // 
            this.columnHeaderValFile.Text = "Validation File";
            this.columnHeaderValFile.Width = 120;
            // 
            // labelControlSQL
            // 
            this.labelControlSQL.Location = new System.Drawing.Point(139, 3);
            this.labelControlSQL.Name = "labelControlSQL";
            this.labelControlSQL.Size = new System.Drawing.Size(55, 13);
            this.labelControlSQL.TabIndex = 2;
            this.labelControlSQL.Text = "SQL Query:";
            // 
            // memoSQL
            // 
            this.memoSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoSQL.Location = new System.Drawing.Point(139, 19);
            this.memoSQL.Name = "memoSQL";
            this.memoSQL.Size = new System.Drawing.Size(170, 186);
            this.memoSQL.TabIndex = 3;
            this.memoSQL.EditValueChanged += new System.EventHandler(this.memoSQL_EditValueChanged);
            // 
            // labelControlFields
            // 
            this.labelControlFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControlFields.Location = new System.Drawing.Point(315, 3);
            this.labelControlFields.Name = "labelControlFields";
            this.labelControlFields.Size = new System.Drawing.Size(32, 13);
            this.labelControlFields.TabIndex = 4;
            this.labelControlFields.Text = "Fields:";
            // 
            // lbFields
            // 
            this.lbFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFields.IntegralHeight = false;
            this.lbFields.Location = new System.Drawing.Point(315, 19);
            this.lbFields.Name = "lbFields";
            this.lbFields.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lbFields.Size = new System.Drawing.Size(101, 186);
            this.lbFields.TabIndex = 5;
            this.lbFields.TabStop = false;
            // 
            // ucElementQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbFields);
            this.Controls.Add(this.labelControlFields);
            this.Controls.Add(this.memoSQL);
            this.Controls.Add(this.labelControlSQL);
            this.Controls.Add(this.lvValFiles);
            this.Controls.Add(this.labelControlValFiles);
            this.Name = "ucElementQuery";
            this.Size = new System.Drawing.Size(419, 208);
            ((System.ComponentModel.ISupportInitialize)(this.memoSQL.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlValFiles;
        private System.Windows.Forms.ListView lvValFiles;
        private System.Windows.Forms.ColumnHeader columnHeaderValFile;
        private DevExpress.XtraEditors.LabelControl labelControlSQL;
        private DevExpress.XtraEditors.MemoEdit memoSQL;
        private DevExpress.XtraEditors.LabelControl labelControlFields;
        private System.Windows.Forms.ListBox lbFields;
    }
}
