/*
 * Collects a trimmed name and a format for a new validation file; the caller reads FileName and
 * FileType after the dialog closes with OK. OK stays disabled until the name is non-blank and a
 * format is chosen. A click is refused with a warning when the program already has a validation
 * file of that name, leaving the dialog open. The shown code adds nothing to the program itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvneNex.ValidationFiles;
using ValsaRio.Properties;

namespace ValsaRio
{
	/// <summary>
	/// Asks for the name and the format of a new validation file. A name already used by another
	/// validation file is refused.
	/// </summary>
	public class frmValidationFileAdd : XtraForm
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.LabelControl lblFileName;
		private DevExpress.XtraEditors.TextEdit tbFileName;
		private DevExpress.XtraEditors.LabelControl lblFileType;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbFileType;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;

		public frmValidationFileAdd()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The name entered, without surrounding spaces.
		/// </summary>
		public string FileName
		{
			get { return tbFileName.Text.Trim(); }
		}

		/// <summary>
		/// Unboxes the combo's value, so it is only valid once a format is selected; Load
		/// preselects Delimited.
		/// </summary>
		public ITValidationFile.ValFileTypes FileType
		{
			get { return (ITValidationFile.ValFileTypes)cbFileType.EditValue; }
		}

		private void frmValidationFileAdd_Load(object sender, EventArgs e)
		{
			// The combo is filled from the enum at load, and Delimited is chosen so that OK waits
			// only on the name.
			cbFileType.Properties.Items.AddEnum(typeof(ITValidationFile.ValFileTypes));
			cbFileType.EditValue = ITValidationFile.ValFileTypes.Delimited;
			UpdateStatus();
		}

		private void UpdateStatus()
		{
			// Names made only of spaces count as empty because FileName trims.
			btnOK.Enabled = FileName.Length > 0 && cbFileType.EditValue != null;
		}

		private void tbFileName_EditValueChanged(object sender, EventArgs e)
		{
			UpdateStatus();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (GlobalCore.Program.listValFiles.GetValidationFileByName(FileName) != null)
			{
				XtraMessageBox.Show(Resources.ValFileDuplicate, Resources.ValFileDuplicate_Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Returning without setting DialogResult keeps the dialog open so the name can be
				// changed.
				return;
			}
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

		private void InitializeComponent()
		{
			lblFileName = new DevExpress.XtraEditors.LabelControl();
			tbFileName = new DevExpress.XtraEditors.TextEdit();
			lblFileType = new DevExpress.XtraEditors.LabelControl();
			cbFileType = new DevExpress.XtraEditors.ImageComboBoxEdit();
			btnOK = new DevExpress.XtraEditors.SimpleButton();
			btnCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)tbFileName.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)cbFileType.Properties).BeginInit();
			SuspendLayout();
			lblFileName.Location = new Point(12, 15);
			lblFileName.Name = "lblFileName";
			lblFileName.Size = new Size(50, 13);
			lblFileName.TabIndex = 0;
			lblFileName.Text = "File name:";
			tbFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			tbFileName.Location = new Point(90, 12);
			tbFileName.Name = "tbFileName";
			tbFileName.Size = new Size(262, 20);
			tbFileName.TabIndex = 1;
			tbFileName.EditValueChanged += new EventHandler(tbFileName_EditValueChanged);
			lblFileType.Location = new Point(12, 41);
			lblFileType.Name = "lblFileType";
			lblFileType.Size = new Size(38, 13);
			lblFileType.TabIndex = 2;
			lblFileType.Text = "Format:";
			cbFileType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			cbFileType.Location = new Point(90, 38);
			cbFileType.Name = "cbFileType";
			cbFileType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			cbFileType.Size = new Size(262, 20);
			cbFileType.TabIndex = 3;
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Location = new Point(196, 72);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(75, 23);
			btnOK.TabIndex = 4;
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(277, 72);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 5;
			btnCancel.Text = "Cancel";
			btnCancel.Click += new EventHandler(btnCancel_Click);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(364, 107);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Controls.Add(cbFileType);
			Controls.Add(lblFileType);
			Controls.Add(tbFileName);
			Controls.Add(lblFileName);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmValidationFileAdd";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Add Validation File";
			Load += new EventHandler(frmValidationFileAdd_Load);
			((System.ComponentModel.ISupportInitialize)tbFileName.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)cbFileType.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
