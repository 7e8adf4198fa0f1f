/*
 * Edits the design-time properties of a calendar input element: its default mode, default
 * response, lose-focus validation flag, and minimum and maximum dates. Initialize binds the
 * element and the tooltip controller. Load fills the mode list and calls UpdateStatus to copy the
 * element's design values into the editors. Each editor's change handler records an undo step with
 * the old and new value, writes the new value to the element and raises the main form's change
 * flag. The function buttons open a script editor for the matching property. The shared
 * _bFormLoading flag keeps the handlers quiet while code, not the user, fills the editors.
 */
using NorsaTec;
using DevExpress.XtraEditors;
using EvneNex.Elements;
using EvneNex;
using DevExpress.Utils;
using System;

namespace ValsaRio.ucPromptLayout.InputCalendar
{
    public partial class ucInputCalendarInput : XtraUserControl
    {
        /// <summary>
        /// Element under edit, set by Initialize; every method casts it to ITInputCalendar and does
        /// nothing when the cast yields null.
        /// </summary>
        ITElement _Element;
        protected frmPromptLayout _ParentForm;

        /// <summary>
        /// True while code is filling the editors; each change handler returns at once while it is
        /// set, so programmatic fills record no undo step and mark nothing changed.
        /// </summary>
        bool _bFormLoading;

        public ucInputCalendarInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this before the control loads. Load calls UpdateStatus, which reads _Element, and a
        /// null element leaves every editor empty until UpdateStatus runs again.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            fnDefaultMode.ToolTipController = TTC;
            fnDefaultResponse.ToolTipController = TTC;
            fnValidateOnLoseFocus.ToolTipController = TTC;

            // Fill in all values
            ITInputCalendar PromptInputCalendar = _Element as ITInputCalendar;
            if (PromptInputCalendar != null)
            {
                // SetProperty hands each button the property it stands for, before any icon index
                // is chosen in UpdateStatus.
                fnDefaultMode.SetProperty(PromptInputCalendar.DefaultMode);
                fnDefaultResponse.SetProperty(PromptInputCalendar.DefaultResponse);
                fnValidateOnLoseFocus.SetProperty(PromptInputCalendar.ValidateOnLoseFocus);
            }
        }

        private void ucInputCalendarInput_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;

            // Select Mode Enums Element
            cbDefaultMode.Properties.Items.AddEnum(typeof(ITInput.DefaultModes));

            UpdateStatus();

