namespace ValsaRio.ucDebugList
{
    partial class ucDebugList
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
            this.cbLists = new System.Windows.Forms.ComboBox();
            this.lvList = new System.Windows.Forms.ListView();
            this.colKey = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // cbLists
            // 
            this.cbLists.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbLists.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLists.Location = new System.Drawing.Point(0, 0);
            this.cbLists.Name = "cbLists";
            this.cbLists.Size = new System.Drawing.Size(198, 21);
            this.cbLists.TabIndex = 0;
            this.cbLists.SelectedIndexChanged += new System.EventHandler(this.cbLists_SelectedIndexChanged);
            // 
            // lvList
            // 
            this.lvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colKey,
            this.colValue});
            this.lvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvList.FullRowSelect = true;
            this.lvList.GridLines = true;
            this.lvList.Location = new System.Drawing.Point(0, 21);
            this.lvList.Name = "lvList";
            this.lvList.Size = new System.Drawing.Size(198, 64);
            this.lvList.TabIndex = 1;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.View = System.Windows.Forms.View.Details;
            // 
            // colKey
            // 
            this.colKey.Text = "Key";
            this.colKey.Width = 100;
            // 
            // colValue
            // 
            this.colValue.Text = "Value";
            this.colValue.Width = 150;
            // 
            // ucDebugList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvList);
            this.Controls.Add(this.cbLists);
            this.Name = "ucDebugList";
            this.Size = new System.Drawing.Size(198, 85);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ComboBox cbLists;
        private System.Windows.Forms.ListView lvList;
        private System.Windows.Forms.ColumnHeader colKey;
        private System.Windows.Forms.ColumnHeader colValue;
    }
}
