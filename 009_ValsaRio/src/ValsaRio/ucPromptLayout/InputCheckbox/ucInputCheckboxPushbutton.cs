/*
 * Edits the pushbutton layout of a checkbox element: text alignment and margins, the unselected
 * and selected image files, and the image alignment, margins and scaling size. Initialize must run
 * first. It stores the element and parent form in the inherited fields and binds each script
 * button to one property. The Load handler then fills both alignment combos and copies design
 * values into the editors while _bFormLoading is set. After that, each editor change records an
 * undo entry, writes the property's DesignValue, raises the main form's change flag and asks the
 * parent form to refresh, while each script button opens a script editor for its own property
 * instead.
 */
#region[.Net namespaces]
using System;
using System.Windows.Forms;
#endregion[End .Net Referenced namespaces]

#region["DevExpress specific namespaces"]
using DevExpress.XtraEditors.Controls;
#endregion[End DevExpress specific namespaces]

#region["IT namespaces"]
using NorsaTec;
using static EvneNex.Elements.ITElement;
#endregion["End IT namespaces"]

namespace ValsaRio.ucPromptLayout.InputCheckbox
{
    public class ucInputCheckboxPushbutton : ucPromptPropertiesBase
    {
        #region[Designer code initialization]
        /// <summary>
        /// Container that owns both image lists; Dispose releases it together with them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its Enabled state is what UpdateStatus compares against OSDefaultStyle, and
        /// grpButtonText is switched in step with it.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpButtonImage;
        private DevExpress.XtraEditors.ButtonEdit tbImageFileSelected;
        /// <summary>
        /// Script buttons like this one are each bound to a single checkbox property in Initialize
        /// and open that property's script editor when clicked.
        /// </summary>
        private PropertyScriptToolTipButton fnImageFileSelected;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private PropertyScriptToolTipButton fnImageVertMargin;
        private DevExpress.XtraEditors.SpinEdit spinImageVertMargin;
        private DevExpress.XtraEditors.ButtonEdit tbImageFile;
        private PropertyScriptToolTipButton fnImageHorzMargin;
        private PropertyScriptToolTipButton fnImageAlignment;
        private DevExpress.XtraEditors.SpinEdit spinImageHorzMargin;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbImageAlignment;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private PropertyScriptToolTipButton fnImageFile;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.GroupControl grpButtonText;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private PropertyScriptToolTipButton fnTextVertMargin;
        private DevExpress.XtraEditors.SpinEdit spinTextVertMargin;
        private PropertyScriptToolTipButton fnTextHorzMargin;
        private PropertyScriptToolTipButton fnTextAlignment;
        private DevExpress.XtraEditors.SpinEdit spinTextHorzMargin;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbTextAlignment;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// Holds two images keyed "FunctionButton_16.png" and "FunctionChecked_16.png"; every
        /// script button starts at index 0 and UpdateStatus swaps in the index computed for its
        /// property.
        /// </summary>
        private System.Windows.Forms.ImageList ilFunction;
        /// <summary>
        /// Nine images, indices 0 to 8, shared by both alignment combos; the fill methods pick an
        /// image by the enum member's integer value.
        /// </summary>
        private System.Windows.Forms.ImageList ilAlignment;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private PropertyScriptToolTipButton fnImageHeight;
        private DevExpress.XtraEditors.SpinEdit spinImageHeight;
        private PropertyScriptToolTipButton fnImageWidth;
        private DevExpress.XtraEditors.SpinEdit spinImageWidth;
        #endregion[End Designer code intialization]

        #region["Constructor"]
        /// <summary>
        /// Only builds the controls; nothing is bound to an element until Initialize is called.
        /// </summary>
        public ucInputCheckboxPushbutton()
        {
            InitializeComponent();
        }
        #endregion["End Constructor"]

        #region["Startup code"]
        /// <summary>
        /// Must be called before the control loads, since UpdateStatus and the handlers dereference
        /// _Element and _ParentForm. _Prompt is taken from the element's parent, and one
        /// ToolTipController is shared by all ten script buttons.
        /// </summary>
        public void Initialize(EvneNex.Elements.ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;
            _Prompt = Element.Parent;

            //Setup the Tooltip Controllers
            fnImageAlignment.ToolTipController = TTC;
            fnImageFile.ToolTipController = TTC;
            fnImageFileSelected.ToolTipController = TTC;
            fnImageHorzMargin.ToolTipController = TTC;
            fnImageVertMargin.ToolTipController = TTC;
            fnImageWidth.ToolTipController = TTC;
            fnImageHeight.ToolTipController = TTC;
            fnTextAlignment.ToolTipController = TTC;
            fnTextHorzMargin.ToolTipController = TTC;
            fnTextVertMargin.ToolTipController = TTC;

            // When Element is not an ITInputCheckbox, the buttons keep the tooltip controller but
            // get no property, and the handlers' own type checks make them do nothing for that
            // element.
            if(Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                //Initialize Tooltip Controls
                fnImageAlignment.SetProperty(cb.ImageAlignment);
                fnImageFile.SetProperty(cb.UnselectedImage);
                fnImageFileSelected.SetProperty(cb.SelectedImage);
                fnImageHorzMargin.SetProperty(cb.ImageHorzMargin);
                fnImageVertMargin.SetProperty(cb.ImageVertMargin);
                fnImageWidth.SetProperty(cb.ImageWidth);
                fnImageHeight.SetProperty(cb.ImageHeight);

                fnTextAlignment.SetProperty(cb.TextAlignment);
                fnTextHorzMargin.SetProperty(cb.TextHorzMargin);
                fnTextVertMargin.SetProperty(cb.TextVertMargin);
            }
        }

