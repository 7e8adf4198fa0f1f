/*
 * Edits the collected-data settings of an ITInputListview: the saved field that supplies its
 * items, fill-in-reverse and unique-only, plus script buttons for the item field, override display
 * field and unique flag. Initialize binds the element and ties each script button to its property.
 * Load and UpdateStatus refill the field list from the program's save-field list and copy
 * DesignValues into the editors. _bFormLoading is held true during these writes so the change
 * handlers skip them. Otherwise each handler records an undo step, writes the element and sets the
 * change flag.
 */
using System.Windows.Forms;

using EvneNex;
using EvneNex.Elements;
using System;
using NorsaTec;

namespace ValsaRio.ucPromptLayout.InputListview {
    public partial class ucInputListviewDataCollected : ucPromptPropertiesBase {
        #region Initialization
        public ucInputListviewDataCollected() {
            InitializeComponent();
        }
        /// <summary>
        /// Must run before Load, which reads _Element; the tooltip controller is only handed to the
        /// three script buttons.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC) {
            _Element = Element;
            _ParentForm = ParentForm;

            fnItemDataField.ToolTipController = TTC;
            fnOverrideDisplay.ToolTipController = TTC;
            fnUnique.ToolTipController = TTC;

            ITInputListview M = _Element as ITInputListview;
            // For any other element type the script buttons stay unbound.
            if (M != null) {
                fnItemDataField.SetProperty(M.ItemDataField);
                fnOverrideDisplay.SetProperty(M.OverrideDisplayField);
                fnUnique.SetProperty(M.UniqueDataOnly);
            }
        }
        private void ucInputListviewDataCollected_Load(object sender, EventArgs e) {
            // The flag covers the whole UpdateStatus call, so programmatic changes from Load never
            // reach the handlers.
            _bFormLoading = true;
            ITInputListview M = _Element as ITInputListview;
            UpdateStatus();
            _bFormLoading = false;
        }

        public override void UpdateStatus() {
            ITInputListview M = _Element as ITInputListview;
            // FillFieldList always ends by setting _bFormLoading false, so the prior value is
            // saved and restored at the end. From Load (true) it stays true until Load clears it;
            // from the parent (false) it returns to false.
            Boolean bWasLoading = _bFormLoading;
            if (M != null) {
                // The list is filled before the stored field name is assigned, so it holds the
                // current field names when that value is shown.
                FillFieldList();
                _bFormLoading = true;
                
                cbItemDataField.EditValue = M.ItemDataField.DesignValue;
                chkFillReverse.Checked = M.FillReverse.DesignValue;
                chkUnique.Checked = M.UniqueDataOnly.DesignValue;

                // Each script button gets its image from GlobalCore, based on the property it is
                // bound to.
                fnItemDataField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(M.ItemDataField);
                fnOverrideDisplay.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(M.OverrideDisplayField);
                fnUnique.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(M.UniqueDataOnly);
                _bFormLoading = bWasLoading;
            }

            Boolean bLockedForEditing = false;

            cbItemDataField.Enabled = (!bLockedForEditing);
            chkUnique.Enabled = (!bLockedForEditing);
            chkFillReverse.Enabled = (!bLockedForEditing);
        }

        /// <summary>
        /// Clears and re-adds every name from ClientGetSaveFieldList with the flag set, so the
        /// changes this causes in the combo are not recorded as edits. If an error occurs, it is
        /// logged and the list may hold only part of the names.
        /// </summary>
        private void FillFieldList() {
            _bFormLoading = true;
            try {
                // For other element types the combo keeps whatever items it had before.
                if (_Element is ITInputListview) {
                    cbItemDataField.Properties.Items.Clear();

                    foreach (string sItem in GlobalCore.Program.ClientGetSaveFieldList()) {
                        cbItemDataField.Properties.Items.Add(sItem);

                    }
                }

            } catch (Exception M) {
                NorsaTec.ErrorLogging.LogException(M);
            }
            _bFormLoading = false;
        }
        #endregion

        #region Form Elements
        private void cbItemDataField_SelectedIndexChanged(object sender, EventArgs e) {
            // Programmatic writes during loading or refresh are ignored here.
            if (_bFormLoading) return;
            try {
                ITInputListview M = _Element as ITInputListview;
                if (M != null) {
                    // SafeString is applied both to the undo entry and to the stored value, so
                    // undo records exactly what was written, and is called before the write so it
                    // captures the old value.
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(M.ItemDataField, M.ItemDataField.DesignValue, GlobalHelpers.SafeString(cbItemDataField.EditValue));
                    M.ItemDataField.DesignValue = GlobalHelpers.SafeString(cbItemDataField.EditValue);
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                }
            } catch (Exception M) {
                NorsaTec.ErrorLogging.LogException(M);
            }
        }        

        /// <summary>
        /// Opens a script editor for the item field; nothing happens without a main form.
        /// </summary>
        private void fnItemDataField_Click(object sender, EventArgs e) {
            ITInputListview M = _Element as ITInputListview;
            if (M != null && GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(M.ItemDataField, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void chkUnique_CheckedChanged(object sender, EventArgs e) {
            if (_bFormLoading) return;
            try {
                ITInputListview M = _Element as ITInputListview;
                if (M != null) {
                    // As with the field, undo is recorded before the checkbox state replaces the
                    // old DesignValue.
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(M.UniqueDataOnly, M.UniqueDataOnly.DesignValue, chkUnique.Checked);
                    M.UniqueDataOnly.DesignValue = chkUnique.Checked;
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                }
            } catch (Exception M) {
                NorsaTec.ErrorLogging.LogException(M);
            }
        }

        private void fnUnique_Click(object sender, EventArgs e) {
            ITInputListview M = _Element as ITInputListview;
            if (M != null && GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(M.UniqueDataOnly, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void chkFillReverse_CheckedChanged(object sender, EventArgs e) {
            if (_bFormLoading) return;
            try {
                ITInputListview M = _Element as ITInputListview;
                if (M != null) {
                    // Same order: undo with the old value first, then the write, then the change
                    // flag.
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(M.FillReverse, M.FillReverse.DesignValue, chkFillReverse.Checked);
                    M.FillReverse.DesignValue = chkFillReverse.Checked;
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                }
            } catch (Exception M) {
                NorsaTec.ErrorLogging.LogException(M);
            }
        }

        /// <summary>
        /// The override display field has only this script button and no direct editor.
        /// </summary>
        private void fnOverrideDisplay_Click(object sender, EventArgs e) {
            ITInputListview M = _Element as ITInputListview;
            if (M != null && GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(M.OverrideDisplayField, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }
        #endregion
    }
}
