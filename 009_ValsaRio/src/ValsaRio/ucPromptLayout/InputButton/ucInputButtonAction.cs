/*
 * Edits the press action and the three event scripts of an input-button element. Initialize stores
 * the element and parent form, shares one tooltip controller across the four script buttons and
 * binds each button to its script property. On Load the action combo is filled and UpdateStatus
 * syncs the icons and the selection. A loading flag keeps that first selection from being written
 * back. Picking an action records undo, writes the design value, refreshes the nearest
 * ucInputButtonProperties ancestor and sets the main form's change flag.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using EvneNex.Elements;
using NorsaTec;

namespace ValsaRio.ucPromptLayout.InputButton
{
    public partial class ucInputButtonAction : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// This is the element being edited. Every handler casts it to ITInputButton and does
        /// nothing when it is null or of another type.
        /// </summary>
        private ITElement _Element;
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// This is true only inside the Load handler. It makes any SelectedIndexChanged raised
        /// while the combo is filled and preselected return early, so the element is not modified
        /// and no undo entry is recorded.
        /// </summary>
        private bool _bFormLoading;


        public ucInputButtonAction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this before the control loads. Load runs UpdateStatus against _Element, so an
        /// element assigned later leaves the icons and the combo selection unsynced until
        /// UpdateStatus is called again.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            fnAction.ToolTipController = TTC;
            btnGetFocusEvent.ToolTipController = TTC;
            btnLoseFocusEvent.ToolTipController = TTC;
            btnOnClickedEvent.ToolTipController = TTC;

            ITInputButton element = _Element as ITInputButton;
            if (element != null)
            {

                fnAction.SetProperty(element.ButtonAction);
                btnGetFocusEvent.SetProperty(element.GetFocusEvent);
                btnLoseFocusEvent.SetProperty(element.LoseFocusEvent);
                btnOnClickedEvent.SetProperty(element.ClickedEvent);

            }
        }


        private void ucInputButtonAction_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;
            // Each item stores the SafeEnumToString form of an action type as its item data. The
            // change handler turns that data back into ActionTypes through SafeInt, so both sides
            // must keep the same conversion.
            cbAction.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Properties.Resources.InputButtonClickedScript, GlobalHelpers.SafeEnumToString(ITInputButton.ActionTypes.ScriptOnly)));
            cbAction.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Properties.Resources.InputButtonAcceptPrompt, GlobalHelpers.SafeEnumToString(ITInputButton.ActionTypes.AcceptPrompt)));
            cbAction.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Properties.Resources.InputButtonExitPrompt, GlobalHelpers.SafeEnumToString(ITInputButton.ActionTypes.ExitPrompt)));
            cbAction.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Properties.Resources.InputButtonPopupMenu, GlobalHelpers.SafeEnumToString(ITInputButton.ActionTypes.PopupMenu)));

            UpdateStatus();
            _bFormLoading = false;
        }
        /// <summary>
        /// Sets each button's image index from GlobalCore for its own property, then selects the
        /// combo item whose data matches the current action design value.
        /// </summary>
        public void UpdateStatus()
        {


            ITInputButton element = _Element as ITInputButton;
            if (element != null)
            {
                // set function button image
                fnAction.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.ButtonAction);
                btnOnClickedEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.ClickedEvent);
                btnGetFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.GetFocusEvent);
                btnLoseFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.LoseFocusEvent);


                GlobalHelpers.SafeSelectComboItemData(cbAction, GlobalHelpers.SafeEnumToString(element.ButtonAction.DesignValue));
            }

            bool bReadOnly = false;
            cbAction.Enabled = !bReadOnly;
        }

        private void cbAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputButton element = _Element as ITInputButton;
            if (element != null)
            {
                GlobalHelpers.ComboBoxItemData data = (GlobalHelpers.ComboBoxItemData)cbAction.SelectedItem;
                if (data != null)
                {
                    // The undo entry is recorded before the assignment below, because it needs the
                    // old design value and the assignment replaces it.
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.RecordUndoProperty(element.ButtonAction, element.ButtonAction.DesignValue, (ITInputButton.ActionTypes)GlobalHelpers.SafeInt(data.ItemData));

                    element.ButtonAction.DesignValue = (ITInputButton.ActionTypes)GlobalHelpers.SafeInt(data.ItemData);

                    // This walks up the parent chain to the first ucInputButtonProperties ancestor
                    // and refreshes it. If there is no such ancestor, the loop ends when Parent
                    // returns null.
                    Control control = this;
                    do
                    {
                        control = control.Parent;
                        if (control != null)
                        {
                            ucInputButtonProperties MainWidget = control as ucInputButtonProperties;
                            if (MainWidget != null)
                            {
                                MainWidget.UpdateStatus();
                                break;
                            }
                        }
                    } while (control != null);

                    // The document is marked as changed only after the value and the owning panel
                    // have been updated.
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Each of the four script buttons opens the main form's script editor on its own property,
        /// all in the same script language. With no main form, or no input-button element, the
        /// click does nothing.
        /// </summary>
        private void fnAction_Click(object sender, EventArgs e)
        {
            ITInputButton Element = _Element as ITInputButton;
            if (Element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Element.ButtonAction, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnOnClickedEvent_Click(object sender, EventArgs e)
        {
            ITInputButton Element = _Element as ITInputButton;
            if (Element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Element.ClickedEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnGetFocusEvent_Click(object sender, EventArgs e)
        {
            ITInputButton Element = _Element as ITInputButton;
            if (Element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Element.GetFocusEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnLoseFocusEvent_Click(object sender, EventArgs e)
        {
            ITInputButton Element = _Element as ITInputButton;
            if (Element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Element.LoseFocusEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
    }
}
