/*
 * Lists the program's global scripts and lets the user add, edit, rename and delete them, or save
 * and load the whole set to a file. Each list row holds only the script's DesignValue text. The
 * handlers map the selected row back to a script with FindScriptByName. After each change to
 * GlobalCore.Program.listGlobalScripts, FillScriptList rebuilds the rows. The main form, when
 * present, is then told to refresh its script parsers and to open or close editor windows. Button
 * states are set in three places: on Load, on selection change, and in UpdateStatus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex;
using EvneNex.GlobalScripts;
using static EvneNex.ITGlobalEnums;
using ValsaRio.Properties;

namespace ValsaRio
{
	public class frmGlobalScripts : ProgramDesignerMDIForm
	{
		private System.ComponentModel.IContainer components;

		private ListView lvScripts;

		private SimpleButton btnAdd;

		private SimpleButton btnEdit;

		private SimpleButton btnDelete;

		private SimpleButton btnSaveToFile;

		private SimpleButton btnLoadFromFile;

		private ColumnHeader colScript;

		private SimpleButton btnRename;

		private SplitContainerControl splitContainerControl1;

		public frmGlobalScripts()
		{
			InitializeComponent();
		}

		private void frmGlobalScripts_Load(object sender, EventArgs e)
		{
			// Nothing is selected yet, so the buttons that need a selection start off.
			// FillScriptList turns Save on when there is at least one script.
			btnEdit.Enabled = false;
			btnDelete.Enabled = false;
			btnRename.Enabled = false;
			btnSaveToFile.Enabled = false;
			FillScriptList();
		}

		private void frmGlobalScripts_Enter(object sender, EventArgs e)
		{
			// Entering this window clears the main form's active script editor and active report
			// editor. Each call is skipped when there is no main form.
			if (GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.SetActiveScriptEditor(null);
			}
			if (GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.SetActiveReportEditor(null);
			}
		}

		public override void UpdateStatus()
		{
			if (GlobalCore.MainForm != null)
			{
				// While the simulator runs, Add, Delete, Rename and Load are disabled and the
				// method returns early. Edit and Save keep their current state, so scripts can
				// still be opened and saved.
				if (GlobalCore.MainForm.IsSimulatorActive())
				{
					btnAdd.Enabled = false;
					btnDelete.Enabled = false;
					btnRename.Enabled = false;
					btnLoadFromFile.Enabled = false;
					return;
				}
				btnAdd.Enabled = true;
				btnDelete.Enabled = lvScripts.SelectedItems.Count > 0;
				btnRename.Enabled = lvScripts.SelectedItems.Count > 0;
				btnLoadFromFile.Enabled = true;
			}
		}

		private void FillScriptList()
		{
			// BeginUpdate/EndUpdate batches the rebuild into one repaint. Rows are then sorted
			// ascending by text, whatever order the program list has.
			lvScripts.BeginUpdate();
			lvScripts.Items.Clear();
			foreach (ITGlobalScript current in GlobalCore.Program.listGlobalScripts)
			{
				lvScripts.Items.Add(new ListViewItem(current.Property.DesignValue));
			}
			lvScripts.Sorting = SortOrder.Ascending;
			lvScripts.Sort();
			lvScripts.EndUpdate();
			btnSaveToFile.Enabled = lvScripts.Items.Count > 0;
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			frmGlobalScriptsName frmGlobalScriptsName = new frmGlobalScriptsName();
			// The script is added only when the name dialog returns OK. Its editor opens right
			// after the parsers are refreshed.
			if (frmGlobalScriptsName.ShowDialog() == DialogResult.OK)
			{
				ITGlobalScript iTGlobalScript = new ITGlobalScript(frmGlobalScriptsName.strGlobalScriptName);
				GlobalCore.Program.listGlobalScripts.Add(iTGlobalScript);
				FillScriptList();
				if (GlobalCore.MainForm != null)
				{
					GlobalCore.MainForm.UpdateScriptParsers();
					GlobalCore.MainForm.AddScriptEditorForm(iTGlobalScript.Property, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			if (lvScripts.SelectedItems.Count > 0)
			{
				// MultiSelect is off, so the selection holds at most one item.
				ListViewItem listViewItem = lvScripts.SelectedItems[0];
				ITGlobalScript iTGlobalScript = GlobalCore.Program.listGlobalScripts.FindScriptByName(listViewItem.Text);
				if (iTGlobalScript != null && GlobalCore.MainForm != null)
				{
					GlobalCore.MainForm.AddScriptEditorForm(iTGlobalScript.Property, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
		}

		private void lvScripts_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Passes nulls because btnEdit_Click ignores its sender and arguments.
			btnEdit_Click(null, null);
		}

		private void btnRename_Click(object sender, EventArgs e)
		{
			if (lvScripts.SelectedItems.Count > 0)
			{
				ListViewItem listViewItem = lvScripts.SelectedItems[0];
				ITGlobalScript iTGlobalScript = GlobalCore.Program.listGlobalScripts.FindScriptByName(listViewItem.Text);
				if (iTGlobalScript != null)
				{
					frmGlobalScriptsName frmGlobalScriptsName = new frmGlobalScriptsName();
					// The dialog opens with the current name filled in.
					frmGlobalScriptsName.strGlobalScriptName = listViewItem.Text;
					if (frmGlobalScriptsName.ShowDialog() == DialogResult.OK)
					{
						// PropertyName is derived from the entered text by GetGlobalScriptName.
						// DesignValue and RunningValue keep the full text.
						iTGlobalScript.Property.PropertyName = ITGlobalScript.GetGlobalScriptName(frmGlobalScriptsName.strGlobalScriptName);
						iTGlobalScript.Property.DesignValue = frmGlobalScriptsName.strGlobalScriptName;
						iTGlobalScript.Property.RunningValue = frmGlobalScriptsName.strGlobalScriptName;
						string globalScriptParameters = ITGlobalScript.GetGlobalScriptParameters(iTGlobalScript.Property.DesignValue);
						if (globalScriptParameters != "")
						{
							// Drops the first and last characters of the parameter string, then
							// splits on commas. For "(a,b)", Substring(1, 3) gives "a,b", which
							// becomes ["a", "b"]. An empty parameter string leaves the argument
							// list unchanged.
							iTGlobalScript.Property.SetArgumentList(globalScriptParameters.Substring(1, globalScriptParameters.Length - 2).Split(',').ToList());
						}
						FillScriptList();
						if (GlobalCore.MainForm != null)
						{
							GlobalCore.MainForm.UpdateScriptParsers();
							GlobalCore.MainForm.UpdateChildStatus();
						}
					}
				}
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			// The confirmation box appears only when a row is selected, because of the
			// short-circuit &&.
			if (lvScripts.SelectedItems.Count > 0 && XtraMessageBox.Show(Resources.GlobalScript_DeleteConfirm, Resources.GlobalScript_DeleteConfirmTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				ListViewItem listViewItem = lvScripts.SelectedItems[0];
				ITGlobalScript iTGlobalScript = GlobalCore.Program.listGlobalScripts.FindScriptByName(listViewItem.Text);
				if (iTGlobalScript != null)
				{
					// The script leaves the program list first, then parsers are refreshed and its
					// editor closed, and the rows are rebuilt last.
					GlobalCore.Program.listGlobalScripts.Remove(iTGlobalScript);
					if (GlobalCore.MainForm != null)
					{
						GlobalCore.MainForm.UpdateScriptParsers();
						GlobalCore.MainForm.CloseScriptEditorForm(iTGlobalScript.Property);
					}
					FillScriptList();
				}
			}
		}

		private void btnSaveToFile_Click(object sender, EventArgs e)
		{
			XtraSaveFileDialog xtraSaveFileDialog = new XtraSaveFileDialog();
			xtraSaveFileDialog.DefaultViewMode = DevExpress.Dialogs.Core.View.ViewMode.Default;
			xtraSaveFileDialog.CheckPathExists = true;
			xtraSaveFileDialog.DefaultExt = Resources.GlobalScript_DefaultExtension;
			xtraSaveFileDialog.Filter = Resources.GlobalScript_FileFilter;
			xtraSaveFileDialog.OverwritePrompt = true;
			if (xtraSaveFileDialog.ShowDialog() == DialogResult.OK)
			{
				string text = "";
				// On failure, text holds the reason. It goes to the error log and becomes the
				// details of the error dialog.
				if (!GlobalCore.Program.listGlobalScripts.SaveToExternalFile(xtraSaveFileDialog.FileName, out text))
				{
					ErrorLogging.LogException(new Exception("Unable to save the Global Script External File!\r\n" + xtraSaveFileDialog.FileName + "\r\n" + text));
					frmErrorMessage.Show(Resources.GlobalScript_SaveExternalError, Resources.GlobalScript_SaveExternalErrorTitle, text);
				}
			}
			xtraSaveFileDialog.Dispose();
		}

		private void btnLoadFromFile_Click(object sender, EventArgs e)
		{
			XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog();
			xtraOpenFileDialog.DefaultViewMode = DevExpress.Dialogs.Core.View.ViewMode.Default;
			xtraOpenFileDialog.AddExtension = true;
			xtraOpenFileDialog.CheckFileExists = true;
			xtraOpenFileDialog.CheckPathExists = true;
			xtraOpenFileDialog.DefaultExt = Resources.GlobalScript_DefaultExtension;
			xtraOpenFileDialog.Filter = Resources.GlobalScript_FileFilter;
			xtraOpenFileDialog.Multiselect = false;
			if (xtraOpenFileDialog.ShowDialog() == DialogResult.OK)
			{
				string text = "";
				// Confirmation is asked only after a file is chosen. The rows are rebuilt only
				// when loading succeeds.
				if (XtraMessageBox.Show(Resources.GlobalScript_ConfirmLoad, Resources.GlobalScript_ConfirmLoadTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					if (!GlobalCore.Program.listGlobalScripts.LoadFromExternalFile(xtraOpenFileDialog.FileName, out text))
					{
						ErrorLogging.LogException(new Exception("Unable to load the Global Script External File!\r\n" + xtraOpenFileDialog.FileName + "\r\n" + text));
						frmErrorMessage.Show(Resources.GlobalScript_LoadExternalError, Resources.GlobalScript_LoadExternalErrorTitle, text);
					}
					else
					{
						FillScriptList();
					}
				}
			}
		}

		private void lvScripts_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Edit, Delete and Rename follow the selection here. UpdateStatus can later turn
			// Delete and Rename off again while the simulator is active.
			btnEdit.Enabled = lvScripts.SelectedItems.Count > 0;
			btnDelete.Enabled = lvScripts.SelectedItems.Count > 0;
			btnRename.Enabled = lvScripts.SelectedItems.Count > 0;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGlobalScripts));
			lvScripts = new ListView();
			colScript = new ColumnHeader();
			btnAdd = new SimpleButton();
			btnEdit = new SimpleButton();
			btnDelete = new SimpleButton();
			btnSaveToFile = new SimpleButton();
			btnLoadFromFile = new SimpleButton();
			btnRename = new SimpleButton();
			splitContainerControl1 = new SplitContainerControl();
			((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
			splitContainerControl1.SuspendLayout();
			SuspendLayout();
			lvScripts.Columns.AddRange(new ColumnHeader[] { colScript });
			lvScripts.Dock = DockStyle.Fill;
			lvScripts.FullRowSelect = true;
			lvScripts.HideSelection = false;
			lvScripts.Location = new Point(0, 0);
			lvScripts.MultiSelect = false;
			lvScripts.Name = "lvScripts";
			lvScripts.Size = new Size(345, 345);
			lvScripts.TabIndex = 0;
			lvScripts.UseCompatibleStateImageBehavior = false;
			lvScripts.View = View.Details;
			lvScripts.SelectedIndexChanged += new EventHandler(lvScripts_SelectedIndexChanged);
			lvScripts.MouseDoubleClick += new MouseEventHandler(lvScripts_MouseDoubleClick);
			colScript.Text = "Scripts";
			colScript.Width = 319;
			btnAdd.ImageOptions.Image = Resources.Add_16;
			btnAdd.Location = new Point(1, 10);
			btnAdd.Name = "btnAdd";
			btnAdd.Size = new Size(86, 23);
			btnAdd.TabIndex = 1;
			btnAdd.Text = "Add...";
			btnAdd.Click += new EventHandler(btnAdd_Click);
			btnEdit.ImageOptions.Image = Resources.Edit_16;
			btnEdit.Location = new Point(1, 39);
			btnEdit.Name = "btnEdit";
			btnEdit.Size = new Size(86, 23);
			btnEdit.TabIndex = 2;
			btnEdit.Text = "Edit...";
			btnEdit.Click += new EventHandler(btnEdit_Click);
			btnDelete.ImageOptions.Image = Resources.Delete_16;
			btnDelete.Location = new Point(1, 136);
			btnDelete.Name = "btnDelete";
			btnDelete.Size = new Size(86, 23);
			btnDelete.TabIndex = 4;
			btnDelete.Text = "Delete";
			btnDelete.Click += new EventHandler(btnDelete_Click);
			btnSaveToFile.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnSaveToFile.ImageOptions.Image = Resources.ScriptToFile_24;
			btnSaveToFile.Location = new Point(12, 363);
			btnSaveToFile.Name = "btnSaveToFile";
			btnSaveToFile.Size = new Size(117, 35);
			btnSaveToFile.TabIndex = 5;
			btnSaveToFile.Text = "Save to File...";
			btnSaveToFile.Click += new EventHandler(btnSaveToFile_Click);
			btnLoadFromFile.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnLoadFromFile.ImageOptions.Image = Resources.ScriptFromFile_24;
			btnLoadFromFile.Location = new Point(135, 363);
			btnLoadFromFile.Name = "btnLoadFromFile";
			btnLoadFromFile.Size = new Size(117, 35);
			btnLoadFromFile.TabIndex = 6;
			btnLoadFromFile.Text = "Load from File...";
			btnLoadFromFile.Click += new EventHandler(btnLoadFromFile_Click);
			btnRename.ImageOptions.Image = Resources.Rename_16;
			btnRename.Location = new Point(1, 68);
			btnRename.Name = "btnRename";
			btnRename.Size = new Size(86, 23);
			btnRename.TabIndex = 3;
			btnRename.Text = "Rename...";
			btnRename.Click += new EventHandler(btnRename_Click);
			splitContainerControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			splitContainerControl1.Location = new Point(12, 12);
			splitContainerControl1.Name = "splitContainerControl1";
			splitContainerControl1.Panel1.Controls.Add(lvScripts);
			splitContainerControl1.Panel1.Text = "Panel1";
			splitContainerControl1.Panel2.Controls.Add(btnAdd);
			splitContainerControl1.Panel2.Controls.Add(btnEdit);
			splitContainerControl1.Panel2.Controls.Add(btnDelete);
			splitContainerControl1.Panel2.Controls.Add(btnRename);
			splitContainerControl1.Panel2.Text = "Panel2";
			splitContainerControl1.Size = new Size(464, 345);
			splitContainerControl1.SplitterPosition = 345;
			splitContainerControl1.TabIndex = 7;
			splitContainerControl1.Text = "splitContainerControl1";
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(488, 410);
			Controls.Add(btnSaveToFile);
			Controls.Add(splitContainerControl1);
			Controls.Add(btnLoadFromFile);
			IconOptions.Icon = (Icon)resources.GetObject("frmGlobalScripts.IconOptions.Icon");
			Name = "frmGlobalScripts";
			Text = "Global Scripts";
			Load += new EventHandler(frmGlobalScripts_Load);
			Enter += new EventHandler(frmGlobalScripts_Enter);
			((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
			splitContainerControl1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
