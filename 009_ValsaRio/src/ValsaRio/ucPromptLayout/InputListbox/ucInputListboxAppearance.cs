/*
 * Binds an appearance panel to one input-listbox element: each color picker, width track bar and
 * the OS-style check box edits the DesignValue of a matching element property, and each small
 * function button beside it opens a script editor for that same property. Initialize must run
 * before the control loads, because it supplies the element, the parent form and the tooltip
 * controller. On Load and on every UpdateStatus call, the panel copies element values into the
 * editors while the _bFormLoading flag is raised, so the change handlers ignore those programmatic
 * writes. A user edit records an undo entry, writes the new value, marks the document changed and
 * calls the parent form's UpdateStatus.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraDialogs;
using DevExpress.XtraEditors;

namespace ValsaRio.ucPromptLayout.InputListbox {
    public partial class ucInputListboxAppearance : DevExpress.XtraEditors.XtraUserControl {

        /// <summary>
        /// Held as the general element type and cast to ITInputListbox in every method. If the
        /// element is some other type, or Initialize never ran, the cast yields null and loading,
        /// refreshing and every handler skip their element work.
        /// </summary>
        private EvneNex.Elements.ITElement _Element;
        /// <summary>
        /// Set by Initialize. The change handlers call its UpdateStatus without a null check, so a
        /// non-null parent must be supplied before the user can edit any value.
        /// </summary>
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// While raised, the EditValueChanged and CheckedChanged handlers return early, so filling
        /// editors from the element neither records undo steps nor writes the same values back.
        /// </summary>
        private bool _bFormLoading = false;

        public ucInputListboxAppearance() {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the control loads. The one tooltip controller passed in is shared
        /// by all eleven function buttons, and SetProperty gives each button the element property
        /// that matches the editor beside it.
        /// </summary>
        public void Initialize(EvneNex.Elements.ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC) {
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
            // When the element is not a listbox, the tooltips are still assigned but no button
            // receives a property.
            EvneNex.Elements.ITInputListbox ListboxElement = (_Element as EvneNex.Elements.ITInputListbox);
            if (ListboxElement != null) {
                // attribute properties
                fnTextEnabled.SetProperty(ListboxElement.ForegroundColor);
                fnTextDisabled.SetProperty(ListboxElement.DisabledForegroundColor);
                fnTextSelected.SetProperty(ListboxElement.SelectedForegroundColor);
                fnBackgroundEnabled.SetProperty(ListboxElement.BackgroundColor);
                fnBackgroundDisabled.SetProperty(ListboxElement.DisabledBackgroundColor);
                fnBackgroundSelected.SetProperty(ListboxElement.SelectedBackgroundColor);
                fnBorderColor.SetProperty(ListboxElement.BorderColor);
                fnBorderWidth.SetProperty(ListboxElement.BorderWidth);
                fnFocusedBorderColor.SetProperty(ListboxElement.FocusedBorderColor);
                fnFocusedBorderWidth.SetProperty(ListboxElement.FocusedBorderWidth);
                fnOSDefaultStyle.SetProperty(ListboxElement.OSDefaultStyle);
            }
        }

        /// <summary>
        /// Does the one-time picker preparation (automatic colors and palette trimming), then fills
        /// every editor through UpdateStatus. Later UpdateStatus calls repeat only the filling, not
        /// this preparation.
        /// </summary>
        private void ucInputListboxAppearance_Load(object sender, EventArgs e) {
            // Raised first, so any value change raised while the pickers are prepared and filled
            // reaches handlers that return at once.
            _bFormLoading = true;
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null) {
                // set display colors
                colorTextEnabled.Properties.AutomaticColor = Element.ForegroundColor.DefaultValue;
                colorTextDisabled.Properties.AutomaticColor = Element.DisabledForegroundColor.DefaultValue;
                colorTextSelected.Properties.AutomaticColor = Element.SelectedForegroundColor.DefaultValue;
                colorBackgroundEnabled.Properties.AutomaticColor = Element.BackgroundColor.DefaultValue;
                colorBackgroundDisabled.Properties.AutomaticColor = Element.DisabledBackgroundColor.DefaultValue;
                colorBackgroundSelected.Properties.AutomaticColor = Element.SelectedBackgroundColor.DefaultValue;
                colorBorder.Properties.AutomaticColor = Element.BorderColor.DefaultValue;
                // Only the eight color pickers get an automatic color; the two width track bars
                // and the check box have no counterpart.
                colorFocusedBorder.Properties.AutomaticColor = Element.FocusedBorderColor.DefaultValue;
                // remove unnecessary colors
                colorTextEnabled.RemoveColorByName("Web", "Transparent");
                colorTextDisabled.RemoveColorByName("Web", "Transparent");
                colorTextSelected.RemoveColorByName("Web", "Transparent");
                colorBorder.RemoveColorByName("Web", "Transparent");
                colorFocusedBorder.RemoveColorByName("Web", "Transparent");
                colorBackgroundSelected.RemoveColorByName("Web", "Transparent");
                colorBackgroundDisabled.RemoveColorByName("Web", "Transparent");
                colorBackgroundEnabled.RemoveColorByName("Web", "Transparent");
                // data to user controls
                UpdateStatus();
                // UpdateStatus restores the flag value it found on entry, which is true here. The
                // flag therefore stays up through the whole refresh and drops only at this point.
                _bFormLoading = false;
            }
        }

        #region Function Methods

        /// <summary>
        /// Public refresh that reloads palettes, function-button images and all editor values from
        /// the element. It can be called from Load, where the flag is already true, or on its own,
        /// where the flag starts and ends false.
        /// </summary>
        public void UpdateStatus() {
            bool bWasLoading = _bFormLoading;
            _bFormLoading = true;
            // load colors
            colorTextEnabled.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
            // LoadCustomColors is called once per picker. As a result, a palette saved by any
            // change handler through SaveCustomColors appears in every picker the next time this
            // method runs.
            colorTextDisabled.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
            colorTextSelected.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
            colorBackgroundEnabled.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
            colorBackgroundDisabled.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
            colorBackgroundSelected.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
            colorBorder.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
            colorFocusedBorder.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null) {
                // function buttons
                fnTextEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.ForegroundColor);
                // GetFunctionButtonImageIndex chooses an image per property, and the returned
                // index selects one of the two images the designer placed in ilFunction.
                fnTextDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.DisabledForegroundColor);
                fnTextSelected.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.SelectedForegroundColor);
                fnBackgroundEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.BackgroundColor);
                fnBackgroundDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.DisabledBackgroundColor);
                fnBackgroundSelected.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.SelectedBackgroundColor);
                fnBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.BorderColor);
                fnBorderWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.BorderWidth);
                fnFocusedBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.FocusedBorderColor);
                fnFocusedBorderWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.FocusedBorderWidth);
                fnOSDefaultStyle.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.OSDefaultStyle);
                // reload
                colorTextEnabled.Color = Element.ForegroundColor.DesignValue;
                colorTextDisabled.Color = Element.DisabledForegroundColor.DesignValue;
                colorTextSelected.Color = Element.SelectedForegroundColor.DesignValue;
                colorBackgroundEnabled.Color = Element.BackgroundColor.DesignValue;
                colorBackgroundDisabled.Color = Element.DisabledBackgroundColor.DesignValue;
                colorBackgroundSelected.Color = Element.SelectedBackgroundColor.DesignValue;
                colorBorder.Color = Element.BorderColor.DesignValue;
                // Width properties feed the track bars' Value directly. With the flag raised, the
                // change events this may fire end at the handlers' early return.
                trackBorderWidth.Value = Element.BorderWidth.DesignValue;
                colorFocusedBorder.Color = Element.FocusedBorderColor.DesignValue;
                trackFocusedBorder.Value = Element.FocusedBorderWidth.DesignValue;
                // When this changes Checked, chkOSDefaultStyle_CheckedChanged still enables or
                // disables grpBorders and grpColors, because it updates the groups before it tests
                // the loading flag.
                chkOSDefaultStyle.Checked = Element.OSDefaultStyle.DesignValue;
            }
            bool bHasFunction = false;
            colorTextEnabled.Enabled = !bHasFunction;
            colorTextDisabled.Enabled = !bHasFunction;
            colorTextSelected.Enabled = !bHasFunction;
            colorBackgroundEnabled.Enabled = !bHasFunction;
            colorBackgroundDisabled.Enabled = !bHasFunction;
            colorBackgroundSelected.Enabled = !bHasFunction;
            colorBorder.Enabled = !bHasFunction;
            colorFocusedBorder.Enabled = !bHasFunction;
            trackBorderWidth.Enabled = !bHasFunction;
            trackFocusedBorder.Enabled = !bHasFunction;
            chkOSDefaultStyle.Enabled = !bHasFunction;
            // Restores the value the flag held on entry rather than clearing it, so a refresh
            // started inside Load does not reopen the handlers before Load has finished.
            _bFormLoading = bWasLoading;
        }

        #endregion Function Methods

        #region Edit Events

        #region Text Color

        /// <summary>
        /// Pattern shared by all color handlers: return while loading, record undo, write the
        /// picker color to DesignValue, persist the picker's custom palette, mark the document
        /// changed, then refresh the parent form.
        /// </summary>
        private void colorTextEnabled_EditValueChanged(object sender, EventArgs e) {
            if (_bFormLoading) return;
            // update owner control colors
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null) {
                // The undo entry must be recorded before the assignment below, or the old value it
                // reads would already be the new color. For example, a change from Black to Red
                // records Black as old and Red as new.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(Element.ForegroundColor, Element.ForegroundColor.DesignValue, colorTextEnabled.Color);
                Element.ForegroundColor.DesignValue = colorTextEnabled.Color;
                // Runs after every accepted pick, even when the palette itself did not change.
                NorsaTec.GlobalHelpers.SaveCustomColors(colorTextEnabled.Properties.CustomColors);
                // When MainForm is null, undo recording and the change flag are skipped, but the
                // DesignValue is still written and _ParentForm is still refreshed.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens a script editor for ForegroundColor only when the element is a listbox and
        /// MainForm exists. Like every fn*_Click handler, it does not test the loading flag.
        /// </summary>
        private void fnTextEnabled_Click(object sender, EventArgs e) {            
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(Element.ForegroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Same steps as colorTextEnabled_EditValueChanged, applied to DisabledForegroundColor.
        /// </summary>
        private void colorTextDisabled_EditValueChanged(object sender, EventArgs e) {
            if (_bFormLoading) return;
            // update owner control colors
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null) {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(Element.DisabledForegroundColor, Element.DisabledForegroundColor.DesignValue, colorTextDisabled.Color);
                Element.DisabledForegroundColor.DesignValue = colorTextDisabled.Color;
                NorsaTec.GlobalHelpers.SaveCustomColors(colorTextDisabled.Properties.CustomColors);
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnTextDisabled_Click(object sender, EventArgs e) {
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(Element.DisabledForegroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Same steps again, applied to SelectedForegroundColor.
        /// </summary>
        private void colorTextSelected_EditValueChanged(object sender, EventArgs e) {
            if (_bFormLoading) return;
            // update owner control colors
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null) {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(Element.SelectedForegroundColor, Element.SelectedForegroundColor.DesignValue, colorTextSelected.Color);
                Element.SelectedForegroundColor.DesignValue = colorTextSelected.Color;
                NorsaTec.GlobalHelpers.SaveCustomColors(colorTextSelected.Properties.CustomColors);
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnTextSelected_Click(object sender, EventArgs e) {
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(Element.SelectedForegroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        #endregion Text Color

        #region Background Color

        /// <summary>
        /// Background handlers repeat the color pattern for BackgroundColor,
        /// DisabledBackgroundColor and SelectedBackgroundColor in turn.
        /// </summary>
        private void colorBackgroundEnabled_EditValueChanged(object sender, EventArgs e) {
            if (_bFormLoading) return;
            // update owner control colors
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null) {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(Element.BackgroundColor, Element.BackgroundColor.DesignValue, colorBackgroundEnabled.Color);
                Element.BackgroundColor.DesignValue = colorBackgroundEnabled.Color;
                NorsaTec.GlobalHelpers.SaveCustomColors(colorBackgroundEnabled.Properties.CustomColors);
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Each fn*_Click handler passes its own property and the same script language to
        /// AddScriptEditorForm; they differ only in the property.
        /// </summary>
        private void fnBackgroundEnabled_Click(object sender, EventArgs e) {
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(Element.BackgroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void colorBackgroundDisabled_EditValueChanged(object sender, EventArgs e) {
            if (_bFormLoading) return;
            // update owner control colors
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null) {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(Element.DisabledBackgroundColor, Element.DisabledBackgroundColor.DesignValue, colorBackgroundDisabled.Color);
                Element.DisabledBackgroundColor.DesignValue = colorBackgroundDisabled.Color;
                NorsaTec.GlobalHelpers.SaveCustomColors(colorBackgroundDisabled.Properties.CustomColors);
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnBackgroundDisabled_Click(object sender, EventArgs e) {
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(Element.DisabledBackgroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void colorBackgroundSelected_EditValueChanged(object sender, EventArgs e) {
            if (_bFormLoading) return;
            // update owner control colors
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null) {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(Element.SelectedBackgroundColor, Element.SelectedBackgroundColor.DesignValue, colorBackgroundSelected.Color);
                Element.SelectedBackgroundColor.DesignValue = colorBackgroundSelected.Color;
                NorsaTec.GlobalHelpers.SaveCustomColors(colorBackgroundSelected.Properties.CustomColors);
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnBackgroundSelected_Click(object sender, EventArgs e) {
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(Element.SelectedBackgroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        #endregion Background Color

        #region Border

        /// <summary>
        /// Same color pattern, writing the standard border's BorderColor.
        /// </summary>
        private void colorBorder_EditValueChanged(object sender, EventArgs e) {
            if (_bFormLoading) return;
            // update owner control border
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null) {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(Element.BorderColor, Element.BorderColor.DesignValue, colorBorder.Color);
                Element.BorderColor.DesignValue = colorBorder.Color;
                NorsaTec.GlobalHelpers.SaveCustomColors(colorBorder.Properties.CustomColors);
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnBorderColor_Click(object sender, EventArgs e) {
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(Element.BorderColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Follows the color pattern without SaveCustomColors, since a track bar has no palette.
        /// The track bar's integer Value is written directly to BorderWidth.DesignValue.
        /// </summary>
        private void trackBorderWidth_EditValueChanged(object sender, EventArgs e) {
            if (_bFormLoading) return;
            // update owner control border width
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null) {
                // The old width is captured before the write on the next line, as in the color
                // handlers.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(Element.BorderWidth, Element.BorderWidth.DesignValue, trackBorderWidth.Value);
                Element.BorderWidth.DesignValue = trackBorderWidth.Value;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnBorderWidth_Click(object sender, EventArgs e) {
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(Element.BorderWidth, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Same steps as colorBorder_EditValueChanged, targeting FocusedBorderColor.
        /// </summary>
        private void colorFocusedBorder_EditValueChanged(object sender, EventArgs e) {
            if (_bFormLoading) return;
            // update owner control border
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null) {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(Element.FocusedBorderColor, Element.FocusedBorderColor.DesignValue, colorFocusedBorder.Color);
                Element.FocusedBorderColor.DesignValue = colorFocusedBorder.Color;
                NorsaTec.GlobalHelpers.SaveCustomColors(colorFocusedBorder.Properties.CustomColors);
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnFocusedBorderColor_Click(object sender, EventArgs e) {
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(Element.FocusedBorderColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Mirrors trackBorderWidth_EditValueChanged for FocusedBorderWidth, again with no palette
        /// save.
        /// </summary>
        private void trackFocusedBorder_EditValueChanged(object sender, EventArgs e) {
            if (_bFormLoading) return;
            // update owner control border width
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null) {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(Element.FocusedBorderWidth, Element.FocusedBorderWidth.DesignValue, trackFocusedBorder.Value);
                Element.FocusedBorderWidth.DesignValue = trackFocusedBorder.Value;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnFocusedBorderWidth_Click(object sender, EventArgs e) {
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(Element.FocusedBorderWidth, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }
        #endregion Border

        #region Other

        /// <summary>
        /// Enables the color and border groups only when the OS default style is off: checking the
        /// box disables both groups, and unchecking enables them again.
        /// </summary>
        private void chkOSDefaultStyle_CheckedChanged(object sender, EventArgs e) {
            grpBorders.Enabled = !chkOSDefaultStyle.Checked;
            grpColors.Enabled = !chkOSDefaultStyle.Checked;
            // The group toggling above runs even while loading, so the panel matches the stored OS
            // style after UpdateStatus sets Checked; only the write-back is suppressed.
            if (_bFormLoading) return;
            // update owner control
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null) {
                // Records the old and new boolean before overwriting, in the same order as the
                // other handlers.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(Element.OSDefaultStyle, Element.OSDefaultStyle.DesignValue, chkOSDefaultStyle.Checked);
                Element.OSDefaultStyle.DesignValue = chkOSDefaultStyle.Checked;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for OSDefaultStyle. The button sits directly on this control,
        /// outside grpBorders and grpColors, so it stays usable when the check box has disabled
        /// those groups.
        /// </summary>
        private void fnOSDefaultStyle_Click(object sender, EventArgs e) {
            EvneNex.Elements.ITInputListbox Element = (_Element as EvneNex.Elements.ITInputListbox);
            if (Element != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(Element.OSDefaultStyle, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        #endregion Other

        #endregion Edit Events

    }
}
