/*
 * Modal password prompt: OK and Cancel carry their own DialogResult, and Enter and Esc map to
 * them. Password returns the masked text box's contents, and the button captions follow the
 * language strings when there are any.
 */
using System;
using System.Windows.Forms;
using EvneNex;

namespace SolriNex
{
  /// <summary>
  /// OK/Cancel password prompt with the caller's title. Callers read Password only after
  /// DialogResult.OK and compare it themselves.
  /// </summary>
  public class frmPasswordPrompt : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Label lbTitle;
    private System.Windows.Forms.TextBox tbPassword;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;

    public string Password
    {
      get { return tbPassword.Text; }
    }

    public frmPasswordPrompt(string strTitle)
    {
      InitializeComponent();
      // Runs after InitializeComponent has created lbTitle, so the caller's title replaces the
      // designer text.
      lbTitle.Text = strTitle;
      // Empty when no program has set the hardware language yet: the designer captions stay.
      string strOK = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.OK);
      string strCancel = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.Cancel);
      if (strOK.Length > 0)
        btnOK.Text = strOK;
      if (strCancel.Length > 0)
        btnCancel.Text = strCancel;
    }

    private void InitializeComponent()
    {
      this.lbTitle = new System.Windows.Forms.Label();
      this.tbPassword = new System.Windows.Forms.TextBox();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lbTitle
      // 
      this.lbTitle.Location = new System.Drawing.Point(12, 9);
      this.lbTitle.Name = "lbTitle";
      this.lbTitle.Size = new System.Drawing.Size(206, 20);
      this.lbTitle.Text = "Enter Password:";
      // 
      // tbPassword
      // 
      this.tbPassword.Location = new System.Drawing.Point(12, 32);
      this.tbPassword.Name = "tbPassword";
      this.tbPassword.PasswordChar = '*';
      this.tbPassword.Size = new System.Drawing.Size(206, 20);
      this.tbPassword.TabIndex = 0;
      // 
      // btnOK
      // 
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(62, 64);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 1;
      this.btnOK.Text = "OK";
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(143, 64);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "Cancel";
      // 
      // frmPasswordPrompt
      // 
      this.AcceptButton = this.btnOK;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(230, 99);
      this.Controls.Add(this.lbTitle);
      this.Controls.Add(this.tbPassword);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmPasswordPrompt";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Password";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
