using DevExpress.XtraEditors;
using EvneNex;
using EvneNex.Elements;
using System;
using System.Windows.Forms;

namespace ValsaRio.ucPromptLayout.InputText
{
    /// <summary>
    /// ITInputText program designer object action user control.
    /// </summary>
    public partial class ucInputTextAction : XtraUserControl
    {
        #region Class variables

        /// <summary>
        /// Element being edited.
        /// </summary>
        private ITElement _Element = default;

        /// <summary>
        /// Parent form we are nested in.
        /// </summary>
        protected frmPromptLayout _ParentForm = default;

        /// <summary>
        /// Flag to indicate we are in the middle of loading the form for correct processing of events.
        /// </summary>
        private bool _bFormLoading;

        #endregion

        #region Constructors
        /// <summary>
        /// Basic constructor to initialize user control.
        /// </summary>
        public ucInputTextAction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes user control
        /// </summary>
        /// <param name="Element">ITElement to work with.</param>
        /// <param name="ParentForm">Parent form we are nested in.</param>
        /// <param name="TTC">Common tool tip controller to utilize.</param>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;
            // Label with actions
            fnAfterEnter.ToolTipController = TTC;
            fnAfterScan.ToolTipController = TTC;

            // Property script labels
            btnClickEvent.ToolTipController = TTC;
            btnDoubleClickEvent.ToolTipController = TTC;
            btnGetFocusEvent.ToolTipController = TTC;
            btnKeypressEvent.ToolTipController = TTC;
            btnLeftImageClicked.ToolTipController = TTC;
            btnLoseFocusEvent.ToolTipController = TTC;
            btnRightImageClicked.ToolTipController = TTC;
            btnValidationEvent.ToolTipController = TTC;
            btnValueChangedEvent.ToolTipController = TTC;

            // The tool tip controller is set on every button whatever the element type, but the
            // script properties are bound only for an ITInputText.
            if (Element is ITInputText elInputText)
            {
                fnAfterEnter.SetProperty(elInputText.AfterEnterAction);
                fnAfterScan.SetProperty(elInputText.AfterScanAction);

                btnClickEvent.SetProperty(elInputText.ClickedEvent);
                btnDoubleClickEvent.SetProperty(elInputText.DoubleClickedEvent);
                btnGetFocusEvent.SetProperty(elInputText.GetFocusEvent);
                btnKeypressEvent.SetProperty(elInputText.KeypressEvent);
                btnLeftImageClicked.SetProperty(elInputText.LeftImageClickedEvent);
                btnLoseFocusEvent.SetProperty(elInputText.LoseFocusEvent);
                btnRightImageClicked.SetProperty(elInputText.RightImageClickedEvent);
                btnValidationEvent.SetProperty(elInputText.ValidationEvent);
                btnValueChangedEvent.SetProperty(elInputText.ValueChangedEvent);
            }
        }
        #endregion

        #region Form interface
        /// <summary>
        /// Form load event
        /// </summary>
        /// <param name="sender">Object firing the event</param>
        /// <param name="e">Event arguments</param>
        private void ucInputTextAction_Load(object sender, EventArgs e)
        {
            // While this flag is set, the combo SelectedIndexChanged handlers return at once, so
            // filling the lists and loading the current values here records no undo step and
            // raises no change flag.
            _bFormLoading = true;

            // The enum items must be added before UpdateStatus sets EditValue, so that value has a
            // matching entry to select in each combo.
            cbAfterScan.Properties.Items.AddEnum(typeof(ITInput.AfterActions));
            cbAfterEnter.Properties.Items.AddEnum(typeof(ITInput.AfterActions));

            UpdateStatus();
            // Cleared only after UpdateStatus, because setting EditValue there can raise
            // SelectedIndexChanged, which must not write back to the element while loading.
            _bFormLoading = false;
        }

