namespace ValsaRio.ucDebugOutput
{
    partial class ucDebugOutput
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
            this.lvOutput = new System.Windows.Forms.ListView();
            this.colMessage = new System.Windows.Forms.ColumnHeader();
            this.colLine = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvOutput
            // 
            this.lvOutput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colMessage,
            this.colLine});
            this.lvOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvOutput.FullRowSelect = true;
            this.lvOutput.Location = new System.Drawing.Point(0, 0);
            this.lvOutput.MultiSelect = false;
            this.lvOutput.Name = "lvOutput";
            this.lvOutput.Size = new System.Drawing.Size(400, 120);
            this.lvOutput.TabIndex = 0;
            this.lvOutput.UseCompatibleStateImageBehavior = false;
            this.lvOutput.View = System.Windows.Forms.View.Details;
            this.lvOutput.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvOutput_MouseDoubleClick);
            // 
            // colMessage
            // 
            this.colMessage.Text = "Message";
            this.colMessage.Width = 600;
            // 
            // colLine
            // 
            this.colLine.Text = "Line";
            this.colLine.Width = 50;
            // 
            // ucDebugOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvOutput);
            this.Name = "ucDebugOutput";
            this.Size = new System.Drawing.Size(400, 120);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView lvOutput;
        private System.Windows.Forms.ColumnHeader colMessage;
        private System.Windows.Forms.ColumnHeader colLine;
    }
}
