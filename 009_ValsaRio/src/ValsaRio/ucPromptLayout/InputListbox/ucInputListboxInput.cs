/*
 * Edits the listbox-input settings of one element through a panel of editors, each paired with a
 * script button. Initialize must run before the control's Load, so that Load's call to
 * UpdateStatus finds an element to read. Load fills the combos from enums, then UpdateStatus
 * copies each property's DesignValue into its editor. The change handlers write user edits back
 * through GlobalCore.MainForm, recording undo entries and setting the change flag. The shared
 * _bFormLoading flag stops those handlers from acting while values are pushed in by code.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MfgBase;
using EvneNex.Elements;
using EvneNex;

namespace ValsaRio.ucPromptLayout.InputListbox
{
    public partial class ucInputListboxInput : XtraUserControl
    {
        #region Initialization

        /// <summary>
        /// Stored as ITElement; every handler casts it to ITInputListbox and does nothing when the
        /// cast gives null.
        /// </summary>
        private ITElement _Element;                                 // Element being configured
        protected frmPromptLayout _ParentForm;

        /// <summary>
        /// Only builds the designer controls; the combos stay empty until Load and the element
        /// stays unset until Initialize.
        /// </summary>
        public ucInputListboxInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the element and form, and gives the function buttons the shared tooltip
        /// controller. SetProperty then gives each bound button the element property it stands for,
        /// and the click handlers open the script editor on that same property.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
        {
            // Set the default Variable
            _Element = Element;
            _ParentForm = ParentForm;

            fnDefaultMode.ToolTipController = TTC;
            fnDefaultResponse.ToolTipController = TTC;
            fnInputSource.ToolTipController = TTC;
            fnSymbology.ToolTipController = TTC;
            fnValidateOnLoseFocus.ToolTipController = TTC;
            fnDoNotAllowFirst.ToolTipController = TTC;

            // Add specific field
            var ListboxElement = _Element as ITInputListbox;
            // Any element that is not an ITInputListbox gives null here, and its buttons then get
            // no property.
            if (ListboxElement != null)
            {
                // Assign Controls to values
                fnDefaultMode.SetProperty(ListboxElement.DefaultMode);
                fnDefaultResponse.SetProperty(ListboxElement.DefaultResponse);
                fnInputSource.SetProperty(ListboxElement.InputSource);
                fnSymbology.SetProperty(ListboxElement.Symbology);
                fnValidateOnLoseFocus.SetProperty(ListboxElement.ValidateOnLoseFocus);
                fnDoNotAllowFirst.SetProperty(ListboxElement.DoNotAllowFirstItem);
            }
        }

        /// <summary>
        /// Raises _bFormLoading first, so that any change events fired while the combos are filled
        /// and their values assigned cannot write back or record undo entries.
        /// </summary>
        private void ucInputListboxInput_Load(object sender, EventArgs e)
        {
            // Don't execute changed events
            _bFormLoading = true;

            // Fill combo boxes
            cbInputSource.Properties.Items.AddEnum(typeof(ITInput.InputSources));
            // AddEnum makes each item's value an enum member, which is why the handlers can cast
            // EditValue straight to these enum types.
            cbSymbology.Properties.Items.AddEnum(typeof(SymbologyHelpersBase.Symbologies));
            cbBarcodeScanner.Properties.Items.AddEnum(typeof(ITInput.BarcodeScanners));

            cbDefaultMode.Properties.Items.AddEnum(typeof(ITInput.DefaultModes));

            // Set status
            UpdateStatus();

            // All done
            _bFormLoading = false;
        }
        #endregion

        /// <summary>
        /// Public so the owner can refresh the panel after an undo or a script edit. _bFormLoading
        /// is held true while the EditValue assignments here run, so the change handlers record no
        /// undo entries and leave the change flag alone.
        /// </summary>
        public void UpdateStatus()
        {
            // Saves the previous flag and restores it at the end, so a call from Load, where the
            // flag is already true, does not clear it before Load finishes.
            bool bWasLoading = _bFormLoading;
            _bFormLoading = true;
            var ListboxElement = _Element as ITInputListbox;
            if (ListboxElement != null)
            {
                // ==========================
                // Input Source Tab
                // ==========================
                // Input Button Status
                fnInputSource.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ListboxElement.InputSource);
                fnSymbology.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ListboxElement.Symbology);
                fnDefaultMode.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ListboxElement.DefaultMode);
                fnDefaultResponse.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ListboxElement.DefaultResponse);
                fnValidateOnLoseFocus.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ListboxElement.ValidateOnLoseFocus);
                fnDoNotAllowFirst.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ListboxElement.DoNotAllowFirstItem);

                // Input Values
                cbInputSource.EditValue = ListboxElement.InputSource.DesignValue;
                cbSymbology.EditValue = ListboxElement.Symbology.DesignValue;
                cbBarcodeScanner.EditValue = ListboxElement.BarcodeScanner.DesignValue;
                cbDefaultMode.EditValue = ListboxElement.DefaultMode.DesignValue;
                tbDefaultResponse.EditValue = ListboxElement.DefaultResponse.DesignValue;
                chkValidateOnLoseFocus.Checked = ListboxElement.ValidateOnLoseFocus.DesignValue;
                chkDoNotAllowFirst.Checked = ListboxElement.DoNotAllowFirstItem.DesignValue;
            }

            // While bStatus is false, the lines below enable every editor.
            bool bStatus = false;
            // Control status
            cbInputSource.Enabled = !bStatus;
            cbSymbology.Enabled = !bStatus;
            cbBarcodeScanner.Enabled = !bStatus;
            cbDefaultMode.Enabled = !bStatus;
            tbDefaultResponse.Enabled = !bStatus;
            chkValidateOnLoseFocus.Enabled = !bStatus;
            chkDoNotAllowFirst.Enabled = !bStatus;

            // Restores the caller's flag rather than setting false.
            _bFormLoading = bWasLoading;
        }

        // Variables
        private bool _bFormLoading; // Need to know if in form loading or user select event. Form loading shouldn't get set to undo queue

        #region Input Source Tab Events

        /// <summary>
        /// Records undo with the old DesignValue before assigning the new one, because after the
        /// assignment the old value can no longer be read. When MainForm is null, the value is
        /// still written but no undo entry or change flag is kept.
        /// </summary>
        private void cbInputSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Don't execute if form is loading
            if (_bFormLoading) return;

            var ListboxElement = _Element as ITInputListbox;
            if (ListboxElement != null)
            {
                // Conver to the enumerated type
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(ListboxElement.InputSource, ListboxElement.InputSource.DesignValue, (ITInput.InputSources)cbInputSource.EditValue);
                // The unboxing cast needs EditValue to hold an InputSources member, which the
                // AddEnum items from Load provide.
                ListboxElement.InputSource.DesignValue = (ITInput.InputSources)cbInputSource.EditValue;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor on the InputSource property in the DRAVEVEX script language, but
        /// only when both the element cast and MainForm are non-null.
        /// </summary>
        private void fnInputSource_Click(object sender, EventArgs e)
        {
            // Open the dialog
            var ListboxElement = _Element as ITInputListbox;
            if (ListboxElement != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(ListboxElement.InputSource, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Follows the same undo, assign and flag order as the input-source handler, for the
        /// Symbology property.
        /// </summary>
        private void cbSymbology_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Don't execute if form is loading
            if (_bFormLoading) return;

            var ListboxElement = _Element as ITInputListbox;
            if (ListboxElement != null)
            {
                // Conver to the enumerated type
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(ListboxElement.Symbology, ListboxElement.Symbology.DesignValue, (SymbologyHelpersBase.Symbologies)cbSymbology.EditValue);
                ListboxElement.Symbology.DesignValue = (SymbologyHelpersBase.Symbologies)cbSymbology.EditValue;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor on Symbology under the same conditions as the other function
        /// buttons.
        /// </summary>
        private void fnSymbology_Click(object sender, EventArgs e)
        {
            // Open the dialog
            var ListboxElement = _Element as ITInputListbox;
            if (ListboxElement != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(ListboxElement.Symbology, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Writes the chosen DefaultModes member to DefaultMode, recording undo first.
        /// </summary>
        private void cbDefaultMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Don't execute if form is loading
            if (_bFormLoading) return;

            var ListboxElement = _Element as ITInputListbox;
            if (ListboxElement != null)
            {
                // Convert to the enum
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(ListboxElement.DefaultMode, ListboxElement.DefaultMode.DesignValue, (ITInput.DefaultModes)cbDefaultMode.EditValue);
                ListboxElement.DefaultMode.DesignValue = (ITInput.DefaultModes)cbDefaultMode.EditValue;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor on DefaultMode when the element and MainForm are present.
        /// </summary>
        private void fnDefaultMode_Click(object sender, EventArgs e)
        {
            // Open the dialog
            var ListboxElement = _Element as ITInputListbox;
            if (ListboxElement != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(ListboxElement.DefaultMode, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);

        }

        /// <summary>
        /// Reads Text rather than EditValue, so DefaultResponse always receives a string. An undo
        /// entry is recorded on every EditValueChanged the user triggers.
        /// </summary>
        private void tbDefaultResponse_EditValueChanged(object sender, EventArgs e)
        {
            // Don't execute if form is loading
            if (_bFormLoading) return;

            var ListboxElement = _Element as ITInputListbox;
            if (ListboxElement != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(ListboxElement.DefaultResponse, ListboxElement.DefaultResponse.DesignValue, tbDefaultResponse.Text);
                ListboxElement.DefaultResponse.DesignValue = tbDefaultResponse.Text;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor on DefaultResponse when the element and MainForm are present.
        /// </summary>
        private void fnDefaultResponse_Click(object sender, EventArgs e)
        {
            // Open the dialog
            var ListboxElement = _Element as ITInputListbox;
            if (ListboxElement != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(ListboxElement.DefaultResponse, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);

        }

        #endregion

        #region Process Validations Tab Events

        /// <summary>
        /// Copies the check state as a bool into ValidateOnLoseFocus; code-driven Checked changes
        /// in UpdateStatus are skipped by the flag test.
        /// </summary>
        private void chkValidateOnLoseFocus_CheckedChanged(object sender, EventArgs e)
        {
            // Don't execute if form is loading
            if (_bFormLoading) return;

            var ListboxElement = _Element as ITInputListbox;
            if (ListboxElement != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(ListboxElement.ValidateOnLoseFocus, ListboxElement.ValidateOnLoseFocus.DesignValue, chkValidateOnLoseFocus.Checked);
                ListboxElement.ValidateOnLoseFocus.DesignValue = chkValidateOnLoseFocus.Checked;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor on ValidateOnLoseFocus when the element and MainForm are
        /// present.
        /// </summary>
        private void fnValidateOnLoseFocus_Click(object sender, EventArgs e)
        {
            // Open the dialog
            var ListboxElement = _Element as ITInputListbox;
            if (ListboxElement != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(ListboxElement.ValidateOnLoseFocus, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Writes the check state to DoNotAllowFirstItem with the same undo, assign and flag order.
        /// </summary>
        private void chkDoNotAllowFirst_CheckedChanged(object sender, EventArgs e)
        {
            // Don't execute if form is loading
            if (_bFormLoading) return;

            var ListboxElement = _Element as ITInputListbox;
            if (ListboxElement != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(ListboxElement.DoNotAllowFirstItem, ListboxElement.DoNotAllowFirstItem.DesignValue, chkDoNotAllowFirst.Checked);
                ListboxElement.DoNotAllowFirstItem.DesignValue = chkDoNotAllowFirst.Checked;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor on DoNotAllowFirstItem when the element and MainForm are
        /// present.
        /// </summary>
        private void fnDoNotAllowFirst_Click(object sender, EventArgs e)
        {
            // Open the dialog
            var ListboxElement = _Element as ITInputListbox;
            if (ListboxElement != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(ListboxElement.DoNotAllowFirstItem, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        #endregion

        /// <summary>
        /// Writes the chosen BarcodeScanners member to BarcodeScanner, recording undo before the
        /// value changes.
        /// </summary>
        private void cbBarcodeScanner_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Don't execute if form is loading
            if (_bFormLoading) return;

            var ListboxElement = _Element as ITInputListbox;
            if (ListboxElement != null)
            {
                // Conver to the enumerated type
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(ListboxElement.BarcodeScanner, ListboxElement.BarcodeScanner.DesignValue, (ITInput.BarcodeScanners)cbBarcodeScanner.EditValue);
                ListboxElement.BarcodeScanner.DesignValue = (ITInput.BarcodeScanners)cbBarcodeScanner.EditValue;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor on the BarcodeScanner property when the element and MainForm are
        /// present.
        /// </summary>
        private void fnBarcodeScanner_Click(object sender, EventArgs e)
        {
            // Open the dialog
            var ListboxElement = _Element as ITInputListbox;
            if (ListboxElement != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(ListboxElement.BarcodeScanner, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);

        }



    }
}
