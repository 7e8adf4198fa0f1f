/*
 * Edits the static items of an `ITInputListview` element in two grids. `dgvFields` holds one field
 * name per row. `dgvStatic` has an "Item Data" column followed by one column per field, and each
 * of its rows is one list item. `Initialize` must store the element before `Load` fills both grids
 * from `StaticItemList`. After that, every cell edit, move or delete rebuilds the element's field
 * list or item list from the grid contents, and then flags the change on the main form when there
 * is one.
 */
using NorsaTec;
using EvneNex.Elements;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ValsaRio.Properties;

namespace ValsaRio.ucPromptLayout.InputListview
{
    public partial class ucInputListviewDataStatic : ucPromptPropertiesBase
    {
        public ucInputListviewDataStatic() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the element that `Load`, `SaveListItems` and `SaveFields` cast to
        /// `ITInputListview`, so it must be called before the control loads; if the element is not
        /// an `ITInputListview`, those methods do nothing.
        /// </summary>
        public void Initialize(EvneNex.Elements.ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            ITInputListview _thisE = _Element as ITInputListview;
        }

        private void ucInputListviewDataStatic_Load(object sender, EventArgs e)
        {
            // `_bFormLoading` stays true only while the grids are being filled, and is reset at
            // the end of this method.
            _bFormLoading = true;

            ITInputListview _thisE = _Element as ITInputListview;

            if (_thisE != null)
            {
                // Removes the Value/Text columns set up in the designer, so the columns are
                // rebuilt to match the element's current fields.
                dgvStatic.Columns.Clear();
                dgvStatic.Columns.Add("colItemData", "Item Data");
                // Field i becomes both row i of `dgvFields` and column i + 1 of `dgvStatic`,
                // because column 0 is Item Data; `SaveFields` relies on this offset.
                for (int i = 0; i < _thisE.StaticItemList.FieldCount; i++)
                {
                    string f = _thisE.StaticItemList.GetFieldAt(i);
                    dgvFields.Rows.Add(new object[] { f }); 
                    dgvStatic.Columns.Add("col" + i.ToString(), f);
                }

                // Sorting is turned off because `SaveListItems` stores items in on-screen row
                // order, so a sorted view would reorder the saved list.
                foreach (DataGridViewColumn col in dgvStatic.Columns)
                {
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                for (int i = 0; i < _thisE.StaticItemList.Count; i++)
                {
                    // One slot per field plus one for Item Data; with 2 fields the row is
                    // `[ItemData, field0, field1]`.
                    object[] rowVals = new object[_thisE.StaticItemList.FieldCount + 1];

                    StaticListItem li = _thisE.StaticItemList.GetListItemAt(i);

                    rowVals[0] = li.ItemData;
                    for (int j = 0; j < _thisE.StaticItemList.FieldCount; j++)
                    {
                        rowVals[j+1] = li.GetFieldAt(j);
                    }

                    dgvStatic.Rows.Add(rowVals);
                }
            }

            UpdateStatus();

            _bFormLoading = false;
        }

        /// <summary>
        /// `Load` calls this after filling the grids; the body only casts the element and changes
        /// nothing.
        /// </summary>
        public override void UpdateStatus()
        {
            ITInputListview _thisE = _Element as ITInputListview;
        }

        private void dgvStatic_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A negative row index is a header cell, which holds no item data, so only real
                // rows trigger a save.
                if (e.RowIndex >= 0)
                {
                    // The whole item list is rewritten from the grid, not just the edited cell.
                    SaveListItems();

                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.UpdateChildStatus();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        private void dgvStatic_SelectionChanged(object sender, EventArgs e)
        {
            // With no selected row, none of the move or delete buttons can act.
            if (dgvStatic.SelectedRows.Count == 0)
            {
                btnMoveFieldUp.Enabled = false;
                btnMoveFieldDown.Enabled = false;
                btnDeleteField.Enabled = false;
            }
            else
            {
                btnMoveFieldUp.Enabled = dgvStatic.SelectedRows[0].Index > 0;
                // `Rows.Count` includes the grid's trailing new-row line. With 4 items `Count` is
                // 5, so Down is enabled for indices 0 to 2 only, and the last item cannot move
                // below the new row.
                btnMoveFieldDown.Enabled = dgvStatic.SelectedRows[0].Index < dgvStatic.Rows.Count - 2;
                btnDeleteField.Enabled = true;
            }
        }

        private void dgvStatic_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // The grid has already dropped the row at this point, so rebuilding the list removes
            // the item from the element.
            SaveListItems();

            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.SetChangeFlag();
        }

        private void dgvStatic_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Answering anything but Yes cancels the removal, so the row stays in the grid.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(Resources.StaticField_AskDelete, Resources.StaticField_AskDeleteTitle,
        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        private void btnDeleteField_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewSelectedRowCollection rows = dgvStatic.SelectedRows;

                if (rows.Count > 0)
                {
                    // The same confirmation text is used as for a keyboard delete.
                    if (DevExpress.XtraEditors.XtraMessageBox.Show(Resources.StaticField_AskDelete, Resources.StaticField_AskDeleteTitle,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // `MultiSelect` is false on this grid, so this loop normally removes one
                        // row.
                        for (int i = 0; i < rows.Count; i++)
                        {
                            dgvStatic.Rows.Remove(rows[i]);
                        }
                    }
                    // This runs whether or not the user confirmed; after a No, it rewrites the
                    // list from the unchanged grid.
                    SaveListItems();

                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.UpdateChildStatus();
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
                if (dgvStatic.SelectedRows.Count == 1)
                {
                    DataGridViewRow r = dgvStatic.SelectedRows[0];
                    // The index is captured before removal, because `Remove` detaches the row and
                    // resets its index.
                    int iPos = r.Index;

                    if (iPos > 0)
                    {
                        dgvStatic.Rows.Remove(r);
                        // The same row object is put back one place higher, so its cell values
                        // move with it.
                        dgvStatic.Rows.Insert(iPos - 1, r);

                        // Every row and cell is deselected first so that only the moved row ends
                        // up selected. Setting `Selected` raises `SelectionChanged`, which
                        // re-evaluates which buttons are enabled for the new position.
                        foreach (DataGridViewRow r2 in dgvStatic.Rows)
                        {
                            r2.Selected = false;
                            foreach (DataGridViewCell dgvc in r2.Cells)
                            {
                                dgvc.Selected = false;
                            }
                        }
                        dgvStatic.Rows[iPos - 1].Selected = true;

                        SaveListItems();

                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.SetChangeFlag();
                        if (GlobalCore.MainForm != null)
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
                if (dgvStatic.SelectedRows.Count == 1)
                {
                    DataGridViewRow r = dgvStatic.SelectedRows[0];
                    int iPos = r.Index;

                    if (iPos < dgvStatic.Rows.Count - 2)
                    {
                        dgvStatic.Rows.Remove(r);
                        // After `Remove` the count is one less. For example, with 5 rows and
                        // `iPos` 2 there are 4 rows left, so the row is inserted at 3.
                        if (iPos < dgvStatic.Rows.Count)
                        {
                            dgvStatic.Rows.Insert(iPos + 1, r);
                        }
                        else
                        {
                            dgvStatic.Rows.Add(r);
                        }

                        foreach (DataGridViewRow r2 in dgvStatic.Rows)
                        {
                            r2.Selected = false;
                            foreach (DataGridViewCell dgvc in r2.Cells)
                            {
                                dgvc.Selected = false;
                            }
                        }
                        // `iPos` + 1 is the row's new index after the move.
                        dgvStatic.Rows[iPos + 1].Selected = true;

                        SaveListItems();

                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.SetChangeFlag();
                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.UpdateChildStatus();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        private void SaveListItems()
        {
            try
            {
                ITInputListview _thisE = _Element as ITInputListview;

                if (_thisE != null)
                {
                    // The list is cleared and refilled in grid order; this is what makes moves and
                    // deletes take effect on the element.
                    _thisE.StaticItemList.ClearListItems();
                    foreach (DataGridViewRow r in dgvStatic.Rows)
                    {
                        StaticListItem li = new StaticListItem();
                        bool bEmpty = true;
                        // A row counts as empty only if every cell is null or whitespace. Such
                        // rows, including the new-row line, are never saved.
                        foreach (DataGridViewCell c in r.Cells)
                        {
                            if (GlobalHelpers.SafeString(c.Value).Trim().Length > 0)
                            {
                                bEmpty = false;
                                break;
                            }
                        }

                        if (!bEmpty)
                        {
                            // Cell 0 is the item data. Cells 1 onward are added as fields in
                            // column order, so field j of the item lines up with field name j.
                            li.ItemData = GlobalHelpers.SafeString(r.Cells[0].Value);
                            for (int i = 1; i < r.Cells.Count; i++)
                            {
                                DataGridViewCell c = r.Cells[i];
                                li.AddField(GlobalHelpers.SafeString(c.Value));
                            }

                            _thisE.StaticItemList.AddListItem(li);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        private void dgvFields_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header changes are ignored here, as in `dgvStatic_CellValueChanged`.
                if (e.RowIndex >= 0)
                {
                    SaveFields();

                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.UpdateChildStatus();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        private void dgvFields_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void dgvFields_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Field names are saved first, then the items are rebuilt from `dgvStatic`, whose
            // matching column was already removed in `dgvFields_UserDeletingRow`.
            SaveFields();
            SaveListItems();

            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.SetChangeFlag();
        }

        /// <summary>
        /// The data column is removed before the field row goes. For example, with fields A, B, C,
        /// deleting row 1 (B) removes `dgvStatic` column 2. The remaining columns Item Data, A, C
        /// then line up with rows 0 and 1 when `SaveFields` runs.
        /// </summary>
        private void dgvFields_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show(Resources.StaticField_AskDelete, Resources.StaticField_AskDeleteTitle,
        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                e.Cancel = true;
            }
            else
            {
                // This guard skips rows that have no data column, such as a field name that was
                // blank and so never got one.
                if (dgvStatic.Columns.Count > e.Row.Index + 1)
                {
                    dgvStatic.Columns.RemoveAt(e.Row.Index + 1);
                }
            }
        }

        /// <summary>
        /// Rewrites the field names on the element and keeps the data grid's headers in step. Blank
        /// names are stored only when their column already exists, and the column follows row position i.
        /// </summary>
        private void SaveFields()
        {
            try
            {
                ITInputListview _thisE = _Element as ITInputListview;

                if (_thisE != null)
                {
                    // The field list is rebuilt from scratch in row order, so reordering or
                    // deleting rows in `dgvFields` changes field positions.
                    _thisE.StaticItemList.ClearFields();
                    for (int i = 0; i < dgvFields.Rows.Count; i++)
                    {
                        DataGridViewRow r = dgvFields.Rows[i];
                        string f = GlobalHelpers.SafeString(r.Cells["colField"].Value).Trim();
                        // Example: with `dgvStatic` columns Item Data and Name, and `dgvFields`
                        // rows "Name" and a blank new row, row 0 renames column 1 and row 1 is
                        // skipped. Typing "Code" into row 1 instead adds a third column.
                        if (f.Length > 0 || i + 1 < dgvStatic.Columns.Count)
                        {
                            _thisE.StaticItemList.AddField(f);
                            if (i + 1 < dgvStatic.Columns.Count)
                            {
                                dgvStatic.Columns[i + 1].HeaderText = f;
                            }
                            else
                            {
                                // The new column is named from the current column count; with 2
                                // existing columns it becomes "col2" at index 2.
                                int iColIndex = dgvStatic.Columns.Add("col" + dgvStatic.Columns.Count.ToString(), f);
                                if (iColIndex >= 0)
                                {
                                    // New columns get the same no-sort setting as those created in
                                    // `Load`, so row order stays the saved order.
                                    dgvStatic.Columns[iColIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }
    }
}
