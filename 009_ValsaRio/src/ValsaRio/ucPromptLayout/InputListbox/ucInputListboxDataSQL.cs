/*
 * Edits the SQL data-source settings of an input listbox element at design time. Initialize must
 * run first: it stores the element and parent form, gives the tooltip controller to the script
 * buttons and the embedded query editor, and binds each script button to its element property.
 * Load then calls UpdateStatus, which copies the element's query, value files, field list and
 * chosen fields into the controls while _bFormLoading is set, so the change handlers skip writing
 * back. After that, edits flow the other way: query-editor events and combo selections write into
 * the element, and the script buttons open a script editor on the matching property.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using EvneNex.Elements;
using static EvneNex.ITGlobalEnums;

using NorsaTec;


namespace ValsaRio.ucPromptLayout.InputListbox
{
    public partial class ucInputListboxDataSQL : ucPromptPropertiesBase
    {
        public ucInputListboxDataSQL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Declared with new, so it hides the base Initialize, and a call through a
        /// ucPromptPropertiesBase reference runs the base version instead. If Element is not an
        /// ITInputListbox, the script buttons stay unbound, but the embedded query editor is still
        /// initialized with it.
        /// </summary>
        public new void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            // initialize any screen UI controls here
            this.fnQueryOverride.ToolTipController = TTC;
            this.fnQueryAppend.ToolTipController = TTC;
            this.fnItemDataField.ToolTipController = TTC;
            this.fnDisplayField.ToolTipController = TTC;

            ITInputListbox oElement = Element as ITInputListbox;
            if (oElement != null)
            {
                fnQueryOverride.SetProperty(oElement.SQLQueryOverrideScript);
                fnQueryAppend.SetProperty(oElement.SQLQueryAppendScript);
                fnItemDataField.SetProperty(oElement.ItemDataField);
                fnDisplayField.SetProperty(oElement.DisplayField);
            }

            // nest in embedded control
            this.ucElementQuery.Initialize(Element, ParentForm, TTC);
        }
        private void ucInputListboxDataSQL_Load(object sender, EventArgs e)
        {
            // UpdateStatus also sets and clears this flag itself, so the flag is already false
            // again when it returns.
            _bFormLoading = true;

            UpdateStatus();

            _bFormLoading = false;
        }
        public override void UpdateStatus()
        {
            // Set first so that assigning SQL, ValList and EditValue below does not make the
            // handlers write the same values back into the element or record undo entries.
            _bFormLoading = true;

            this.ucElementQuery.UpdateStatus();
            ITInputListbox oElement = _Element as ITInputListbox;
            if (oElement != null)
            {
                // The combo item lists are rebuilt from SQLQueryFields before the stored field
                // names are assigned as their EditValue.
                FillFieldListboxes();

                this.ucElementQuery.ValList = oElement.SQLQueryValFiles;
                this.ucElementQuery.SQL = oElement.SQLQuery.DesignValue;

                cbItemDataField.EditValue = oElement.ItemDataField.DesignValue;
                cbDisplayField.EditValue = oElement.DisplayField.DesignValue;

                // Each script button's image is refreshed from its property through GlobalCore, so
                // the button reflects that property's script state.
                fnQueryOverride.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oElement.SQLQueryOverrideScript);
                fnQueryAppend.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oElement.SQLQueryAppendScript);
                fnItemDataField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oElement.ItemDataField);
                fnDisplayField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oElement.DisplayField);
            }

            bool bRO = false;
            this.ucElementQuery.Enabled = !bRO;

            _bFormLoading = false;
        }
        /// <summary>
        /// Clears both combos and adds every name in SQLQueryFields to each in the same order, so
        /// both offer identical choices. With a non-ITInputListbox element they stay empty.
        /// </summary>
        private void FillFieldListboxes()
        {
            cbItemDataField.Properties.Items.Clear();
            cbDisplayField.Properties.Items.Clear();

            ITInputListbox oDataBinding = _Element as ITInputListbox;
            if (oDataBinding != null)
            {
                foreach (string sField in oDataBinding.SQLQueryFields)
                {
                    cbItemDataField.Properties.Items.Add(sField);
                    cbDisplayField.Properties.Items.Add(sField);
                }
            }
        }

        private void ucElementQuery_SQLChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                // do nothing, just exit
                return;
            }

            ITInputListbox oElement = _Element as ITInputListbox;
            if (oElement != null)
            {
                oElement.SQLQuery.DesignValue = this.ucElementQuery.SQL;
            }
        }
        private void ucElementQuery_ValListChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                // do nothing, just exit
                return;
            }

            ITInputListbox oElement = _Element as ITInputListbox;
            if (oElement != null)
            {
                // The query editor's value list is copied into the element's existing
                // SQLQueryValFiles list.
                oElement.SQLQueryValFiles.CopyList(this.ucElementQuery.ValList);
            }
        }
        private void ucElementQuery_FieldListChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                // do nothing, just exit
                return;
            }

            ITInputListbox oElement = _Element as ITInputListbox;
            if (oElement != null)
            {
                // After the new field list is copied into the element, the combos are refilled so
                // the data and display choices match the query's current columns.
                oElement.SQLQueryFields.CopyList(this.ucElementQuery.FieldList);

                FillFieldListboxes();
            }
        }

        private void fnQueryOverride_Click(object sender, EventArgs e)
        {
            ITInputListbox oElement = _Element as ITInputListbox;
            if (oElement != null)
            {
                // Nothing happens without a main form, since the script editor is opened there.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(oElement.SQLQueryOverrideScript, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        private void fnQueryAppend_Click(object sender, EventArgs e)
        {
            ITInputListbox oElement = _Element as ITInputListbox;
            if (oElement != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(oElement.SQLQueryAppendScript, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        private void cbItemDataField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                // do nothing, just exit
                return;
            }

            try
            {
                ITInputListbox oElement = _Element as ITInputListbox;
                if (oElement != null)
                {
                    // The undo entry is recorded before the assignment, so it captures the old
                    // DesignValue alongside the new one. Without a main form the value is still
                    // written, but no undo entry or change flag is recorded.
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(oElement.ItemDataField, oElement.ItemDataField.DesignValue, GlobalHelpers.SafeString(cbItemDataField.EditValue));

                    oElement.ItemDataField.DesignValue = GlobalHelpers.SafeString(cbItemDataField.EditValue);
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so a failed write does not escape the event
                // handler.
                ErrorLogging.LogException(ex);
            }
        }
        private void fnItemDataField_Click(object sender, EventArgs e)
        {
            ITInputListbox oElement = _Element as ITInputListbox;
            if (oElement != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(oElement.ItemDataField, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        private void cbDisplayField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                // do nothing, just exit
                return;
            }

            try
            {
                ITInputListbox oElement = _Element as ITInputListbox;
                if (oElement != null)
                {
                    // Same order as for the data field: record undo with the old value, write the
                    // new one, then mark the document changed.
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(oElement.DisplayField, oElement.DisplayField.DesignValue, GlobalHelpers.SafeString(cbDisplayField.EditValue));

                    oElement.DisplayField.DesignValue = GlobalHelpers.SafeString(cbDisplayField.EditValue);
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }
        private void fnDisplayField_Click(object sender, EventArgs e)
        {
            ITInputListbox oElement = _Element as ITInputListbox;
            if (oElement != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(oElement.DisplayField, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
    }
}
