/*
 * Edits the list-source properties of an ITInputCombobox element: which saved field supplies item
 * data, which is displayed, the display format, whether only unique data is kept, and an override
 * display field that can only be set through its script button. Initialize must run first to hand
 * over the element and bind each function button to its property. Load then fills the format list
 * and copies the element's design values into the editors under the shared _bFormLoading flag, so
 * the change handlers ignore those assignments. Afterwards each editor change records an undo
 * step, writes the new design value and sets the main form's change flag, while each function
 * button opens a script editor for its property.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using static EvneNex.ITGlobalEnums;

namespace ValsaRio.ucPromptLayout.InputCombobox
{
    public partial class ucInputComboboxDataCollected : ucPromptPropertiesBase
    {
        public ucInputComboboxDataCollected()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the element and parent form for the other handlers and gives all five function
        /// buttons the shared tooltip controller. If the element is not an ITInputCombobox, the
        /// buttons get no property and UpdateStatus later leaves the editors empty.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            fnOverrideDisplay.ToolTipController = TTC;
            fnDisplayField.ToolTipController = TTC;
            fnDisplayFormat.ToolTipController = TTC;
            fnItemDataField.ToolTipController = TTC;
            fnUniqueOnly.ToolTipController = TTC;

            ITInputCombobox UserControl = _Element as ITInputCombobox;
            if (UserControl != null)
            {
                fnOverrideDisplay.SetProperty(UserControl.OverrideDisplayField);
                fnDisplayField.SetProperty(UserControl.DisplayField);
                fnDisplayFormat.SetProperty(UserControl.DisplayFormat);
                fnItemDataField.SetProperty(UserControl.ItemDataField);
                fnUniqueOnly.SetProperty(UserControl.UniqueDataOnly);
            }
        }

        #region Control Events

        private void ucInputComboboxDataCollected_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;
            // The enum items are added before UpdateStatus assigns DisplayFormat's design value,
            // so that value can match an existing item.
            cbDisplayFormat.Properties.Items.AddEnum(typeof(ITInput.ListDisplayFormats));

            UpdateStatus();

            _bFormLoading = false;
        }

        public override void UpdateStatus()
        {
            ITInputCombobox UserControl = _Element as ITInputCombobox;
            if (UserControl != null)
            {
                // The field lists are refilled before the design values are assigned, so the
                // stored field names can match list items.
                FillFieldList();

                cbItemDataField.EditValue = UserControl.ItemDataField.DesignValue;
                cbDisplayField.EditValue = UserControl.DisplayField.DesignValue;

                // Each button's image comes from ilFunction, chosen by
                // GlobalCore.GetFunctionButtonImageIndex from that button's property.
                fnOverrideDisplay.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(UserControl.OverrideDisplayField);
                fnDisplayField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(UserControl.DisplayField);
                fnDisplayFormat.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(UserControl.DisplayFormat);
                fnItemDataField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(UserControl.ItemDataField);
                fnUniqueOnly.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(UserControl.UniqueDataOnly);

                cbDisplayFormat.EditValue = UserControl.DisplayFormat.DesignValue;

                chkUniqueOnly.Checked = UserControl.UniqueDataOnly.DesignValue;
            }

            bool isFormLoading = false;
            cbItemDataField.Enabled = !isFormLoading;
            cbDisplayField.Enabled = !isFormLoading;
            chkUniqueOnly.Enabled = !isFormLoading;
            cbDisplayFormat.Enabled = !isFormLoading;
        }

        /// <summary>
        /// Refills both field combos with the same names from ClientGetSaveFieldList. Clearing and
        /// adding items can change the selected index, so _bFormLoading is forced true meanwhile to
        /// keep the handlers from writing to the element.
        /// </summary>
        void FillFieldList()
        {
            bool wasFormLoading = _bFormLoading;
            _bFormLoading = true;

            try
            {
                if (_Element is ITInputCombobox)
                {
                    cbDisplayField.Properties.Items.Clear();
                    cbItemDataField.Properties.Items.Clear();

                    foreach (string Item in GlobalCore.Program.ClientGetSaveFieldList())
                    {
                        cbDisplayField.Properties.Items.Add(Item);
                        cbItemDataField.Properties.Items.Add(Item);
                    }
                }
            }
            catch (Exception err)
            {
                ErrorLogging.LogException(err);
            }

            // The caller's flag value is restored outside the try, so it is also restored after a
            // logged exception; during Load it stays true for the assignments that follow.
            _bFormLoading = wasFormLoading;
        }

        /// <summary>
        /// Pushes the chosen field name into ItemDataField. SafeString turns the edit value into
        /// the string stored as the design value.
        /// </summary>
        private void cbItemDataField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            try
            {
                ITInputCombobox UserControl = _Element as ITInputCombobox;
                if (UserControl != null)
                {
                    // record undo
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.RecordUndoProperty(UserControl.ItemDataField, UserControl.ItemDataField.DesignValue, GlobalHelpers.SafeString(cbItemDataField.EditValue));

                    // The undo entry is recorded before this assignment because it needs the old
                    // design value; reversing the order would store the new value as both old and
                    // new. With no main form the value is still written, but no undo step or
                    // change flag is recorded.
                    UserControl.ItemDataField.DesignValue = GlobalHelpers.SafeString(cbItemDataField.EditValue);
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
            catch (Exception err)
            {
                ErrorLogging.LogException(err);
            }
        }

        /// <summary>
        /// Opens the script editor for ItemDataField; nothing happens when the element is not a
        /// combobox or there is no main form.
        /// </summary>
        private void fnItemDataField_Click(object sender, EventArgs e)
        {
            ITInputCombobox UserControl = _Element as ITInputCombobox;
            if (UserControl != null && GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(UserControl.ItemDataField, ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Same undo, write and change-flag sequence as the item data handler, applied to
        /// DisplayField.
        /// </summary>
        private void cbDisplayField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            try
            {
                ITInputCombobox UserControl = _Element as ITInputCombobox;
                if (UserControl != null)
                {
                    // record undo
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.RecordUndoProperty(UserControl.DisplayField, UserControl.DisplayField.DesignValue, GlobalHelpers.SafeString(cbDisplayField.EditValue));

                    UserControl.DisplayField.DesignValue = GlobalHelpers.SafeString(cbDisplayField.EditValue);
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
            catch (Exception err)
            {
                ErrorLogging.LogException(err);
            }
        }

        private void fnDisplayField_Click(object sender, EventArgs e)
        {
            ITInputCombobox UserControl = _Element as ITInputCombobox;
            if (UserControl != null && GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(UserControl.DisplayField, ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Writes the checkbox state straight into UniqueDataOnly as a bool, with the same
        /// undo-before-write order as the other handlers.
        /// </summary>
        private void chkUniqueOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            try
            {
                ITInputCombobox UserControl = _Element as ITInputCombobox;
                if (UserControl != null)
                {
                    // record undo
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.RecordUndoProperty(UserControl.UniqueDataOnly, UserControl.UniqueDataOnly.DesignValue, chkUniqueOnly.Checked);
                    UserControl.UniqueDataOnly.DesignValue = chkUniqueOnly.Checked;
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
            catch (Exception err)
            {
                ErrorLogging.LogException(err);
            }
        }

        private void fnUniqueOnly_Click(object sender, EventArgs e)
        {
            ITInputCombobox UserControl = _Element as ITInputCombobox;
            if (UserControl != null && GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(UserControl.UniqueDataOnly, ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// The edit value is unboxed to ListDisplayFormats, both for the undo entry and for the
        /// property. A null or non-enum value makes that cast throw, so the exception is logged and
        /// the property keeps its old value.
        /// </summary>
        private void cbDisplayFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            try
            {
                ITInputCombobox UserControl = _Element as ITInputCombobox;
                if (UserControl != null)
                {
                    // record undo
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.RecordUndoProperty(UserControl.DisplayFormat, UserControl.DisplayFormat.DesignValue, (ITInput.ListDisplayFormats)cbDisplayFormat.EditValue);

                    UserControl.DisplayFormat.DesignValue = (ITInput.ListDisplayFormats)cbDisplayFormat.EditValue;
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
            catch (Exception err)
            {
                ErrorLogging.LogException(err);
            }
        }

        private void fnDisplayFormat_Click(object sender, EventArgs e)
        {
            ITInputCombobox UserControl = _Element as ITInputCombobox;
            if (UserControl != null && GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(UserControl.DisplayFormat, ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// OverrideDisplayField has no editor in this panel, so this button is its only way to be
        /// changed here.
        /// </summary>
        private void fnOverrideDisplay_Click(object sender, EventArgs e)
        {
            ITInputCombobox UserControl = _Element as ITInputCombobox;
            if (UserControl != null && GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(UserControl.OverrideDisplayField, ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        #endregion
    }
}
