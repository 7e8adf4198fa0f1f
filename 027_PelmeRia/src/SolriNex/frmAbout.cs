/*
 * Small fixed About dialog whose constructor fills two labels from assembly metadata once
 * InitializeComponent has created them; OK is both the accept and the cancel button, so Enter and
 * Esc both close it with DialogResult.OK.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace SolriNex
{
  /// <summary>
  /// Names the client and its version, and the version of the runtime it collects with.
  /// </summary>
  public class frmAbout : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Label lbProduct;
    private System.Windows.Forms.Label lbVersion;
    private System.Windows.Forms.Button btnOK;

    public frmAbout()
    {
      InitializeComponent();
      AssemblyName name = Assembly.GetExecutingAssembly().GetName();
      lbProduct.Text = name.Name;
      // The second line shows the version of the assembly that defines EvneNex.ITProgramCore, not
      // this executable's version.
      lbVersion.Text = "Version " + name.Version.ToString() + "\r\nRuntime " + typeof(EvneNex.ITProgramCore).Assembly.GetName().Version.ToString();
    }

    private void InitializeComponent()
    {
      this.lbProduct = new System.Windows.Forms.Label();
      this.lbVersion = new System.Windows.Forms.Label();
      this.btnOK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lbProduct
      // 
      this.lbProduct.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
      this.lbProduct.Location = new System.Drawing.Point(12, 12);
      this.lbProduct.Name = "lbProduct";
      this.lbProduct.Size = new System.Drawing.Size(236, 22);
      // 
      // lbVersion
      // 
      this.lbVersion.Location = new System.Drawing.Point(12, 40);
      this.lbVersion.Name = "lbVersion";
      this.lbVersion.Size = new System.Drawing.Size(236, 36);
      // 
      // btnOK
      // 
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(173, 84);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "OK";
      // 
      // frmAbout
      // 
      this.AcceptButton = this.btnOK;
      this.CancelButton = this.btnOK;
      this.ClientSize = new System.Drawing.Size(260, 119);
      this.Controls.Add(this.lbProduct);
      this.Controls.Add(this.lbVersion);
      this.Controls.Add(this.btnOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmAbout";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "About";
      this.ResumeLayout(false);
    }
  }
}
