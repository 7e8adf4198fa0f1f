/*
 * Binds the input source, symbology, barcode scanner, default mode and default response design
 * values of a list-view input element to four combo boxes and a text box. Initialize stores the
 * element and parent form, shares the tooltip controller and binds properties to the function
 * buttons. Load fills the combos from enums and then UpdateStatus copies the element's values into
 * the editors. Each editor's change handler writes its value back to the element, records an undo
 * step and sets the change flag. Each function button opens a script editor for its property.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using EvneNex;
using static EvneNex.ITGlobalEnums;
using EvneNex.Elements;
using MfgBase;

namespace ValsaRio.ucPromptLayout.InputListview
{
    public partial class ucInputListviewInput : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Stored as the base type. Every method casts it to ITInputListview and does nothing with
        /// the element when it is null or of another type.
        /// </summary>
        ITElement _Element;
        protected frmPromptLayout _ParentForm;
		/// <summary>
		/// True while the editors are filled from code, so the change handlers ignore those events
		/// instead of writing the same values back as user edits.
		/// </summary>
		bool _bFormLoading;

        public ucInputListviewInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If the control loads before this runs, UpdateStatus finds no element and leaves the
        /// editors empty. So call this before the control is shown, or call UpdateStatus afterward.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            fnDefaultMode.ToolTipController = TTC;
            fnDefaultResponse.ToolTipController = TTC;
            fnInputSource.ToolTipController = TTC;
            fnSymbology.ToolTipController = TTC;

            // When the cast fails, the tooltip controller is still assigned but no properties are
            // bound to the buttons.
            ITInputListview eItem = _Element as ITInputListview;
            if (eItem != null)
            {
                fnDefaultMode.SetProperty(eItem.DefaultMode);
                fnDefaultResponse.SetProperty(eItem.DefaultResponse);
                fnInputSource.SetProperty(eItem.InputSource);
                fnSymbology.SetProperty(eItem.Symbology);
            }
        }

        private void ucInputListviewInput_Load(object sender, EventArgs e)
        {
 			// Held for all of Load so that filling the combos and the UpdateStatus call cannot
 			// reach the element through the change handlers.
 			_bFormLoading = true;

            cbInputSource.Properties.Items.AddEnum(typeof(ITInput.InputSources));
            cbSymbology.Properties.Items.AddEnum(typeof(SymbologyHelpersBase.Symbologies));
            cbBarcodeScanner.Properties.Items.AddEnum(typeof(ITInput.BarcodeScanners));
            cbDefaultMode.Properties.Items.AddEnum(typeof(ITInput.DefaultModes));

            // Only the symbology list is sorted; the other combos keep the enum declaration order.
            cbSymbology.Properties.Sorted = true;

            UpdateStatus();

			_bFormLoading = false;
        }

		public void UpdateStatus()
		{
            ITInputListview eItem = _Element as ITInputListview;
            // Saves the previous flag instead of clearing it afterward. Called from Load, the flag
            // stays true until Load resets it. Called on its own, it goes back to false, so later
            // user edits are written again.
            bool bWasLoading = _bFormLoading;
            _bFormLoading = true;
            if (eItem != null)
            {
                fnInputSource.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(eItem.InputSource);
                fnSymbology.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(eItem.Symbology);
                fnDefaultMode.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(eItem.DefaultMode);
                fnDefaultResponse.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(eItem.DefaultResponse);

                cbInputSource.EditValue = eItem.InputSource.DesignValue;
                cbSymbology.EditValue = eItem.SymbologyConfig.UseCustomizedSymbologies.DesignValue ? SymbologyHelpersBase.Symbologies.Any : eItem.Symbology.DesignValue;
                cbBarcodeScanner.EditValue = eItem.BarcodeScanner.DesignValue;
                cbDefaultMode.EditValue = eItem.DefaultMode.DesignValue;
                tbDefaultResponse.EditValue = eItem.DefaultResponse.DesignValue;
            }
            _bFormLoading = bWasLoading;
            
            // bCannotEdit is always false here, so every editor is enabled except the symbology
            // combo. That combo is disabled only when an element is present and uses customized
            // symbologies.
            bool bCannotEdit = false;
            cbInputSource.Enabled = !bCannotEdit;
            cbSymbology.Enabled = !bCannotEdit && (eItem == null || !eItem.SymbologyConfig.UseCustomizedSymbologies.DesignValue);
            cbBarcodeScanner.Enabled = !bCannotEdit;
            cbDefaultMode.Enabled = !bCannotEdit;
            tbDefaultResponse.Enabled = !bCannotEdit;
		}

        /// <summary>
        /// All four combo handlers follow this order. They skip programmatic changes, record undo
        /// with the old value before assigning, because the old value is lost once DesignValue is
        /// overwritten, then set the change flag. Without a main form, the element still changes
        /// but no undo or change flag is recorded.
        /// </summary>
        private void cbInputSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if( _bFormLoading )
                return;

            ITInputListview eItem = _Element as ITInputListview;
            if (eItem != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(eItem.InputSource, eItem.InputSource.DesignValue, (ITInput.InputSources)cbInputSource.EditValue);
                eItem.InputSource.DesignValue = (ITInput.InputSources)cbInputSource.EditValue;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for the InputSource property itself, not for the combo value.
        /// The other function buttons do the same for their own properties.
        /// </summary>
        private void fnInputSource_Click(object sender, EventArgs e)
        {
            ITInputListview eItem = _Element as ITInputListview;
            if (eItem != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(eItem.InputSource, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void cbSymbology_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputListview eItem = _Element as ITInputListview;
            if (eItem != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(eItem.Symbology, eItem.Symbology.DesignValue, (SymbologyHelpersBase.Symbologies)cbSymbology.EditValue);
                eItem.Symbology.DesignValue = (SymbologyHelpersBase.Symbologies)cbSymbology.EditValue;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnSymbology_Click(object sender, EventArgs e)
        {
            ITInputListview eItem = _Element as ITInputListview;
            if (eItem != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(eItem.Symbology, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void cbDefaultMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputListview eItem = _Element as ITInputListview;
            if (eItem != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(eItem.DefaultMode, eItem.DefaultMode.DesignValue, (ITInput.DefaultModes)cbDefaultMode.EditValue);
                eItem.DefaultMode.DesignValue = (ITInput.DefaultModes)cbDefaultMode.EditValue;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnDefaultMode_Click(object sender, EventArgs e)
        {
            ITInputListview eItem = _Element as ITInputListview;
            if (eItem != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(eItem.DefaultMode, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Takes the value from Text rather than EditValue, so the stored default response is
        /// always a string.
        /// </summary>
        private void tbDefaultResponse_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputListview eItem = _Element as ITInputListview;
            if (eItem != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(eItem.DefaultResponse, eItem.DefaultResponse.DesignValue, tbDefaultResponse.Text);
                eItem.DefaultResponse.DesignValue = tbDefaultResponse.Text;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnDefaultResponse_Click(object sender, EventArgs e)
        {
            ITInputListview eItem = _Element as ITInputListview;
            if (eItem != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(eItem.DefaultResponse, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// The barcode scanner button gets no tooltip controller or bound property in Initialize,
        /// but this handler writes back the same way as the others.
        /// </summary>
        private void cbBarcodeScanner_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputListview eItem = _Element as ITInputListview;
            if (eItem != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(eItem.BarcodeScanner, eItem.BarcodeScanner.DesignValue, (ITInput.BarcodeScanners)cbBarcodeScanner.EditValue);
                eItem.BarcodeScanner.DesignValue = (ITInput.BarcodeScanners)cbBarcodeScanner.EditValue;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnBarcodeScanner_Click(object sender, EventArgs e)
        {
            ITInputListview eItem = _Element as ITInputListview;
            if (eItem != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(eItem.BarcodeScanner, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
    }
}
