/*
 * Edits the colors and border width of an ITInputRadiobuttonItem: foreground and background colors
 * for the enabled, disabled, focused and pressed states, two gradient colors, a border color and a
 * border width. Each value editor is paired with a function button that opens a script editor on
 * the same item property. After construction, Initialize binds the element and the parent form and
 * fills the editors through UpdateStatus; the Load handler trims palettes and fills them again.
 * Each value handler records an undo step, writes the new DesignValue, sets the change flag and
 * refreshes the parent form. The shared _bFormLoading flag mutes the handlers while values are
 * pushed in.
 */
using System;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;

namespace ValsaRio.ucPromptLayout.InputRadiobutton
{
    /// <summary>
    /// User control whose editors read from and write to the design-time values of one radio button
    /// item's appearance properties.
    /// </summary>
    public class ucInputRadiobuttonPushbuttonColors : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Element being edited; it is set only by Initialize. Every handler casts it to
        /// ITInputRadiobuttonItem and does nothing when the cast gives null. Before Initialize
        /// runs, or for another element kind, the control shows designer values and ignores edits.
        /// </summary>
        private ITElement _Element;
        /// <summary>
        /// Form that hosts this control; each applied edit calls its UpdateStatus last. Handlers
        /// only reach it once _Element is set, which happens in the same Initialize call that
        /// stores this form.
        /// </summary>
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// True while UpdateStatus or the Load handler pushes values into the editors. Assigning
        /// Color or Value there can raise EditValueChanged. Every value handler returns at once
        /// while this is true, so a refill records no undo steps, sets no change flag and does not
        /// write values back into the item.
        /// </summary>
        private bool _bFormLoading = false;
        /// <summary>
        /// Tooltip controller passed to Initialize; the same instance is also handed to each
        /// function button.
        /// </summary>
        private DevExpress.Utils.ToolTipController _ttc;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl grpColors;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.TrackBarControl trackbarBorderWidth;
        private PropertyScriptToolTipButton fnBorderWidth;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private PropertyScriptToolTipButton fnBorderColor;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private ZColorPickEdit colorBorderColor;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private PropertyScriptToolTipButton fnGradientBottom;
        private PropertyScriptToolTipButton fnGradientTop;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private ZColorPickEdit colorGradientBottom;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private ZColorPickEdit colorGradientTop;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private PropertyScriptToolTipButton fnBackgroundPressed;
        private PropertyScriptToolTipButton fnBackgroundFocused;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.ColorPickEdit colorBackgroundPressed;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ColorPickEdit colorBackgroundFocused;
        private PropertyScriptToolTipButton fnBackgroundDisabled;
        private PropertyScriptToolTipButton fnBackgroundEnabled;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ColorPickEdit colorBackgroundDisabled;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ColorPickEdit colorBackgroundEnabled;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private ZColorPickEdit colorTextEnabled;
        private PropertyScriptToolTipButton fnTextPressed;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private ZColorPickEdit colorTextPressed;
        private PropertyScriptToolTipButton fnTextFocused;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private ZColorPickEdit colorTextFocused;
        private PropertyScriptToolTipButton fnTextDisabled;
        private PropertyScriptToolTipButton fnTextEnabled;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private ZColorPickEdit colorTextDisabled;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        /// <summary>
        /// Builds the designer layout only; no element is attached until Initialize runs.
        /// </summary>
        public ucInputRadiobuttonPushbuttonColors()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Binds the control to an element after construction: stores the element and parent form,
        /// shares one tooltip controller across all twelve function buttons, then fills the
        /// editors. Calling it again with another element rebinds the handlers to that element and
        /// refills every editor.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;
            fnBackgroundDisabled.ToolTipController = TTC;
            fnBackgroundEnabled.ToolTipController = TTC;
            fnBackgroundFocused.ToolTipController = TTC;
            fnBackgroundPressed.ToolTipController = TTC;
            fnBorderColor.ToolTipController = TTC;
            fnBorderWidth.ToolTipController = TTC;
            fnGradientBottom.ToolTipController = TTC;
            fnGradientTop.ToolTipController = TTC;
            fnTextDisabled.ToolTipController = TTC;
            fnTextEnabled.ToolTipController = TTC;
            fnTextFocused.ToolTipController = TTC;
            fnTextPressed.ToolTipController = TTC;
            _ttc = TTC;
            // If Load already ran while _Element was still null, the editors hold only designer
            // values until this refill.
            UpdateStatus();
        }
        /// <summary>
        /// Runs when the control first loads. The flag is raised before the palettes are trimmed,
        /// so any EditValueChanged raised by RemoveColorByName is ignored by the handlers.
        /// </summary>
        private void ucInputRadiobuttonPushbuttonColors_Load(object sender, System.EventArgs e)
        {
            _bFormLoading = true;
            // Transparent is removed from the Web palette of the seven ZColorPickEdit pickers
            // only; the four background pickers are plain ColorPickEdit controls and keep it.
            this.colorTextEnabled.RemoveColorByName("Web", "Transparent");
            this.colorTextDisabled.RemoveColorByName("Web", "Transparent");
            this.colorTextFocused.RemoveColorByName("Web", "Transparent");
            this.colorTextPressed.RemoveColorByName("Web", "Transparent");
            this.colorGradientTop.RemoveColorByName("Web", "Transparent");
            this.colorGradientBottom.RemoveColorByName("Web", "Transparent");
            this.colorBorderColor.RemoveColorByName("Web", "Transparent");
            // UpdateStatus sets the flag again and clears it on exit; the next assignment leaves
            // it false either way.
            UpdateStatus();
            _bFormLoading = false;
        }
        /// <summary>
        /// Copies the bound item's current state into every editor and function button. It is
        /// called by Initialize and Load and is public so outside code can refresh the view from
        /// the item.
        /// </summary>
        public void UpdateStatus()
        {
            // Mutes the value handlers for the whole refill. The matching reset comes after the
            // catch, so an exception still unmutes them.
            _bFormLoading = true;
            try
            {
                // Each of the eleven pickers gets the result of its own LoadCustomColors call, so
                // all of them show whatever custom-color list GlobalHelpers returns at this
                // moment.
                colorTextEnabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
                colorTextDisabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
                colorTextFocused.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
                colorTextPressed.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
                colorBackgroundEnabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
                colorBackgroundDisabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
                colorBackgroundFocused.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
                colorBackgroundPressed.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
                colorGradientTop.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
                colorGradientBottom.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
                colorBorderColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
                // With no radio button item bound (no Initialize yet, or another element type),
                // the whole block is skipped and only the custom colors and enabled states are
                // applied.
                ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
                if ((oItem != null))
                {
                    // Binds each function button to the item property it scripts, one button for
                    // each of the twelve editable properties, border width included.
                    fnBackgroundDisabled.SetProperty(oItem.DisabledBackgroundColor);
                    fnBackgroundEnabled.SetProperty(oItem.BackgroundColor);
                    fnBackgroundFocused.SetProperty(oItem.FocusedBackgroundColor);
                    fnBackgroundPressed.SetProperty(oItem.PressedBackgroundColor);
                    fnBorderColor.SetProperty(oItem.BorderColor);
                    fnBorderWidth.SetProperty(oItem.BorderWidth);
                    fnGradientBottom.SetProperty(oItem.BottomGradientColor);
                    fnGradientTop.SetProperty(oItem.TopGradientColor);
                    fnTextDisabled.SetProperty(oItem.DisabledForegroundColor);
                    fnTextEnabled.SetProperty(oItem.ForegroundColor);
                    fnTextFocused.SetProperty(oItem.FocusedForegroundColor);
                    fnTextPressed.SetProperty(oItem.PressedForegroundColor);
                    // AutomaticColor offers each property's DefaultValue as the picker's automatic
                    // entry, while the Color assignments further down show the DesignValue
                    // actually stored.
                    colorTextEnabled.Properties.AutomaticColor = oItem.ForegroundColor.DefaultValue;
                    colorTextDisabled.Properties.AutomaticColor = oItem.DisabledForegroundColor.DefaultValue;
                    colorTextFocused.Properties.AutomaticColor = oItem.FocusedForegroundColor.DefaultValue;
                    colorTextPressed.Properties.AutomaticColor = oItem.PressedForegroundColor.DefaultValue;
                    colorBackgroundEnabled.Properties.AutomaticColor = oItem.BackgroundColor.DefaultValue;
                    colorBackgroundDisabled.Properties.AutomaticColor = oItem.DisabledBackgroundColor.DefaultValue;
                    colorBackgroundFocused.Properties.AutomaticColor = oItem.FocusedBackgroundColor.DefaultValue;
                    colorBackgroundPressed.Properties.AutomaticColor = oItem.PressedBackgroundColor.DefaultValue;
                    colorGradientTop.Properties.AutomaticColor = oItem.TopGradientColor.DefaultValue;
                    colorGradientBottom.Properties.AutomaticColor = oItem.BottomGradientColor.DefaultValue;
                    colorBorderColor.Properties.AutomaticColor = oItem.BorderColor.DefaultValue;
                    // Setting Color can raise EditValueChanged; the handler sees _bFormLoading and
                    // returns, so the value is neither recorded for undo nor written back.
                    colorTextEnabled.Color = oItem.ForegroundColor.DesignValue;
                    colorTextDisabled.Color = oItem.DisabledForegroundColor.DesignValue;
                    colorTextFocused.Color = oItem.FocusedForegroundColor.DesignValue;
                    colorTextPressed.Color = oItem.PressedForegroundColor.DesignValue;
                    colorBackgroundEnabled.Color = oItem.BackgroundColor.DesignValue;
                    colorBackgroundDisabled.Color = oItem.DisabledBackgroundColor.DesignValue;
                    colorBackgroundFocused.Color = oItem.FocusedBackgroundColor.DesignValue;
                    colorBackgroundPressed.Color = oItem.PressedBackgroundColor.DesignValue;
                    colorGradientTop.Color = oItem.TopGradientColor.DesignValue;
                    colorGradientBottom.Color = oItem.BottomGradientColor.DesignValue;
                    colorBorderColor.Color = oItem.BorderColor.DesignValue;
                    // The trackbar takes the width DesignValue directly; InitializeComponent sets
                    // no Minimum or Maximum for it.
                    trackbarBorderWidth.Value = oItem.BorderWidth.DesignValue;
                    // Chooses each function button's picture from ilFunction by asking GlobalCore
                    // about the bound property. That image list holds two images, keyed as a plain
                    // and a checked function button, and the designer starts every button at index
                    // 0.
                    fnTextEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oItem.ForegroundColor);
                    fnTextDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oItem.DisabledForegroundColor);
                    fnTextFocused.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oItem.FocusedForegroundColor);
                    fnTextPressed.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oItem.PressedForegroundColor);
                    fnBackgroundEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oItem.BackgroundColor);
                    fnBackgroundDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oItem.DisabledBackgroundColor);
                    fnBackgroundFocused.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oItem.FocusedBackgroundColor);
                    fnBackgroundPressed.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oItem.PressedBackgroundColor);
                    fnGradientTop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oItem.TopGradientColor);
                    fnGradientBottom.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oItem.BottomGradientColor);
                    fnBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oItem.BorderColor);
                    fnBorderWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oItem.BorderWidth);
                }
                // bReadOnly is fixed at false, so all eleven pickers and the trackbar are enabled
                // after each refill; this method never disables the function buttons.
                bool bReadOnly = false;
                colorBackgroundDisabled.Enabled = !bReadOnly;
                colorBackgroundEnabled.Enabled = !bReadOnly;
                colorBackgroundFocused.Enabled = !bReadOnly;
                colorBackgroundPressed.Enabled = !bReadOnly;
                colorTextDisabled.Enabled = !bReadOnly;
                colorTextEnabled.Enabled = !bReadOnly;
                colorTextFocused.Enabled = !bReadOnly;
                colorTextPressed.Enabled = !bReadOnly;
                colorBorderColor.Enabled = !bReadOnly;
                trackbarBorderWidth.Enabled = !bReadOnly;
                colorGradientTop.Enabled = !bReadOnly;
                colorGradientBottom.Enabled = !bReadOnly;
            }
            catch (Exception ex)
            {
                // Any failure while filling is logged and swallowed, and the editors after the
                // failing line keep their previous values.
                ErrorLogging.LogException(ex);
            }
        _bFormLoading = false;
        }
        /// <summary>
        /// Sequence shared by every value handler: ignore refill-driven changes; for a bound item,
        /// record undo with the old DesignValue and the new picker value; store the value; save the
        /// picker's custom colors; set the change flag; refresh the parent form.
        /// </summary>
        private void colorTextEnabled_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    // The old DesignValue must be read here, before the assignment below
                    // overwrites it. When MainForm is null the edit is still applied, but no undo
                    // step or change flag is recorded.
                    GlobalCore.MainForm.RecordUndoProperty(oItem.ForegroundColor, oItem.ForegroundColor.DesignValue, this.colorTextEnabled.Color);
                }
                oItem.ForegroundColor.DesignValue = colorTextEnabled.Color;
                // Saved after the property is written, so a color the user added to this picker's
                // custom list is handed to GlobalHelpers, and the next UpdateStatus reloads it.
                GlobalHelpers.SaveCustomColors(colorTextEnabled.Properties.CustomColors);
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
                // Runs whether or not MainForm exists; _ParentForm itself is not checked for null.
                _ParentForm.UpdateStatus();
            }
        }
        /// <summary>
        /// Opens a script editor on the same property the enabled-text picker edits, using
        /// DRAVEVEXScriptLanguage. It writes nothing itself, records no undo and ignores
        /// _bFormLoading. The button's image only changes on the next UpdateStatus.
        /// </summary>
        private void fnTextEnabled_Click(object sender, System.EventArgs e)
        {
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(oItem.ForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }
        /// <summary>
        /// Same record, write, save and refresh order as the enabled-text handler, applied to
        /// DisabledForegroundColor.
        /// </summary>
        private void colorTextDisabled_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(oItem.DisabledForegroundColor, oItem.DisabledForegroundColor.DesignValue, this.colorTextDisabled.Color);
                }
                oItem.DisabledForegroundColor.DesignValue = colorTextDisabled.Color;
                GlobalHelpers.SaveCustomColors(colorTextDisabled.Properties.CustomColors);
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
                _ParentForm.UpdateStatus();
            }
        }
        /// <summary>
        /// Script editor for DisabledForegroundColor; like the other function buttons, it changes
        /// nothing directly.
        /// </summary>
        private void fnTextDisabled_Click(object sender, System.EventArgs e)
        {
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(oItem.DisabledForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }
        /// <summary>
        /// Same sequence for FocusedForegroundColor, read from the focused-text picker.
        /// </summary>
        private void colorTextFocused_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(oItem.FocusedForegroundColor, oItem.FocusedForegroundColor.DesignValue, this.colorTextFocused.Color);
                }
                oItem.FocusedForegroundColor.DesignValue = colorTextFocused.Color;
                GlobalHelpers.SaveCustomColors(colorTextFocused.Properties.CustomColors);
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
                _ParentForm.UpdateStatus();
            }
        }
        /// <summary>
        /// Script editor for FocusedForegroundColor.
        /// </summary>
        private void fnTextFocused_Click(object sender, System.EventArgs e)
        {
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(oItem.FocusedForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }
        /// <summary>
        /// Same sequence for PressedForegroundColor, read from the pressed-text picker.
        /// </summary>
        private void colorTextPressed_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(oItem.PressedForegroundColor, oItem.PressedForegroundColor.DesignValue, this.colorTextPressed.Color);
                }
                oItem.PressedForegroundColor.DesignValue = colorTextPressed.Color;
                GlobalHelpers.SaveCustomColors(colorTextPressed.Properties.CustomColors);
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
                _ParentForm.UpdateStatus();
            }
        }
        /// <summary>
        /// Script editor for PressedForegroundColor.
        /// </summary>
        private void fnTextPressed_Click(object sender, System.EventArgs e)
        {
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(oItem.PressedForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }
        /// <summary>
        /// The background pickers are plain ColorPickEdit controls, so their palette still offers
        /// Transparent, and that value can be stored in BackgroundColor. Otherwise the write path
        /// matches the text handlers.
        /// </summary>
        private void colorBackgroundEnabled_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(oItem.BackgroundColor, oItem.BackgroundColor.DesignValue, this.colorBackgroundEnabled.Color);
                }
                oItem.BackgroundColor.DesignValue = colorBackgroundEnabled.Color;
                GlobalHelpers.SaveCustomColors(colorBackgroundEnabled.Properties.CustomColors);
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
                _ParentForm.UpdateStatus();
            }
        }
        /// <summary>
        /// Script editor for BackgroundColor.
        /// </summary>
        private void fnBackgroundEnabled_Click(object sender, System.EventArgs e)
        {
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(oItem.BackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }
        /// <summary>
        /// Same sequence for DisabledBackgroundColor.
        /// </summary>
        private void colorBackgroundDisabled_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(oItem.DisabledBackgroundColor, oItem.DisabledBackgroundColor.DesignValue, this.colorBackgroundDisabled.Color);
                }
                oItem.DisabledBackgroundColor.DesignValue = colorBackgroundDisabled.Color;
                GlobalHelpers.SaveCustomColors(colorBackgroundDisabled.Properties.CustomColors);
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
                _ParentForm.UpdateStatus();
            }
        }
        /// <summary>
        /// Script editor for DisabledBackgroundColor.
        /// </summary>
        private void fnBackgroundDisabled_Click(object sender, System.EventArgs e)
        {
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(oItem.DisabledBackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }
        /// <summary>
        /// Same sequence for FocusedBackgroundColor.
        /// </summary>
        private void colorBackgroundFocused_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(oItem.FocusedBackgroundColor, oItem.FocusedBackgroundColor.DesignValue, this.colorBackgroundFocused.Color);
                }
                oItem.FocusedBackgroundColor.DesignValue = colorBackgroundFocused.Color;
                GlobalHelpers.SaveCustomColors(colorBackgroundFocused.Properties.CustomColors);
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
                _ParentForm.UpdateStatus();
            }
        }
        /// <summary>
        /// Script editor for FocusedBackgroundColor.
        /// </summary>
        private void fnBackgroundFocused_Click(object sender, System.EventArgs e)
        {
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(oItem.FocusedBackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }
        /// <summary>
        /// Same sequence for PressedBackgroundColor.
        /// </summary>
        private void colorBackgroundPressed_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(oItem.PressedBackgroundColor, oItem.PressedBackgroundColor.DesignValue, this.colorBackgroundPressed.Color);
                }
                oItem.PressedBackgroundColor.DesignValue = colorBackgroundPressed.Color;
                GlobalHelpers.SaveCustomColors(colorBackgroundPressed.Properties.CustomColors);
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
                _ParentForm.UpdateStatus();
            }
        }
        /// <summary>
        /// Script editor for PressedBackgroundColor.
        /// </summary>
        private void fnBackgroundPressed_Click(object sender, System.EventArgs e)
        {
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(oItem.PressedBackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }
        /// <summary>
        /// Top gradient color; same record, write, save and refresh order as the other color
        /// handlers.
        /// </summary>
        private void colorGradientTop_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(oItem.TopGradientColor, oItem.TopGradientColor.DesignValue, this.colorGradientTop.Color);
                }
                oItem.TopGradientColor.DesignValue = colorGradientTop.Color;
                GlobalHelpers.SaveCustomColors(colorGradientTop.Properties.CustomColors);
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
                _ParentForm.UpdateStatus();
            }
        }
        /// <summary>
        /// Script editor for TopGradientColor.
        /// </summary>
        private void fnGradientTop_Click(object sender, System.EventArgs e)
        {
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(oItem.TopGradientColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }
        /// <summary>
        /// Bottom gradient color; same order as the top gradient handler.
        /// </summary>
        private void colorGradientBottom_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(oItem.BottomGradientColor, oItem.BottomGradientColor.DesignValue, this.colorGradientBottom.Color);
                }
                oItem.BottomGradientColor.DesignValue = colorGradientBottom.Color;
                GlobalHelpers.SaveCustomColors(colorGradientBottom.Properties.CustomColors);
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
                _ParentForm.UpdateStatus();
            }
        }
        /// <summary>
        /// Script editor for BottomGradientColor.
        /// </summary>
        private void fnGradientBottom_Click(object sender, EventArgs e)
        {
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(oItem.BottomGradientColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }
        /// <summary>
        /// Border color; same sequence, with Transparent already removed from this picker's palette
        /// by the Load handler.
        /// </summary>
        private void colorBorderColor_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(oItem.BorderColor, oItem.BorderColor.DesignValue, this.colorBorderColor.Color);
                }
                oItem.BorderColor.DesignValue = colorBorderColor.Color;
                GlobalHelpers.SaveCustomColors(colorBorderColor.Properties.CustomColors);
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
                _ParentForm.UpdateStatus();
            }
        }
        /// <summary>
        /// Script editor for BorderColor.
        /// </summary>
        private void fnBorderColor_Click(object sender, System.EventArgs e)
        {
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(oItem.BorderColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }
        /// <summary>
        /// Border width follows the same path with an integer from the trackbar. With a DesignValue
        /// of 2 and the thumb moved to 4, RecordUndoProperty receives BorderWidth, 2 and 4, and
        /// DesignValue becomes 4. There are no custom colors to save here.
        /// </summary>
        private void trackbarBorderWidth_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading) return;
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(oItem.BorderWidth, oItem.BorderWidth.DesignValue, this.trackbarBorderWidth.Value);
                }
                oItem.BorderWidth.DesignValue = trackbarBorderWidth.Value;
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
                _ParentForm.UpdateStatus();
            }
        }
        /// <summary>
        /// Script editor for BorderWidth; its button sits beside the trackbar rather than a color
        /// picker.
        /// </summary>
        private void fnBorderWidth_Click(object sender, System.EventArgs e)
        {
            ITInputRadiobuttonItem oItem = (_Element as ITInputRadiobuttonItem);
            if ((oItem != null))
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(oItem.BorderWidth, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }
        /// <summary>
        /// Disposes the designer container, which owns ilFunction because the image list was
        /// created with it; the base control then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer-built layout: a Colors group holding four sub-groups for text, background,
        /// gradient and border. Each editor's change handler and each function button's Click
        /// handler are wired here. Layout and ISupportInitialize stay suspended while properties
        /// are set and are resumed at the end. The function buttons have tab stops turned off, so
        /// the keyboard moves only between the value editors.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputRadiobuttonPushbuttonColors));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.grpColors = new DevExpress.XtraEditors.GroupControl();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.trackbarBorderWidth = new DevExpress.XtraEditors.TrackBarControl();
            this.fnBorderWidth = new PropertyScriptToolTipButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.fnBorderColor = new PropertyScriptToolTipButton();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.colorBorderColor = new ZColorPickEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.fnGradientBottom = new PropertyScriptToolTipButton();
            this.fnGradientTop = new PropertyScriptToolTipButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.colorGradientBottom = new ZColorPickEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.colorGradientTop = new ZColorPickEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.fnBackgroundPressed = new PropertyScriptToolTipButton();
            this.fnBackgroundFocused = new PropertyScriptToolTipButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundPressed = new DevExpress.XtraEditors.ColorPickEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundFocused = new DevExpress.XtraEditors.ColorPickEdit();
            this.fnBackgroundDisabled = new PropertyScriptToolTipButton();
            this.fnBackgroundEnabled = new PropertyScriptToolTipButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundDisabled = new DevExpress.XtraEditors.ColorPickEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundEnabled = new DevExpress.XtraEditors.ColorPickEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.colorTextEnabled = new ZColorPickEdit();
            this.fnTextPressed = new PropertyScriptToolTipButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.colorTextPressed = new ZColorPickEdit();
            this.fnTextFocused = new PropertyScriptToolTipButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.colorTextFocused = new ZColorPickEdit();
            this.fnTextDisabled = new PropertyScriptToolTipButton();
            this.fnTextEnabled = new PropertyScriptToolTipButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.colorTextDisabled = new ZColorPickEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpColors)).BeginInit();
            this.grpColors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarBorderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBorderColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorGradientBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorGradientTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundPressed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundFocused.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextPressed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextFocused.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextDisabled.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // grpColors
            // 
            this.grpColors.Controls.Add(this.groupControl5);
            this.grpColors.Controls.Add(this.groupControl3);
            this.grpColors.Controls.Add(this.groupControl2);
            this.grpColors.Controls.Add(this.groupControl1);
            this.grpColors.Location = new System.Drawing.Point(3, 3);
            this.grpColors.Name = "grpColors";
            this.grpColors.Size = new System.Drawing.Size(453, 266);
            this.grpColors.TabIndex = 41;
            this.grpColors.Text = "Colors";
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.trackbarBorderWidth);
            this.groupControl5.Controls.Add(this.fnBorderWidth);
            this.groupControl5.Controls.Add(this.labelControl1);
            this.groupControl5.Controls.Add(this.fnBorderColor);
            this.groupControl5.Controls.Add(this.labelControl13);
            this.groupControl5.Controls.Add(this.colorBorderColor);
            this.groupControl5.Location = new System.Drawing.Point(5, 173);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(218, 85);
            this.groupControl5.TabIndex = 25;
            this.groupControl5.Text = "Border";
            // 
            // trackbarBorderWidth
            // 
            this.trackbarBorderWidth.EditValue = null;
            this.trackbarBorderWidth.Location = new System.Drawing.Point(68, 46);
            this.trackbarBorderWidth.Name = "trackbarBorderWidth";
            this.trackbarBorderWidth.Properties.ShowValueToolTip = true;
            this.trackbarBorderWidth.Size = new System.Drawing.Size(112, 45);
            this.trackbarBorderWidth.TabIndex = 27;
            this.trackbarBorderWidth.EditValueChanged += new System.EventHandler(this.trackbarBorderWidth_EditValueChanged);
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
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 53);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(32, 13);
            this.labelControl1.TabIndex = 25;
            this.labelControl1.Text = "Width:";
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
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(20, 27);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(29, 13);
            this.labelControl13.TabIndex = 23;
            this.labelControl13.Text = "Color:";
            // 
            // colorBorderColor
            // 
            this.colorBorderColor.EditValue = System.Drawing.Color.Empty;
            this.colorBorderColor.Location = new System.Drawing.Point(68, 24);
            this.colorBorderColor.Name = "colorBorderColor";
            this.colorBorderColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBorderColor.Properties.ShowSystemColors = false;
            this.colorBorderColor.Size = new System.Drawing.Size(112, 20);
            this.colorBorderColor.TabIndex = 22;
            this.colorBorderColor.EditValueChanged += new System.EventHandler(this.colorBorderColor_EditValueChanged);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.fnGradientBottom);
            this.groupControl3.Controls.Add(this.fnGradientTop);
            this.groupControl3.Controls.Add(this.labelControl5);
            this.groupControl3.Controls.Add(this.colorGradientBottom);
            this.groupControl3.Controls.Add(this.labelControl7);
            this.groupControl3.Controls.Add(this.colorGradientTop);
            this.groupControl3.Location = new System.Drawing.Point(229, 173);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(218, 85);
            this.groupControl3.TabIndex = 24;
            this.groupControl3.Text = "Gradient Colors";
            // 
            // fnGradientBottom
            // 
            this.fnGradientBottom.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnGradientBottom.ImageIndex = 0;
            this.fnGradientBottom.ImageList = this.ilFunction;
            this.fnGradientBottom.Location = new System.Drawing.Point(186, 50);
            this.fnGradientBottom.Name = "fnGradientBottom";
            this.fnGradientBottom.Size = new System.Drawing.Size(22, 20);
            this.fnGradientBottom.TabIndex = 22;
            this.fnGradientBottom.TabStop = false;
            this.fnGradientBottom.Click += new System.EventHandler(this.fnGradientBottom_Click);
            // 
            // fnGradientTop
            // 
            this.fnGradientTop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnGradientTop.ImageIndex = 0;
            this.fnGradientTop.ImageList = this.ilFunction;
            this.fnGradientTop.Location = new System.Drawing.Point(186, 24);
            this.fnGradientTop.Name = "fnGradientTop";
            this.fnGradientTop.Size = new System.Drawing.Size(22, 20);
            this.fnGradientTop.TabIndex = 21;
            this.fnGradientTop.TabStop = false;
            this.fnGradientTop.Click += new System.EventHandler(this.fnGradientTop_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(20, 53);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(38, 13);
            this.labelControl5.TabIndex = 20;
            this.labelControl5.Text = "Bottom:";
            // 
            // colorGradientBottom
            // 
            this.colorGradientBottom.EditValue = System.Drawing.Color.Empty;
            this.colorGradientBottom.Location = new System.Drawing.Point(68, 50);
            this.colorGradientBottom.Name = "colorGradientBottom";
            this.colorGradientBottom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorGradientBottom.Properties.ShowSystemColors = false;
            this.colorGradientBottom.Size = new System.Drawing.Size(112, 20);
            this.colorGradientBottom.TabIndex = 19;
            this.colorGradientBottom.EditValueChanged += new System.EventHandler(this.colorGradientBottom_EditValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(20, 27);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(22, 13);
            this.labelControl7.TabIndex = 18;
            this.labelControl7.Text = "Top:";
            // 
            // colorGradientTop
            // 
            this.colorGradientTop.EditValue = System.Drawing.Color.Empty;
            this.colorGradientTop.Location = new System.Drawing.Point(68, 24);
            this.colorGradientTop.Name = "colorGradientTop";
            this.colorGradientTop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorGradientTop.Properties.ShowSystemColors = false;
            this.colorGradientTop.Size = new System.Drawing.Size(112, 20);
            this.colorGradientTop.TabIndex = 17;
            this.colorGradientTop.EditValueChanged += new System.EventHandler(this.colorGradientTop_EditValueChanged);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.fnBackgroundPressed);
            this.groupControl2.Controls.Add(this.fnBackgroundFocused);
            this.groupControl2.Controls.Add(this.labelControl9);
            this.groupControl2.Controls.Add(this.colorBackgroundPressed);
            this.groupControl2.Controls.Add(this.labelControl10);
            this.groupControl2.Controls.Add(this.colorBackgroundFocused);
            this.groupControl2.Controls.Add(this.fnBackgroundDisabled);
            this.groupControl2.Controls.Add(this.fnBackgroundEnabled);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.colorBackgroundDisabled);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.colorBackgroundEnabled);
            this.groupControl2.Location = new System.Drawing.Point(229, 24);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(218, 143);
            this.groupControl2.TabIndex = 23;
            this.groupControl2.Text = "Background Color";
            // 
            // fnBackgroundPressed
            // 
            this.fnBackgroundPressed.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBackgroundPressed.ImageIndex = 0;
            this.fnBackgroundPressed.ImageList = this.ilFunction;
            this.fnBackgroundPressed.Location = new System.Drawing.Point(186, 109);
            this.fnBackgroundPressed.Name = "fnBackgroundPressed";
            this.fnBackgroundPressed.Size = new System.Drawing.Size(22, 20);
            this.fnBackgroundPressed.TabIndex = 22;
            this.fnBackgroundPressed.TabStop = false;
            this.fnBackgroundPressed.Click += new System.EventHandler(this.fnBackgroundPressed_Click);
            // 
            // fnBackgroundFocused
            // 
            this.fnBackgroundFocused.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBackgroundFocused.ImageIndex = 0;
            this.fnBackgroundFocused.ImageList = this.ilFunction;
            this.fnBackgroundFocused.Location = new System.Drawing.Point(186, 83);
            this.fnBackgroundFocused.Name = "fnBackgroundFocused";
            this.fnBackgroundFocused.Size = new System.Drawing.Size(22, 20);
            this.fnBackgroundFocused.TabIndex = 21;
            this.fnBackgroundFocused.TabStop = false;
            this.fnBackgroundFocused.Click += new System.EventHandler(this.fnBackgroundFocused_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(20, 112);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(42, 13);
            this.labelControl9.TabIndex = 20;
            this.labelControl9.Text = "Pressed:";
            // 
            // colorBackgroundPressed
            // 
            this.colorBackgroundPressed.EditValue = System.Drawing.Color.Empty;
            this.colorBackgroundPressed.Location = new System.Drawing.Point(68, 109);
            this.colorBackgroundPressed.Name = "colorBackgroundPressed";
            this.colorBackgroundPressed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackgroundPressed.Properties.ShowSystemColors = false;
            this.colorBackgroundPressed.Size = new System.Drawing.Size(112, 20);
            this.colorBackgroundPressed.TabIndex = 19;
            this.colorBackgroundPressed.EditValueChanged += new System.EventHandler(this.colorBackgroundPressed_EditValueChanged);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(20, 86);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(44, 13);
            this.labelControl10.TabIndex = 18;
            this.labelControl10.Text = "Focused:";
            // 
            // colorBackgroundFocused
            // 
            this.colorBackgroundFocused.EditValue = System.Drawing.Color.Empty;
            this.colorBackgroundFocused.Location = new System.Drawing.Point(68, 83);
            this.colorBackgroundFocused.Name = "colorBackgroundFocused";
            this.colorBackgroundFocused.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackgroundFocused.Properties.ShowSystemColors = false;
            this.colorBackgroundFocused.Size = new System.Drawing.Size(112, 20);
            this.colorBackgroundFocused.TabIndex = 17;
            this.colorBackgroundFocused.EditValueChanged += new System.EventHandler(this.colorBackgroundFocused_EditValueChanged);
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
            this.groupControl1.Controls.Add(this.colorTextEnabled);
            this.groupControl1.Controls.Add(this.fnTextPressed);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.colorTextPressed);
            this.groupControl1.Controls.Add(this.fnTextFocused);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.colorTextFocused);
            this.groupControl1.Controls.Add(this.fnTextDisabled);
            this.groupControl1.Controls.Add(this.fnTextEnabled);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.colorTextDisabled);
            this.groupControl1.Controls.Add(this.labelControl11);
            this.groupControl1.Location = new System.Drawing.Point(5, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(218, 143);
            this.groupControl1.TabIndex = 21;
            this.groupControl1.Text = "Text Color";
            // 
            // colorTextEnabled
            // 
            this.colorTextEnabled.EditValue = System.Drawing.Color.Empty;
            this.colorTextEnabled.Location = new System.Drawing.Point(68, 31);
            this.colorTextEnabled.Name = "colorTextEnabled";
            this.colorTextEnabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorTextEnabled.Size = new System.Drawing.Size(112, 20);
            this.colorTextEnabled.TabIndex = 23;
            this.colorTextEnabled.EditValueChanged += new System.EventHandler(this.colorTextEnabled_EditValueChanged);
            // 
            // fnTextPressed
            // 
            this.fnTextPressed.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTextPressed.ImageIndex = 0;
            this.fnTextPressed.ImageList = this.ilFunction;
            this.fnTextPressed.Location = new System.Drawing.Point(186, 109);
            this.fnTextPressed.Name = "fnTextPressed";
            this.fnTextPressed.Size = new System.Drawing.Size(22, 20);
            this.fnTextPressed.TabIndex = 22;
            this.fnTextPressed.TabStop = false;
            this.fnTextPressed.Click += new System.EventHandler(this.fnTextPressed_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(20, 112);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(42, 13);
            this.labelControl8.TabIndex = 21;
            this.labelControl8.Text = "Pressed:";
            // 
            // colorTextPressed
            // 
            this.colorTextPressed.EditValue = System.Drawing.Color.Empty;
            this.colorTextPressed.Location = new System.Drawing.Point(68, 109);
            this.colorTextPressed.Name = "colorTextPressed";
            this.colorTextPressed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorTextPressed.Properties.ShowSystemColors = false;
            this.colorTextPressed.Size = new System.Drawing.Size(112, 20);
            this.colorTextPressed.TabIndex = 20;
            this.colorTextPressed.EditValueChanged += new System.EventHandler(this.colorTextPressed_EditValueChanged);
            // 
            // fnTextFocused
            // 
            this.fnTextFocused.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTextFocused.ImageIndex = 0;
            this.fnTextFocused.ImageList = this.ilFunction;
            this.fnTextFocused.Location = new System.Drawing.Point(186, 83);
            this.fnTextFocused.Name = "fnTextFocused";
            this.fnTextFocused.Size = new System.Drawing.Size(22, 20);
            this.fnTextFocused.TabIndex = 19;
            this.fnTextFocused.TabStop = false;
            this.fnTextFocused.Click += new System.EventHandler(this.fnTextFocused_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(20, 86);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(44, 13);
            this.labelControl6.TabIndex = 18;
            this.labelControl6.Text = "Focused:";
            // 
            // colorTextFocused
            // 
            this.colorTextFocused.EditValue = System.Drawing.Color.Empty;
            this.colorTextFocused.Location = new System.Drawing.Point(68, 83);
            this.colorTextFocused.Name = "colorTextFocused";
            this.colorTextFocused.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorTextFocused.Properties.ShowSystemColors = false;
            this.colorTextFocused.Size = new System.Drawing.Size(112, 20);
            this.colorTextFocused.TabIndex = 17;
            this.colorTextFocused.EditValueChanged += new System.EventHandler(this.colorTextFocused_EditValueChanged);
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
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(20, 34);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(42, 13);
            this.labelControl11.TabIndex = 3;
            this.labelControl11.Text = "Enabled:";
            // 
            // ucInputRadiobuttonPushbuttonColors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpColors);
            this.Name = "ucInputRadiobuttonPushbuttonColors";
            this.Size = new System.Drawing.Size(460, 272);
            this.Load += new System.EventHandler(this.ucInputRadiobuttonPushbuttonColors_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpColors)).EndInit();
            this.grpColors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarBorderWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBorderColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorGradientBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorGradientTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundPressed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundFocused.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextPressed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextFocused.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextDisabled.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
