/*
 * Edits the appearance of a static-text element: text and background colors, transparency, shadow
 * use, shadow color and shadow offset. Initialize stores the element and the parent form and binds
 * each function button to its property. Load sets the pickers' automatic colors, strips
 * Transparent from their palettes and calls UpdateStatus, which copies the element's design values
 * into the editors. Each editor's change handler records an undo step, writes the new design
 * value, flags the document as changed and asks the parent form to refresh. Each function button
 * opens a script editor for its property. The _bFormLoading flag keeps the handlers from treating
 * programmatic editor updates as user edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorsaTec;
using EvneNex.Elements;
using static EvneNex.ITGlobalEnums;

namespace ValsaRio.ucPromptLayout.StaticText
{
    public partial class ucStaticTextAppearance : DevExpress.XtraEditors.XtraUserControl
    {
        #region Class Variables

        /// <summary>
        /// Every use casts this to ITStaticText and skips its work when the cast fails, so any
        /// other element type leaves the editors at their designer defaults and makes every handler
        /// a no-op.
        /// </summary>
        private ITElement _Element;
        /// <summary>
        /// Each change handler calls UpdateStatus on this form after writing a value.
        /// </summary>
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// True while code pushes model values into the editors, so the EditValueChanged and
        /// CheckedChanged handlers return at once instead of writing the same value back and
        /// recording a spurious undo step.
        /// </summary>
        private bool _bFormLoading;
        
        #endregion

        #region Constructors, Destructors, and Initializers

        public ucStaticTextAppearance()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this before the control loads, because Load and UpdateStatus read _Element. All six
        /// function buttons share the one tooltip controller, and SetProperty binds each button to
        /// the matching property of the element.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            fnBackgroundColor.ToolTipController = TTC;
            fnOffset.ToolTipController = TTC;
            fnShadowColor.ToolTipController = TTC;
            fnTextColor.ToolTipController = TTC;
            fnTransparent.ToolTipController = TTC;
            fnUseShadow.ToolTipController = TTC;

            ITStaticText ITST = _Element as ITStaticText;
            if (ITST != null)
            {
                fnBackgroundColor.SetProperty(ITST.BackgroundColor);
                fnOffset.SetProperty(ITST.ShadowOffset);
                fnShadowColor.SetProperty(ITST.ShadowColor);
                fnTextColor.SetProperty(ITST.ForegroundColor);
                fnTransparent.SetProperty(ITST.Transparent);
                fnUseShadow.SetProperty(ITST.UseShadow);
            }
        }

        private void ucStaticTextAppearance_Load(object sender, EventArgs e)
        {
            // Set before anything else here, because setting AutomaticColor or removing palette
            // entries could raise change events on the pickers.
            _bFormLoading = true;

            ITStaticText ITST = _Element as ITStaticText;
            if (ITST != null)
            {
                colorText.Properties.AutomaticColor = ITST.ForegroundColor.DefaultValue;
                colorBackground.Properties.AutomaticColor = ITST.BackgroundColor.DefaultValue;
                colorShadow.Properties.AutomaticColor = ITST.ShadowColor.DefaultValue;
            }

            // Removes the "Transparent" entry from each picker's "Web" palette, so no color can be
            // set to transparent here. Transparency is held separately by chkTransparent.
            colorBackground.RemoveColorByName("Web", "Transparent");
            colorText.RemoveColorByName("Web", "Transparent");
            colorShadow.RemoveColorByName("Web", "Transparent");

            // UpdateStatus saves and restores the flag, so it is still true when this returns and
            // is cleared only on the next line.
            UpdateStatus();

            _bFormLoading = false;
        }

        #endregion

        #region Class Methods

        /// <summary>
        /// Refreshes every editor from the element's current design values and function-button
        /// state. It is public so it can be called again after the element changes outside this
        /// control.
        /// </summary>
        public void UpdateStatus()
        {
            // The custom colors are reloaded into all three pickers each time, so a custom color
            // saved by one picker's handler appears in the others after the next refresh.
            colorText.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorBackground.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorShadow.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

            ITStaticText ITST = _Element as ITStaticText;
            // Saving and restoring the flag keeps it correct for both callers. From Load the flag
            // is true, stays true and is restored to true. From elsewhere it is false, is true
            // while the editors are set, and then returns to false.
            bool bWasLoading = _bFormLoading;
            _bFormLoading = true;
            if (ITST != null)
            {
                // ilFunction holds two images, 0 "FunctionButton_16.png" and 1
                // "FunctionChecked_16.png", so this choice switches each button between those
                // icons for its property.
                fnTextColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ITST.ForegroundColor);
                fnBackgroundColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ITST.BackgroundColor);
                fnTransparent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ITST.Transparent);
                fnUseShadow.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ITST.UseShadow);
                fnShadowColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ITST.ShadowColor);
                fnOffset.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ITST.ShadowOffset);

                // Because _bFormLoading is true, these assignments fire the change handlers but do
                // not write back to the element.
                colorText.Color = ITST.ForegroundColor.DesignValue;
                colorBackground.Color = ITST.BackgroundColor.DesignValue;
                chkTransparent.Checked = ITST.Transparent.DesignValue;
                chkUseShadow.Checked = ITST.UseShadow.DesignValue;
                colorShadow.Color = ITST.ShadowColor.DesignValue;
                trackbarOffset.Value = ITST.ShadowOffset.DesignValue;
            }
            _bFormLoading = bWasLoading;

            bool bIsReadOnly = false;
            colorBackground.Enabled = !bIsReadOnly;
            colorText.Enabled = !bIsReadOnly;
            chkTransparent.Enabled = !bIsReadOnly;
            chkUseShadow.Enabled = !bIsReadOnly;
            colorShadow.Enabled = !bIsReadOnly;
            trackbarOffset.Enabled = !bIsReadOnly;
        }
        #endregion

        #region Events

        /// <summary>
        /// Handles a text-color edit by the user. The other editor handlers follow the same order:
        /// record the undo step, assign the value, save custom colors where a picker is involved,
        /// set the change flag, then refresh the parent form.
        /// </summary>
        private void colorText_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) { return; }
            
            ITStaticText ITST = _Element as ITStaticText;
            if (ITST != null)
            {
                // The undo step must be recorded before the next line overwrites DesignValue,
                // because it needs the old value and the new one.
                if (GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(ITST.ForegroundColor, ITST.ForegroundColor.DesignValue, colorText.Color); }
                ITST.ForegroundColor.DesignValue = colorText.Color;
                // Persists the picker's custom colors, including any the user just added, so the
                // next UpdateStatus can reload them into all pickers.
                GlobalHelpers.SaveCustomColors(colorText.Properties.CustomColors);

                if (GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens a script editor for ForegroundColor. Nothing happens without a main form.
        /// </summary>
        private void fnTextColor_Click(object sender, EventArgs e)
        {
            ITStaticText ITST = _Element as ITStaticText;
            if (ITST != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(ITST.ForegroundColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorBackground_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) { return; }
            
            ITStaticText ITST = _Element as ITStaticText;
            if (ITST != null)
            {
                if (GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(ITST.BackgroundColor, ITST.BackgroundColor.DesignValue, colorBackground.Color); }
                ITST.BackgroundColor.DesignValue = colorBackground.Color;
                GlobalHelpers.SaveCustomColors(colorBackground.Properties.CustomColors);

                if (GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                _ParentForm.UpdateStatus();
            }
        }

        private void fnBackgroundColor_Click(object sender, EventArgs e)
        {
            ITStaticText ITST = _Element as ITStaticText;
            if (ITST != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(ITST.BackgroundColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Unlike the color handlers, this saves no custom colors, because a checkbox has none.
        /// </summary>
        private void chkTransparent_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) { return; }
            
            ITStaticText ITST = _Element as ITStaticText;
            if (ITST != null)
            {
                if (GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(ITST.Transparent, ITST.Transparent.DesignValue, chkTransparent.Checked); }
                ITST.Transparent.DesignValue = chkTransparent.Checked;

                if (GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                _ParentForm.UpdateStatus();
            }
        }

        private void fnTransparent_Click(object sender, EventArgs e)
        {
            ITStaticText ITST = _Element as ITStaticText;
            if (ITST != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(ITST.Transparent, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void chkUseShadow_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) { return; }
            
            ITStaticText ITST = _Element as ITStaticText;
            if (ITST != null)
            {
                if (GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(ITST.UseShadow, ITST.UseShadow.DesignValue, chkUseShadow.Checked); }
                ITST.UseShadow.DesignValue = chkUseShadow.Checked;

                if (GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                _ParentForm.UpdateStatus();
            }
        }

        private void fnUseShadow_Click(object sender, EventArgs e)
        {
            ITStaticText ITST = _Element as ITStaticText;
            if (ITST != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(ITST.UseShadow, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorShadow_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) { return; }
            
            ITStaticText ITST = _Element as ITStaticText;
            if (ITST != null)
            {
                if (GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(ITST.ShadowColor, ITST.ShadowColor.DesignValue, colorShadow.Color); }
                ITST.ShadowColor.DesignValue = colorShadow.Color;
                GlobalHelpers.SaveCustomColors(colorShadow.Properties.CustomColors);

                if (GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                _ParentForm.UpdateStatus();
            }
        }

        private void fnShadowColor_Click(object sender, EventArgs e)
        {
            ITStaticText ITST = _Element as ITStaticText;
            if (ITST != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(ITST.ShadowColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// trackbarOffset.Value is both the new value for the undo step and the new DesignValue,
        /// read in that order.
        /// </summary>
        private void trackbarOffset_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) { return; }
            
            ITStaticText ITST = _Element as ITStaticText;
            if (ITST != null)
            {
                if (GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(ITST.ShadowOffset, ITST.ShadowOffset.DesignValue, trackbarOffset.Value); }
                ITST.ShadowOffset.DesignValue = trackbarOffset.Value;

                if (GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for ShadowOffset, the last of the six properties that have a
        /// function button.
        /// </summary>
        private void fnOffset_Click(object sender, EventArgs e)
        {
            ITStaticText ITST = _Element as ITStaticText;
            if (ITST != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(ITST.ShadowOffset, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        #endregion
    }
}
