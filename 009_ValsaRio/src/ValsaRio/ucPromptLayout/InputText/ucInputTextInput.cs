/*
 * Edits the input settings of an ITInputText element through combo boxes, check boxes and text
 * boxes, each paired with a script button. Initialize must run before the Load event: it stores
 * the element, attaches the shared tooltip controller and gives each script button its property.
 * Load fills the combo boxes from enums and calls UpdateStatus, which copies every property's
 * DesignValue into its editor while _bFormLoading is raised. Each change handler records an undo
 * entry on the main form, writes the new DesignValue and sets the change flag. Each script button
 * click opens a script editor for that property.
 */
using DevExpress.XtraEditors;
using EvneNex;
using EvneNex.Elements;
using System;
using System.Windows.Forms;

namespace ValsaRio.ucPromptLayout.InputText
{
    public partial class ucInputTextInput : XtraUserControl
    {
        /// <summary>
        /// Element being edited. Every handler casts it to ITInputText and does nothing when the
        /// cast yields null, so a non-text element leaves the editors blank and inert.
        /// </summary>
        ITElement _Element;
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// Guard flag. While it is true, every change handler returns at once, so editor values set
        /// from code create no undo entries and set no change flag.
        /// </summary>
        bool _bFormLoading = false;


        public ucInputTextInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the Load event, because Load reads _Element through UpdateStatus. The
        /// same tooltip controller is shared by all twelve script buttons.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            fnBlankPrompt.ToolTipController = TTC;
            fnSelectOnFocus.ToolTipController = TTC;
            fnSuppressKeypad.ToolTipController = TTC;
            fnAutocomplete.ToolTipController = TTC;
            fnDefaultMode.ToolTipController = TTC;
            fnDefaultResponse.ToolTipController = TTC;
            fnFollowMask.ToolTipController = TTC;
            fnInputSource.ToolTipController = TTC;
            fnKeyboardMode.ToolTipController = TTC;
            fnLimitKeys.ToolTipController = TTC;
            fnSymbology.ToolTipController = TTC;
            fnBarcodeScanner.ToolTipController = TTC;

            // When the element is not ITInputText, the buttons keep the tooltip controller but get
            // no property. Their clicks then do nothing, because each click handler repeats the
            // same cast.
            var i = _Element as ITInputText;
            if (i != null)
            {
                // Each button gets the same property object that its click handler later opens in
                // the script editor.
                fnBlankPrompt.SetProperty(i.BlankPrompt);
                fnSelectOnFocus.SetProperty(i.SelectOnFocus);
                fnSuppressKeypad.SetProperty(i.SuppressKeypad);
                fnAutocomplete.SetProperty(i.Autocomplete);
                fnDefaultMode.SetProperty(i.DefaultMode);
                fnDefaultResponse.SetProperty(i.DefaultResponse);
                fnFollowMask.SetProperty(i.FollowInputMask);
                fnInputSource.SetProperty(i.InputSource);
                fnKeyboardMode.SetProperty(i.KeyboardMode);
                fnLimitKeys.SetProperty(i.LimitKeys);
                fnSymbology.SetProperty(i.Symbology);
                fnBarcodeScanner.SetProperty(i.BarcodeScanner);
            }
        }

        /// <summary>
        /// Runs when the control loads. It builds the combo item lists and then shows the element's
        /// current values.
        /// </summary>
        private void ucInputTextInput_Load(object sender, EventArgs e)
        {
            // Raised first because filling the items and setting EditValue in UpdateStatus both
            // raise SelectedIndexChanged, which would otherwise write the values back as user
            // edits.
            _bFormLoading = true;

            // AddEnum stores each enum member as an item value. EditValue therefore holds the enum
            // value itself, which is why the handlers unbox it straight to the enum type.
            cbInputSource.Properties.Items.AddEnum(typeof(ITInput.InputSources));
            cbSymbology.Properties.Items.AddEnum(typeof(MfgBase.SymbologyHelpersBase.Symbologies));
            cbBarcodeScanner.Properties.Items.AddEnum(typeof(ITInput.BarcodeScanners));
            cbDefaultMode.Properties.Items.AddEnum(typeof(ITInput.DefaultModes));
            cbKeyboardMode.Properties.Items.AddEnum(typeof(ITInputText.KeyboardModes));
            cbLimitKeys.Properties.Items.AddEnum(typeof(ITInputText.LimitKeyOptions));
            // Sorting changes only the display order of the symbology list. The item values stay
            // the enum members.
            cbSymbology.Properties.Sorted = true;

            var i = _Element as ITInputText;
            UpdateStatus();

            _bFormLoading = false;
        }

