namespace ValsaRio.ucDebugImmediate
{
    partial class ucDebugImmediate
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
            this.lbHistory = new System.Windows.Forms.ListBox();
            this.tbCommand = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbHistory
            // 
            this.lbHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbHistory.Font = new System.Drawing.Font("Courier New", 9F);
            this.lbHistory.IntegralHeight = false;
            this.lbHistory.Location = new System.Drawing.Point(0, 0);
            this.lbHistory.Name = "lbHistory";
            this.lbHistory.Size = new System.Drawing.Size(198, 65);
            this.lbHistory.TabIndex = 1;
            // 
            // tbCommand
            // 
            this.tbCommand.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbCommand.Font = new System.Drawing.Font("Courier New", 9F);
            this.tbCommand.Location = new System.Drawing.Point(0, 65);
            this.tbCommand.Name = "tbCommand";
            this.tbCommand.Size = new System.Drawing.Size(198, 20);
            this.tbCommand.TabIndex = 0;
            this.tbCommand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCommand_KeyDown);
            // 
            // ucDebugImmediate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbHistory);
            this.Controls.Add(this.tbCommand);
            this.Name = "ucDebugImmediate";
            this.Size = new System.Drawing.Size(198, 85);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListBox lbHistory;
        private System.Windows.Forms.TextBox tbCommand;
    }
}
