/*
 * Edits eight validation settings of an element that is an ITInputText, namely the input mask, the
 * required first character, the lowest and highest response values, and four on/off options.
 * Initialize must run first: it stores the element and binds each function button to one of its
 * properties. On Load, UpdateStatus copies each DesignValue into its editor while _bFormLoading is
 * set, so the change handlers do not write the values straight back. Each later edit records an
 * undo entry, writes the new DesignValue and raises the main form's change flag. The function
 * buttons open a script editor for their property.
 */
using System;
using System.Windows.Forms;

using NorsaTec;
using EvneNex;
using EvneNex.Elements;


using DevExpress.XtraEditors;
using DevExpress.Utils;
namespace ValsaRio.ucPromptLayout.InputText
{
    public partial class ucInputTextValidation : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Any element type is accepted, but every handler checks for ITInputText and does nothing
        /// to the element when the cast gives null.
        /// </summary>
        private ITElement _Element;
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// While true, the value-changed handlers return at once, so values pushed into the editors
        /// by code are not treated as user edits.
        /// </summary>
        private bool _bFormLoading;

        public ucInputTextValidation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the control loads, because UpdateStatus reads _Element. The
        /// tooltip controller goes to all eight function buttons even when the element is not an
        /// ITInputText; in that case no button is bound to a property.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            fnFirstChar.ToolTipController = TTC;
            fnHighestResponse.ToolTipController = TTC;
            fnInputMask.ToolTipController = TTC;
            fnLowestResponse.ToolTipController = TTC;
            fnRangeChecking.ToolTipController = TTC;
            fnStoreFirstChar.ToolTipController = TTC;
            fnStoreMask.ToolTipController = TTC;
            fnValidateOnLoseFocus.ToolTipController = TTC;

