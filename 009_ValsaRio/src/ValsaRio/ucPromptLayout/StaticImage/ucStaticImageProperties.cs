/*
 * Edits one static image element of a prompt layout and keeps the editors and the element's design
 * values in step. Load fills the enum combos, binds each function button to its property, sets up
 * the position tab, and then calls UpdateStatus to copy each DesignValue into its editor. While
 * _bFormLoading is set, every change handler returns early, so values the code writes into the
 * editors are not echoed back. A user change records an undo step with the old and new value,
 * writes DesignValue and sets the change flag. All changes except the hidden flag also refresh the
 * parent form.
 */
using System;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraTab;

using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;

using NorsaTec;

namespace ValsaRio.ucPromptLayout.StaticImage
{
    /// <summary>
    /// Properties panel for one static image element: basic (name, image file, rotation, scale
    /// mode, hidden) and position tabs. Every user edit records undo and sets the change flag.
    /// </summary>
    public partial class ucStaticImageProperties : ucPromptPropertiesBase
    {
        public ucStaticImageProperties(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm)
            : base(Element, Prompt, ParentForm)
        {
            // InitializeComponent must run first so the scrollable control exists and has its
            // designed size when that size is read below.
            InitializeComponent();
            // The scroll minimum is the designed size, so a small host scrolls instead of
            // squeezing the tabs.
            this.xtraScrollableControlImage.AutoScrollMinSize = this.xtraScrollableControlImage.Size;
        }

