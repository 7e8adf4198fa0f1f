/*
 * Binds a caption-and-timestamp property panel to a digital ink input element so that editing a
 * control writes straight into that element's design values. Initialize stores the element, wires
 * the shared tooltip controller, binds each function button to its property, fills the enum combos
 * and then calls UpdateStatus to copy the element's current values into the editors. UpdateStatus
 * raises the inherited _bFormLoading flag while it writes to the controls, and every change
 * handler returns early while that flag is set, so a refresh never records undo steps or writes
 * values back. Each change handler first records an undo entry holding the old and new value, then
 * sets the design value, then marks the document as changed. Each function button opens a script
 * editor for its property instead of changing the design value.
 */
using System;
using System.Windows.Forms;

namespace ValsaRio.ucPromptLayout.InputDigitalInk
{
    public partial class ucInputDigitalInkCaption : ucPromptPropertiesBase
    {
        /// <summary>
        /// Only builds the control tree; the editors show no element data until Initialize has run.
        /// </summary>
        public ucInputDigitalInkCaption()
        {
            InitializeComponent();
        }

        // -------------------------------------
        // --- Initialization of the Controls
        // -------------------------------------
        public void Initialize(EvneNex.Elements.ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            // These inherited fields are what UpdateStatus and every handler read, so they must be
            // set before UpdateStatus is called at the end of this method.
            _Element = Element;
            _ParentForm = ParentForm;

            // --- Set the ToolTip Controller
            fnCaptionFontBlack.ToolTipController = TTC;
            fnCaptionFontHeight.ToolTipController = TTC;
            fnCaptionFontTransparent.ToolTipController = TTC;
            fnCaptionPosition.ToolTipController = TTC;
            fnCaptionText.ToolTipController = TTC;

            // The timestamp buttons get the same controller as the caption buttons, so one TTC
            // instance serves all eleven function-button tooltips.
            fnTimestampCustomFormat.ToolTipController = TTC;
            fnTimestampFontBlack.ToolTipController = TTC;
            fnTimestampFontHeight.ToolTipController = TTC;
            fnTimestampFontTransparent.ToolTipController = TTC;
            fnTimestampFormat.ToolTipController = TTC;
            fnTimestampPosition.ToolTipController = TTC;

            // When Element is not an ITInputDigitalInk, the buttons stay unbound, but the combos
            // below are still filled and UpdateStatus still runs.
            if (Element is EvneNex.Elements.ITInputDigitalInk inputDigitalInk)
            {
                fnCaptionFontBlack.SetProperty(inputDigitalInk.CaptionFontBlack);
                fnCaptionFontHeight.SetProperty(inputDigitalInk.CaptionFontHeight);
                fnCaptionFontTransparent.SetProperty(inputDigitalInk.CaptionFontTransparent);
                fnCaptionPosition.SetProperty(inputDigitalInk.CaptionPosition);
                fnCaptionText.SetProperty(inputDigitalInk.CaptionText);

                fnTimestampCustomFormat.SetProperty(inputDigitalInk.TimestampFormatCustom);
                fnTimestampFontBlack.SetProperty(inputDigitalInk.TimestampFontBlack);
                fnTimestampFontHeight.SetProperty(inputDigitalInk.TimestampFontHeight);
                fnTimestampFontTransparent.SetProperty(inputDigitalInk.TimestampFontTransparent);
                fnTimestampFormat.SetProperty(inputDigitalInk.TimestampFormat);
                fnTimestampPosition.SetProperty(inputDigitalInk.TimestampPosition);
            }

            // AddEnum fills the list from the enum, so EditValue holds enum values directly; the
            // casts in the SelectedIndexChanged handlers depend on this.
            cbCaptionPosition.Properties.Items.AddEnum(typeof(EvneNex.Elements.ITInputDigitalInk.CaptionPositions));

            // The timestamp position combo reuses the CaptionPositions enum, so both position
            // settings offer the same choices.
            cbTimestampPosition.Properties.Items.AddEnum(typeof(EvneNex.Elements.ITInputDigitalInk.CaptionPositions));
            // The Custom member of TimestampFormats is the value that enables the custom format
            // text box.
            cbTimestampFormat.Properties.Items.AddEnum(typeof(EvneNex.Elements.ITInputDigitalInk.TimestampFormats));

            // Runs only after the combos are filled, so assigning a design value to EditValue can
            // find a matching item.
            UpdateStatus();
        }

