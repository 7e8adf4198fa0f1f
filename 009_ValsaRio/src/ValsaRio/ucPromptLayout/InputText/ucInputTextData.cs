/*
 * Binds one input-text element's validation settings to combo boxes: the validation file, the
 * validation type, the validation field and the lookup field, plus five function buttons that also
 * cover the message override script. Initialize must run before the Load event, because Load calls
 * UpdateStatus, and UpdateStatus leaves the combos empty while no ITInputText is stored.
 * UpdateStatus copies the design values into the controls with _bFormLoading raised, so the change
 * handlers skip writing back. A user selection records undo, writes the design value and sets the
 * change flag. Picking a file also refills both field lists from that file.
 */
using System;
using DevExpress.Utils;
using NorsaTec;
using EvneNex.Elements;
using EvneNex.ValidationFiles;
using static EvneNex.Elements.ITInputText;
using static EvneNex.ITGlobalEnums;

namespace ValsaRio.ucPromptLayout.InputText {

public partial class ucInputTextData : DevExpress.XtraEditors.XtraUserControl {
    public ucInputTextData() {
        InitializeComponent();
    }

    /// <summary>
    /// Every method tests this with an ITInputText pattern; for null or any other element type,
    /// nothing is read or written.
    /// </summary>
    ITElement _Element = null;
    protected frmPromptLayout _ParentForm = null;
    /// <summary>
    /// While true, the four SelectedIndexChanged handlers return at once, so values set in code are
    /// not recorded as undo steps or written back.
    /// </summary>
    bool _bFormLoading = false;

    /// <summary>
    /// Stores the element and owner form, gives all five function buttons the shared tooltip
    /// controller, and binds each button to its matching property. The combo items are filled
    /// later, by Load and UpdateStatus.
    /// </summary>
    public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC) {
        _Element = Element;
        _ParentForm = ParentForm;

        fnValidationFile.ToolTipController = TTC;
        fnValidationType.ToolTipController = TTC;
        fnItemDataField.ToolTipController = TTC;
        fnDisplayField.ToolTipController = TTC;
        fnMessageOverride.ToolTipController = TTC;

        if (Element is ITInputText inputText) {
            fnValidationFile.SetProperty(inputText.ValidationFile);
            fnValidationType.SetProperty(inputText.ValidationType);
            fnItemDataField.SetProperty(inputText.ValidationField);
            fnDisplayField.SetProperty(inputText.LookupField);
            fnMessageOverride.SetProperty(inputText.MessageOverrideScript);
        }
    }

    private void ucInputTextData_Load(object sender, EventArgs e) {
        // Adds the ValidationTypes members as items before UpdateStatus assigns the stored type as
        // EditValue.
        cbValidationType.Properties.Items.AddEnum(typeof(ValidationTypes));

        UpdateStatus();
    }

    public void UpdateStatus() {
        // The previous flag is restored at the end rather than cleared, so a caller that already
        // set the guard keeps it.
        bool bWasLoading = _bFormLoading;
        _bFormLoading = true;
        if (_Element is ITInputText inputText) {
            // Rebuilds the file list with a leading empty entry, followed by each file's text
            // after its last backslash. For example, "Lists\codes.csv" gives "codes.csv", and a
            // name without a backslash is used whole.
            cbValidationFile.Properties.Items.Clear();
            _ = cbValidationFile.Properties.Items.Add("");
            foreach (ITValidationFile file in inputText.Parent.Program.listValFiles) {
                string fileName;
                int index = file.FileName.DesignValue.LastIndexOf('\\');
                if (index >= 0)
                    fileName = file.FileName.DesignValue.Substring(index + 1);
                else
                    fileName = file.FileName.DesignValue;
                _ = cbValidationFile.Properties.Items.Add(fileName);
            }
            cbValidationFile.EditValue = inputText.ValidationFile.DesignValue;

            // Runs after the file value is set and before the field values are assigned, so both
            // field combos hold the chosen file's fields when their values are set.
            FillFieldList();

            cbValidationDataField.EditValue = inputText.ValidationField.DesignValue;
            cbValidationLookupField.EditValue = inputText.LookupField.DesignValue;

            // Picks each button's image from ilFunction, whose keys are FunctionButton at 0 and
            // FunctionChecked at 1.
            fnValidationFile.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(inputText.ValidationFile);
            fnValidationType.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(inputText.ValidationType);
            fnItemDataField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(inputText.ValidationField);
            fnDisplayField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(inputText.LookupField);
            fnMessageOverride.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(inputText.MessageOverrideScript);

            cbValidationType.EditValue = inputText.ValidationType.DesignValue;
        }
        _bFormLoading = bWasLoading;

        bool def = false;
        cbValidationFile.Enabled = !def;
        cbValidationType.Enabled = !def;
        cbValidationDataField.Enabled = !def;
        cbValidationLookupField.Enabled = !def;
    }

    /// <summary>
    /// Clears both field combos and adds an empty entry to each. It then looks up the stored file
    /// by name and adds each field name to both lists. When no file matches, only the empty entries
    /// remain. Exceptions are logged and not rethrown.
    /// </summary>
    private void FillFieldList() {
        try {
            if (_Element is ITInputText inputText) {
                cbValidationLookupField.Properties.Items.Clear();
                cbValidationDataField.Properties.Items.Clear();
                _ = cbValidationLookupField.Properties.Items.Add("");
                _ = cbValidationDataField.Properties.Items.Add("");

                ITValidationFile file = inputText.Parent.Program.listValFiles.GetValidationFileByName(inputText.ValidationFile.DesignValue);

                if (file != null) {
                    foreach (ITValidationFileField field in file.listFields) {
                        _ = cbValidationLookupField.Properties.Items.Add(field.FieldName.DesignValue);
                        _ = cbValidationDataField.Properties.Items.Add(field.FieldName.DesignValue);
                    }
                }
            }
        }
        catch (Exception Ex) {
            ErrorLogging.LogException(Ex);
        }
    }

