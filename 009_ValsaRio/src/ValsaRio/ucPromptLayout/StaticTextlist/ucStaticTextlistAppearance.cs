/*
 * Lets the user edit four colors of an element: text and background, each for the enabled and
 * disabled state. Initialize must run before the control's Load event, because Load and every
 * handler read the stored element. Load and UpdateStatus copy each property's DesignValue into its
 * picker while _bFormLoading is set, so the EditValueChanged handlers do not write those values
 * back. A user's color change records an undo step, overwrites the DesignValue, saves the custom
 * colors, sets the change flag and refreshes the parent form. Each function button opens a script
 * editor on its matching property.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static EvneNex.ITGlobalEnums;
using EvneNex.Elements;

namespace ValsaRio.ucPromptLayout.StaticTextlist
{
    public partial class ucStaticTextlistAppearance : DevExpress.XtraEditors.XtraUserControl
    {
        #region Form Variable Declarations

        /// <summary>
        /// Element being edited; when it is not an ITStaticTextlist, every handler and both refresh
        /// methods leave it untouched.
        /// </summary>
        private ITElement _Element;
        /// <summary>
        /// Refreshed after each color edit without a null check, so Initialize must be given a form
        /// before the user can change a color.
        /// </summary>
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// While true, the EditValueChanged handlers return at once, so setting picker values from
        /// code is not taken as a user edit.
        /// </summary>
        private bool _bFormLoading;

        #endregion

        #region Constructor and Initialization

        public ucStaticTextlistAppearance()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One tooltip controller is shared by all four function buttons; each button is then bound
        /// to the color property it scripts.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            ITStaticTextlist Prompt;
            
            _Element = Element;
            _ParentForm = ParentForm;

            fnTextEnabled.ToolTipController = TTC;
            fnTextDisabled.ToolTipController = TTC;
            fnBackgroundEnabled.ToolTipController = TTC;
            fnBackgroundDisabled.ToolTipController = TTC;

            // For any other element type the cast yields null, and the buttons keep whatever
            // property they were bound to before.
            Prompt = _Element as ITStaticTextlist;
            if (Prompt != null)
            {
                fnTextEnabled.SetProperty(Prompt.ForegroundColor);
                fnTextDisabled.SetProperty(Prompt.DisabledForegroundColor);
                fnBackgroundEnabled.SetProperty(Prompt.BackgroundColor);
                fnBackgroundDisabled.SetProperty(Prompt.DisabledBackgroundColor);
            }
        }

        private void ucStaticTextlistAppearance_Load(object sender, EventArgs e)
        {
            ITStaticTextlist Prompt;
            
            // Stays true through UpdateStatus below, because UpdateStatus restores the value it
            // found, which here is true.
            _bFormLoading = true;

            Prompt = _Element as ITStaticTextlist;
            if (Prompt != null)
            {
                // The picker's automatic color shows the property's default, not its current
                // design value.
                colorTextEnabled.Properties.AutomaticColor = Prompt.ForegroundColor.DefaultValue;
                colorTextDisabled.Properties.AutomaticColor = Prompt.DisabledForegroundColor.DefaultValue;
                colorBackgroundEnabled.Properties.AutomaticColor = Prompt.BackgroundColor.DefaultValue;
                colorBackgroundDisabled.Properties.AutomaticColor = Prompt.DisabledBackgroundColor.DefaultValue;
            }

            // Each picker drops Transparent from its Web colors, so that color cannot be chosen in
            // the panel.
            colorTextEnabled.RemoveColorByName("Web", "Transparent");
            colorTextDisabled.RemoveColorByName("Web", "Transparent");
            colorBackgroundEnabled.RemoveColorByName("Web", "Transparent");
            colorBackgroundDisabled.RemoveColorByName("Web", "Transparent");

            UpdateStatus();

            _bFormLoading = false;
        }

        /// <summary>
        /// Public, so it can be called again after the element changes elsewhere; custom colors are
        /// reloaded each time, so a color saved from one picker appears in the others.
        /// </summary>
        public void UpdateStatus()
        {
            ITStaticTextlist Prompt;
            Boolean IsSubform;

            colorTextEnabled.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
            colorTextDisabled.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
            colorBackgroundEnabled.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
            colorBackgroundDisabled.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();

            Prompt = _Element as ITStaticTextlist;
            // Saves the flag instead of clearing it afterwards: a call made during Load leaves it
            // true, and a call made on its own leaves it false.
            bool bWasLoading = _bFormLoading;
            _bFormLoading = true;
            if (Prompt != null)
            {
                // Each button shows one of the two images in ilFunction, picked by
                // GetFunctionButtonImageIndex from the property.
                fnTextEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Prompt.ForegroundColor);
                fnTextDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Prompt.DisabledForegroundColor);
                fnBackgroundEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Prompt.BackgroundColor);
                fnBackgroundDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Prompt.DisabledBackgroundColor);

                colorTextEnabled.Color = Prompt.ForegroundColor.DesignValue;
                colorTextDisabled.Color = Prompt.DisabledForegroundColor.DesignValue;
                colorBackgroundEnabled.Color = Prompt.BackgroundColor.DesignValue;
                colorBackgroundDisabled.Color = Prompt.DisabledBackgroundColor.DesignValue;
            }
            _bFormLoading = bWasLoading;
            // Fixed to false, so all four pickers end up enabled.
            IsSubform = false;
            colorTextEnabled.Enabled = !IsSubform;
            colorTextDisabled.Enabled = !IsSubform;
            colorBackgroundEnabled.Enabled = !IsSubform;
            colorBackgroundDisabled.Enabled = !IsSubform;
        }

        #endregion
        #region Form Event Procedures

        /// <summary>
        /// The undo step is recorded before the assignment because it needs the old value. Example:
        /// if the design value is Black and the user picks Red, the recorded step is
        /// (ForegroundColor, Black, Red), and then DesignValue becomes Red.
        /// </summary>
        private void colorTextEnabled_EditValueChanged(object sender, EventArgs e)
        {
            ITStaticTextlist Prompt;

            if (_bFormLoading)
                return;

            Prompt = _Element as ITStaticTextlist;
            if (Prompt != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Prompt.ForegroundColor, Prompt.ForegroundColor.DesignValue, colorTextEnabled.Color);
                Prompt.ForegroundColor.DesignValue = colorTextEnabled.Color;
                // Persists this picker's custom color list; the other pickers load it on the next
                // UpdateStatus.
                NorsaTec.GlobalHelpers.SaveCustomColors(colorTextEnabled.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens a script editor on the property itself; unlike a color edit, no undo step or
        /// change flag is recorded here.
        /// </summary>
        private void fnTextEnabled_Click(object sender, EventArgs e)
        {
            ITStaticTextlist Prompt;

            Prompt = _Element as ITStaticTextlist;
            if (Prompt != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Prompt.ForegroundColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same sequence as the enabled-text handler, applied to BackgroundColor.
        /// </summary>
        private void colorBackgroundEnabled_EditValueChanged(object sender, EventArgs e)
        {
            ITStaticTextlist Prompt;

            if (_bFormLoading)
                return;

            Prompt = _Element as ITStaticTextlist;
            if (Prompt != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Prompt.BackgroundColor, Prompt.BackgroundColor.DesignValue, colorBackgroundEnabled.Color);
                Prompt.BackgroundColor.DesignValue = colorBackgroundEnabled.Color;
                NorsaTec.GlobalHelpers.SaveCustomColors(colorBackgroundEnabled.Properties.CustomColors);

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
            ITStaticTextlist Prompt;

            Prompt = _Element as ITStaticTextlist;
            if (Prompt != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Prompt.BackgroundColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same sequence as the enabled-text handler, applied to DisabledForegroundColor.
        /// </summary>
        private void colorTextDisabled_EditValueChanged(object sender, EventArgs e)
        {
            ITStaticTextlist Prompt;

            if (_bFormLoading)
                return;

            Prompt = _Element as ITStaticTextlist;
            if (Prompt != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Prompt.DisabledForegroundColor, Prompt.DisabledForegroundColor.DesignValue, colorTextDisabled.Color);
                Prompt.DisabledForegroundColor.DesignValue = colorTextDisabled.Color;
                NorsaTec.GlobalHelpers.SaveCustomColors(colorTextDisabled.Properties.CustomColors);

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
            ITStaticTextlist Prompt;

            Prompt = _Element as ITStaticTextlist;
            if (Prompt != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Prompt.DisabledForegroundColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same sequence as the enabled-text handler, applied to DisabledBackgroundColor.
        /// </summary>
        private void colorBackgroundDisabled_EditValueChanged(object sender, EventArgs e)
        {
            ITStaticTextlist Prompt;

            if (_bFormLoading)
                return;

            Prompt = _Element as ITStaticTextlist;
            if (Prompt != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Prompt.DisabledBackgroundColor, Prompt.DisabledBackgroundColor.DesignValue, colorBackgroundDisabled.Color);
                Prompt.DisabledBackgroundColor.DesignValue = colorBackgroundDisabled.Color;
                NorsaTec.GlobalHelpers.SaveCustomColors(colorBackgroundDisabled.Properties.CustomColors);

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
            ITStaticTextlist Prompt;

            Prompt = _Element as ITStaticTextlist;
            if (Prompt != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Prompt.DisabledBackgroundColor, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        #endregion
    }
}
