namespace ValsaRio
{
    partial class frmValidationFileIndex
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmValidationFileIndex));
            this.lbIndexes = new DevExpress.XtraEditors.ListBoxControl();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.grpFields = new DevExpress.XtraEditors.GroupControl();
            this.lvcbIndexFields = new ValsaRio.ucListViewCombobox();
            this.colFields = new System.Windows.Forms.ColumnHeader();
            this.btnDelField = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddField = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.cbFields = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.lbIndexes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFields)).BeginInit();
            this.grpFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbFields.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbIndexes
            // 
            this.lbIndexes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbIndexes.Location = new System.Drawing.Point(3, 32);
            this.lbIndexes.Name = "lbIndexes";
            this.lbIndexes.Size = new System.Drawing.Size(122, 374);
            this.lbIndexes.TabIndex = 0;
            this.lbIndexes.SelectedIndexChanged += new System.EventHandler(this.lbIndexes_SelectedIndexChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::ValsaRio.Properties.Resources.Delete_16;
            this.btnDelete.Location = new System.Drawing.Point(75, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(50, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "Del";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::ValsaRio.Properties.Resources.Add_16;
            this.btnAdd.Location = new System.Drawing.Point(3, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(50, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // grpFields
            // 
            this.grpFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grpFields.Controls.Add(this.lvcbIndexFields);
            this.grpFields.Controls.Add(this.btnDelField);
            this.grpFields.Controls.Add(this.btnAddField);
            this.grpFields.Location = new System.Drawing.Point(4, 32);
            this.grpFields.Name = "grpFields";
            this.grpFields.Size = new System.Drawing.Size(271, 374);
            this.grpFields.TabIndex = 5;
            this.grpFields.Text = "Index Fields";
            // 
            // lvcbIndexFields
            // 
            this.lvcbIndexFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvcbIndexFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFields});
            this.lvcbIndexFields.FullRowSelect = true;
            this.lvcbIndexFields.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvcbIndexFields.HideSelection = false;
            this.lvcbIndexFields.Location = new System.Drawing.Point(5, 24);
            this.lvcbIndexFields.MultiSelect = false;
            this.lvcbIndexFields.Name = "lvcbIndexFields";
            this.lvcbIndexFields.Size = new System.Drawing.Size(201, 341);
            this.lvcbIndexFields.TabIndex = 49;
            this.lvcbIndexFields.UseCompatibleStateImageBehavior = false;
            this.lvcbIndexFields.View = System.Windows.Forms.View.Details;
            this.lvcbIndexFields.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvcbIndexFields_MouseUp);
            // 
            // colFields
            // 
            this.colFields.Text = "Fields";
            this.colFields.Width = 175;
            // 
            // btnDelField
            // 
            this.btnDelField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelField.Image = global::ValsaRio.Properties.Resources.Delete_16;
            this.btnDelField.Location = new System.Drawing.Point(212, 53);
            this.btnDelField.Name = "btnDelField";
            this.btnDelField.Size = new System.Drawing.Size(54, 23);
            this.btnDelField.TabIndex = 5;
            this.btnDelField.Text = "Del";
            this.btnDelField.Click += new System.EventHandler(this.btnDelField_Click);
            // 
            // btnAddField
            // 
            this.btnAddField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddField.Image = global::ValsaRio.Properties.Resources.Add_16;
            this.btnAddField.Location = new System.Drawing.Point(212, 24);
            this.btnAddField.Name = "btnAddField";
            this.btnAddField.Size = new System.Drawing.Size(54, 23);
            this.btnAddField.TabIndex = 4;
            this.btnAddField.Text = "Add";
            this.btnAddField.Click += new System.EventHandler(this.btnAddField_Click);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.lbIndexes);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnAdd);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnDelete);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.cbFields);
            this.splitContainerControl1.Panel2.Controls.Add(this.grpFields);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(549, 409);
            this.splitContainerControl1.SplitterPosition = 127;
            this.splitContainerControl1.TabIndex = 6;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // cbFields
            // 
            this.cbFields.Location = new System.Drawing.Point(9, 6);
            this.cbFields.Name = "cbFields";
            this.cbFields.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFields.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbFields.Size = new System.Drawing.Size(100, 20);
            this.cbFields.TabIndex = 6;
            this.cbFields.Visible = false;
            this.cbFields.SelectedValueChanged += new System.EventHandler(this.cbFields_SelectedValueChanged);
            this.cbFields.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbFields_KeyPress);
            this.cbFields.Leave += new System.EventHandler(this.cbFields_Leave);
            // 
            // frmValidationFileIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 409);
            this.Controls.Add(this.splitContainerControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmValidationFileIndex";
            this.Text = "Indexes";
            this.Load += new System.EventHandler(this.frmValidationFileIndex_Load);
            this.Enter += new System.EventHandler(this.frmValidationFileIndex_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.lbIndexes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFields)).EndInit();
            this.grpFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbFields.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ListBoxControl lbIndexes;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.GroupControl grpFields;
        private DevExpress.XtraEditors.SimpleButton btnDelField;
        private DevExpress.XtraEditors.SimpleButton btnAddField;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private ucListViewCombobox lvcbIndexFields;
        private System.Windows.Forms.ColumnHeader colFields;
        private DevExpress.XtraEditors.ComboBoxEdit cbFields;
    }
}
