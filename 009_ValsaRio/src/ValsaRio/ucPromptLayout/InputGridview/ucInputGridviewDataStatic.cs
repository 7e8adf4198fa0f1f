/*
 * Edits a grid element's static item list through two linked grids. dgvFields holds one field name
 * per row, and dgvStatic shows one row per item: an Item Data column, then one column per field,
 * so field row j matches dgvStatic column j+1. Initialize stores the element, and the Load handler
 * then fills both grids from StaticItemList. After each edit, move or deletion, SaveFields and
 * SaveListItems clear the list and rebuild it from the grids, so grid order becomes stored order.
 * The main form, if present, is then told through SetChangeFlag and UpdateChildStatus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex.Elements;

namespace ValsaRio.ucPromptLayout.InputGridview
{
    public partial class ucInputGridviewDataStatic : ucPromptPropertiesBase
    {
        #region Constructors

        public ucInputGridviewDataStatic()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Must run before the control's Load event, because the Load handler and both save methods
        /// read the stored element. If the element is not an ITInputGridview, they skip their list
        /// work.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {

            _Element = Element;
            _ParentForm = ParentForm;
            var element = _Element as ITInputGridview;
        }

        #endregion Public Methods

        #region Events

        /// <summary>
        /// Builds both grids from the element's StaticItemList.
        /// </summary>
        private void ucInputGridviewDataStatic_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;

            var element = _Element as ITInputGridview;
            if (element != null)
            {
                // Drops the designer's Value and Text columns so the columns can be rebuilt to
                // match the stored fields. For fields "Name" and "Price" the result is Item Data,
                // col0 (Name) and col1 (Price).
                dgvStatic.Columns.Clear();
                dgvStatic.Columns.Add("colItemData", "Item Data");
                for (int i = 0; i < element.StaticItemList.FieldCount; i++)
                {
                    string strField = element.StaticItemList.GetFieldAt(i);
                    dgvFields.Rows.Add(new object[] {strField});
                    dgvStatic.Columns.Add("col" + i, strField);
                }
                foreach (DataGridViewColumn col in dgvStatic.Columns)
                {
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // Each item becomes one row: ItemData goes in column 0 and field j goes in column
                // j+1. With two fields, values has length 3.
                for (int i = 0; i < element.StaticItemList.Count; i++)
                {
                    Object[] values = new Object[element.StaticItemList.FieldCount + 1];
                    StaticListItem item = element.StaticItemList.GetListItemAt(i);
                    values[0] = item.ItemData;
                    for (int j = 0; j < element.StaticItemList.FieldCount; j++)
                    {
                        values[j + 1] = item.GetFieldAt(j);
                    }
                    dgvStatic.Rows.Add(values);
                }
            }

            UpdateStatus();
            _bFormLoading = false;
        }

        public override void UpdateStatus()
        {
            var element = _Element as ITInputGridview;
        }

        /// <summary>
        /// RowIndex is -1 for header cells, so only data-cell edits trigger a save and
        /// notification. Exceptions are logged and swallowed so they never escape the event
        /// handler.
        /// </summary>
        private void dgvStatic_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    SaveListItems();
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.UpdateChildStatus();
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Uses SelectedRows, so the buttons turn on only when whole rows are selected.
        /// </summary>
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
                btnMoveFieldUp.Enabled = dgvStatic.SelectedRows[0].Index > 0;
                // Rows.Count includes the trailing new-row placeholder, so the last data row
                // cannot move down. Example: 3 data rows plus the placeholder give Count 4, and Dn
                // is enabled only for indexes 0 and 1.
                btnMoveFieldDown.Enabled = dgvStatic.SelectedRows[0].Index < dgvStatic.Rows.Count - 2;
                btnDeleteField.Enabled = true;
            }
        }

        private void dgvStatic_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            SaveListItems();
            if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
        }

        /// <summary>
        /// Cancelling keeps the row, so the deleted handler and its save do not run.
        /// </summary>
        private void dgvStatic_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (XtraMessageBox.Show(Properties.Resources.StaticField_AskDelete, Properties.Resources.StaticField_AskDeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Removes the selected rows after confirmation. The save and change notification run
        /// whatever the answer was.
        /// </summary>
        private void btnDeleteField_Click(object sender, EventArgs e)
        {
            try
            {
                var selItems = dgvStatic.SelectedRows;
                if (selItems.Count > 0)
                {
                    if (XtraMessageBox.Show(Properties.Resources.StaticField_AskDelete, Properties.Resources.StaticField_AskDeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        for (int i = 0; i < selItems.Count; i++)
                        {
                            dgvStatic.Rows.Remove(selItems[i]);
                        }
                    }
                    SaveListItems();
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.UpdateChildStatus();
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Acts only on a single selected row above index 0. It moves that row one place up and
        /// keeps it selected.
        /// </summary>
        private void btnMoveFieldUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvStatic.SelectedRows.Count == 1)
                {
                    var movingItem = dgvStatic.SelectedRows[0];
                    var movingIndex = movingItem.Index;
                    if (movingIndex > 0)
                    {
                        // Reinserts the same row object one index higher. Example: a row at index
                        // 2 ends at index 1.
                        dgvStatic.Rows.Remove(movingItem);
                        dgvStatic.Rows.Insert(movingIndex - 1, movingItem);

                        // Clears every row and cell selection so only the moved row stays selected
                        // after the reinsert.
                        foreach (DataGridViewRow row in dgvStatic.Rows)
                        {
                            row.Selected = false;
                            foreach (DataGridViewCell cell in row.Cells)
                            {
                                cell.Selected = false;
                            }
                        }
                        dgvStatic.Rows[movingIndex - 1].Selected = true;

                        // Saving rebuilds the list in the new grid order, which is how the move
                        // reaches the element.
                        SaveListItems();
                        if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                        if (GlobalCore.MainForm != null) GlobalCore.MainForm.UpdateChildStatus();
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        private void btnMoveFieldDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvStatic.SelectedRows.Count == 1)
                {
                    var movingItem = dgvStatic.SelectedRows[0];
                    var movingIndex = movingItem.Index;
                    // Same bound as the Dn button: the last data row and the new-row placeholder
                    // stay put.
                    if (movingIndex < dgvStatic.Rows.Count - 2)
                    {
                        dgvStatic.Rows.Remove(movingItem);
                        // After Remove the count drops by one. Example: 4 data rows plus the
                        // placeholder give Count 5; moving index 2 leaves Count 4, then the row is
                        // inserted at 3, ahead of the placeholder.
                        if (movingIndex < dgvStatic.Rows.Count)
                        {
                            dgvStatic.Rows.Insert(movingIndex + 1, movingItem);
                        }
                        else
                        {
                            dgvStatic.Rows.Add(movingItem);
                        }
                        foreach (DataGridViewRow row in dgvStatic.Rows)
                        {
                            row.Selected = false;
                            foreach (DataGridViewCell cell in row.Cells)
                            {
                                cell.Selected = false;
                            }
                        }
                        dgvStatic.Rows[movingIndex + 1].Selected = true;

                        SaveListItems();
                        if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                        if (GlobalCore.MainForm != null) GlobalCore.MainForm.UpdateChildStatus();
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Rebuilds the element's item list from dgvStatic in row order. Column 0 becomes ItemData
        /// and columns 1 onward become the fields in column order.
        /// </summary>
        private void SaveListItems()
        {
            try
            {
                var element = _Element as ITInputGridview;
                if (element != null)
                {
                    element.StaticItemList.ClearListItems();

                    foreach (DataGridViewRow row in dgvStatic.Rows)
                    {
                        StaticListItem item = new StaticListItem();

                        // A row is skipped only when every cell trims to empty, which keeps the
                        // placeholder row and all-blank rows out of the list. Example: ("  ", "")
                        // is skipped, while ("", "A") is kept with an empty ItemData.
                        bool isBlank = true;
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            if (GlobalHelpers.SafeString(cell.Value).Trim().Length > 0)
                            {
                                isBlank = false;
                                break;
                            }
                        }

                        if (!isBlank)
                        {
                            // Stored values are not trimmed; trimming is used only for the blank
                            // test above.
                            item.ItemData = GlobalHelpers.SafeString(row.Cells[0].Value);
                            for (int i = 1; i < row.Cells.Count; i++)
                            {
                                DataGridViewCell cell = row.Cells[i];
                                item.AddField(GlobalHelpers.SafeString(cell.Value));
                            }
                            element.StaticItemList.AddListItem(item);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Field renames and additions go through SaveFields, which also updates the dgvStatic
        /// headers or adds columns.
        /// </summary>
        private void dgvFields_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    SaveFields();
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.UpdateChildStatus();
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        private void dgvFields_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// SaveFields must run first so the field list matches the remaining rows. SaveListItems
        /// then rebuilds items from dgvStatic, whose matching column was already removed while the
        /// row was being deleted.
        /// </summary>
        private void dgvFields_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            SaveFields();
            SaveListItems();
            if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
        }

        private void dgvFields_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (XtraMessageBox.Show(Properties.Resources.StaticField_AskDelete, Properties.Resources.StaticField_AskDeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
            // Runs before the row leaves the grid, while e.Row.Index still points at the field.
            // Example: deleting field row 1 removes dgvStatic column 2; the offset of one skips
            // the Item Data column.
            if (dgvStatic.Columns.Count > e.Row.Index + 1) dgvStatic.Columns.RemoveAt(e.Row.Index + 1);
        }

        /// <summary>
        /// Rebuilds the field list from dgvFields and keeps dgvStatic's field columns in step,
        /// renaming existing headers or adding columns; it never removes columns.
        /// </summary>
        private void SaveFields()
        {
            try
            {
                var element = _Element as ITInputGridview;
                if (element != null)
                {
                    element.StaticItemList.ClearFields();
                    for (int i = 0; i < dgvFields.Rows.Count; i++)
                    {
                        string fieldName = GlobalHelpers.SafeString(dgvFields.Rows[i].Cells["colField"].Value).Trim();
                        // An existing row with a blank name still counts, so later fields keep
                        // their column positions. The new-row placeholder counts only once it has
                        // text.
                        if (fieldName.Length > 0 || !dgvFields.Rows[i].IsNewRow)
                        {
                            element.StaticItemList.AddField(fieldName);
                            // Field at row i owns column i+1. Example: with columns Item Data,
                            // col0 and col1 (count 3), a name typed at row 2 finds no column 3, so
                            // one is added.
                            if (i + 1 < dgvStatic.Columns.Count)
                            {
                                dgvStatic.Columns[i + 1].HeaderText = fieldName;
                            }
                            else
                            {
                                // The new column's name comes from the current column count. Like
                                // the loaded columns, it is made non-sortable so sorting cannot
                                // reorder rows away from the stored item order.
                                int newColID = dgvStatic.Columns.Add("col" + dgvStatic.Columns.Count, fieldName);
                                if (newColID >= 0)
                                {
                                    dgvStatic.Columns[newColID].SortMode = DataGridViewColumnSortMode.NotSortable;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        #endregion Events
    }
}
