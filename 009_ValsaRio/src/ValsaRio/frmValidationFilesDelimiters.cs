/*
 * Edits the delimiter settings of the ValFile that the caller sets before showing the dialog. Load
 * fills both combos from the enum types of the file's current values and copies all five settings
 * into the controls. OK writes them back, while Cancel or closing leaves the file untouched. Each
 * "Other" box takes at most one character and is enabled only while its combo shows the Other
 * entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvneNex.ValidationFiles;

namespace ValsaRio
{
	/// <summary>
	/// Edits how a delimited validation file is read: the field delimiter, the text qualifier (each
	/// with its own character when "Other" is chosen) and whether the first line holds the field
	/// names. The file is changed only on OK.
	/// </summary>
	public class frmValidationFilesDelimiters : XtraForm
	{
		/// <summary>
		/// Must be set before the form loads; if it is null, Load returns without filling any
		/// control.
		/// </summary>
		public ITValidationFile ValFile;

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.LabelControl lblDelimiter;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbDelimiter;
		private DevExpress.XtraEditors.TextEdit tbDelimiterOther;
		private DevExpress.XtraEditors.LabelControl lblQualifier;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbQualifier;
		private DevExpress.XtraEditors.TextEdit tbQualifierOther;
		private DevExpress.XtraEditors.CheckEdit chkFirstLineIsHeader;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;

		public frmValidationFilesDelimiters()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Compares the value's text, so one check serves both enums for a member named Other; null
		/// (nothing selected) is not Other.
		/// </summary>
		private static bool IsOther(object value)
		{
			return value != null && value.ToString() == "Other";
		}

		private void frmValidationFilesDelimiters_Load(object sender, EventArgs e)
		{
			if (ValFile == null)
				return;

			// GetType on the stored value gives its enum type, so each combo lists exactly that
			// enum's members.
			cbDelimiter.Properties.Items.AddEnum(ValFile.FieldDelimiter.DesignValue.GetType());
			cbQualifier.Properties.Items.AddEnum(ValFile.TextQualifier.DesignValue.GetType());

			cbDelimiter.EditValue = ValFile.FieldDelimiter.DesignValue;
			tbDelimiterOther.Text = ValFile.FieldDelimiterOther.DesignValue;
			cbQualifier.EditValue = ValFile.TextQualifier.DesignValue;
			tbQualifierOther.Text = ValFile.TextQualifierOther.DesignValue;
			chkFirstLineIsHeader.Checked = ValFile.FirstLineIsHeader.DesignValue;
			UpdateStatus();
		}

		private void UpdateStatus()
		{
			// Runs on load and on every combo change, so the boxes follow the current choice.
			tbDelimiterOther.Enabled = IsOther(cbDelimiter.EditValue);
			tbQualifierOther.Enabled = IsOther(cbQualifier.EditValue);
		}

		private void cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateStatus();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// SetDesignValue takes the combo's value as an object, since EditValue is not typed as
			// the enum.
			ValFile.FieldDelimiter.SetDesignValue(cbDelimiter.EditValue);
			// The custom character is saved only when Other is chosen and cleared otherwise, so
			// leftover text in a disabled box is dropped. Example: Other with "|" saves "|";
			// choosing any other delimiter saves an empty string.
			ValFile.FieldDelimiterOther.DesignValue = IsOther(cbDelimiter.EditValue) ? tbDelimiterOther.Text : "";
			ValFile.TextQualifier.SetDesignValue(cbQualifier.EditValue);
			ValFile.TextQualifierOther.DesignValue = IsOther(cbQualifier.EditValue) ? tbQualifierOther.Text : "";
			ValFile.FirstLineIsHeader.DesignValue = chkFirstLineIsHeader.Checked;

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
			lblDelimiter = new DevExpress.XtraEditors.LabelControl();
			cbDelimiter = new DevExpress.XtraEditors.ImageComboBoxEdit();
			tbDelimiterOther = new DevExpress.XtraEditors.TextEdit();
			lblQualifier = new DevExpress.XtraEditors.LabelControl();
			cbQualifier = new DevExpress.XtraEditors.ImageComboBoxEdit();
			tbQualifierOther = new DevExpress.XtraEditors.TextEdit();
			chkFirstLineIsHeader = new DevExpress.XtraEditors.CheckEdit();
			btnOK = new DevExpress.XtraEditors.SimpleButton();
			btnCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)cbDelimiter.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)tbDelimiterOther.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)cbQualifier.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)tbQualifierOther.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)chkFirstLineIsHeader.Properties).BeginInit();
			SuspendLayout();
			lblDelimiter.Location = new Point(12, 15);
			lblDelimiter.Name = "lblDelimiter";
			lblDelimiter.Size = new Size(73, 13);
			lblDelimiter.TabIndex = 0;
			lblDelimiter.Text = "Field delimiter:";
			cbDelimiter.Location = new Point(100, 12);
			cbDelimiter.Name = "cbDelimiter";
			cbDelimiter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			cbDelimiter.Size = new Size(150, 20);
			cbDelimiter.TabIndex = 1;
			cbDelimiter.SelectedIndexChanged += new EventHandler(cb_SelectedIndexChanged);
			tbDelimiterOther.Location = new Point(256, 12);
			tbDelimiterOther.Name = "tbDelimiterOther";
			tbDelimiterOther.Properties.MaxLength = 1;
			tbDelimiterOther.Size = new Size(30, 20);
			tbDelimiterOther.TabIndex = 2;
			lblQualifier.Location = new Point(12, 41);
			lblQualifier.Name = "lblQualifier";
			lblQualifier.Size = new Size(70, 13);
			lblQualifier.TabIndex = 3;
			lblQualifier.Text = "Text qualifier:";
			cbQualifier.Location = new Point(100, 38);
			cbQualifier.Name = "cbQualifier";
			cbQualifier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			cbQualifier.Size = new Size(150, 20);
			cbQualifier.TabIndex = 4;
			cbQualifier.SelectedIndexChanged += new EventHandler(cb_SelectedIndexChanged);
			tbQualifierOther.Location = new Point(256, 38);
			tbQualifierOther.Name = "tbQualifierOther";
			tbQualifierOther.Properties.MaxLength = 1;
			tbQualifierOther.Size = new Size(30, 20);
			tbQualifierOther.TabIndex = 5;
			chkFirstLineIsHeader.Location = new Point(98, 64);
			chkFirstLineIsHeader.Name = "chkFirstLineIsHeader";
			chkFirstLineIsHeader.Properties.Caption = "First line holds the field names";
			chkFirstLineIsHeader.Size = new Size(188, 19);
			chkFirstLineIsHeader.TabIndex = 6;
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Location = new Point(130, 96);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(75, 23);
			btnOK.TabIndex = 7;
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(211, 96);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 8;
			btnCancel.Text = "Cancel";
			btnCancel.Click += new EventHandler(btnCancel_Click);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(298, 131);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Controls.Add(chkFirstLineIsHeader);
			Controls.Add(tbQualifierOther);
			Controls.Add(cbQualifier);
			Controls.Add(lblQualifier);
			Controls.Add(tbDelimiterOther);
			Controls.Add(cbDelimiter);
			Controls.Add(lblDelimiter);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmValidationFilesDelimiters";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Delimiters";
			Load += new EventHandler(frmValidationFilesDelimiters_Load);
			((System.ComponentModel.ISupportInitialize)cbDelimiter.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)tbDelimiterOther.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)cbQualifier.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)tbQualifierOther.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)chkFirstLineIsHeader.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
