/*
 * Binds the appearance properties of an ITInputCombobox to the editors on this panel: text,
 * background and border colors, border widths and the OS default style flag. Initialize must run
 * first to store the element and parent form and to hand each function button its script property
 * and the shared tooltip controller. When the control loads, and whenever UpdateStatus is called,
 * the element's design values are pushed into the editors while _bFormLoading is true, so the
 * editors' change events return early. Once loading is done, a user edit records undo, writes the
 * design value, sets the change flag and refreshes the parent form. Each function button opens a
 * script editor for its own property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex.Elements;
using static EvneNex.ITGlobalEnums;

namespace ValsaRio.ucPromptLayout.InputCombobox
{
    public partial class ucInputComboboxAppearance : DevExpress.XtraEditors.XtraUserControl
    {
        //Private Variables
        private ITElement _Element;
        /// <summary>
        /// Parent layout form; every value handler calls its UpdateStatus after writing to the
        /// element.
        /// </summary>
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// True while code, not the user, is setting editor values; every value handler checks it
        /// and returns early so that loading does not create undo entries or change flags.
        /// </summary>
        private bool _bFormLoading;

        public ucInputComboboxAppearance()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the control loads, because the Load handler and UpdateStatus read
        /// _Element; any element that is not an ITInputCombobox leaves the function buttons unbound
        /// and the editors at their designer defaults.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            //assign tooltip controller
            fnTextEnabled.ToolTipController = TTC;
            // All eleven function buttons share the single tooltip controller passed in by the
            // caller.
            fnTextDisabled.ToolTipController = TTC;
            fnTextSelected.ToolTipController = TTC;
            fnBackgroundEnabled.ToolTipController = TTC;
            fnBackgroundDisabled.ToolTipController = TTC;
            fnBackgroundSelected.ToolTipController = TTC;
            fnBorderColor.ToolTipController = TTC;
            fnBorderWidth.ToolTipController = TTC;
            fnFocusedBorderColor.ToolTipController = TTC;
            fnFocusedBorderWidth.ToolTipController = TTC;
            fnOSDefaultStyle.ToolTipController = TTC;

            //tie in the function buttons to script elements
            if (_Element is ITInputCombobox p_element)
            {
                // Each button is tied to the element property it scripts, in the same pairing that
                // its Click handler later passes to AddScriptEditorForm.
                fnTextEnabled.SetProperty(p_element.ForegroundColor);
                fnTextDisabled.SetProperty(p_element.DisabledForegroundColor);
                fnTextSelected.SetProperty(p_element.SelectedForegroundColor);
                fnBackgroundEnabled.SetProperty(p_element.BackgroundColor);
                fnBackgroundDisabled.SetProperty(p_element.DisabledBackgroundColor);
                fnBackgroundSelected.SetProperty(p_element.SelectedBackgroundColor);
                fnBorderColor.SetProperty(p_element.BorderColor);
                fnBorderWidth.SetProperty(p_element.BorderWidth);
                fnFocusedBorderColor.SetProperty(p_element.FocusedBorderColor);
                fnFocusedBorderWidth.SetProperty(p_element.FocusedBorderWidth);
                fnOSDefaultStyle.SetProperty(p_element.OSDefaultStyle);
            }
        }

        /// <summary>
        /// Runs once when the control is first loaded, which is after Initialize has stored the
        /// element.
        /// </summary>
        private void ucInputComboboxAppearance_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;

            // The AutomaticColor of each of the eight color edits is set to the matching
            // property's DefaultValue, so the edit's automatic choice matches the element's
            // default; the two track bars and the check box take no default here.
            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                //set colors
                colorTextEnabled.Properties.AutomaticColor = p_element.ForegroundColor.DefaultValue;
                colorTextDisabled.Properties.AutomaticColor = p_element.DisabledForegroundColor.DefaultValue;
                colorTextSelected.Properties.AutomaticColor = p_element.SelectedForegroundColor.DefaultValue;

                colorBackgroundEnabled.Properties.AutomaticColor = p_element.BackgroundColor.DefaultValue;
                colorBackgroundDisabled.Properties.AutomaticColor = p_element.DisabledBackgroundColor.DefaultValue;
                colorBackgroundSelected.Properties.AutomaticColor = p_element.SelectedBackgroundColor.DefaultValue;

                colorBorder.Properties.AutomaticColor = p_element.BorderColor.DefaultValue;
                colorFocusedBorder.Properties.AutomaticColor = p_element.FocusedBorderColor.DefaultValue;
            }

            //remove transparent colors, for method purposes
            colorTextEnabled.RemoveColorByName("Web", "Transparent");
            // The same Web palette entry is removed from all eight color edits, so none of them
            // offers Transparent as a pick.
            colorTextDisabled.RemoveColorByName("Web", "Transparent");
            colorTextSelected.RemoveColorByName("Web", "Transparent");

            colorBorder.RemoveColorByName("Web", "Transparent");
            colorFocusedBorder.RemoveColorByName("Web", "Transparent");

            colorBackgroundSelected.RemoveColorByName("Web", "Transparent");
            colorBackgroundDisabled.RemoveColorByName("Web", "Transparent");
            colorBackgroundEnabled.RemoveColorByName("Web", "Transparent");

            //update status
            UpdateStatus();

            // UpdateStatus already clears the flag on return, so any step added between the call
            // above and this line would run with the flag false and fire the value handlers as if
            // the user had made the change.
            _bFormLoading = false;
        }

        /// <summary>
        /// this method refreshes the status of the form based on the current element
        /// </summary>
        public void UpdateStatus()
        {
            // Raised so that the assignments below, which fire EditValueChanged and
            // CheckedChanged, are ignored by the value handlers.
            _bFormLoading = true;

            //load customized colors
            colorTextEnabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            // Each edit receives the result of its own LoadCustomColors call; a handler saves an
            // edit's custom colors after a user change, and the next UpdateStatus here reloads
            // them into all eight edits.
            colorTextDisabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorTextSelected.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

            colorBackgroundEnabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorBackgroundDisabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorBackgroundSelected.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

            colorBorder.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorFocusedBorder.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

            //setup values to fields
            if (_Element is ITInputCombobox)
            {
                // With any other element type the image indexes and values below are left as they
                // are, and only the custom colors and enabled states change.
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                //refresh toolbutton icons
                fnTextEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(p_element.ForegroundColor);
                // GetFunctionButtonImageIndex picks the icon from ilFunction, which holds two
                // images, for each property; this runs on every refresh so the icons follow the
                // properties after scripts are edited.
                fnTextDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(p_element.DisabledForegroundColor);
                fnTextSelected.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(p_element.SelectedForegroundColor);
                fnBackgroundEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(p_element.BackgroundColor);
                fnBackgroundDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(p_element.DisabledBackgroundColor);
                fnBackgroundSelected.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(p_element.SelectedBackgroundColor);
                fnBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(p_element.BorderColor);
                fnBorderWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(p_element.BorderWidth);
                fnFocusedBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(p_element.FocusedBorderColor);
                fnFocusedBorderWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(p_element.FocusedBorderWidth);
                fnOSDefaultStyle.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(p_element.OSDefaultStyle);

                //Set values to color edits
                colorTextEnabled.Color = p_element.ForegroundColor.DesignValue;
                // DesignValue, not DefaultValue, fills the editors; for example if
                // ForegroundColor.DesignValue is red, the text Enabled edit shows red while the
                // flag keeps its handler from writing red back.
                colorTextDisabled.Color = p_element.DisabledForegroundColor.DesignValue;
                colorTextSelected.Color = p_element.SelectedForegroundColor.DesignValue;

                colorBackgroundEnabled.Color = p_element.BackgroundColor.DesignValue;
                colorBackgroundDisabled.Color = p_element.DisabledBackgroundColor.DesignValue;
                colorBackgroundSelected.Color = p_element.SelectedBackgroundColor.DesignValue;

                colorBorder.Color = p_element.BorderColor.DesignValue;
                // The width track bars take the integer design value directly.
                trackBorderWidth.Value = p_element.BorderWidth.DesignValue;

                colorFocusedBorder.Color = p_element.FocusedBorderColor.DesignValue;
                trackFocusedBorder.Value = p_element.FocusedBorderWidth.DesignValue; 

                // Setting Checked here also runs chkOSDefaultStyle_CheckedChanged, whose first two
                // lines enable or disable both groups before its loading check, so the groups
                // follow the loaded value.
                chkOSDefaultStyle.Checked = p_element.OSDefaultStyle.DesignValue;
            }


            // DisableControls is a local fixed at false, so each Enabled assignment below enables
            // its control; a group disabled by the OS default style check box still disables its
            // children.
            bool DisableControls = false;

            //disable controls
            colorTextEnabled.Enabled = !DisableControls;
            colorTextDisabled.Enabled = !DisableControls;
            colorTextSelected.Enabled = !DisableControls;

            colorBackgroundEnabled.Enabled = !DisableControls;
            colorBackgroundDisabled.Enabled = !DisableControls;
            colorBackgroundSelected.Enabled = !DisableControls;

            colorBorder.Enabled = !DisableControls;
            colorFocusedBorder.Enabled = !DisableControls;

            colorTextEnabled.Enabled = !DisableControls;
            colorTextDisabled.Enabled = !DisableControls;
            colorTextSelected.Enabled = !DisableControls;

            colorBackgroundEnabled.Enabled = !DisableControls;
            colorBackgroundDisabled.Enabled = !DisableControls;
            colorBackgroundSelected.Enabled = !DisableControls;

            colorBorder.Enabled = !DisableControls;
            trackBorderWidth.Enabled = !DisableControls;

            colorFocusedBorder.Enabled = !DisableControls;
            trackFocusedBorder.Enabled = !DisableControls;

            chkOSDefaultStyle.Enabled = !DisableControls;

            // Cleared only at the end, after every editor assignment above has raised its change
            // event.
            _bFormLoading = false;
        }

        #region colors

        /// <summary>
        /// Same sequence as the other value handlers: skip while loading, record undo, write the
        /// design value, save custom colors, set the change flag, refresh the parent.
        /// </summary>
        private void colorTextEnabled_EditValueChanged(object sender, EventArgs e)
        {
            //dont call it if the form is loading
            if (_bFormLoading) return;

            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                // The undo entry is recorded before the assignment below, because it reads the
                // current DesignValue as the old value; swapping the two would record the new
                // color as both old and new.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(p_element.ForegroundColor, p_element.ForegroundColor.DesignValue, colorTextEnabled.Color);

                // For example picking blue records (ForegroundColor, previous color, blue), then
                // stores blue as the design value.
                p_element.ForegroundColor.DesignValue = colorTextEnabled.Color;
                // Persists this edit's custom color list after a user change so the next
                // UpdateStatus loads it into all eight edits.
                GlobalHelpers.SaveCustomColors(colorTextEnabled.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                // Runs even when GlobalCore.MainForm is null, because only the undo and change
                // flag steps are guarded.
                _ParentForm.UpdateStatus();
            }
        }
        /// <summary>
        /// Opens the script editor for the same property this button was bound to in Initialize; it
        /// does not check the loading flag because clicking a button does not change any editor
        /// value.
        /// </summary>
        private void fnTextEnabled_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(p_element.ForegroundColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same flow as the Enabled text handler, applied to DisabledForegroundColor.
        /// </summary>
        private void colorTextDisabled_EditValueChanged(object sender, EventArgs e)
        {
            //dont call it if the form is loading
            if (_bFormLoading) return;

            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(p_element.DisabledForegroundColor, p_element.DisabledForegroundColor.DesignValue, colorTextDisabled.Color);

                p_element.DisabledForegroundColor.DesignValue = colorTextDisabled.Color;
                GlobalHelpers.SaveCustomColors(colorTextDisabled.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }
        private void fnTextDisabled_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(p_element.DisabledForegroundColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same flow as the Enabled text handler, applied to SelectedForegroundColor.
        /// </summary>
        private void colorTextSelected_EditValueChanged(object sender, EventArgs e)
        {
            //dont call it if the form is loading
            if (_bFormLoading) return;

            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(p_element.SelectedForegroundColor, p_element.SelectedForegroundColor.DesignValue, colorTextSelected.Color);

                p_element.SelectedForegroundColor.DesignValue = colorTextSelected.Color;
                GlobalHelpers.SaveCustomColors(colorTextSelected.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }
        private void fnTextSelected_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(p_element.SelectedForegroundColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Background handlers follow the text handlers, each writing its own background property.
        /// </summary>
        private void colorBackgroundEnabled_EditValueChanged(object sender, EventArgs e)
        {
            //dont call it if the form is loading
            if (_bFormLoading) return;

            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(p_element.BackgroundColor, p_element.BackgroundColor.DesignValue, colorBackgroundEnabled.Color);

                p_element.BackgroundColor.DesignValue = colorBackgroundEnabled.Color;
                GlobalHelpers.SaveCustomColors(colorBackgroundEnabled.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }
        private void fnBackgroundEnabled_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(p_element.BackgroundColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorBackgroundDisabled_EditValueChanged(object sender, EventArgs e)
        {
            //dont call it if the form is loading
            if (_bFormLoading) return;

            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(p_element.DisabledBackgroundColor, p_element.DisabledBackgroundColor.DesignValue, colorBackgroundDisabled.Color);

                p_element.DisabledBackgroundColor.DesignValue = colorBackgroundDisabled.Color;
                GlobalHelpers.SaveCustomColors(colorBackgroundDisabled.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }
        private void fnBackgroundDisabled_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(p_element.DisabledBackgroundColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorBackgroundSelected_EditValueChanged(object sender, EventArgs e)
        {
            //dont call it if the form is loading
            if (_bFormLoading) return;

            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(p_element.SelectedBackgroundColor, p_element.SelectedBackgroundColor.DesignValue, colorBackgroundSelected.Color);

                p_element.SelectedBackgroundColor.DesignValue = colorBackgroundSelected.Color;
                GlobalHelpers.SaveCustomColors(colorBackgroundSelected.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }
        private void fnBackgroundSelected_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(p_element.SelectedBackgroundColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorBorder_EditValueChanged(object sender, EventArgs e)
        {
            //dont call it if the form is loading
            if (_bFormLoading) return;

            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(p_element.BorderColor, p_element.BorderColor.DesignValue, colorBorder.Color);

                p_element.BorderColor.DesignValue = colorBorder.Color;
                GlobalHelpers.SaveCustomColors(colorBorder.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }
        private void fnBorderColor_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(p_element.BorderColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Width handlers differ from the color handlers only in taking the track bar's Value and
        /// saving no custom colors.
        /// </summary>
        private void trackBorderWidth_EditValueChanged(object sender, EventArgs e)
        {
            //dont call it if the form is loading
            if (_bFormLoading) return;

            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(p_element.BorderWidth, p_element.BorderWidth.DesignValue, trackBorderWidth.Value);

                // The track bar's integer Value is stored as the design width after its old value
                // was recorded for undo.
                p_element.BorderWidth.DesignValue = trackBorderWidth.Value;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }
        private void fnBorderWidth_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(p_element.BorderWidth, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorFocusedBorder_EditValueChanged(object sender, EventArgs e)
        {
            //dont call it if the form is loading
            if (_bFormLoading) return;

            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(p_element.FocusedBorderColor, p_element.FocusedBorderColor.DesignValue, colorFocusedBorder.Color);

                p_element.FocusedBorderColor.DesignValue = colorFocusedBorder.Color;
                GlobalHelpers.SaveCustomColors(colorFocusedBorder.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }
        private void fnFocusedBorderColor_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(p_element.FocusedBorderColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same flow as trackBorderWidth_EditValueChanged, applied to FocusedBorderWidth.
        /// </summary>
        private void trackFocusedBorder_EditValueChanged(object sender, EventArgs e)
        {
            //dont call it if the form is loading
            if (_bFormLoading) return;

            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(p_element.FocusedBorderWidth, p_element.FocusedBorderWidth.DesignValue, trackFocusedBorder.Value);

                p_element.FocusedBorderWidth.DesignValue = trackFocusedBorder.Value;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }
        private void fnFocusedBorderWidth_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(p_element.FocusedBorderWidth, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Unlike the other handlers, the first step runs even while loading, so both groups are
        /// enabled or disabled to match the check box whether the change came from the user or from
        /// UpdateStatus.
        /// </summary>
        private void chkOSDefaultStyle_CheckedChanged(object sender, EventArgs e)
        {
            // For example when checked, Checked is true and both grpBorders and grpColors become
            // disabled; unchecking enables them again.
            grpBorders.Enabled = !chkOSDefaultStyle.Checked;
            grpColors.Enabled = !chkOSDefaultStyle.Checked;

            //dont call it if the form is loading
            if (_bFormLoading) return;

            // The rest runs only for a user change: the old value is recorded for undo before the
            // new checked state is written to OSDefaultStyle.
            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(p_element.OSDefaultStyle, p_element.OSDefaultStyle.DesignValue, chkOSDefaultStyle.Checked);

                // The check box state becomes the boolean design value of OSDefaultStyle.
                p_element.OSDefaultStyle.DesignValue = chkOSDefaultStyle.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }
        /// <summary>
        /// Opens the script editor for OSDefaultStyle, the property fnOSDefaultStyle was bound to
        /// in Initialize.
        /// </summary>
        private void fnOSDefaultStyle_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputCombobox)
            {
                ITInputCombobox p_element = (ITInputCombobox)_Element;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(p_element.OSDefaultStyle, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        #endregion
    }
}