        /// <summary>
        /// Wired to the control's Load event in InitializeComponent.
        /// </summary>
        private void ucInputCheckboxPushbutton_Load(object sender, EventArgs e)
        {
            // Raising the flag before filling and populating the editors keeps their change
            // handlers from treating these programmatic values as user edits, which would add undo
            // entries and set the change flag.
            _bFormLoading = true;
            // The fills come first so the alignment combos already hold their items when
            // UpdateStatus assigns their EditValue.
            FillTextAlignmentCombo();
            FillImageAlignmentCombo();

            UpdateStatus();
            // Cleared only after population, so edits made by the user from here on are written
            // back to the element.
            _bFormLoading = false;
        }

        /// <summary>
        /// Public so the parent form can refresh this page. It copies each property's DesignValue
        /// into its editor and each property's script state into its button image. Outside Load,
        /// _bFormLoading is false, so assigning a value that differs from an editor's current one
        /// can run that editor's change handler.
        /// </summary>
        public void UpdateStatus()
        {
            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                //Update TOOLTIPS
                fnImageAlignment.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cb.ImageAlignment);
                fnImageFile.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cb.UnselectedImage);
                fnImageFileSelected.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cb.SelectedImage);
                fnImageHorzMargin.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cb.ImageHorzMargin);
                fnImageVertMargin.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cb.ImageVertMargin);
                fnImageWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cb.ImageWidth);
                fnImageHeight.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cb.ImageHeight);
                fnTextAlignment.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cb.TextAlignment);
                fnTextHorzMargin.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cb.TextHorzMargin);
                fnTextVertMargin.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cb.TextVertMargin);

                cbTextAlignment.EditValue = cb.TextAlignment.DesignValue;
                // The margin SpinEdits accept whole numbers up to 99, and the width and height
                // ones up to 999, as set in InitializeComponent.
                spinTextHorzMargin.Value = cb.TextHorzMargin.DesignValue;
                spinTextVertMargin.Value = cb.TextVertMargin.DesignValue;

                // Image paths are shown as plain text in ButtonEdits whose button opens the file
                // browser.
                tbImageFile.Text = cb.UnselectedImage.DesignValue;
                tbImageFileSelected.Text = cb.SelectedImage.DesignValue;
                cbImageAlignment.EditValue = cb.ImageAlignment.DesignValue;
                spinImageHorzMargin.Value = cb.ImageHorzMargin.DesignValue;
                spinImageVertMargin.Value = cb.ImageVertMargin.DesignValue;
                spinImageWidth.Value = cb.ImageWidth.DesignValue;
                spinImageHeight.Value = cb.ImageHeight.DesignValue;
            }

            //Update States
            bool bReadOnly = false;

            //Text controls
            cbTextAlignment.Enabled = !bReadOnly;
            // With bReadOnly false, every editor below is enabled.
            spinTextHorzMargin.Enabled = !bReadOnly;
            spinTextVertMargin.Enabled = !bReadOnly;

            //Image contorls
            cbImageAlignment.Enabled = !bReadOnly;
            spinImageHorzMargin.Enabled = !bReadOnly;
            spinImageVertMargin.Enabled = !bReadOnly;
            spinImageWidth.Enabled = !bReadOnly;
            spinImageHeight.Enabled = !bReadOnly;
            tbImageFile.Enabled = !bReadOnly;
            tbImageFileSelected.Enabled = !bReadOnly;

            // Groups are toggled only when they are out of step with OSDefaultStyle. With
            // OSDefaultStyle true and grpButtonImage enabled, both groups become disabled; with
            // false and the group disabled, both become enabled; otherwise nothing changes. The
            // test reads only grpButtonImage, so grpButtonText just follows it.
            if(_Element.OSDefaultStyle.DesignValue == grpButtonImage.Enabled)
            {
                grpButtonImage.Enabled = !_Element.OSDefaultStyle.DesignValue;
                grpButtonText.Enabled = !_Element.OSDefaultStyle.DesignValue;
            }
        }
        #endregion["End Startup code"]

        #region["General use functions"]
        /// <summary>
        /// AddEnum appends one item per ElementAlignment member without clearing the list first, so
        /// every call adds a full set; Load is its only caller here.
        /// </summary>
        private void FillTextAlignmentCombo()
        {
            cbTextAlignment.Properties.Items.AddEnum(typeof(ElementAlignment));
            foreach(ImageComboBoxItem combo in cbTextAlignment.Properties.Items)
            {
                // The image index equals the enum's integer value, so a member whose value is 4
                // shows index 4 of ilAlignment, keyed "ButtonAlignment_Center.png"; the pairing
                // has an image only for values 0 to 8.
                combo.ImageIndex = (int)combo.Value;
            }
        }

        /// <summary>
        /// Same fill as the text alignment combo, applied to the image alignment editor.
        /// </summary>
        private void FillImageAlignmentCombo()
        {
            cbImageAlignment.Properties.Items.AddEnum(typeof(ElementAlignment));
            foreach(ImageComboBoxItem combo in cbImageAlignment.Properties.Items)
            {
                combo.ImageIndex = (int)combo.Value;
            }
        }
        #endregion[End General use functions]

        #region["Text Alignment tab events"]
        private void cbTextAlignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores selections made while Load is populating the editors.
            if(_bFormLoading) { return; }

            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                // The undo entry is recorded before the assignment so it captures the old
                // DesignValue together with the new one; after the assignment both would read the
                // new value.
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(cb.TextAlignment, cb.TextAlignment.DesignValue, (ElementAlignment)cbTextAlignment.EditValue); }
                cb.TextAlignment.DesignValue = (ElementAlignment)cbTextAlignment.EditValue;
                // Without a main form, undo and the change flag are skipped, but the property is
                // still written.
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                // Lets the parent form refresh its own state after the element changed.
                _ParentForm.UpdateStatus();
            }
        }
        /// <summary>
        /// Opens the script editor for TextAlignment in the main form using DRAVEVEXScriptLanguage;
        /// without a main form the click does nothing.
        /// </summary>
        private void fnTextAlignment_Click(object sender, EventArgs e)
        {
            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(cb.TextAlignment, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage); }
            }
        }

        private void spinTextHorzMargin_EditValueChanged(object sender, EventArgs e)
        {
            if(_bFormLoading) { return; }

            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                // SafeInt turns the SpinEdit's decimal into the int stored in DesignValue, and the
                // same conversion feeds both the undo entry and the assignment.
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(cb.TextHorzMargin, cb.TextHorzMargin.DesignValue, GlobalHelpers.SafeInt(spinTextHorzMargin.Value)); }
                cb.TextHorzMargin.DesignValue = GlobalHelpers.SafeInt(spinTextHorzMargin.Value);
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                _ParentForm.UpdateStatus();
            }
        }
        private void fnTextHorzMargin_Click(object sender, EventArgs e)
        {
            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                // Same as fnTextAlignment_Click, but for TextHorzMargin.
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(cb.TextHorzMargin, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage); }
            }
        }

        private void spinTextVertMargin_EditValueChanged(object sender, EventArgs e)
        {
            if(_bFormLoading) { return; }

            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                // Same undo, write, flag and refresh order as the horizontal margin, for
                // TextVertMargin.
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(cb.TextVertMargin, cb.TextVertMargin.DesignValue, GlobalHelpers.SafeInt(spinTextVertMargin.Value)); }
                cb.TextVertMargin.DesignValue = GlobalHelpers.SafeInt(spinTextVertMargin.Value);
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                _ParentForm.UpdateStatus();
            }
        }
        private void fnTextVertMargin_Click(object sender, EventArgs e)
        {
            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                // Opens the script editor for TextVertMargin.
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(cb.TextVertMargin, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage); }
            }
        }
        #endregion[End Text Alignment tab events]

        #region["Image Alignment tab events"]
        private void tbImageFile_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // An empty browse result leaves the field and the element unchanged.
            string sFile = ImageFileBrowse(false);
            if(sFile.Length > 0)
            {
                // Assigning EditValue raises tbImageFile_EditValueChanged, which records the undo
                // entry and writes UnselectedImage.
                tbImageFile.EditValue = sFile;
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
            }
        }

        /// <summary>
        /// Handles both typed text and paths set by the browse button.
        /// </summary>
        private void tbImageFile_EditValueChanged(object sender, EventArgs e)
        {
            if(_bFormLoading) { return; }

            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                // EditValue is converted with ToString for both the undo record and the stored
                // path.
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(cb.UnselectedImage, cb.UnselectedImage.DesignValue, tbImageFile.EditValue.ToString()); }
                cb.UnselectedImage.DesignValue = tbImageFile.EditValue.ToString();
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                _ParentForm.UpdateStatus();
            }
        }
        private void fnImageFile_Click(object sender, EventArgs e)
        {
            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(cb.UnselectedImage, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage); }
            }
        }

        /// <summary>
        /// Same browse flow as tbImageFile_ButtonClick, feeding SelectedImage through
        /// tbImageFileSelected_EditValueChanged.
        /// </summary>
        private void tbImageFileSelected_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            string sFile = ImageFileBrowse(false);
            if(sFile.Length > 0)
            {
                tbImageFileSelected.EditValue = sFile;
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
            }
        }

        private void tbImageFileSelected_EditValueChanged(object sender, EventArgs e)
        {
            if(_bFormLoading) { return; }

            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                // Records the old SelectedImage path before it is overwritten.
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(cb.SelectedImage, cb.SelectedImage.DesignValue, tbImageFileSelected.EditValue.ToString()); }
                cb.SelectedImage.DesignValue = tbImageFileSelected.EditValue.ToString();
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                _ParentForm.UpdateStatus();
            }
        }
        private void fnImageFileSelected_Click(object sender, EventArgs e)
        {
            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(cb.SelectedImage, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage); }
            }
        }

        /// <summary>
        /// Same pattern as cbTextAlignment_SelectedIndexChanged, but casts the selection to
        /// ElementAlignment and writes ImageAlignment.
        /// </summary>
        private void cbImageAlignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(_bFormLoading) { return; }

            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(cb.ImageAlignment, cb.ImageAlignment.DesignValue ,(ElementAlignment)cbImageAlignment.EditValue); }
                cb.ImageAlignment.DesignValue = (ElementAlignment)cbImageAlignment.EditValue;
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                _ParentForm.UpdateStatus();
            }
        }
        private void fnImageAlignment_Click(object sender, EventArgs e)
        {
            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(cb.ImageAlignment, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage); }
            }
        }

        /// <summary>
        /// Image margins follow the text margin flow: undo first, then the SafeInt value is stored,
        /// flagged and the parent is refreshed.
        /// </summary>
        private void spinImageHorzMargin_EditValueChanged(object sender, EventArgs e)
        {
            if(_bFormLoading) { return; }

            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(cb.ImageHorzMargin, cb.ImageHorzMargin.DesignValue, GlobalHelpers.SafeInt(spinImageHorzMargin.Value)); }
                cb.ImageHorzMargin.DesignValue = GlobalHelpers.SafeInt(spinImageHorzMargin.Value);
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                _ParentForm.UpdateStatus();
            }
        }
        private void fnImageHorzMargin_Click(object sender, EventArgs e)
        {
            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(cb.ImageHorzMargin, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage); }
            }
        }

        private void spinImageVertMargin_EditValueChanged(object sender, EventArgs e)
        {
            if(_bFormLoading) { return; }

            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(cb.ImageVertMargin, cb.ImageVertMargin.DesignValue, GlobalHelpers.SafeInt(spinImageVertMargin.Value)); }
                cb.ImageVertMargin.DesignValue = GlobalHelpers.SafeInt(spinImageVertMargin.Value);
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                _ParentForm.UpdateStatus();
            }
        }
        private void fnImageVertMargin_Click(object sender, EventArgs e)
        {
            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(cb.ImageVertMargin, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage); }
            }
        }

        /// <summary>
        /// Width and height accept up to 999 and are written through SafeInt exactly like the
        /// margins.
        /// </summary>
        private void spinImageWidth_EditValueChanged(object sender, EventArgs e)
        {
            if(_bFormLoading) { return; }

            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(cb.ImageWidth, cb.ImageWidth.DesignValue, GlobalHelpers.SafeInt(spinImageWidth.Value)); }
                cb.ImageWidth.DesignValue = GlobalHelpers.SafeInt(spinImageWidth.Value);
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                _ParentForm.UpdateStatus();
            }
        }
        private void fnImageWidth_Click(object sender, EventArgs e)
        {
            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(cb.ImageWidth, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage); }
            }
        }

        private void spinImageHeight_EditValueChanged(object sender, EventArgs e)
        {
            if(_bFormLoading) { return; }

            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(cb.ImageHeight, cb.ImageHeight.DesignValue, GlobalHelpers.SafeInt(spinImageHeight.Value)); }
                cb.ImageHeight.DesignValue = GlobalHelpers.SafeInt(spinImageHeight.Value);
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                _ParentForm.UpdateStatus();
            }
        }
        private void fnImageHeight_Click(object sender, EventArgs e)
        {
            if(_Element is EvneNex.Elements.ITInputCheckbox cb)
            {
                if(GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(cb.ImageHeight, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage); }
            }
        }
        #endregion[End Image Alignment tab events]

        #region[Designer code clean up]
        /// <summary>
        /// Releases the container-held components, the two image lists, before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never ran, so the check avoids
            // disposing nothing.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: grpButtonText at the top with alignment and margins, and
        /// grpButtonImage below with image files, alignment, margins and scaling. Each editor's
        /// change event and each script button's Click are wired here to the handlers above, with
        /// layout suspended while controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputCheckboxPushbutton));
            this.grpButtonImage = new DevExpress.XtraEditors.GroupControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.fnImageHeight = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.spinImageHeight = new DevExpress.XtraEditors.SpinEdit();
            this.fnImageWidth = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.spinImageWidth = new DevExpress.XtraEditors.SpinEdit();
            this.tbImageFileSelected = new DevExpress.XtraEditors.ButtonEdit();
            this.fnImageFileSelected = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.fnImageVertMargin = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.spinImageVertMargin = new DevExpress.XtraEditors.SpinEdit();
            this.tbImageFile = new DevExpress.XtraEditors.ButtonEdit();
            this.fnImageHorzMargin = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.fnImageAlignment = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.spinImageHorzMargin = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.cbImageAlignment = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.ilAlignment = new System.Windows.Forms.ImageList(this.components);
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.fnImageFile = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.grpButtonText = new DevExpress.XtraEditors.GroupControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.fnTextVertMargin = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.spinTextVertMargin = new DevExpress.XtraEditors.SpinEdit();
            this.fnTextHorzMargin = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.fnTextAlignment = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.spinTextHorzMargin = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.cbTextAlignment = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpButtonImage)).BeginInit();
            this.grpButtonImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinImageHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinImageWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbImageFileSelected.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinImageVertMargin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbImageFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinImageHorzMargin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbImageAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpButtonText)).BeginInit();
            this.grpButtonText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinTextVertMargin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTextHorzMargin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTextAlignment.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpButtonImage
            // 
            this.grpButtonImage.Controls.Add(this.labelControl4);
            this.grpButtonImage.Controls.Add(this.labelControl1);
            this.grpButtonImage.Controls.Add(this.labelControl2);
            this.grpButtonImage.Controls.Add(this.fnImageHeight);
            this.grpButtonImage.Controls.Add(this.spinImageHeight);
            this.grpButtonImage.Controls.Add(this.fnImageWidth);
            this.grpButtonImage.Controls.Add(this.spinImageWidth);
            this.grpButtonImage.Controls.Add(this.tbImageFileSelected);
            this.grpButtonImage.Controls.Add(this.fnImageFileSelected);
            this.grpButtonImage.Controls.Add(this.labelControl14);
            this.grpButtonImage.Controls.Add(this.labelControl13);
            this.grpButtonImage.Controls.Add(this.labelControl12);
            this.grpButtonImage.Controls.Add(this.fnImageVertMargin);
            this.grpButtonImage.Controls.Add(this.spinImageVertMargin);
            this.grpButtonImage.Controls.Add(this.tbImageFile);
            this.grpButtonImage.Controls.Add(this.fnImageHorzMargin);
            this.grpButtonImage.Controls.Add(this.fnImageAlignment);
            this.grpButtonImage.Controls.Add(this.spinImageHorzMargin);
            this.grpButtonImage.Controls.Add(this.labelControl8);
            this.grpButtonImage.Controls.Add(this.cbImageAlignment);
            this.grpButtonImage.Controls.Add(this.labelControl9);
            this.grpButtonImage.Controls.Add(this.fnImageFile);
            this.grpButtonImage.Controls.Add(this.labelControl10);
            this.grpButtonImage.Location = new System.Drawing.Point(3, 95);
            this.grpButtonImage.Name = "grpButtonImage";
            this.grpButtonImage.Size = new System.Drawing.Size(383, 165);
            this.grpButtonImage.TabIndex = 33;
            this.grpButtonImage.Text = "Button Image";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(15, 135);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(70, 13);
            this.labelControl4.TabIndex = 49;
            this.labelControl4.Text = "Image Scaling:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(254, 135);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(35, 13);
            this.labelControl1.TabIndex = 48;
            this.labelControl1.Text = "Height:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(107, 135);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(32, 13);
            this.labelControl2.TabIndex = 47;
            this.labelControl2.Text = "Width:";
            // 
            // fnImageHeight
            // 
            this.fnImageHeight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnImageHeight.ImageIndex = 0;
            this.fnImageHeight.ImageList = this.ilFunction;
            this.fnImageHeight.Location = new System.Drawing.Point(348, 132);
            this.fnImageHeight.Name = "fnImageHeight";
            this.fnImageHeight.Size = new System.Drawing.Size(22, 20);
            this.fnImageHeight.TabIndex = 46;
            this.fnImageHeight.TabStop = false;
            this.fnImageHeight.Click += new System.EventHandler(this.fnImageHeight_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // spinImageHeight
            // 
            this.spinImageHeight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinImageHeight.Location = new System.Drawing.Point(299, 132);
            this.spinImageHeight.Name = "spinImageHeight";
            this.spinImageHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinImageHeight.Properties.IsFloatValue = false;
            this.spinImageHeight.Properties.Mask.EditMask = "N00";
            this.spinImageHeight.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinImageHeight.Size = new System.Drawing.Size(43, 20);
            this.spinImageHeight.TabIndex = 45;
            this.spinImageHeight.EditValueChanged += new System.EventHandler(this.spinImageHeight_EditValueChanged);
            // 
            // fnImageWidth
            // 
            this.fnImageWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnImageWidth.ImageIndex = 0;
            this.fnImageWidth.ImageList = this.ilFunction;
            this.fnImageWidth.Location = new System.Drawing.Point(214, 132);
            this.fnImageWidth.Name = "fnImageWidth";
            this.fnImageWidth.Size = new System.Drawing.Size(22, 20);
            this.fnImageWidth.TabIndex = 44;
            this.fnImageWidth.TabStop = false;
            this.fnImageWidth.Click += new System.EventHandler(this.fnImageWidth_Click);
            // 
            // spinImageWidth
            // 
            this.spinImageWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinImageWidth.Location = new System.Drawing.Point(165, 132);
            this.spinImageWidth.Name = "spinImageWidth";
            this.spinImageWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinImageWidth.Properties.IsFloatValue = false;
            this.spinImageWidth.Properties.Mask.EditMask = "N00";
            this.spinImageWidth.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinImageWidth.Size = new System.Drawing.Size(43, 20);
            this.spinImageWidth.TabIndex = 43;
            this.spinImageWidth.EditValueChanged += new System.EventHandler(this.spinImageWidth_EditValueChanged);
            // 
            // tbImageFileSelected
            // 
            this.tbImageFileSelected.Location = new System.Drawing.Point(108, 54);
            this.tbImageFileSelected.Name = "tbImageFileSelected";
            this.tbImageFileSelected.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tbImageFileSelected.Size = new System.Drawing.Size(234, 20);
            this.tbImageFileSelected.TabIndex = 42;
            this.tbImageFileSelected.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbImageFileSelected_ButtonClick);
            this.tbImageFileSelected.EditValueChanged += new System.EventHandler(this.tbImageFileSelected_EditValueChanged);
            // 
            // fnImageFileSelected
            // 
            this.fnImageFileSelected.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnImageFileSelected.ImageIndex = 0;
            this.fnImageFileSelected.ImageList = this.ilFunction;
            this.fnImageFileSelected.Location = new System.Drawing.Point(348, 54);
            this.fnImageFileSelected.Name = "fnImageFileSelected";
            this.fnImageFileSelected.Size = new System.Drawing.Size(22, 20);
            this.fnImageFileSelected.TabIndex = 41;
            this.fnImageFileSelected.TabStop = false;
            this.fnImageFileSelected.Click += new System.EventHandler(this.fnImageFileSelected_Click);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(15, 57);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(78, 13);
            this.labelControl14.TabIndex = 40;
            this.labelControl14.Text = "Selected Image:";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(254, 109);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(39, 13);
            this.labelControl13.TabIndex = 39;
            this.labelControl13.Text = "Vertical:";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(107, 109);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(52, 13);
            this.labelControl12.TabIndex = 38;
            this.labelControl12.Text = "Horizontal:";
            // 
            // fnImageVertMargin
            // 
            this.fnImageVertMargin.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnImageVertMargin.ImageIndex = 0;
            this.fnImageVertMargin.ImageList = this.ilFunction;
            this.fnImageVertMargin.Location = new System.Drawing.Point(348, 106);
            this.fnImageVertMargin.Name = "fnImageVertMargin";
            this.fnImageVertMargin.Size = new System.Drawing.Size(22, 20);
            this.fnImageVertMargin.TabIndex = 37;
            this.fnImageVertMargin.TabStop = false;
            this.fnImageVertMargin.Click += new System.EventHandler(this.fnImageVertMargin_Click);
            // 
            // spinImageVertMargin
            // 
            this.spinImageVertMargin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinImageVertMargin.Location = new System.Drawing.Point(299, 106);
            this.spinImageVertMargin.Name = "spinImageVertMargin";
            this.spinImageVertMargin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinImageVertMargin.Properties.IsFloatValue = false;
            this.spinImageVertMargin.Properties.Mask.EditMask = "N00";
            this.spinImageVertMargin.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinImageVertMargin.Size = new System.Drawing.Size(43, 20);
            this.spinImageVertMargin.TabIndex = 36;
            this.spinImageVertMargin.EditValueChanged += new System.EventHandler(this.spinImageVertMargin_EditValueChanged);
            // 
            // tbImageFile
            // 
            this.tbImageFile.Location = new System.Drawing.Point(108, 28);
            this.tbImageFile.Name = "tbImageFile";
            this.tbImageFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tbImageFile.Size = new System.Drawing.Size(234, 20);
            this.tbImageFile.TabIndex = 35;
            this.tbImageFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbImageFile_ButtonClick);
            this.tbImageFile.EditValueChanged += new System.EventHandler(this.tbImageFile_EditValueChanged);
            // 
            // fnImageHorzMargin
            // 
            this.fnImageHorzMargin.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnImageHorzMargin.ImageIndex = 0;
            this.fnImageHorzMargin.ImageList = this.ilFunction;
            this.fnImageHorzMargin.Location = new System.Drawing.Point(214, 106);
            this.fnImageHorzMargin.Name = "fnImageHorzMargin";
            this.fnImageHorzMargin.Size = new System.Drawing.Size(22, 20);
            this.fnImageHorzMargin.TabIndex = 34;
            this.fnImageHorzMargin.TabStop = false;
            this.fnImageHorzMargin.Click += new System.EventHandler(this.fnImageHorzMargin_Click);
            // 
            // fnImageAlignment
            // 
            this.fnImageAlignment.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnImageAlignment.ImageIndex = 0;
            this.fnImageAlignment.ImageList = this.ilFunction;
            this.fnImageAlignment.Location = new System.Drawing.Point(348, 80);
            this.fnImageAlignment.Name = "fnImageAlignment";
            this.fnImageAlignment.Size = new System.Drawing.Size(22, 20);
            this.fnImageAlignment.TabIndex = 33;
            this.fnImageAlignment.TabStop = false;
            this.fnImageAlignment.Click += new System.EventHandler(this.fnImageAlignment_Click);
            // 
            // spinImageHorzMargin
            // 
            this.spinImageHorzMargin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinImageHorzMargin.Location = new System.Drawing.Point(165, 106);
            this.spinImageHorzMargin.Name = "spinImageHorzMargin";
            this.spinImageHorzMargin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinImageHorzMargin.Properties.IsFloatValue = false;
            this.spinImageHorzMargin.Properties.Mask.EditMask = "N00";
            this.spinImageHorzMargin.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinImageHorzMargin.Size = new System.Drawing.Size(43, 20);
            this.spinImageHorzMargin.TabIndex = 32;
            this.spinImageHorzMargin.EditValueChanged += new System.EventHandler(this.spinImageHorzMargin_EditValueChanged);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(15, 109);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(36, 13);
            this.labelControl8.TabIndex = 31;
            this.labelControl8.Text = "Margin:";
            // 
            // cbImageAlignment
            // 
            this.cbImageAlignment.Location = new System.Drawing.Point(108, 80);
            this.cbImageAlignment.Name = "cbImageAlignment";
            this.cbImageAlignment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbImageAlignment.Properties.SmallImages = this.ilAlignment;
            this.cbImageAlignment.Size = new System.Drawing.Size(121, 20);
            this.cbImageAlignment.TabIndex = 30;
            this.cbImageAlignment.SelectedIndexChanged += new System.EventHandler(this.cbImageAlignment_SelectedIndexChanged);
            // 
            // ilAlignment
            // 
            this.ilAlignment.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAlignment.ImageStream")));
            this.ilAlignment.TransparentColor = System.Drawing.Color.Transparent;
            this.ilAlignment.Images.SetKeyName(0, "ButtonAlignment_TopLeft.png");
            this.ilAlignment.Images.SetKeyName(1, "ButtonAlignment_TopCenter.png");
            this.ilAlignment.Images.SetKeyName(2, "ButtonAlignment_TopRight.png");
            this.ilAlignment.Images.SetKeyName(3, "ButtonAlignment_MiddleLeft.png");
            this.ilAlignment.Images.SetKeyName(4, "ButtonAlignment_Center.png");
            this.ilAlignment.Images.SetKeyName(5, "ButtonAlignment_MiddleRight.png");
            this.ilAlignment.Images.SetKeyName(6, "ButtonAlignment_BottomLeft.png");
            this.ilAlignment.Images.SetKeyName(7, "ButtonAlignment_BottomCenter.png");
            this.ilAlignment.Images.SetKeyName(8, "ButtonAlignment_BottomRight.png");
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(15, 83);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(51, 13);
            this.labelControl9.TabIndex = 29;
            this.labelControl9.Text = "Alignment:";
            // 
            // fnImageFile
            // 
            this.fnImageFile.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnImageFile.ImageIndex = 0;
            this.fnImageFile.ImageList = this.ilFunction;
            this.fnImageFile.Location = new System.Drawing.Point(348, 28);
            this.fnImageFile.Name = "fnImageFile";
            this.fnImageFile.Size = new System.Drawing.Size(22, 20);
            this.fnImageFile.TabIndex = 27;
            this.fnImageFile.TabStop = false;
            this.fnImageFile.Click += new System.EventHandler(this.fnImageFile_Click);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(15, 31);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(90, 13);
            this.labelControl10.TabIndex = 26;
            this.labelControl10.Text = "Unselected Image:";
            // 
            // grpButtonText
            // 
            this.grpButtonText.Controls.Add(this.labelControl11);
            this.grpButtonText.Controls.Add(this.labelControl3);
            this.grpButtonText.Controls.Add(this.fnTextVertMargin);
            this.grpButtonText.Controls.Add(this.spinTextVertMargin);
            this.grpButtonText.Controls.Add(this.fnTextHorzMargin);
            this.grpButtonText.Controls.Add(this.fnTextAlignment);
            this.grpButtonText.Controls.Add(this.spinTextHorzMargin);
            this.grpButtonText.Controls.Add(this.labelControl7);
            this.grpButtonText.Controls.Add(this.cbTextAlignment);
            this.grpButtonText.Controls.Add(this.labelControl6);
            this.grpButtonText.Location = new System.Drawing.Point(3, 3);
            this.grpButtonText.Name = "grpButtonText";
            this.grpButtonText.Size = new System.Drawing.Size(383, 86);
            this.grpButtonText.TabIndex = 32;
            this.grpButtonText.Text = "Button Text";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(254, 59);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(39, 13);
            this.labelControl11.TabIndex = 29;
            this.labelControl11.Text = "Vertical:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(106, 59);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(52, 13);
            this.labelControl3.TabIndex = 28;
            this.labelControl3.Text = "Horizontal:";
            // 
            // fnTextVertMargin
            // 
            this.fnTextVertMargin.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnTextVertMargin.ImageIndex = 0;
            this.fnTextVertMargin.ImageList = this.ilFunction;
            this.fnTextVertMargin.Location = new System.Drawing.Point(349, 55);
            this.fnTextVertMargin.Name = "fnTextVertMargin";
            this.fnTextVertMargin.Size = new System.Drawing.Size(22, 20);
            this.fnTextVertMargin.TabIndex = 27;
            this.fnTextVertMargin.TabStop = false;
            this.fnTextVertMargin.Click += new System.EventHandler(this.fnTextVertMargin_Click);
            // 
            // spinTextVertMargin
            // 
            this.spinTextVertMargin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinTextVertMargin.Location = new System.Drawing.Point(299, 56);
            this.spinTextVertMargin.Name = "spinTextVertMargin";
            this.spinTextVertMargin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinTextVertMargin.Properties.IsFloatValue = false;
            this.spinTextVertMargin.Properties.Mask.EditMask = "N00";
            this.spinTextVertMargin.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinTextVertMargin.Size = new System.Drawing.Size(43, 20);
            this.spinTextVertMargin.TabIndex = 26;
            this.spinTextVertMargin.EditValueChanged += new System.EventHandler(this.spinTextVertMargin_EditValueChanged);
            // 
            // fnTextHorzMargin
            // 
            this.fnTextHorzMargin.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnTextHorzMargin.ImageIndex = 0;
            this.fnTextHorzMargin.ImageList = this.ilFunction;
            this.fnTextHorzMargin.Location = new System.Drawing.Point(213, 56);
            this.fnTextHorzMargin.Name = "fnTextHorzMargin";
            this.fnTextHorzMargin.Size = new System.Drawing.Size(22, 20);
            this.fnTextHorzMargin.TabIndex = 25;
            this.fnTextHorzMargin.TabStop = false;
            this.fnTextHorzMargin.Click += new System.EventHandler(this.fnTextHorzMargin_Click);
            // 
            // fnTextAlignment
            // 
            this.fnTextAlignment.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnTextAlignment.ImageIndex = 0;
            this.fnTextAlignment.ImageList = this.ilFunction;
            this.fnTextAlignment.Location = new System.Drawing.Point(349, 29);
            this.fnTextAlignment.Name = "fnTextAlignment";
            this.fnTextAlignment.Size = new System.Drawing.Size(22, 20);
            this.fnTextAlignment.TabIndex = 24;
            this.fnTextAlignment.TabStop = false;
            this.fnTextAlignment.Click += new System.EventHandler(this.fnTextAlignment_Click);
            // 
            // spinTextHorzMargin
            // 
            this.spinTextHorzMargin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinTextHorzMargin.Location = new System.Drawing.Point(164, 56);
            this.spinTextHorzMargin.Name = "spinTextHorzMargin";
            this.spinTextHorzMargin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinTextHorzMargin.Properties.IsFloatValue = false;
            this.spinTextHorzMargin.Properties.Mask.EditMask = "N00";
            this.spinTextHorzMargin.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinTextHorzMargin.Size = new System.Drawing.Size(43, 20);
            this.spinTextHorzMargin.TabIndex = 23;
            this.spinTextHorzMargin.EditValueChanged += new System.EventHandler(this.spinTextHorzMargin_EditValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(15, 59);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(36, 13);
            this.labelControl7.TabIndex = 22;
            this.labelControl7.Text = "Margin:";
            // 
            // cbTextAlignment
            // 
            this.cbTextAlignment.Location = new System.Drawing.Point(107, 30);
            this.cbTextAlignment.Name = "cbTextAlignment";
            this.cbTextAlignment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTextAlignment.Properties.SmallImages = this.ilAlignment;
            this.cbTextAlignment.Size = new System.Drawing.Size(121, 20);
            this.cbTextAlignment.TabIndex = 21;
            this.cbTextAlignment.SelectedIndexChanged += new System.EventHandler(this.cbTextAlignment_SelectedIndexChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(15, 33);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(51, 13);
            this.labelControl6.TabIndex = 20;
            this.labelControl6.Text = "Alignment:";
            // 
            // ucInputCheckboxPushbutton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpButtonImage);
            this.Controls.Add(this.grpButtonText);
            this.Name = "ucInputCheckboxPushbutton";
            this.Size = new System.Drawing.Size(393, 275);
            this.Load += new System.EventHandler(this.ucInputCheckboxPushbutton_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpButtonImage)).EndInit();
            this.grpButtonImage.ResumeLayout(false);
            this.grpButtonImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinImageHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinImageWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbImageFileSelected.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinImageVertMargin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbImageFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinImageHorzMargin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbImageAlignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpButtonText)).EndInit();
            this.grpButtonText.ResumeLayout(false);
            this.grpButtonText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinTextVertMargin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTextHorzMargin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTextAlignment.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion["Designer code clean up"]
    }
}
