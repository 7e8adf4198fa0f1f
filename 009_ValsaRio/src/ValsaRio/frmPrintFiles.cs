/*
 * Edits the program's print files in an MDI designer page. FillFileList rebuilds the sorted list
 * view from GlobalCore.Program.listPrintFiles and keeps each ITPrintFile in the item's Tag.
 * Selecting a row loads that file's text into the memo. Edits in the memo are written straight
 * into the selected file and mark the page changed, so SaveChanges only clears the flag. Add,
 * Remove and Save to File work on disk files and the program list. While the simulator runs,
 * adding and removing are disabled and the memo is read-only.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex.PrintFiles;
using ValsaRio.Properties;

namespace ValsaRio
{
	/// <summary>
	/// The program's print files: printer templates stored in the program, whose $fields$ are filled
	/// in when a script prints them. A file is added from disk, its text edited here and saved back to
	/// a file.
	/// </summary>
	public class frmPrintFiles : ProgramDesignerMDIForm
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private System.Windows.Forms.ListView lvFiles;
		private System.Windows.Forms.ColumnHeader colFile;
		private DevExpress.XtraEditors.MemoEdit meData;
		private DevExpress.XtraEditors.SimpleButton btnAdd;
		private DevExpress.XtraEditors.SimpleButton btnDelete;
		private DevExpress.XtraEditors.SimpleButton btnSaveToFile;

		public frmPrintFiles()
		{
			InitializeComponent();
		}

		private void frmPrintFiles_Load(object sender, EventArgs e)
		{
			FillFileList();
			UpdateStatus();
		}

		private void frmPrintFiles_Enter(object sender, EventArgs e)
		{
			// Entering this page clears the main form's active script editor and active report
			// editor.
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetActiveScriptEditor(null);
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetActiveReportEditor(null);
		}

		public override void SaveChanges()
		{
			// The text is already on the print file from EditValueChanged.
			SetChanged(false);
		}

		public override void UpdateStatus()
		{
			// With no main form, the simulator counts as inactive.
			bool bSimulatorActive = GlobalCore.MainForm != null && GlobalCore.MainForm.IsSimulatorActive();
			bool bSelected = GetSelectedFile() != null;
			btnAdd.Enabled = !bSimulatorActive;
			btnDelete.Enabled = !bSimulatorActive && bSelected;
			// Saving to a file stays possible while the simulator runs, because it only reads the
			// stored text.
			btnSaveToFile.Enabled = bSelected;
			meData.Enabled = bSelected;
			meData.Properties.ReadOnly = bSimulatorActive;
		}

		private void FillFileList()
		{
			lvFiles.BeginUpdate();
			// Clearing removes the selection, so ShowSelectedFile below empties the memo. Callers
			// select a row again themselves if needed.
			lvFiles.Items.Clear();
			foreach (ITPrintFile file in GlobalCore.Program.listPrintFiles)
			{
				ListViewItem item = new ListViewItem(file.PrintFileName.DesignValue);
				item.Tag = file;
				lvFiles.Items.Add(item);
			}
			lvFiles.EndUpdate();
			ShowSelectedFile();
		}

		private ITPrintFile GetSelectedFile()
		{
			return lvFiles.SelectedItems.Count > 0 ? lvFiles.SelectedItems[0].Tag as ITPrintFile : null;
		}

		private void ShowSelectedFile()
		{
			// Setting meData.Text raises EditValueChanged. The flag makes meData_EditValueChanged
			// skip it, so loading text is not taken as an edit.
			_bFormLoading = true;
			ITPrintFile file = GetSelectedFile();
			meData.Text = file != null ? file.PrintFileData.DesignValue : "";
			_bFormLoading = false;
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			using (XtraOpenFileDialog dlg = new XtraOpenFileDialog())
			{
				dlg.CheckFileExists = true;
				dlg.Multiselect = false;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					try
					{
						// Only the file name is stored, without its folder. Files with the same
						// name in different folders therefore collide.
						string strName = Path.GetFileName(dlg.FileName);
						// A false return is reported as a name that is already in the program.
						// Errors while reading the file are caught below.
						if (GlobalCore.Program.listPrintFiles.AddUniqueFile(strName, File.ReadAllText(dlg.FileName)))
						{
							if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
							FillFileList();
							// The list is sorted ascending, so the new row is found by name,
							// ignoring case, rather than by its position in the program list.
							foreach (ListViewItem item in lvFiles.Items)
							{
								if (string.Compare(item.Text, strName, true) == 0)
								{
									item.Selected = true;
									item.EnsureVisible();
								}
							}
						}
						else
						{
							XtraMessageBox.Show("A print file named \"" + strName + "\" is already in the program.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
					catch (Exception ex)
					{
						ErrorLogging.LogException(ex);
						XtraMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			UpdateStatus();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			ITPrintFile file = GetSelectedFile();
			if (file == null)
				return;

			if (XtraMessageBox.Show("Remove the print file \"" + file.PrintFileName.DesignValue + "\" from the program?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// After removal the list is rebuilt with no selection, so the memo is cleared and
				// disabled.
				GlobalCore.Program.listPrintFiles.Remove(file);
				if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
				FillFileList();
				UpdateStatus();
			}
		}

		private void btnSaveToFile_Click(object sender, EventArgs e)
		{
			ITPrintFile file = GetSelectedFile();
			if (file == null)
				return;

			using (XtraSaveFileDialog dlg = new XtraSaveFileDialog())
			{
				dlg.FileName = file.PrintFileName.DesignValue;
				dlg.OverwritePrompt = true;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					try
					{
						// This writes the stored text, which already holds every memo edit.
						File.WriteAllText(dlg.FileName, file.PrintFileData.DesignValue);
					}
					catch (Exception ex)
					{
						ErrorLogging.LogException(ex);
						XtraMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		private void lvFiles_SelectedIndexChanged(object sender, EventArgs e)
		{
			ShowSelectedFile();
			UpdateStatus();
		}

		private void meData_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			ITPrintFile file = GetSelectedFile();
			if (file != null)
			{
				// Each change is copied into the print file at once, so the program data stays
				// current without a save step.
				file.PrintFileData.DesignValue = meData.Text;
				SetChanged(true);
			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintFiles));
			splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			lvFiles = new System.Windows.Forms.ListView();
			colFile = new System.Windows.Forms.ColumnHeader();
			meData = new DevExpress.XtraEditors.MemoEdit();
			btnAdd = new DevExpress.XtraEditors.SimpleButton();
			btnDelete = new DevExpress.XtraEditors.SimpleButton();
			btnSaveToFile = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
			splitContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)meData.Properties).BeginInit();
			SuspendLayout();
			splitContainerControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			splitContainerControl1.Location = new Point(12, 41);
			splitContainerControl1.Name = "splitContainerControl1";
			splitContainerControl1.Panel1.Controls.Add(lvFiles);
			splitContainerControl1.Panel1.Text = "Panel1";
			splitContainerControl1.Panel2.Controls.Add(meData);
			splitContainerControl1.Panel2.Text = "Panel2";
			splitContainerControl1.Size = new Size(560, 308);
			splitContainerControl1.SplitterPosition = 180;
			splitContainerControl1.TabIndex = 3;
			lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { colFile });
			lvFiles.Dock = DockStyle.Fill;
			lvFiles.FullRowSelect = true;
			lvFiles.HideSelection = false;
			lvFiles.MultiSelect = false;
			lvFiles.Name = "lvFiles";
			lvFiles.Sorting = SortOrder.Ascending;
			lvFiles.TabIndex = 0;
			lvFiles.UseCompatibleStateImageBehavior = false;
			lvFiles.View = View.Details;
			lvFiles.SelectedIndexChanged += new EventHandler(lvFiles_SelectedIndexChanged);
			colFile.Text = "Print File";
			colFile.Width = 170;
			meData.Dock = DockStyle.Fill;
			meData.Font = new Font("Courier New", 9F);
			meData.Name = "meData";
			meData.TabIndex = 1;
			meData.EditValueChanged += new EventHandler(meData_EditValueChanged);
			btnAdd.ImageOptions.Image = Resources.Add_16;
			btnAdd.Location = new Point(12, 12);
			btnAdd.Name = "btnAdd";
			btnAdd.Size = new Size(90, 23);
			btnAdd.TabIndex = 0;
			btnAdd.Text = "Add";
			btnAdd.Click += new EventHandler(btnAdd_Click);
			btnDelete.ImageOptions.Image = Resources.Delete_16;
			btnDelete.Location = new Point(108, 12);
			btnDelete.Name = "btnDelete";
			btnDelete.Size = new Size(90, 23);
			btnDelete.TabIndex = 1;
			btnDelete.Text = "Remove";
			btnDelete.Click += new EventHandler(btnDelete_Click);
			btnSaveToFile.ImageOptions.Image = Resources.Save_16;
			btnSaveToFile.Location = new Point(204, 12);
			btnSaveToFile.Name = "btnSaveToFile";
			btnSaveToFile.Size = new Size(110, 23);
			btnSaveToFile.TabIndex = 2;
			btnSaveToFile.Text = "Save to File";
			btnSaveToFile.Click += new EventHandler(btnSaveToFile_Click);
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(584, 361);
			Controls.Add(btnSaveToFile);
			Controls.Add(btnDelete);
			Controls.Add(btnAdd);
			Controls.Add(splitContainerControl1);
			Icon = (Icon)resources.GetObject("$this.Icon");
			Name = "frmPrintFiles";
			Text = "Print Files";
			Load += new EventHandler(frmPrintFiles_Load);
			Enter += new EventHandler(frmPrintFiles_Enter);
			((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
			splitContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)meData.Properties).EndInit();
			ResumeLayout(false);
		}
	}
}