        /// <summary>
        /// Sets the flag around the refresh and then clears it, so after Load the flag is false
        /// whatever it was before.
        /// </summary>
        private void ucInputDigitalInkCaption_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;
            UpdateStatus();
            _bFormLoading = false;
        }

        // -------------------------------------
        // --- Update the Status of the Controls
        // -------------------------------------
        public override void UpdateStatus()
        {
            // Saving and restoring the flag, rather than clearing it, keeps nested calls correct:
            // called from Load with the flag already true, it saves true, keeps it true, and
            // restores true, leaving Load to clear it.
            bool bWasLoading = _bFormLoading;
            // While this is true, every change handler returns at once, so the assignments below,
            // which raise those handlers' events, neither record undo steps nor write back into
            // the element.
            _bFormLoading = true;
            try
            {
                if (_Element is EvneNex.Elements.ITInputDigitalInk inputDigitalInk)
                {
                    // The index returned for each property selects one of the two images in
                    // ilFunction, so the button's look follows the property's state.
                    fnCaptionFontBlack.ImageIndex = ValsaRio.GlobalCore.GetFunctionButtonImageIndex(inputDigitalInk.CaptionFontBlack);
                    fnCaptionFontHeight.ImageIndex = ValsaRio.GlobalCore.GetFunctionButtonImageIndex(inputDigitalInk.CaptionFontHeight);
                    fnCaptionFontTransparent.ImageIndex = ValsaRio.GlobalCore.GetFunctionButtonImageIndex(inputDigitalInk.CaptionFontTransparent);
                    fnCaptionPosition.ImageIndex = ValsaRio.GlobalCore.GetFunctionButtonImageIndex(inputDigitalInk.CaptionPosition);
                    fnCaptionText.ImageIndex = ValsaRio.GlobalCore.GetFunctionButtonImageIndex(inputDigitalInk.CaptionText);

                    fnTimestampCustomFormat.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(inputDigitalInk.TimestampFormatCustom);
                    fnTimestampFontBlack.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(inputDigitalInk.TimestampFontBlack);
                    fnTimestampFontHeight.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(inputDigitalInk.TimestampFontHeight);
                    fnTimestampFontTransparent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(inputDigitalInk.TimestampFontTransparent);
                    fnTimestampFormat.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(inputDigitalInk.TimestampFormat);
                    fnTimestampPosition.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(inputDigitalInk.TimestampPosition);

                    // Copies the design values into the editors; any change events this raises are
                    // ignored because of the flag set above.
                    cbCaptionPosition.EditValue = inputDigitalInk.CaptionPosition.DesignValue;
                    txtCaptionText.Text = inputDigitalInk.CaptionText.DesignValue;
                    // The spin edit takes a decimal, and the designer limits it to whole numbers
                    // up to 999.
                    spinCaptionFontHeight.Value = inputDigitalInk.CaptionFontHeight.DesignValue;
                    chkCaptionFontBlack.Checked = inputDigitalInk.CaptionFontBlack.DesignValue;
                    chkCaptionFontTransparent.Checked = inputDigitalInk.CaptionFontTransparent.DesignValue;

                    cbTimestampPosition.EditValue = inputDigitalInk.TimestampPosition.DesignValue;
                    cbTimestampFormat.EditValue = inputDigitalInk.TimestampFormat.DesignValue;
                    txtTimestampCustomFormat.Text = inputDigitalInk.TimestampFormatCustom.DesignValue;
                    spinTimestampFontHeight.Value = inputDigitalInk.TimestampFontHeight.DesignValue;
                    chkTimestampFontBlack.Checked = inputDigitalInk.TimestampFontBlack.DesignValue;
                    chkTimestampFontTransparent.Checked = inputDigitalInk.TimestampFontTransparent.DesignValue;
                }

                // With bDisabled false, every editor below is enabled except the custom format
                // box, whose state also depends on the selected format.
                bool bDisabled = false;

                cbCaptionPosition.Enabled = !bDisabled;
                txtCaptionText.Enabled = !bDisabled;
                spinCaptionFontHeight.Enabled = !bDisabled;
                chkCaptionFontBlack.Enabled = !bDisabled;
                chkCaptionFontTransparent.Enabled = !bDisabled;

                cbTimestampPosition.Enabled = !bDisabled;
                cbTimestampFormat.Enabled = !bDisabled;
                // The custom format box is editable only when the design format is Custom;
                // cbTimestampFormat_SelectedIndexChanged repeats this test so a format change
                // takes effect without a full refresh.
                txtTimestampCustomFormat.Enabled = (!bDisabled) && ((EvneNex.Elements.ITInputDigitalInk)_Element).TimestampFormat.DesignValue == EvneNex.Elements.ITInputDigitalInk.TimestampFormats.Custom;
                spinTimestampFontHeight.Enabled = !bDisabled;
                chkTimestampFontBlack.Enabled = !bDisabled;
                chkTimestampFontTransparent.Enabled = !bDisabled;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so control reaches the flag restore
                // below even when a refresh fails partway.
                NorsaTec.ErrorLogging.LogException(ex);
            }
            // Restores the caller's flag value instead of forcing false, as in the Load example
            // above.
            _bFormLoading = bWasLoading;
        }

