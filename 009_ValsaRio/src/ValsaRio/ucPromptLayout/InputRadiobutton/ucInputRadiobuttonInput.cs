/*
 * Edits three properties of a radio-button input element in a prompt layout designer: its default
 * mode, default response and validate-on-lose-focus setting. Initialize must run before the
 * control loads, because it stores the element and parent form and binds each function button to
 * its property. On Load the mode combo is filled from the DefaultModes enum, and UpdateStatus
 * copies the design values into the editors while _bFormLoading silences the change handlers.
 * After that, each editor change records an undo entry with the main form, writes the DesignValue
 * and sets the change flag, and each function button opens a script editor for its property.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.Windows.Forms;
using EvneNex.Elements;
using static EvneNex.Elements.ITInput;
using EvneNex;

namespace ValsaRio.ucPromptLayout.InputRadiobutton
{
    public partial class ucInputRadiobuttonInput : XtraUserControl
    {
        private ITElement               _Element     = null;
        protected   frmPromptLayout     _ParentForm  = null;
        /// <summary>
        /// True while Load fills the editors, so that their change events neither record undo
        /// entries nor mark the document as changed.
        /// </summary>
        private     bool                _bFormLoading        = false;

        public ucInputRadiobuttonInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If Element is not an ITInputRadiobutton, only the tooltip controllers are set and the
        /// function buttons get no property.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
        {
            _Element    = Element;
            _ParentForm = ParentForm;
            fnDefaultMode.ToolTipController                    = TTC;
            fnDefaultResponse.ToolTipController                = TTC;
            fnValidateOnLoseFocus.ToolTipController            = TTC;
            
            if (Element is ITInputRadiobutton rbButton)
            {
                fnDefaultMode.SetProperty(rbButton.DefaultMode);
                fnDefaultResponse.SetProperty(rbButton.DefaultResponse);
                fnValidateOnLoseFocus.SetProperty(rbButton.ValidateOnLoseFocus);
            }
        }

        private void ucInputRadiobuttonInput_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;

            // The enum items must exist before UpdateStatus assigns EditValue, so that the stored
            // DefaultModes value matches an item in the list.
            cbDefaultMode.Properties.Items.AddEnum(typeof(ITInput.DefaultModes));

            // When the element is not a radio button, _bFormLoading stays true, so every change
            // handler keeps returning early.
            if (_Element is ITInputRadiobutton)
            {
                UpdateStatus();
                _bFormLoading = false;
            }
        }

        /// <summary>
        /// Sets each function button's image from its property through GlobalCore, then copies the
        /// three design values into their editors.
        /// </summary>
        public  void UpdateStatus()
        {
            if (_Element is ITInputRadiobutton rbButton)
            {
                fnDefaultMode.ImageIndex            = GlobalCore.GetFunctionButtonImageIndex(rbButton.DefaultMode);
                fnDefaultResponse.ImageIndex        = GlobalCore.GetFunctionButtonImageIndex(rbButton.DefaultResponse);
                fnValidateOnLoseFocus.ImageIndex    = GlobalCore.GetFunctionButtonImageIndex(rbButton.ValidateOnLoseFocus);

                cbDefaultMode.EditValue     = rbButton.DefaultMode.DesignValue;
                tbDefaultResponse.Text      = rbButton.DefaultResponse.DesignValue;
                chkValidateOnLoseFocus.Checked = rbButton.ValidateOnLoseFocus.DesignValue;
            }
			
			// The read-only flag is fixed at false here, so all three editors end up enabled.
			bool	lDesignFormatAndImagesPropertiesAreReadOnly     = false;
			
			cbDefaultMode.Enabled                       = !lDesignFormatAndImagesPropertiesAreReadOnly;
            tbDefaultResponse.Enabled                   = !lDesignFormatAndImagesPropertiesAreReadOnly;
            chkValidateOnLoseFocus.Enabled              = !lDesignFormatAndImagesPropertiesAreReadOnly;
        }
        private void cbDefaultMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITInputRadiobutton rbButton)
            {
                // The undo entry takes the old DesignValue before the next line overwrites it, so
                // these two steps must stay in this order.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(rbButton.DefaultMode, rbButton.DefaultMode.DesignValue, (ITInput.DefaultModes) cbDefaultMode.EditValue);
                rbButton.DefaultMode.DesignValue = (ITInput.DefaultModes) cbDefaultMode.EditValue;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens a script editor for the property only when a main form exists; otherwise the click
        /// does nothing.
        /// </summary>
        private void fnDefaultMode_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputRadiobutton rbButton && GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(rbButton.DefaultMode, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void tbDefaultResponse_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;
            
            if (_Element is ITInputRadiobutton rbButton)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(rbButton.DefaultResponse, rbButton.DefaultResponse.DesignValue, tbDefaultResponse.Text);
                rbButton.DefaultResponse.DesignValue = tbDefaultResponse.Text;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                // Of the three editors, only a change to the default response asks the parent form
                // to refresh its status.
                _ParentForm.UpdateStatus();
            }
        }
 
        private void fnDefaultResponse_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputRadiobutton rbButton && GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(rbButton.DefaultResponse, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void chkValidateOnLoseFocus_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITInputRadiobutton rbButton)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(rbButton.ValidateOnLoseFocus, rbButton.ValidateOnLoseFocus.DesignValue, chkValidateOnLoseFocus.Checked);
                rbButton.ValidateOnLoseFocus.DesignValue = chkValidateOnLoseFocus.Checked;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnValidateOnLoseFocus_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputRadiobutton rbButton && GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(rbButton.ValidateOnLoseFocus, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }
    }
}
