/*
 * Edits the popup menu of an input-button element: a grid of menu items, two size spinners, four
 * color pickers and a font sub-editor, each backed by a property on the element's Menu. Initialize
 * must run before the control loads, because the Load handler reads the element and fills every
 * editor from its design values while a loading flag mutes the change handlers. Each grid row
 * carries its PopupMenuItem in its Tag, and that link is how edits, deletions, new rows and
 * drag-reordering reach the model. Editor changes record an undo step, write the design value,
 * raise the main form's change flag and ask the parent form to refresh. Function buttons open a
 * script editor for the matching property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using EvneNex;
using EvneNex.Elements;
using NorsaTec;
using System.Drawing;
using Veldevik.Syntax;
using System.Drawing.Drawing2D;
using DevExpress.XtraDialogs;
using DevExpress.XtraEditors;
using Veldevik.Editor;
using DevExpress.Utils;

namespace ValsaRio.ucPromptLayout.InputButton
{
    public partial class ucInputButtonMenu : DevExpress.XtraEditors.XtraUserControl
    {
        #region Private Declarations

        /// <summary>
        /// Element being edited; every handler casts it to ITInputButton and does nothing when the
        /// cast fails, so a non-button element leaves the grid empty and the editors inert.
        /// </summary>
        private ITElement _Element;
        protected ValsaRio.frmPromptLayout _ParentForm;

        /// <summary>
        /// True only while the Load handler fills the editors, so the EditValueChanged handlers
        /// skip writing the values they were just given back into the model.
        /// </summary>
        private bool _bFormLoading;

        /// <summary>
        /// Area around the mouse-down point that the pointer must leave before a row drag starts;
        /// Rectangle.Empty means no drag is armed.
        /// </summary>
        private System.Drawing.Rectangle dragBoxFromMouseDown;
        /// <summary>
        /// Grid row under the last mouse-down; it is both the row dragged and the row removed on
        /// drop.
        /// </summary>
        private int rowIndexFromMouseDown;
        private int rowIndexOfItemUnderMouseToDrop;
        #endregion

        public ucInputButtonMenu()
        {
            InitializeComponent();
        }

        #region Public Functions

        /// <summary>
        /// Hands the same tooltip controller to all six function buttons and binds each button to
        /// its menu property, then passes the menu's Layout to the font sub-editor.
        /// </summary>
        public void Initialize(ITElement Element, ValsaRio.frmPromptLayout ParentForm, ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;
            fnBackgroundColor.ToolTipController = TTC;
            fnItemHeight.ToolTipController = TTC;
            fnMenuWidth.ToolTipController = TTC;
            fnSelectedBackgroundColor.ToolTipController = TTC;
            fnTextColor.ToolTipController = TTC;
            fnTextSelectedColor.ToolTipController = TTC;

            ITInputButton Elem = _Element as ITInputButton;
            if (Elem != null)
            {
                fnBackgroundColor.SetProperty(Elem.Menu.BackgroundColor);
                fnItemHeight.SetProperty(Elem.Menu.MenuItemHeight);
                fnMenuWidth.SetProperty(Elem.Menu.MenuWidth);
                fnSelectedBackgroundColor.SetProperty(Elem.Menu.SelectedBackgroundColor);
                fnTextColor.SetProperty(Elem.Menu.TextColor);
                fnTextSelectedColor.SetProperty(Elem.Menu.SelectedTextColor);
            }
            ucElementFont.Initialize(_Element, _ParentForm, TTC, Elem.Menu.Layout);
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Sets the flag first so that assigning spinner values, colors and grid cells below does
        /// not record undo steps or mark the document changed.
        /// </summary>
        private void ucInputButtonMenu_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;
            #region Load Values

            ITInputButton Elem = _Element as ITInputButton;
            if (Elem != null)
            {
                // The automatic color of each picker is the property's default value rather than
                // its design value.
                colorBackgroundColor.Properties.AutomaticColor = Elem.Menu.BackgroundColor.DefaultValue;
                colorSelectedBackgroundColor.Properties.AutomaticColor = Elem.Menu.SelectedBackgroundColor.DefaultValue;
                colorTextColor.Properties.AutomaticColor = Elem.Menu.TextColor.DefaultValue;
                colorTextSelectedColor.Properties.AutomaticColor = Elem.Menu.SelectedTextColor.DefaultValue;

                // One grid row per menu item, in menu order, so grid order and menu order start
                // out matching.
                foreach (ITInputButton.PopupMenuItem pmi in Elem.Menu)
                {
                    int iRow = dgvFields.Rows.Add(new object[]
                                                  {
                                                      pmi.MenuText.DesignValue});

                    DataGridViewRow r = dgvFields.Rows[iRow];
                    if (r != null)
                    {
                        r.Cells[(int) (ColumnEnums.Visible)].Value = pmi.MenuVisible.DesignValue;
                        // Tagging the row with its item is what later lets the cell, delete,
                        // validate and drop handlers find the model object for a row.
                        r.Tag = pmi;
                    }
                }

                spinItemHeight.Value = Elem.Menu.MenuItemHeight.DesignValue;
                spinMenuWidth.Value = Elem.Menu.MenuWidth.DesignValue;
                colorBackgroundColor.EditValue = Elem.Menu.BackgroundColor.DesignValue;
                colorSelectedBackgroundColor.EditValue = Elem.Menu.SelectedBackgroundColor.DesignValue;
                colorTextColor.EditValue = Elem.Menu.TextColor.DesignValue;
                colorTextSelectedColor.EditValue = Elem.Menu.SelectedTextColor.DesignValue;
            }

            colorBackgroundColor.RemoveColorByName("Web", "Transparent");
            colorSelectedBackgroundColor.RemoveColorByName("Web", "Transparent");
            colorTextColor.RemoveColorByName("Web", "Transparent");
            colorTextSelectedColor.RemoveColorByName("Web", "Transparent");

            #endregion
            // Runs before the flag is cleared, so the script icons and function-button images
            // match the loaded element as soon as the control is shown.
            UpdateStatus();
            _bFormLoading = false;
        }

        /// <summary>
        /// Public refresh of derived display state: font layout, custom color palettes, script
        /// icons in the grid and images on the function buttons.
        /// </summary>
        public void UpdateStatus()
        {
            ucElementFont.SelectedLayoutChanged();
            // Each picker reloads the shared custom colors, so a custom color saved by one picker
            // becomes available in the other three.
            colorBackgroundColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorSelectedBackgroundColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorTextColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorTextSelectedColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

            ITInputButton Elem = _Element as ITInputButton;
            if (Elem != null)
            {
                // Rows without a Tag, such as the new-row placeholder or an item not yet
                // committed, are skipped.
                foreach (DataGridViewRow r in dgvFields.Rows)
                {
                    ITInputButton.PopupMenuItem pmi = r.Tag as ITInputButton.PopupMenuItem;
                    if (pmi != null)
                    {
                        DataGridViewImageFnCell pmvc = r.Cells[(int) ColumnEnums.VisibleScript] as DataGridViewImageFnCell;
                        if (pmvc != null)
                        {
                            // The checked image marks a menu item whose visibility is driven by a
                            // script; otherwise the plain function image is shown.
                            if (pmi.MenuVisible.HasScript())
                            {
                                pmvc.LoadImagesChecked();
                            }
                            else
                            {
                                pmvc.LoadImages();
                            }
                        }

                        pmvc = r.Cells[(int) (ColumnEnums.ItemClickedScript)] as DataGridViewImageFnCell;
                        if (pmvc != null)
                        {
                            if (pmi.MenuScript.HasScript())
                            {
                                pmvc.LoadImagesChecked();
                            }
                            else
                            {
                                pmvc.LoadImages();
                            }
                        }
                    }
                }

                // GetFunctionButtonImageIndex picks an index into ilFunction, whose two images are
                // the plain and the checked function icon.
                fnBackgroundColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Elem.Menu.BackgroundColor);
                fnItemHeight.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Elem.Menu.MenuItemHeight);
                fnMenuWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Elem.Menu.MenuWidth);
                fnSelectedBackgroundColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Elem.Menu.SelectedBackgroundColor);
                fnTextColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Elem.Menu.TextColor);
                fnTextSelectedColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Elem.Menu.SelectedTextColor);
            }

            bool bUsingExternalMenu = false;
            dgvFields.Enabled = !bUsingExternalMenu;
            spinItemHeight.Enabled = !bUsingExternalMenu;
            spinMenuWidth.Enabled = !bUsingExternalMenu;
            colorBackgroundColor.Enabled = !bUsingExternalMenu;
            colorSelectedBackgroundColor.Enabled = !bUsingExternalMenu;
            colorTextColor.Enabled = !bUsingExternalMenu;
            colorTextSelectedColor.Enabled = !bUsingExternalMenu;
        }


        /// <summary>
        /// Copies text and visibility edits into the row's menu item; rows without a Tag are
        /// ignored here and get their item in RowValidating. The script columns are handled in
        /// CellClick instead.
        /// </summary>
        private void dgvFields_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    DataGridViewRow r = dgvFields.Rows[e.RowIndex];
                    if (r != null)
                    {
                        ITInputButton.PopupMenuItem pmi = r.Tag as ITInputButton.PopupMenuItem;
                        if (pmi != null)
                        {
                            if (e.ColumnIndex == (int) (ColumnEnums.ItemText))
                            {
                                // SafeString turns the cell value into the design text, so a
                                // cleared cell is written through that conversion rather than
                                // passed on raw.
                                pmi.MenuText.DesignValue = r.Cells[(int) (ColumnEnums.ItemText)].Value.SafeString();
                            }
                            else if (e.ColumnIndex == (int) (ColumnEnums.Visible))
                            {
                                pmi.MenuVisible.DesignValue = GlobalHelpers.SafeBool(r.Cells[(int) (ColumnEnums.Visible)].Value);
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

        /// <summary>
        /// Fires after the grid has already removed the row, so only the model item is removed
        /// here; the Tag still identifies it.
        /// </summary>
        private void dgvFields_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            ITInputButton Elem = _Element as ITInputButton;
            if (Elem != null)
            {
                ITInputButton.PopupMenuItem pmi = e.Row.Tag as ITInputButton.PopupMenuItem;
                if (pmi != null)
                {
                    Elem.Menu.Remove(pmi);
                }
            }
        }

        /// <summary>
        /// Runs before the deletion; answering anything but Yes cancels it, leaving both the grid
        /// row and the menu item in place.
        /// </summary>
        private void dgvFields_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (XtraMessageBox.Show(
                    ValsaRio.Properties.Resources.ButtonMenuDeleteItemConfirm,
                    ValsaRio.Properties.Resources.ButtonMenuDeleteItemConfirm_Title, 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        private void dgvFields_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            
        }

        /// <summary>
        /// A newly started row shows its Visible box checked.
        /// </summary>
        private void dgvFields_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            e.Row.Cells[(int)(ColumnEnums.Visible)].Value = true;
        }

        /// <summary>
        /// Commits a new row to the model: a row with no Tag but some item text gets a fresh
        /// PopupMenuItem appended to the end of the menu. A row left with no text stays untagged
        /// and is ignored by the other handlers.
        /// </summary>
        private void dgvFields_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < dgvFields.Rows.Count)
                {
                    DataGridViewRow r = dgvFields.Rows[e.RowIndex];
                    if (r != null && r.Tag == null && r.Cells[(int) (ColumnEnums.ItemText)].Value != null)
                    {
                        ITInputButton Elem = _Element as ITInputButton;
                        if (Elem != null)
                        {
                            ITInputButton.PopupMenuItem pmi = new ITInputButton.PopupMenuItem(Elem);
                            Elem.Menu.Add(pmi);
                            // Tagging before writing the text means a later validation of the same
                            // row sees a Tag and does not add a second item.
                            r.Tag = pmi;
                            pmi.MenuText.DesignValue = r.Cells[(int) (ColumnEnums.ItemText)].Value.SafeString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// A click on either script column of a committed row opens the script editor for that
        /// item's visibility or click script.
        /// </summary>
        private void dgvFields_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < dgvFields.Rows.Count)
                {
                    DataGridViewRow r = dgvFields.Rows[e.RowIndex];
                    if (r != null)
                    {
                        ITInputButton.PopupMenuItem pmi = r.Tag as ITInputButton.PopupMenuItem;
                        if (pmi != null)
                        {
                            if (e.ColumnIndex == (int) (ColumnEnums.VisibleScript))
                            {
                                if (GlobalCore.MainForm != null)
                                {
                                    GlobalCore.MainForm.AddScriptEditorForm(pmi.MenuVisible, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                                }

                            }
                            else if (e.ColumnIndex == (int) (ColumnEnums.ItemClickedScript))
                            {
                                if (GlobalCore.MainForm != null)
                                {
                                    GlobalCore.MainForm.AddScriptEditorForm(pmi.MenuScript, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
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

        /// <summary>
        /// Starts dragging the pressed row once the left button is held and the pointer has left
        /// the drag box; the row object itself is the drag payload.
        /// </summary>
        private void dgvFields_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left && dragBoxFromMouseDown != Rectangle.Empty &&
                    !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    dgvFields.DoDragDrop(dgvFields.Rows[rowIndexFromMouseDown], DragDropEffects.Move);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Arms a drag only when the press lands on a row. The box is centered on the press point
        /// with the system drag size; for a 4 by 4 drag size and a press at (100, 50) it spans x 98
        /// to 101 and y 48 to 51.
        /// </summary>
        private void dgvFields_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                rowIndexFromMouseDown = dgvFields.HitTest(e.X, e.Y).RowIndex;
                if (rowIndexFromMouseDown != -1)
                {
                    Size dragSize = SystemInformation.DragSize;
                    dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
                }
                else
                {
                    // A press outside any row disarms dragging, so MouseMove never reads a stale
                    // row index.
                    dragBoxFromMouseDown = Rectangle.Empty;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Every drag over the grid is accepted as a move, which the drop handler requires.
        /// </summary>
        private void dgvFields_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Moves the dragged row to the drop position, then rebuilds the menu so its order follows
        /// the grid.
        /// </summary>
        private void dgvFields_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // The event coordinates are screen coordinates; HitTest needs client coordinates.
                Point clientPoint = dgvFields.PointToClient(new Point(e.X, e.Y));
                rowIndexOfItemUnderMouseToDrop = dgvFields.HitTest(clientPoint.X, clientPoint.Y).RowIndex;
                // HitTest returns -1 off the rows, and the last index is excluded as well, which
                // in this grid is the new-row placeholder, so drops there are ignored.
                if (e.Effect == DragDropEffects.Move && rowIndexOfItemUnderMouseToDrop >= 0 && rowIndexOfItemUnderMouseToDrop < dgvFields.Rows.Count - 1)
                {
                    DataGridViewRow rowToMove = e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow;
                    // The row is removed before it is reinserted at the target index, so the
                    // target index counts rows after the removal.
                    dgvFields.Rows.RemoveAt(rowIndexFromMouseDown);
                    dgvFields.Rows.Insert(rowIndexOfItemUnderMouseToDrop, rowToMove);

                    ITInputButton Elem = _Element as ITInputButton;
                    if (Elem != null)
                    {
                        // Clearing and re-adding from the grid keeps exactly the tagged rows, in
                        // their new order; untagged rows do not enter the menu.
                        Elem.Menu.Clear();
                        foreach (DataGridViewRow r in dgvFields.Rows)
                        {
                            ITInputButton.PopupMenuItem pmi = r.Tag as ITInputButton.PopupMenuItem;
                            if (pmi != null)
                            {
                                Elem.Menu.Add(pmi);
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

        /// <summary>
        /// The spinner is a whole number from 0 to 999, so the cast from decimal keeps the value
        /// unchanged.
        /// </summary>
        private void spinItemHeight_EditValueChanged(object sender, EventArgs e)
        {
            if (!_bFormLoading)
            {
                ITInputButton Elem1 = _Element as ITInputButton;
                if (Elem1 != null)
                {
                    // The old design value is read for the undo record before the next line
                    // replaces it; swapping these two steps would record the new value as the old
                    // one.
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.RecordUndoProperty(Elem1.Menu.MenuItemHeight, Elem1.Menu.MenuItemHeight.DesignValue, (int)spinItemHeight.Value);
                    Elem1.Menu.MenuItemHeight.DesignValue = (int)spinItemHeight.Value;
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                    // The parent form refreshes after the model changes, so anything it redraws
                    // reflects the new item height.
                    _ParentForm.UpdateStatus();
                }
            }
        }

        /// <summary>
        /// Opens the script editor for the item height property; the function button's image
        /// updates on a later UpdateStatus.
        /// </summary>
        private void fnItemHeight_Click(object sender, EventArgs e)
        {
            ITInputButton Elem1 = _Element as ITInputButton;
            if (Elem1 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Elem1.Menu.MenuItemHeight, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same sequence as the item height spinner: undo record, design value, change flag, parent
        /// refresh.
        /// </summary>
        private void spinMenuWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (!_bFormLoading)
            {
                ITInputButton Elem1 = _Element as ITInputButton;
                if (Elem1 != null)
                {
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.RecordUndoProperty(Elem1.Menu.MenuWidth, Elem1.Menu.MenuWidth.DesignValue, (int)spinMenuWidth.Value);
                    Elem1.Menu.MenuWidth.DesignValue = (int)spinMenuWidth.Value;
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                    _ParentForm.UpdateStatus();
                }
            }
        }

        /// <summary>
        /// Opens the script editor for the menu width property.
        /// </summary>
        private void fnMenuWidth_Click(object sender, EventArgs e)
        {
            ITInputButton Elem1 = _Element as ITInputButton;
            if (Elem1 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Elem1.Menu.MenuWidth, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// An early return replaces the nested check used by the spinners but gives the same effect
        /// during loading.
        /// </summary>
        private void colorBackgroundColor_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputButton Elem = _Element as ITInputButton;
            if (Elem != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Elem.Menu.BackgroundColor, Elem.Menu.BackgroundColor.DesignValue, colorBackgroundColor.Color);
                Elem.Menu.BackgroundColor.DesignValue = colorBackgroundColor.Color;
                // Saving the palette after each change keeps a color added in this picker for the
                // next LoadCustomColors call.
                GlobalHelpers.SaveCustomColors(colorBackgroundColor.Properties.CustomColors);
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for the menu background color.
        /// </summary>
        private void fnBackgroundColor_Click(object sender, EventArgs e)
        {
            ITInputButton Elem1 = _Element as ITInputButton;
            if (Elem1 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Elem1.Menu.BackgroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same undo, write, save-palette and refresh sequence as the background color, applied to
        /// the selected-item background.
        /// </summary>
        private void colorSelectedBackgroundColor_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputButton Elem = _Element as ITInputButton;
            if (Elem != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Elem.Menu.SelectedBackgroundColor, Elem.Menu.SelectedBackgroundColor.DesignValue, colorSelectedBackgroundColor.Color);
                Elem.Menu.SelectedBackgroundColor.DesignValue = colorSelectedBackgroundColor.Color;
                GlobalHelpers.SaveCustomColors(colorSelectedBackgroundColor.Properties.CustomColors);
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for the selected-item background color.
        /// </summary>
        private void fnSelectedBackgroundColor_Click(object sender, EventArgs e)
        {
            ITInputButton Elem1 = _Element as ITInputButton;
            if (Elem1 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Elem1.Menu.SelectedBackgroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same sequence, applied to the menu text color.
        /// </summary>
        private void colorTextColor_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputButton Elem = _Element as ITInputButton;
            if (Elem != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Elem.Menu.TextColor, Elem.Menu.TextColor.DesignValue, colorTextColor.Color);
                Elem.Menu.TextColor.DesignValue = colorTextColor.Color;
                GlobalHelpers.SaveCustomColors(colorTextColor.Properties.CustomColors);
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for the menu text color.
        /// </summary>
        private void fnTextColor_Click(object sender, EventArgs e)
        {
            ITInputButton Elem1 = _Element as ITInputButton;
            if (Elem1 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Elem1.Menu.TextColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same sequence, applied to the text color of the selected item.
        /// </summary>
        private void colorTextSelectedColor_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputButton Elem = _Element as ITInputButton;
            if (Elem != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Elem.Menu.SelectedTextColor, Elem.Menu.SelectedTextColor.DesignValue, colorTextSelectedColor.Color);
                Elem.Menu.SelectedTextColor.DesignValue = colorTextSelectedColor.Color;
                GlobalHelpers.SaveCustomColors(colorTextSelectedColor.Properties.CustomColors);
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for the selected-item text color.
        /// </summary>
        private void fnTextSelectedColor_Click(object sender, EventArgs e)
        {
            ITInputButton Elem1 = _Element as ITInputButton;
            if (Elem1 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Elem1.Menu.SelectedTextColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        #endregion
    }
}
