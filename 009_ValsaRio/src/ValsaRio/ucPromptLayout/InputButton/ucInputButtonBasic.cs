/*
 * Binds a property panel to one input-button element's design-time properties: its text with
 * alignment and margins, four image files with alignment, margins and scaling, and its hidden,
 * disabled and tab-stop flags. Initialize stores the element and parent form and ties every script
 * button to its property. UpdateStatus then copies each DesignValue into the editors while the
 * shared _bFormLoading flag is raised. When that flag is clear, each editor's change handler
 * records an undo step with the old and new value, writes the DesignValue and sets the main form's
 * change flag; most handlers also ask the parent form to refresh. The fn buttons never change a
 * value; they open a script editor for their property.
 */
using System;
using System.Windows.Forms;

using NorsaTec;

using EvneNex;

using EvneNex.Elements;


namespace ValsaRio.ucPromptLayout.InputButton
{
    public partial class ucInputButtonBasic : ucPromptPropertiesBase
    {
        /// <summary>
        /// Only builds the controls laid out in the designer. _Element is not set yet, so
        /// Initialize has to run before UpdateStatus or any change handler, because they all read
        /// it.
        /// </summary>
        public ucInputButtonBasic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nothing is copied into the editors here; that is UpdateStatus's work. The alignment
        /// combos get their enum items appended here, so calling this twice would append every
        /// alignment to them a second time.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            // Each of the sixteen script buttons gets the caller's tooltip controller rather than
            // one of its own.
            fnButtonText.ToolTipController = TTC;
            fnDisabled.ToolTipController = TTC;
            fnTabstop.ToolTipController = TTC;
            fnHidden.ToolTipController = TTC;
            fnImageAlignment.ToolTipController = TTC;
            fnImageFile.ToolTipController = TTC;
            fnImageFileDisabled.ToolTipController = TTC;
            fnImageFileFocused.ToolTipController = TTC;
            fnImageFilePressed.ToolTipController = TTC;
            fnImageHeight.ToolTipController = TTC;
            fnImageHorzMargin.ToolTipController = TTC;
            fnImageVertMargin.ToolTipController = TTC;
            fnImageWidth.ToolTipController = TTC;
            fnTextAlignment.ToolTipController = TTC;
            fnTextHorzMargin.ToolTipController = TTC;
            fnTextVertMargin.ToolTipController = TTC;

            // The combos are filled before any value is loaded, so UpdateStatus can set their
            // EditValue to an ElementAlignment member that already exists as an item.
            FillTextAlignmentCombo();
            FillImageAlignmentCombo();

            // If the element is not an ITInputButton, the script buttons stay unbound. Every
            // handler below then does nothing, because each one repeats this same type test.
            if (Element is ITInputButton)
            {
                ITInputButton IB = (Element as ITInputButton);

                // ElementValue is the same property that tbButtonText_EditValueChanged writes, so
                // the script button and the text box act on one value.
                fnButtonText.SetProperty(IB.ElementValue);

                fnDisabled.SetProperty(IB.ElementDisabled);
                fnTabstop.SetProperty(IB.TabStop);
                fnHidden.SetProperty(IB.ElementHidden);

                fnImageAlignment.SetProperty(IB.ImageAlignment);
                fnImageFile.SetProperty(IB.ButtonImage);
                fnImageFileDisabled.SetProperty(IB.ButtonImageDisabled);
                fnImageFileFocused.SetProperty(IB.ButtonImageFocused);
                fnImageFilePressed.SetProperty(IB.ButtonImagePressed);
                fnImageHorzMargin.SetProperty(IB.ImageHorzMargin);
                fnImageVertMargin.SetProperty(IB.ImageVertMargin);
                fnImageWidth.SetProperty(IB.ImageWidth);
                fnImageHeight.SetProperty(IB.ImageHeight);

                fnTextAlignment.SetProperty(IB.TextAlignment);
                fnTextHorzMargin.SetProperty(IB.TextHorzMargin);
                fnTextVertMargin.SetProperty(IB.TextVertMargin);
            }
        }              
        