        private void ucStaticImageProperties_Load(object sender, EventArgs e)
        {
            try
            {
                // Kept set through setup so the change events raised while the combos are filled
                // and the editors are selected do not record undo steps or write back to the
                // element.
                _bFormLoading = true;

                // The combos must hold the enum items before UpdateStatus selects the stored ones.
                cbImageRotation.Properties.Items.AddEnum(typeof(ITStaticImage.Rotations));
                cbScaleMode.Properties.Items.AddEnum(typeof(ITStaticImage.ScaleModes));

                // The cast is checked, so for another element type the property bindings and
                // editor values are skipped, while the position tab and status still run.
                ITStaticImage imageElement = _Element as ITStaticImage;
                if (imageElement != null)
                {
                    // Binds each function button to the element property it stands for.
                    fnImageFile.SetProperty(imageElement.ElementValue);
                    fnImageRotation.SetProperty(imageElement.ImageRotation);
                    fnScaleMode.SetProperty(imageElement.ScaleMode);
                    fnHidden.SetProperty(imageElement.ElementHidden);
                }

                // The position tab gets the same element and parent form and shares this panel's
                // tooltip controller.
                ucElementPosition.Initialize(_Element, _ParentForm, tooltipCtrl);

                // Runs after the combos hold their items, so their EditValue can match the stored
                // enum values.
                UpdateStatus();

                _bFormLoading = false;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        public override void UpdateStatus()
        {
            // Set before the editors are written, so the change events raised by the assignments
            // below return early instead of recording undo steps for values that are already
            // stored.
            _bFormLoading = true;

            try
            {
                ITStaticImage imageElement = _Element as ITStaticImage;
                if (imageElement != null)
                {
                    tbElementName.Text = imageElement.ElementName.DesignValue;
                    tbImageFile.Text = imageElement.ElementValue.DesignValue;
                    cbImageRotation.EditValue = imageElement.ImageRotation.DesignValue;
                    cbScaleMode.EditValue = imageElement.ScaleMode.DesignValue;
                    chkHidden.Checked = imageElement.ElementHidden.DesignValue;

                    // Refreshes each function button's icon from the state of its property, so the
                    // icons follow the element on every status update.
                    fnImageFile.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(imageElement.ElementValue);
                    fnImageRotation.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(imageElement.ImageRotation);
                    fnScaleMode.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(imageElement.ScaleMode);
                    fnHidden.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(imageElement.ElementHidden);
                }

                // The position tab is refreshed even when the element is not a static image.
                ucElementPosition.SelectedLayoutChanged();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            // Cleared outside the try, so it is reset even when reading a property throws and the
            // catch only logs.
            _bFormLoading = false;
        }

        public override void SelectedLayoutChanged()
        {
            if (_ParentForm != null)
            {
                // The layout is read again only when a parent form exists; otherwise _Layout keeps
                // its previous value, and the position tab is still refreshed.
                _Layout = _ParentForm.GetCurrentlySelectedLayout();
            }

            ucElementPosition.SelectedLayoutChanged();
        }

        public override void SignalLayoutRefresh()
        {
            // Unlike SelectedLayoutChanged, this does not read _Layout again; only the position
            // tab is refreshed.
            ucElementPosition.SelectedLayoutChanged();
        }

        public override string GetCurrentlySelectedTab()
        {
            // Returned unchanged when no tab is selected or reading the tab throws.
            string strTabName = "";
            try
            {
                if (xtraTabControl.SelectedTabPage != null)
                {
                    // The key is the tab's caption, not its control name, and it matches the
                    // caption comparison in SetCurrentlySelectedTab.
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
                foreach (XtraTabPage tabPage in xtraTabControl.TabPages)
                {
                    // Captions are compared without regard to case, so a saved "basic" selects a
                    // tab captioned "Basic". With no match, the current tab stays selected.
                    if (String.Compare(tabPage.Text, strTabName, true) == 0)
                    {
                        xtraTabControl.SelectedTabPage = tabPage;
                        // Stops at the first match, so when two captions are equal the earlier
                        // page wins.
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
            ITStaticImage imageElement = _Element as ITStaticImage;
            if (imageElement != null)
            {
                frmRenameElement frmRename = new frmRenameElement(imageElement);
                // Only an OK result updates the name box and sets the change flag. The name is
                // read back from the element, not from the dialog, and no undo step is recorded.
                if (frmRename.ShowDialog() == DialogResult.OK)
                {
                    tbElementName.Text = imageElement.ElementName.DesignValue;

                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        private void tooltipCtrl_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            PropertyScriptToolTipButton btn = e.SelectedObject as PropertyScriptToolTipButton;
            if (btn != null)
            {
                SuperToolTip superTip = btn.GetToolTip();
                // A button with no tooltip content cancels the popup instead of showing an empty
                // one; objects that are not such buttons get the controller's default behaviour.
                if (superTip == null)
                {
                    e.Show = false;
                    return;
                }
                e.SuperTip = superTip;
            }
        }

        /// <summary>
        /// An empty string means no file was chosen. Setting the text raises
        /// tbImageFile_EditValueChanged, which stores the path and records the undo step.
        /// </summary>
        private void tbImageFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string strFile = ImageFileBrowse(true);
            if (strFile.Length > 0)
            {
                tbImageFile.EditValue = strFile;
            }
        }

        private void tbImageFile_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITStaticImage imageElement = _Element as ITStaticImage;
            if (imageElement != null)
            {
                // The undo step is taken before DesignValue is overwritten, so it holds both the
                // old and the new path.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(imageElement.ElementValue, imageElement.ElementValue.DesignValue, tbImageFile.Text);

                imageElement.ElementValue.DesignValue = tbImageFile.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                // Refreshes the parent form once the element holds the new value.
                _ParentForm.UpdateStatus();
            }
        }

        private void fnImageFile_Click(object sender, EventArgs e)
        {
            ITStaticImage imageElement = _Element as ITStaticImage;
            if (imageElement != null && GlobalCore.MainForm != null)
            {
                // Opens a script editor on the property itself, so the value can come from a
                // script instead of the text box. Nothing happens when there is no main form.
                GlobalCore.MainForm.AddScriptEditorForm(imageElement.ElementValue, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void cbImageRotation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITStaticImage imageElement = _Element as ITStaticImage;
            if (imageElement != null)
            {
                // EditValue is cast to Rotations, which relies on the combo holding only the items
                // added in Load.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(imageElement.ImageRotation, imageElement.ImageRotation.DesignValue, (ITStaticImage.Rotations)cbImageRotation.EditValue);

                imageElement.ImageRotation.DesignValue = (ITStaticImage.Rotations)cbImageRotation.EditValue;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnImageRotation_Click(object sender, EventArgs e)
        {
            ITStaticImage imageElement = _Element as ITStaticImage;
            if (imageElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(imageElement.ImageRotation, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void cbScaleMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITStaticImage imageElement = _Element as ITStaticImage;
            if (imageElement != null)
            {
                // Same order as for rotation: record the undo step with the old and new mode,
                // store the mode, set the change flag, refresh the parent.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(imageElement.ScaleMode, imageElement.ScaleMode.DesignValue, (ITStaticImage.ScaleModes)cbScaleMode.EditValue);

                imageElement.ScaleMode.DesignValue = (ITStaticImage.ScaleModes)cbScaleMode.EditValue;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnScaleMode_Click(object sender, EventArgs e)
        {
            ITStaticImage imageElement = _Element as ITStaticImage;
            if (imageElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(imageElement.ScaleMode, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void chkHidden_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITStaticImage imageElement = _Element as ITStaticImage;
            if (imageElement != null)
            {
                // Records the old and new checked state before storing. Unlike the other property
                // handlers, no parent refresh follows.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(imageElement.ElementHidden, imageElement.ElementHidden.DesignValue, chkHidden.Checked);

                imageElement.ElementHidden.DesignValue = chkHidden.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnHidden_Click(object sender, EventArgs e)
        {
            ITStaticImage imageElement = _Element as ITStaticImage;
            if (imageElement != null && GlobalCore.MainForm != null)
            {
                // As with the other function buttons, this lets a script drive the hidden flag in
                // place of the checkbox.
                GlobalCore.MainForm.AddScriptEditorForm(imageElement.ElementHidden, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
    }
}
