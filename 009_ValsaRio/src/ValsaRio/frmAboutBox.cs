/*
 * Shows a fixed-size dialog with the logo, the product title and the running assembly's version.
 * OK is both the accept and cancel button and carries DialogResult.OK, so Enter, Escape and a
 * click all close it.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValsaRio
{
	/// <summary>
	/// Shows the designer's name and the version of this build.
	/// </summary>
	public class frmAboutBox : XtraForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pbLogo;
		private DevExpress.XtraEditors.LabelControl lblProductName;
		private DevExpress.XtraEditors.LabelControl lblVersion;
		private DevExpress.XtraEditors.SimpleButton btnOK;

		public frmAboutBox()
		{
			InitializeComponent();
		}

		private void frmAboutBox_Load(object sender, EventArgs e)
		{
			lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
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

		private void InitializeComponent()
		{
			pbLogo = new System.Windows.Forms.PictureBox();
			lblProductName = new DevExpress.XtraEditors.LabelControl();
			lblVersion = new DevExpress.XtraEditors.LabelControl();
			btnOK = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)pbLogo).BeginInit();
			SuspendLayout();
			pbLogo.Image = global::ValsaRio.Properties.Resources.About_32;
			pbLogo.Location = new Point(12, 12);
			pbLogo.Name = "pbLogo";
			pbLogo.Size = new Size(32, 32);
			pbLogo.SizeMode = PictureBoxSizeMode.Zoom;
			pbLogo.TabIndex = 0;
			pbLogo.TabStop = false;
			lblProductName.Appearance.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
			lblProductName.Location = new Point(58, 12);
			lblProductName.Name = "lblProductName";
			lblProductName.Size = new Size(220, 16);
			lblProductName.TabIndex = 1;
			lblProductName.Text = "PriroVo Indago - Program Designer";
			lblVersion.Location = new Point(58, 36);
			lblVersion.Name = "lblVersion";
			lblVersion.Size = new Size(40, 13);
			lblVersion.TabIndex = 2;
			lblVersion.Text = "Version";
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(237, 70);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(75, 23);
			btnOK.TabIndex = 3;
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler(btnOK_Click);
			AcceptButton = btnOK;
			CancelButton = btnOK;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(324, 105);
			Controls.Add(btnOK);
			Controls.Add(lblVersion);
			Controls.Add(lblProductName);
			Controls.Add(pbLogo);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmAboutBox";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "About";
			Load += new EventHandler(frmAboutBox_Load);
			((System.ComponentModel.ISupportInitialize)pbLogo).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