        /// <summary>
        /// Wired to Load in the designer but has no body. All setup comes from Initialize and
        /// UpdateStatus.
        /// </summary>
        private void ucInputButtonBasic_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the element's current design values into every editor and refreshes each script
        /// button's icon. It writes nothing back to the element.
        /// </summary>
        public override void UpdateStatus()
        {
            // The flag is saved and restored rather than cleared, so a call nested inside another
            // load keeps the outer suppression. While the flag is true the change handlers return
            // at once, so filling the editors records no undo steps and writes nothing back.
            bool bWasLoading = _bFormLoading;
            _bFormLoading = true;
            try
            {
                if (_Element is ITInputButton)
                {
                    ITInputButton IB = (_Element as ITInputButton);

                    tbElementName.Text = IB.ElementName.DesignValue;

                    // Each icon index is computed from the property itself and indexes ilFunction,
                    // the list of two images assigned to every fn button in the designer. The icon
                    // therefore follows whatever GetFunctionButtonImageIndex reads from the
                    // property.
                    fnButtonText.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(IB.ElementValue);
                    fnHidden.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(IB.ElementHidden);
                    fnDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(IB.ElementDisabled);
                    fnTabstop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(IB.TabStop);
                    fnTextAlignment.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(IB.TextAlignment);
                    fnTextHorzMargin.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(IB.TextHorzMargin);
                    fnTextVertMargin.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(IB.TextVertMargin);
                    fnImageFile.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(IB.ButtonImage);
                    fnImageFilePressed.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(IB.ButtonImagePressed);
                    fnImageFileFocused.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(IB.ButtonImageFocused);
                    fnImageFileDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(IB.ButtonImageDisabled);
                    fnImageAlignment.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(IB.ImageAlignment);
                    fnImageHorzMargin.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(IB.ImageHorzMargin);
                    fnImageVertMargin.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(IB.ImageVertMargin);
                    fnImageWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(IB.ImageWidth);
                    fnImageHeight.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(IB.ImageHeight);

                    chkHidden.Checked = IB.ElementHidden.DesignValue;
                    chkDisabled.Checked = IB.ElementDisabled.DesignValue;
                    chkTabstop.Checked = IB.TabStop.DesignValue;

                    tbButtonText.Text = IB.ElementValue.DesignValue;
                    // The combo was filled from ElementAlignment, so assigning the enum member
                    // selects the matching item.
                    cbTextAlignment.EditValue = IB.TextAlignment.DesignValue;
                    // The designer caps the text margin spinners at 99, and the image margin and
                    // size spinners at 9999, all as whole numbers.
                    spinTextHorzMargin.Value = IB.TextHorzMargin.DesignValue;
                    spinTextVertMargin.Value = IB.TextVertMargin.DesignValue;

                    // Setting Text raises EditValueChanged on the image boxes, which the raised
                    // flag turns into a no-op.
                    tbImageFile.Text = IB.ButtonImage.DesignValue;
                    tbImageFilePressed.Text = IB.ButtonImagePressed.DesignValue;
                    tbImageFileFocused.Text = IB.ButtonImageFocused.DesignValue;
                    tbImageFileDisabled.Text = IB.ButtonImageDisabled.DesignValue;
                    cbImageAlignment.EditValue = IB.ImageAlignment.DesignValue;
                    spinImageHorzMargin.Value = IB.ImageHorzMargin.DesignValue;
                    spinImageVertMargin.Value = IB.ImageVertMargin.DesignValue;
                    spinImageWidth.Value = IB.ImageWidth.DesignValue;
                    spinImageHeight.Value = IB.ImageHeight.DesignValue;
                }

                // bReadOnly is a local set to false, so every editor listed below is enabled. The
                // script buttons and the read-only name box are not in that list.
                bool bReadOnly = false;

                btnChangePromptName.Enabled = !bReadOnly;

                chkHidden.Enabled = !bReadOnly;
                chkDisabled.Enabled = !bReadOnly;
                chkTabstop.Enabled = !bReadOnly;

                tbButtonText.Enabled = !bReadOnly;
                cbTextAlignment.Enabled = !bReadOnly;
                spinTextHorzMargin.Enabled = !bReadOnly;
                spinTextVertMargin.Enabled = !bReadOnly;

                cbImageAlignment.Enabled = !bReadOnly;
                spinImageHorzMargin.Enabled = !bReadOnly;
                spinImageVertMargin.Enabled = !bReadOnly;
                spinImageWidth.Enabled = !bReadOnly;
                spinImageHeight.Enabled = !bReadOnly;

                tbImageFile.Enabled = !bReadOnly;
                tbImageFileDisabled.Enabled = !bReadOnly;
                tbImageFileFocused.Enabled = !bReadOnly;
                tbImageFilePressed.Enabled = !bReadOnly;
            }
            catch (Exception er)
            {
                // An exception while loading is logged and swallowed. The call then returns
                // normally, and editors not yet reached keep their previous values.
                ErrorLogging.LogException(er);
            }
            // This restore sits after the try/catch, so it runs on both the normal and the
            // logged-failure path. The handlers become active again once loading ends.
            _bFormLoading = bWasLoading;
        }

