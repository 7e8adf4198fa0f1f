/*
 * A property-panel user control for a radio button prompt element: it lets the user pick an
 * after-Enter action from a combo box and opens script editors for the element's event scripts.
 * Initialize stores the element and parent form, attaches the shared tooltip controller and binds
 * each script button to its property. The Load handler fills the combo and calls UpdateStatus,
 * which copies the element's current values into the buttons and combo. Edits to the combo are
 * written back to the element with an undo record and a change flag on the main form.
 */
using DevExpress.XtraEditors;
using EvneNex;
using EvneNex.Elements;
using System;
using System.Windows.Forms;
using static EvneNex.ITGlobalEnums;

namespace ValsaRio.ucPromptLayout.InputRadiobutton
{
    public partial class ucInputRadiobuttonAction : XtraUserControl
    {
        /// <summary>
        /// Held as the general element type; every handler casts it to ITInputRadiobutton and does
        /// nothing when that cast fails or Initialize has not been called.
        /// </summary>
        private ITElement _Element;

        protected frmPromptLayout _ParentForm;

        /// <summary>
        /// True only while Load fills the combo and syncs it, so that SelectedIndexChanged fired by
        /// those programmatic changes is not recorded as a user edit.
        /// </summary>
        private bool _bFormLoading = false;

        public ucInputRadiobuttonAction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Expected before the control loads, because Load's UpdateStatus reads _Element; without
        /// it the combo and icons stay at their designer defaults.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            fnAfterEnter.ToolTipController = TTC;

            btnClickEvent.ToolTipController = TTC;
            btnGetFocusEvent.ToolTipController = TTC;
            btnLoseFocusEvent.ToolTipController = TTC;
            btnValidationEvent.ToolTipController = TTC;
            btnValueChangedEvent.ToolTipController = TTC;

            // Binding only happens for a radio button element; for any other element type the
            // buttons get their tooltip controller but no property.
            ITInputRadiobutton pElement = _Element as ITInputRadiobutton;

            if (pElement != null)
            {
                fnAfterEnter.SetProperty(pElement.AfterEnterAction);

                btnClickEvent.SetProperty(pElement.ClickedEvent);
                btnGetFocusEvent.SetProperty(pElement.GetFocusEvent);
                btnLoseFocusEvent.SetProperty(pElement.LoseFocusEvent);
                btnValidationEvent.SetProperty(pElement.ValidationEvent);
                btnValueChangedEvent.SetProperty(pElement.ValueChangedEvent);
            }
        }

        private void ucInputRadiobuttonAction_Load(object sender, EventArgs e)
        {
            // Set before the combo items are added, since adding items and setting EditValue can
            // both raise SelectedIndexChanged.
            _bFormLoading = true;

            // The combo items come from the ITInput.AfterActions enum, so any new member of that
            // enum appears here without changes to this control.
            cbAfterEnter.Properties.Items.AddEnum(typeof(ITInput.AfterActions));

            UpdateStatus();
            _bFormLoading = false;
        }

        /// <summary>
        /// Public so other code can refresh the panel after the element changes elsewhere, for
        /// example after an undo.
        /// </summary>
        public void UpdateStatus()
        {
            ITInputRadiobutton pElement = _Element as ITInputRadiobutton;
            if (pElement != null)
            {
                // Each index picks an image from ilFunction, whose two keys are the plain and the
                // checked function icons.
                fnAfterEnter.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(pElement.AfterEnterAction);

                btnGetFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(pElement.GetFocusEvent);
                btnLoseFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(pElement.LoseFocusEvent);
                btnClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(pElement.ClickedEvent);
                btnValueChangedEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(pElement.ValueChangedEvent);
                btnValidationEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(pElement.ValidationEvent);

                cbAfterEnter.EditValue = pElement.AfterEnterAction.DesignValue;
            }

            bool bIsPortrait = false;

            cbAfterEnter.Enabled = !bIsPortrait;
        }

        private void cbAfterEnter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes made by Load so that opening the panel does not add an undo entry or
            // mark the document changed.
            if (_bFormLoading)
                return;

            ITInputRadiobutton pElement = _Element as ITInputRadiobutton;

            if (pElement != null)
            {
                // The undo entry is recorded before the assignment below because it needs the old
                // DesignValue; with no main form the value is still written but no undo or change
                // flag is kept.
                GlobalCore.MainForm?.RecordUndoProperty(pElement.AfterEnterAction, pElement.AfterEnterAction.DesignValue, (ITInput.AfterActions)cbAfterEnter.EditValue);
                pElement.AfterEnterAction.DesignValue = (ITInput.AfterActions)cbAfterEnter.EditValue;

                GlobalCore.MainForm?.SetChangeFlag();
            }
        }

        #region Action Event

        /// <summary>
        /// Each event button opens the script editor on its own property of the element, always in
        /// DRAVEVEXScriptLanguage; nothing happens when the element is not a radio button.
        /// </summary>
        private void fnAfterEnter_Click(object sender, EventArgs e)
        {
            ITInputRadiobutton pElement = _Element as ITInputRadiobutton;

            if (pElement != null)
                GlobalCore.MainForm?.AddScriptEditorForm(pElement.AfterEnterAction, ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void btnGetFocusEvent_Click(object sender, EventArgs e)
        {
            ITInputRadiobutton pElement = _Element as ITInputRadiobutton;

            if (pElement != null)
                GlobalCore.MainForm?.AddScriptEditorForm(pElement.GetFocusEvent, ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void btnLoseFocusEvent_Click(object sender, EventArgs e)
        {
            ITInputRadiobutton pElement = _Element as ITInputRadiobutton;

            if (pElement != null)
                GlobalCore.MainForm?.AddScriptEditorForm(pElement.LoseFocusEvent, ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void btnClickEvent_Click(object sender, EventArgs e)
        {
            ITInputRadiobutton pElement = _Element as ITInputRadiobutton;

            if (pElement != null)
                GlobalCore.MainForm?.AddScriptEditorForm(pElement.ClickedEvent, ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void btnValueChangedEvent_Click(object sender, EventArgs e)
        {
            ITInputRadiobutton pElement = _Element as ITInputRadiobutton;

            if (pElement != null)
                GlobalCore.MainForm?.AddScriptEditorForm(pElement.ValueChangedEvent, ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void btnValidationEvent_Click(object sender, EventArgs e)
        {
            ITInputRadiobutton pElement = _Element as ITInputRadiobutton;

            if (pElement != null)
                GlobalCore.MainForm?.AddScriptEditorForm(pElement.ValidationEvent, ScriptLanguage.DRAVEVEXScriptLanguage);
        }
        #endregion  // #region Action Event
    }
}