        /// <summary>
        /// Updates compoents to current attribute status.
        /// </summary>
        public void UpdateStatus()
        {
            // Only an ITInputText element has these properties. For any other element type, or a
            // null one, the buttons and combos keep whatever they showed before.
            if (_Element is ITInputText elInputText)
            {
                // Action property script indicators
                fnAfterScan.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(elInputText.AfterScanAction);
                fnAfterEnter.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(elInputText.AfterEnterAction);
                btnGetFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(elInputText.GetFocusEvent);
                btnLoseFocusEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(elInputText.LoseFocusEvent);
                btnClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(elInputText.ClickedEvent);
                btnDoubleClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(elInputText.DoubleClickedEvent);
                btnKeypressEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(elInputText.KeypressEvent);
                btnValueChangedEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(elInputText.ValueChangedEvent);
                btnValidationEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(elInputText.ValidationEvent);
                btnLeftImageClicked.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(elInputText.LeftImageClickedEvent);
                btnRightImageClicked.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(elInputText.RightImageClickedEvent);

                // These assignments can raise SelectedIndexChanged. Outside of loading, that runs
                // the handler, which records an undo step even though the value comes from the
                // element itself.
                cbAfterScan.EditValue = elInputText.AfterScanAction.DesignValue;
                cbAfterEnter.EditValue = elInputText.AfterEnterAction.DesignValue;
            }

            // bStatus is always false here, so both combos always end up enabled.
            var bStatus = false;

            cbAfterScan.Enabled = !bStatus;
            cbAfterEnter.Enabled = !bStatus;
        }

        #endregion

        #region Action events