            _bFormLoading = false;
        }

        /// <summary>
        /// Refreshes the function-button icons and the editor values from the element's design
        /// values. _bFormLoading is held true while the editors are filled, for Load and any other
        /// caller alike, so their change handlers neither record undo steps nor set the change flag.
        /// </summary>
        public void UpdateStatus()
        {
            // Fill in all values
            ITInputCalendar PromptInputCalendar = _Element as ITInputCalendar;
            // Saving the old flag lets nested calls work: from Load the flag is already true,
            // stays true on exit, and Load clears it afterwards; from any other caller it is false
            // before and after.
            bool bWasLoading = _bFormLoading;
            _bFormLoading = true;
            try
            {
            if (PromptInputCalendar != null)
            {
                // The icon index comes from GlobalCore for each property, switching between the
                // two images in ilFunction.
                fnDefaultMode.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(PromptInputCalendar.DefaultMode);
                fnDefaultResponse.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(PromptInputCalendar.DefaultResponse);
                fnValidateOnLoseFocus.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(PromptInputCalendar.ValidateOnLoseFocus);

                cbDefaultMode.EditValue = PromptInputCalendar.DefaultMode.DesignValue;
                tbDefaultResponse.EditValue  = PromptInputCalendar.DefaultResponse.DesignValue;
                chkValidateOnLoseFocus.Checked = PromptInputCalendar.ValidateOnLoseFocus.DesignValue;

                //minimum date
                if (!string.IsNullOrWhiteSpace(PromptInputCalendar.MinDate.DesignValue))
                {
                    // Stored dates use the "yyyy-MM-dd" form written by the date handlers, so
                    // splitting on '-' yields year, month and day; a value such as "abc" gives one
                    // part and clears the editor instead.
                    string[] TempYearMonthDay = PromptInputCalendar.MinDate.DesignValue.Split('-');
                    if(TempYearMonthDay.Length == 3)
                    {
                        // If the parts do not form a valid date, the DateTime constructor throws
                        // ArgumentOutOfRangeException; the finally block still restores
                        // _bFormLoading before the exception leaves this method.
                        DateTime TempMinDate = new DateTime(TempYearMonthDay[0].SafeInt(), TempYearMonthDay[1].SafeInt(), TempYearMonthDay[2].SafeInt());
                        deMinDate.EditValue = TempMinDate;
                    }
                    else
                    {
                        deMinDate.EditValue = null;
                    }
                }
                else
                {
                    deMinDate.EditValue = null;
                }

                //max date
                if (!string.IsNullOrWhiteSpace(PromptInputCalendar.MaxDate.DesignValue))
                {
                    string[] TempYearMonthDay = PromptInputCalendar.MaxDate.DesignValue.Split('-');
                    if (TempYearMonthDay.Length == 3)
                    {
                        DateTime TempMaxDate = new DateTime(TempYearMonthDay[0].SafeInt(), TempYearMonthDay[1].SafeInt(), TempYearMonthDay[2].SafeInt());
                        deMaxDate.EditValue = TempMaxDate;
                    }
                    else
                    {
                        deMaxDate.EditValue = null;
                    }
                }
                else
                {
                    deMaxDate.EditValue = null;
                }
            }
            }
            finally
            {
                // Restored even on an exception, so a failed fill cannot leave the handlers
                // switched off.
                _bFormLoading = bWasLoading;
            }

            // Disable controls that must not be changed
            bool bControlsDisabled = false;

            cbDefaultMode.Enabled = !bControlsDisabled;
            tbDefaultResponse.Enabled = !bControlsDisabled;
            chkValidateOnLoseFocus.Enabled = !bControlsDisabled;
            deMaxDate.Enabled = !bControlsDisabled;
            deMinDate.Enabled = !bControlsDisabled;
        }

        private void cbDefaultMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without this guard, filling the combo from UpdateStatus would record an undo step
            // that reverts to the same value.
            if (_bFormLoading) return;

            ITInputCalendar PromptInputCalendar = _Element as ITInputCalendar;
            if (PromptInputCalendar != null)
            {
                // The undo entry takes the old DesignValue before the assignment below overwrites
                // it; swapping these two lines would record the new value as the old one.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(PromptInputCalendar.DefaultMode, PromptInputCalendar.DefaultMode.DesignValue, (ITInput.DefaultModes)cbDefaultMode.EditValue);
                PromptInputCalendar.DefaultMode.DesignValue = (ITInput.DefaultModes)cbDefaultMode.EditValue;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnDefaultMode_Click(object sender, EventArgs e)
        {
            ITInputCalendar PromptInputCalendar = _Element as ITInputCalendar;
            // Opens a script editor for DefaultMode; nothing happens when there is no main form.
            if (PromptInputCalendar != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(PromptInputCalendar.DefaultMode, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void tbDefaultResponse_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputCalendar PromptInputCalendar = _Element as ITInputCalendar;
            if (PromptInputCalendar != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(PromptInputCalendar.DefaultResponse, PromptInputCalendar.DefaultResponse.DesignValue, tbDefaultResponse.Text);
                // The response is stored from Text, so an empty editor stores an empty string.
                PromptInputCalendar.DefaultResponse.DesignValue = tbDefaultResponse.Text;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnDefaultResponse_Click(object sender, EventArgs e)
        {
            ITInputCalendar PromptInputCalendar = _Element as ITInputCalendar;
            if (PromptInputCalendar != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(PromptInputCalendar.DefaultResponse, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void chkValidateOnLoseFocus_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputCalendar PromptInputCalendar = _Element as ITInputCalendar;
            if (PromptInputCalendar != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(PromptInputCalendar.ValidateOnLoseFocus, PromptInputCalendar.ValidateOnLoseFocus.DesignValue, chkValidateOnLoseFocus.Checked);
                // The checkbox state becomes the boolean design value directly.
                PromptInputCalendar.ValidateOnLoseFocus.DesignValue = chkValidateOnLoseFocus.Checked;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnValidateOnLoseFocus_Click(object sender, EventArgs e)
        {
            ITInputCalendar PromptInputCalendar = _Element as ITInputCalendar;
            if (PromptInputCalendar != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(PromptInputCalendar.ValidateOnLoseFocus, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// The date editors bound each other only in these two handlers; UpdateStatus sets no
        /// bounds, because the handlers return early while _bFormLoading is set.
        /// </summary>
        private void deMaxDate_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputCalendar PromptInputCalendar = _Element as ITInputCalendar;
            if (PromptInputCalendar != null)
            {
                //max
                string TempMaxDate = "";
                if(deMaxDate.EditValue == null)
                {
                    // Clearing the maximum lifts the minimum editor's upper bound to
                    // DateTime.MaxValue, so any minimum can be picked again.
                    deMinDate.Properties.MaxValue = DateTime.MaxValue;
                }
                else
                {
                    deMinDate.Properties.MaxValue = deMaxDate.DateTime;
                    // Written in the same "yyyy-MM-dd" form that UpdateStatus splits on '-' when
                    // reloading.
                    TempMaxDate = deMaxDate.DateTime.ToString("yyyy-MM-dd");
                }

                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(PromptInputCalendar.MaxDate, PromptInputCalendar.MaxDate.DesignValue, TempMaxDate);
                PromptInputCalendar.MaxDate.DesignValue = TempMaxDate;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens a script editor for MaxDate through the main form, as the other function buttons
        /// do for their properties.
        /// </summary>
        private void fnMaxDate_Click(object sender, EventArgs e)
        {
            ITInputCalendar PromptInputCalendar = _Element as ITInputCalendar;
            if (PromptInputCalendar != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(PromptInputCalendar.MaxDate, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Mirrors deMaxDate_EditValueChanged: the chosen minimum becomes the lower bound of the
        /// maximum editor.
        /// </summary>
        private void deMinDate_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputCalendar PromptInputCalendar = _Element as ITInputCalendar;
            if (PromptInputCalendar != null)
            {
                //min
                string TempMinDate = "";
                if (deMinDate.EditValue == null)
                {
                    // Clearing the minimum resets the maximum editor's lower bound to
                    // DateTime.MinValue.
                    deMaxDate.Properties.MinValue = DateTime.MinValue;
                }
                else
                {
                    deMaxDate.Properties.MinValue = deMinDate.DateTime;
                    TempMinDate = deMinDate.DateTime.ToString("yyyy-MM-dd");
                }

                // As with the other fields, the old string is captured for undo before the new one
                // is assigned.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(PromptInputCalendar.MinDate, PromptInputCalendar.MinDate.DesignValue, TempMinDate);
                PromptInputCalendar.MinDate.DesignValue = TempMinDate;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens a script editor for MinDate when a main form exists.
        /// </summary>
        private void fnMinDate_Click(object sender, EventArgs e)
        {
            ITInputCalendar PromptInputCalendar = _Element as ITInputCalendar;
            if (PromptInputCalendar != null && GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(PromptInputCalendar.MinDate, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }
    }
}
