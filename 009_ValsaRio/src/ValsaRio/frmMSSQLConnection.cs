/*
 * Edits a SQL Server connection string through SqlConnectionStringBuilder. Load parses
 * ConnectionString into the text boxes, and starts from an empty builder when the string cannot be
 * parsed. Every text edit and the authentication check box call UpdateStatus. OK builds a new
 * builder from the controls alone and stores its string in ConnectionString.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValsaRio
{
	/// <summary>
	/// Builds a SQL Server connection string from the server, the sign-in (Windows or SQL Server
	/// authentication) and the database. ConnectionString holds the string to start from, and the
	/// one built on OK.
	/// </summary>
	public class frmMSSQLConnection : XtraForm
	{
		public string ConnectionString = "";

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.LabelControl lblServer;
		private DevExpress.XtraEditors.TextEdit tbServer;
		private DevExpress.XtraEditors.CheckEdit chkIntegratedSecurity;
		private DevExpress.XtraEditors.LabelControl lblUser;
		private DevExpress.XtraEditors.TextEdit tbUser;
		private DevExpress.XtraEditors.LabelControl lblPassword;
		private DevExpress.XtraEditors.TextEdit tbPassword;
		private DevExpress.XtraEditors.LabelControl lblDatabase;
		private DevExpress.XtraEditors.TextEdit tbDatabase;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;

		public frmMSSQLConnection()
		{
			InitializeComponent();
		}

		private void frmMSSQLConnection_Load(object sender, EventArgs e)
		{
			SqlConnectionStringBuilder builder;
			try
			{
				// A null ConnectionString is treated as empty. An ArgumentException, for example
				// from an unknown keyword, falls back below.
				builder = new SqlConnectionStringBuilder(ConnectionString ?? "");
			}
			catch (ArgumentException)
			{
				// Not a SQL Server connection string: start from an empty one.
				builder = new SqlConnectionStringBuilder();
			}
			tbServer.Text = builder.DataSource;
			chkIntegratedSecurity.Checked = builder.IntegratedSecurity;
			tbUser.Text = builder.UserID;
			tbPassword.Text = builder.Password;
			tbDatabase.Text = builder.InitialCatalog;
			// This runs after the fields are filled, so the enabled states match the loaded
			// authentication mode and server.
			UpdateStatus();
		}

		private void UpdateStatus()
		{
			// With Windows authentication the user and password boxes are disabled but keep their
			// text.
			tbUser.Enabled = !chkIntegratedSecurity.Checked;
			tbPassword.Enabled = !chkIntegratedSecurity.Checked;
			// A server made only of spaces keeps OK disabled, because btnOK_Click does not check
			// the server again.
			btnOK.Enabled = tbServer.Text.Trim().Length > 0;
		}

		private void Control_EditValueChanged(object sender, EventArgs e)
		{
			UpdateStatus();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// A fresh builder is used, so any keyword of the loaded string that has no control
			// here is dropped from the result.
			SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
			builder.DataSource = tbServer.Text.Trim();
			if (chkIntegratedSecurity.Checked)
			{
				// User and password are left out entirely in this mode, even if the disabled boxes
				// still hold text.
				builder.IntegratedSecurity = true;
			}
			else
			{
				builder.UserID = tbUser.Text;
				builder.Password = tbPassword.Text;
			}
			// A blank database adds no Initial Catalog keyword at all.
			if (tbDatabase.Text.Trim().Length > 0)
			{
				builder.InitialCatalog = tbDatabase.Text.Trim();
			}
			ConnectionString = builder.ConnectionString;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private static DevExpress.XtraEditors.LabelControl NewLabel(string strName, string strText, int iTop)
		{
			DevExpress.XtraEditors.LabelControl label = new DevExpress.XtraEditors.LabelControl();
			label.Location = new Point(12, iTop);
			label.Name = strName;
			label.Text = strText;
			return label;
		}

		/// <summary>
		/// Every text box made here shares Control_EditValueChanged. That is why this is an
		/// instance method while NewLabel is static.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit NewTextEdit(string strName, int iTop, int iTabIndex)
		{
			DevExpress.XtraEditors.TextEdit edit = new DevExpress.XtraEditors.TextEdit();
			edit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			edit.Location = new Point(100, iTop);
			edit.Name = strName;
			edit.Size = new Size(252, 20);
			edit.TabIndex = iTabIndex;
			edit.EditValueChanged += new EventHandler(Control_EditValueChanged);
			return edit;
		}

		private void InitializeComponent()
		{
			lblServer = NewLabel("lblServer", "Server:", 15);
			tbServer = NewTextEdit("tbServer", 12, 0);
			chkIntegratedSecurity = new DevExpress.XtraEditors.CheckEdit();
			lblUser = NewLabel("lblUser", "User name:", 66);
			tbUser = NewTextEdit("tbUser", 63, 2);
			lblPassword = NewLabel("lblPassword", "Password:", 92);
			tbPassword = NewTextEdit("tbPassword", 89, 3);
			lblDatabase = NewLabel("lblDatabase", "Database:", 118);
			tbDatabase = NewTextEdit("tbDatabase", 115, 4);
			btnOK = new DevExpress.XtraEditors.SimpleButton();
			btnCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)chkIntegratedSecurity.Properties).BeginInit();
			SuspendLayout();
			chkIntegratedSecurity.Location = new Point(98, 38);
			chkIntegratedSecurity.Name = "chkIntegratedSecurity";
			chkIntegratedSecurity.Properties.Caption = "Use Windows authentication";
			chkIntegratedSecurity.Size = new Size(254, 19);
			chkIntegratedSecurity.TabIndex = 1;
			chkIntegratedSecurity.CheckedChanged += new EventHandler(Control_EditValueChanged);
			tbPassword.Properties.PasswordChar = '*';
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Location = new Point(196, 150);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(75, 23);
			btnOK.TabIndex = 5;
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(277, 150);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 6;
			btnCancel.Text = "Cancel";
			btnCancel.Click += new EventHandler(btnCancel_Click);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(364, 185);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Controls.Add(tbDatabase);
			Controls.Add(lblDatabase);
			Controls.Add(tbPassword);
			Controls.Add(lblPassword);
			Controls.Add(tbUser);
			Controls.Add(lblUser);
			Controls.Add(chkIntegratedSecurity);
			Controls.Add(tbServer);
			Controls.Add(lblServer);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmMSSQLConnection";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "SQL Server Connection";
			Load += new EventHandler(frmMSSQLConnection_Load);
			((System.ComponentModel.ISupportInitialize)chkIntegratedSecurity.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
