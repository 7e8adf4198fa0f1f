namespace ValsaRio.ucDebugWatch
{
    partial class ucDebugWatch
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
            this.lvWatch = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.tbWatch = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lvWatch
            // 
            this.lvWatch.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colValue});
            this.lvWatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvWatch.FullRowSelect = true;
            this.lvWatch.GridLines = true;
            this.lvWatch.Location = new System.Drawing.Point(0, 0);
            this.lvWatch.Name = "lvWatch";
            this.lvWatch.Size = new System.Drawing.Size(198, 65);
            this.lvWatch.TabIndex = 0;
            this.lvWatch.UseCompatibleStateImageBehavior = false;
            this.lvWatch.View = System.Windows.Forms.View.Details;
            this.lvWatch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvWatch_KeyDown);
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 100;
            // 
            // colValue
            // 
            this.colValue.Text = "Value";
            this.colValue.Width = 150;
            // 
            // tbWatch
            // 
            this.tbWatch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbWatch.Location = new System.Drawing.Point(0, 65);
            this.tbWatch.Name = "tbWatch";
            this.tbWatch.Size = new System.Drawing.Size(198, 20);
            this.tbWatch.TabIndex = 1;
            this.tbWatch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbWatch_KeyDown);
            // 
            // ucDebugWatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvWatch);
            this.Controls.Add(this.tbWatch);
            this.Name = "ucDebugWatch";
            this.Size = new System.Drawing.Size(198, 85);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListView lvWatch;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colValue;
        private System.Windows.Forms.TextBox tbWatch;
    }
}