        /// <summary>
        /// Public so that callers can refresh the panel after the element changes elsewhere. It
        /// saves and restores the loading flag instead of clearing it, so it can nest inside Load.
        /// </summary>
        public void UpdateStatus()
        {
            // For example, when called from Load the flag is true before the call, is still true
            // after it, and Load clears it. When called on its own the flag goes false, then true,
            // then false.
            bool bWasLoading = _bFormLoading;
            _bFormLoading = true;
            var i = _Element as ITInputText;
            if (i != null)
            {
                // Sets each script button's icon from its property. The returned index selects an
                // image in ilFunction.
                fnInputSource.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(i.InputSource);
                fnSymbology.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(i.Symbology);
                fnBarcodeScanner.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(i.BarcodeScanner);
                fnDefaultMode.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(i.DefaultMode);
                fnDefaultResponse.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(i.DefaultResponse);
                fnKeyboardMode.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(i.KeyboardMode);
                fnFollowMask.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(i.FollowInputMask);
                fnLimitKeys.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(i.LimitKeys);
                fnAutocomplete.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(i.Autocomplete);
                fnBlankPrompt.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(i.BlankPrompt);
                fnSelectOnFocus.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(i.SelectOnFocus);
                fnSuppressKeypad.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(i.SuppressKeypad);

                // Every editor shows DesignValue, the design-time value of the property, and not a
                // scripted result.
                cbInputSource.EditValue = i.InputSource.DesignValue;
                // When customized symbologies are on, the combo shows Any instead of the stored
                // Symbology, and the next block disables it. The stored Symbology.DesignValue is
                // left unchanged by this display.
                cbSymbology.EditValue = i.SymbologyConfig.UseCustomizedSymbologies.DesignValue ? MfgBase.SymbologyHelpersBase.Symbologies.Any : i.Symbology.DesignValue;
                cbBarcodeScanner.EditValue = i.BarcodeScanner.DesignValue;
                cbDefaultMode.EditValue = i.DefaultMode.DesignValue;
                cbKeyboardMode.EditValue = i.KeyboardMode.DesignValue;
                cbLimitKeys.EditValue = i.LimitKeys.DesignValue;
                chkSuppressKeypad.Checked = i.SuppressKeypad.DesignValue;
                chkAutocomplete.Checked = i.Autocomplete.DesignValue;
                tbDefaultResponse.EditValue = i.DefaultResponse.DesignValue;
                tbBlankPrompt.EditValue = i.BlankPrompt.DesignValue;
                chkSelectOnFocus.Checked = i.SelectOnFocus.DesignValue;
                chkFollowMask.Checked = i.FollowInputMask.DesignValue;
            }

            // Being false, this leaves every editor below enabled, except cbSymbology, which also
            // depends on the customized-symbology setting.
            bool LayoutTypeWithNoHandlerType = false;

            cbInputSource.Enabled = !LayoutTypeWithNoHandlerType;
            // The null test is needed because i is null when the element is not ITInputText, and
            // the Enabled states are still set in that case.
            cbSymbology.Enabled = !LayoutTypeWithNoHandlerType && !(i != null && i.SymbologyConfig.UseCustomizedSymbologies.DesignValue);
            cbBarcodeScanner.Enabled = !LayoutTypeWithNoHandlerType;
            cbDefaultMode.Enabled = !LayoutTypeWithNoHandlerType;
            tbDefaultResponse.Enabled = !LayoutTypeWithNoHandlerType;
            cbKeyboardMode.Enabled = !LayoutTypeWithNoHandlerType;
            chkFollowMask.Enabled = !LayoutTypeWithNoHandlerType;
            cbLimitKeys.Enabled = !LayoutTypeWithNoHandlerType;
            chkSuppressKeypad.Enabled = !LayoutTypeWithNoHandlerType;
            chkAutocomplete.Enabled = !LayoutTypeWithNoHandlerType;
            tbBlankPrompt.Enabled = !LayoutTypeWithNoHandlerType;
            chkSelectOnFocus.Enabled = !LayoutTypeWithNoHandlerType;
            // Restores the caller's flag instead of setting it to false, so a refresh inside Load
            // does not end Load's guard early.
            _bFormLoading = bWasLoading;
        }

