/*
 * Edits the after-scan and after-enter actions and six event scripts of an input listview element
 * inside a property panel. Initialize stores the element and parent form, shares one tooltip
 * controller across the buttons and gives each button its script property. The Load handler fills
 * both combos from the AfterActions enum and calls UpdateStatus while _bFormLoading is set. Combo
 * changes record an undo step, write the new DesignValue and set the main form's change flag,
 * while button clicks open a script editor for the matching property. Each handler acts only when
 * the element is an ITInputListview.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using EvneNex.Elements;
using static EvneNex.Elements.ITInput;
using static EvneNex.ITGlobalEnums;

namespace ValsaRio.ucPromptLayout.InputListview
{
    public partial class ucInputListviewAction : XtraUserControl
    {
        /// <summary>
        /// Set by Initialize and read by every handler below; a value that is not an
        /// ITInputListview makes them all do nothing.
        /// </summary>
        ITElement _Element = null;
        protected frmPromptLayout _ParentForm = null;
        /// <summary>
        /// True only while Load fills the combos and calls UpdateStatus, so the
        /// SelectedIndexChanged handlers return early and loading values is not recorded as a user
        /// edit.
        /// </summary>
        bool _bFormLoading = false;

        public ucInputListviewAction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this before Load runs, because Load reads _Element through UpdateStatus; otherwise
        /// the combos and button images stay unset until UpdateStatus is called again.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            fnAfterEnter.ToolTipController = TTC;
            fnAfterScan.ToolTipController = TTC;
            btnClickEvent.ToolTipController = TTC;
            btnDoubleClickEvent.ToolTipController = TTC;
            btnGetFocusEvent.ToolTipController = TTC;
            btnLoseFocusEvent.ToolTipController = TTC;
            btnValidationEvent.ToolTipController = TTC;
            btnValueChangedEvent.ToolTipController = TTC;

            // Only an ITInputListview hands its script properties to the buttons; any other
            // element leaves them unbound.
            if (Element is ITInputListview x)
            {
                fnAfterEnter.SetProperty(x.AfterEnterAction);
                fnAfterScan.SetProperty(x.AfterScanAction);
                btnClickEvent.SetProperty(x.ClickedEvent);
                btnDoubleClickEvent.SetProperty(x.DoubleClickedEvent);
                btnGetFocusEvent.SetProperty(x.GetFocusEvent);
                btnLoseFocusEvent.SetProperty(x.LoseFocusEvent);
                btnValidationEvent.SetProperty(x.ValidationEvent);
                btnValueChangedEvent.SetProperty(x.ValueChangedEvent);
            }
        }


        /// EventHandlers *********************************************************

        private void ucInputListviewAction_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;

            // Both combos list the same AfterActions values, so the casts in the
            // SelectedIndexChanged handlers expect an AfterActions in EditValue.
            cbAfterScan.Properties.Items.AddEnum(typeof(AfterActions));
            cbAfterEnter.Properties.Items.AddEnum(typeof(AfterActions));

            UpdateStatus();

            _bFormLoading = false;
        }

        /// <summary>
        /// Sets each button's image from its property through
        /// GlobalCore.GetFunctionButtonImageIndex and puts each property's DesignValue into its
        /// combo; outside Load, _bFormLoading is false, so any SelectedIndexChanged raised here
        /// runs the full handler.
        /// </summary>
        public void UpdateStatus()
        {
            if (_Element is ITInputListview x)
            {
                fnAfterScan.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(x.AfterScanAction);
                fnAfterEnter.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(x.AfterEnterAction);
                btnGetFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(x.GetFocusEvent);
                btnLoseFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(x.LoseFocusEvent);
                btnClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(x.ClickedEvent);
                btnDoubleClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(x.DoubleClickedEvent);
                btnValueChangedEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(x.ValueChangedEvent);
                btnValidationEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(x.ValidationEvent);

                cbAfterScan.EditValue = x.AfterScanAction.DesignValue;
                cbAfterEnter.EditValue = x.AfterEnterAction.DesignValue;
            }

            // disable is always false here, so both combos end up enabled.
            bool disable = false;

            cbAfterScan.Enabled = !disable;
            cbAfterEnter.Enabled = !disable;
        }

        private void cbAfterScan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returning here keeps the values set during Load from being written back as a change.
            if (_bFormLoading == true) return;

            if (_Element is ITInputListview x)
            {
                // The undo step takes the old DesignValue before it is overwritten below; with no
                // main form the value is still written, but no undo step or change flag is
                // recorded.
                if (GlobalCore.MainForm != null) 
                    GlobalCore.MainForm.RecordUndoProperty(x.AfterScanAction, x.AfterScanAction.DesignValue, (AfterActions)cbAfterScan.EditValue);

                x.AfterScanAction.DesignValue = (AfterActions)cbAfterScan.EditValue;
                if (GlobalCore.MainForm != null) 
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the AfterScanAction script in an editor on the main form, using the
        /// DRAVEVEXScriptLanguage setting; with no main form nothing opens.
        /// </summary>
        private void fnAfterScan_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputListview x)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(x.AfterScanAction, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same steps as the after-scan combo, applied to AfterEnterAction.
        /// </summary>
        private void cbAfterEnter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true) return;

            if (_Element is ITInputListview x)
            {
                if (GlobalCore.MainForm != null) 
                    GlobalCore.MainForm.RecordUndoProperty(x.AfterEnterAction, x.AfterEnterAction.DesignValue, (AfterActions)cbAfterEnter.EditValue);

                x.AfterEnterAction.DesignValue = (AfterActions)cbAfterEnter.EditValue;
                if (GlobalCore.MainForm != null) 
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the AfterEnterAction script the same way the after-scan button does.
        /// </summary>
        private void fnAfterEnter_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputListview x)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(x.AfterEnterAction, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// The six event buttons share one pattern: each opens its own event property in a script
        /// editor, and does nothing without a main form.
        /// </summary>
        private void btnGetFocusEvent_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputListview x)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(x.GetFocusEvent, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnLoseFocusEvent_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputListview x)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(x.LoseFocusEvent, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnClickEvent_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputListview x)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(x.ClickedEvent, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnDoubleClickEvent_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputListview x)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(x.DoubleClickedEvent, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnValueChangedEvent_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputListview x)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(x.ValueChangedEvent, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// ValidationEvent is opened like the other events; its image is refreshed only when
        /// UpdateStatus runs.
        /// </summary>
        private void btnValidationEvent_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputListview x)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(x.ValidationEvent, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
    }
}
