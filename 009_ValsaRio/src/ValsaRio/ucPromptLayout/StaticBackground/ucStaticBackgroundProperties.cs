/*
 * Shows and edits the settings of an element that is an ITStaticBackground: its name and its
 * background, progress and completion scripts. On load, each script object goes to its button
 * through SetProperty, then the parent form and this control refresh their status while
 * _bFormLoading is held true. UpdateStatus fills the read-only name box and picks each script
 * button's icon. The name changes only through the rename dialog, and each script button opens its
 * script in the main form's script editor.
 */
using System;
using System.Windows.Forms;
using EvneNex.Elements;
using EvneNex.Prompts;
using static EvneNex.ITGlobalEnums;
namespace ValsaRio.ucPromptLayout.StaticBackground
{
    public partial class ucStaticBackgroundProperties : ucPromptPropertiesBase
    {
        public ucStaticBackgroundProperties(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm) :
            base(Element, Prompt, ParentForm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// If the element is not an ITStaticBackground, the buttons get no script, but both status
        /// refreshes still run.
        /// </summary>
        private void ucStaticBackgroundProperties_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;

            ITStaticBackground Data = _Element as ITStaticBackground;
            if (Data != null)
            {
                btnBackgroundScript.SetProperty(Data.BackgroundScript);
                btnProgressEvent.SetProperty(Data.ProgressEvent);
                btnCompletionEvent.SetProperty(Data.CompletionEvent);
            }
            _ParentForm.UpdateStatus();
            // UpdateStatus clears _bFormLoading itself on exit, so the flag is already false
            // before the next line.
            UpdateStatus();
            _bFormLoading = false;
        }

        public override void UpdateStatus()
        {
            _bFormLoading = true;

            ITStaticBackground Data = _Element as ITStaticBackground;
            if (Data != null)
            {
                this.tbElementName.Text = Data.ElementName.DesignValue;

                // GetFunctionButtonImageIndex picks the icon index for each script; ilFunction
                // holds two images, indexes 0 and 1.
                btnBackgroundScript.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Data.BackgroundScript);
                btnProgressEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Data.ProgressEvent);
                btnCompletionEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Data.CompletionEvent);
            }

            // bEnabled is always false here, so the rename button is always enabled.
            bool bEnabled = false;
            btnChangeElementName.Enabled = !bEnabled;

            _bFormLoading = false;
        }

        private void btnChangeElementName_Click(object sender, EventArgs e)
        {
            ITStaticBackground Data = _Element as ITStaticBackground;
            if (Data != null)
            {
                frmRenameElement frm = new frmRenameElement(Data);
                // The box is read again only on OK; the dialog is what changes Data.ElementName.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    tbElementName.Text = Data.ElementName.DesignValue;
                }
            }
        }

        /// <summary>
        /// Suppresses the tooltip when a script button returns none; tooltips for other objects
        /// pass through unchanged.
        /// </summary>
        private void tooltipCtrl_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            PropertyScriptToolTipButton button = e.SelectedObject as PropertyScriptToolTipButton;
            if (button != null)
            {
                DevExpress.Utils.SuperToolTip toolTip = button.GetToolTip();
                if (toolTip == null)
                    e.Show = false;
                else
                    e.SuperTip = toolTip;
            }
        }

        private void btnBackgroundScript_Click(object sender, EventArgs e)
        {
            ITStaticBackground Data = _Element as ITStaticBackground;
            if (Data != null)
            {
                // No editor opens when MainForm is null or the element is not an
                // ITStaticBackground. The progress and completion buttons follow the same pattern.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Data.BackgroundScript, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnProgressEvent_Click(object sender, EventArgs e)
        {
            ITStaticBackground Data = _Element as ITStaticBackground;
            if (Data != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Data.ProgressEvent, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnCompletionEvent_Click(object sender, EventArgs e)
        {
            ITStaticBackground Data = _Element as ITStaticBackground;
            if (Data != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Data.CompletionEvent, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
    }
}
