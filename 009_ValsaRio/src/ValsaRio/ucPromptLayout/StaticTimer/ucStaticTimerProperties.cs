/*
 * Edits a static timer element's name, enabled flag, interval and timer script in the prompt
 * layout editor. The base class holds the element, the parent form and the _bFormLoading flag.
 * Load binds the three script buttons and fills the controls through UpdateStatus. Checkbox and
 * spinner edits are written straight into the element's design values, with an undo step recorded
 * first. Script buttons open the main form's script editor, and tooltipCtrl shows each button's
 * own tooltip.
 */
using System;
using NorsaTec;
using EvneNex.Elements;
using EvneNex.Prompts;
using ValsaRio.ucPromptLayout;
using ValsaRio.Properties;

namespace ValsaRio.ucPromptLayout.StaticTimer
{
    public partial class ucStaticTimerProperties : ucPromptPropertiesBase
    {
        #region Constructor / Form Load

        public ucStaticTimerProperties(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm)
            : base(Element, Prompt, ParentForm)
        {
            InitializeComponent();
            // Setting the scroll minimum to the designed size makes the panel show scrollbars
            // instead of clipping the group when it is shrunk below that size.
            xtraScrollableControlTimerProperties.AutoScrollMinSize = xtraScrollableControlTimerProperties.Size;
        }

        private void ucStaticTimerProperties_Load(object sender, EventArgs e)
        {
            // The flag is set before binding so that handlers fired during loading do not mark the
            // document changed. UpdateStatus clears it when it returns, so it is already false by
            // the final line.
            _bFormLoading = true;
            ITStaticTimer ITS = _Element as ITStaticTimer;
            fnEnabled.SetProperty(ITS.Enabled);
            fnInterval.SetProperty(ITS.Interval);
            btnTimerScript.SetProperty(ITS.TimerScript);
            _ParentForm.UpdateStatus();
            UpdateStatus();
            _bFormLoading = false;
        }

        /// <summary>
        /// Putting DesignValue into chkEnabled and spinInterval fires their change handlers
        /// whenever the value differs. _bFormLoading stops those handlers from setting the change
        /// flag, but they still write the value back and record an undo step.
        /// </summary>
        public override void UpdateStatus()
        {
            _bFormLoading = true;
            ITStaticTimer ITS = _Element as ITStaticTimer;
            if (ITS != null)
            {
                tbElementName.Text = ITS.ElementName.DesignValue;
                fnEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ITS.Enabled);
                fnInterval.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ITS.Interval);
                btnTimerScript.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ITS.TimerScript);
                chkEnabled.Checked = ITS.Enabled.DesignValue;
                spinInterval.Value = ITS.Interval.DesignValue;
            }

            bool debugMode = false;
            btnChangePromptName.Enabled = (debugMode == false);
            spinInterval.Enabled = (debugMode == false);
            chkEnabled.Enabled = (debugMode == false);

            _bFormLoading = false;
        }

        #endregion Form Load

        #region Events - Property

        /// <summary>
        /// Example: typing 1500 records an undo step from the old design value to 1500, then stores
        /// 1500. The mask "#####0" accepts whole numbers and MaxValue caps the value at 999999.
        /// Only SetChangeFlag waits on _bFormLoading.
        /// </summary>
        private void spinInterval_EditValueChanged(object sender, EventArgs e)
        {
            ITStaticTimer ITS = _Element as ITStaticTimer;
            if (ITS != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(ITS.Interval, ITS.Interval.DesignValue, 
                        GlobalHelpers.SafeInt(spinInterval.Value));
                }
                ITS.Interval.DesignValue = GlobalHelpers.SafeInt(spinInterval.Value);
                if (!_bFormLoading)
                {
                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.SetChangeFlag();
                    }
                }
            }
        }

        private void fnInterval_Click(object sender, EventArgs e)
        {
            ITStaticTimer ITS = _Element as ITStaticTimer;
            if (ITS != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(ITS.Interval, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            ITStaticTimer ITS = _Element as ITStaticTimer;
            if (ITS != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    // The undo step is recorded before the assignment so that it captures the
                    // value about to be overwritten.
                    GlobalCore.MainForm.RecordUndoProperty(ITS.Enabled, ITS.Enabled.DesignValue, chkEnabled.Checked);
                }
                ITS.Enabled.DesignValue = chkEnabled.Checked;
                if (!_bFormLoading)
                {
                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.SetChangeFlag();
                    }
                }
            }
        }

        private void fnEnabled_Click(object sender, EventArgs e)
        {
            ITStaticTimer ITS = _Element as ITStaticTimer;
            if (ITS != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(ITS.Enabled, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        private void btnTimerScript_Click(object sender, EventArgs e)
        {
            ITStaticTimer ITS = _Element as ITStaticTimer;
            if (ITS != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(ITS.TimerScript, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }
        #endregion Events - Property

        #region Events - Other

        private void btnChangePromptName_Click(object sender, EventArgs e)
        {
            ITStaticTimer ITS = _Element as ITStaticTimer;
            if (ITS != null)
            {
                // The dialog renames the element itself. On OK only the read-only name box needs
                // refreshing, and a cancelled dialog leaves it unchanged.
                frmRenameElement f = new frmRenameElement(ITS);
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    tbElementName.Text = ITS.ElementName.DesignValue;
                }
            }
        }

        private void tooltipCtrl_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            // Objects that are not PropertyScriptToolTipButton keep the controller's default
            // behaviour. For a button whose GetToolTip returns null, the tooltip is not shown.
            PropertyScriptToolTipButton ps = e.SelectedObject as PropertyScriptToolTipButton;
            if (ps != null)
            {
                DevExpress.Utils.SuperToolTip sTT = ps.GetToolTip();
                if (sTT == null)
                    e.Show = false;
                else
                    e.SuperTip = sTT;
            }
        }
        #endregion Events - Other
    }
}
