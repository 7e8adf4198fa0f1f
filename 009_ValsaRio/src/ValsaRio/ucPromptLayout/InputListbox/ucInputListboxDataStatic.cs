/*
 * Edits the static items of a listbox element through a two-column grid, where the Value column
 * holds each item's data and the Text column its first field. On load, the element's
 * StaticItemList is copied into the grid. After that, each cell edit, row deletion or move calls
 * SaveFields, which rebuilds the whole list from the grid rows in display order. Each of these
 * changes then sets the main form's change flag, and all except keyboard row deletion also refresh
 * child status. Initialize must store the element before the control loads, because Load and
 * SaveFields cast it to ITInputListbox and skip their work when the cast fails.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using ValsaRio.Properties;

namespace ValsaRio.ucPromptLayout.InputListbox
{
	public class ucInputListboxDataStatic : ucPromptPropertiesBase
	{
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraEditors.GroupControl groupControl1;

		private DevExpress.XtraEditors.SimpleButton btnDeleteField;

		private DevExpress.XtraEditors.SimpleButton btnMoveFieldDown;

		private DevExpress.XtraEditors.SimpleButton btnMoveFieldUp;

		private System.Windows.Forms.DataGridView dgvStatic;

		private System.Windows.Forms.DataGridViewTextBoxColumn colValue;

		private DataGridViewTextBoxColumn colText;

		public ucInputListboxDataStatic()
		{
			InitializeComponent();
		}

		public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
		{
			_Element = Element;
			_ParentForm = ParentForm;
			ITInputListbox inputListbox = _Element as ITInputListbox;
		}

		private void ucInputListboxDataStatic_Load(object sender, EventArgs e)
		{
			_bFormLoading = true;
			ITInputListbox listbox = _Element as ITInputListbox;
			if (listbox != null)
			{
				// Rows are added in list order, so grid row i matches list item i until the next
				// save.
				for (int i = 0; i < listbox.StaticItemList.Count; i++)
				{
					StaticListItem item = listbox.StaticItemList.GetListItemAt(i);
					// Only field 0 is shown, and SaveFields rebuilds each item from these two
					// cells alone.
					this.dgvStatic.Rows.Add(item.ItemData, item.GetFieldAt(0));
				}
			}
			UpdateStatus();
			_bFormLoading = false;
		}

		public override void UpdateStatus()
		{
			ITInputListbox elem = _Element as ITInputListbox;
			bool bSimulatorActive = GlobalCore.MainForm != null && GlobalCore.MainForm.IsSimulatorActive();
		}

		private void dgvStatic_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Header cells report a row index of -1, so only edits inside data rows are saved.
				if (e.RowIndex >= 0)
				{
					SaveFields();
					if (GlobalCore.MainForm != null)
					{
						GlobalCore.MainForm.SetChangeFlag();
					}
					if (GlobalCore.MainForm != null)
					{
						GlobalCore.MainForm.UpdateChildStatus();
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		private void dgvStatic_SelectionChanged(object sender, EventArgs e)
		{
			if (dgvStatic.SelectedRows.Count == 0)
			{
				btnMoveFieldUp.Enabled = false;
				btnMoveFieldDown.Enabled = false;
				btnDeleteField.Enabled = false;
			}
			else
			{
				// Row 0 can't move up. The grid's last row is the empty new-row line, so with 3
				// items Rows.Count is 4 and Down is enabled only for indexes 0 and 1, matching the
				// guard in btnMoveFieldDown_Click.
				btnMoveFieldUp.Enabled = dgvStatic.SelectedRows[0].Index > 0;
				btnMoveFieldDown.Enabled = dgvStatic.SelectedRows[0].Index < dgvStatic.Rows.Count - 2;
				btnDeleteField.Enabled = true;
			}
		}

		private void dgvStatic_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
		{
			// Runs only after a confirmed key deletion. Unlike the button path, it does not call
			// UpdateChildStatus.
			SaveFields();
			if (GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.SetChangeFlag();
			}
		}

		private void dgvStatic_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			// Any answer other than Yes cancels the key deletion and keeps the row.
			if (XtraMessageBox.Show(Resources.StaticField_AskDelete, Resources.StaticField_AskDeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				e.Cancel = true;
			}
		}

		private void btnDeleteField_Click(object sender, EventArgs e)
		{
			try
			{
				DataGridViewSelectedRowCollection selectedRows = this.dgvStatic.SelectedRows;
				if (selectedRows.Count > 0)
				{
					if (XtraMessageBox.Show(Resources.StaticField_AskDelete, Resources.StaticField_AskDeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// MultiSelect is off, so this removes at most one row.
						for (int i = 0; i < selectedRows.Count; i++)
						{
							this.dgvStatic.Rows.Remove(selectedRows[i]);
						}
					}
					// This save and the change flag run after the prompt whether or not the user
					// answered Yes.
					SaveFields();
					if (GlobalCore.MainForm != null)
					{
						GlobalCore.MainForm.SetChangeFlag();
					}
					if (GlobalCore.MainForm != null)
					{
						GlobalCore.MainForm.UpdateChildStatus();
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		private void btnMoveFieldUp_Click(object sender, EventArgs e)
		{
			try
			{
				if (dgvStatic.SelectedRows.Count != 1)
				{
					return;
				}
				DataGridViewRow selectedRow = dgvStatic.SelectedRows[0];
				int index = selectedRow.Index;
				if (index > 0)
				{
					// Example: index 2 is removed and reinserted at 1. Every row and cell is then
					// deselected, so only the moved row ends up selected.
					dgvStatic.Rows.Remove(selectedRow);
					dgvStatic.Rows.Insert(index - 1, selectedRow);
					foreach (DataGridViewRow row in dgvStatic.Rows)
					{
						row.Selected = false;
						foreach (DataGridViewCell cell in row.Cells)
						{
							cell.Selected = false;
						}
					}
					dgvStatic.Rows[index - 1].Selected = true;
					SaveFields();
					if (GlobalCore.MainForm != null)
					{
						GlobalCore.MainForm.SetChangeFlag();
					}
					if (GlobalCore.MainForm != null)
					{
						GlobalCore.MainForm.UpdateChildStatus();
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		private void btnMoveFieldDown_Click(object sender, EventArgs e)
		{
			try
			{
				if (dgvStatic.SelectedRows.Count != 1)
				{
					return;
				}
				DataGridViewRow selectedRow = dgvStatic.SelectedRows[0];
				int index = selectedRow.Index;
				// Stops at the last item, which sits just above the new-row line: with 3 items
				// Rows.Count is 4, and index 2 returns here.
				if (index >= dgvStatic.Rows.Count - 2)
				{
					return;
				}
				dgvStatic.Rows.Remove(selectedRow);
				// Removal has lowered the count by one. For index 1 with 3 items, Count is now 3,
				// and the row goes back in at 2.
				if (index < dgvStatic.Rows.Count)
				{
					dgvStatic.Rows.Insert(index + 1, selectedRow);
				}
				else
				{
					dgvStatic.Rows.Add(selectedRow);
				}
				foreach (DataGridViewRow row in dgvStatic.Rows)
				{
					row.Selected = false;
					foreach (DataGridViewCell cell in row.Cells)
					{
						cell.Selected = false;
					}
				}
				dgvStatic.Rows[index + 1].Selected = true;
				SaveFields();
				if (GlobalCore.MainForm != null)
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
				if (GlobalCore.MainForm != null)
				{
					GlobalCore.MainForm.UpdateChildStatus();
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		private void SaveFields()
		{
			// If an exception is logged here, the list keeps only the items added before it was
			// thrown.
			try
			{
				if (_Element is ITInputListbox elem)
				{
					// The list is cleared and rebuilt on every call, so its order follows the
					// grid's row order.
					elem.StaticItemList.ClearListItems();
					foreach (DataGridViewRow row in dgvStatic.Rows)
					{
						// Cells are looked up by column Name, so renaming colValue or colText
						// breaks this lookup. A row whose trimmed value is empty is left out,
						// along with its text.
						string data = GlobalHelpers.SafeString(row.Cells["colValue"].Value).Trim();
						if (data.Length > 0)
						{
							string text = GlobalHelpers.SafeString(row.Cells["colText"].Value).Trim();
							StaticListItem item = new StaticListItem(data, text);
							elem.StaticItemList.AddListItem(item);
						}
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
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

		/// <summary>
		/// Builds the layout and wires the grid, button and Load handlers. MultiSelect is off and
		/// both columns are not sortable, so user sorting can't reorder the saved list.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.btnDeleteField = new DevExpress.XtraEditors.SimpleButton();
			this.btnMoveFieldDown = new DevExpress.XtraEditors.SimpleButton();
			this.btnMoveFieldUp = new DevExpress.XtraEditors.SimpleButton();
			this.dgvStatic = new System.Windows.Forms.DataGridView();
			this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colText = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)this.groupControl1).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.dgvStatic).BeginInit();
			base.SuspendLayout();
			this.groupControl1.Controls.Add(this.btnDeleteField);
			this.groupControl1.Controls.Add(this.btnMoveFieldDown);
			this.groupControl1.Controls.Add(this.btnMoveFieldUp);
			this.groupControl1.Controls.Add(this.dgvStatic);
			this.groupControl1.Location = new System.Drawing.Point(3, 3);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(344, 232);
			this.groupControl1.TabIndex = 1;
			this.groupControl1.Text = "Static Data";
			this.btnDeleteField.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom);
			this.btnDeleteField.Image = (global::ValsaRio.Properties.Resources.Delete_16);
			this.btnDeleteField.Location = new System.Drawing.Point(285, 204);
			this.btnDeleteField.Name = "btnDeleteField";
			this.btnDeleteField.Size = new System.Drawing.Size(54, 23);
			this.btnDeleteField.TabIndex = 51;
			this.btnDeleteField.Text = "Del";
			this.btnDeleteField.Click += new System.EventHandler(btnDeleteField_Click);
			this.btnMoveFieldDown.Image = (global::ValsaRio.Properties.Resources.MoveDown_16);
			this.btnMoveFieldDown.Location = new System.Drawing.Point(285, 53);
			this.btnMoveFieldDown.Name = "btnMoveFieldDown";
			this.btnMoveFieldDown.Size = new System.Drawing.Size(54, 23);
			this.btnMoveFieldDown.TabIndex = 50;
			this.btnMoveFieldDown.Text = "Dn";
			this.btnMoveFieldDown.Click += new System.EventHandler(btnMoveFieldDown_Click);
			this.btnMoveFieldUp.Image = (global::ValsaRio.Properties.Resources.MoveUp_16);
			this.btnMoveFieldUp.Location = new System.Drawing.Point(285, 24);
			this.btnMoveFieldUp.Name = "btnMoveFieldUp";
			this.btnMoveFieldUp.Size = new System.Drawing.Size(54, 23);
			this.btnMoveFieldUp.TabIndex = 49;
			this.btnMoveFieldUp.Text = "Up";
			this.btnMoveFieldUp.Click += new System.EventHandler(btnMoveFieldUp_Click);
			this.dgvStatic.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Top);
			this.dgvStatic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvStatic.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[2] { this.colValue, this.colText });
			this.dgvStatic.Location = new System.Drawing.Point(5, 24);
			this.dgvStatic.MultiSelect = false;
			this.dgvStatic.Name = "dgvStatic";
			this.dgvStatic.Size = new System.Drawing.Size(274, 203);
			this.dgvStatic.TabIndex = 48;
			this.dgvStatic.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(dgvStatic_CellValueChanged);
			this.dgvStatic.SelectionChanged += new System.EventHandler(dgvStatic_SelectionChanged);
			this.dgvStatic.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(dgvStatic_UserDeletedRow);
			this.dgvStatic.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(dgvStatic_UserDeletingRow);
			this.colValue.HeaderText = "Value";
			this.colValue.Name = "colValue";
			this.colValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colText.HeaderText = "Text";
			this.colText.Name = "colText";
			this.colText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colText.Width = 110;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.groupControl1);
			base.Name = "ucInputListboxDataStatic";
			base.Size = new System.Drawing.Size(353, 240);
			base.Load += new System.EventHandler(ucInputListboxDataStatic_Load);
			((System.ComponentModel.ISupportInitialize)this.groupControl1).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.dgvStatic).EndInit();
			base.ResumeLayout(false);
		}
	}
}
