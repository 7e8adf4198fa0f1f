/*
 * Collects a server address and a remote management password, turns the address into an OMNI
 * endpoint URL, and opens the remote registration wizard with a WCF client bound to that URL,
 * offering the two terminal pack registration types. BuildAuthentication fills a
 * DeviceAuthentication from the machine name and this assembly's version, and signs it with a
 * Base64 MD5 hash.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenreDor;

namespace MelleLix
{
	/// <summary>
	/// Names the remote OMNI server and its remote management password, and opens the registration wizard
	/// against it.
	/// </summary>
	public class frmMain : XtraForm
	{
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit tbServer;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.TextEdit tbPassword;
		private DevExpress.XtraEditors.SimpleButton btnRegister;

		public frmMain()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.tbServer = new DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.tbPassword = new DevExpress.XtraEditors.TextEdit();
			this.btnRegister = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(12, 15);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Text = "Server:";
			// 
			// tbServer
			// 
			this.tbServer.Location = new System.Drawing.Point(180, 12);
			this.tbServer.Name = "tbServer";
			this.tbServer.Properties.NullValuePrompt = "localhost";
			this.tbServer.Size = new System.Drawing.Size(240, 20);
			this.tbServer.TabIndex = 1;
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(12, 41);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Text = "Remote Management Password:";
			// 
			// tbPassword
			// 
			this.tbPassword.Location = new System.Drawing.Point(180, 38);
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.Properties.PasswordChar = '*';
			this.tbPassword.Size = new System.Drawing.Size(240, 20);
			this.tbPassword.TabIndex = 2;
			// 
			// btnRegister
			// 
			this.btnRegister.Location = new System.Drawing.Point(280, 72);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new System.Drawing.Size(140, 26);
			this.btnRegister.TabIndex = 3;
			this.btnRegister.Text = "Register Serial...";
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// frmMain
			// 
			this.AcceptButton = this.btnRegister;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(434, 110);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.tbServer);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.tbPassword);
			this.Controls.Add(this.btnRegister);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PriroVo Indago Remote Registration";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The authentication the OMNI server expects of a tool: the machine as alias and device, and the hash of
		/// both with this program's version.
		/// </summary>
		public static JalvoVan.DeviceAuthentication BuildAuthentication()
		{
			JalvoVan.DeviceAuthentication deviceAuth = new JalvoVan.DeviceAuthentication();
			deviceAuth.Alias = System.Environment.MachineName;
			deviceAuth.ClientVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
			deviceAuth.DeviceID = System.Environment.MachineName;
			deviceAuth.TerminalType = JalvoVan.TerminalTypes.DeviceServer;
			deviceAuth.CommunicationsVersion = "B";

			string strRawHash = deviceAuth.Alias + "DRAVEVEX" + deviceAuth.DeviceID + "Omni" + deviceAuth.ClientVersion;
			// The hash covers the alias, device ID and version, with fixed text between them, as
			// UTF-16 bytes, so changing the order, the fixed text or the encoding changes the
			// Authentication value.
			byte[] hashedBytes = System.Security.Cryptography.MD5.Create().ComputeHash(new System.Text.UnicodeEncoding().GetBytes(strRawHash));
			deviceAuth.Authentication = Convert.ToBase64String(hashedBytes);
			return deviceAuth;
		}

		private void btnRegister_Click(object sender, EventArgs e)
		{
			// A bare host name gets the server's default port and http, as the server status page does.
			string strURL = tbServer.Text.Trim();
			if (strURL == "")
				strURL = "localhost";
			if (!strURL.Contains(":"))
				strURL += ":41200";
			if (!strURL.Contains("://"))
				strURL = "http://" + strURL;

			try
			{
				System.ServiceModel.BasicHttpBinding binding = new System.ServiceModel.BasicHttpBinding();
				// An https address switches the binding to transport security, as the self-hosted
				// server does for an https endpoint.
				if (strURL.StartsWith("https://"))
					binding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
				OmniServerClient client = new OmniServerClient(binding, new System.ServiceModel.EndpointAddress(strURL));

				using (frmRemoteRegistrationWizard wizard = new frmRemoteRegistrationWizard(new clsRegistrationType.RegistrationTypes[] { clsRegistrationType.RegistrationTypes.PriroVo4TerminalPack, clsRegistrationType.RegistrationTypes.PriroVo4CentralizedTerminalPack }, client, tbPassword.Text))
				{
					wizard.ShowDialog(this);
				}
				// The client is aborted once the wizard closes; an exception before this line
				// skips the abort and is shown in the message box instead.
				client.Abort();
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show("Error: " + ex.Message, "Error");
			}
		}
	}
}
