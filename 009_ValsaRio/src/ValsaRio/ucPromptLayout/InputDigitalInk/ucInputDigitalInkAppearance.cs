/*
 * Edits the appearance properties of a digital-ink input element: text and background colours for
 * the enabled, disabled and focused states, plus colour and width for the standard and focused
 * borders. Initialize must run before the control's Load event, because it supplies the element,
 * the parent form and the tooltip controller. Load then sets each picker's automatic colour and
 * calls UpdateStatus to copy the element's design values into the editors. Every editor change
 * goes through a handler that records undo, writes the new DesignValue, marks the document changed
 * and asks the parent form to refresh. The shared _bFormLoading flag keeps those handlers quiet
 * while the code itself fills the editors, and each function button opens a script editor for its
 * property.
 */
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using static EvneNex.ITGlobalEnums;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValsaRio.ucPromptLayout.InputDigitalInk
{
    public partial class ucInputDigitalInkAppearance : XtraUserControl
    {
        /// <summary>
        /// Element being edited. It is held as the general type and cast to ITInputDigitalInk in
        /// every method, so any other element type makes each method do nothing.
        /// </summary>
        ITElement _Element = null;
        /// <summary>
        /// Owner form whose UpdateStatus is called after each committed edit. It is used without a
        /// null check, so Initialize must supply it before the user can change a value.
        /// </summary>
        protected frmPromptLayout _ParentForm = null;
        /// <summary>
        /// True while the control itself writes into the editors. The EditValueChanged handlers
        /// return early while it is set, so filling the pickers records no undo entries and does
        /// not mark the document changed.
        /// </summary>
        bool _bFormLoading = false;

        public ucInputDigitalInkAppearance()
        {
            // Builds the designer layout only; the editors hold no element values until Initialize
            // and the Load event have run.
            InitializeComponent();
        }

        /// <summary>
        /// Binds the control to an element and shares one tooltip controller across the ten
        /// function buttons. Call it before the control loads, because Load reads _Element to fill
        /// the pickers.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;
            fnTextEnabled.ToolTipController = TTC;
            fnTextDisabled.ToolTipController = TTC;
            fnTextFocused.ToolTipController = TTC;
            fnBackgroundEnabled.ToolTipController = TTC;
            fnBackgroundDisabled.ToolTipController = TTC;
            fnBackgroundFocused.ToolTipController = TTC;
            fnBorderColor.ToolTipController = TTC;
            fnBorderWidth.ToolTipController = TTC;
            fnFocusedBorderColor.ToolTipController = TTC;
            fnFocusedBorderWidth.ToolTipController = TTC;

            //Set Value Defaults...
            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            // A non-ink element leaves the buttons unbound, and the editors keep their designer
            // defaults.
            if (Ink != null)
            {
                // Each function button is handed the property it stands for: three text-colour
                // states, three background states and the four border settings.
                fnTextEnabled.SetProperty(Ink.ForegroundColor);
                fnTextDisabled.SetProperty(Ink.DisabledForegroundColor);
                fnTextFocused.SetProperty(Ink.FocusedForegroundColor);

                fnBackgroundEnabled.SetProperty(Ink.BackgroundColor);
                fnBackgroundDisabled.SetProperty(Ink.DisabledBackgroundColor);
                fnBackgroundFocused.SetProperty(Ink.FocusedBackgroundColor);

                fnBorderColor.SetProperty(Ink.BorderColor);
                fnBorderWidth.SetProperty(Ink.BorderWidth);
                fnFocusedBorderColor.SetProperty(Ink.FocusedBorderColor);
                fnFocusedBorderWidth.SetProperty(Ink.FocusedBorderWidth);
            }
        }

        /// <summary>
        /// Runs when the control is first shown. It raises _bFormLoading before touching the
        /// pickers, so the change events they raise while being filled are ignored.
        /// </summary>
        private void ucInputDigitalInkAppearance_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;
            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                // The value the picker offers as its automatic choice comes from the property's
                // DefaultValue. Only the eight colour pickers get one; the two track bars have no
                // such setting.
                colorTextEnabled.Properties.AutomaticColor = Ink.ForegroundColor.DefaultValue;
                colorTextDisabled.Properties.AutomaticColor = Ink.DisabledForegroundColor.DefaultValue;
                colorTextFocused.Properties.AutomaticColor = Ink.FocusedForegroundColor.DefaultValue;

                colorBackgroundEnabled.Properties.AutomaticColor = Ink.BackgroundColor.DefaultValue;
                colorBackgroundDisabled.Properties.AutomaticColor = Ink.DisabledBackgroundColor.DefaultValue;
                colorBackgroundFocused.Properties.AutomaticColor = Ink.FocusedBackgroundColor.DefaultValue;

                colorBorder.Properties.AutomaticColor = Ink.BorderColor.DefaultValue;
                colorFocusedBorder.Properties.AutomaticColor = Ink.FocusedBorderColor.DefaultValue;

                // The same RemoveColorByName call is made on all eight colour pickers, so every
                // picker offers the same set of choices.
                colorTextEnabled.RemoveColorByName("Web", "Transparent");
                colorTextDisabled.RemoveColorByName("Web", "Transparent");
                colorTextFocused.RemoveColorByName("Web", "Transparent");

                colorBackgroundDisabled.RemoveColorByName("Web", "Transparent");
                colorBackgroundEnabled.RemoveColorByName("Web", "Transparent");
                colorBackgroundFocused.RemoveColorByName("Web", "Transparent");

                colorBorder.RemoveColorByName("Web", "Transparent");
                colorFocusedBorder.RemoveColorByName("Web", "Transparent");

                // UpdateStatus runs while _bFormLoading is still true. It saves and restores the
                // flag, so the flag stays true through the call and is lowered only on the next
                // line.
                UpdateStatus();
                _bFormLoading = false;
            }
        }

        /// <summary>
        /// Reloads the shared custom colours into every picker and copies each property's
        /// DesignValue into its editor, with _bFormLoading raised so the handlers ignore the writes.
        /// </summary>
        public void UpdateStatus()
        {
            // The custom colour list is reloaded on every call and before the element check, so it
            // is refreshed even when _Element is not an ink element.
            colorTextEnabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorTextDisabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorTextFocused.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

            colorBackgroundEnabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorBackgroundDisabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorBackgroundFocused.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

            colorBorder.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorFocusedBorder.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            // The previous flag value is saved instead of being cleared afterwards. When Load
            // calls this with the flag already true, restoring it keeps Load's guard in place.
            // When it is called with the flag false, the editors' change events during the refresh
            // are still suppressed.
            bool bWasLoading = _bFormLoading;
            _bFormLoading = true;
            if (Ink != null)
            {
                // GetFunctionButtonImageIndex picks the image for each colour button per property.
                // The index points into ilFunction, which holds two images.
                fnTextEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Ink.ForegroundColor);
                fnTextDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Ink.DisabledForegroundColor);
                fnTextFocused.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Ink.FocusedForegroundColor);

                fnBackgroundEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Ink.BackgroundColor);
                fnBackgroundDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Ink.DisabledBackgroundColor);
                fnBackgroundFocused.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Ink.FocusedBackgroundColor);

                fnBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Ink.BorderColor);
                fnFocusedBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Ink.FocusedBorderColor);

                // The editors show DesignValue, the same value the handlers write. DefaultValue
                // only feeds the automatic colour set in Load.
                colorTextEnabled.Color = Ink.ForegroundColor.DesignValue;
                colorTextDisabled.Color = Ink.DisabledForegroundColor.DesignValue;
                colorTextFocused.Color = Ink.FocusedForegroundColor.DesignValue;

                colorBackgroundEnabled.Color = Ink.BackgroundColor.DesignValue;
                colorBackgroundDisabled.Color = Ink.DisabledBackgroundColor.DesignValue;
                colorBackgroundFocused.Color = Ink.FocusedBackgroundColor.DesignValue;

                colorBorder.Color = Ink.BorderColor.DesignValue;
                // Assigning the track value may raise EditValueChanged, which then returns at once
                // because _bFormLoading is true at this point.
                trackBorderWidth.Value = Ink.BorderWidth.DesignValue;

                colorFocusedBorder.Color = Ink.FocusedBorderColor.DesignValue;
                trackFocusedBorder.Value = Ink.FocusedBorderWidth.DesignValue;
            }
            _bFormLoading = bWasLoading;

            // bFormReadOnly is fixed at false here, so all ten editors are left enabled after each
            // refresh.
            bool bFormReadOnly = false;
            colorTextEnabled.Enabled = !bFormReadOnly;
            colorTextDisabled.Enabled = !bFormReadOnly;
            colorTextFocused.Enabled = !bFormReadOnly;
            colorBackgroundEnabled.Enabled = !bFormReadOnly;
            colorBackgroundDisabled.Enabled = !bFormReadOnly;
            colorBackgroundFocused.Enabled = !bFormReadOnly;
            colorBorder.Enabled = !bFormReadOnly;
            trackBorderWidth.Enabled = !bFormReadOnly;
            colorFocusedBorder.Enabled = !bFormReadOnly;
            trackFocusedBorder.Enabled = !bFormReadOnly;
        }

        /// <summary>
        /// This sequence is shared by every colour handler: skip writes made by the code itself,
        /// record the undo step, store the new colour, save the custom colours, set the change
        /// flag, then let the parent form refresh.
        /// </summary>
        private void colorTextEnabled_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                // Undo is recorded before the assignment below so that the current DesignValue is
                // captured as the old value. Swapping the two lines would record the new colour as
                // both the old and the new value.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Ink.ForegroundColor, Ink.ForegroundColor.DesignValue, colorTextEnabled.Color);

                Ink.ForegroundColor.DesignValue = colorTextEnabled.Color;
                // The picker's custom colour list is saved on each edit, as the counterpart of the
                // LoadCustomColors calls in UpdateStatus.
                GlobalHelpers.SaveCustomColors(colorTextEnabled.Properties.CustomColors);

                // When MainForm is null, both the undo record and the change flag are skipped, but
                // the element still receives the new colour.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                // The parent form is refreshed only after the element already holds the new value.
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Function buttons change no value themselves. Each opens a script editor for its matching
        /// property with ScriptLanguage.DRAVEVEXScriptLanguage, and does nothing when MainForm is
        /// null.
        /// </summary>
        private void fnTextEnabled_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Ink.ForegroundColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same sequence as colorTextEnabled_EditValueChanged, applied to DisabledForegroundColor.
        /// </summary>
        private void colorTextDisabled_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Ink.DisabledForegroundColor, Ink.DisabledForegroundColor.DesignValue, colorTextDisabled.Color);

                Ink.DisabledForegroundColor.DesignValue = colorTextDisabled.Color;
                GlobalHelpers.SaveCustomColors(colorTextDisabled.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for DisabledForegroundColor.
        /// </summary>
        private void fnTextDisabled_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Ink.DisabledForegroundColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same sequence, applied to FocusedForegroundColor.
        /// </summary>
        private void colorTextFocused_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Ink.FocusedForegroundColor, Ink.FocusedForegroundColor.DesignValue, colorTextFocused.Color);

                Ink.FocusedForegroundColor.DesignValue = colorTextFocused.Color;
                GlobalHelpers.SaveCustomColors(colorTextFocused.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for FocusedForegroundColor.
        /// </summary>
        private void fnTextFocused_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Ink.FocusedForegroundColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same sequence, applied to BackgroundColor, the enabled-state background.
        /// </summary>
        private void colorBackgroundEnabled_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Ink.BackgroundColor, Ink.BackgroundColor.DesignValue, colorBackgroundEnabled.Color);

                Ink.BackgroundColor.DesignValue = colorBackgroundEnabled.Color;
                GlobalHelpers.SaveCustomColors(colorBackgroundEnabled.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for BackgroundColor.
        /// </summary>
        private void fnBackgroundEnabled_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Ink.BackgroundColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same sequence, applied to DisabledBackgroundColor.
        /// </summary>
        private void colorBackgroundDisabled_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Ink.DisabledBackgroundColor, Ink.DisabledBackgroundColor.DesignValue, colorBackgroundDisabled.Color);

                Ink.DisabledBackgroundColor.DesignValue = colorBackgroundDisabled.Color;
                GlobalHelpers.SaveCustomColors(colorBackgroundDisabled.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for DisabledBackgroundColor.
        /// </summary>
        private void fnBackgroundDisabled_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Ink.DisabledBackgroundColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same sequence, applied to FocusedBackgroundColor.
        /// </summary>
        private void colorBackgroundFocused_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Ink.FocusedBackgroundColor, Ink.FocusedBackgroundColor.DesignValue, colorBackgroundFocused.Color);

                Ink.FocusedBackgroundColor.DesignValue = colorBackgroundFocused.Color;
                GlobalHelpers.SaveCustomColors(colorBackgroundFocused.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for FocusedBackgroundColor.
        /// </summary>
        private void fnBackgroundFocused_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Ink.FocusedBackgroundColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same sequence, applied to BorderColor, the standard border.
        /// </summary>
        private void colorBorder_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Ink.BorderColor, Ink.BorderColor.DesignValue, colorBorder.Color);

                Ink.BorderColor.DesignValue = colorBorder.Color;
                GlobalHelpers.SaveCustomColors(colorBorder.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for BorderColor.
        /// </summary>
        private void fnBorderColor_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Ink.BorderColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Follows the colour pattern but saves no custom colours, because a track bar has none.
        /// The track value is passed to undo and then stored as the new DesignValue.
        /// </summary>
        private void trackBorderWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                // Example: with DesignValue at 1 and the bar moved to 3, undo records the change
                // from 1 to 3 before DesignValue becomes 3.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Ink.BorderWidth, Ink.BorderWidth.DesignValue, trackBorderWidth.Value);

                Ink.BorderWidth.DesignValue = trackBorderWidth.Value;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for BorderWidth. The SetProperty call in Initialize binds this
        /// button to the same property.
        /// </summary>
        private void fnBorderWidth_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Ink.BorderWidth, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same colour sequence, applied to FocusedBorderColor.
        /// </summary>
        private void colorFocusedBorder_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Ink.FocusedBorderColor, Ink.FocusedBorderColor.DesignValue, colorFocusedBorder.Color);

                Ink.FocusedBorderColor.DesignValue = colorFocusedBorder.Color;
                GlobalHelpers.SaveCustomColors(colorFocusedBorder.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for FocusedBorderColor.
        /// </summary>
        private void fnFocusedBorderColor_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Ink.FocusedBorderColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same track-bar sequence as trackBorderWidth_EditValueChanged, applied to
        /// FocusedBorderWidth, with no custom colours saved.
        /// </summary>
        private void trackFocusedBorder_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Ink.FocusedBorderWidth, Ink.FocusedBorderWidth.DesignValue, trackFocusedBorder.Value);

                Ink.FocusedBorderWidth.DesignValue = trackFocusedBorder.Value;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for FocusedBorderWidth, the last of the ten function buttons
        /// bound in Initialize.
        /// </summary>
        private void fnFocusedBorderWidth_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk Ink = _Element as ITInputDigitalInk;
            if (Ink != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Ink.FocusedBorderWidth, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
    }
}
