/*
 * Lets the user edit a combobox element's fixed list of value/text pairs in a two-column grid.
 * Initialize must store the element before Load copies its StaticItemList into grid rows. Every
 * cell edit, row deletion or move then calls SaveFields, which rebuilds the whole list from the
 * grid in display order, and then marks the main form as changed. The selection handler enables or
 * disables the move and delete buttons.
 */
using System;
using System.Windows.Forms;

using NorsaTec;
using ValsaRio.Properties;
using EvneNex.Elements;

namespace ValsaRio.ucPromptLayout.InputCombobox
{
    public partial class ucInputComboboxDataStatic : ucPromptPropertiesBase
    {
        public ucInputComboboxDataStatic()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the element and parent form that Load, UpdateStatus and SaveFields read later, so
        /// it has to run before the control loads.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            ITInputCombobox cbox = _Element as ITInputCombobox;
            if (cbox != null)
            {
            }
        }
        private void ucInputComboboxDataStatic_Load(object sender, EventArgs e)
        {
            // The flag is held true while the grid is filled from the element and cleared once
            // filling and UpdateStatus are done.
            _bFormLoading = true;

            ITInputCombobox cbox = _Element as ITInputCombobox;

            if (cbox != null)
            {
                // Load the static items
                for (int iLoop = 0; iLoop < cbox.StaticItemList.Count; iLoop++)
                {
                    // Each list item becomes one row: ItemData goes to the Value column and its
                    // first field to the Text column.
                    StaticListItem item = cbox.StaticItemList.GetListItemAt(iLoop);
                    dgvStatic.Rows.Add(new object[] { item.ItemData, item.GetFieldAt(0) });
                }
            }
            UpdateStatus();

            _bFormLoading = false;
        }

        #region Update Status

        /// <summary>
        /// Load calls this after filling the grid. Here it only casts the element and changes
        /// nothing.
        /// </summary>
        public override void UpdateStatus()
        {
            ITInputCombobox cbox = _Element as ITInputCombobox;
            if (cbox != null)
            {
            }
        }

        #endregion


        private void dgvStatic_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A negative row index means a header cell, which holds no item data, so it is
                // skipped.
                if (e.RowIndex >= 0)
                {
                    // Saving on each cell edit keeps the element's list in step with the grid
                    // without a separate save step.
                    SaveFields();
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.UpdateChildStatus();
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
                return ;
            }
            else
            {
                // The grid still shows its empty new-row line, which is why the down limit is
                // Count - 2. With 3 data rows Count is 4, so Down is enabled only for indices 0
                // and 1, and index 2, the last data row, cannot move down.
                btnMoveFieldUp.Enabled = (dgvStatic.SelectedRows[0].Index > 0);
                btnMoveFieldDown.Enabled = (dgvStatic.SelectedRows[0].Index < dgvStatic.Rows.Count - 2);
                btnDeleteField.Enabled = true;
            }
        }
        private void dgvStatic_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Runs only after UserDeletingRow has let the deletion go ahead, so the list is
            // rebuilt without the removed row.
            SaveFields();
            if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
        }
        private void dgvStatic_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(Resources.StaticField_AskDelete, Resources.StaticField_AskDeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Any answer other than Yes cancels the grid's own row deletion.
            if (result != DialogResult.Yes) e.Cancel = true;
        }
        private void btnDeleteField_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewSelectedRowCollection rows = dgvStatic.SelectedRows;
                if (rows.Count > 0)
                {
                    DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(Resources.StaticField_AskDelete, Resources.StaticField_AskDeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // MultiSelect is false, so this removes at most one row in practice.
                        for (int iLoop = 0; iLoop < rows.Count; iLoop++)
                        {
                            dgvStatic.Rows.Remove(rows[iLoop]);
                        }
                    }
                    // This rebuilds the list from the grid as it stands, whether or not the user
                    // confirmed the removal.
                    SaveFields();
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.UpdateChildStatus();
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
                    DataGridViewRow row = dgvStatic.SelectedRows[0];
                    int iIndex = row.Index;
                    // Row 0 cannot move up. For example, a row at index 2 is removed and
                    // reinserted at index 1.
                    if (iIndex > 0)
                    {
                        // Move the row
                        dgvStatic.Rows.Remove(row);
                        dgvStatic.Rows.Insert((iIndex - 1), row);
                        // Clear the grid's selection
                        foreach (DataGridViewRow gridRow in dgvStatic.Rows)
                        {
                            // Both row and cell selection are cleared, so that after the move only
                            // the moved row stays selected.
                            gridRow.Selected = false;
                            foreach (DataGridViewCell cell in gridRow.Cells) cell.Selected = false;
                        }
                        // Put the selection on the row
                        dgvStatic.Rows[iIndex - 1].Selected = true;

                        // Saving after the move makes the list order match the new row order.
                        SaveFields();
                        if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                        if (GlobalCore.MainForm != null) GlobalCore.MainForm.UpdateChildStatus();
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
                    DataGridViewRow row = dgvStatic.SelectedRows[0];
                    int iIndex = row.Index;
                    // The same Count - 2 limit as the button state keeps the last data row from
                    // being swapped below the new-row line.
                    if (iIndex < (dgvStatic.Rows.Count - 2))
                    {
                        // Move the row
                        dgvStatic.Rows.Remove(row);
                        // After removal Count is one lower. With 3 data rows plus the new row,
                        // index 1 sees Count 3 and is reinserted at index 2.
                        if (iIndex < dgvStatic.Rows.Count)
                        {
                            dgvStatic.Rows.Insert((iIndex + 1), row);
                        }
                        else
                        {
                            dgvStatic.Rows.Add(row);
                        }
                        // Clear the grid's selection
                        foreach (DataGridViewRow gridRow in dgvStatic.Rows)
                        {
                            gridRow.Selected = false;
                            foreach (DataGridViewCell cell in gridRow.Cells) cell.Selected = false;
                        }
                        // Put the selection on the row
                        dgvStatic.Rows[iIndex + 1].Selected = true;

                        // Saving after the move makes the list order match the new row order.
                        SaveFields();
                        if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                        if (GlobalCore.MainForm != null) GlobalCore.MainForm.UpdateChildStatus();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        #region Fields and Sources

        /// <summary>
        /// Clears the element's list first and then adds one item per grid row in order, so a
        /// failure partway is logged and leaves the list only partly rebuilt.
        /// </summary>
        private void SaveFields()
        {
            try
            {
                ITInputCombobox cbox = _Element as ITInputCombobox;
                if (cbox != null)
                {
                    // Get the fields from the grid and save them
                    cbox.StaticItemList.ClearListItems();
                    foreach (DataGridViewRow row in dgvStatic.Rows)
                    {
                        string sValue = GlobalHelpers.SafeString(row.Cells["colValue"].Value).Trim();
                        // Rows whose trimmed Value is empty, such as the new-row line, add no
                        // item. A row with a value but empty Text is still kept.
                        if (sValue.Length > 0)
                        {
                            string sText = GlobalHelpers.SafeString(row.Cells["colText"].Value).Trim();
                            StaticListItem item = new StaticListItem(sValue, sText);
                            cbox.StaticItemList.AddListItem(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }
        #endregion

    }
}
