/*
 * Provides a property-panel control that edits the appearance properties of a date-time picker
 * element: text and background colors for the enabled, disabled and selected states, border and
 * focused-border color and width, and an OS default style switch. Initialize must run first to
 * store the element and parent form and bind each function button to its property. The Load
 * handler then sets default swatches and palette contents and calls UpdateStatus, which copies the
 * element's design values into the editors while _bFormLoading suppresses the change handlers.
 * After that, each editor change records undo, writes the value back, flags the document as
 * changed and asks the parent form to refresh. Each function button opens a script editor for its
 * property.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;

namespace ValsaRio.ucPromptLayout.InputDateTimePicker
{
    /// <summary>
    /// A hosted panel whose controls are created in InitializeComponent; it holds no state beyond
    /// the three fields below.
    /// </summary>
    public class ucInputDateTimePickerAppearance : XtraUserControl
    {
        #region Variables
        /// <summary>
        /// Element being edited; every method casts it to ITInputDateTimePicker and does nothing
        /// element-related when it is null or of another type.
        /// </summary>
        private ITElement _Element = null;
        /// <summary>
        /// Every value handler calls UpdateStatus on this form without a null check, so Initialize
        /// must supply it before the user edits anything.
        /// </summary>
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// While true, the value-change handlers return at once, so assigning editor values from
        /// code neither writes back to the element nor records undo.
        /// </summary>
        bool _bFormLoading = false;
        #endregion
        #region Constructors
        public ucInputDateTimePickerAppearance()
        {
            // Subscribes the change handlers; any that fire here find _Element still null and make
            // no change.
            InitializeComponent();
        }
        #endregion
        #region Control Overrides
        /// <summary>
        /// Binds the panel to one element. It must run before Load, because Load and UpdateStatus
        /// read _Element and the handlers use _ParentForm.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            // The ten color and width function buttons share the caller's tooltip controller;
            // fnOSDefaultStyle is not included in this list.
            fnTextEnabled.ToolTipController = TTC;
            fnTextDisabled.ToolTipController = TTC;
            fnTextSelected.ToolTipController = TTC;
            fnBackgroundEnabled.ToolTipController = TTC;
            fnBackgroundDisabled.ToolTipController = TTC;
            fnBackgroundSelected.ToolTipController = TTC;
            fnBorderColor.ToolTipController = TTC;
            fnBorderWidth.ToolTipController = TTC;
            fnFocusedBorderColor.ToolTipController = TTC;
            fnFocusedBorderWidth.ToolTipController = TTC;

            // When the element is not a date-time picker, the buttons keep their tooltip
            // controller but are given no property.
            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null)
            {
                // Each button is given the property object it stands for, the same one its Click
                // handler later opens in the script editor.
                fnTextEnabled.SetProperty(TextBox.ForegroundColor);
                fnTextDisabled.SetProperty(TextBox.DisabledForegroundColor);
                fnTextSelected.SetProperty(TextBox.SelectedForegroundColor);

                fnBackgroundEnabled.SetProperty(TextBox.BackgroundColor);
                fnBackgroundDisabled.SetProperty(TextBox.DisabledBackgroundColor);
                fnBackgroundSelected.SetProperty(TextBox.SelectedBackgroundColor);

                fnBorderColor.SetProperty(TextBox.BorderColor);
                fnBorderWidth.SetProperty(TextBox.BorderWidth);

                fnFocusedBorderColor.SetProperty(TextBox.FocusedBorderColor);
                fnFocusedBorderWidth.SetProperty(TextBox.FocusedBorderWidth);
            }
        }

        /// <summary>
        /// Runs once when the control loads: it sets defaults and palettes, then fills every editor
        /// through UpdateStatus.
        /// </summary>
        private void ucInputDateTimePickerAppearance_Load(object sender, EventArgs e)
        {
            // Raised first so that palette edits and the value fill below cannot trigger the
            // change handlers.
            _bFormLoading = true;

            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null)
            {
                // The automatic swatch of each picker shows the property's DefaultValue, not its
                // current design value.
                colorTextEnabled.Properties.AutomaticColor = TextBox.ForegroundColor.DefaultValue;
                colorTextDisabled.Properties.AutomaticColor = TextBox.DisabledForegroundColor.DefaultValue;
                colorTextSelected.Properties.AutomaticColor = TextBox.SelectedForegroundColor.DefaultValue;

                colorBackgroundEnabled.Properties.AutomaticColor = TextBox.BackgroundColor.DefaultValue;
                colorBackgroundDisabled.Properties.AutomaticColor = TextBox.DisabledBackgroundColor.DefaultValue;
                colorBackgroundSelected.Properties.AutomaticColor = TextBox.SelectedBackgroundColor.DefaultValue;

                colorBorder.Properties.AutomaticColor = TextBox.BorderColor.DefaultValue;
                colorFocusedBorder.Properties.AutomaticColor = TextBox.FocusedBorderColor.DefaultValue;
            }

            // Transparent is removed from the Web palette of all eight color pickers, including
            // the three background pickers further down.
            colorTextEnabled.RemoveColorByName("Web", "Transparent");
            colorTextDisabled.RemoveColorByName("Web", "Transparent");
            colorTextSelected.RemoveColorByName("Web", "Transparent");

            colorBorder.RemoveColorByName("Web", "Transparent");
            colorFocusedBorder.RemoveColorByName("Web", "Transparent");

            colorBackgroundSelected.RemoveColorByName("Web", "Transparent");
            colorBackgroundDisabled.RemoveColorByName("Web", "Transparent");
            colorBackgroundEnabled.RemoveColorByName("Web", "Transparent");

            // UpdateStatus sets _bFormLoading to false before it returns, so the line below only
            // repeats that state.
            UpdateStatus();
            _bFormLoading = false;
        }

        /// <summary>
        /// Public so a caller can resync the panel with the element, for example after an undo or a
        /// script change. It may be called repeatedly, and it ends with _bFormLoading false
        /// whatever its value was on entry.
        /// </summary>
        public void UpdateStatus()
        {
            // Keeps the assignments below from being treated as user edits by the handlers.
            _bFormLoading = true;

            // LoadCustomColors is called once per picker, so each picker receives its own result.
            // This is also how a custom color saved by one picker's handler appears in the others.
            colorTextEnabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorTextDisabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorTextSelected.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

            colorBackgroundEnabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorBackgroundDisabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorBackgroundSelected.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

            colorBorder.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorFocusedBorder.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null)
            {
                // GlobalCore chooses the icon for each button from its property; ilFunction holds
                // two images, at indexes 0 and 1.
                fnTextEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(TextBox.ForegroundColor);
                fnTextDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(TextBox.DisabledForegroundColor);
                fnTextSelected.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(TextBox.SelectedForegroundColor);

                fnBackgroundEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(TextBox.BackgroundColor);
                fnBackgroundDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(TextBox.DisabledBackgroundColor);
                fnBackgroundSelected.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(TextBox.SelectedBackgroundColor);

                fnBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(TextBox.BorderColor);
                fnBorderWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(TextBox.BorderWidth);

                fnFocusedBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(TextBox.FocusedBorderColor);
                fnFocusedBorderWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(TextBox.FocusedBorderWidth);

                // Editors show DesignValue. The DefaultValue set in Load only supplies the
                // automatic swatch.
                colorTextEnabled.Color = TextBox.ForegroundColor.DesignValue;
                colorTextDisabled.Color = TextBox.DisabledForegroundColor.DesignValue;
                colorTextSelected.Color = TextBox.SelectedForegroundColor.DesignValue;

                colorBackgroundEnabled.Color = TextBox.BackgroundColor.DesignValue;
                colorBackgroundDisabled.Color = TextBox.DisabledBackgroundColor.DesignValue;
                colorBackgroundSelected.Color = TextBox.SelectedBackgroundColor.DesignValue;

                colorBorder.Color = TextBox.BorderColor.DesignValue;
                // Width properties map directly to the track bar's integer Value; this designer
                // code sets no Minimum or Maximum.
                trackBorderWidth.Value = TextBox.BorderWidth.DesignValue;

                colorFocusedBorder.Color = TextBox.FocusedBorderColor.DesignValue;
                trackFocusedBorder.Value = TextBox.FocusedBorderWidth.DesignValue;

                // Setting Checked here raises CheckedChanged, which updates the group enablement
                // before it stops at the loading guard.
                chkOSDefaultStyle.Checked = TextBox.OSDefaultStyle.DesignValue;
            }

            // bEditable is a constant false here, so every color picker and track bar listed below
            // ends up enabled.
            bool bEditable = false;
            colorTextEnabled.Enabled = !bEditable;
            colorTextDisabled.Enabled = !bEditable;
            colorTextSelected.Enabled = !bEditable;

            colorBackgroundEnabled.Enabled = !bEditable;
            colorBackgroundDisabled.Enabled = !bEditable;
            colorBackgroundSelected.Enabled = !bEditable;

            colorBorder.Enabled = !bEditable;
            colorFocusedBorder.Enabled = !bEditable;

            colorTextEnabled.Enabled = !bEditable;
            colorTextDisabled.Enabled = !bEditable;
            colorTextSelected.Enabled = !bEditable;

            colorBackgroundEnabled.Enabled = !bEditable;
            colorBackgroundDisabled.Enabled = !bEditable;
            colorBackgroundSelected.Enabled = !bEditable;

            colorBorder.Enabled = !bEditable;
            trackBorderWidth.Enabled = !bEditable;

            colorFocusedBorder.Enabled = !bEditable;
            trackFocusedBorder.Enabled = !bEditable;

            // Cleared only after all editor values are set, so the change events they raised have
            // already been ignored.
            _bFormLoading = false;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Template for all color handlers. It ignores events raised from code, records undo,
        /// writes the new value, saves the palette, marks the document changed and refreshes the
        /// parent.
        /// </summary>
        private void colorTextEnabled_EditValueChanged(object sender, EventArgs e)
        {
            // Returns during Load and UpdateStatus, when the new value comes from the element
            // rather than from the user.
            if (_bFormLoading) return;

            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null)
            {
                // Undo must be recorded before the assignment below, because it reads the current
                // DesignValue as the old value; reversing the two lines would record the new color
                // as both old and new.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(TextBox.ForegroundColor, TextBox.ForegroundColor.DesignValue, colorTextEnabled.Color);
                // Without MainForm the undo and change-flag steps are skipped, but the element is
                // still updated.
                TextBox.ForegroundColor.DesignValue = colorTextEnabled.Color;
                // Persists the picker's custom colors so that the next UpdateStatus can load them
                // into every picker.
                GlobalHelpers.SaveCustomColors(colorTextEnabled.Properties.CustomColors);
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                // Refreshes the parent form, which may depend on the new value.
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for ForegroundColor. Unlike the value handlers it is not gated
        /// by _bFormLoading, but it needs both a date-time picker element and MainForm.
        /// </summary>
        private void fnTextEnabled_Click(object sender, EventArgs e)
        {
            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null && GlobalCore.MainForm != null)
            {
                // Every function button in this panel opens its property with the same script
                // language value.
                GlobalCore.MainForm.AddScriptEditorForm(TextBox.ForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Follows the same undo-then-assign pattern for DisabledForegroundColor.
        /// </summary>
        private void colorTextDisabled_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(TextBox.DisabledForegroundColor, TextBox.DisabledForegroundColor.DesignValue, colorTextDisabled.Color);
                TextBox.DisabledForegroundColor.DesignValue = colorTextDisabled.Color;
                GlobalHelpers.SaveCustomColors(colorTextDisabled.Properties.CustomColors);
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for DisabledForegroundColor.
        /// </summary>
        private void fnTextDisabled_Click(object sender, EventArgs e)
        {
            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(TextBox.DisabledForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Follows the same undo-then-assign pattern for SelectedForegroundColor.
        /// </summary>
        private void colorTextSelected_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(TextBox.SelectedForegroundColor, TextBox.SelectedForegroundColor.DesignValue, colorTextSelected.Color);
                TextBox.SelectedForegroundColor.DesignValue = colorTextSelected.Color;
                GlobalHelpers.SaveCustomColors(colorTextSelected.Properties.CustomColors);
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for SelectedForegroundColor.
        /// </summary>
        private void fnTextSelected_Click(object sender, EventArgs e)
        {
            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(TextBox.SelectedForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Follows the same pattern for BackgroundColor, the background in the enabled state.
        /// </summary>
        private void colorBackgroundEnabled_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(TextBox.BackgroundColor, TextBox.BackgroundColor.DesignValue, colorBackgroundEnabled.Color);
                TextBox.BackgroundColor.DesignValue = colorBackgroundEnabled.Color;
                GlobalHelpers.SaveCustomColors(colorBackgroundEnabled.Properties.CustomColors);
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for BackgroundColor.
        /// </summary>
        private void fnBackgroundEnabled_Click(object sender, EventArgs e)
        {
            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(TextBox.BackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Follows the same pattern for DisabledBackgroundColor.
        /// </summary>
        private void colorBackgroundDisabled_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(TextBox.DisabledBackgroundColor, TextBox.DisabledBackgroundColor.DesignValue, colorBackgroundDisabled.Color);
                TextBox.DisabledBackgroundColor.DesignValue = colorBackgroundDisabled.Color;
                GlobalHelpers.SaveCustomColors(colorBackgroundDisabled.Properties.CustomColors);
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for DisabledBackgroundColor.
        /// </summary>
        private void fnBackgroundDisabled_Click(object sender, EventArgs e)
        {
            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(TextBox.DisabledBackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Follows the same pattern for SelectedBackgroundColor.
        /// </summary>
        private void colorBackgroundSelected_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(TextBox.SelectedBackgroundColor, TextBox.SelectedBackgroundColor.DesignValue, colorBackgroundSelected.Color);
                TextBox.SelectedBackgroundColor.DesignValue = colorBackgroundSelected.Color;
                GlobalHelpers.SaveCustomColors(colorBackgroundSelected.Properties.CustomColors);
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for SelectedBackgroundColor.
        /// </summary>
        private void fnBackgroundSelected_Click(object sender, EventArgs e)
        {
            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(TextBox.SelectedBackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Follows the same pattern for the standard BorderColor.
        /// </summary>
        private void colorBorder_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(TextBox.BorderColor, TextBox.BorderColor.DesignValue, colorBorder.Color);
                TextBox.BorderColor.DesignValue = colorBorder.Color;
                GlobalHelpers.SaveCustomColors(colorBorder.Properties.CustomColors);
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for BorderColor.
        /// </summary>
        private void fnBorderColor_Click(object sender, EventArgs e)
        {
            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(TextBox.BorderColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Width handlers follow the color pattern but do not save custom colors, since a track bar
        /// has no palette.
        /// </summary>
        private void trackBorderWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null)
            {
                // The old width is read before the assignment, for the same reason as in the color
                // handlers.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(TextBox.BorderWidth, TextBox.BorderWidth.DesignValue, trackBorderWidth.Value);
                TextBox.BorderWidth.DesignValue = trackBorderWidth.Value;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for BorderWidth.
        /// </summary>
        private void fnBorderWidth_Click(object sender, EventArgs e)
        {
            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(TextBox.BorderWidth, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Follows the color pattern for FocusedBorderColor, the border shown while the picker has
        /// focus.
        /// </summary>
        private void colorFocusedBorder_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(TextBox.FocusedBorderColor, TextBox.FocusedBorderColor.DesignValue, colorFocusedBorder.Color);
                TextBox.FocusedBorderColor.DesignValue = colorFocusedBorder.Color;
                GlobalHelpers.SaveCustomColors(colorFocusedBorder.Properties.CustomColors);
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for FocusedBorderColor.
        /// </summary>
        private void fnFocusedBorderColor_Click(object sender, EventArgs e)
        {
            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(TextBox.FocusedBorderColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Follows the width pattern for FocusedBorderWidth.
        /// </summary>
        private void trackFocusedBorder_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(TextBox.FocusedBorderWidth, TextBox.FocusedBorderWidth.DesignValue, trackFocusedBorder.Value);
                TextBox.FocusedBorderWidth.DesignValue = trackFocusedBorder.Value;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for FocusedBorderWidth.
        /// </summary>
        private void fnFocusedBorderWidth_Click(object sender, EventArgs e)
        {
            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(TextBox.FocusedBorderWidth, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Enables or disables both groups before the loading guard, so they match the checkbox
        /// even when UpdateStatus sets it; only the write-back is suppressed.
        /// </summary>
        private void chkOSDefaultStyle_CheckedChanged(object sender, EventArgs e)
        {
            // When the checkbox is checked, every color and border editor inside the two groups is
            // disabled; toggling a group's Enabled does not change the individual editors' own
            // Enabled settings made in UpdateStatus.
            grpBorders.Enabled = !chkOSDefaultStyle.Checked;
            grpColors.Enabled = !chkOSDefaultStyle.Checked;

            if (_bFormLoading) return;

            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null)
            {
                // Records the old boolean before overwriting it, as the color and width handlers
                // do.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(TextBox.OSDefaultStyle, TextBox.OSDefaultStyle.DesignValue, chkOSDefaultStyle.Checked);
                TextBox.OSDefaultStyle.DesignValue = chkOSDefaultStyle.Checked;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for OSDefaultStyle; like the other buttons, it needs a date-time
        /// picker element and MainForm.
        /// </summary>
        private void fnOSDefaultStyle_Click(object sender, EventArgs e)
        {
            ITInputDateTimePicker TextBox = _Element as ITInputDateTimePicker;
            if (TextBox != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(TextBox.OSDefaultStyle, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The controls added to Controls are
            // disposed by the base call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputDateTimePickerAppearance));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.grpBorders = new DevExpress.XtraEditors.GroupControl();
            this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
            this.trackFocusedBorder = new DevExpress.XtraEditors.TrackBarControl();
            this.fnFocusedBorderWidth = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.fnFocusedBorderColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.colorFocusedBorder = new ZColorPickEdit();
            this.groupControl8 = new DevExpress.XtraEditors.GroupControl();
            this.trackBorderWidth = new DevExpress.XtraEditors.TrackBarControl();
            this.fnBorderWidth = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.fnBorderColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.colorBorder = new ZColorPickEdit();
            this.grpColors = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.fnBackgroundSelected = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundSelected = new ZColorPickEdit();
            this.fnBackgroundDisabled = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.fnBackgroundEnabled = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundDisabled = new ZColorPickEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundEnabled = new ZColorPickEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.fnTextSelected = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.colorTextSelected = new ZColorPickEdit();
            this.fnTextDisabled = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.fnTextEnabled = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.colorTextDisabled = new ZColorPickEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.colorTextEnabled = new ZColorPickEdit();
            this.fnOSDefaultStyle = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.chkOSDefaultStyle = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBorders)).BeginInit();
            this.grpBorders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
            this.groupControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackFocusedBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackFocusedBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorFocusedBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).BeginInit();
            this.groupControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBorderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpColors)).BeginInit();
            this.grpColors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundSelected.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextSelected.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOSDefaultStyle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // grpBorders
            // 
            this.grpBorders.Controls.Add(this.groupControl7);
            this.grpBorders.Controls.Add(this.groupControl8);
            this.grpBorders.Location = new System.Drawing.Point(3, 155);
            this.grpBorders.Name = "grpBorders";
            this.grpBorders.Size = new System.Drawing.Size(453, 117);
            this.grpBorders.TabIndex = 38;
            this.grpBorders.Text = "Borders";
            // 
            // groupControl7
            // 
            this.groupControl7.Controls.Add(this.trackFocusedBorder);
            this.groupControl7.Controls.Add(this.fnFocusedBorderWidth);
            this.groupControl7.Controls.Add(this.labelControl8);
            this.groupControl7.Controls.Add(this.fnFocusedBorderColor);
            this.groupControl7.Controls.Add(this.labelControl9);
            this.groupControl7.Controls.Add(this.colorFocusedBorder);
            this.groupControl7.Location = new System.Drawing.Point(230, 24);
            this.groupControl7.Name = "groupControl7";
            this.groupControl7.Size = new System.Drawing.Size(218, 85);
            this.groupControl7.TabIndex = 28;
            this.groupControl7.Text = "Focused Border";
            // 
            // trackFocusedBorder
            // 
            this.trackFocusedBorder.EditValue = null;
            this.trackFocusedBorder.Location = new System.Drawing.Point(68, 46);
            this.trackFocusedBorder.Name = "trackFocusedBorder";
            this.trackFocusedBorder.Properties.ShowValueToolTip = true;
            this.trackFocusedBorder.Size = new System.Drawing.Size(112, 45);
            this.trackFocusedBorder.TabIndex = 27;
            this.trackFocusedBorder.EditValueChanged += new System.EventHandler(this.trackFocusedBorder_EditValueChanged);
            // 
            // fnFocusedBorderWidth
            // 
            this.fnFocusedBorderWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnFocusedBorderWidth.ImageIndex = 0;
            this.fnFocusedBorderWidth.ImageList = this.ilFunction;
            this.fnFocusedBorderWidth.Location = new System.Drawing.Point(186, 50);
            this.fnFocusedBorderWidth.Name = "fnFocusedBorderWidth";
            this.fnFocusedBorderWidth.Size = new System.Drawing.Size(22, 20);
            this.fnFocusedBorderWidth.TabIndex = 26;
            this.fnFocusedBorderWidth.TabStop = false;
            this.fnFocusedBorderWidth.Click += new System.EventHandler(this.fnFocusedBorderWidth_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(20, 53);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(32, 13);
            this.labelControl8.TabIndex = 25;
            this.labelControl8.Text = "Width:";
            // 
            // fnFocusedBorderColor
            // 
            this.fnFocusedBorderColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnFocusedBorderColor.ImageIndex = 0;
            this.fnFocusedBorderColor.ImageList = this.ilFunction;
            this.fnFocusedBorderColor.Location = new System.Drawing.Point(186, 24);
            this.fnFocusedBorderColor.Name = "fnFocusedBorderColor";
            this.fnFocusedBorderColor.Size = new System.Drawing.Size(22, 20);
            this.fnFocusedBorderColor.TabIndex = 24;
            this.fnFocusedBorderColor.TabStop = false;
            this.fnFocusedBorderColor.Click += new System.EventHandler(this.fnFocusedBorderColor_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(20, 27);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(29, 13);
            this.labelControl9.TabIndex = 23;
            this.labelControl9.Text = "Color:";
            // 
            // colorFocusedBorder
            // 
            this.colorFocusedBorder.EditValue = System.Drawing.Color.Empty;
            this.colorFocusedBorder.Location = new System.Drawing.Point(68, 24);
            this.colorFocusedBorder.Name = "colorFocusedBorder";
            this.colorFocusedBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorFocusedBorder.Properties.ShowSystemColors = false;
            this.colorFocusedBorder.Size = new System.Drawing.Size(112, 20);
            this.colorFocusedBorder.TabIndex = 22;
            this.colorFocusedBorder.EditValueChanged += new System.EventHandler(this.colorFocusedBorder_EditValueChanged);
            // 
            // groupControl8
            // 
            this.groupControl8.Controls.Add(this.trackBorderWidth);
            this.groupControl8.Controls.Add(this.fnBorderWidth);
            this.groupControl8.Controls.Add(this.labelControl11);
            this.groupControl8.Controls.Add(this.fnBorderColor);
            this.groupControl8.Controls.Add(this.labelControl12);
            this.groupControl8.Controls.Add(this.colorBorder);
            this.groupControl8.Location = new System.Drawing.Point(5, 24);
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.Size = new System.Drawing.Size(218, 85);
            this.groupControl8.TabIndex = 27;
            this.groupControl8.Text = "Standard Border";
            // 
            // trackBorderWidth
            // 
            this.trackBorderWidth.EditValue = null;
            this.trackBorderWidth.Location = new System.Drawing.Point(68, 46);
            this.trackBorderWidth.Name = "trackBorderWidth";
            this.trackBorderWidth.Properties.ShowValueToolTip = true;
            this.trackBorderWidth.Size = new System.Drawing.Size(112, 45);
            this.trackBorderWidth.TabIndex = 27;
            this.trackBorderWidth.EditValueChanged += new System.EventHandler(this.trackBorderWidth_EditValueChanged);
            // 
            // fnBorderWidth
            // 
            this.fnBorderWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBorderWidth.ImageIndex = 0;
            this.fnBorderWidth.ImageList = this.ilFunction;
            this.fnBorderWidth.Location = new System.Drawing.Point(186, 50);
            this.fnBorderWidth.Name = "fnBorderWidth";
            this.fnBorderWidth.Size = new System.Drawing.Size(22, 20);
            this.fnBorderWidth.TabIndex = 26;
            this.fnBorderWidth.TabStop = false;
            this.fnBorderWidth.Click += new System.EventHandler(this.fnBorderWidth_Click);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(20, 53);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(32, 13);
            this.labelControl11.TabIndex = 25;
            this.labelControl11.Text = "Width:";
            // 
            // fnBorderColor
            // 
            this.fnBorderColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBorderColor.ImageIndex = 0;
            this.fnBorderColor.ImageList = this.ilFunction;
            this.fnBorderColor.Location = new System.Drawing.Point(186, 24);
            this.fnBorderColor.Name = "fnBorderColor";
            this.fnBorderColor.Size = new System.Drawing.Size(22, 20);
            this.fnBorderColor.TabIndex = 24;
            this.fnBorderColor.TabStop = false;
            this.fnBorderColor.Click += new System.EventHandler(this.fnBorderColor_Click);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(20, 27);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(29, 13);
            this.labelControl12.TabIndex = 23;
            this.labelControl12.Text = "Color:";
            // 
            // colorBorder
            // 
            this.colorBorder.EditValue = System.Drawing.Color.Empty;
            this.colorBorder.Location = new System.Drawing.Point(68, 24);
            this.colorBorder.Name = "colorBorder";
            this.colorBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBorder.Properties.ShowSystemColors = false;
            this.colorBorder.Size = new System.Drawing.Size(112, 20);
            this.colorBorder.TabIndex = 22;
            this.colorBorder.EditValueChanged += new System.EventHandler(this.colorBorder_EditValueChanged);
            // 
            // grpColors
            // 
            this.grpColors.Controls.Add(this.groupControl2);
            this.grpColors.Controls.Add(this.groupControl1);
            this.grpColors.Location = new System.Drawing.Point(3, 3);
            this.grpColors.Name = "grpColors";
            this.grpColors.Size = new System.Drawing.Size(453, 146);
            this.grpColors.TabIndex = 37;
            this.grpColors.Text = "Colors";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.fnBackgroundSelected);
            this.groupControl2.Controls.Add(this.labelControl10);
            this.groupControl2.Controls.Add(this.colorBackgroundSelected);
            this.groupControl2.Controls.Add(this.fnBackgroundDisabled);
            this.groupControl2.Controls.Add(this.fnBackgroundEnabled);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.colorBackgroundDisabled);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.colorBackgroundEnabled);
            this.groupControl2.Location = new System.Drawing.Point(229, 24);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(218, 116);
            this.groupControl2.TabIndex = 23;
            this.groupControl2.Text = "Background Color";
            // 
            // fnBackgroundSelected
            // 
            this.fnBackgroundSelected.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBackgroundSelected.ImageIndex = 0;
            this.fnBackgroundSelected.ImageList = this.ilFunction;
            this.fnBackgroundSelected.Location = new System.Drawing.Point(186, 83);
            this.fnBackgroundSelected.Name = "fnBackgroundSelected";
            this.fnBackgroundSelected.Size = new System.Drawing.Size(22, 20);
            this.fnBackgroundSelected.TabIndex = 21;
            this.fnBackgroundSelected.TabStop = false;
            this.fnBackgroundSelected.Click += new System.EventHandler(this.fnBackgroundSelected_Click);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(20, 86);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(45, 13);
            this.labelControl10.TabIndex = 18;
            this.labelControl10.Text = "Selected:";
            // 
            // colorBackgroundSelected
            // 
            this.colorBackgroundSelected.EditValue = System.Drawing.Color.Empty;
            this.colorBackgroundSelected.Location = new System.Drawing.Point(68, 83);
            this.colorBackgroundSelected.Name = "colorBackgroundSelected";
            this.colorBackgroundSelected.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackgroundSelected.Properties.ShowSystemColors = false;
            this.colorBackgroundSelected.Size = new System.Drawing.Size(112, 20);
            this.colorBackgroundSelected.TabIndex = 17;
            this.colorBackgroundSelected.EditValueChanged += new System.EventHandler(this.colorBackgroundSelected_EditValueChanged);
            // 
            // fnBackgroundDisabled
            // 
            this.fnBackgroundDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBackgroundDisabled.ImageIndex = 0;
            this.fnBackgroundDisabled.ImageList = this.ilFunction;
            this.fnBackgroundDisabled.Location = new System.Drawing.Point(186, 57);
            this.fnBackgroundDisabled.Name = "fnBackgroundDisabled";
            this.fnBackgroundDisabled.Size = new System.Drawing.Size(22, 20);
            this.fnBackgroundDisabled.TabIndex = 16;
            this.fnBackgroundDisabled.TabStop = false;
            this.fnBackgroundDisabled.Click += new System.EventHandler(this.fnBackgroundDisabled_Click);
            // 
            // fnBackgroundEnabled
            // 
            this.fnBackgroundEnabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBackgroundEnabled.ImageIndex = 0;
            this.fnBackgroundEnabled.ImageList = this.ilFunction;
            this.fnBackgroundEnabled.Location = new System.Drawing.Point(186, 31);
            this.fnBackgroundEnabled.Name = "fnBackgroundEnabled";
            this.fnBackgroundEnabled.Size = new System.Drawing.Size(22, 20);
            this.fnBackgroundEnabled.TabIndex = 15;
            this.fnBackgroundEnabled.TabStop = false;
            this.fnBackgroundEnabled.Click += new System.EventHandler(this.fnBackgroundEnabled_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(20, 60);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(44, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Disabled:";
            // 
            // colorBackgroundDisabled
            // 
            this.colorBackgroundDisabled.EditValue = System.Drawing.Color.Empty;
            this.colorBackgroundDisabled.Location = new System.Drawing.Point(68, 57);
            this.colorBackgroundDisabled.Name = "colorBackgroundDisabled";
            this.colorBackgroundDisabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackgroundDisabled.Properties.ShowSystemColors = false;
            this.colorBackgroundDisabled.Size = new System.Drawing.Size(112, 20);
            this.colorBackgroundDisabled.TabIndex = 4;
            this.colorBackgroundDisabled.EditValueChanged += new System.EventHandler(this.colorBackgroundDisabled_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(20, 34);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(42, 13);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "Enabled:";
            // 
            // colorBackgroundEnabled
            // 
            this.colorBackgroundEnabled.EditValue = System.Drawing.Color.Empty;
            this.colorBackgroundEnabled.Location = new System.Drawing.Point(68, 31);
            this.colorBackgroundEnabled.Name = "colorBackgroundEnabled";
            this.colorBackgroundEnabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackgroundEnabled.Properties.ShowSystemColors = false;
            this.colorBackgroundEnabled.Size = new System.Drawing.Size(112, 20);
            this.colorBackgroundEnabled.TabIndex = 2;
            this.colorBackgroundEnabled.EditValueChanged += new System.EventHandler(this.colorBackgroundEnabled_EditValueChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.fnTextSelected);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.colorTextSelected);
            this.groupControl1.Controls.Add(this.fnTextDisabled);
            this.groupControl1.Controls.Add(this.fnTextEnabled);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.colorTextDisabled);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.colorTextEnabled);
            this.groupControl1.Location = new System.Drawing.Point(5, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(218, 116);
            this.groupControl1.TabIndex = 21;
            this.groupControl1.Text = "Text Color";
            // 
            // fnTextSelected
            // 
            this.fnTextSelected.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTextSelected.ImageIndex = 0;
            this.fnTextSelected.ImageList = this.ilFunction;
            this.fnTextSelected.Location = new System.Drawing.Point(186, 83);
            this.fnTextSelected.Name = "fnTextSelected";
            this.fnTextSelected.Size = new System.Drawing.Size(22, 20);
            this.fnTextSelected.TabIndex = 19;
            this.fnTextSelected.TabStop = false;
            this.fnTextSelected.Click += new System.EventHandler(this.fnTextSelected_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(20, 86);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(45, 13);
            this.labelControl6.TabIndex = 18;
            this.labelControl6.Text = "Selected:";
            // 
            // colorTextSelected
            // 
            this.colorTextSelected.EditValue = System.Drawing.Color.Empty;
            this.colorTextSelected.Location = new System.Drawing.Point(68, 83);
            this.colorTextSelected.Name = "colorTextSelected";
            this.colorTextSelected.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorTextSelected.Properties.ShowSystemColors = false;
            this.colorTextSelected.Size = new System.Drawing.Size(112, 20);
            this.colorTextSelected.TabIndex = 17;
            this.colorTextSelected.EditValueChanged += new System.EventHandler(this.colorTextSelected_EditValueChanged);
            // 
            // fnTextDisabled
            // 
            this.fnTextDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTextDisabled.ImageIndex = 0;
            this.fnTextDisabled.ImageList = this.ilFunction;
            this.fnTextDisabled.Location = new System.Drawing.Point(186, 57);
            this.fnTextDisabled.Name = "fnTextDisabled";
            this.fnTextDisabled.Size = new System.Drawing.Size(22, 20);
            this.fnTextDisabled.TabIndex = 16;
            this.fnTextDisabled.TabStop = false;
            this.fnTextDisabled.Click += new System.EventHandler(this.fnTextDisabled_Click);
            // 
            // fnTextEnabled
            // 
            this.fnTextEnabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTextEnabled.ImageIndex = 0;
            this.fnTextEnabled.ImageList = this.ilFunction;
            this.fnTextEnabled.Location = new System.Drawing.Point(186, 31);
            this.fnTextEnabled.Name = "fnTextEnabled";
            this.fnTextEnabled.Size = new System.Drawing.Size(22, 20);
            this.fnTextEnabled.TabIndex = 15;
            this.fnTextEnabled.TabStop = false;
            this.fnTextEnabled.Click += new System.EventHandler(this.fnTextEnabled_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(20, 60);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(44, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Disabled:";
            // 
            // colorTextDisabled
            // 
            this.colorTextDisabled.EditValue = System.Drawing.Color.Empty;
            this.colorTextDisabled.Location = new System.Drawing.Point(68, 57);
            this.colorTextDisabled.Name = "colorTextDisabled";
            this.colorTextDisabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorTextDisabled.Properties.ShowSystemColors = false;
            this.colorTextDisabled.Size = new System.Drawing.Size(112, 20);
            this.colorTextDisabled.TabIndex = 4;
            this.colorTextDisabled.EditValueChanged += new System.EventHandler(this.colorTextDisabled_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(42, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Enabled:";
            // 
            // colorTextEnabled
            // 
            this.colorTextEnabled.EditValue = System.Drawing.Color.Empty;
            this.colorTextEnabled.Location = new System.Drawing.Point(68, 31);
            this.colorTextEnabled.Name = "colorTextEnabled";
            this.colorTextEnabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorTextEnabled.Properties.ShowSystemColors = false;
            this.colorTextEnabled.Size = new System.Drawing.Size(112, 20);
            this.colorTextEnabled.TabIndex = 2;
            this.colorTextEnabled.EditValueChanged += new System.EventHandler(this.colorTextEnabled_EditValueChanged);
            // 
            // fnOSDefaultStyle
            // 
            this.fnOSDefaultStyle.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnOSDefaultStyle.ImageIndex = 0;
            this.fnOSDefaultStyle.ImageList = this.ilFunction;
            this.fnOSDefaultStyle.Location = new System.Drawing.Point(134, 276);
            this.fnOSDefaultStyle.Name = "fnOSDefaultStyle";
            this.fnOSDefaultStyle.Size = new System.Drawing.Size(22, 20);
            this.fnOSDefaultStyle.TabIndex = 41;
            this.fnOSDefaultStyle.TabStop = false;
            this.fnOSDefaultStyle.Click += new System.EventHandler(this.fnOSDefaultStyle_Click);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(6, 279);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(104, 13);
            this.labelControl14.TabIndex = 40;
            this.labelControl14.Text = "Use OS Default Style:";
            // 
            // chkOSDefaultStyle
            // 
            this.chkOSDefaultStyle.Location = new System.Drawing.Point(116, 276);
            this.chkOSDefaultStyle.Name = "chkOSDefaultStyle";
            this.chkOSDefaultStyle.Properties.Caption = "";
            this.chkOSDefaultStyle.Size = new System.Drawing.Size(26, 19);
            this.chkOSDefaultStyle.TabIndex = 39;
            this.chkOSDefaultStyle.CheckedChanged += new System.EventHandler(this.chkOSDefaultStyle_CheckedChanged);
            // 
            // ucInputDateTimePickerAppearance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fnOSDefaultStyle);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.chkOSDefaultStyle);
            this.Controls.Add(this.grpBorders);
            this.Controls.Add(this.grpColors);
            this.Name = "ucInputDateTimePickerAppearance";
            this.Size = new System.Drawing.Size(460, 302);
            this.Load += new System.EventHandler(this.ucInputDateTimePickerAppearance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpBorders)).EndInit();
            this.grpBorders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
            this.groupControl7.ResumeLayout(false);
            this.groupControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackFocusedBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackFocusedBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorFocusedBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).EndInit();
            this.groupControl8.ResumeLayout(false);
            this.groupControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBorderWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpColors)).EndInit();
            this.grpColors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundSelected.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextSelected.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOSDefaultStyle.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Container created in InitializeComponent that owns ilFunction and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Two-image list shared by all function buttons; the designer sets every button to index
        /// 0, and UpdateStatus may change that per property.
        /// </summary>
        private System.Windows.Forms.ImageList ilFunction;
        /// <summary>
        /// Holds both border subgroups and is disabled while the OS default style is checked.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpBorders;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        /// <summary>
        /// Edits FocusedBorderWidth. The designer sets its EditValue to null, so its real value
        /// comes from UpdateStatus.
        /// </summary>
        private DevExpress.XtraEditors.TrackBarControl trackFocusedBorder;
        private PropertyScriptToolTipButton fnFocusedBorderWidth;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private PropertyScriptToolTipButton fnFocusedBorderColor;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        /// <summary>
        /// Color picker for the focused border; system colors are hidden, and Load removes
        /// Transparent from its Web list.
        /// </summary>
        private ZColorPickEdit colorFocusedBorder;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.TrackBarControl trackBorderWidth;
        private PropertyScriptToolTipButton fnBorderWidth;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private PropertyScriptToolTipButton fnBorderColor;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private ZColorPickEdit colorBorder;
        /// <summary>
        /// Holds the text and background color subgroups and, like grpBorders, is disabled while
        /// the OS default style is checked.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpColors;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private PropertyScriptToolTipButton fnBackgroundSelected;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private ZColorPickEdit colorBackgroundSelected;
        private PropertyScriptToolTipButton fnBackgroundDisabled;
        private PropertyScriptToolTipButton fnBackgroundEnabled;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private ZColorPickEdit colorBackgroundDisabled;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private ZColorPickEdit colorBackgroundEnabled;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private PropertyScriptToolTipButton fnTextSelected;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private ZColorPickEdit colorTextSelected;
        private PropertyScriptToolTipButton fnTextDisabled;
        private PropertyScriptToolTipButton fnTextEnabled;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private ZColorPickEdit colorTextDisabled;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private ZColorPickEdit colorTextEnabled;
        private PropertyScriptToolTipButton fnOSDefaultStyle;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        /// <summary>
        /// Mirrors OSDefaultStyle.DesignValue, and its state decides whether grpColors and
        /// grpBorders are enabled.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkOSDefaultStyle;

        #endregion
    }
}
