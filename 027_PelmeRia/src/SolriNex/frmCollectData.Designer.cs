namespace SolriNex
{
  partial class frmCollectData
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCollectData));
      this.ucCollect = new LandaTro.ucCollectData.ucCollectData();
      this.SuspendLayout();
      // 
      // ucCollect
      // 
      this.ucCollect.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucCollect.Location = new System.Drawing.Point(0, 0);
      this.ucCollect.Name = "ucCollect";
      this.ucCollect.OMNIServerAddress = "";
      this.ucCollect.Size = new System.Drawing.Size(200, 220);
      this.ucCollect.TabIndex = 0;
      this.ucCollect.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ucCollect_MouseMove);
      // 
      // frmCollectData
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(200, 220);
      this.Controls.Add(this.ucCollect);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.Name = "frmCollectData";
      this.Text = "Collect Data";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCollectData_FormClosing);
      this.Load += new System.EventHandler(this.frmCollectData_Load);
      this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmCollectData_KeyPress);
      this.Resize += new System.EventHandler(this.frmCollectData_Resize);
      this.ResumeLayout(false);

    }

    #endregion

    private LandaTro.ucCollectData.ucCollectData ucCollect;
  }
}
