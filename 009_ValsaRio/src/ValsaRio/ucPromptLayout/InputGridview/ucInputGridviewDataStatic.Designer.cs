namespace ValsaRio.ucPromptLayout.InputGridview
{
    partial class ucInputGridviewDataStatic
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnDeleteField = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveFieldDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveFieldUp = new DevExpress.XtraEditors.SimpleButton();
            this.dgvStatic = new System.Windows.Forms.DataGridView();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.dgvFields = new System.Windows.Forms.DataGridView();
            this.colField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStatic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFields)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.btnDeleteField);
            this.groupControl1.Controls.Add(this.btnMoveFieldDown);
            this.groupControl1.Controls.Add(this.btnMoveFieldUp);
            this.groupControl1.Controls.Add(this.dgvStatic);
            this.groupControl1.Location = new System.Drawing.Point(3, 188);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(345, 232);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Static Data";
            // 
            // btnDeleteField
            // 
            this.btnDeleteField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteField.Image = global::ValsaRio.Properties.Resources.Delete_16;
            this.btnDeleteField.Location = new System.Drawing.Point(286, 204);
            this.btnDeleteField.Name = "btnDeleteField";
            this.btnDeleteField.Size = new System.Drawing.Size(54, 23);
            this.btnDeleteField.TabIndex = 51;
            this.btnDeleteField.Text = "Del";
            this.btnDeleteField.Click += new System.EventHandler(this.btnDeleteField_Click);
            // 
            // btnMoveFieldDown
            // 
            this.btnMoveFieldDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveFieldDown.Image = global::ValsaRio.Properties.Resources.MoveDown_16;
            this.btnMoveFieldDown.Location = new System.Drawing.Point(286, 53);
            this.btnMoveFieldDown.Name = "btnMoveFieldDown";
            this.btnMoveFieldDown.Size = new System.Drawing.Size(54, 23);
            this.btnMoveFieldDown.TabIndex = 50;
            this.btnMoveFieldDown.Text = "Dn";
            this.btnMoveFieldDown.Click += new System.EventHandler(this.btnMoveFieldDown_Click);
            // 
            // btnMoveFieldUp
            // 
            this.btnMoveFieldUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveFieldUp.Image = global::ValsaRio.Properties.Resources.MoveUp_16;
            this.btnMoveFieldUp.Location = new System.Drawing.Point(286, 24);
            this.btnMoveFieldUp.Name = "btnMoveFieldUp";
            this.btnMoveFieldUp.Size = new System.Drawing.Size(54, 23);
            this.btnMoveFieldUp.TabIndex = 49;
            this.btnMoveFieldUp.Text = "Up";
            this.btnMoveFieldUp.Click += new System.EventHandler(this.btnMoveFieldUp_Click);
            // 
            // dgvStatic
            // 
            this.dgvStatic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvStatic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStatic.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colValue,
            this.colText});
            this.dgvStatic.Location = new System.Drawing.Point(5, 24);
            this.dgvStatic.MultiSelect = false;
            this.dgvStatic.Name = "dgvStatic";
            this.dgvStatic.Size = new System.Drawing.Size(275, 203);
            this.dgvStatic.TabIndex = 48;
            this.dgvStatic.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStatic_CellValueChanged);
            this.dgvStatic.SelectionChanged += new System.EventHandler(this.dgvStatic_SelectionChanged);
            this.dgvStatic.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvStatic_UserDeletedRow);
            this.dgvStatic.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvStatic_UserDeletingRow);
            // 
            // colValue
            // 
            this.colValue.HeaderText = "Value";
            this.colValue.Name = "colValue";
            this.colValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colText
            // 
            this.colText.HeaderText = "Text";
            this.colText.Name = "colText";
            this.colText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colText.Width = 110;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.dgvFields);
            this.groupControl2.Location = new System.Drawing.Point(4, 3);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(344, 179);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Text = "Fields";
            // 
            // dgvFields
            // 
            this.dgvFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colField});
            this.dgvFields.Location = new System.Drawing.Point(5, 24);
            this.dgvFields.MultiSelect = false;
            this.dgvFields.Name = "dgvFields";
            this.dgvFields.Size = new System.Drawing.Size(218, 150);
            this.dgvFields.TabIndex = 49;
            this.dgvFields.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFields_CellValueChanged);
            this.dgvFields.SelectionChanged += new System.EventHandler(this.dgvFields_SelectionChanged);
            this.dgvFields.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvFields_UserDeletedRow);
            this.dgvFields.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvFields_UserDeletingRow);
            // 
            // colField
            // 
            this.colField.HeaderText = "Fields";
            this.colField.Name = "colField";
            this.colField.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colField.Width = 150;
            // 
            // ucInputGridviewDataStatic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "ucInputGridviewDataStatic";
            this.Size = new System.Drawing.Size(354, 423);
            this.Load += new System.EventHandler(this.ucInputGridviewDataStatic_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStatic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFields)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btnDeleteField;
        private DevExpress.XtraEditors.SimpleButton btnMoveFieldDown;
        private DevExpress.XtraEditors.SimpleButton btnMoveFieldUp;
        private System.Windows.Forms.DataGridView dgvStatic;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.DataGridView dgvFields;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colText;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField;
    }
}
