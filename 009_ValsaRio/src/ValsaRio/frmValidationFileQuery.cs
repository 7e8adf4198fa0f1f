/*
 * Edits the query text of one validation file, held in _ValFile for the form's lifetime, and
 * writes every change straight into the file's SQLQuery design value. Load fills the caption, a
 * label chosen by file type, and the memo with _bFormLoading raised, so the memo's change event
 * neither writes back nor marks the form changed while it is being filled. Because edits are
 * already applied, SaveChanges only clears the changed mark. IsMatchingValFile lets callers find
 * an open editor for a given file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvneNex.ValidationFiles;
using NorsaTec;

namespace ValsaRio
{
	/// <summary>
	/// Edits the query of a validation file that is generated from a data source (the SQL, with
	/// its {bracket}, :colon, ?question or @at parameters), or the parameters of an assembly call.
	/// Each change goes straight into the file.
	/// </summary>
	public class frmValidationFileQuery : ProgramDesignerMDIForm
	{
		private ITValidationFile _ValFile;

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.LabelControl lblQuery;
		private DevExpress.XtraEditors.MemoEdit meQuery;

		public frmValidationFileQuery(ITValidationFile ValFile)
		{
			_ValFile = ValFile;
			InitializeComponent();
		}

		public bool IsMatchingValFile(ITValidationFile ValFile)
		{
			return _ValFile.Equals(ValFile);
		}

		public override void SaveChanges()
		{
			// The query is already on the file from EditValueChanged.
			SetChanged(false);
		}

		public override void UpdateStatus()
		{
			// The query can't change while the simulator runs.
			if (GlobalCore.MainForm != null)
			{
				meQuery.Properties.ReadOnly = GlobalCore.MainForm.IsSimulatorActive();
			}
		}

		private void frmValidationFileQuery_Load(object sender, EventArgs e)
		{
			_bFormLoading = true;
			try
			{
				// Example: a file named Parts gives the caption "Parts Query".
				Text = _ValFile.FileName.DesignValue + " Query";
				// Assembly-call files keep their parameters in the same SQLQuery value; only the
				// label differs.
				lblQuery.Text = _ValFile.FileType.DesignValue == ITValidationFile.ValFileTypes.AssemblyCall ?
					"Parameters passed to the assembly method:" : "SQL query that fills the validation file:";
				meQuery.Text = _ValFile.SQLQuery.DesignValue;
				UpdateStatus();
			}
			catch (Exception ex)
			{
				// A failure while filling is only logged, and _bFormLoading is still lowered after
				// the catch so later edits are saved.
				ErrorLogging.LogException(ex);
			}
			_bFormLoading = false;
		}

		private void frmValidationFileQuery_Enter(object sender, EventArgs e)
		{
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetActiveScriptEditor(null);
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetActiveReportEditor(null);
		}

		private void meQuery_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			// The text is written before SetChanged, so the file already holds it when the form is
			// marked changed.
			_ValFile.SQLQuery.DesignValue = meQuery.Text;
			SetChanged(true);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmValidationFileQuery));
			lblQuery = new DevExpress.XtraEditors.LabelControl();
			meQuery = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)meQuery.Properties).BeginInit();
			SuspendLayout();
			lblQuery.Location = new Point(12, 12);
			lblQuery.Name = "lblQuery";
			lblQuery.Size = new Size(180, 13);
			lblQuery.TabIndex = 0;
			lblQuery.Text = "SQL query that fills the validation file:";
			meQuery.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			meQuery.Location = new Point(12, 31);
			meQuery.Name = "meQuery";
			meQuery.Font = new Font("Courier New", 10F);
			meQuery.Size = new Size(560, 318);
			meQuery.TabIndex = 1;
			meQuery.EditValueChanged += new EventHandler(meQuery_EditValueChanged);
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(584, 361);
			Controls.Add(meQuery);
			Controls.Add(lblQuery);
			Icon = (Icon)resources.GetObject("$this.Icon");
			Name = "frmValidationFileQuery";
			Text = "Validation File Query";
			Load += new EventHandler(frmValidationFileQuery_Load);
			Enter += new EventHandler(frmValidationFileQuery_Enter);
			((System.ComponentModel.ISupportInitialize)meQuery.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