        /// <summary>
        /// All change handlers follow the same order. The undo entry is recorded before the
        /// assignment so that it captures the old DesignValue next to the new one. Reversing the
        /// two steps would record the new value as the old one. A null EditValue would make the
        /// unboxing cast throw.
        /// </summary>
        private void cbInputSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var i = _Element as ITInputText;
            if (i != null)
            {
                // Without a main form, the value is still written, but no undo entry is recorded
                // and no change flag is set.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(i.InputSource, i.InputSource.DesignValue, (ITInput.InputSources)cbInputSource.EditValue);

                i.InputSource.DesignValue = (ITInput.InputSources)cbInputSource.EditValue;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for InputSource. The click is not guarded by _bFormLoading
        /// because only the user raises it.
        /// </summary>
        private void fnInputSource_Click(object sender, EventArgs e)
        {
            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(i.InputSource, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Writes only Symbology; the UseCustomizedSymbologies setting is not touched here.
        /// UpdateStatus disables this combo while that setting is on, so the user cannot pick a
        /// value in that state.
        /// </summary>
        private void cbSymbology_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(i.Symbology, i.Symbology.DesignValue, (MfgBase.SymbologyHelpersBase.Symbologies)cbSymbology.EditValue);

                i.Symbology.DesignValue = (MfgBase.SymbologyHelpersBase.Symbologies)cbSymbology.EditValue;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for Symbology.
        /// </summary>
        private void fnSymbology_Click(object sender, EventArgs e)
        {
            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(i.Symbology, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Writes DefaultMode with an undo entry, following the same order as the input source
        /// handler.
        /// </summary>
        private void cbDefaultMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(i.DefaultMode, i.DefaultMode.DesignValue, (ITInputText.DefaultModes)cbDefaultMode.EditValue);

                i.DefaultMode.DesignValue = (ITInputText.DefaultModes)cbDefaultMode.EditValue;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for DefaultMode.
        /// </summary>
        private void fnDefaultMode_Click(object sender, EventArgs e)
        {
            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(i.DefaultMode, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Takes the value from Text rather than EditValue, so the stored value is always a string.
        /// </summary>
        private void tbDefaultResponse_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(i.DefaultResponse, i.DefaultResponse.DesignValue, tbDefaultResponse.Text);

                i.DefaultResponse.DesignValue = tbDefaultResponse.Text;
                // The text is also stored in the program's string table, under the current
                // language and the name built by BuildDefaultResponsePropertyName(""). Only that
                // one language's entry is updated.
                i.Parent.Program.stringTable.SetStringTableEntry(GlobalCore.CurrentLanguage, i.BuildDefaultResponsePropertyName(""), tbDefaultResponse.Text);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for DefaultResponse.
        /// </summary>
        private void fnDefaultResponse_Click(object sender, EventArgs e)
        {
            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(i.DefaultResponse, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Writes KeyboardMode from the unboxed combo value, with an undo entry recorded first.
        /// </summary>
        private void cbKeyboardMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(i.KeyboardMode, i.KeyboardMode.DesignValue, (ITInputText.KeyboardModes)cbKeyboardMode.EditValue);

                i.KeyboardMode.DesignValue = (ITInputText.KeyboardModes)cbKeyboardMode.EditValue;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for KeyboardMode.
        /// </summary>
        private void fnKeyboardMode_Click(object sender, EventArgs e)
        {
            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(i.KeyboardMode, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Writes FollowInputMask from the check state. Checked is a bool, so no cast is needed.
        /// </summary>
        private void chkFollowMask_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(i.FollowInputMask, i.FollowInputMask.DesignValue, chkFollowMask.Checked);

                i.FollowInputMask.DesignValue = chkFollowMask.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for FollowInputMask.
        /// </summary>
        private void fnFollowMask_Click(object sender, EventArgs e)
        {
            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(i.FollowInputMask, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Writes LimitKeys from the unboxed combo value, with an undo entry recorded first.
        /// </summary>
        private void cbLimitKeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(i.LimitKeys, i.LimitKeys.DesignValue, (ITInputText.LimitKeyOptions)cbLimitKeys.EditValue);

                i.LimitKeys.DesignValue = (ITInputText.LimitKeyOptions)cbLimitKeys.EditValue;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for LimitKeys.
        /// </summary>
        private void fnLimitKeys_Click(object sender, EventArgs e)
        {
            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(i.LimitKeys, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same steps as the default response handler: undo entry, DesignValue, then the string
        /// table entry for the current language.
        /// </summary>
        private void tbBlankPrompt_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(i.BlankPrompt, i.BlankPrompt.DesignValue, tbBlankPrompt.Text);

                i.BlankPrompt.DesignValue = tbBlankPrompt.Text;
                // Uses BuildBlankPromptPropertyName(""), so the blank prompt text has its own
                // string table entry separate from the default response.
                i.Parent.Program.stringTable.SetStringTableEntry(GlobalCore.CurrentLanguage, i.BuildBlankPromptPropertyName(""), tbBlankPrompt.Text);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for BlankPrompt.
        /// </summary>
        private void fnBlankPrompt_Click(object sender, EventArgs e)
        {
            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(i.BlankPrompt, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Writes BarcodeScanner from the unboxed combo value, with an undo entry recorded first.
        /// </summary>
        private void cbBarcodeScanner_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(i.BarcodeScanner, i.BarcodeScanner.DesignValue, (ITInput.BarcodeScanners)cbBarcodeScanner.EditValue);

                i.BarcodeScanner.DesignValue = (ITInput.BarcodeScanners)cbBarcodeScanner.EditValue;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for BarcodeScanner.
        /// </summary>
        private void fnBarcodeScanner_Click(object sender, EventArgs e)
        {
            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(i.BarcodeScanner, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Writes SuppressKeypad from the check state, with an undo entry recorded first.
        /// </summary>
        private void chkSuppressKeypad_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(i.SuppressKeypad, i.SuppressKeypad.DesignValue, chkSuppressKeypad.Checked);

                i.SuppressKeypad.DesignValue = chkSuppressKeypad.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for SuppressKeypad.
        /// </summary>
        private void fnSuppressKeypad_Click(object sender, EventArgs e)
        {
            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(i.SuppressKeypad, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Writes SelectOnFocus from the check state, with an undo entry recorded first.
        /// </summary>
        private void chkSelectOnFocus_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(i.SelectOnFocus, i.SelectOnFocus.DesignValue, chkSelectOnFocus.Checked);

                i.SelectOnFocus.DesignValue = chkSelectOnFocus.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for SelectOnFocus.
        /// </summary>
        private void fnSelectOnFocus_Click(object sender, EventArgs e)
        {
            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(i.SelectOnFocus, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Writes Autocomplete from the check state, with an undo entry recorded first.
        /// </summary>
        private void chkAutocomplete_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(i.Autocomplete, i.Autocomplete.DesignValue, chkAutocomplete.Checked);

                i.Autocomplete.DesignValue = chkAutocomplete.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for Autocomplete, in the same script language as every other
        /// button.
        /// </summary>
        private void fnAutocomplete_Click(object sender, EventArgs e)
        {
            var i = _Element as ITInputText;
            if (i != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(i.Autocomplete, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
    }
}
