/*
 * Edits the collected-data settings of an input grid element: the field that supplies item data, a
 * unique-only flag and a fill-in-reverse flag, plus script buttons for those and for an
 * override-display property that has no direct editor here. The host calls Initialize to bind the
 * element and wire each script button to its property, then UpdateStatus copies stored design
 * values into the controls. Each control handler records an undo entry, writes the new design
 * value and marks the document changed, while _bFormLoading suppresses these handlers whenever the
 * code itself is setting control values.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;

namespace ValsaRio.ucPromptLayout.InputGridview
{
    public partial class ucInputGridviewDataCollected : ucPromptPropertiesBase
    {
        public ucInputGridviewDataCollected()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The tooltip controller is given to the three script buttons rather than stored;
        /// SetProperty ties each button to the property its script editor will open.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            fnItemDataField.ToolTipController = TTC;
            fnOverrideDisplay.ToolTipController = TTC;
            fnUnique.ToolTipController = TTC;

            ITInputGridview ValidationGrid = _Element as ITInputGridview;
            if (ValidationGrid != null)
            {
                fnItemDataField.SetProperty(ValidationGrid.ItemDataField);
                fnOverrideDisplay.SetProperty(ValidationGrid.OverrideDisplayField);
                fnUnique.SetProperty(ValidationGrid.UniqueDataOnly);
            }
        }

        private void ucInputGridviewDataCollected_Load(object sender, EventArgs e)
        {
            // Raised so the combo and check boxes set by UpdateStatus do not write back to the
            // element or record undo entries during loading.
            _bFormLoading = true;

            ITInputGridview ValidationGrid = _Element as ITInputGridview;
            UpdateStatus();

            _bFormLoading = false;
        }

        public override void UpdateStatus()
        {
            // Saved because FillFieldList ends by clearing _bFormLoading. From Load the flag goes
            // true, FillFieldList drops it to false, the next step sets it true, and the restore
            // leaves it true until Load clears it itself.
            bool bWasLoading = _bFormLoading;
            ITInputGridview ValidationGrid = _Element as ITInputGridview;
            if (ValidationGrid != null)
            {
                FillFieldList();
                _bFormLoading = true;
                cbItemDataField.EditValue = ValidationGrid.ItemDataField.DesignValue;

                chkFillReverse.Checked = ValidationGrid.FillReverse.DesignValue;
                chkUnique.Checked = ValidationGrid.UniqueDataOnly.DesignValue;
                _bFormLoading = bWasLoading;

                // Each script button's image is chosen by GlobalCore from its property, so it is
                // recomputed on every status update.
                fnItemDataField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ValidationGrid.ItemDataField);
                fnOverrideDisplay.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ValidationGrid.OverrideDisplayField);
                fnUnique.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ValidationGrid.UniqueDataOnly);
            }

            bool bLocked = false;

            cbItemDataField.Enabled = !(bLocked);
            chkUnique.Enabled = !(bLocked);
            chkFillReverse.Enabled = !(bLocked);
        }

        private void FillFieldList()
        {
            // Clearing and adding items can raise SelectedIndexChanged; the flag makes that
            // handler return without recording an edit.
            _bFormLoading = true;
            try
            {
                ITInputGridview ValidationGrid = _Element as ITInputGridview;
                if (ValidationGrid != null)
                {
                    // Cleared first because UpdateStatus refills the list on every call, so
                    // repeated calls do not duplicate entries.
                    cbItemDataField.Properties.Items.Clear();

                    foreach (string sField in GlobalCore.Program.ClientGetSaveFieldList())
                    {
                        cbItemDataField.Properties.Items.Add(sField);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            // Reached after a logged exception too, so the flag is false on return whatever it was
            // before; callers that need it kept must set it again.
            _bFormLoading = false;
        }

        private void cbItemDataField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while the code fills or sets the combo, so only user picks become edits.
            if (_bFormLoading)
                return;
            try
            {
                ITInputGridview ValidationGrid = _Element as ITInputGridview;
                if (ValidationGrid != null)
                {
                    // SafeString converts the combo value the same way for the undo entry and the
                    // stored value, so both hold the same string; the old value is read before the
                    // assignment replaces it.
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.RecordUndoProperty(ValidationGrid.ItemDataField, ValidationGrid.ItemDataField.DesignValue, GlobalHelpers.SafeString(cbItemDataField.EditValue));

                    ValidationGrid.ItemDataField.DesignValue = GlobalHelpers.SafeString(cbItemDataField.EditValue);

                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Opens the script editor for the item-data field; nothing happens without both a grid
        /// element and a main form.
        /// </summary>
        private void fnItemDataField_Click(object sender, EventArgs e)
        {
            ITInputGridview ValidationGrid = _Element as ITInputGridview;
            if ((ValidationGrid != null) && (GlobalCore.MainForm != null))
            {
                GlobalCore.MainForm.AddScriptEditorForm(ValidationGrid.ItemDataField, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void chkUnique_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;
            try
            {
                ITInputGridview ValidationGrid = _Element as ITInputGridview;
                if (ValidationGrid != null)
                {
                    // Same record-then-write order as the field handler: the undo entry captures
                    // the previous flag, then the check box state is stored and the change flag
                    // set.
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.RecordUndoProperty(ValidationGrid.UniqueDataOnly, ValidationGrid.UniqueDataOnly.DesignValue, chkUnique.Checked);

                    ValidationGrid.UniqueDataOnly.DesignValue = chkUnique.Checked;

                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Opens the script editor on the unique-data flag, the same property the check box edits
        /// directly.
        /// </summary>
        private void fnUnique_Click(object sender, EventArgs e)
        {
            ITInputGridview ValidationGrid = _Element as ITInputGridview;
            if ((ValidationGrid != null) && (GlobalCore.MainForm != null))
            {
                GlobalCore.MainForm.AddScriptEditorForm(ValidationGrid.UniqueDataOnly, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void chkFillReverse_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;
            try
            {
                ITInputGridview ValidationGrid = _Element as ITInputGridview;
                if (ValidationGrid != null)
                {
                    // Fill-in-reverse has no script button in this panel, so this check box is its
                    // only editor here.
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.RecordUndoProperty(ValidationGrid.FillReverse, ValidationGrid.FillReverse.DesignValue, chkFillReverse.Checked);

                    ValidationGrid.FillReverse.DesignValue = chkFillReverse.Checked;

                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// The override-display property is edited only through this script editor; the panel
        /// offers no direct control for it.
        /// </summary>
        private void fnOverrideDisplay_Click(object sender, EventArgs e)
        {
            ITInputGridview ValidationGrid = _Element as ITInputGridview;
            if ((ValidationGrid != null) && (GlobalCore.MainForm != null))
            {
                GlobalCore.MainForm.AddScriptEditorForm(ValidationGrid.OverrideDisplayField, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
    }
}
