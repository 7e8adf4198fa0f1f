/*
 * Edits the indexes of one validation file in an MDI child form: the left list box shows each
 * index as its field names, and the right list view shows the fields of the selected index. Adding
 * or deleting in either list changes the validation file's index list, or the selected index's
 * field list, together with the on-screen list. A hidden combo box, filled at load with all of the
 * file's field names, is laid over a clicked field row. Committing it writes the chosen name into
 * both the row and the field object, then repaints the index list so its labels follow.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using EvneNex.ValidationFiles;
using ValsaRio.Properties;
using NorsaTec;
using DevExpress.LookAndFeel;

namespace ValsaRio
{
    public partial class frmValidationFileIndex : ProgramDesignerMDIForm
    {
        #region Private Class
        /// <summary>
        /// Wraps an index so the list box can display it; the list box shows whatever ToString
        /// returns.
        /// </summary>
        private class IndexListItem
        {
            public ITValidationFileIndex Index;

            public IndexListItem()
            {
            }

            public IndexListItem(ITValidationFileIndex Idx)
            {
                Index = Idx;
            }

            /// <summary>
            /// Joins field names with "/", so fields A and B give "A/B", and an index with no
            /// fields shows "&lt;Empty&gt;". Index must be set first, because the parameterless
            /// constructor leaves it null.
            /// </summary>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder(128);
                foreach (ITValidationFileField fld in Index.listFields)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append("/");
                    }
                    sb.Append(fld.FieldName.DesignValue);
                }
                if (sb.Length == 0)
                {
                    sb.Append("<Empty>");
                }
                return sb.ToString();
            }
        }
        #endregion
        private ITValidationFile _ValFile;
        /// <summary>
        /// Row currently being edited by the overlay combo box. MouseUp sets it;
        /// SaveIndexFieldChange and the Escape key path read it.
        /// </summary>
        private ListViewItem _lvItem = null;

        #region this
        public frmValidationFileIndex(ITValidationFile ValFile)
        {
            InitializeComponent();
            _ValFile = ValFile;
        }
        #endregion

        /// <summary>
        /// Lets callers find the form already open for a given validation file, using that file's
        /// Equals.
        /// </summary>
        public bool IsMatchingValFile(ITValidationFile ValFile)
        {
            return _ValFile.Equals(ValFile);
        }

        #region Event Handlers
        /// <summary>
        /// The combo items come from every field of the whole file, so any of them can be picked
        /// for any index. Exceptions are logged rather than shown, and the loading flag is cleared
        /// afterwards either way because the catch swallows the error.
        /// </summary>
        private void frmValidationFileIndex_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;
            try
            {
                Text = _ValFile.FileName.DesignValue + " Indexes";
                foreach (ITValidationFileField field in _ValFile.listFields)
                {
                    cbFields.Properties.Items.Add(field.FieldName.DesignValue);
                }

                FillIndexList();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            _bFormLoading = false;
        }

        /// <summary>
        /// While this form is active, the main form is told that no script or report editor is
        /// active.
        /// </summary>
        private void frmValidationFileIndex_Enter(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.SetActiveScriptEditor(null);
            }
            if (GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.SetActiveReportEditor(null);
            }
        }

        /// <summary>
        /// Rebuilds the list box from listIndexes in model order; any earlier selection is lost.
        /// </summary>
        private void FillIndexList()
        {
            try
            {
                lbIndexes.Items.Clear();
                for (int i = 0; i < _ValFile.listIndexes.Count; i++)
                {
                    ITValidationFileIndex idx = _ValFile.listIndexes[i];
                    lbIndexes.Items.Add(new IndexListItem(idx));
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Each row's Tag holds its field object, so later renames and deletes act on the model
        /// rather than the text. The view stays empty when no index is selected.
        /// </summary>
        private void FillFieldList()
        {
            lvcbIndexFields.Items.Clear();
            IndexListItem item = lbIndexes.SelectedItem as IndexListItem;
            if (item != null)
            {
                ITValidationFileIndex idx = item.Index;
                if (idx != null)
                {
                    foreach (ITValidationFileField fld in idx.listFields)
                    {
                        ListViewItem lvItem = new ListViewItem(fld.FieldName.DesignValue);
                        lvItem.Tag = fld;

                        lvcbIndexFields.Items.Add(lvItem);
                    }
                }
            }
        }

        /// <summary>
        /// Appends the new index to both the model and the list box. Selecting it raises
        /// SelectedIndexChanged, which fills the still-empty field view.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                ITValidationFileIndex idx = new ITValidationFileIndex();

                _ValFile.listIndexes.Add(idx);

                int iItemIdx = lbIndexes.Items.Add(new IndexListItem(idx));
                lbIndexes.SelectedIndex = iItemIdx;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// The list box item is removed before the model entry. Removing it changes the selection,
        /// which refills the field view.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                IndexListItem item = lbIndexes.SelectedItem as IndexListItem;
                if (item != null && XtraMessageBox.Show(Resources.ValFileIndexDelete_Confirm, Resources.ValFileIndexDelete_ConfirmTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    lbIndexes.Items.Remove(item);
                    _ValFile.listIndexes.Remove(item.Index);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        private void lbIndexes_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillFieldList();
        }

        /// <summary>
        /// Requires _lvItem to be set. It runs from both SelectedValueChanged and Leave, so one
        /// edit can be saved twice with the same text. The final Refresh makes IndexListItem labels
        /// show the renamed field.
        /// </summary>
        private void SaveIndexFieldChange()
        {
            _lvItem.Text = cbFields.Text;
            ITValidationFileField fld = _lvItem.Tag as ITValidationFileField;
            if (fld != null)
            {
                fld.FieldName.DesignValue = cbFields.Text;
            }
            cbFields.Visible = false;
            lbIndexes.Refresh();
        }

        private void cbFields_SelectedValueChanged(object sender, EventArgs e)
        {
            SaveIndexFieldChange();
        }

        private void cbFields_Leave(object sender, EventArgs e)
        {
            SaveIndexFieldChange();
        }

        /// <summary>
        /// Enter only hides the editor. Escape (27) first copies the row's current text back into
        /// the combo, so any save that follows rewrites the unchanged name.
        /// </summary>
        private void cbFields_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '\r':
                    {
                        cbFields.Visible = false;
                    }
                    break;
                case (char)27:
                    {
                        cbFields.Text = _lvItem.Text;
                        cbFields.Visible = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Places the combo over the first column of the clicked row. With the designer sizes
        /// (column 175, list 201), a row Left of -50 gives width 125 at X 2. A Left of -200 leaves
        /// -25, so no editor opens. A visible row gets width 175 at X 2.
        /// </summary>
        private void lvcbIndexFields_MouseUp(object sender, MouseEventArgs e)
        {
            _lvItem = lvcbIndexFields.GetItemAt(e.X, e.Y);
            if (_lvItem != null)
            {
                Rectangle nBounds;
                nBounds = _lvItem.Bounds;
                // Row's left edge plus column width below zero means the whole first column is
                // scrolled out of view to the left.
                if (nBounds.Left + lvcbIndexFields.Columns[0].Width < 0)
                {
                    //goes all the way left out of visibility
                    return;
                }
                if (nBounds.Left < 0)
                {
                    if (nBounds.Left + lvcbIndexFields.Columns[0].Width > lvcbIndexFields.Width)
                    {
                        //left side of item is out and right side is also out of visibility, but width so the combo box covers everythign
                        nBounds.Width = lvcbIndexFields.Width;
                        nBounds.X = 0;
                    }
                    else
                    {
                        //left side is out and right side has not yet dissapeared
                        nBounds.Width = lvcbIndexFields.Columns[0].Width + nBounds.Left;
                        nBounds.X = 2;
                    }
                }
                else if (lvcbIndexFields.Columns[0].Width > lvcbIndexFields.Width)
                {
                    // When the column is wider than the control, the width is clamped to the
                    // control and X keeps the row's own left.
                    nBounds.Width = lvcbIndexFields.Width;
                }
                else
                {
                    nBounds.Width = lvcbIndexFields.Columns[0].Width;
                    nBounds.X = 2;
                }

                // Converts from list view coordinates to the split panel holding cbFields. With
                // the designer positions, X becomes 2 + 5 + 4 = 11 and Y becomes the row's Y + 24
                // + 32.
                nBounds.Y = nBounds.Y + lvcbIndexFields.Top;
                nBounds.X = nBounds.X + lvcbIndexFields.Left;

                //the panel box might be inside a container.
                nBounds.Y = nBounds.Y + grpFields.Top;
                nBounds.X = nBounds.X + grpFields.Left;
                cbFields.Bounds = nBounds;
                cbFields.Text = _lvItem.Text;
                cbFields.Visible = true;
                cbFields.BringToFront();
                cbFields.Focus();
            }
        }

        /// <summary>
        /// Works only when the file has field names to choose from and an index is selected. It
        /// adds a field named "&lt;Empty&gt;" to both the index and the view, then opens the editor
        /// on it at once.
        /// </summary>
        private void btnAddField_Click(object sender, EventArgs e)
        {
            if (cbFields.Properties.Items.Count > 0)
            {
                IndexListItem item = lbIndexes.SelectedItem as IndexListItem;
                if (item != null)
                {
                    ITValidationFileIndex idx = item.Index;
                    if (idx != null)
                    {
                        string s = "<Empty>";

                        ListViewItem lvItem = new ListViewItem(s);

                        ITValidationFileField valField = new ITValidationFileField();
                        valField.FieldName.DesignValue = s;

                        lvItem.Tag = valField;

                        idx.listFields.Add(valField);

                        lvcbIndexFields.Items.Add(lvItem);
                        // A synthetic click one pixel inside the new row's top-left corner, so
                        // GetItemAt in the MouseUp handler finds that row.
                        MouseEventArgs me = new MouseEventArgs(MouseButtons.Left, 1, lvItem.Bounds.Left + 1, lvItem.Bounds.Top + 1, 0);
                        lvcbIndexFields_MouseUp(lvcbIndexFields, me);
                    }
                }
            }
        }

        /// <summary>
        /// MultiSelect is off, so only the first selected row matters. Its Tag field is removed
        /// from the index, and then the row is removed from the view.
        /// </summary>
        private void btnDelField_Click(object sender, EventArgs e)
        {
            if (lvcbIndexFields.SelectedItems.Count > 0)
            {
                IndexListItem item = lbIndexes.SelectedItem as IndexListItem;
                if (item != null)
                {
                    ITValidationFileIndex idx = item.Index;
                    if (idx != null)
                    {
                        ListViewItem lvItem = lvcbIndexFields.SelectedItems[0];
                        ITValidationFileField fld = lvItem.Tag as ITValidationFileField;

                        idx.listFields.Remove(fld);
                        lvcbIndexFields.Items.Remove(lvItem);
                    }
                }
            }
        }
        #endregion
    }
}