    /// <summary>
    /// Records the undo entry with the old and new values before assigning, then refills the field
    /// lists for the new file. The stored field and lookup values are left as they were.
    /// </summary>
    private void cbValidationFile_SelectedIndexChanged(object sender, EventArgs e) {
        if (_bFormLoading) return;
        try {
            if (_Element is ITInputText inputText) {
                GlobalCore.MainForm?.RecordUndoProperty(inputText.ValidationFile, inputText.ValidationFile.DesignValue, GlobalHelpers.SafeString(cbValidationFile.EditValue));
                inputText.ValidationFile.DesignValue = GlobalHelpers.SafeString(cbValidationFile.EditValue);
                FillFieldList();
                GlobalCore.MainForm?.SetChangeFlag();
            }
        }
        catch (Exception Ex) {
            ErrorLogging.LogException(Ex);
        }
    }

    /// <summary>
    /// Opens the script editor on the ValidationFile property itself, not on the combo text.
    /// </summary>
    private void fnValidationFile_Click(object sender, EventArgs e) {
        if (_Element is ITInputText inputText)
            GlobalCore.MainForm?.AddScriptEditorForm(inputText.ValidationFile, ScriptLanguage.DRAVEVEXScriptLanguage);
    }

    private void cbValidationType_SelectedIndexChanged(object sender, EventArgs e) {
        if (_bFormLoading) return;
        try {
            if (_Element is ITInputText inputText) {
                // The cast runs before RecordUndoProperty is called. A null or non-enum EditValue
                // therefore throws before any undo entry exists, and the catch logs it with the
                // property unchanged.
                GlobalCore.MainForm?.RecordUndoProperty(inputText.ValidationType, inputText.ValidationType.DesignValue, (ValidationTypes)cbValidationType.EditValue);
                inputText.ValidationType.DesignValue = (ValidationTypes)cbValidationType.EditValue;
                GlobalCore.MainForm?.SetChangeFlag();
            }
        }
        catch (Exception Ex) {
            ErrorLogging.LogException(Ex);
        }
    }

    private void fnValidationType_Click(object sender, EventArgs e) {
        if (_Element is ITInputText inputText)
            GlobalCore.MainForm?.AddScriptEditorForm(inputText.ValidationType, ScriptLanguage.DRAVEVEXScriptLanguage);
    }

    /// <summary>
    /// Same sequence as the file handler without refilling lists; SafeString converts EditValue to
    /// the stored string.
    /// </summary>
    private void cbValidationDataField_SelectedIndexChanged(object sender, EventArgs e) {
        if (_bFormLoading) return;
        try {
            if (_Element is ITInputText inputText) {
                GlobalCore.MainForm?.RecordUndoProperty(inputText.ValidationField, inputText.ValidationField.DesignValue, GlobalHelpers.SafeString(cbValidationDataField.EditValue));
                inputText.ValidationField.DesignValue = GlobalHelpers.SafeString(cbValidationDataField.EditValue);
                GlobalCore.MainForm?.SetChangeFlag();
            }
        }
        catch (Exception Ex) {
            ErrorLogging.LogException(Ex);
        }
    }

    private void fnItemDataField_Click(object sender, EventArgs e) {
        if (_Element is ITInputText inputText)
            GlobalCore.MainForm?.AddScriptEditorForm(inputText.ValidationField, ScriptLanguage.DRAVEVEXScriptLanguage);
    }

    /// <summary>
    /// Writes the lookup field through the same undo, assign and change-flag sequence.
    /// </summary>
    private void cbValidationLookupField_SelectedIndexChanged(object sender, EventArgs e) {
        if (_bFormLoading) return;
        try {
            if (_Element is ITInputText inputText) {
                GlobalCore.MainForm?.RecordUndoProperty(inputText.LookupField, inputText.LookupField.DesignValue, GlobalHelpers.SafeString(cbValidationLookupField.EditValue));
                inputText.LookupField.DesignValue = GlobalHelpers.SafeString(cbValidationLookupField.EditValue);
                GlobalCore.MainForm?.SetChangeFlag();
            }
        }
        catch (Exception Ex) {
            ErrorLogging.LogException(Ex);
        }
    }

    /// <summary>
    /// This button edits the LookupField property, the same one the lookup combo sets.
    /// </summary>
    private void fnDisplayField_Click(object sender, EventArgs e) {
        if (_Element is ITInputText inputText)
            GlobalCore.MainForm?.AddScriptEditorForm(inputText.LookupField, ScriptLanguage.DRAVEVEXScriptLanguage);
    }

    /// <summary>
    /// Only a script button covers the message override; no combo box edits this property.
    /// </summary>
    private void fnMessageOverride_Click(object sender, EventArgs e) {
        if (_Element is ITInputText inputText)
            GlobalCore.MainForm?.AddScriptEditorForm(inputText.MessageOverrideScript, ScriptLanguage.DRAVEVEXScriptLanguage);
    }
}

}
