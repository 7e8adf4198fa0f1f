/*
 * Edits the appearance of one calendar input element: text and background colors for the enabled,
 * disabled and selected states, color and width of the standard and focused borders, and an
 * OS-default-style flag. Initialize stores the element and parent form and hands each function
 * button its property and the shared tooltip controller. Load then sets picker defaults and
 * palettes and calls UpdateStatus, which copies the element's design values into the editors while
 * _bFormLoading is set. Each editor change handler records undo, writes the new design value,
 * marks the document changed and asks the parent form to refresh, while each function button opens
 * a script editor for its property.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;

namespace ValsaRio.ucPromptLayout.InputCalendar
{
    public partial class ucInputCalendarAppearance : XtraUserControl
    {
        /// <summary>
        /// Element being edited. Every method casts it to ITInputCalendar and skips its element
        /// work when the cast gives null, which is also the case before Initialize has run.
        /// </summary>
        private ITElement _Element;
        /// <summary>
        /// Form hosting this control; each change handler calls its UpdateStatus after committing a
        /// value. It is only used inside the element-not-null branches, so it must be set whenever
        /// the element is an ITInputCalendar.
        /// </summary>
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// Suppresses the change handlers while code, not the user, fills the editors. Without it,
        /// each assignment in UpdateStatus would raise EditValueChanged, record an undo step, set
        /// the change flag and write the same value back. It is a plain flag, not a counter:
        /// UpdateStatus clears it on exit even when it was called from Load, which had set it
        /// first.
        /// </summary>
        private bool _bFormLoading;

        public ucInputCalendarAppearance()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the control loads, so Load and UpdateStatus have an element to read. The
        /// tooltip controller goes to every function button whether or not the element is an
        /// ITInputCalendar; the property hand-over via SetProperty only happens for a calendar
        /// element.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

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
            fnOSDefaultStyle.ToolTipController = TTC;

            // Each button is given the property object it stands for; UpdateStatus later reads the
            // same properties to pick each button's image, and the click handlers open script
            // editors on them.
            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                fnTextEnabled.SetProperty(Element_InputCalendar.ForegroundColor);
                fnTextDisabled.SetProperty(Element_InputCalendar.DisabledForegroundColor);
                fnTextSelected.SetProperty(Element_InputCalendar.SelectedForegroundColor);
                fnBackgroundEnabled.SetProperty(Element_InputCalendar.BackgroundColor);
                fnBackgroundDisabled.SetProperty(Element_InputCalendar.DisabledBackgroundColor);
                fnBackgroundSelected.SetProperty(Element_InputCalendar.SelectedBackgroundColor);
                fnBorderColor.SetProperty(Element_InputCalendar.BorderColor);
                fnBorderWidth.SetProperty(Element_InputCalendar.BorderWidth);
                fnFocusedBorderColor.SetProperty(Element_InputCalendar.FocusedBorderColor);
                fnFocusedBorderWidth.SetProperty(Element_InputCalendar.FocusedBorderWidth);
                fnOSDefaultStyle.SetProperty(Element_InputCalendar.OSDefaultStyle);
            }
        }

        /// <summary>
        /// AutomaticColor of each picker is set to the property's DefaultValue, so the picker's
        /// automatic choice matches the element's own default; the width track bars and the check
        /// box have no such setting.
        /// </summary>
        private void ucInputCalendarAppearance_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;

            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                colorTextEnabled.Properties.AutomaticColor = Element_InputCalendar.ForegroundColor.DefaultValue;
                colorTextDisabled.Properties.AutomaticColor = Element_InputCalendar.DisabledForegroundColor.DefaultValue;
                colorTextSelected.Properties.AutomaticColor = Element_InputCalendar.SelectedForegroundColor.DefaultValue;
                colorBackgroundEnabled.Properties.AutomaticColor = Element_InputCalendar.BackgroundColor.DefaultValue;
                colorBackgroundDisabled.Properties.AutomaticColor = Element_InputCalendar.DisabledBackgroundColor.DefaultValue;
                colorBackgroundSelected.Properties.AutomaticColor = Element_InputCalendar.SelectedBackgroundColor.DefaultValue;
                colorBorder.Properties.AutomaticColor = Element_InputCalendar.BorderColor.DefaultValue;
                colorFocusedBorder.Properties.AutomaticColor = Element_InputCalendar.FocusedBorderColor.DefaultValue;
            }

            // Transparent is removed from the Web palette of all eight pickers, the background
            // ones included, so none of these properties can be set to it from that list.
            colorTextEnabled.RemoveColorByName("Web", "Transparent");
            colorTextDisabled.RemoveColorByName("Web", "Transparent");
            colorTextSelected.RemoveColorByName("Web", "Transparent");
            colorBorder.RemoveColorByName("Web", "Transparent");
            colorFocusedBorder.RemoveColorByName("Web", "Transparent");
            colorBackgroundSelected.RemoveColorByName("Web", "Transparent");
            colorBackgroundDisabled.RemoveColorByName("Web", "Transparent");
            colorBackgroundEnabled.RemoveColorByName("Web", "Transparent");

            // UpdateStatus sets and clears _bFormLoading itself; the assignment after it keeps the
            // flag false on this path as well.
            UpdateStatus();
            _bFormLoading = false;
        }

        /// <summary>
        /// Public so the host can resync the editors after the element's values change elsewhere.
        /// Custom colors are reloaded into every picker first, so a color saved by one picker's
        /// handler appears in all of them; then each function button's image is chosen from its
        /// property, and the design values are pushed into the editors under the loading flag.
        /// </summary>
        public void UpdateStatus()
        {
            _bFormLoading = true;

            // LoadCustomColors is called once per picker, so each picker receives the result of
            // its own call rather than one shared list variable.
            colorTextEnabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorTextDisabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorTextSelected.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorBackgroundEnabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorBackgroundDisabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorBackgroundSelected.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorBorder.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorFocusedBorder.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                // The returned index selects an image in ilFunction, whose two images are keyed
                // FunctionButton_16.png at 0 and FunctionChecked_16.png at 1; InitializeComponent
                // starts every button at 0.
                fnTextEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element_InputCalendar.ForegroundColor);
                fnTextDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element_InputCalendar.DisabledForegroundColor);
                fnTextSelected.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element_InputCalendar.SelectedForegroundColor);
                fnBackgroundEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element_InputCalendar.BackgroundColor);
                fnBackgroundDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element_InputCalendar.DisabledBackgroundColor);
                fnBackgroundSelected.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element_InputCalendar.SelectedBackgroundColor);
                fnBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element_InputCalendar.BorderColor);
                fnBorderWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element_InputCalendar.BorderWidth);
                fnFocusedBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element_InputCalendar.FocusedBorderColor);
                fnFocusedBorderWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element_InputCalendar.FocusedBorderWidth);
                fnOSDefaultStyle.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element_InputCalendar.OSDefaultStyle);

                // Setting chkOSDefaultStyle.Checked below raises CheckedChanged when the value
                // differs, and that handler enables or disables the two groups before its loading
                // guard returns, so the groups match the stored flag.
                colorTextEnabled.Color = Element_InputCalendar.ForegroundColor.DesignValue;
                colorTextDisabled.Color = Element_InputCalendar.DisabledForegroundColor.DesignValue;
                colorTextSelected.Color = Element_InputCalendar.SelectedForegroundColor.DesignValue;
                colorBackgroundEnabled.Color = Element_InputCalendar.BackgroundColor.DesignValue;
                colorBackgroundDisabled.Color = Element_InputCalendar.DisabledBackgroundColor.DesignValue;
                colorBackgroundSelected.Color = Element_InputCalendar.SelectedBackgroundColor.DesignValue;
                colorBorder.Color = Element_InputCalendar.BorderColor.DesignValue;
                trackBorderWidth.Value = Element_InputCalendar.BorderWidth.DesignValue;
                colorFocusedBorder.Color = Element_InputCalendar.FocusedBorderColor.DesignValue;
                trackFocusedBorder.Value = Element_InputCalendar.FocusedBorderWidth.DesignValue;
                chkOSDefaultStyle.Checked = Element_InputCalendar.OSDefaultStyle.DesignValue;
            }

            bool nIsSessionStatic = false;
            colorTextEnabled.Enabled = !nIsSessionStatic;
            colorTextDisabled.Enabled = !nIsSessionStatic;
            colorTextSelected.Enabled = !nIsSessionStatic;
            colorBackgroundEnabled.Enabled = !nIsSessionStatic;
            colorBackgroundDisabled.Enabled = !nIsSessionStatic;
            colorBackgroundSelected.Enabled = !nIsSessionStatic;
            colorBorder.Enabled = !nIsSessionStatic;
            colorFocusedBorder.Enabled = !nIsSessionStatic;

            colorTextEnabled.Enabled = !nIsSessionStatic;
            colorTextDisabled.Enabled = !nIsSessionStatic;
            colorTextSelected.Enabled = !nIsSessionStatic;
            colorBackgroundEnabled.Enabled = !nIsSessionStatic;
            colorBackgroundDisabled.Enabled = !nIsSessionStatic;
            colorBackgroundSelected.Enabled = !nIsSessionStatic;
            colorBorder.Enabled = !nIsSessionStatic;
            trackBorderWidth.Enabled = !nIsSessionStatic;
            colorFocusedBorder.Enabled = !nIsSessionStatic;
            trackFocusedBorder.Enabled = !nIsSessionStatic;
            chkOSDefaultStyle.Enabled = !nIsSessionStatic;

            // Cleared last, after every editor holds the element's values, so later user edits
            // reach the handlers again.
            _bFormLoading = false;
        }

        /// <summary>
        /// Pattern shared by every editor handler below: return while loading, record undo with old
        /// and new value, store the new design value, persist the picker's custom colors, flag the
        /// document as changed and refresh the parent form. Example: changing the enabled text
        /// color from Black to Red records (ForegroundColor, Black, Red) before
        /// ForegroundColor.DesignValue becomes Red.
        /// </summary>
        private void colorTextEnabled_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                // Undo has to be recorded before the assignment below, because it reads the
                // current DesignValue as the old value; after the assignment old and new would be
                // equal. Without a main form no undo step is recorded, but the value is still
                // written.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Element_InputCalendar.ForegroundColor, Element_InputCalendar.ForegroundColor.DesignValue, colorTextEnabled.Color);

                Element_InputCalendar.ForegroundColor.DesignValue = colorTextEnabled.Color;
                // Saved after each commit so colors added to this picker's custom list are kept
                // and picked up by the next LoadCustomColors call in UpdateStatus.
                GlobalHelpers.SaveCustomColors(colorTextEnabled.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                // Runs even when there is no main form, so the parent form is refreshed in every
                // case once the element has changed.
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for this one property, using the DRAVEVEX script language.
        /// Whether a script is attached is then shown by the button image set in UpdateStatus.
        /// </summary>
        private void fnTextEnabled_Click(object sender, EventArgs e)
        {
            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Element_InputCalendar.ForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorTextDisabled_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Element_InputCalendar.DisabledForegroundColor, Element_InputCalendar.DisabledForegroundColor.DesignValue, colorTextDisabled.Color);

                Element_InputCalendar.DisabledForegroundColor.DesignValue = colorTextDisabled.Color;
                GlobalHelpers.SaveCustomColors(colorTextDisabled.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Same as fnTextEnabled_Click but for DisabledForegroundColor; the function-button
        /// handlers differ only in the property they pass.
        /// </summary>
        private void fnTextDisabled_Click(object sender, EventArgs e)
        {
            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Element_InputCalendar.DisabledForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorTextSelected_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Element_InputCalendar.SelectedForegroundColor, Element_InputCalendar.SelectedForegroundColor.DesignValue, colorTextSelected.Color);

                Element_InputCalendar.SelectedForegroundColor.DesignValue = colorTextSelected.Color;
                GlobalHelpers.SaveCustomColors(colorTextSelected.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnTextSelected_Click(object sender, EventArgs e)
        {
            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Element_InputCalendar.SelectedForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorBackgroundEnabled_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Element_InputCalendar.BackgroundColor, Element_InputCalendar.BackgroundColor.DesignValue, colorBackgroundEnabled.Color);

                Element_InputCalendar.BackgroundColor.DesignValue = colorBackgroundEnabled.Color;
                GlobalHelpers.SaveCustomColors(colorBackgroundEnabled.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnBackgroundEnabled_Click(object sender, EventArgs e)
        {
            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Element_InputCalendar.BackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorBackgroundDisabled_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Element_InputCalendar.DisabledBackgroundColor, Element_InputCalendar.DisabledBackgroundColor.DesignValue, colorBackgroundDisabled.Color);

                Element_InputCalendar.DisabledBackgroundColor.DesignValue = colorBackgroundDisabled.Color;
                GlobalHelpers.SaveCustomColors(colorBackgroundDisabled.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnBackgroundDisabled_Click(object sender, EventArgs e)
        {
            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Element_InputCalendar.DisabledBackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorBackgroundSelected_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Element_InputCalendar.SelectedBackgroundColor, Element_InputCalendar.SelectedBackgroundColor.DesignValue, colorBackgroundSelected.Color);

                Element_InputCalendar.SelectedBackgroundColor.DesignValue = colorBackgroundSelected.Color;
                GlobalHelpers.SaveCustomColors(colorBackgroundSelected.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnBackgroundSelected_Click(object sender, EventArgs e)
        {
            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Element_InputCalendar.SelectedBackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorBorder_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Element_InputCalendar.BorderColor, Element_InputCalendar.BorderColor.DesignValue, colorBorder.Color);

                Element_InputCalendar.BorderColor.DesignValue = colorBorder.Color;
                GlobalHelpers.SaveCustomColors(colorBorder.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnBorderColor_Click(object sender, EventArgs e)
        {
            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Element_InputCalendar.BorderColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same steps as the color handlers minus the custom-color save, since a track bar has no
        /// palette. Example: a change from 1 to 3 records (BorderWidth, 1, 3) and then sets
        /// BorderWidth.DesignValue to 3.
        /// </summary>
        private void trackBorderWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Element_InputCalendar.BorderWidth, Element_InputCalendar.BorderWidth.DesignValue, trackBorderWidth.Value);

                Element_InputCalendar.BorderWidth.DesignValue = trackBorderWidth.Value;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnBorderWidth_Click(object sender, EventArgs e)
        {
            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Element_InputCalendar.BorderWidth, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same steps as colorBorder_EditValueChanged, writing FocusedBorderColor instead of
        /// BorderColor.
        /// </summary>
        private void colorFocusedBorder_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Element_InputCalendar.FocusedBorderColor, Element_InputCalendar.FocusedBorderColor.DesignValue, colorFocusedBorder.Color);

                Element_InputCalendar.FocusedBorderColor.DesignValue = colorFocusedBorder.Color;
                GlobalHelpers.SaveCustomColors(colorFocusedBorder.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnFocusedBorderColor_Click(object sender, EventArgs e)
        {
            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Element_InputCalendar.FocusedBorderColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Mirrors trackBorderWidth_EditValueChanged for FocusedBorderWidth, again without a
        /// custom-color save.
        /// </summary>
        private void trackFocusedBorder_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Element_InputCalendar.FocusedBorderWidth, Element_InputCalendar.FocusedBorderWidth.DesignValue, trackFocusedBorder.Value);

                Element_InputCalendar.FocusedBorderWidth.DesignValue = trackFocusedBorder.Value;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnFocusedBorderWidth_Click(object sender, EventArgs e)
        {
            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Element_InputCalendar.FocusedBorderWidth, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// When checked, both groups are disabled and with them, as their child controls, every
        /// color picker, track bar and function button inside them; the check box and
        /// fnOSDefaultStyle sit outside the groups and stay usable, so the flag can be cleared
        /// again.
        /// </summary>
        private void chkOSDefaultStyle_CheckedChanged(object sender, EventArgs e)
        {
            // Done before the loading guard so the groups follow the box also when UpdateStatus
            // sets Checked from the stored value. If the stored value equals the box's current
            // state no event fires and the groups keep their state, which starts enabled because
            // the box starts unchecked.
            grpBorders.Enabled = !chkOSDefaultStyle.Checked;
            grpColors.Enabled = !chkOSDefaultStyle.Checked;

            if (_bFormLoading)
                return;

            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Element_InputCalendar.OSDefaultStyle, Element_InputCalendar.OSDefaultStyle.DesignValue, chkOSDefaultStyle.Checked);

                Element_InputCalendar.OSDefaultStyle.DesignValue = chkOSDefaultStyle.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// OSDefaultStyle holds a boolean design value, as the Checked assignment in UpdateStatus
        /// shows, yet it is opened with the same script language as the color and width properties.
        /// </summary>
        private void fnOSDefaultStyle_Click(object sender, EventArgs e)
        {
            var Element_InputCalendar = _Element as ITInputCalendar;
            if (Element_InputCalendar != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Element_InputCalendar.OSDefaultStyle, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
    }
}
