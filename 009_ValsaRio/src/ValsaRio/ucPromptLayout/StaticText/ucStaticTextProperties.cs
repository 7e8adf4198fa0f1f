/*
 * Shows and edits a static text element's design values. Load ties the function buttons to the
 * element's properties, initializes the four sub-panels with the same tooltip controller, and then
 * calls UpdateStatus to copy design values into the controls. While _bFormLoading is set, the
 * change handlers return at once, so filling the controls never counts as a user edit. Each edit
 * handler records the old and new value for undo, writes the new design value and sets the main
 * form's change flag. The text and alignment handlers also ask the parent form to refresh. Layout
 * changes from the parent are passed on to the position and font panels.
 */
using System;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraTab;

using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;

using NorsaTec;

namespace ValsaRio.ucPromptLayout.StaticText
{
    /// <summary>
    /// Properties panel for one static text element: basic (name, text, alignment, hidden),
    /// position, font, appearance and action tabs. Every user edit records undo and sets the
    /// change flag.
    /// </summary>
    public partial class ucStaticTextProperties : ucPromptPropertiesBase
    {
        public ucStaticTextProperties(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm)
            : base(Element, Prompt, ParentForm)
        {
            InitializeComponent();
            // The scroll minimum is the designed size, so a small host scrolls instead of
            // squeezing the tabs.
            this.xtraScrollableControlText.AutoScrollMinSize = this.xtraScrollableControlText.Size;
        }

        private void ucStaticTextProperties_Load(object sender, EventArgs e)
        {
            try
            {
                // Set before any control is filled, so that values written here and inside the
                // sub-panel Initialize calls are ignored by the change handlers.
                _bFormLoading = true;

                // The combo must hold the alignments before UpdateStatus selects the stored one.
                FillTextAlignmentCombo();

                // For any other element type the cast gives null; the text fields then stay
                // unfilled, but the sub-panels are still initialized with the element.
                ITStaticText textElement = _Element as ITStaticText;
                if (textElement != null)
                {
                    // Each function button is tied to one property of the element: text, alignment
                    // or hidden.
                    fnText.SetProperty(textElement.ElementValue);
                    fnTextAlignment.SetProperty(textElement.TextAlignment);
                    fnHidden.SetProperty(textElement.ElementHidden);
                }

                // All four sub-panels receive the same tooltipCtrl instance as this panel.
                ucElementPosition.Initialize(_Element, _ParentForm, tooltipCtrl);
                ucElementFont.Initialize(_Element, _ParentForm, tooltipCtrl);
                ucStaticTextAppearance.Initialize(_Element, _ParentForm, tooltipCtrl);
                ucStaticTextAction.Initialize(_Element, _ParentForm, tooltipCtrl);

                UpdateStatus();

                _bFormLoading = false;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Items come from the ElementAlignment enum; the image of each item is the enum value,
        /// which follows the nine ilAlignment images from upper left to lower right.
        /// </summary>
        private void FillTextAlignmentCombo()
        {
            // AddEnum adds one item per ElementAlignment member and stores the member as the
            // item's Value.
            cbTextAlignment.Properties.Items.AddEnum(typeof(ITElement.ElementAlignment));
            foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in cbTextAlignment.Properties.Items)
            {
                // Casting the Value gives the member's underlying number; for example, a member
                // with value 4 shows ilAlignment image 4.
                item.ImageIndex = (int)(item.Value);
            }
        }

        public override void UpdateStatus()
        {
            // Raised here as well because UpdateStatus is public and is not only called from Load.
            // Writing tbText, cbTextAlignment and chkHidden below would otherwise fire their
            // handlers and record undo entries for values that did not change.
            _bFormLoading = true;

            try
            {
                ITStaticText textElement = _Element as ITStaticText;
                if (textElement != null)
                {
                    tbElementName.Text = textElement.ElementName.DesignValue;
                    tbText.Text = textElement.ElementValue.DesignValue;
                    cbTextAlignment.EditValue = textElement.TextAlignment.DesignValue;
                    chkHidden.Checked = textElement.ElementHidden.DesignValue;

                    // Each function button's image is chosen per property by
                    // GetFunctionButtonImageIndex, separately from the value shown next to it.
                    fnText.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.ElementValue);
                    fnTextAlignment.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.TextAlignment);
                    fnHidden.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.ElementHidden);
                }

                // Appearance and action are refreshed through their UpdateStatus, while position
                // and font are refreshed through SelectedLayoutChanged, the same call used when
                // the layout changes.
                ucStaticTextAppearance.UpdateStatus();
                ucStaticTextAction.UpdateStatus();
                ucElementPosition.SelectedLayoutChanged();
                ucElementFont.SelectedLayoutChanged();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            // This line sits outside the try, so the flag is cleared even when a refresh above
            // throws and is only logged.
            _bFormLoading = false;
        }

