using System.Windows.Forms;
namespace WCE50ClientCore
{
    partial class frmSendCollectedData
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ucSelectProgram = new LandaTro.ucSelectProgram.ucSelectProgram();
            this.SuspendLayout();
            // 
            // ucSelectProgram
            // 
            this.ucSelectProgram.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.ucSelectProgram.AutoScroll = true;
            this.ucSelectProgram.BackColor = System.Drawing.Color.Black;
            this.ucSelectProgram.Location = new System.Drawing.Point(2, 0);
            this.ucSelectProgram.Name = "ucSelectProgram";
            this.ucSelectProgram.NoItemText = "";
            this.ucSelectProgram.SelectedIndex = -1;
            this.ucSelectProgram.Size = new System.Drawing.Size(634, 453);
            this.ucSelectProgram.OnItemSelected += new LandaTro.ucSelectProgram.ucSelectProgram.ItemSelected(this.ucSelectProgram_OnItemSelected);
            // 
            // frmSendCollectedData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.ucSelectProgram);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSendCollectedData";
            this.Text = "Send Collected Data";
            this.Load += new System.EventHandler(this.frmSendCollectedData_Load);
            this.KeyPress += new KeyPressEventHandler(this.frmSendCollectedData_KeyPress);
            this.ResumeLayout(false);

        }

        #endregion

        private LandaTro.ucSelectProgram.ucSelectProgram ucSelectProgram;
    }
}
