namespace WCE50ClientCore
{
    partial class frmConfiguration
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbAliasLabel = new System.Windows.Forms.Label();
            this.tbAlias = new System.Windows.Forms.TextBox();
            this.lbClientLanguageLabel = new System.Windows.Forms.Label();
            this.cbClientLanguage = new System.Windows.Forms.ComboBox();
            this.tabPageCommunications = new System.Windows.Forms.TabPage();
            this.btnTestOmni = new System.Windows.Forms.Button();
            this.tbRASConnection = new System.Windows.Forms.TextBox();
            this.lbRASConnection = new System.Windows.Forms.Label();
            this.tbOMNIServer = new System.Windows.Forms.TextBox();
            this.lbOmniServerLabel = new System.Windows.Forms.Label();
            this.tabPageAdvanced = new System.Windows.Forms.TabPage();
            this.lbConnectionTypeLabel = new System.Windows.Forms.Label();
            this.tbUtilitiesPassword = new System.Windows.Forms.TextBox();
            this.lbUtilitiesPassword = new System.Windows.Forms.Label();
            this.cbConnectionType = new System.Windows.Forms.ComboBox();
            this.btnCreateShortcut = new System.Windows.Forms.Button();
            this.lbFullScreenLabel = new System.Windows.Forms.Label();
            this.chkFullScreen = new System.Windows.Forms.CheckBox();
            this.tabPageUpdate = new System.Windows.Forms.TabPage();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lbDeviceID = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.lbScreenSize = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPageCommunications.SuspendLayout();
            this.tabPageAdvanced.SuspendLayout();
            this.tabPageUpdate.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageGeneral);
            this.tabControl1.Controls.Add(this.tabPageCommunications);
            this.tabControl1.Controls.Add(this.tabPageAdvanced);
            this.tabControl1.Controls.Add(this.tabPageUpdate);
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(632, 400);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.panel1);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 25);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Size = new System.Drawing.Size(624, 371);
            this.tabPageGeneral.Text = "General";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.lbAliasLabel);
            this.panel1.Controls.Add(this.tbAlias);
            this.panel1.Controls.Add(this.lbClientLanguageLabel);
            this.panel1.Controls.Add(this.cbClientLanguage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(624, 371);
            // 
            // lbAliasLabel
            // 
            this.lbAliasLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAliasLabel.Location = new System.Drawing.Point(5, 4);
            this.lbAliasLabel.Name = "lbAliasLabel";
            this.lbAliasLabel.Size = new System.Drawing.Size(613, 18);
            this.lbAliasLabel.Text = "Alias:";
            // 
            // tbAlias
            // 
            this.tbAlias.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAlias.Location = new System.Drawing.Point(5, 25);
            this.tbAlias.MaxLength = 50;
            this.tbAlias.Name = "tbAlias";
            this.tbAlias.Size = new System.Drawing.Size(613, 23);
            this.tbAlias.TabIndex = 1;
            // 
            // lbClientLanguageLabel
            // 
            this.lbClientLanguageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbClientLanguageLabel.Location = new System.Drawing.Point(5, 60);
            this.lbClientLanguageLabel.Name = "lbClientLanguageLabel";
            this.lbClientLanguageLabel.Size = new System.Drawing.Size(613, 19);
            this.lbClientLanguageLabel.Text = "Client Language:";
            // 
            // cbClientLanguage
            // 
            this.cbClientLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbClientLanguage.Location = new System.Drawing.Point(5, 82);
            this.cbClientLanguage.Name = "cbClientLanguage";
            this.cbClientLanguage.Size = new System.Drawing.Size(613, 23);
            this.cbClientLanguage.TabIndex = 10;
            // 
            // tabPageCommunications
            // 
            this.tabPageCommunications.Controls.Add(this.btnTestOmni);
            this.tabPageCommunications.Controls.Add(this.tbRASConnection);
            this.tabPageCommunications.Controls.Add(this.lbRASConnection);
            this.tabPageCommunications.Controls.Add(this.tbOMNIServer);
            this.tabPageCommunications.Controls.Add(this.lbOmniServerLabel);
            this.tabPageCommunications.Location = new System.Drawing.Point(4, 25);
            this.tabPageCommunications.Name = "tabPageCommunications";
            this.tabPageCommunications.Size = new System.Drawing.Size(624, 371);
            this.tabPageCommunications.Text = "Communications";
            // 
            // btnTestOmni
            // 
            this.btnTestOmni.Location = new System.Drawing.Point(5, 54);
            this.btnTestOmni.Name = "btnTestOmni";
            this.btnTestOmni.Size = new System.Drawing.Size(72, 20);
            this.btnTestOmni.TabIndex = 9;
            this.btnTestOmni.Text = "Test";
            this.btnTestOmni.Click += new System.EventHandler(this.btnTestOmni_Click);
            // 
            // tbRASConnection
            // 
            this.tbRASConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRASConnection.Location = new System.Drawing.Point(5, 116);
            this.tbRASConnection.MaxLength = 200;
            this.tbRASConnection.Name = "tbRASConnection";
            this.tbRASConnection.Size = new System.Drawing.Size(616, 23);
            this.tbRASConnection.TabIndex = 6;
            // 
            // lbRASConnection
            // 
            this.lbRASConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbRASConnection.Location = new System.Drawing.Point(5, 94);
            this.lbRASConnection.Name = "lbRASConnection";
            this.lbRASConnection.Size = new System.Drawing.Size(618, 20);
            this.lbRASConnection.Text = "RAS Connection:";
            // 
            // tbOMNIServer
            // 
            this.tbOMNIServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbOMNIServer.Location = new System.Drawing.Point(5, 25);
            this.tbOMNIServer.MaxLength = 200;
            this.tbOMNIServer.Name = "tbOMNIServer";
            this.tbOMNIServer.Size = new System.Drawing.Size(616, 23);
            this.tbOMNIServer.TabIndex = 3;
            this.tbOMNIServer.GotFocus += new System.EventHandler(this.tbOMNIServer_GotFocus);
            this.tbOMNIServer.LostFocus += new System.EventHandler(this.tbOMNIServer_LostFocus);
            // 
            // lbOmniServerLabel
            // 
            this.lbOmniServerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbOmniServerLabel.Location = new System.Drawing.Point(5, 4);
            this.lbOmniServerLabel.Name = "lbOmniServerLabel";
            this.lbOmniServerLabel.Size = new System.Drawing.Size(616, 20);
            this.lbOmniServerLabel.Text = "OMNI Server:";
            // 
            // tabPageAdvanced
            // 
            this.tabPageAdvanced.Controls.Add(this.lbConnectionTypeLabel);
            this.tabPageAdvanced.Controls.Add(this.tbUtilitiesPassword);
            this.tabPageAdvanced.Controls.Add(this.lbUtilitiesPassword);
            this.tabPageAdvanced.Controls.Add(this.cbConnectionType);
            this.tabPageAdvanced.Controls.Add(this.btnCreateShortcut);
            this.tabPageAdvanced.Controls.Add(this.lbFullScreenLabel);
            this.tabPageAdvanced.Controls.Add(this.chkFullScreen);
            this.tabPageAdvanced.Location = new System.Drawing.Point(4, 25);
            this.tabPageAdvanced.Name = "tabPageAdvanced";
            this.tabPageAdvanced.Size = new System.Drawing.Size(624, 371);
            this.tabPageAdvanced.Text = "Advanced";
            // 
            // lbConnectionTypeLabel
            // 
            this.lbConnectionTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbConnectionTypeLabel.Location = new System.Drawing.Point(5, 100);
            this.lbConnectionTypeLabel.Name = "lbConnectionTypeLabel";
            this.lbConnectionTypeLabel.Size = new System.Drawing.Size(613, 19);
            this.lbConnectionTypeLabel.Text = "Connection Type:";
            // 
            // tbUtilitiesPassword
            // 
            this.tbUtilitiesPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbUtilitiesPassword.Location = new System.Drawing.Point(5, 73);
            this.tbUtilitiesPassword.MaxLength = 50;
            this.tbUtilitiesPassword.Name = "tbUtilitiesPassword";
            this.tbUtilitiesPassword.Size = new System.Drawing.Size(613, 23);
            this.tbUtilitiesPassword.TabIndex = 30;
            // 
            // lbUtilitiesPassword
            // 
            this.lbUtilitiesPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUtilitiesPassword.Location = new System.Drawing.Point(5, 52);
            this.lbUtilitiesPassword.Name = "lbUtilitiesPassword";
            this.lbUtilitiesPassword.Size = new System.Drawing.Size(613, 18);
            this.lbUtilitiesPassword.Text = "Utilities Password:";
            // 
            // cbConnectionType
            // 
            this.cbConnectionType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbConnectionType.Location = new System.Drawing.Point(5, 122);
            this.cbConnectionType.Name = "cbConnectionType";
            this.cbConnectionType.Size = new System.Drawing.Size(613, 23);
            this.cbConnectionType.TabIndex = 13;
            // 
            // btnCreateShortcut
            // 
            this.btnCreateShortcut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateShortcut.Location = new System.Drawing.Point(5, 161);
            this.btnCreateShortcut.Name = "btnCreateShortcut";
            this.btnCreateShortcut.Size = new System.Drawing.Size(613, 20);
            this.btnCreateShortcut.TabIndex = 23;
            this.btnCreateShortcut.Text = "Create shortcut";
            this.btnCreateShortcut.Click += new System.EventHandler(this.btnCreateShortcut_Click);
            // 
            // lbFullScreenLabel
            // 
            this.lbFullScreenLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFullScreenLabel.Location = new System.Drawing.Point(5, 4);
            this.lbFullScreenLabel.Name = "lbFullScreenLabel";
            this.lbFullScreenLabel.Size = new System.Drawing.Size(613, 18);
            this.lbFullScreenLabel.Text = "Full Screen:";
            // 
            // chkFullScreen
            // 
            this.chkFullScreen.Location = new System.Drawing.Point(5, 25);
            this.chkFullScreen.Name = "chkFullScreen";
            this.chkFullScreen.Size = new System.Drawing.Size(47, 20);
            this.chkFullScreen.TabIndex = 17;
            // 
            // tabPageUpdate
            // 
            this.tabPageUpdate.Controls.Add(this.btnUpdate);
            this.tabPageUpdate.Location = new System.Drawing.Point(4, 25);
            this.tabPageUpdate.Name = "tabPageUpdate";
            this.tabPageUpdate.Size = new System.Drawing.Size(624, 371);
            this.tabPageUpdate.Text = "Update";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(3, 12);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(618, 27);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "Check For Client Update";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // lbVersion
            // 
            this.lbVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbVersion.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lbVersion.Location = new System.Drawing.Point(85, 437);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(550, 15);
            this.lbVersion.Text = "Version";
            this.lbVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbDeviceID
            // 
            this.lbDeviceID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDeviceID.Location = new System.Drawing.Point(85, 406);
            this.lbDeviceID.Name = "lbDeviceID";
            this.lbDeviceID.Size = new System.Drawing.Size(550, 17);
            this.lbDeviceID.Text = "Device ID";
            this.lbDeviceID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.Location = new System.Drawing.Point(3, 420);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(76, 32);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lbScreenSize
            // 
            this.lbScreenSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbScreenSize.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lbScreenSize.Location = new System.Drawing.Point(85, 422);
            this.lbScreenSize.Name = "lbScreenSize";
            this.lbScreenSize.Size = new System.Drawing.Size(550, 15);
            this.lbScreenSize.Text = "0W x 0H";
            this.lbScreenSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // frmConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.lbScreenSize);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lbDeviceID);
            this.Controls.Add(this.lbVersion);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfiguration";
            this.Text = "Configuration";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmConfiguration_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmConfiguration_Closing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmConfiguration_KeyPress);
            this.Resize += new System.EventHandler(this.frmConfiguration_Resize);
            this.tabControl1.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPageCommunications.ResumeLayout(false);
            this.tabPageAdvanced.ResumeLayout(false);
            this.tabPageUpdate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageCommunications;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.TextBox tbAlias;
        private System.Windows.Forms.Label lbAliasLabel;
        private System.Windows.Forms.TextBox tbOMNIServer;
        private System.Windows.Forms.Label lbOmniServerLabel;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.Label lbDeviceID;
        private System.Windows.Forms.Label lbClientLanguageLabel;
        private System.Windows.Forms.ComboBox cbClientLanguage;
        private System.Windows.Forms.CheckBox chkFullScreen;
        private System.Windows.Forms.Label lbFullScreenLabel;
        private System.Windows.Forms.Button btnCreateShortcut;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tbUtilitiesPassword;
        private System.Windows.Forms.Label lbUtilitiesPassword;
        private System.Windows.Forms.TabPage tabPageAdvanced;
        private System.Windows.Forms.TabPage tabPageUpdate;
        private System.Windows.Forms.TextBox tbRASConnection;
        private System.Windows.Forms.Label lbRASConnection;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Label lbScreenSize;
        private System.Windows.Forms.Button btnTestOmni;
        private System.Windows.Forms.Label lbConnectionTypeLabel;
        private System.Windows.Forms.ComboBox cbConnectionType;
    }
}