        public override void SelectedLayoutChanged()
        {
            // With no parent form, _Layout keeps its previous value, but the position and font
            // panels are still notified.
            if (_ParentForm != null)
            {
                _Layout = _ParentForm.GetCurrentlySelectedLayout();
            }

            ucElementPosition.SelectedLayoutChanged();
            ucElementFont.SelectedLayoutChanged();
        }

        /// <summary>
        /// Refreshes only the position panel; the font panel is not touched on this path.
        /// </summary>
        public override void SignalLayoutRefresh()
        {
            ucElementPosition.SelectedLayoutChanged();
        }

        public override string GetCurrentlySelectedTab()
        {
            // The method returns an empty string when no page is selected, or when reading the
            // caption throws.
            string strTabName = "";
            try
            {
                if (xtraTabControl.SelectedTabPage != null)
                {
                    strTabName = xtraTabControl.SelectedTabPage.Text;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return strTabName;
        }

        public override void SetCurrentlySelectedTab(string strTabName)
        {
            try
            {
                // Pages are matched by caption, ignoring case, and the first match is selected. A
                // caption returned by GetCurrentlySelectedTab can be passed back here; a name with
                // no match leaves the current page selected.
                foreach (XtraTabPage tabPage in xtraTabControl.TabPages)
                {
                    if (String.Compare(tabPage.Text, strTabName, true) == 0)
                    {
                        xtraTabControl.SelectedTabPage = tabPage;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        private void btnChangePromptName_Click(object sender, EventArgs e)
        {
            ITStaticText textElement = _Element as ITStaticText;
            if (textElement != null)
            {
                // The dialog changes the element itself. Only on OK is the name box reread from
                // ElementName and the change flag set; any other result leaves both unchanged.
                frmRenameElement frmRename = new frmRenameElement(textElement);
                if (frmRename.ShowDialog() == DialogResult.OK)
                {
                    tbElementName.Text = textElement.ElementName.DesignValue;

                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        private void tooltipCtrl_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            // Only PropertyScriptToolTipButton targets are handled, and other controls keep the
            // default tooltip behaviour. When a button has no tip, Show is set to false so that
            // nothing is displayed.
            PropertyScriptToolTipButton btn = e.SelectedObject as PropertyScriptToolTipButton;
            if (btn != null)
            {
                SuperToolTip superTip = btn.GetToolTip();
                if (superTip == null)
                {
                    e.Show = false;
                    return;
                }
                e.SuperTip = superTip;
            }
        }

        /// <summary>
        /// The text is also written to the string table under the current language, which is what
        /// the layout preview draws.
        /// </summary>
        private void tbText_EditValueChanged(object sender, EventArgs e)
        {
            // True while Load or UpdateStatus fills the box, so the filling is not recorded as an
            // edit.
            if (_bFormLoading)
                return;

            ITStaticText textElement = _Element as ITStaticText;
            if (textElement != null)
            {
                // Undo receives the old DesignValue before the next step overwrites it. If the two
                // steps were swapped, the new text would be recorded as both the old and the new
                // value.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.ElementValue, textElement.ElementValue.DesignValue, tbText.Text);

                textElement.ElementValue.DesignValue = tbText.Text;
                textElement.Parent.Program.stringTable.SetStringTableEntry(GlobalCore.CurrentLanguage, textElement.BuildTextPropertyName(""), tbText.Text);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                // The parent form is refreshed after a text change; the hidden handler below does
                // not make this call.
                _ParentForm.UpdateStatus();
            }
        }

        private void fnText_Click(object sender, EventArgs e)
        {
            ITStaticText textElement = _Element as ITStaticText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                // Opens a script editor on ElementValue with the DRAVEVEXScriptLanguage setting;
                // the design value shown in tbText is not changed here.
                GlobalCore.MainForm.AddScriptEditorForm(textElement.ElementValue, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void cbTextAlignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITStaticText textElement = _Element as ITStaticText;
            if (textElement != null)
            {
                // The new value is the combo's EditValue, the ElementAlignment member that AddEnum
                // stored, cast back to the enum. It is recorded before the assignment, as with the
                // text.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.TextAlignment, textElement.TextAlignment.DesignValue, (ITElement.ElementAlignment)cbTextAlignment.EditValue);

                textElement.TextAlignment.DesignValue = (ITElement.ElementAlignment)cbTextAlignment.EditValue;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnTextAlignment_Click(object sender, EventArgs e)
        {
            ITStaticText textElement = _Element as ITStaticText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.TextAlignment, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void chkHidden_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITStaticText textElement = _Element as ITStaticText;
            if (textElement != null)
            {
                // A hidden change records undo and sets the flag, but unlike text and alignment it
                // does not call _ParentForm.UpdateStatus.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.ElementHidden, textElement.ElementHidden.DesignValue, chkHidden.Checked);

                textElement.ElementHidden.DesignValue = chkHidden.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnHidden_Click(object sender, EventArgs e)
        {
            ITStaticText textElement = _Element as ITStaticText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.ElementHidden, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
    }
}