        /// <summary>
        /// AddEnum appends one item per ElementAlignment member. Each item's image index is then
        /// set to the member's integer value; for example, a member whose value is 2 shows image 2
        /// of the combo's image list.
        /// </summary>
        private void FillTextAlignmentCombo()
        {
            cbTextAlignment.Properties.Items.AddEnum(typeof(ITElement.ElementAlignment));

            foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem CBI in cbTextAlignment.Properties.Items)
            {
                CBI.ImageIndex = (int)CBI.Value;
            }
        }

        /// <summary>
        /// Fills the image alignment combo the same way as the text combo. The two lists match
        /// because both are built from ElementAlignment.
        /// </summary>
        private void FillImageAlignmentCombo()
        {
            cbImageAlignment.Properties.Items.AddEnum(typeof(ITElement.ElementAlignment));

            foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem CBI in cbImageAlignment.Properties.Items)
            {
                CBI.ImageIndex = (int)CBI.Value;
            }
        }

        /// <summary>
        /// Fires on each edit of the text box, so the button text is written as the user types, not
        /// on leaving the field.
        /// </summary>
        private void tbButtonText_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                // The undo entry is recorded before the assignment so it captures the previous
                // DesignValue; swapping the two steps would record the new text as the old one.
                // With no main form, the change is still applied, but without an undo entry or
                // change flag.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(IB.ElementValue, IB.ElementValue.DesignValue, tbButtonText.Text);

                IB.ElementValue.DesignValue = tbButtonText.Text;

                // Besides the design value, the text is stored in the program's string table. The
                // entry is keyed by the current language and the name BuildTextPropertyName("")
                // builds for this element, so entries for other languages are not touched here.
                IB.Parent.Program.stringTable.SetStringTableEntry(GlobalCore.CurrentLanguage, IB.BuildTextPropertyName(""), tbButtonText.Text);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                // The parent form refresh comes after the write, so it sees the new text.
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Hands the property to the main form's script editor and changes nothing itself. Without
        /// a main form the click does nothing.
        /// </summary>
        private void fnButtonText_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(IB.ElementValue);
            }
        }

        /// <summary>
        /// Unlike the text, alignment, margin and image handlers, the flag check boxes do not ask
        /// the parent form to refresh after writing.
        /// </summary>
        private void chkHidden_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(IB.ElementHidden, IB.ElementHidden.DesignValue, chkHidden.Checked);

                IB.ElementHidden.DesignValue = chkHidden.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnHidden_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(IB.ElementHidden);
            }
        }

        private void chkDisabled_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(IB.ElementDisabled, IB.ElementDisabled.DesignValue, chkDisabled.Checked);

                IB.ElementDisabled.DesignValue = chkDisabled.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnDisabled_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(IB.ElementDisabled);
            }
        }

        /// <summary>
        /// SelectedValueChanged also fires for the EditValue assignment in UpdateStatus, which is
        /// why the _bFormLoading guard comes first.
        /// </summary>
        private void cbTextAlignment_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(IB.TextAlignment, IB.TextAlignment.DesignValue, (ITElement.ElementAlignment)(cbTextAlignment.EditValue));

                // EditValue is cast straight to ElementAlignment. This works because the combo
                // holds only the items FillTextAlignmentCombo added.
                IB.TextAlignment.DesignValue = (ITElement.ElementAlignment)(cbTextAlignment.EditValue);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnTextAlignment_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(IB.TextAlignment);
            }
        }

        /// <summary>
        /// The spinner's decimal goes through GlobalHelpers.SafeInt for both the undo record and
        /// the design value, so both hold the same integer.
        /// </summary>
        private void spinTextHorzMargin_ValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(IB.TextHorzMargin, IB.TextHorzMargin.DesignValue, GlobalHelpers.SafeInt(spinTextHorzMargin.Value));

                IB.TextHorzMargin.DesignValue = GlobalHelpers.SafeInt(spinTextHorzMargin.Value);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnTextHorzMargin_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(IB.TextHorzMargin);
            }
        }

        /// <summary>
        /// Same guard, undo, write, flag and refresh steps as the horizontal margin, applied to
        /// TextVertMargin.
        /// </summary>
        private void spinTextVertMargin_ValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(IB.TextVertMargin, IB.TextVertMargin.DesignValue, GlobalHelpers.SafeInt(spinTextVertMargin.Value));

                IB.TextVertMargin.DesignValue = GlobalHelpers.SafeInt(spinTextVertMargin.Value);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnTextVertMargin_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(IB.TextVertMargin);
            }
        }

        /// <summary>
        /// Only a non-empty path from ImageFileBrowse is applied. An empty result leaves the box
        /// and the property unchanged.
        /// </summary>
        private void tbImageFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string sImageFile = ImageFileBrowse();

            if (sImageFile.Length > 0)
            {
                // Setting EditValue raises tbImageFile_EditValueChanged, which records the undo
                // step and writes ButtonImage. This handler itself only sets the change flag,
                // which that handler also sets.
                tbImageFile.EditValue = sImageFile;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Also fires when a path is typed by hand, so browsing and typing share one write path.
        /// </summary>
        private void tbImageFile_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(IB.ButtonImage, IB.ButtonImage.DesignValue, tbImageFile.EditValue.ToString());

                // The stored value is the text of EditValue; it is not checked as a path here.
                IB.ButtonImage.DesignValue = tbImageFile.EditValue.ToString();

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnImageFile_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(IB.ButtonImage);
            }
        }

        /// <summary>
        /// Same browse-then-assign steps as the main image, for the pressed-state image.
        /// </summary>
        private void tbImageFilePressed_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string sImageFile = ImageFileBrowse();

            if (sImageFile.Length > 0)
            {
                tbImageFilePressed.EditValue = sImageFile;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Writes ButtonImagePressed the same way tbImageFile_EditValueChanged writes ButtonImage.
        /// </summary>
        private void tbImageFilePressed_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(IB.ButtonImagePressed, IB.ButtonImagePressed.DesignValue, tbImageFilePressed.EditValue.ToString());

                IB.ButtonImagePressed.DesignValue = tbImageFilePressed.EditValue.ToString();

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnImageFilePressed_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(IB.ButtonImagePressed);
            }
        }

        /// <summary>
        /// Same browse-then-assign steps, for the focused-state image.
        /// </summary>
        private void tbImageFileFocused_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string sImageFile = ImageFileBrowse();

            if (sImageFile.Length > 0)
            {
                tbImageFileFocused.EditValue = sImageFile;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void tbImageFileFocused_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(IB.ButtonImageFocused, IB.ButtonImageFocused.DesignValue, tbImageFileFocused.EditValue.ToString());

                IB.ButtonImageFocused.DesignValue = tbImageFileFocused.EditValue.ToString();

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnImageFileFocused_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(IB.ButtonImageFocused);
            }
        }

        /// <summary>
        /// Same browse-then-assign steps, for the disabled-state image.
        /// </summary>
        private void tbImageFileDisabled_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string sImageFile = ImageFileBrowse();

            if (sImageFile.Length > 0)
            {
                tbImageFileDisabled.EditValue = sImageFile;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void tbImageFileDisabled_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(IB.ButtonImageDisabled, IB.ButtonImageDisabled.DesignValue, tbImageFileDisabled.EditValue.ToString());

                IB.ButtonImageDisabled.DesignValue = tbImageFileDisabled.EditValue.ToString();

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnImageFileDisabled_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(IB.ButtonImageDisabled);
            }
        }

        /// <summary>
        /// Mirrors the text alignment handler but writes ImageAlignment, casting EditValue the same
        /// way.
        /// </summary>
        private void cbImageAlignment_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(IB.ImageAlignment, IB.ImageAlignment.DesignValue, (ITElement.ElementAlignment)(cbImageAlignment.EditValue));

                IB.ImageAlignment.DesignValue = (ITElement.ElementAlignment)(cbImageAlignment.EditValue);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnImageAlignment_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(IB.ImageAlignment);
            }
        }

        /// <summary>
        /// Writes ImageHorzMargin through SafeInt like the text margins. The designer lets this
        /// spinner reach 9999, not 99.
        /// </summary>
        private void spinImageHorzMargin_ValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(IB.ImageHorzMargin, IB.ImageHorzMargin.DesignValue, GlobalHelpers.SafeInt(spinImageHorzMargin.Value));

                IB.ImageHorzMargin.DesignValue = GlobalHelpers.SafeInt(spinImageHorzMargin.Value);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnImageHorzMargin_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(IB.ImageHorzMargin);
            }
        }

        /// <summary>
        /// Same steps as the horizontal image margin, applied to ImageVertMargin.
        /// </summary>
        private void spinImageVertMargin_ValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(IB.ImageVertMargin, IB.ImageVertMargin.DesignValue, GlobalHelpers.SafeInt(spinImageVertMargin.Value));

                IB.ImageVertMargin.DesignValue = GlobalHelpers.SafeInt(spinImageVertMargin.Value);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnImageVertMargin_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(IB.ImageVertMargin);
            }
        }

        /// <summary>
        /// tbElementName is read-only, so this dialog is the only way this panel can change the
        /// element's name.
        /// </summary>
        private void btnChangePromptName_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                frmRenameElement FormRE = new frmRenameElement(IB);

                // Only an OK result refreshes the name box and marks the program changed. The new
                // name is read back from the element, so the dialog itself writes it, and no undo
                // step is recorded here.
                if (FormRE.ShowDialog() == DialogResult.OK)
                {
                    tbElementName.Text = IB.ElementName.DesignValue;

                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Over a script button, the button supplies its own SuperToolTip, and a null tip cancels
        /// display rather than showing an empty one. Any other object keeps the controller's
        /// default tooltip.
        /// </summary>
        private void tooltipCtrl_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            PropertyScriptToolTipButton button = e.SelectedObject as PropertyScriptToolTipButton;

            if (button != null)
            {
                DevExpress.Utils.SuperToolTip SuperTip = button.GetToolTip();

                if (SuperTip == null)
                {
                    e.Show = false;
                    return;
                }

                e.SuperTip = SuperTip;
            }
        }

        /// <summary>
        /// Width and height listen to EditValueChanged rather than ValueChanged like the margins.
        /// They still follow the same guard, undo, write, flag and refresh steps.
        /// </summary>
        private void spinImageWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(IB.ImageWidth, IB.ImageWidth.DesignValue, GlobalHelpers.SafeInt(spinImageWidth.Value));

                IB.ImageWidth.DesignValue = GlobalHelpers.SafeInt(spinImageWidth.Value);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnImageWidth_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(IB.ImageWidth);
            }
        }

        /// <summary>
        /// Same steps as the width, applied to ImageHeight.
        /// </summary>
        private void spinImageHeight_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(IB.ImageHeight, IB.ImageHeight.DesignValue, GlobalHelpers.SafeInt(spinImageHeight.Value));

                IB.ImageHeight.DesignValue = GlobalHelpers.SafeInt(spinImageHeight.Value);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnImageHeight_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(IB.ImageHeight);
            }
        }

        /// <summary>
        /// Follows the hidden and disabled pattern: undo, write, change flag, and no parent
        /// refresh.
        /// </summary>
        private void chkTabstop_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(IB.TabStop, IB.TabStop.DesignValue, chkTabstop.Checked);

                IB.TabStop.DesignValue = chkTabstop.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for TabStop, like the other fn buttons.
        /// </summary>
        private void fnTabstop_Click(object sender, EventArgs e)
        {
            if (_Element is ITInputButton)
            {
                ITInputButton IB = (_Element as ITInputButton);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(IB.TabStop);
            }
        }
    }
}