        // ------------------------------
        // --- Caption Group
        // ------------------------------
        private void cbCaptionPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the event when UpdateStatus, not the user, changed the selection.
            if (_bFormLoading) return;

            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                // The undo entry is recorded before the assignment below so it still captures the
                // old design value; when MainForm is null the value is still stored, but no undo
                // entry is kept and the change flag is not set.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.CaptionPosition, element.CaptionPosition.DesignValue, cbCaptionPosition.EditValue);
                // The cast relies on EditValue holding a CaptionPositions value, as filled by
                // AddEnum in Initialize.
                element.CaptionPosition.DesignValue = (EvneNex.Elements.ITInputDigitalInk.CaptionPositions)cbCaptionPosition.EditValue;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }
        /// <summary>
        /// Opens a script editor for the property instead of changing its design value; there is no
        /// loading check because UpdateStatus never raises Click.
        /// </summary>
        private void fnCaptionPosition_Click(object sender, EventArgs e)
        {
            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(element.CaptionPosition, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        /// <summary>
        /// Same pattern as the position handler: each EditValueChanged records its own undo step
        /// holding the previous text.
        /// </summary>
        private void txtCaptionText_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.CaptionText, element.CaptionText.DesignValue, txtCaptionText.Text);
                element.CaptionText.DesignValue = txtCaptionText.Text;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }
        /// <summary>
        /// Same as fnCaptionPosition_Click, for the caption text property.
        /// </summary>
        private void fnCaptionText_Click(object sender, EventArgs e)
        {
            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(element.CaptionText, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        /// <summary>
        /// Follows the same undo, assign, change-flag order as the other handlers.
        /// </summary>
        private void spinCaptionFontHeight_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.CaptionFontHeight, element.CaptionFontHeight.DesignValue, spinCaptionFontHeight.Value);
                // The decimal is cast to int; since the spin edit accepts only whole numbers up to
                // 999, a value of 12 becomes 12 with nothing cut off.
                element.CaptionFontHeight.DesignValue = (int)spinCaptionFontHeight.Value;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }
        /// <summary>
        /// Opens the script editor for the caption font height property.
        /// </summary>
        private void fnCaptionFontHeight_Click(object sender, EventArgs e)
        {
            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(element.CaptionFontHeight, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        /// <summary>
        /// The checkbox state is written as-is: checked stores true, unchecked stores false.
        /// </summary>
        private void chkCaptionFontBlack_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.CaptionFontBlack, element.CaptionFontBlack.DesignValue, chkCaptionFontBlack.Checked);
                element.CaptionFontBlack.DesignValue = chkCaptionFontBlack.Checked;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }
        /// <summary>
        /// Opens the script editor for the caption black-text property.
        /// </summary>
        private void fnCaptionFontBlack_Click(object sender, EventArgs e)
        {
            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(element.CaptionFontBlack, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        /// <summary>
        /// Same pattern as chkCaptionFontBlack_CheckedChanged, for the transparent background
        /// setting.
        /// </summary>
        private void chkCaptionFontTransparent_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.CaptionFontTransparent, element.CaptionFontTransparent.DesignValue, chkCaptionFontTransparent.Checked);
                element.CaptionFontTransparent.DesignValue = chkCaptionFontTransparent.Checked;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }
        /// <summary>
        /// Opens the script editor for the caption transparent-background property.
        /// </summary>
        private void fnCaptionFontTransparent_Click(object sender, EventArgs e)
        {
            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(element.CaptionFontTransparent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        //-----------------------
        // --- Timestamp Group
        // ----------------------
        private void cbTimestampPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The timestamp position shares the CaptionPositions enum, so the cast below matches
            // how its combo was filled.
            if (_bFormLoading) return;

            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.TimestampPosition, element.TimestampPosition.DesignValue, cbTimestampPosition.EditValue);
                // As with the caption position, the undo entry above must come before this
                // assignment.
                element.TimestampPosition.DesignValue = (EvneNex.Elements.ITInputDigitalInk.CaptionPositions)cbTimestampPosition.EditValue;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }
        /// <summary>
        /// Opens the script editor for the timestamp position property.
        /// </summary>
        private void fnTimestampPosition_Click(object sender, EventArgs e)
        {
            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(element.TimestampPosition, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        /// <summary>
        /// Besides storing the value, this handler updates the custom format box so it can be used
        /// as soon as Custom is chosen.
        /// </summary>
        private void cbTimestampFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.TimestampFormat, element.TimestampFormat.DesignValue, cbTimestampFormat.EditValue);
                element.TimestampFormat.DesignValue = (EvneNex.Elements.ITInputDigitalInk.TimestampFormats)cbTimestampFormat.EditValue;
                // Example: choosing Custom enables txtTimestampCustomFormat; choosing any other
                // format disables it, though its text stays in TimestampFormatCustom.
                txtTimestampCustomFormat.Enabled = element.TimestampFormat.DesignValue == EvneNex.Elements.ITInputDigitalInk.TimestampFormats.Custom;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }
        /// <summary>
        /// Opens the script editor for the timestamp format property.
        /// </summary>
        private void fnTimestampFormat_Click(object sender, EventArgs e)
        {
            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(element.TimestampFormat, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        /// <summary>
        /// Stores the custom format text; the box can only be edited while the format is Custom,
        /// but the stored value remains when another format is chosen.
        /// </summary>
        private void txtTimestampCustomFormat_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.TimestampFormatCustom, element.TimestampFormatCustom.DesignValue, txtTimestampCustomFormat.Text);
                element.TimestampFormatCustom.DesignValue = txtTimestampCustomFormat.Text;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }
        /// <summary>
        /// Opens the script editor for the custom format property.
        /// </summary>
        private void fnTimestampCustomFormat_Click(object sender, EventArgs e)
        {
            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(element.TimestampFormatCustom, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Mirrors spinCaptionFontHeight_EditValueChanged for the timestamp font height.
        /// </summary>
        private void spinTimestampFontHeight_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.TimestampFontHeight, element.TimestampFontHeight.DesignValue, spinTimestampFontHeight.Value);
                // Same decimal-to-int cast as the caption height; the spin edit's range of whole
                // numbers up to 999 keeps the value intact.
                element.TimestampFontHeight.DesignValue = (int)spinTimestampFontHeight.Value;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }
        /// <summary>
        /// Opens the script editor for the timestamp font height property.
        /// </summary>
        private void fnTimestampFontHeight_Click(object sender, EventArgs e)
        {
            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(element.TimestampFontHeight, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        /// <summary>
        /// Same undo, assign, change-flag order as the caption black-text handler.
        /// </summary>
        private void chkTimestampFontBlack_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.TimestampFontBlack, element.TimestampFontBlack.DesignValue, chkTimestampFontBlack.Checked);
                element.TimestampFontBlack.DesignValue = chkTimestampFontBlack.Checked;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }
        /// <summary>
        /// Opens the script editor for the timestamp black-text property.
        /// </summary>
        private void fnTimestampFontBlack_Click(object sender, EventArgs e)
        {
            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(element.TimestampFontBlack, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        /// <summary>
        /// Writes the transparent background setting for the timestamp, separate from the caption's
        /// own setting.
        /// </summary>
        private void chkTimestampFontTransparent_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(element.TimestampFontTransparent, element.TimestampFontTransparent.DesignValue, chkTimestampFontTransparent.Checked);
                element.TimestampFontTransparent.DesignValue = chkTimestampFontTransparent.Checked;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }
        /// <summary>
        /// Opens the script editor for the timestamp transparent-background property, last of the
        /// eleven function buttons.
        /// </summary>
        private void fnTimestampFontTransparent_Click(object sender, EventArgs e)
        {
            if (_Element is EvneNex.Elements.ITInputDigitalInk element)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(element.TimestampFontTransparent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
    }
}
