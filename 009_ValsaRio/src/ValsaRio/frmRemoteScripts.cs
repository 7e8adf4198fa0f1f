/*
 * Shows the program's remote scripts in a sorted list view and lets the user add, edit and delete
 * them. The Load handler builds the rows from GlobalCore.Program.listRemoteScripts, and each row
 * keeps its script object in Tag. After an add or delete the rows are rebuilt from that list.
 * UpdateStatus refreshes each row's name and language and sets which buttons are enabled. Editing
 * and new scripts open through the main form's remote script editor. The main form may be null,
 * and every call to it is guarded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex;
using EvneNex.RemoteScripts;
using ValsaRio.Properties;

namespace ValsaRio
{
	/// <summary>
	/// Lists the program's remote scripts, the functions that run on the server. A new script starts
	/// from the blank VBScript template; its language and text are set in the remote script editor.
	/// </summary>
	public class frmRemoteScripts : ProgramDesignerMDIForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView lvScripts;
		private System.Windows.Forms.ColumnHeader colScript;
		private System.Windows.Forms.ColumnHeader colLanguage;
		private DevExpress.XtraEditors.SimpleButton btnAdd;
		private DevExpress.XtraEditors.SimpleButton btnEdit;
		private DevExpress.XtraEditors.SimpleButton btnDelete;

		public frmRemoteScripts()
		{
			InitializeComponent();
		}

		private void frmRemoteScripts_Load(object sender, EventArgs e)
		{
			FillScriptList();
			UpdateStatus();
		}

		/// <summary>
		/// Entering this list form clears the main form's active script editor and active report
		/// editor.
		/// </summary>
		private void frmRemoteScripts_Enter(object sender, EventArgs e)
		{
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetActiveScriptEditor(null);
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetActiveReportEditor(null);
		}

		public override void UpdateStatus()
		{
			// A script's name is its function's name, so it follows the editor.
			foreach (ListViewItem item in lvScripts.Items)
			{
				ITRemoteScript script = item.Tag as ITRemoteScript;
				if (script != null)
				{
					item.Text = script.GetScriptName();
					// Index 1 is the language column. FillScriptList adds exactly one sub-item per
					// row, after the name in item.Text.
					item.SubItems[1].Text = GlobalHelpers.GetEnumDescription(script.RemoteScript.DesignValue);
				}
			}

			// With no main form the simulator counts as inactive. While it runs, scripts can be
			// opened but not added or deleted.
			bool bSimulatorActive = GlobalCore.MainForm != null && GlobalCore.MainForm.IsSimulatorActive();
			btnAdd.Enabled = !bSimulatorActive;
			btnEdit.Enabled = lvScripts.SelectedItems.Count > 0;
			btnDelete.Enabled = !bSimulatorActive && lvScripts.SelectedItems.Count > 0;
		}

		private void FillScriptList()
		{
			lvScripts.BeginUpdate();
			// The rows are rebuilt from the program list, so any selection is lost. The list view
			// sorts by name, so the display order can differ from the list order.
			lvScripts.Items.Clear();
			foreach (ITRemoteScript script in GlobalCore.Program.listRemoteScripts)
			{
				ListViewItem item = new ListViewItem(script.GetScriptName());
				item.SubItems.Add(GlobalHelpers.GetEnumDescription(script.RemoteScript.DesignValue));
				item.Tag = script;
				lvScripts.Items.Add(item);
			}
			lvScripts.EndUpdate();
		}

		private ITRemoteScript GetSelectedScript()
		{
			// MultiSelect is off, so at most one row is selected. With no selection this returns
			// null.
			return lvScripts.SelectedItems.Count > 0 ? lvScripts.SelectedItems[0].Tag as ITRemoteScript : null;
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			ITRemoteScript script = new ITRemoteScript(ITGlobalEnums.ScriptLanguage.VBScript);
			// The new script's text starts as the blank remote script template, so the editor
			// opens on a ready function.
			script.RemoteScript.PropertyScript = script.GetBlankTemplate(ITRemoteScript.RemoteScriptTypes.RemoteScript);
			script.GetScriptName();
			// The script goes into the program list before the rows are rebuilt, so the new row
			// appears at once.
			GlobalCore.Program.listRemoteScripts.Add(script);
			FillScriptList();

			if (GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.SetChangeFlag();
				GlobalCore.MainForm.AddRemoteScriptEditorForm(script, ITRemoteScript.RemoteScriptTypes.RemoteScript);
			}
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			ITRemoteScript script = GetSelectedScript();
			if (script != null && GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.AddRemoteScriptEditorForm(script, ITRemoteScript.RemoteScriptTypes.RemoteScript);
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			ITRemoteScript script = GetSelectedScript();
			if (script == null)
				return;

			// The question shows the script's current name.
			if (XtraMessageBox.Show("Delete the remote script \"" + script.GetScriptName() + "\"?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				if (GlobalCore.MainForm != null)
				{
					// The script's open editor is closed before the script leaves the program
					// list.
					GlobalCore.MainForm.CloseRemoteScriptForm(script);
				}
				GlobalCore.Program.listRemoteScripts.Remove(script);
				if (GlobalCore.MainForm != null)
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
				FillScriptList();
				// Rebuilding the rows cleared the selection, so this disables Edit and Delete
				// again.
				UpdateStatus();
			}
		}

		private void lvScripts_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateStatus();
		}

		private void lvScripts_DoubleClick(object sender, EventArgs e)
		{
			// A double-click reuses the Edit handler, with the same null checks.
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
		/// Builds the list view with name and language columns, plus the three buttons anchored
		/// top-right, and wires all event handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRemoteScripts));
			lvScripts = new System.Windows.Forms.ListView();
			colScript = new System.Windows.Forms.ColumnHeader();
			colLanguage = new System.Windows.Forms.ColumnHeader();
			btnAdd = new DevExpress.XtraEditors.SimpleButton();
			btnEdit = new DevExpress.XtraEditors.SimpleButton();
			btnDelete = new DevExpress.XtraEditors.SimpleButton();
			SuspendLayout();
			lvScripts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lvScripts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { colScript, colLanguage });
			lvScripts.FullRowSelect = true;
			lvScripts.HideSelection = false;
			lvScripts.Location = new Point(12, 12);
			lvScripts.MultiSelect = false;
			lvScripts.Name = "lvScripts";
			lvScripts.Size = new Size(330, 260);
			lvScripts.Sorting = SortOrder.Ascending;
			lvScripts.TabIndex = 0;
			lvScripts.UseCompatibleStateImageBehavior = false;
			lvScripts.View = View.Details;
			lvScripts.SelectedIndexChanged += new EventHandler(lvScripts_SelectedIndexChanged);
			lvScripts.DoubleClick += new EventHandler(lvScripts_DoubleClick);
			colScript.Text = "Remote Script";
			colScript.Width = 220;
			colLanguage.Text = "Language";
			colLanguage.Width = 80;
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
			Controls.Add(lvScripts);
			Icon = (Icon)resources.GetObject("$this.Icon");
			Name = "frmRemoteScripts";
			Text = "Remote Scripts";
			Load += new EventHandler(frmRemoteScripts_Load);
			Enter += new EventHandler(frmRemoteScripts_Enter);
			ResumeLayout(false);
		}
	}
}
