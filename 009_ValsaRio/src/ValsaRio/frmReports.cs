/*
 * Shows the program's reports in a sorted list view, giving each report's name and its number of
 * report objects. Rows are built from GlobalCore.Program.listReports, and each row keeps its
 * ITReport in Tag. An add or delete changes that list, then rebuilds the rows. UpdateStatus
 * refreshes each row's name and object count, because names change in the report editor. It also
 * enables Add and Delete only while no simulator runs. Editing opens the report through the main
 * form, and every call to the main form is guarded against null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvneNex.Reports;
using ValsaRio.Properties;

namespace ValsaRio
{
	/// <summary>
	/// Lists the program's reports. A new report gets a free name ("Report1", "Report2", ...) and
	/// opens in the report editor, where it is designed and renamed.
	/// </summary>
	public class frmReports : ProgramDesignerMDIForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView lvReports;
		private System.Windows.Forms.ColumnHeader colReport;
		private System.Windows.Forms.ColumnHeader colObjects;
		private DevExpress.XtraEditors.SimpleButton btnAdd;
		private DevExpress.XtraEditors.SimpleButton btnEdit;
		private DevExpress.XtraEditors.SimpleButton btnDelete;

		public frmReports()
		{
			InitializeComponent();
		}

		private void frmReports_Load(object sender, EventArgs e)
		{
			FillReportList();
			UpdateStatus();
		}

		private void frmReports_Enter(object sender, EventArgs e)
		{
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetActiveScriptEditor(null);
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetActiveReportEditor(null);
		}

		public override void UpdateStatus()
		{
			// Names change in the report editor, so the list is refreshed with the status.
			foreach (ListViewItem item in lvReports.Items)
			{
				ITReport report = item.Tag as ITReport;
				if (report != null)
				{
					item.Text = report.ReportName.DesignValue;
					// Index 1 is the objects column, the only sub-item FillReportList adds.
					item.SubItems[1].Text = report.listReportObjects.Count.ToString();
				}
			}

			// A null main form counts as no simulator. While a simulator runs, reports can still
			// be opened but not added or deleted.
			bool bSimulatorActive = GlobalCore.MainForm != null && GlobalCore.MainForm.IsSimulatorActive();
			btnAdd.Enabled = !bSimulatorActive;
			btnEdit.Enabled = lvReports.SelectedItems.Count > 0;
			btnDelete.Enabled = !bSimulatorActive && lvReports.SelectedItems.Count > 0;
		}

		private void FillReportList()
		{
			lvReports.BeginUpdate();
			// Clearing and refilling drops the selection. Ascending sorting orders the rows by
			// name, not by list position.
			lvReports.Items.Clear();
			foreach (ITReport report in GlobalCore.Program.listReports)
			{
				ListViewItem item = new ListViewItem(report.ReportName.DesignValue);
				item.SubItems.Add(report.listReportObjects.Count.ToString());
				item.Tag = report;
				lvReports.Items.Add(item);
			}
			lvReports.EndUpdate();
		}

		private ITReport GetSelectedReport()
		{
			// MultiSelect is off, so this returns the single selected report, or null when none is
			// selected.
			return lvReports.SelectedItems.Count > 0 ? lvReports.SelectedItems[0].Tag as ITReport : null;
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// This finds the lowest free number. For example, with Report1 and Report2 present the
			// loop tests 1 and 2 and stops at 3. With only Report2 present it stops at 1.
			int iReport = 1;
			while (GlobalCore.Program.listReports.GetReportByName("Report" + iReport) != null)
			{
				iReport++;
			}

			ITReport report = new ITReport("Report" + iReport);
			GlobalCore.Program.listReports.Add(report);
			FillReportList();

			if (GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.SetChangeFlag();
				GlobalCore.MainForm.AddReportEditorForm(report);
			}
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			ITReport report = GetSelectedReport();
			if (report != null && GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.AddReportEditorForm(report);
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			ITReport report = GetSelectedReport();
			if (report == null)
				return;

			if (XtraMessageBox.Show("Delete the report \"" + report.ReportName.DesignValue + "\"?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				if (GlobalCore.MainForm != null)
				{
					// Every form open on the report is closed before the report is removed from
					// the program list.
					GlobalCore.MainForm.CloseAllChildFormsForReport(report);
				}
				GlobalCore.Program.listReports.Remove(report);
				if (GlobalCore.MainForm != null)
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
				FillReportList();
				// The rebuilt rows have no selection, so Edit and Delete become disabled.
				UpdateStatus();
			}
		}

		private void lvReports_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateStatus();
		}

		private void lvReports_DoubleClick(object sender, EventArgs e)
		{
			// A double-click goes through the Edit handler and its null checks.
			btnEdit_Click(sender, e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the list view with report and objects columns, plus the three buttons anchored
		/// top-right, and wires the handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReports));
			lvReports = new System.Windows.Forms.ListView();
			colReport = new System.Windows.Forms.ColumnHeader();
			colObjects = new System.Windows.Forms.ColumnHeader();
			btnAdd = new DevExpress.XtraEditors.SimpleButton();
			btnEdit = new DevExpress.XtraEditors.SimpleButton();
			btnDelete = new DevExpress.XtraEditors.SimpleButton();
			SuspendLayout();
			lvReports.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lvReports.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { colReport, colObjects });
			lvReports.FullRowSelect = true;
			lvReports.HideSelection = false;
			lvReports.Location = new Point(12, 12);
			lvReports.MultiSelect = false;
			lvReports.Name = "lvReports";
			lvReports.Size = new Size(330, 260);
			lvReports.Sorting = SortOrder.Ascending;
			lvReports.TabIndex = 0;
			lvReports.UseCompatibleStateImageBehavior = false;
			lvReports.View = View.Details;
			lvReports.SelectedIndexChanged += new EventHandler(lvReports_SelectedIndexChanged);
			lvReports.DoubleClick += new EventHandler(lvReports_DoubleClick);
			colReport.Text = "Report";
			colReport.Width = 230;
			colObjects.Text = "Objects";
			colObjects.Width = 70;
			btnAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnAdd.ImageOptions.Image = Resources.Add_16;
			btnAdd.Location = new Point(352, 12);
			btnAdd.Name = "btnAdd";
			btnAdd.Size = new Size(90, 23);
			btnAdd.TabIndex = 1;
			btnAdd.Text = "Add";
			btnAdd.Click += new EventHandler(btnAdd_Click);
			btnEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnEdit.ImageOptions.Image = Resources.Edit_16;
			btnEdit.Location = new Point(352, 41);
			btnEdit.Name = "btnEdit";
			btnEdit.Size = new Size(90, 23);
			btnEdit.TabIndex = 2;
			btnEdit.Text = "Edit";
			btnEdit.Click += new EventHandler(btnEdit_Click);
			btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnDelete.ImageOptions.Image = Resources.Delete_16;
			btnDelete.Location = new Point(352, 70);
			btnDelete.Name = "btnDelete";
			btnDelete.Size = new Size(90, 23);
			btnDelete.TabIndex = 3;
			btnDelete.Text = "Delete";
			btnDelete.Click += new EventHandler(btnDelete_Click);
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(454, 284);
			Controls.Add(btnDelete);
			Controls.Add(btnEdit);
			Controls.Add(btnAdd);
			Controls.Add(lvReports);
			Icon = (Icon)resources.GetObject("$this.Icon");
			Name = "frmReports";
			Text = "Reports";
			Load += new EventHandler(frmReports_Load);
			Enter += new EventHandler(frmReports_Enter);
			ResumeLayout(false);
		}
	}
}
