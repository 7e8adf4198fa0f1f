/*
 * Edits the option items of a radio-button element. A list view shows each item's name, text and
 * value, and each row's Tag holds the item object itself. Selecting a row fills the details box
 * and hands the item to every tab sub-editor. Typing in the details writes back to the item, the
 * list cell and the undo record at once. Add only prepares blank details, and nothing enters the
 * model until Save. `Initialize` must run before `Load`, because `Load` and `UpdateStatus` read
 * `_Element` and `_ParentForm`.
 */
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;
using ValsaRio.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValsaRio.ucPromptLayout.InputRadiobutton
{
    public partial class ucInputRadiobuttonButtons : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Indexes into a row's SubItems. SubItems[0] is the row's own text, so ButtonName is 0.
        /// The order must match the `SubItems.Add` calls in `FillButtonListview` and the designer's
        /// column order.
        /// </summary>
        private enum ButtonColumnIndex : int
        {
            ButtonName = 0,
            ButtonText = 1,
            SelectedValue = 2,
        }

        /// <summary>
        /// The element whose items are edited. Every model access casts it to `ITInputRadiobutton`,
        /// and when the cast fails those steps are skipped.
        /// </summary>
        private ITElement _Element = null;
        /// <summary>
        /// Supplies the current selection (`GetSelectedElement`, `listSelectedElements`) and is
        /// refreshed after selection, delete and save.
        /// </summary>
        protected frmPromptLayout _ParentForm = null;
        /// <summary>
        /// Set during Load and during Cancel's reselection. While it is set,
        /// `lvButtons_SelectedIndexChanged` fills the details but leaves the parent form's
        /// selection list alone.
        /// </summary>
        private bool _bFormLoading = false;
        /// <summary>
        /// True while the details text boxes are filled from the selected item, so the edit
        /// handlers do not treat it as a user edit.
        /// </summary>
        private bool _bDetailsLoading = false;
        /// <summary>
        /// Kept so that each newly selected item can pass it to the six tab sub-editors.
        /// </summary>
        private DevExpress.Utils.ToolTipController _ttc = null;
        public ucInputRadiobuttonButtons()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The same tooltip controller goes to both function buttons now and to the tab sub-editors
        /// on each selection.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;
            fnPromptText.ToolTipController = TTC;
            fnSelectedValue.ToolTipController = TTC;
            _ttc = TTC;
        }

        /// <summary>
        /// Selecting the row whose Tag is the same object as the parent form's selected element
        /// raises `SelectedIndexChanged`, which fills the details. Because `_bFormLoading` is true,
        /// that handler does not overwrite the parent's selection.
        /// </summary>
        private void ucInputRadiobuttonButtons_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;
            try
            {
                ClearDetails();
                this.tabDetails.Visible = false;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            // Sits outside the first try, so the list is still built if clearing the details
            // throws.
            UpdateStatus();
            try
            {
                ITInputRadiobutton rb = _Element as ITInputRadiobutton;
                if (rb != null)
                {
                    ITInputRadiobuttonItem ibItem = _ParentForm.GetSelectedElement() as ITInputRadiobuttonItem;
                    if (ibItem != null)
                    {
                        foreach (ListViewItem lviItem in lvButtons.Items)
                        {
                            if (lviItem.Tag == ibItem)
                            {
                                lviItem.Selected = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            _bFormLoading = false;
        }

        /// <summary>
        /// Chooses the tab pages by style. The PushButton style shows the three pushbutton pages,
        /// and any other style shows only the radio appearance page. It then rebuilds the list,
        /// sets the function-button icons from the selected item's properties and asks each
        /// sub-editor to refresh. Exceptions are logged, not rethrown.
        /// </summary>
        public void UpdateStatus()
        {
            try
            {
                ITInputRadiobutton radiobutton = _Element as ITInputRadiobutton;
                if (radiobutton != null)
                {
                    if (radiobutton.RadiobuttonStyle.DesignValue == ITInputRadiobutton.RadiobuttonStyles.PushButton)
                    {
                        xtraTabPageRadioAppearance.PageVisible = false;
                        xtraTabPagePushbuttonAppearance.PageVisible = true;
                        xtraTabPagePushbuttonButton.PageVisible = true;
                        xtraTabPagePushbuttonColors.PageVisible = true;
                    }
                    else
                    {
                        xtraTabPageRadioAppearance.PageVisible = true;
                        xtraTabPagePushbuttonAppearance.PageVisible = false;
                        xtraTabPagePushbuttonButton.PageVisible = false;
                        xtraTabPagePushbuttonColors.PageVisible = false;
                    }
                }
                FillButtonListview();
                if (lvButtons.SelectedItems.Count > 0)
                {
                    ITInputRadiobuttonItem ib = lvButtons.SelectedItems[0].Tag as ITInputRadiobuttonItem;
                    if (ib != null)
                    {
                        fnPromptText.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ib.PromptText);
                        fnSelectedValue.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ib.SelectedValue);
                    }
                }

                ucInputRadiobuttonCheckboxAppearance.UpdateStatus();
                ucInputRadioButtonPushbutton.UpdateStatus();
                ucInputRadiobuttonPushbuttonAppearance.UpdateStatus();
                ucInputRadiobuttonPushbuttonColors.UpdateStatus();


                // Delete stays enabled only while a row is selected. The other editing controls
                // follow `bViewOnly` alone.
                bool bViewOnly = false;
                tbPromptText.Enabled = !bViewOnly;
                tbSelectedValue.Enabled = !bViewOnly;
                btnAdd.Enabled = !bViewOnly;
                btnDelete.Enabled = (!bViewOnly) && ((lvButtons.SelectedIndices.Count > 0));
                btnChangeButtonName.Enabled = !bViewOnly;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Rebuilds the rows from `listButtons` in list order. It keeps the selection by object
        /// reference: it remembers the selected item, clears the rows, and reselects the row
        /// holding that same item. If the item is no longer in the list, no row ends up selected.
        /// </summary>
        private void FillButtonListview()
        {
            try
            {
                // `MultiSelect` is false, so at most one row matches.
                ITInputRadiobuttonItem selectedRadioButton = null;
                foreach (ListViewItem lvi in lvButtons.Items)
                {
                    if (lvi.Selected)
                    {
                        selectedRadioButton = lvi.Tag as ITInputRadiobuttonItem;
                    }
                }

                lvButtons.Items.Clear();
                ITInputRadiobutton radiobutton = _Element as ITInputRadiobutton;
                if (radiobutton != null)
                {
                    foreach (ITInputRadiobuttonItem ibItem in radiobutton.listButtons)
                    {
                        // Cells show each property's DesignValue. For example, an item named
                        // "Option1" with text "Yes" and value "1" becomes a row reading Option1 |
                        // Yes | 1.
                        ListViewItem lvi = new ListViewItem(ibItem.ElementName.DesignValue);
                        lvi.SubItems.Add(ibItem.PromptText.DesignValue);
                        lvi.SubItems.Add(ibItem.SelectedValue.DesignValue);
                        lvi.Tag = ibItem;
                        if (ibItem == selectedRadioButton)
                        {
                            lvi.Selected = true;
                        }
                        lvButtons.Items.Add(lvi);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Setting the texts to "" raises the EditValueChanged handlers. They write nothing,
        /// because this runs only when no row is selected.
        /// </summary>
        private void ClearDetails()
        {
            grpButtonDetails.Enabled = false;
            tbElementName.Text = "";
            tbPromptText.Text = "";
            tbSelectedValue.Text = "";
            btnSave.Visible = false;
            btnCancel.Visible = false;

        }

        /// <summary>
        /// Enters add mode. Deselecting every row fires `SelectedIndexChanged`, whose empty branch
        /// hides the tabs and disables the details. The group is then re-enabled with blank fields
        /// and a name from `CreateNewElementName("Option")`. The rename and function buttons are
        /// hidden because no item object exists yet to act on.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in lvButtons.Items)
            {
                lvi.Selected = false;
            }
            grpButtonDetails.Enabled = true;
            tbPromptText.Text = "";
            tbSelectedValue.Text = "";

            ITInputRadiobutton ibg = _Element as ITInputRadiobutton;
            if (ibg != null)
            {
                tbElementName.Text = ibg.listButtons.CreateNewElementName("Option");
            }

            btnChangeButtonName.Visible = false;
            fnPromptText.Visible = false;
            fnSelectedValue.Visible = false;

            btnSave.Visible = true;
            btnCancel.Visible = true;
            tbPromptText.Focus();
        }

        /// <summary>
        /// After a Yes answer, the item is removed in this order: from the list view, from the
        /// element's `listButtons`, from the string table under the key `BuildTextPropertyName(ib,
        /// "")`, and from the parent form's selection. Then the parent's display is refreshed and
        /// the change flag is set.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvButtons.SelectedItems.Count > 0)
            {
                ListViewItem lvi = lvButtons.SelectedItems[0];
                ITInputRadiobuttonItem ib = lvi.Tag as ITInputRadiobuttonItem;
                if (ib != null)
                {
                    DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show(Resources.RadioButtonDelete, Resources.RadioButtonDeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        lvButtons.Items.Remove(lvi);

                        ITInputRadiobutton rig = _Element as ITInputRadiobutton;
                        if (rig != null)
                        {
                            rig.listButtons.RemoveElement(ib);

                            //remove StringTable entries for deleting radiobutton
                            string sKey = rig.BuildTextPropertyName(ib, "");
                            rig.Parent.Program.stringTable.RemoveStringTableEntry(sKey);
                        }

                        _ParentForm.listSelectedElements.Remove(ib);
                        _ParentForm.RefreshDisplay();

                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.SetChangeFlag();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With a row selected, this shows the tabs and copies the row's cells into the details
        /// box. It binds both function buttons and sets their icons from the item's properties, and
        /// initializes every tab sub-editor with the item. Hiding Save and Cancel ends any add
        /// mode. With no row selected, the tabs are hidden and the details are cleared.
        /// </summary>
        private void lvButtons_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lvButtons.SelectedItems.Count > 0)
                {
                    tabDetails.Visible = true;
                    ListViewItem lvi = lvButtons.SelectedItems[0];
                    grpButtonDetails.Enabled = true;
                    // Must be set before the three Text assignments. Otherwise each assignment
                    // would record an undo step, rewrite the item and set the change flag, as if
                    // the user had typed.
                    _bDetailsLoading = true;
                    tbElementName.Text = lvi.Text;
                    tbPromptText.Text = lvi.SubItems[(int)ButtonColumnIndex.ButtonText].Text;
                    tbSelectedValue.Text = lvi.SubItems[(int)ButtonColumnIndex.SelectedValue].Text;
                    _bDetailsLoading = false;

                    ITInputRadiobuttonItem ib = lvi.Tag as ITInputRadiobuttonItem;
                    if (ib != null)
                    {
                        fnPromptText.SetProperty(ib.PromptText);
                        fnSelectedValue.SetProperty(ib.SelectedValue);

                        fnPromptText.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ib.PromptText);
                        fnSelectedValue.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ib.SelectedValue);

                        ucElementPosition.Initialize(ib, _ParentForm, _ttc);
                        ucElementFont.Initialize(ib, _ParentForm, _ttc);
                        ucInputRadiobuttonCheckboxAppearance.Initialize(ib, _ParentForm, _ttc);
                        ucInputRadioButtonPushbutton.Initialize(ib, _ParentForm, _ttc);
                        ucInputRadiobuttonPushbuttonAppearance.Initialize(ib, _ParentForm, _ttc);
                        ucInputRadiobuttonPushbuttonColors.Initialize(ib, _ParentForm, _ttc);
                    }

                    btnSave.Visible = false;
                    btnCancel.Visible = false;

                    if (GlobalCore.MainForm != null)
                    {
                        // When not loading, the parent's selection list is replaced with just this
                        // item and the display refreshed, so the layout shows the chosen item.
                        btnDelete.Enabled = true;

                        if (!_bFormLoading)
                        {
                            _ParentForm.listSelectedElements.Clear();
                            _ParentForm.listSelectedElements.Add(ib);
                            _ParentForm.RefreshDisplay();
                        }
                    }
                }
                else
                {
                    tabDetails.Visible = false;
                    ClearDetails();
                    btnDelete.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Commits add mode, but only when no existing item already has the typed name. The new
        /// item is created under the element's parent, given the multiprompt's layout names, filled
        /// from the three text boxes, appended, and linked back to the radio-button. After that the
        /// string table is repopulated, the list and parent form are refreshed, and the main form
        /// selects the new item.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // These buttons are shown again before the duplicate check, so they are visible
                // even when the save is refused.
                btnChangeButtonName.Visible = true;
                fnPromptText.Visible = true;
                fnSelectedValue.Visible = true;

                ITInputRadiobutton rig = _Element as ITInputRadiobutton;
                if (rig != null)
                {
                    if (rig.listButtons.GetElementByName(tbElementName.Text) == null)
                    {
                        ITInputRadiobuttonItem ibItem = new ITInputRadiobuttonItem(ITElement.ElementTypes.RadioButtonItem, _Element.Parent);
                        if (ibItem != null)
                        {
                            // If the parent is not an `ITMultiPrompt`, the next line throws before
                            // `AppendElement`. The exception is logged and no item is added.
                            ITMultiPrompt multiprompt = _Element.Parent as ITMultiPrompt;
                            ibItem.UpdateLayouts(multiprompt.listPromptLayouts.GetLayoutNames());
                            ibItem.ElementName.DesignValue = tbElementName.Text;
                            ibItem.PromptText.DesignValue = tbPromptText.Text;
                            ibItem.SelectedValue.DesignValue = tbSelectedValue.Text;
                            rig.listButtons.AppendElement(ibItem);

                            // update radiobutton on this radiobutton item
                            ibItem.SetRadioButton(rig);

                            ((ITInputRadiobutton)_Element).PopulateStringTable();

                            FillButtonListview();

                            if (GlobalCore.MainForm != null)
                            {
                                GlobalCore.MainForm.SetChangeFlag();
                            }

                            _ParentForm.UpdateStatus();

                            if (GlobalCore.MainForm != null)
                            {
                                GlobalCore.MainForm.SelectElement(ibItem);
                            }
                        }
                    }
                    else
                    {
                        // On a duplicate name, the typed details stay in place so the user can
                        // change the name and save again.
                        DevExpress.XtraEditors.XtraMessageBox.Show(Resources.RadioButtonDuplicate, Resources.RadioButtonDuplicateTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Leaves add mode. With items present, it selects the first row while `_bFormLoading` is
        /// set, so the details reload without changing the parent's selection. With an empty list,
        /// it calls the selection handler directly to take its no-selection branch, which clears
        /// the details.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                btnChangeButtonName.Visible = true;
                fnPromptText.Visible = true;
                fnSelectedValue.Visible = true;

                if (lvButtons.Items.Count > 0)
                {
                    _bFormLoading = true;
                    lvButtons.Items[0].Selected = true;
                    _bFormLoading = false;
                }
                else
                {
                    lvButtons_SelectedIndexChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// The dialog works on the item itself. On OK, the name box reads the new name back from
        /// the item.
        /// </summary>
        private void btnChangeButtonName_Click(object sender, EventArgs e)
        {
            if (lvButtons.SelectedItems.Count > 0)
            {
                ITInputRadiobuttonItem ibItem = lvButtons.SelectedItems[0].Tag as ITInputRadiobuttonItem;
                if (ibItem != null)
                {
                    frmRenameElement dlg = new frmRenameElement(ibItem);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        tbElementName.Text = ibItem.ElementName.DesignValue;
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.SetChangeFlag();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every change to the text. It does nothing while details are loading or in add
        /// mode, where no row is selected. The undo record reads the old DesignValue before the
        /// assignment below overwrites it. The string table entry for the current language is then
        /// set under the key from `BuildTextPropertyName(ibItem, "")`.
        /// </summary>
        private void tbPromptText_EditValueChanged(object sender, EventArgs e)
        {
            if (!_bDetailsLoading && lvButtons.SelectedItems.Count > 0)
            {
                ListViewItem lvi = lvButtons.SelectedItems[0];
                ITInputRadiobuttonItem ibItem = lvi.Tag as ITInputRadiobuttonItem;
                if (ibItem != null)
                {
                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.RecordUndoProperty(ibItem.PromptText, ibItem.PromptText.DesignValue, tbPromptText.Text);
                    }

                    ibItem.PromptText.DesignValue = tbPromptText.Text;
                    lvi.SubItems[(int)ButtonColumnIndex.ButtonText].Text = tbPromptText.Text;

                    ITInputRadiobutton rig = _Element as ITInputRadiobutton;
                    if (rig != null)
                    {
                        rig.Parent.Program.stringTable.SetStringTableEntry(GlobalCore.CurrentLanguage, rig.BuildTextPropertyName(ibItem, ""), tbPromptText.Text);
                    }

                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.SetChangeFlag();
                    }
                }
            }
        }

        /// <summary>
        /// Opens a script editor on the selected item's PromptText property rather than on the text
        /// box contents.
        /// </summary>
        private void fnPromptText_Click(object sender, EventArgs e)
        {
            if (lvButtons.SelectedItems.Count > 0)
            {
                ITInputRadiobuttonItem ibItem = lvButtons.SelectedItems[0].Tag as ITInputRadiobuttonItem;
                if (ibItem != null)
                {
                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.AddScriptEditorForm(ibItem.PromptText, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same steps as the prompt text handler: skip while loading, record undo
        /// before overwriting, update the item and its cell. No string table entry is written for
        /// the value.
        /// </summary>
        private void tbSelectedValue_EditValueChanged(object sender, EventArgs e)
        {
            if (!_bDetailsLoading && lvButtons.SelectedItems.Count > 0)
            {
                ListViewItem lvi = lvButtons.SelectedItems[0];
                ITInputRadiobuttonItem ibItem = lvi.Tag as ITInputRadiobuttonItem;
                if (ibItem != null)
                {
                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.RecordUndoProperty(ibItem.SelectedValue, ibItem.SelectedValue.DesignValue, tbSelectedValue.Text);
                    }

                    ibItem.SelectedValue.DesignValue = tbSelectedValue.Text;
                    lvi.SubItems[(int)ButtonColumnIndex.SelectedValue].Text = tbSelectedValue.Text;

                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.SetChangeFlag();
                    }
                }
            }
        }

        /// <summary>
        /// Opens a script editor on the selected item's SelectedValue property.
        /// </summary>
        private void fnSelectedValue_Click(object sender, EventArgs e)
        {
            if (lvButtons.SelectedItems.Count > 0)
            {
                ITInputRadiobuttonItem ibItem = lvButtons.SelectedItems[0].Tag as ITInputRadiobuttonItem;
                if (ibItem != null)
                {
                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.AddScriptEditorForm(ibItem.SelectedValue, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                    }
                }
            }
        }

        /// <summary>
        /// With `OwnerDraw` on, rows are painted cell by cell in `lvButtons_DrawSubItem`, so
        /// nothing is painted here.
        /// </summary>
        private void lvButtons_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
        }

        /// <summary>
        /// Each cell, including the first column, is painted white, or light steel blue when its
        /// row is selected, then drawn with the default text. The brush is disposed after each
        /// fill.
        /// </summary>
        private void lvButtons_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            Color lineBack = Color.White;
            if (e.Item.Selected)
            {
                lineBack = Color.LightSteelBlue;
            }

            using (Brush brush = new SolidBrush(lineBack))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            e.DrawText();
        }

        /// <summary>
        /// Headers keep the system's default look.
        /// </summary>
        private void lvButtons_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }
    }
}
