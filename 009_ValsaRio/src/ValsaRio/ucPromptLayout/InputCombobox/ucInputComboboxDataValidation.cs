/*
 * Lets the user edit the validation-file settings of a combobox input element: which file to use,
 * which of its fields supply the item data and the display text, unique-data-only, and the display
 * format. Initialize must supply the element and bind each function button to one of its
 * properties. Load fills the format list and calls UpdateStatus to copy the element's design
 * values into the editors while _bFormLoading holds the change handlers back. Each editor's change
 * handler records an undo step, writes the new DesignValue and sets the main form's change flag.
 * Each function button opens a script editor for the same property.
 */
using System;
using System.Windows.Forms;
using EvneNex;
using EvneNex.Elements;
using NorsaTec;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EvneNex.ValidationFiles;
using static EvneNex.Elements.ITInput;

namespace ValsaRio.ucPromptLayout.InputCombobox {
    public partial class ucInputComboboxDataValidation : ucPromptPropertiesBase {
        public ucInputComboboxDataValidation() {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the element and parent form that the handlers read later; if Element is not an
        /// ITInputCombobox, the tooltips are still attached but no button is bound to a property,
        /// and every handler then does nothing.
        /// </summary>
        public void Initialize(ITElement Element,
                                frmPromptLayout ParentForm,
                                DevExpress.Utils.ToolTipController TTC) {
            _Element = Element;
            _ParentForm = ParentForm;

            fnValidationFile.ToolTipController = TTC;
            fnOverrideDisplay.ToolTipController = TTC;
            fnDisplayField.ToolTipController = TTC;
            fnDisplayFormat.ToolTipController = TTC;
            fnItemDataField.ToolTipController = TTC;
            fnUniqueOnly.ToolTipController = TTC;

            // Each button gets the property it represents, so the button's tooltip and the script
            // editor opened by its click refer to the same property.
            ITInputCombobox Element_SingleLine = _Element as ITInputCombobox;
            if(Element_SingleLine != null) {
                fnValidationFile.SetProperty(Element_SingleLine.ValidationFile);
                fnOverrideDisplay.SetProperty(Element_SingleLine.OverrideDisplayField);
                fnDisplayField.SetProperty(Element_SingleLine.DisplayField);
                fnDisplayFormat.SetProperty(Element_SingleLine.DisplayFormat);
                fnItemDataField.SetProperty(Element_SingleLine.ItemDataField);
                fnUniqueOnly.SetProperty(Element_SingleLine.UniqueDataOnly);
            }
        }

        /// <summary>
        /// The flag is raised before any editor value changes, so filling the lists and setting
        /// EditValue here is not taken for a user edit and adds no undo step.
        /// </summary>
        private void ucInputComboboxDataValidation_Load(object sender, EventArgs e) {
            _bFormLoading = true;

            // The enum values become the items, so cbDisplayFormat.EditValue holds a
            // ListDisplayFormats value, which is what cbDisplayFormat_SelectedIndexChanged casts
            // it to; the items must exist before UpdateStatus selects one.
            cbDisplayFormat.Properties.Items.AddEnum(typeof(ITInput.ListDisplayFormats));

            UpdateStatus();
            _bFormLoading = false;
        }

        /// <summary>
        /// Rebuilds every editor from the element's current design values; it works only through
        /// the editors and the element, so it can be called again after the element changes
        /// elsewhere.
        /// </summary>
        public override void UpdateStatus() {
            ITInputCombobox Element = _Element as ITInputCombobox;
            if(Element != null) {
                // The list is cleared first so that repeated calls do not add the same names
                // twice.
                cbValidationFile.Properties.Items.Clear();
                foreach(ITValidationFile ValFile in Element.Parent.Program.listValFiles) {
                    string sFilename;
                    // Only the part after the last backslash is listed, e.g. "dir\codes.csv" gives
                    // iPos 3 and shows "codes.csv"; a name with no backslash gives iPos -1 and is
                    // listed whole.
                    int iPos = ValFile.FileName.DesignValue.LastIndexOf('\\');
                    if(iPos >= 0) {
                        sFilename = ValFile.FileName.DesignValue.Substring(iPos + 1);
                    }
                    else {
                        sFilename = ValFile.FileName.DesignValue;
                    }
                    cbValidationFile.Properties.Items.Add(sFilename);
                }
                // The stored ValidationFile value, not a list index, selects the entry, so the
                // selection does not depend on the order of the sorted list.
                cbValidationFile.EditValue = Element.ValidationFile.DesignValue;

                // The field lists must be rebuilt for the selected file before the two field
                // values below are set, or those values would be set against the previous file's
                // fields.
                FillFieldList();

                cbItemDataField.EditValue = Element.ItemDataField.DesignValue;
                cbDisplayField.EditValue = Element.DisplayField.DesignValue;

                // Each returned index picks one of ilFunction's two images, keyed
                // FunctionButton_16.png and FunctionChecked_16.png, for the matching property.
                fnValidationFile.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.ValidationFile);
                fnOverrideDisplay.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.OverrideDisplayField);
                fnDisplayField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.DisplayField);
                fnDisplayFormat.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.DisplayFormat);
                fnItemDataField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.ItemDataField);
                fnUniqueOnly.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.UniqueDataOnly);

                cbDisplayFormat.EditValue = Element.DisplayFormat.DesignValue;
                chkUniqueOnly.Checked = Element.UniqueDataOnly.DesignValue;
            }

            bool bEnabled = false;
            cbValidationFile.Enabled = !bEnabled;
            cbItemDataField.Enabled = !bEnabled;
            cbDisplayField.Enabled= !bEnabled;
            chkUniqueOnly.Enabled = !bEnabled;
            cbDisplayFormat.Enabled = !bEnabled;
        }

        /// <summary>
        /// Clears both field lists and refills them with the field names of the file named by
        /// ValidationFile's design value; when no file has that name, both lists stay empty. It
        /// leaves _bFormLoading false when it returns, so editor changes made after a call to it do
        /// reach the change handlers.
        /// </summary>
        private void FillFieldList() {
            _bFormLoading = true;
            try {
                ITInputCombobox Element = _Element as ITInputCombobox;
                if(Element != null) {
                    cbDisplayField.Properties.Items.Clear();
                    cbItemDataField.Properties.Items.Clear();

                    // The lookup uses the stored design value, so it must run after the caller has
                    // written the new file name into the element.
                    ITValidationFile ValFile = Element.Parent.Program.listValFiles.GetValidationFileByName(Element.ValidationFile.DesignValue);
                    if(ValFile != null) {
                        // Both lists get the same names in the same order, so any field can be
                        // used for data, for display, or for both.
                        foreach(ITValidationFileField ValFileField in ValFile.listFields) {
                            cbDisplayField.Properties.Items.Add(ValFileField.FieldName.DesignValue);
                            cbItemDataField.Properties.Items.Add(ValFileField.FieldName.DesignValue);
                        }
                    }
                }
            }
            catch(Exception Exc) {
                // A failure is only logged; the lists may then be partly filled.
                ErrorLogging.LogException(Exc);
            }
            _bFormLoading = false;
        }

        /// <summary>
        /// The selected name is written to the element, then the field lists are refilled for that
        /// file; the chosen data and display fields are left as they were.
        /// </summary>
        private void cbValidationFile_SelectedIndexChanged(object sender, EventArgs e) {
            if(_bFormLoading) {
                return;
            }
            try {
                ITInputCombobox Element = _Element as ITInputCombobox;
                if(Element != null) {
                    if(GlobalCore.MainForm != null) {
                        // The undo step must be recorded before the assignment, because the old
                        // value is read from DesignValue, which the next step overwrites.
                        GlobalCore.MainForm.RecordUndoProperty(Element.ValidationFile,
                            Element.ValidationFile.DesignValue,
                            GlobalHelpers.SafeString(cbValidationFile.EditValue));
                    }
                    Element.ValidationFile.DesignValue = GlobalHelpers.SafeString(cbValidationFile.EditValue);
                    FillFieldList();

                    if(GlobalCore.MainForm != null) {
                        GlobalCore.MainForm.SetChangeFlag();
                    }
                }
            }
            catch(Exception Exc) {
                ErrorLogging.LogException(Exc);
            }
        }

        /// <summary>
        /// Opens a script editor for the ValidationFile property; the other function-button
        /// handlers below do the same for their own property, and each does nothing when no main
        /// form is open.
        /// </summary>
        private void fnValidationFile_Click(object sender, EventArgs e) {
            ITInputCombobox Element = _Element as ITInputCombobox;
            if(Element != null) {
                if(GlobalCore.MainForm != null) {
                    GlobalCore.MainForm.AddScriptEditorForm(Element.ValidationFile, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Writes the chosen data field name to ItemDataField, recording the old and new names for
        /// undo first; SafeString turns the combobox's EditValue into the stored string.
        /// </summary>
        private void cbItemDataField_SelectedIndexChanged(object sender, EventArgs e) {
            if(_bFormLoading) {
                return;
            }
            try {
                ITInputCombobox Element = _Element as ITInputCombobox;
                if(Element != null) {
                    if(GlobalCore.MainForm != null) {
                        GlobalCore.MainForm.RecordUndoProperty(Element.ItemDataField,
                            Element.ItemDataField.DesignValue,
                            GlobalHelpers.SafeString(cbItemDataField.EditValue));
                    }
                    Element.ItemDataField.DesignValue = GlobalHelpers.SafeString(cbItemDataField.EditValue);
                    if(GlobalCore.MainForm != null) {
                        GlobalCore.MainForm.SetChangeFlag();
                    }
                }
            }
            catch(Exception Exc) {
                ErrorLogging.LogException(Exc);
            }
        }

        private void fnItemDataField_Click(object sender, EventArgs e) {
            ITInputCombobox Element = _Element as ITInputCombobox;
            if(Element != null) {
                if(GlobalCore.MainForm != null) {
                    GlobalCore.MainForm.AddScriptEditorForm(Element.ItemDataField, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Same sequence as the data field handler, applied to DisplayField.
        /// </summary>
        private void cbDisplayField_SelectedIndexChanged(object sender, EventArgs e) {
            if(_bFormLoading) {
                return;
            }
            try {
                ITInputCombobox Element = _Element as ITInputCombobox;
                if(Element != null) {
                    if(GlobalCore.MainForm != null) {
                        GlobalCore.MainForm.RecordUndoProperty(Element.DisplayField,
                            Element.DisplayField.DesignValue,
                            GlobalHelpers.SafeString(cbDisplayField.EditValue));
                    }
                    Element.DisplayField.DesignValue = GlobalHelpers.SafeString(cbDisplayField.EditValue);
                    if(GlobalCore.MainForm != null) {
                        GlobalCore.MainForm.SetChangeFlag();
                    }
                }
            }
            catch(Exception Exc) {
                ErrorLogging.LogException(Exc);
            }
        }

        private void fnDisplayField_Click(object sender, EventArgs e) {
            ITInputCombobox Element = _Element as ITInputCombobox;
            if(Element != null) {
                if(GlobalCore.MainForm != null) {
                    GlobalCore.MainForm.AddScriptEditorForm(Element.DisplayField, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Stores the checkbox state as the boolean UniqueDataOnly design value, with an undo step
        /// holding the old and new state.
        /// </summary>
        private void chkUniqueOnly_CheckedChanged(object sender, EventArgs e) {
            if(_bFormLoading) {
                return;
            }
            try {
                ITInputCombobox Element = _Element as ITInputCombobox;
                if(Element != null) {
                    if(GlobalCore.MainForm != null) {
                        GlobalCore.MainForm.RecordUndoProperty(Element.UniqueDataOnly,
                            Element.UniqueDataOnly.DesignValue,
                            chkUniqueOnly.Checked);
                    }
                    Element.UniqueDataOnly.DesignValue = chkUniqueOnly.Checked;
                    if(GlobalCore.MainForm != null) {
                        GlobalCore.MainForm.SetChangeFlag();
                    }
                }
            }
            catch(Exception Exc) {
                ErrorLogging.LogException(Exc);
            }
        }

        private void fnUniqueOnly_Click(object sender, EventArgs e) {
            ITInputCombobox Element = _Element as ITInputCombobox;
            if(Element != null) {
                if(GlobalCore.MainForm != null) {
                    GlobalCore.MainForm.AddScriptEditorForm(Element.UniqueDataOnly, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// EditValue is unboxed to ListDisplayFormats; a null or non-enum value makes the cast
        /// throw, which the catch logs, leaving DisplayFormat unchanged.
        /// </summary>
        private void cbDisplayFormat_SelectedIndexChanged(object sender, EventArgs e) {
            if(_bFormLoading) {
                return;
            }
            try {
                ITInputCombobox Element = _Element as ITInputCombobox;
                if(Element != null) {
                    if(GlobalCore.MainForm != null) {
                        GlobalCore.MainForm.RecordUndoProperty(Element.DisplayFormat,
                            Element.DisplayFormat.DesignValue,
                            (ITInput.ListDisplayFormats)cbDisplayFormat.EditValue);
                    }
                    Element.DisplayFormat.DesignValue = (ITInput.ListDisplayFormats)cbDisplayFormat.EditValue;
                    if(GlobalCore.MainForm != null) {
                        GlobalCore.MainForm.SetChangeFlag();
                    }
                }
            }
            catch(Exception Exc) {
                ErrorLogging.LogException(Exc);
            }
        }

        private void fnDisplayFormat_Click(object sender, EventArgs e) {
            ITInputCombobox Element = _Element as ITInputCombobox;
            if(Element != null) {
                if(GlobalCore.MainForm != null) {
                    GlobalCore.MainForm.AddScriptEditorForm(Element.DisplayFormat, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// OverrideDisplayField has no editor in this control, so this script editor is the only
        /// place here where it can be changed.
        /// </summary>
        private void fnOverrideDisplay_Click(object sender, EventArgs e) {
            ITInputCombobox Element = _Element as ITInputCombobox;
            if(Element != null) {
                if(GlobalCore.MainForm != null) {
                    GlobalCore.MainForm.AddScriptEditorForm(Element.OverrideDisplayField, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }
    }
}
