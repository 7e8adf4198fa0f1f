/*
 * Shows the program's support files in a checked list view and lets the user add, remove and flag
 * them while the simulator is not running. FillFileList rebuilds the whole list from
 * GlobalCore.Program.listSupportFiles and stores each file object in its row's Tag, so the remove
 * and check handlers act on the file itself rather than on the text shown. Every edit changes that
 * shared list or a file's AlwaysUpload value, then sets the main form's change flag. _bFormLoading
 * is raised during a rebuild so check-box events raised while filling are not taken as user edits.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex.SupportFiles;
using ValsaRio.Properties;

namespace ValsaRio
{
	/// <summary>
	/// The files the program sends to the devices along with it (images, sounds, data). A file is
	/// kept by name in the program's folder; the check box says whether it is always sent, or only
	/// when it is missing on the device.
	/// </summary>
	public class frmSupportFiles : ProgramDesignerMDIForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView lvFiles;
		private System.Windows.Forms.ColumnHeader colFile;
		private System.Windows.Forms.ColumnHeader colFolder;
		private DevExpress.XtraEditors.SimpleButton btnAdd;
		private DevExpress.XtraEditors.SimpleButton btnDelete;
		private DevExpress.XtraEditors.LabelControl lblAlwaysUpload;

		public frmSupportFiles()
		{
			InitializeComponent();
		}

		private void frmSupportFiles_Load(object sender, EventArgs e)
		{
			FillFileList();
			UpdateStatus();
		}

		private void frmSupportFiles_Enter(object sender, EventArgs e)
		{
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetActiveScriptEditor(null);
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetActiveReportEditor(null);
		}

		/// <summary>
		/// While the simulator runs, every editing control is disabled; Remove also needs at least
		/// one selected row. It runs on load, after each add or remove, and on every selection
		/// change.
		/// </summary>
		public override void UpdateStatus()
		{
			bool bSimulatorActive = GlobalCore.MainForm != null && GlobalCore.MainForm.IsSimulatorActive();
			btnAdd.Enabled = !bSimulatorActive;
			btnDelete.Enabled = !bSimulatorActive && lvFiles.SelectedItems.Count > 0;
			lvFiles.Enabled = !bSimulatorActive;
		}

		/// <summary>
		/// BeginUpdate and EndUpdate keep the list from redrawing once per item. The view sorts
		/// ascending, so its rows need not follow the order of listSupportFiles.
		/// </summary>
		private void FillFileList()
		{
			_bFormLoading = true;
			lvFiles.BeginUpdate();
			lvFiles.Items.Clear();
			foreach (ITSupportFile file in GlobalCore.Program.listSupportFiles)
			{
				// A name without a folder lives in the program's folder.
				string strFolder = Path.GetDirectoryName(file.FileName.DesignValue);
				ListViewItem item = new ListViewItem(Path.GetFileName(file.FileName.DesignValue));
				// Example: "sounds\beep.wav" shows as "beep.wav" in folder "sounds", while a bare
				// "beep.wav" gives an empty folder and is shown as the program folder.
				item.SubItems.Add(string.IsNullOrEmpty(strFolder) ? "(program folder)" : strFolder);
				item.Checked = file.AlwaysUpload.DesignValue;
				// The Tag is how the remove and check handlers reach the file object behind a row.
				item.Tag = file;
				lvFiles.Items.Add(item);
			}
			lvFiles.EndUpdate();
			_bFormLoading = false;
		}

		/// <summary>
		/// Lets the user pick one existing file, offers to copy it into the program's folder if it
		/// lies outside, and adds it unless AddUniqueFile refuses it. The list is rebuilt even when
		/// nothing was added.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			using (XtraOpenFileDialog dlg = new XtraOpenFileDialog())
			{
				dlg.CheckFileExists = true;
				dlg.Multiselect = false;
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;

				{
					string strSourceFile = dlg.FileName;
					string strFile = strSourceFile;
					// Files outside the program's folder can be copied into it, as for other files the
					// program uses.
					if (GlobalCore.Program.GetITBDirectory().Length > 0 && !GlobalCore.Program.IsFileInITBPath(strFile))
					{
						if (XtraMessageBox.Show(Resources.ButtonAskCopyFile, Resources.ButtonAskCopyFileTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							// strFile now names the target inside the program's folder. If the
							// copy fails the error is only logged, and strFile still points at
							// that target, so the entry is added under that name anyway.
							strFile = GlobalCore.Program.ConvertPathToITBPath(strFile, true);
							try
							{
								// The last argument overwrites a same-named file already in the
								// program's folder.
								File.Copy(strSourceFile, strFile, true);
							}
							catch (Exception ex)
							{
								ErrorLogging.LogException(ex);
							}
						}
					}

					// Keep just the file name if in our path
					if (GlobalCore.Program.IsFileInITBPath(strFile))
						strFile = Path.GetFileName(strFile);

					// Only an add that AddUniqueFile reports as done marks the program as changed.
					if (GlobalCore.Program.listSupportFiles.AddUniqueFile(strFile, true))
					{
						if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
					}
				}
				FillFileList();
			}
			UpdateStatus();
		}

		/// <summary>
		/// Removes the files of all selected rows from the program after a confirmation; nothing is
		/// deleted on disk. The list is then rebuilt, because the view's items are not removed
		/// directly.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (lvFiles.SelectedItems.Count == 0)
				return;

			if (XtraMessageBox.Show("Remove the selected files from the program? The files stay on disk.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				foreach (ListViewItem item in lvFiles.SelectedItems)
				{
					GlobalCore.Program.listSupportFiles.Remove((ITSupportFile)item.Tag);
				}
				if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
				FillFileList();
				UpdateStatus();
			}
		}

		/// <summary>
		/// Records an undo step with the old and new values before writing the user's check change
		/// to AlwaysUpload. It is skipped during FillFileList and when the value already matches,
		/// so loading rows neither records undo steps nor marks the program changed.
		/// </summary>
		private void lvFiles_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			if (_bFormLoading)
				return;

			ITSupportFile file = e.Item.Tag as ITSupportFile;
			if (file != null && file.AlwaysUpload.DesignValue != e.Item.Checked)
			{
				if (GlobalCore.MainForm != null)
				{
					GlobalCore.MainForm.RecordUndoProperty(file.AlwaysUpload, file.AlwaysUpload.DesignValue, e.Item.Checked);
				}
				file.AlwaysUpload.DesignValue = e.Item.Checked;
				if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
			}
		}

		private void lvFiles_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateStatus();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSupportFiles));
			lvFiles = new System.Windows.Forms.ListView();
			colFile = new System.Windows.Forms.ColumnHeader();
			colFolder = new System.Windows.Forms.ColumnHeader();
			btnAdd = new DevExpress.XtraEditors.SimpleButton();
			btnDelete = new DevExpress.XtraEditors.SimpleButton();
			lblAlwaysUpload = new DevExpress.XtraEditors.LabelControl();
			SuspendLayout();
			lvFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lvFiles.CheckBoxes = true;
			lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { colFile, colFolder });
			lvFiles.FullRowSelect = true;
			lvFiles.HideSelection = false;
			lvFiles.Location = new Point(12, 12);
			lvFiles.Name = "lvFiles";
			lvFiles.Size = new Size(430, 246);
			lvFiles.Sorting = SortOrder.Ascending;
			lvFiles.TabIndex = 0;
			lvFiles.UseCompatibleStateImageBehavior = false;
			lvFiles.View = View.Details;
			lvFiles.ItemChecked += new ItemCheckedEventHandler(lvFiles_ItemChecked);
			lvFiles.SelectedIndexChanged += new EventHandler(lvFiles_SelectedIndexChanged);
			colFile.Text = "Support File";
			colFile.Width = 200;
			colFolder.Text = "Folder";
			colFolder.Width = 200;
			lblAlwaysUpload.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			lblAlwaysUpload.Location = new Point(12, 264);
			lblAlwaysUpload.Name = "lblAlwaysUpload";
			lblAlwaysUpload.Size = new Size(300, 13);
			lblAlwaysUpload.TabIndex = 3;
			lblAlwaysUpload.Text = "Checked files are always sent to the device with the program.";
			btnAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnAdd.ImageOptions.Image = Resources.Add_16;
			btnAdd.Location = new Point(452, 12);
			btnAdd.Name = "btnAdd";
			btnAdd.Size = new Size(90, 23);
			btnAdd.TabIndex = 1;
			btnAdd.Text = "Add";
			btnAdd.Click += new EventHandler(btnAdd_Click);
			btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnDelete.ImageOptions.Image = Resources.Delete_16;
			btnDelete.Location = new Point(452, 41);
			btnDelete.Name = "btnDelete";
			btnDelete.Size = new Size(90, 23);
			btnDelete.TabIndex = 2;
			btnDelete.Text = "Remove";
			btnDelete.Click += new EventHandler(btnDelete_Click);
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(554, 284);
			Controls.Add(lblAlwaysUpload);
			Controls.Add(btnDelete);
			Controls.Add(btnAdd);
			Controls.Add(lvFiles);
			Icon = (Icon)resources.GetObject("$this.Icon");
			Name = "frmSupportFiles";
			Text = "Support Files";
			Load += new EventHandler(frmSupportFiles_Load);
			Enter += new EventHandler(frmSupportFiles_Enter);
			ResumeLayout(false);
		}
	}
}
