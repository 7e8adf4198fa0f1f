/*
 * Property panel for an input list view element's border colour, border width and enabled and
 * disabled background colours. Initialize binds the element and parent form, Load fills the
 * editors through UpdateStatus, and each editor's change handler writes the new design value back
 * to the element. The shared _bFormLoading flag is set while the panel writes into its own
 * editors, so the change handlers ignore values that did not come from the user. Each function
 * button opens a script editor for its property instead of setting a fixed design value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using static EvneNex.ITGlobalEnums;

namespace ValsaRio.ucPromptLayout.InputListview
{
    public partial class ucInputListviewAppearance : ucPromptPropertiesBase
    {
        public ucInputListviewAppearance()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this before the control is shown. The Load handler and every change handler work on
        /// _Element and _ParentForm, and the function buttons need the tooltip controller.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            fnBorderColor.ToolTipController = TTC;
            fnBorderWidth.ToolTipController = TTC;
            fnEnabledBackgroundColor.ToolTipController = TTC;
            fnDisabledBackgroundColor.ToolTipController = TTC;

            // If the element is not an ITInputListview, the buttons stay unbound and every later
            // handler does nothing for that element.
            ITInputListview c = _Element as ITInputListview;

            if (c != null)
            {
                fnBorderColor.SetProperty(c.BorderColor);
                fnBorderWidth.SetProperty(c.BorderWidth);
                fnEnabledBackgroundColor.SetProperty(c.BackgroundColor);
                fnDisabledBackgroundColor.SetProperty(c.DisabledBackgroundColor);
            }

            SelectedLayoutChanged();
        }

        /// <summary>
        /// Sets _bFormLoading around the first fill so the EditValueChanged handlers do not record
        /// undo entries or mark the document changed.
        /// </summary>
        private void ucInputListviewAppearance_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;

            // Transparent is taken out of the Web palette of each colour editor, so it cannot be
            // picked there.
            colorBorder.RemoveColorByName("Web", "Transparent");
            colorEnabledBackgroundColor.RemoveColorByName("Web", "Transparent");
            colorDisabledBackgroundColor.RemoveColorByName("Web", "Transparent");

            UpdateStatus();

            _bFormLoading = false;
        }

        /// <summary>
        /// Refreshes the panel from the element. It reloads the saved custom colours, sets each
        /// function button's image index from its property, and copies the design values into the
        /// editors. Any exception is logged and swallowed.
        /// </summary>
        public override void UpdateStatus()
        {
            try
            {
                colorBorder.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
                colorEnabledBackgroundColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
                colorDisabledBackgroundColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

                ITInputListview c = _Element as ITInputListview;

                if (c != null)
                {
                    // GlobalCore chooses the image index for each property. ilFunction holds the
                    // plain function image at 0 and the checked image at 1.
                    fnBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(c.BorderColor);
                    fnBorderWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(c.BorderWidth);
                    fnEnabledBackgroundColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(c.BackgroundColor);
                    fnDisabledBackgroundColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(c.DisabledBackgroundColor);

                    // The previous flag value is saved and restored rather than cleared. When Load
                    // calls this, the flag is already true and must stay true until Load clears
                    // it.
                    bool bWasLoading = _bFormLoading;
                    _bFormLoading = true;

                    try
                    {
                        colorBorder.EditValue = c.BorderColor.DesignValue;
                        trackBorderWidth.EditValue = c.BorderWidth.DesignValue;
                        colorEnabledBackgroundColor.EditValue = c.BackgroundColor.DesignValue;
                        colorDisabledBackgroundColor.EditValue = c.DisabledBackgroundColor.DesignValue;
                    }
                    finally
                    {
                        _bFormLoading = bWasLoading;
                    }
                }

                // bEnable is fixed at false, so all four editors are always left enabled.
                bool bEnable = false;

                colorBorder.Enabled = !bEnable;
                trackBorderWidth.Enabled = !bEnable;
                colorEnabledBackgroundColor.Enabled = !bEnable;
                colorDisabledBackgroundColor.Enabled = !bEnable;


            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Runs only for user edits. The undo entry is recorded with the old DesignValue before
        /// that value is overwritten. The order matters: writing first would record the new colour
        /// as both the old and the new value.
        /// </summary>
        private void colorBorder_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            ITInputListview c = _Element as ITInputListview;

            if (c != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(
                        c.BorderColor,
                        c.BorderColor.DesignValue,
                        colorBorder.Color
                    );
                }


                c.BorderColor.DesignValue = colorBorder.Color;

                // Saves the editor's custom colours after each change. UpdateStatus later loads
                // them into all three colour editors, so a colour added in one editor appears in
                // the others.
                GlobalHelpers.SaveCustomColors(colorBorder.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }

                // Lets the parent form refresh itself after the element has changed.
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for BorderColor. Nothing happens when there is no main form or
        /// the element is not an ITInputListview.
        /// </summary>
        private void fnBorderColor_Click(object sender, EventArgs e)
        {
            ITInputListview c = _Element as ITInputListview;

            if (c != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(
                    c.BorderColor,
                    ScriptLanguage.DRAVEVEXScriptLanguage
                );
            }
        }
        
        /// <summary>
        /// Works like the border colour handler but takes its value from the track bar. EditValue
        /// is unboxed to int both for the undo record and for the assignment.
        /// </summary>
        private void trackBorderWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            ITInputListview c = _Element as ITInputListview;

            if (c != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    // The old width is read here, before the assignment below replaces it.
                    GlobalCore.MainForm.RecordUndoProperty(
                        c.BorderWidth,
                        c.BorderWidth.DesignValue,
                        (int)trackBorderWidth.EditValue
                    );
                }


                c.BorderWidth.DesignValue = (int)trackBorderWidth.EditValue;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }

                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for BorderWidth, under the same conditions as the other function
        /// buttons.
        /// </summary>
        private void fnBorderWidth_Click(object sender, EventArgs e)
        {
            ITInputListview c = _Element as ITInputListview;

            if (c != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(
                    c.BorderWidth,
                    ScriptLanguage.DRAVEVEXScriptLanguage
                );
            }
        }

        /// <summary>
        /// Same sequence as the border colour handler, applied to BackgroundColor: skip while
        /// loading, record undo, assign, save custom colours, set the change flag and refresh the
        /// parent.
        /// </summary>
        private void colorEnabledBackgroundColor_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            ITInputListview c = _Element as ITInputListview;

            if (c != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(
                        c.BackgroundColor,
                        c.BackgroundColor.DesignValue,
                        colorEnabledBackgroundColor.Color
                    );
                }


                c.BackgroundColor.DesignValue = colorEnabledBackgroundColor.Color;

                GlobalHelpers.SaveCustomColors(colorEnabledBackgroundColor.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }

                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for BackgroundColor.
        /// </summary>
        private void fnEnabledBackgroundColor_Click(object sender, EventArgs e)
        {
            ITInputListview c = _Element as ITInputListview;

            if (c != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(
                    c.BackgroundColor,
                    ScriptLanguage.DRAVEVEXScriptLanguage
                );
            }
        }

        /// <summary>
        /// Same sequence as the other colour handlers, applied to DisabledBackgroundColor.
        /// </summary>
        private void colorDisabledBackgroundColor_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            ITInputListview c = _Element as ITInputListview;

            if (c != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(
                        c.DisabledBackgroundColor,
                        c.DisabledBackgroundColor.DesignValue,
                        colorDisabledBackgroundColor.Color
                    );
                }


                c.DisabledBackgroundColor.DesignValue = colorDisabledBackgroundColor.Color;

                GlobalHelpers.SaveCustomColors(colorDisabledBackgroundColor.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }

                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for DisabledBackgroundColor.
        /// </summary>
        private void fnDisabledBackgroundColor_Click(object sender, EventArgs e)
        {
            ITInputListview c = _Element as ITInputListview;

            if (c != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(
                    c.DisabledBackgroundColor,
                    ScriptLanguage.DRAVEVEXScriptLanguage
                );
            }
        }
    }
}
