/*
 * Edits the action settings of a calendar input element: a combo picks what happens after Enter,
 * and six script buttons open a script editor for the element's after-Enter action and its five
 * event scripts. Initialize must run first, since it stores the element and binds each button to
 * its script property. Load then fills the combo and calls UpdateStatus, which pushes the
 * element's current values into the controls. Combo changes are written back to the element with
 * an undo record, and button clicks hand the matching script to the main form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using EvneNex.Elements;
using EvneNex.Reports;

namespace ValsaRio.ucPromptLayout.InputCalendar
{
    public partial class ucInputCalendarAction : XtraUserControl
    {
        /// <summary>
        /// Held as the general element type and cast to ITInputCalendar in every method; each
        /// method does nothing if the cast fails.
        /// </summary>
        private ITElement _Element;
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// Stays true while Load fills the combo, so changes the code makes itself are not recorded
        /// as user edits. If the element is not a calendar input it is never cleared, and combo
        /// changes are then ignored.
        /// </summary>
        private bool _bFormLoading;

        public ucInputCalendarAction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One tooltip controller is shared by all six script buttons. Each button gets its
        /// matching script property from the element.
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

            ITInputCalendar ipt = _Element as ITInputCalendar;
            if (ipt != null)
            {
                fnAfterEnter.SetProperty(ipt.AfterEnterAction);
                btnClickEvent.SetProperty(ipt.ClickedEvent);
                btnGetFocusEvent.SetProperty(ipt.GetFocusEvent);
                btnLoseFocusEvent.SetProperty(ipt.LoseFocusEvent);
                btnValidationEvent.SetProperty(ipt.ValidationEvent);
                btnValueChangedEvent.SetProperty(ipt.ValueChangedEvent);
            }
        }

        /// <summary>
        /// The combo items come from the AfterActions enum, so its EditValue holds that enum and
        /// can be cast back to it in the change handler.
        /// </summary>
        private void ucInputCalendarAction_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;
            cbAfterEnter.Properties.Items.AddEnum(typeof (ITInput.AfterActions));
            
            if (_Element is ITInputCalendar)
            {
                UpdateStatus();
                _bFormLoading = false;
            }
        }

        /// <summary>
        /// Public so the parent can refresh the controls after the element changes elsewhere; each
        /// button's image index is derived from the state of its script.
        /// </summary>
        public void UpdateStatus()
        {
            ITInputCalendar ipt = _Element as ITInputCalendar;
            if (ipt != null)
            {
                fnAfterEnter.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ipt.AfterEnterAction);
                btnGetFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ipt.GetFocusEvent);
                btnLoseFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ipt.LoseFocusEvent);
                btnClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ipt.ClickedEvent);
                btnValueChangedEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ipt.ValueChangedEvent);
                btnValidationEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ipt.ValidationEvent);
                // Setting EditValue can raise SelectedIndexChanged; during Load the loading flag
                // suppresses it.
                cbAfterEnter.EditValue = ipt.AfterEnterAction.DesignValue;
            }

            bool bEnabled = false;

            cbAfterEnter.Enabled = !bEnabled;
        }

        #region Action
        /// <summary>
        /// Applies a combo choice to the element's design value, records it for undo and marks the
        /// document changed.
        /// </summary>
        private void cbAfterEnter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputCalendar ipt = _Element as ITInputCalendar;
            if (ipt != null)
            {
                // The undo record is built before the assignment because it needs the old design
                // value, which the next step overwrites.
                if (GlobalCore.MainForm != null)
                   GlobalCore.MainForm.RecordUndoProperty(ipt.AfterEnterAction, ipt.AfterEnterAction.DesignValue, (ITInput.AfterActions)cbAfterEnter.EditValue);

                ipt.AfterEnterAction.DesignValue = (ITInput.AfterActions)(cbAfterEnter.EditValue);
                if (GlobalCore.MainForm != null)
                   GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// This and the five handlers below follow one pattern: open a script editor for one script
        /// of the element, or do nothing when there is no main form or the element is not a
        /// calendar input.
        /// </summary>
        private void fnAfterEnter_Click(object sender, EventArgs e)
        {
            var iae = _Element as ITInputCalendar;
            if (iae != null)
            {
                if (GlobalCore.MainForm != null)
                   GlobalCore.MainForm.AddScriptEditorForm(iae.AfterEnterAction, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnGetFocusEvent_Click(object sender, EventArgs e)
        {
            var iae = _Element as ITInputCalendar;
            if (iae != null)
            {
                if (GlobalCore.MainForm != null)
                   GlobalCore.MainForm.AddScriptEditorForm(iae.GetFocusEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnLoseFocusEvent_Click(object sender, EventArgs e)
        {
            var iae = _Element as ITInputCalendar;
            if (iae != null)
            {
                if (GlobalCore.MainForm != null)
                   GlobalCore.MainForm.AddScriptEditorForm(iae.LoseFocusEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnClickEvent_Click(object sender, EventArgs e)
        {
            var iae = _Element as ITInputCalendar;
            if (iae != null)
            {
                if (GlobalCore.MainForm != null)
                   GlobalCore.MainForm.AddScriptEditorForm(iae.ClickedEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnValueChangedEvent_Click(object sender, EventArgs e)
        {
            var iae = _Element as ITInputCalendar;
            if (iae != null)
            {
                if (GlobalCore.MainForm != null)
                   GlobalCore.MainForm.AddScriptEditorForm(iae.ValueChangedEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnValidationEvent_Click(object sender, EventArgs e)
        {
            var iae = _Element as ITInputCalendar;
            if (iae != null)
            {
                if (GlobalCore.MainForm != null)
                   GlobalCore.MainForm.AddScriptEditorForm(iae.ValidationEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        #endregion
    }
}