        /// <summary>
        /// Event hit when we change what to do after the item is scanned.
        /// </summary>
        /// <param name="sender">Object firing the event.</param>
        /// <param name="e">Event arguments</param>
        private void cbAfterScan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This skips changes caused by filling the combo during load, so they do not reach the
            // undo history.
            if (_bFormLoading) return;
            if (_Element is ITInputText elInputText)
            {
                // The undo step is recorded before the assignment below, because it has to capture
                // the old DesignValue while that value is still on the element. If the order were
                // swapped, the old and new values would be the same.
                if (!(GlobalCore.MainForm is null)) GlobalCore.MainForm.RecordUndoProperty(elInputText.AfterScanAction, elInputText.AfterScanAction.DesignValue,
                    (ITInput.AfterActions)cbAfterScan.EditValue);
                // The element is updated even when there is no main form. Only the undo record and
                // the change flag depend on it.
                elInputText.AfterScanAction.DesignValue = (ITInput.AfterActions)cbAfterScan.EditValue;

                if (!(GlobalCore.MainForm is null)) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Hit when we click on the property script button indicating what happens after scanning.
        /// </summary>
        /// <param name="sender">Object firing the event.</param>
        /// <param name="e">Event arguments</param>
        private void fnAfterScan_Click(object sender, EventArgs e)
        {
            // The script editor is opened for the action property itself, not for its DesignValue,
            // so a script and the chosen action can both exist on the same property.
            if (_Element is ITInputText elInputText)
            {
                // Without a main form there is nowhere to host the editor, so the click does
                // nothing.
                if (!(GlobalCore.MainForm is null)) GlobalCore.MainForm.AddScriptEditorForm(elInputText.AfterScanAction, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Event hit when we change what to do after the Enter key is pressed on the keyboard.
        /// </summary>
        /// <param name="sender">Object firing the event.</param>
        /// <param name="e">Event arguments</param>
        private void cbAfterEnter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (_Element is ITInputText elInputText)
            {
                // As with the scan action, the undo step must be taken before the assignment so it
                // keeps the previous DesignValue.
                if (!(GlobalCore.MainForm is null)) GlobalCore.MainForm.RecordUndoProperty(elInputText.AfterEnterAction, elInputText.AfterEnterAction.DesignValue,
                    (ITInput.AfterActions)cbAfterEnter.EditValue);
                // The same cast rule applies: EditValue must be an AfterActions value.
                elInputText.AfterEnterAction.DesignValue = (ITInput.AfterActions)cbAfterEnter.EditValue;

                if (!(GlobalCore.MainForm is null)) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Hit when we click on the property script button indicating what happens after the Enter key is pressed.
        /// </summary>
        /// <param name="sender">Object firing the event</param>
        /// <param name="e">Event arguments.</param>
        private void fnAfterEnter_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputText elInputText)
            {
                if (!(GlobalCore.MainForm is null)) GlobalCore.MainForm.AddScriptEditorForm(elInputText.AfterEnterAction, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        #endregion

        #region Event events

        /// <summary>
        /// Hit when we click on the get focus property script button. 
        /// </summary>
        /// <param name="sender">Object firing the event.</param>
        /// <param name="e">Event arguments</param>
        private void btnGetFocusEvent_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputText elInputText)
            {
                if (!(GlobalCore.MainForm is null)) GlobalCore.MainForm.AddScriptEditorForm(elInputText.GetFocusEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Hit when we click on the lose focus property script button. 
        /// </summary>
        /// <param name="sender">Object firing the event.</param>
        /// <param name="e">Event arguments</param>
        private void btnLoseFocusEvent_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputText elInputText)
            {
                if (!(GlobalCore.MainForm is null)) GlobalCore.MainForm.AddScriptEditorForm(elInputText.LoseFocusEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Hit when we click on the On Click property script button. 
        /// </summary>
        /// <param name="sender">Object firing the event.</param>
        /// <param name="e">Event arguments</param>
        private void btnClickEvent_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputText elInputText)
            {
                if (!(GlobalCore.MainForm is null)) GlobalCore.MainForm.AddScriptEditorForm(elInputText.ClickedEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Hit when we click on the On Double Click property script button. 
        /// </summary>
        /// <param name="sender">Object firing the event.</param>
        /// <param name="e">Event arguments</param>
        private void btnDoubleClickEvent_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputText elInputText)
            {
                if (!(GlobalCore.MainForm is null)) GlobalCore.MainForm.AddScriptEditorForm(elInputText.DoubleClickedEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Hit when we click on the On Keypress property script button. 
        /// </summary>
        /// <param name="sender">Object firing the event.</param>
        /// <param name="e">Event arguments</param>
        private void btnKeypressEvent_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputText elInputText)
            {
                if (!(GlobalCore.MainForm is null)) GlobalCore.MainForm.AddScriptEditorForm(elInputText.KeypressEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Hit when we click on the On Value Changed property script button. 
        /// </summary>
        /// <param name="sender">Object firing the event.</param>
        /// <param name="e">Event arguments</param>
        private void btnValueChangedEvent_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputText elInputText)
            {
                if (!(GlobalCore.MainForm is null)) GlobalCore.MainForm.AddScriptEditorForm(elInputText.ValueChangedEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Hit when we click on the On Validation property script button. 
        /// </summary>
        /// <param name="sender">Object firing the event.</param>
        /// <param name="e">Event arguments</param>
        private void btnValidationEvent_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputText elInputText)
            {
                if (!(GlobalCore.MainForm is null)) GlobalCore.MainForm.AddScriptEditorForm(elInputText.ValidationEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Hit when we click on the On Left Image Clicked property script button. 
        /// </summary>
        /// <param name="sender">Object firing the event.</param>
        /// <param name="e">Event arguments</param>
        private void btnLeftImageClicked_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputText elInputText)
            {
                if (!(GlobalCore.MainForm is null)) GlobalCore.MainForm.AddScriptEditorForm(elInputText.LeftImageClickedEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Hit when we click on the On Right Image Clicked property script button. 
        /// </summary>
        /// <param name="sender">Object firing the event.</param>
        /// <param name="e">Event arguments</param>
        private void btnRightImageClicked_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputText elInputText)
            {
                if (!(GlobalCore.MainForm is null)) GlobalCore.MainForm.AddScriptEditorForm(elInputText.RightImageClickedEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        #endregion    

    }
}