            // Each button is bound to the same property that its editor writes in the matching
            // handler.
            ITInputText oInput = _Element as ITInputText;
            if (oInput != null)
            {
                fnFirstChar.SetProperty(oInput.RequireFirstChar);
                fnHighestResponse.SetProperty(oInput.HighestResponse);
                fnInputMask.SetProperty(oInput.InputMask);
                fnLowestResponse.SetProperty(oInput.LowestResponse);
                fnRangeChecking.SetProperty(oInput.EnableRangeChecking);
                fnStoreFirstChar.SetProperty(oInput.StoreFirstCharWithResponse);
                fnStoreMask.SetProperty(oInput.StoreMaskWithResponse);
                fnValidateOnLoseFocus.SetProperty(oInput.ValidateOnLoseFocus);
            }
        }

        /// <summary>
        /// Sets the loading flag around UpdateStatus. UpdateStatus also sets and restores the flag
        /// itself, so the flag is still false once Load returns.
        /// </summary>
        private void ucInputTextValidation_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;
            ITInputText oInput = _Element as ITInputText;

            UpdateStatus();

            _bFormLoading = false;
        }

        /// <summary>
        /// Public, so it can be called again after the element changes, for example after an undo.
        /// It saves the current flag and restores it rather than clearing it, so a call made from
        /// Load leaves Load's own true value in place.
        /// </summary>
        public void UpdateStatus()
        {
            ITInputText oInput = _Element as ITInputText;
            bool bWasLoading = _bFormLoading;
            _bFormLoading = true;
            if (oInput != null)
            {
                // Each button's image comes from ilFunction, which holds two images: index 0 is
                // the plain function image and index 1 is the checked one. GlobalCore picks the
                // index from the property.
                fnInputMask.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oInput.InputMask);
                fnStoreMask.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oInput.StoreMaskWithResponse);
                fnFirstChar.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oInput.RequireFirstChar);
                fnStoreFirstChar.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oInput.StoreFirstCharWithResponse);
                fnRangeChecking.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oInput.EnableRangeChecking);
                fnHighestResponse.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oInput.HighestResponse);
                fnLowestResponse.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oInput.LowestResponse);
                fnValidateOnLoseFocus.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oInput.ValidateOnLoseFocus);

                // These assignments raise EditValueChanged and CheckedChanged, which the loading
                // flag makes the handlers ignore.
                tbInputMask.EditValue = oInput.InputMask.DesignValue;
                chkStoreMask.Checked = oInput.StoreMaskWithResponse.DesignValue;
                tbFirstChar.EditValue = oInput.RequireFirstChar.DesignValue;
                chkStoreFirstChar.Checked = oInput.StoreFirstCharWithResponse.DesignValue;
                chkRangeChecking.Checked = oInput.EnableRangeChecking.DesignValue;
                tbHighestResponse.EditValue = oInput.HighestResponse.DesignValue;
                tbLowestResponse.EditValue = oInput.LowestResponse.DesignValue;
                chkValidateOnLoseFocus.Checked = oInput.ValidateOnLoseFocus.DesignValue;
            }
            _bFormLoading = bWasLoading;

            // Runs after the flag is restored and whatever the element type is, so the range
            // colours always match the text now in the boxes.
            CheckRangeValidation();

            // bLocked is always false here, so every editor ends up enabled. That includes both
            // range boxes, whatever state the range-checking box is in.
            bool bLocked = false;

            tbInputMask.Enabled = (!bLocked);
            chkStoreMask.Enabled = (!bLocked);
            tbFirstChar.Enabled = (!bLocked);
            chkStoreFirstChar.Enabled = (!bLocked);
            chkRangeChecking.Enabled = (!bLocked);
            tbHighestResponse.Enabled = (!bLocked);
            tbLowestResponse.Enabled = (!bLocked);
            chkValidateOnLoseFocus.Enabled = (!bLocked);
        }

        /// <summary>
        /// Every text and check handler below follows the same order. It records the undo entry
        /// while DesignValue still holds the old value, then assigns the new one, then sets the
        /// change flag. Assigning first would record the new value as the old one. With no main
        /// form, the value is still written, but nothing is recorded and no change flag is set.
        /// </summary>
        private void tbInputMask_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputText oInput = _Element as ITInputText;
            if (oInput != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(oInput.InputMask, oInput.InputMask.DesignValue, tbInputMask.Text);
                oInput.InputMask.DesignValue = tbInputMask.Text;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Each function-button handler opens the main form's script editor for one property, using
        /// the same script language. It does not depend on the loading flag.
        /// </summary>
        private void fnInputMask_Click(object sender, EventArgs e)
        {
            ITInputText oInput = _Element as ITInputText;
            if (oInput != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(oInput.InputMask, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void chkStoreMask_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputText oInput = _Element as ITInputText;
            if (oInput != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(oInput.StoreMaskWithResponse, oInput.StoreMaskWithResponse.DesignValue, chkStoreMask.Checked);
                oInput.StoreMaskWithResponse.DesignValue = chkStoreMask.Checked;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnStoreMask_Click(object sender, EventArgs e)
        {
            ITInputText oInput = _Element as ITInputText;
            if (oInput != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(oInput.StoreMaskWithResponse, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void tbFirstChar_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputText oInput = _Element as ITInputText;
            if (oInput != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(oInput.RequireFirstChar, oInput.RequireFirstChar.DesignValue, tbFirstChar.Text);
                oInput.RequireFirstChar.DesignValue = tbFirstChar.Text;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnFirstChar_Click(object sender, EventArgs e)
        {
            ITInputText oInput = _Element as ITInputText;
            if (oInput != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(oInput.RequireFirstChar, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void chkStoreFirstChar_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputText oInput = _Element as ITInputText;
            if (oInput != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(oInput.StoreFirstCharWithResponse, oInput.StoreFirstCharWithResponse.DesignValue, chkStoreFirstChar.Checked);
                oInput.StoreFirstCharWithResponse.DesignValue = chkStoreFirstChar.Checked;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnStoreFirstChar_Click(object sender, EventArgs e)
        {
            ITInputText oInput = _Element as ITInputText;
            if (oInput != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(oInput.StoreFirstCharWithResponse, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Besides storing the flag, this turns the two range text boxes on or off to follow the
        /// box. That only happens for user changes, because the handler returns early while
        /// loading.
        /// </summary>
        private void chkRangeChecking_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputText oInput = _Element as ITInputText;
            if (oInput != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(oInput.EnableRangeChecking, oInput.EnableRangeChecking.DesignValue, chkRangeChecking.Checked);
                oInput.EnableRangeChecking.DesignValue = chkRangeChecking.Checked;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
            tbHighestResponse.Enabled = (chkRangeChecking.Checked);
            tbLowestResponse.Enabled = (chkRangeChecking.Checked);
        }

        private void fnRangeChecking_Click(object sender, EventArgs e)
        {
            ITInputText oInput = _Element as ITInputText;
            if (oInput != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(oInput.EnableRangeChecking, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// CheckRangeValidation runs even when the element is not an ITInputText, because it reads
        /// only the two text boxes.
        /// </summary>
        private void tbHighestResponse_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputText oInput = _Element as ITInputText;
            if (oInput != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(oInput.HighestResponse, oInput.HighestResponse.DesignValue, tbHighestResponse.Text);
                oInput.HighestResponse.DesignValue = tbHighestResponse.Text;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }

            CheckRangeValidation();
        }

        private void fnHighestResponse_Click(object sender, EventArgs e)
        {
            ITInputText oInput = _Element as ITInputText;
            if (oInput != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(oInput.HighestResponse, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void tbLowestResponse_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputText oInput = _Element as ITInputText;
            if (oInput != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(oInput.LowestResponse, oInput.LowestResponse.DesignValue, tbLowestResponse.Text);
                oInput.LowestResponse.DesignValue = tbLowestResponse.Text;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }

            CheckRangeValidation();
        }

        private void fnLowestResponse_Click(object sender, EventArgs e)
        {
            ITInputText oInput = _Element as ITInputText;
            if (oInput != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(oInput.LowestResponse, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void chkValidateOnLoseFocus_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputText oInput = _Element as ITInputText;
            if (oInput != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(oInput.ValidateOnLoseFocus, oInput.ValidateOnLoseFocus.DesignValue, chkValidateOnLoseFocus.Checked);
                oInput.ValidateOnLoseFocus.DesignValue = chkValidateOnLoseFocus.Checked;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnValidateOnLoseFocus_Click(object sender, EventArgs e)
        {
            ITInputText oInput = _Element as ITInputText;
            if (oInput != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(oInput.ValidateOnLoseFocus, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Colours both range boxes OrangeRed when the highest value is below the lowest, and
        /// otherwise resets them to their default colour. For example, lowest "10" and highest "5"
        /// gives 5 &lt; 10, so both turn red. Lowest "5" and highest "5" is not flagged, because
        /// equal values pass. The check uses the text in the boxes, not the element's values.
        /// </summary>
        private void CheckRangeValidation()
        {
            // Text is converted with GlobalHelpers.SafeDouble, so the result for empty or
            // non-numeric text depends on what that helper returns.
            double dbMin = GlobalHelpers.SafeDouble(tbLowestResponse.Text);
            double dbMax = GlobalHelpers.SafeDouble(tbHighestResponse.Text);
            if (dbMax < dbMin)
            {
                tbLowestResponse.BackColor = System.Drawing.Color.OrangeRed;
                tbHighestResponse.BackColor = System.Drawing.Color.OrangeRed;
            }
            else
            {
                tbLowestResponse.ResetBackColor();
                tbHighestResponse.ResetBackColor();
            }
        }
    }
}
