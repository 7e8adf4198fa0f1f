/*
 * Provides a tabbed editor for one prompt's design-time settings and for the look of the layout
 * currently selected in the parent form. The constructor builds the controls. The Load handler
 * fills the fixed combo lists and binds each function button to its property, then UpdateStatus
 * and SelectedLayoutChanged copy prompt and layout values into the controls. During those
 * refreshes the shared _bFormLoading flag is set, so the change handlers ignore the programmatic
 * updates. Otherwise those handlers write values back into DesignValue, record undo and set the
 * main form's change flag. Function buttons open the script editor for their property, and the
 * Scripts tab adds, renames, deletes, saves and loads the prompt's named scripts.
 */
namespace ValsaRio.ucPromptLayout
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraDialogs;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using NorsaTec;
    using EvneNex;
    using EvneNex.Elements;
    using EvneNex.Prompts;
    using EvneNex.PromptScripts;
    using ValsaRio.ucRichTextEdit;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Property page for a prompt, derived from ucPromptPropertiesBase, which supplies the _Prompt,
    /// _Layout, _ParentForm and _bFormLoading members used here. Prompt-level values go through
    /// RecordUndoProperty before they change. Layout-level values (colors, background image) are
    /// written directly and followed by a call to the parent form's UpdateStatus.
    /// </summary>
    public class ucPromptSettings : ucPromptPropertiesBase
    {
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAction;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private PropertyScriptToolTipButton btnAfterValidation;
        private PropertyScriptToolTipButton btnAfterPrompting;
        private PropertyScriptToolTipButton btnAfterDisplay;
        private PropertyScriptToolTipButton btnBeforePrompting;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNotes;
        private ucRichTextEdit ucRTE;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private PropertyScriptToolTipButton fnBackgroundImageOptions;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit cbBackgroundImageOptions;
        private PropertyScriptToolTipButton fnUseBackgroundImage;
        private DevExpress.XtraEditors.CheckEdit chkUseBackgroundImage;
        private DevExpress.XtraEditors.ButtonEdit tbBackgroundImage;
        private PropertyScriptToolTipButton fnBackgroundImage;
        private PropertyScriptToolTipButton btnLayoutChange;
        /// <summary>
        /// Shared by the PropertyScriptToolTipButton controls; its BeforeShow handler swaps in each
        /// button's own SuperToolTip.
        /// </summary>
        private DevExpress.Utils.ToolTipController tooltipCtrl;
        private PropertyScriptToolTipButton fnForceRotation;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbForceRotation;
        private PropertyScriptToolTipButton btnEscapePrompt;
        private DevExpress.XtraEditors.GroupControl grpEscapeSettings;
        private DevExpress.XtraEditors.CheckEdit chkPreventClose;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private PropertyScriptToolTipButton btnAfterLayoutChange;
        private DevExpress.XtraEditors.GroupControl grpStatusBarColor;
        private PropertyScriptToolTipButton fnStatusBarColor;
        private ZColorPickEdit ceStatusBarColor;
        /// <summary>
        /// Owns the ImageList and ToolTipController that are created with it, and is released in
        /// Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Outer scroll host; the constructor fixes its AutoScrollMinSize to the designed size.
        /// </summary>
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollablePromptSettings;
        /// <summary>
        /// Holds two images, at index 0 and 1, and the function buttons switch between them using
        /// the index from GetFunctionButtonImageIndex.
        /// </summary>
        private ImageList ilFunction;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBasic;
        private GroupControl grpOutputOrder;
        private ListBoxControl lbTabOrder;
        private SimpleButton btnOutputDown;
        private SimpleButton btnOutputUp;
        private GroupControl grpPromptSettings;
        private PropertyScriptToolTipButton fnDoNotStore;
        private LabelControl labelControl5;
        private CheckEdit chkDoNotStore;
        private PropertyScriptToolTipButton fnSkip;
        private LabelControl labelControl4;
        private CheckEdit chkSkipPrompt;
        private PropertyScriptToolTipButton fnEscapePrompt;
        private ComboBoxEdit cbEscapePrompt;
        private LabelControl labelControl3;
        private PropertyScriptToolTipButton fnNextPrompt;
        private ComboBoxEdit cbNextPrompt;
        private LabelControl labelControl2;
        private GroupControl groupControl1;
        private SimpleButton btnChangePromptName;
        private LabelControl labelControl1;
        private TextEdit tbPromptName;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageLayout;
        private GroupControl groupControl5;
        private PropertyScriptToolTipButton fnBackgroundColor;
        private ZColorPickEdit ceBackgroundColor;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageScripts;
        private SimpleButton btnPromptScriptSaveToFile;
        private SimpleButton btnPromptScriptLoadFromFile;
        private SplitContainerControl splitContainerControl1;
        private System.Windows.Forms.ListView lvPromptScripts;
        private System.Windows.Forms.ColumnHeader colScript;
        private SimpleButton btnPromptScriptAdd;
        private SimpleButton btnPromptScriptEdit;
        private SimpleButton btnPromptScriptDelete;
        private SimpleButton btnPromptScriptRename;

        
        /// <summary>
        /// Element, Prompt and ParentForm go to the base class; SelectedLayoutChanged and
        /// btnChangePromptName_Click check the parent form for null before using it.
        /// </summary>
        public ucPromptSettings(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm)
          : base(Element, Prompt, ParentForm)
        {
          this.InitializeComponent();
          // Routes each notes edit into PromptNotes through ucRTE_OnTextChanged;
          // InitializeComponent subscribes the same handler as well.
          this.ucRTE.OnRichTextChanged += new ucRichTextEdit.RichTextChanged(this.ucRTE_OnTextChanged);
          // Pinning the minimum scroll size to the designed 475 by 338 makes the host show scroll
          // bars once the control is shrunk below that, instead of squeezing the tab pages.
          this.xtraScrollablePromptSettings.AutoScrollMinSize = this.xtraScrollablePromptSettings.Size;
        }

        /// <summary>
        /// Filling lists and binding buttons happens with _bFormLoading set, so no handler treats
        /// it as a user edit. Any exception in that phase is logged and loading goes on with the
        /// steps after the try block.
        /// </summary>
        private void ucPromptSettings_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this._bFormLoading = true;
            try
            {
                // Each item pairs a localized caption with the enum value turned into a string;
                // cbBackgroundImageOptions_SelectedIndexChanged turns that string back into the
                // enum, so both sides must use the same conversion.
                this.cbBackgroundImageOptions.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Properties.Resources.PromptSettings_BackgroundImageOptions_Stretched, GlobalHelpers.SafeEnumToString(ITGlobalEnums.BackgroundImageOption.Stretched)));
                this.cbBackgroundImageOptions.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Properties.Resources.PromptSettings_BackgroundImageOptions_Centered, GlobalHelpers.SafeEnumToString(ITGlobalEnums.BackgroundImageOption.Centered)));
                this.cbBackgroundImageOptions.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Properties.Resources.PromptSettings_BackgroundImageOptions_Tiled, GlobalHelpers.SafeEnumToString(ITGlobalEnums.BackgroundImageOption.Tiled)));
                // Items carry ForceScreenOrientations values, which
                // cbForceRotation_SelectedIndexChanged casts straight back from EditValue.
                this.cbForceRotation.Properties.Items.AddEnum(typeof(ITGlobalEnums.ForceScreenOrientations));
                // SetProperty ties each function button to the prompt property it stands for;
                // GetToolTip on these buttons supplies the tooltip used in tooltipCtrl_BeforeShow.
                this.fnNextPrompt.SetProperty(this._Prompt.NextPrompt);
                this.fnDoNotStore.SetProperty(this._Prompt.DoNotStore);
                this.fnForceRotation.SetProperty(this._Prompt.ForceScreenOrientation);
                this.fnEscapePrompt.SetProperty(this._Prompt.ExitPrompt);
                this.fnSkip.SetProperty(this._Prompt.PromptHidden);
                this.btnAfterDisplay.SetProperty(this._Prompt.AfterDisplayScript);
                this.btnAfterPrompting.SetProperty(this._Prompt.AfterPromptingScript);
                this.btnAfterValidation.SetProperty(this._Prompt.AfterValidationScript);
                this.btnBeforePrompting.SetProperty(this._Prompt.BeforePromptingScript);
                this.btnLayoutChange.SetProperty(this._Prompt.LayoutChangeScript);
                this.btnAfterLayoutChange.SetProperty(this._Prompt.AfterLayoutChangeScript);
                this.btnEscapePrompt.SetProperty(this._Prompt.PromptEscapeScript);
                // Loads the layout group and binds the layout buttons; it clears _bFormLoading on
                // exit, so the flag is false for the rest of this try block.
                this.SelectedLayoutChanged();
                // Edit, Delete and Rename need a selected script, and Save needs at least one
                // script; FillPromptScriptList re-enables Save when the list is not empty.
                this.btnPromptScriptEdit.Enabled = false;
                this.btnPromptScriptDelete.Enabled = false;
                this.btnPromptScriptRename.Enabled = false;
                this.btnPromptScriptSaveToFile.Enabled = false;
                this.FillPromptScriptList();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            // Removing the Web palette's Transparent entry keeps a transparent color out of both
            // pickers.
            this.ceBackgroundColor.RemoveColorByName("Web", "Transparent");
            this.ceStatusBarColor.RemoveColorByName("Web", "Transparent");
            // Runs after the try block, so the controls are still filled when setup above threw.
            this.UpdateStatus();
            // Called with null arguments only to set the Up and Down buttons for the current tab
            // order selection.
            this.lbTabOrder_SelectedIndexChanged(null, null);
            this._bFormLoading = false;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Copies the prompt's design values into the controls and refreshes every function-button
        /// image. It holds _bFormLoading so the assignments skip the write-back, undo and
        /// change-flag logic in the handlers. Exceptions are logged and the flag is still cleared
        /// afterwards.
        /// </summary>
        public override void UpdateStatus()
        {
            string strNextPrompt = "";
            string strExitPrompt = "";
            // Custom colors are reloaded on each refresh, so a palette saved by either color
            // handler shows up in both pickers.
            this.ceBackgroundColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            this.ceStatusBarColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            this._bFormLoading = true;
            try
            {
                this.tbPromptName.Text = this._Prompt.PromptName.DesignValue;
                strNextPrompt = this._Prompt.NextPrompt.DesignValue;
                strExitPrompt = this._Prompt.ExitPrompt.DesignValue;
                // Each image index is derived from the property itself and picks one of the two
                // images in ilFunction.
                this.fnNextPrompt.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(this._Prompt.NextPrompt);
                this.fnEscapePrompt.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(this._Prompt.ExitPrompt);
                this.fnSkip.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(this._Prompt.PromptHidden);
                this.fnDoNotStore.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(this._Prompt.DoNotStore);
                this.fnForceRotation.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(this._Prompt.ForceScreenOrientation);
                this.btnBeforePrompting.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(this._Prompt.BeforePromptingScript);
                this.btnAfterDisplay.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(this._Prompt.AfterDisplayScript);
                this.btnAfterPrompting.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(this._Prompt.AfterPromptingScript);
                this.btnAfterValidation.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(this._Prompt.AfterValidationScript);
                this.btnLayoutChange.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(this._Prompt.LayoutChangeScript);
                this.btnAfterLayoutChange.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(this._Prompt.AfterLayoutChangeScript);
                this.btnEscapePrompt.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(this._Prompt.PromptEscapeScript);
                // Sub-prompts keep whatever items the combos already hold; for other prompts both
                // lists are rebuilt from every prompt name in the program, this prompt included.
                if (!this._Prompt.SubPrompt.DesignValue)
                {
                    this.cbNextPrompt.Properties.Items.Clear();
                    this.cbEscapePrompt.Properties.Items.Clear();
                    foreach (ITPrompt listPrompt in GlobalCore.Program.listPrompts)
                    {
                        this.cbNextPrompt.Properties.Items.Add(listPrompt.PromptName.DesignValue);
                        this.cbEscapePrompt.Properties.Items.Add(listPrompt.PromptName.DesignValue);
                    }
                }
                this.ucRTE.RichText = this._Prompt.PromptNotes.DesignValue;
                // An empty stored name clears the selection with index -1 instead of looking for a
                // matching item.
                if (strNextPrompt.Length > 0)
                    this.cbNextPrompt.SelectedItem = strNextPrompt;
                else
                    this.cbNextPrompt.SelectedIndex = -1;
                if (strExitPrompt.Length > 0)
                    this.cbEscapePrompt.SelectedItem = strExitPrompt;
                else
                    this.cbEscapePrompt.SelectedIndex = -1;
                bool bLastPrompt = false;
                if (GlobalCore.Program.listPrompts.Count > 0)
                    bLastPrompt = GlobalCore.Program.listPrompts[GlobalCore.Program.listPrompts.Count - 1]
                        .Equals(_Prompt);
                this.cbNextPrompt.Enabled = bLastPrompt;
                this.cbForceRotation.EditValue = _Prompt.ForceScreenOrientation.DesignValue;
                this.chkSkipPrompt.Checked = this._Prompt.PromptHidden.DesignValue;
                this.chkDoNotStore.Checked = this._Prompt.DoNotStore.DesignValue;
                this.chkPreventClose.Checked = this._Prompt.PreventCloseOnEscape.DesignValue;
                // Refreshes the layout controls and leaves _bFormLoading false for the statements
                // after it; the flag is set false again at the end of this method.
                this.SelectedLayoutChanged();
                // bReadOnly is not changed from false in this method, so each control below ends
                // enabled.
                bool bReadOnly = false;
                this.btnChangePromptName.Enabled = !bReadOnly;
                this.cbNextPrompt.Enabled = !bReadOnly;
                this.cbEscapePrompt.Enabled = !bReadOnly;
                this.chkDoNotStore.Enabled = !bReadOnly;
                this.chkSkipPrompt.Enabled = !bReadOnly;
                this.ceBackgroundColor.Enabled = !bReadOnly;
                this.ceStatusBarColor.Enabled = !bReadOnly;
                this.chkUseBackgroundImage.Enabled = !bReadOnly;
                this.tbBackgroundImage.Enabled = !bReadOnly;
                this.cbBackgroundImageOptions.Enabled = !bReadOnly;
                this.btnOutputUp.Enabled = !bReadOnly;
                this.btnOutputDown.Enabled = !bReadOnly;
                // For a sub-prompt the Prompt Settings and Status Bar Color groups are hidden, and
                // the escape group moves up to the Prompt Settings group's top position.
                if (this._Prompt.SubPrompt.DesignValue)
                {
                    this.grpPromptSettings.Visible = false;
                    this.grpEscapeSettings.Top = this.grpPromptSettings.Top;
                    this.grpStatusBarColor.Visible = false;
                }
                // Delete and Rename follow the current list view selection; Edit keeps the state
                // set by the load handler or lvPromptScripts_SelectedIndexChanged.
                this.btnPromptScriptAdd.Enabled = true;
                this.btnPromptScriptDelete.Enabled = this.lvPromptScripts.SelectedItems.Count > 0;
                this.btnPromptScriptRename.Enabled = this.lvPromptScripts.SelectedItems.Count > 0;
                this.btnPromptScriptLoadFromFile.Enabled = true;
                // Runs last in the try block, so an exception from FillTabOrder is only logged and
                // the controls filled above stay as set.
                this.FillTabOrder();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            this._bFormLoading = false;
        }

        /// <summary>
        /// Reloads the Layout tab from whichever layout the parent form has selected and binds the
        /// layout function buttons to that layout's properties. With no parent form the method
        /// changes nothing. When the parent returns no layout, _Layout becomes null and the
        /// controls keep their old values. The layout handlers then skip writing because they check
        /// _Layout for null.
        /// </summary>
        public override void SelectedLayoutChanged()
        {
            this._bFormLoading = true;
            try
            {
                if (this._ParentForm != null)
                {
                    this._Layout = this._ParentForm.GetCurrentlySelectedLayout();
                    if (this._Layout != null)
                    {
                        // AutomaticColor offers the layout's default value as the picker's
                        // automatic choice, while Color shows the current design value.
                        this.ceBackgroundColor.Properties.AutomaticColor = this._Layout.BackgroundColor.DefaultValue;
                        this.ceStatusBarColor.Properties.AutomaticColor = this._Layout.StatusBarColor.DefaultValue;
                        this.ceBackgroundColor.Color = this._Layout.BackgroundColor.DesignValue;
                        this.fnBackgroundColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(this._Layout.BackgroundColor);
                        this.ceStatusBarColor.Color = this._Layout.StatusBarColor.DesignValue;
                        this.fnStatusBarColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(this._Layout.StatusBarColor);
                        this.chkUseBackgroundImage.Checked = this._Layout.UseBackgroundImage.DesignValue;
                        this.fnUseBackgroundImage.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(this._Layout.UseBackgroundImage);
                        // Only the file name is shown; the full path stays in
                        // BackgroundImage.DesignValue.
                        this.tbBackgroundImage.Text = System.IO.Path.GetFileName(this._Layout.BackgroundImage.DesignValue);
                        // The path and option editors are usable only while the background image
                        // is switched on.
                        this.tbBackgroundImage.Enabled = this.chkUseBackgroundImage.Checked;
                        this.fnBackgroundImage.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(this._Layout.BackgroundImage);
                        this.cbBackgroundImageOptions.Enabled = this.chkUseBackgroundImage.Checked;
                        this.fnBackgroundImageOptions.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(this._Layout.BackgroundImageOption);
                        // Selects the combo item whose data matches the enum's string, using the
                        // same conversion as the items added in the load handler.
                        GlobalHelpers.SafeSelectComboItemData(this.cbBackgroundImageOptions, GlobalHelpers.SafeEnumToString(_Layout.BackgroundImageOption.DesignValue));
                        this.cbBackgroundImageOptions.Enabled = this.chkUseBackgroundImage.Checked;
                        this.fnBackgroundColor.SetProperty(this._Layout.BackgroundColor);
                        this.fnStatusBarColor.SetProperty(this._Layout.StatusBarColor);
                        this.fnBackgroundImage.SetProperty(this._Layout.BackgroundImage);
                        this.fnBackgroundImageOptions.SetProperty(this._Layout.BackgroundImageOption);
                        this.fnUseBackgroundImage.SetProperty(this._Layout.UseBackgroundImage);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            this._bFormLoading = false;
        }

        /// <summary>
        /// The parent form performs the rename; the name box itself is read-only.
        /// </summary>
        private void btnChangePromptName_Click(object sender, EventArgs e)
        {
            if (this._ParentForm == null)
                return;
            this._ParentForm.SignalPromptNameChange();
        }

        /// <summary>
        /// Lists, in listElements order, the ElementName of each ITInput element whose TabStop is
        /// set. List positions therefore differ from element positions when other elements lie
        /// between them. Expects _Prompt to be an ITMultiPrompt: for any other prompt the as-cast
        /// gives null and reading listElements throws.
        /// </summary>
        private void FillTabOrder()
        {
            this.lbTabOrder.Items.Clear();
            foreach (ITElement element in (this._Prompt as ITMultiPrompt).listElements)
            {
                ITInput itInput = element as ITInput;
                if (itInput != null && itInput.TabStop.DesignValue)
                    this.lbTabOrder.Items.Add(itInput.ElementName.DesignValue);
            }
        }

        /// <summary>
        /// Writes the picked prompt name into NextPrompt after recording the old and new values for
        /// undo. It then marks the program changed and tells the main form the selected prompt
        /// changed. Skipped during programmatic refreshes.
        /// </summary>
        private void cbNextPrompt_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            // SelectedItem is null when nothing is selected; undo still records that null, but
            // NextPrompt keeps its old value.
            string designValue = this.cbNextPrompt.SelectedItem as string;
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.RecordUndoProperty(_Prompt.NextPrompt, _Prompt.NextPrompt.DesignValue, designValue);
            if (designValue != null)
                this._Prompt.NextPrompt.DesignValue = designValue;
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.SetChangeFlag();
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.SelectedPromptChanged();
        }

        /// <summary>
        /// Opens the main form's script editor on the NextPrompt property.
        /// </summary>
        private void fnNextPrompt_Click(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(_Prompt.NextPrompt, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Same flow as cbNextPrompt_SelectedIndexChanged, applied to ExitPrompt.
        /// </summary>
        private void cbEscapePrompt_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            string designValue = this.cbEscapePrompt.SelectedItem as string;
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.RecordUndoProperty(_Prompt.ExitPrompt, _Prompt.ExitPrompt.DesignValue, designValue);
            if (designValue != null)
                this._Prompt.ExitPrompt.DesignValue = designValue;
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.SetChangeFlag();
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.SelectedPromptChanged();
        }

        private void fnEscapePrompt_Click(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(_Prompt.ExitPrompt, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Stores the checkbox into PromptHidden with an undo record; unlike the prompt combos it
        /// does not call SelectedPromptChanged.
        /// </summary>
        private void chkSkipPrompt_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.RecordUndoProperty(_Prompt.PromptHidden, _Prompt.PromptHidden.DesignValue, chkSkipPrompt.Checked);
            this._Prompt.PromptHidden.DesignValue = this.chkSkipPrompt.Checked;
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.SetChangeFlag();
        }

        private void fnSkip_Click(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(_Prompt.PromptHidden, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Same undo-then-assign flow, applied to DoNotStore.
        /// </summary>
        private void chkDoNotStore_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.RecordUndoProperty(_Prompt.DoNotStore, _Prompt.DoNotStore.DesignValue, chkDoNotStore.Checked);
            this._Prompt.DoNotStore.DesignValue = this.chkDoNotStore.Checked;
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.SetChangeFlag();
        }

        private void fnDoNotStore_Click(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(_Prompt.DoNotStore, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Each Action tab button opens the script editor on one event script of the prompt and
        /// changes no value here.
        /// </summary>
        private void btnBeforePrompting_Click(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(_Prompt.BeforePromptingScript, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void btnAfterDisplay_Click(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(_Prompt.AfterDisplayScript, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void btnAfterPrompting_Click(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(_Prompt.AfterPromptingScript, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void btnAfterValidation_Click(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(_Prompt.AfterValidationScript, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void btnLayoutChange_Click(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(_Prompt.LayoutChangeScript, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void btnAfterLayoutChange_Click(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(_Prompt.AfterLayoutChangeScript, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Writes the picked color into the current layout and saves the custom palette so
        /// UpdateStatus can reload it into both pickers. It then sets the change flag and has the
        /// parent form refresh. This layout edit is not passed to RecordUndoProperty.
        /// </summary>
        private void ceBackgroundColor_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            if (this._Layout != null)
                this._Layout.BackgroundColor.DesignValue = this.ceBackgroundColor.Color;
            GlobalHelpers.SaveCustomColors(this.ceBackgroundColor.Properties.CustomColors);
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.SetChangeFlag();
            this._ParentForm.UpdateStatus();
        }

        /// <summary>
        /// Layout function buttons do nothing while no layout is selected.
        /// </summary>
        private void fnBackgroundColor_Click(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm == null || this._Layout == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(_Layout.BackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Enables or disables the path and option editors to match the checkbox, then stores the
        /// flag in the layout.
        /// </summary>
        private void chkUseBackgroundImage_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            this.tbBackgroundImage.Enabled = this.chkUseBackgroundImage.Checked;
            this.cbBackgroundImageOptions.Enabled = this.chkUseBackgroundImage.Checked;
            if (this._Layout != null)
                this._Layout.UseBackgroundImage.DesignValue = this.chkUseBackgroundImage.Checked;
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.SetChangeFlag();
            this._ParentForm.UpdateStatus();
        }

        private void fnUseBackgroundImage_Click(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm == null || this._Layout == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(_Layout.UseBackgroundImage, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void fnBackgroundImage_Click(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm == null || this._Layout == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(_Layout.BackgroundImage, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Maps the selected item back to BackgroundImageOption and stores it in the layout, then
        /// refreshes the parent before setting the change flag. Errors are logged instead of
        /// raised.
        /// </summary>
        private void cbBackgroundImageOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            try
            {
                // The data string was built by SafeEnumToString in the load handler and is read
                // here through SafeInt, so it has to convert to the enum's integer for the cast to
                // pick the intended option.
                int iOption = GlobalHelpers.SafeInt(GlobalHelpers.SafeComboItemData(this.cbBackgroundImageOptions));
                if (this._Layout != null)
                    this._Layout.BackgroundImageOption.DesignValue = (ITGlobalEnums.BackgroundImageOption)iOption;
                this._ParentForm.UpdateStatus();
                if (GlobalCore.MainForm == null)
                    return;
                GlobalCore.MainForm.SetChangeFlag();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        private void fnBackgroundImageOptions_Click(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm == null || this._Layout == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(_Layout.BackgroundImageOption, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Copies the editor's RTF into PromptNotes on each change; it has no _bFormLoading check
        /// and records no undo.
        /// </summary>
        private void ucRTE_OnTextChanged(object sender, EventArgs e)
        {
            this._Prompt.PromptNotes.DesignValue = this.ucRTE.RichText;
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.SetChangeFlag();
        }

        /// <summary>
        /// Acts only on PropertyScriptToolTipButton controls. A null SuperToolTip from the button
        /// cancels the tooltip; otherwise the button's tooltip replaces the default. Other controls
        /// keep the controller's normal behaviour.
        /// </summary>
        private void tooltipCtrl_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            if (!(e.SelectedObject is PropertyScriptToolTipButton selectedObject))
                return;
            SuperToolTip toolTip = selectedObject.GetToolTip();
            if (toolTip == null)
            {
                e.Show = false;
            }
            else
            {
                e.SuperTip = toolTip;
            }
        }

        /// <summary>
        /// Browses for an image through the base class's ImageFileBrowse; an empty result means
        /// nothing was chosen, and everything is left unchanged.
        /// </summary>
        private void tbBackgroundImage_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            string path = this.ImageFileBrowse(false);
            if (path.Length <= 0)
                return;
            if (this._Layout != null)
                this._Layout.BackgroundImage.DesignValue = path;
            // The flag stops tbBackgroundImage_EditValueChanged from overwriting the full path
            // just stored with the bare file name shown in the box.
            this._bFormLoading = true;
            this.tbBackgroundImage.Text = System.IO.Path.GetFileName(path);
            this._bFormLoading = false;
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.SetChangeFlag();
            this._ParentForm.UpdateStatus();
        }

        /// <summary>
        /// Text typed into the box replaces the stored image value exactly as entered, whereas the
        /// browse button stores a full path.
        /// </summary>
        private void tbBackgroundImage_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            if (this._Layout != null)
                this._Layout.BackgroundImage.DesignValue = this.tbBackgroundImage.EditValue.ToString();
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.SetChangeFlag();
            this._ParentForm.UpdateStatus();
        }

        /// <summary>
        /// EditValue holds the enum value added by AddEnum, so it is recorded for undo and then
        /// cast straight to ForceScreenOrientations before the main form is told the prompt
        /// changed.
        /// </summary>
        private void cbForceRotation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.RecordUndoProperty(_Prompt.ForceScreenOrientation, _Prompt.ForceScreenOrientation.DesignValue, this.cbForceRotation.EditValue);
            this._Prompt.ForceScreenOrientation.DesignValue = (ITGlobalEnums.ForceScreenOrientations)this.cbForceRotation.EditValue;
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.SetChangeFlag();
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.SelectedPromptChanged();
        }

        private void fnForceRotation_Click(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(_Prompt.ForceScreenOrientation, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void btnEscapePrompt_Click(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(_Prompt.PromptEscapeScript, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Stores PreventCloseOnEscape with an undo record; UpdateStatus sets the checkbox while
        /// the flag is on, so only user clicks reach the write.
        /// </summary>
        private void chkPreventClose_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.RecordUndoProperty(_Prompt.PreventCloseOnEscape, _Prompt.PreventCloseOnEscape.DesignValue, chkPreventClose.Checked);
            this._Prompt.PreventCloseOnEscape.DesignValue = this.chkPreventClose.Checked;
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.SetChangeFlag();
        }

        /// <summary>
        /// Moves the selected tab stop up one place by moving its element in listElements to just
        /// before the tab stop above it. Example: elements [A, L, B, C], where L has no tab stop,
        /// give the list [A, B, C]. Moving C up removes C, finds B at index 2 and inserts C there,
        /// giving [A, L, C, B].
        /// </summary>
        private void btnOutputUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Index 0 cannot move up, and -1 means there is no selection.
                if (this.lbTabOrder.SelectedIndex <= 0)
                    return;
                int selectedIndex = this.lbTabOrder.SelectedIndex;
                if (this._Prompt is ITMultiPrompt multiPrompt)
                {
                    string strMovedName = GlobalHelpers.SafeString(this.lbTabOrder.Items[this.lbTabOrder.SelectedIndex]);
                    string strNeighbourName = GlobalHelpers.SafeString(this.lbTabOrder.Items[this.lbTabOrder.SelectedIndex - 1]);
                    ITElement elMoved = multiPrompt.listElements.GetElementByName(strMovedName);
                    // The neighbour's index is looked up after the removal, so it already fits the
                    // shortened list.
                    multiPrompt.listElements.RemoveElement(elMoved);
                    ITElement elNeighbour = multiPrompt.listElements.GetElementByName(strNeighbourName);
                    int at = multiPrompt.listElements.IndexOf(elNeighbour);
                    multiPrompt.listElements.InsertElementAt(elMoved, at);
                    // After the rebuild the selection is put on the moved item's new position and
                    // the Up and Down buttons are updated to match.
                    this.FillTabOrder();
                    this.lbTabOrder.SelectedIndex = selectedIndex - 1;
                    this.lbTabOrder_SelectedIndexChanged(null, null);
                    if (GlobalCore.MainForm == null)
                        return;
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Moves the selected tab stop down one place by inserting its element just after the tab
        /// stop below it. Example: with elements [A, L, B, C] and list [A, B, C], moving A down
        /// removes A and finds B at index 1 in [L, B, C]. A is inserted at 2, giving [L, B, A, C].
        /// </summary>
        private void btnOutputDown_Click(object sender, EventArgs e)
        {
            try
            {
                // No selection, or the last item, cannot move down.
                if (this.lbTabOrder.SelectedIndex < 0 || this.lbTabOrder.SelectedIndex >= this.lbTabOrder.Items.Count - 1)
                    return;
                int selectedIndex = this.lbTabOrder.SelectedIndex;
                if (this._Prompt is ITMultiPrompt multiPrompt)
                {
                    string strMovedName = GlobalHelpers.SafeString(this.lbTabOrder.Items[this.lbTabOrder.SelectedIndex]);
                    string strNeighbourName = GlobalHelpers.SafeString(this.lbTabOrder.Items[this.lbTabOrder.SelectedIndex + 1]);
                    ITElement elMoved = multiPrompt.listElements.GetElementByName(strMovedName);
                    multiPrompt.listElements.RemoveElement(elMoved);
                    ITElement elNeighbour = multiPrompt.listElements.GetElementByName(strNeighbourName);
                    int at = multiPrompt.listElements.IndexOf(elNeighbour) + 1;
                    multiPrompt.listElements.InsertElementAt(elMoved, at);
                    this.FillTabOrder();
                    this.lbTabOrder.SelectedIndex = selectedIndex + 1;
                    this.lbTabOrder_SelectedIndexChanged(null, null);
                    if (GlobalCore.MainForm == null)
                        return;
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Example with three items: index 0 enables only Down, index 1 enables both, index 2
        /// enables only Up, and -1 disables both.
        /// </summary>
        private void lbTabOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnOutputUp.Enabled = this.lbTabOrder.SelectedIndex > 0;
            this.btnOutputDown.Enabled = this.lbTabOrder.SelectedIndex >= 0 && this.lbTabOrder.SelectedIndex < this.lbTabOrder.Items.Count - 1;
        }

        /// <summary>
        /// Same flow as ceBackgroundColor_EditValueChanged, applied to the layout's status bar
        /// color.
        /// </summary>
        private void ceStatusBarColor_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            if (this._Layout != null)
                this._Layout.StatusBarColor.DesignValue = this.ceStatusBarColor.Color;
            GlobalHelpers.SaveCustomColors(this.ceStatusBarColor.Properties.CustomColors);
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.SetChangeFlag();
            this._ParentForm.UpdateStatus();
        }

        private void fnStatusBarColor_Click(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm == null || this._Layout == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(_Layout.StatusBarColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Rebuilds the script list from each script property's DesignValue, sorted ascending. That
        /// same text is what the other script handlers pass to FindScriptByName. Save is enabled
        /// only when at least one script exists; the Edit, Delete and Rename states are left alone.
        /// </summary>
        public void FillPromptScriptList()
        {
            // BeginUpdate and EndUpdate hold off repainting while items are cleared, added and
            // sorted.
            this.lvPromptScripts.BeginUpdate();
            this.lvPromptScripts.Items.Clear();
            foreach (ITPromptScript listPromptScript in this._Prompt.listPromptScripts)
            {
                System.Windows.Forms.ListViewItem listViewItem = new System.Windows.Forms.ListViewItem(listPromptScript.Property.DesignValue);
                this.lvPromptScripts.Items.Add(listViewItem);
            }
            this.lvPromptScripts.Sorting = SortOrder.Ascending;
            this.lvPromptScripts.Sort();
            this.lvPromptScripts.EndUpdate();
            this.btnPromptScriptSaveToFile.Enabled = this.lvPromptScripts.Items.Count > 0;
        }

        /// <summary>
        /// Asks for a name, adds a script built from it to the prompt and refreshes the list. It
        /// then updates the main form's script parsers and opens the new script in the editor.
        /// Cancelling the dialog adds nothing.
        /// </summary>
        private void btnPromptScriptAdd_Click(object sender, EventArgs e)
        {
            frmPromptScriptsName promptScriptsName = new frmPromptScriptsName(this._Prompt);
            if (promptScriptsName.ShowDialog() != DialogResult.OK)
                return;
            ITPromptScript itPromptScript = new ITPromptScript(promptScriptsName.strPromptScriptName, this._Prompt);
            this._Prompt.listPromptScripts.Add(itPromptScript);
            this.FillPromptScriptList();
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.UpdateScriptParsers();
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(itPromptScript.Property, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// The list item text is the script's DesignValue and serves as the lookup key; a missing
        /// script or main form leaves nothing to do.
        /// </summary>
        private void btnPromptScriptEdit_Click(object sender, EventArgs e)
        {
            if (this.lvPromptScripts.SelectedItems.Count <= 0)
                return;
            System.Windows.Forms.ListViewItem selectedItem = this.lvPromptScripts.SelectedItems[0];
            ITPromptScript scriptByName = this._Prompt.listPromptScripts.FindScriptByName(selectedItem.Text);
            if (scriptByName == null || GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(scriptByName.Property, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Double-click reuses the Edit logic, which returns when nothing is selected.
        /// </summary>
        private void lvPromptScripts_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.btnPromptScriptEdit_Click(null, null);
        }

        private void lvPromptScripts_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnPromptScriptEdit.Enabled = this.lvPromptScripts.SelectedItems.Count > 0;
            this.btnPromptScriptDelete.Enabled = this.lvPromptScripts.SelectedItems.Count > 0;
            this.btnPromptScriptRename.Enabled = this.lvPromptScripts.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Renames the selected script. PropertyName comes from GetPromptScriptName on the entered
        /// text, while DesignValue and RunningValue keep the full text. When
        /// GetPromptScriptParameters returns text, its first and last characters are dropped and
        /// the rest is split on commas. For example "(a,b)" gives a and b, and "(a, b)" gives a and
        /// " b" with the space kept. An empty result leaves the argument list as it was.
        /// </summary>
        private void btnPromptScriptRename_Click(object sender, EventArgs e)
        {
            if (this.lvPromptScripts.SelectedItems.Count <= 0)
                return;
            System.Windows.Forms.ListViewItem selectedItem = this.lvPromptScripts.SelectedItems[0];
            ITPromptScript scriptByName = this._Prompt.listPromptScripts.FindScriptByName(selectedItem.Text);
            if (scriptByName == null)
                return;
            // The dialog opens with the current name already filled in.
            frmPromptScriptsName promptScriptsName = new frmPromptScriptsName(this._Prompt);
            promptScriptsName.strPromptScriptName = selectedItem.Text;
            if (promptScriptsName.ShowDialog() != DialogResult.OK)
                return;
            scriptByName.Property.PropertyName = ITPromptScript.GetPromptScriptName(promptScriptsName.strPromptScriptName);
            // The full entered text is what the list shows and what FindScriptByName receives next
            // time.
            scriptByName.Property.DesignValue = promptScriptsName.strPromptScriptName;
            scriptByName.Property.RunningValue = promptScriptsName.strPromptScriptName;
            string scriptParameters = ITPromptScript.GetPromptScriptParameters(scriptByName.Property.DesignValue);
            if (scriptParameters != "")
                scriptByName.Property.SetArgumentList(scriptParameters.Substring(1, scriptParameters.Length - 2).Split(',').ToList<string>());
            this.FillPromptScriptList();
            if (GlobalCore.MainForm == null)
                return;
            // After a rename the main form refreshes its child views and its script tree.
            GlobalCore.MainForm.UpdateChildStatus();
            GlobalCore.MainForm.RefreshScriptTree();
        }

        /// <summary>
        /// Asks for confirmation before anything else. It then closes any open editor on the
        /// script, removes the script from the prompt, and refreshes the list and the main form's
        /// script tree.
        /// </summary>
        private void btnPromptScriptDelete_Click(object sender, EventArgs e)
        {
            if (this.lvPromptScripts.SelectedItems.Count <= 0 || XtraMessageBox.Show(Properties.Resources.PromptScript_DeleteConfirm, Properties.Resources.PromptScript_DeleteConfirmTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            System.Windows.Forms.ListViewItem selectedItem = this.lvPromptScripts.SelectedItems[0];
            ITPromptScript scriptByName = this._Prompt.listPromptScripts.FindScriptByName(selectedItem.Text);
            if (scriptByName == null)
                return;
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.CloseScriptEditorForm(scriptByName.Property);
            this._Prompt.listPromptScripts.Remove(scriptByName);
            this.FillPromptScriptList();
            GlobalCore.MainForm.RefreshScriptTree();
        }

        /// <summary>
        /// Writes all of the prompt's scripts to a chosen file. Cancelling the dialog does nothing,
        /// and the dialog is disposed explicitly at the end.
        /// </summary>
        private void btnPromptScriptSaveToFile_Click(object sender, EventArgs e)
        {
            XtraSaveFileDialog xtraSaveFileDialog = new XtraSaveFileDialog();
            xtraSaveFileDialog.CheckPathExists = true;
            xtraSaveFileDialog.DefaultExt = Properties.Resources.PromptScript_DefaultExtension;
            xtraSaveFileDialog.Filter = Properties.Resources.PromptScript_FileFilter;
            xtraSaveFileDialog.OverwritePrompt = true;
            // SaveToExternalFile reports failure by returning false with a Message, which is both
            // logged and shown to the user.
            if (xtraSaveFileDialog.ShowDialog() == DialogResult.OK && !this._Prompt.listPromptScripts.SaveToExternalFile(xtraSaveFileDialog.FileName, out var Message))
            {
                ErrorLogging.LogException(new Exception("Unable to save the Prompt Script External File!\r\n" + xtraSaveFileDialog.FileName + "\r\n" + Message));
                frmErrorMessage.Show(Properties.Resources.PromptScript_SaveExternalError, Properties.Resources.PromptScript_SaveExternalErrorTitle, Message);
            }
            ((IDisposable)xtraSaveFileDialog).Dispose();
        }

        /// <summary>
        /// Lets the user pick a single existing file and, after a confirmation, has
        /// listPromptScripts load it. On success the list is rebuilt; on failure the message is
        /// logged and shown.
        /// </summary>
        private void btnPromptScriptLoadFromFile_Click(object sender, EventArgs e)
        {
            XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog();
            xtraOpenFileDialog.AddExtension = true;
            xtraOpenFileDialog.CheckFileExists = true;
            xtraOpenFileDialog.CheckPathExists = true;
            xtraOpenFileDialog.DefaultExt = Properties.Resources.PromptScript_DefaultExtension;
            xtraOpenFileDialog.Filter = Properties.Resources.PromptScript_FileFilter;
            xtraOpenFileDialog.Multiselect = false;
            // The load runs only when both the file dialog and the confirmation are accepted.
            if (xtraOpenFileDialog.ShowDialog() == DialogResult.OK && XtraMessageBox.Show(Properties.Resources.PromptScript_ConfirmLoad, Properties.Resources.PromptScript_ConfirmLoadTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                if (!this._Prompt.listPromptScripts.LoadFromExternalFile(xtraOpenFileDialog.FileName, out string Message))
                {
                  ErrorLogging.LogException(new Exception("Unable to load the Prompt Script External File!\r\n" + xtraOpenFileDialog.FileName + "\r\n" + Message));
                  frmErrorMessage.Show(Properties.Resources.PromptScript_LoadExternalError, Properties.Resources.PromptScript_LoadExternalErrorTitle, Message);
                }
                else 
                    this.FillPromptScriptList();
        }

        /// <summary>
        /// Disposing components releases the ImageList and ToolTipController created with it; the
        /// base call disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five tab pages (Basic, Layout, Scripts, Action, Notes), places every control
        /// and wires each event handler. Every function button shares ilFunction and tooltipCtrl,
        /// and ucRTE_OnTextChanged is subscribed here as well as in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ucPromptSettings));
            this.xtraScrollablePromptSettings = new DevExpress.XtraEditors.XtraScrollableControl();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageBasic = new DevExpress.XtraTab.XtraTabPage();
            this.grpEscapeSettings = new DevExpress.XtraEditors.GroupControl();
            this.chkPreventClose = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.grpOutputOrder = new DevExpress.XtraEditors.GroupControl();
            this.lbTabOrder = new DevExpress.XtraEditors.ListBoxControl();
            this.btnOutputDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnOutputUp = new DevExpress.XtraEditors.SimpleButton();
            this.grpPromptSettings = new DevExpress.XtraEditors.GroupControl();
            this.cbForceRotation = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.fnForceRotation = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.fnDoNotStore = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.chkDoNotStore = new DevExpress.XtraEditors.CheckEdit();
            this.fnSkip = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.chkSkipPrompt = new DevExpress.XtraEditors.CheckEdit();
            this.fnEscapePrompt = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.cbEscapePrompt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.fnNextPrompt = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.cbNextPrompt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnChangePromptName = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbPromptName = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPageLayout = new DevExpress.XtraTab.XtraTabPage();
            this.grpStatusBarColor = new DevExpress.XtraEditors.GroupControl();
            this.fnStatusBarColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.ceStatusBarColor = new ZColorPickEdit();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.fnBackgroundImageOptions = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cbBackgroundImageOptions = new DevExpress.XtraEditors.ComboBoxEdit();
            this.fnUseBackgroundImage = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.chkUseBackgroundImage = new DevExpress.XtraEditors.CheckEdit();
            this.tbBackgroundImage = new DevExpress.XtraEditors.ButtonEdit();
            this.fnBackgroundImage = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.fnBackgroundColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.ceBackgroundColor = new ZColorPickEdit();
            this.xtraTabPageScripts = new DevExpress.XtraTab.XtraTabPage();
            this.btnPromptScriptSaveToFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnPromptScriptLoadFromFile = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.lvPromptScripts = new System.Windows.Forms.ListView();
            this.colScript = new System.Windows.Forms.ColumnHeader();
            this.btnPromptScriptAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnPromptScriptEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnPromptScriptDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnPromptScriptRename = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPageAction = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.btnAfterLayoutChange = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.btnEscapePrompt = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.btnLayoutChange = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.btnAfterValidation = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.btnAfterPrompting = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.btnAfterDisplay = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.btnBeforePrompting = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.xtraTabPageNotes = new DevExpress.XtraTab.XtraTabPage();
            this.ucRTE = new ValsaRio.ucRichTextEdit.ucRichTextEdit();
            this.xtraScrollablePromptSettings.SuspendLayout();
            this.xtraTabControl.BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageBasic.SuspendLayout();
            this.grpEscapeSettings.BeginInit();
            this.grpEscapeSettings.SuspendLayout();
            this.chkPreventClose.Properties.BeginInit();
            this.grpOutputOrder.BeginInit();
            this.grpOutputOrder.SuspendLayout();
            this.lbTabOrder.BeginInit();
            this.grpPromptSettings.BeginInit();
            this.grpPromptSettings.SuspendLayout();
            this.cbForceRotation.Properties.BeginInit();
            this.chkDoNotStore.Properties.BeginInit();
            this.chkSkipPrompt.Properties.BeginInit();
            this.cbEscapePrompt.Properties.BeginInit();
            this.cbNextPrompt.Properties.BeginInit();
            this.groupControl1.BeginInit();
            this.groupControl1.SuspendLayout();
            this.tbPromptName.Properties.BeginInit();
            this.xtraTabPageLayout.SuspendLayout();
            this.grpStatusBarColor.BeginInit();
            this.grpStatusBarColor.SuspendLayout();
            this.ceStatusBarColor.Properties.BeginInit();
            this.groupControl6.BeginInit();
            this.groupControl6.SuspendLayout();
            this.cbBackgroundImageOptions.Properties.BeginInit();
            this.chkUseBackgroundImage.Properties.BeginInit();
            this.tbBackgroundImage.Properties.BeginInit();
            this.groupControl5.BeginInit();
            this.groupControl5.SuspendLayout();
            this.ceBackgroundColor.Properties.BeginInit();
            this.xtraTabPageScripts.SuspendLayout();
            this.splitContainerControl1.BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.xtraTabPageAction.SuspendLayout();
            this.groupControl3.BeginInit();
            this.groupControl3.SuspendLayout();
            this.xtraTabPageNotes.SuspendLayout();
            this.SuspendLayout();
            this.xtraScrollablePromptSettings.Controls.Add(xtraTabControl);
            this.xtraScrollablePromptSettings.Dock = DockStyle.Fill;
            this.xtraScrollablePromptSettings.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollablePromptSettings.Name = "xtraScrollablePromptSettings";
            this.xtraScrollablePromptSettings.Size = new System.Drawing.Size(475, 338);
            this.xtraScrollablePromptSettings.TabIndex = 1;
            this.xtraTabControl.Dock = DockStyle.Fill;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageBasic;
            this.xtraTabControl.Size = new System.Drawing.Size(475, 338);
            this.xtraTabControl.TabIndex = 6;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[5]
            {
              this.xtraTabPageBasic,
              this.xtraTabPageLayout,
              this.xtraTabPageScripts,
              this.xtraTabPageAction,
              this.xtraTabPageNotes
            });
            this.xtraTabPageBasic.Controls.Add(grpEscapeSettings);
            this.xtraTabPageBasic.Controls.Add(grpOutputOrder);
            this.xtraTabPageBasic.Controls.Add(grpPromptSettings);
            this.xtraTabPageBasic.Controls.Add(groupControl1);
            this.xtraTabPageBasic.Name = "xtraTabPageBasic";
            this.xtraTabPageBasic.Size = new System.Drawing.Size(469, 310);
            this.xtraTabPageBasic.Text = "Basic";
            this.grpEscapeSettings.Controls.Add(chkPreventClose);
            this.grpEscapeSettings.Controls.Add(labelControl8);
            this.grpEscapeSettings.Location = new System.Drawing.Point(3, 235);
            this.grpEscapeSettings.Name = "grpEscapeSettings";
            this.grpEscapeSettings.Size = new System.Drawing.Size(254, 64);
            this.grpEscapeSettings.TabIndex = 5;
            this.grpEscapeSettings.Text = "Escape/Back Settings";
            this.chkPreventClose.Location = new System.Drawing.Point(203, 30);
            this.chkPreventClose.Name = "chkPreventClose";
            this.chkPreventClose.Properties.Caption = "";
            this.chkPreventClose.Size = new System.Drawing.Size(19, 19);
            this.chkPreventClose.TabIndex = 1;
            this.chkPreventClose.CheckedChanged += new System.EventHandler(this.chkPreventClose_CheckedChanged);
            this.labelControl8.Location = new System.Drawing.Point(15, 33);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(141, 13);
            this.labelControl8.TabIndex = 0;
            this.labelControl8.Text = "Prevent Exit on Escape/Back:";
            this.grpOutputOrder.Controls.Add(lbTabOrder);
            this.grpOutputOrder.Controls.Add(btnOutputDown);
            this.grpOutputOrder.Controls.Add(btnOutputUp);
            this.grpOutputOrder.Location = new System.Drawing.Point(263, 3);
            this.grpOutputOrder.Name = "grpOutputOrder";
            this.grpOutputOrder.Size = new System.Drawing.Size(197, 296);
            this.grpOutputOrder.TabIndex = 4;
            this.grpOutputOrder.Text = "Tab Order";
            this.lbTabOrder.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.lbTabOrder.Cursor = Cursors.Default;
            this.lbTabOrder.Location = new System.Drawing.Point(25, 25);
            this.lbTabOrder.Name = "lbTabOrder";
            this.lbTabOrder.Size = new System.Drawing.Size(145, 234);
            this.lbTabOrder.TabIndex = 3;
            this.lbTabOrder.SelectedIndexChanged += new System.EventHandler(this.lbTabOrder_SelectedIndexChanged);
            this.btnOutputDown.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Top);
            this.btnOutputDown.ImageOptions.Image = Properties.Resources.MoveDown_16;
            this.btnOutputDown.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnOutputDown.Location = new System.Drawing.Point(108, 265);
            this.btnOutputDown.Name = "btnOutputDown";
            this.btnOutputDown.Size = new System.Drawing.Size(62, 23);
            this.btnOutputDown.TabIndex = 2;
            this.btnOutputDown.Text = "Down";
            this.btnOutputDown.Click += new System.EventHandler(this.btnOutputDown_Click);
            this.btnOutputUp.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Top);
            this.btnOutputUp.ImageOptions.Image = Properties.Resources.MoveUp_16;
            this.btnOutputUp.Location = new System.Drawing.Point(25, 265);
            this.btnOutputUp.Name = "btnOutputUp";
            this.btnOutputUp.Size = new System.Drawing.Size(62, 23);
            this.btnOutputUp.TabIndex = 1;
            this.btnOutputUp.Text = "Up";
            this.btnOutputUp.Click += new System.EventHandler(this.btnOutputUp_Click);
            this.grpPromptSettings.Controls.Add(cbForceRotation);
            this.grpPromptSettings.Controls.Add(fnForceRotation);
            this.grpPromptSettings.Controls.Add(labelControl7);
            this.grpPromptSettings.Controls.Add(fnDoNotStore);
            this.grpPromptSettings.Controls.Add(labelControl5);
            this.grpPromptSettings.Controls.Add(chkDoNotStore);
            this.grpPromptSettings.Controls.Add(fnSkip);
            this.grpPromptSettings.Controls.Add(labelControl4);
            this.grpPromptSettings.Controls.Add(chkSkipPrompt);
            this.grpPromptSettings.Controls.Add(fnEscapePrompt);
            this.grpPromptSettings.Controls.Add(cbEscapePrompt);
            this.grpPromptSettings.Controls.Add(labelControl3);
            this.grpPromptSettings.Controls.Add(fnNextPrompt);
            this.grpPromptSettings.Controls.Add(cbNextPrompt);
            this.grpPromptSettings.Controls.Add(labelControl2);
            this.grpPromptSettings.Location = new System.Drawing.Point(3, 65);
            this.grpPromptSettings.Name = "grpPromptSettings";
            this.grpPromptSettings.Size = new System.Drawing.Size(254, 164);
            this.grpPromptSettings.TabIndex = 1;
            this.grpPromptSettings.Text = "Prompt Settings";
            this.cbForceRotation.Location = new System.Drawing.Point(101, 80);
            this.cbForceRotation.Name = "cbForceRotation";
            this.cbForceRotation.Properties.Buttons.AddRange(new EditorButton[1]
            {
              new EditorButton(ButtonPredefines.Combo)
            });
            this.cbForceRotation.Size = new System.Drawing.Size(119, 20);
            this.cbForceRotation.TabIndex = 25;
            this.cbForceRotation.SelectedIndexChanged += new System.EventHandler(this.cbForceRotation_SelectedIndexChanged);
            this.fnForceRotation.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnForceRotation.ImageOptions.ImageIndex = 0;
            this.fnForceRotation.ImageOptions.ImageList = this.ilFunction;
            this.fnForceRotation.Location = new System.Drawing.Point(226, 80);
            this.fnForceRotation.Name = "fnForceRotation";
            this.fnForceRotation.Size = new System.Drawing.Size(22, 20);
            this.fnForceRotation.TabIndex = 24;
            this.fnForceRotation.TabStop = false;
            this.fnForceRotation.ToolTipController = this.tooltipCtrl;
            this.fnForceRotation.Click += new System.EventHandler(this.fnForceRotation_Click);
            this.ilFunction.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("ilFunction.ImageStream");
            this.ilFunction.TransparentColor = Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            this.tooltipCtrl.BeforeShow += new ToolTipControllerBeforeShowEventHandler(this.tooltipCtrl_BeforeShow);
            this.labelControl7.Location = new System.Drawing.Point(15, 83);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(75, 13);
            this.labelControl7.TabIndex = 22;
            this.labelControl7.Text = "Force Rotation:";
            this.fnDoNotStore.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnDoNotStore.ImageOptions.ImageIndex = 0;
            this.fnDoNotStore.ImageOptions.ImageList = this.ilFunction;
            this.fnDoNotStore.Location = new System.Drawing.Point(226, 131);
            this.fnDoNotStore.Name = "fnDoNotStore";
            this.fnDoNotStore.Size = new System.Drawing.Size(22, 20);
            this.fnDoNotStore.TabIndex = 21;
            this.fnDoNotStore.TabStop = false;
            this.fnDoNotStore.ToolTipController = this.tooltipCtrl;
            this.fnDoNotStore.Click += new System.EventHandler(this.fnDoNotStore_Click);
            this.labelControl5.Location = new System.Drawing.Point(15, 135);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(160, 13);
            this.labelControl5.TabIndex = 20;
            this.labelControl5.Text = "Do not save data for the prompt:";
            this.chkDoNotStore.Location = new System.Drawing.Point(202, 133);
            this.chkDoNotStore.Name = "chkDoNotStore";
            this.chkDoNotStore.Properties.Caption = "";
            this.chkDoNotStore.Size = new System.Drawing.Size(20, 19);
            this.chkDoNotStore.TabIndex = 4;
            this.chkDoNotStore.CheckedChanged += new System.EventHandler(this.chkDoNotStore_CheckedChanged);
            this.fnSkip.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnSkip.ImageOptions.ImageIndex = 0;
            this.fnSkip.ImageOptions.ImageList = this.ilFunction;
            this.fnSkip.Location = new System.Drawing.Point(226, 106);
            this.fnSkip.Name = "fnSkip";
            this.fnSkip.Size = new System.Drawing.Size(22, 20);
            this.fnSkip.TabIndex = 18;
            this.fnSkip.TabStop = false;
            this.fnSkip.ToolTipController = this.tooltipCtrl;
            this.fnSkip.Click += new System.EventHandler(this.fnSkip_Click);
            this.labelControl4.Location = new System.Drawing.Point(15, 110);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(127, 13);
            this.labelControl4.TabIndex = 17;
            this.labelControl4.Text = "Do not prompt user (Skip):";
            this.chkSkipPrompt.Location = new System.Drawing.Point(202, 108);
            this.chkSkipPrompt.Name = "chkSkipPrompt";
            this.chkSkipPrompt.Properties.Caption = "";
            this.chkSkipPrompt.Size = new System.Drawing.Size(20, 19);
            this.chkSkipPrompt.TabIndex = 3;
            this.chkSkipPrompt.CheckedChanged += new System.EventHandler(this.chkSkipPrompt_CheckedChanged);
            this.fnEscapePrompt.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnEscapePrompt.ImageOptions.ImageIndex = 0;
            this.fnEscapePrompt.ImageOptions.ImageList = this.ilFunction;
            this.fnEscapePrompt.Location = new System.Drawing.Point(226, 54);
            this.fnEscapePrompt.Name = "fnEscapePrompt";
            this.fnEscapePrompt.Size = new System.Drawing.Size(22, 20);
            this.fnEscapePrompt.TabIndex = 15;
            this.fnEscapePrompt.TabStop = false;
            this.fnEscapePrompt.ToolTipController = this.tooltipCtrl;
            this.fnEscapePrompt.Click += new System.EventHandler(this.fnEscapePrompt_Click);
            this.cbEscapePrompt.Location = new System.Drawing.Point(101, 54);
            this.cbEscapePrompt.Name = "cbEscapePrompt";
            this.cbEscapePrompt.Properties.Buttons.AddRange(new EditorButton[1]
            {
              new EditorButton(ButtonPredefines.Combo)
            });
            this.cbEscapePrompt.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbEscapePrompt.Size = new System.Drawing.Size(119, 20);
            this.cbEscapePrompt.TabIndex = 1;
            this.cbEscapePrompt.SelectedIndexChanged += new System.EventHandler(this.cbEscapePrompt_SelectedIndexChanged);
            this.labelControl3.Location = new System.Drawing.Point(15, 57);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(75, 13);
            this.labelControl3.TabIndex = 13;
            this.labelControl3.Text = "Escape Prompt:";
            this.fnNextPrompt.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnNextPrompt.ImageOptions.ImageIndex = 0;
            this.fnNextPrompt.ImageOptions.ImageList = this.ilFunction;
            this.fnNextPrompt.Location = new System.Drawing.Point(226, 28);
            this.fnNextPrompt.Name = "fnNextPrompt";
            this.fnNextPrompt.Size = new System.Drawing.Size(22, 20);
            this.fnNextPrompt.TabIndex = 12;
            this.fnNextPrompt.TabStop = false;
            this.fnNextPrompt.ToolTipController = this.tooltipCtrl;
            this.fnNextPrompt.Click += new System.EventHandler(this.fnNextPrompt_Click);
            this.cbNextPrompt.Location = new System.Drawing.Point(101, 28);
            this.cbNextPrompt.Name = "cbNextPrompt";
            this.cbNextPrompt.Properties.Buttons.AddRange(new EditorButton[1]
            {
              new EditorButton(ButtonPredefines.Combo)
            });
            this.cbNextPrompt.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbNextPrompt.Size = new System.Drawing.Size(119, 20);
            this.cbNextPrompt.TabIndex = 0;
            this.cbNextPrompt.SelectedIndexChanged += new System.EventHandler(this.cbNextPrompt_SelectedIndexChanged);
            this.labelControl2.Location = new System.Drawing.Point(15, 31);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(64, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Next Prompt:";
            this.groupControl1.Controls.Add(btnChangePromptName);
            this.groupControl1.Controls.Add(labelControl1);
            this.groupControl1.Controls.Add(tbPromptName);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(254, 56);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Name";
            this.btnChangePromptName.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnChangePromptName.ImageOptions.Image = Properties.Resources.Rename_16;
            this.btnChangePromptName.Location = new System.Drawing.Point(229, 31);
            this.btnChangePromptName.Name = "btnChangePromptName";
            this.btnChangePromptName.Size = new System.Drawing.Size(20, 16);
            this.btnChangePromptName.TabIndex = 2;
            this.btnChangePromptName.Text = ">";
            this.btnChangePromptName.ToolTip = "Click to rename the prompt";
            this.btnChangePromptName.Click += new System.EventHandler(this.btnChangePromptName_Click);
            this.labelControl1.Location = new System.Drawing.Point(16, 31);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(68, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Prompt Name:";
            this.tbPromptName.Location = new System.Drawing.Point(102, 28);
            this.tbPromptName.Name = "tbPromptName";
            this.tbPromptName.Properties.MaxLength = 100;
            this.tbPromptName.Properties.ReadOnly = true;
            this.tbPromptName.Size = new System.Drawing.Size(121, 20);
            this.tbPromptName.TabIndex = 0;
            this.xtraTabPageLayout.Controls.Add(grpStatusBarColor);
            this.xtraTabPageLayout.Controls.Add(groupControl6);
            this.xtraTabPageLayout.Controls.Add(groupControl5);
            this.xtraTabPageLayout.Name = "xtraTabPageLayout";
            this.xtraTabPageLayout.Size = new System.Drawing.Size(469, 310);
            this.xtraTabPageLayout.Text = "Layout";
            this.grpStatusBarColor.Controls.Add(fnStatusBarColor);
            this.grpStatusBarColor.Controls.Add(ceStatusBarColor);
            this.grpStatusBarColor.Location = new System.Drawing.Point(3, 199);
            this.grpStatusBarColor.Name = "grpStatusBarColor";
            this.grpStatusBarColor.Size = new System.Drawing.Size(254, 58);
            this.grpStatusBarColor.TabIndex = 7;
            this.grpStatusBarColor.Text = "Status Bar Color";
            this.fnStatusBarColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnStatusBarColor.ImageOptions.ImageIndex = 0;
            this.fnStatusBarColor.ImageOptions.ImageList = this.ilFunction;
            this.fnStatusBarColor.Location = new System.Drawing.Point(215, 24);
            this.fnStatusBarColor.Name = "fnStatusBarColor";
            this.fnStatusBarColor.Size = new System.Drawing.Size(22, 20);
            this.fnStatusBarColor.TabIndex = 14;
            this.fnStatusBarColor.TabStop = false;
            this.fnStatusBarColor.ToolTipController = this.tooltipCtrl;
            this.fnStatusBarColor.Click += new System.EventHandler(this.fnStatusBarColor_Click);
            this.ceStatusBarColor.EditValue = Color.Empty;
            this.ceStatusBarColor.Location = new System.Drawing.Point(25, 24);
            this.ceStatusBarColor.Name = "ceStatusBarColor";
            this.ceStatusBarColor.Properties.AutomaticColor = Color.Black;
            this.ceStatusBarColor.Properties.Buttons.AddRange(new EditorButton[1]
            {
              new EditorButton(ButtonPredefines.Combo)
            });
            this.ceStatusBarColor.Properties.ShowSystemColors = false;
            this.ceStatusBarColor.Size = new System.Drawing.Size(184, 20);
            this.ceStatusBarColor.TabIndex = 1;
            this.ceStatusBarColor.EditValueChanged += new System.EventHandler(this.ceStatusBarColor_EditValueChanged);
            this.groupControl6.Controls.Add(fnBackgroundImageOptions);
            this.groupControl6.Controls.Add(labelControl6);
            this.groupControl6.Controls.Add(cbBackgroundImageOptions);
            this.groupControl6.Controls.Add(fnUseBackgroundImage);
            this.groupControl6.Controls.Add(chkUseBackgroundImage);
            this.groupControl6.Controls.Add(tbBackgroundImage);
            this.groupControl6.Controls.Add(fnBackgroundImage);
            this.groupControl6.Location = new System.Drawing.Point(3, 67);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(254, 126);
            this.groupControl6.TabIndex = 6;
            this.groupControl6.Text = "Background Image";
            this.fnBackgroundImageOptions.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBackgroundImageOptions.ImageOptions.ImageIndex = 0;
            this.fnBackgroundImageOptions.ImageOptions.ImageList = this.ilFunction;
            this.fnBackgroundImageOptions.Location = new System.Drawing.Point(215, 91);
            this.fnBackgroundImageOptions.Name = "fnBackgroundImageOptions";
            this.fnBackgroundImageOptions.Size = new System.Drawing.Size(22, 20);
            this.fnBackgroundImageOptions.TabIndex = 30;
            this.fnBackgroundImageOptions.TabStop = false;
            this.fnBackgroundImageOptions.ToolTipController = this.tooltipCtrl;
            this.fnBackgroundImageOptions.Click += new System.EventHandler(this.fnBackgroundImageOptions_Click);
            this.labelControl6.Location = new System.Drawing.Point(25, 72);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(74, 13);
            this.labelControl6.TabIndex = 29;
            this.labelControl6.Text = "Image Options:";
            this.cbBackgroundImageOptions.Location = new System.Drawing.Point(25, 91);
            this.cbBackgroundImageOptions.Name = "cbBackgroundImageOptions";
            this.cbBackgroundImageOptions.Properties.Buttons.AddRange(new EditorButton[1]
            {
              new EditorButton(ButtonPredefines.Combo)
            });
            this.cbBackgroundImageOptions.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbBackgroundImageOptions.Size = new System.Drawing.Size(184, 20);
            this.cbBackgroundImageOptions.TabIndex = 28;
            this.cbBackgroundImageOptions.SelectedIndexChanged += new System.EventHandler(this.cbBackgroundImageOptions_SelectedIndexChanged);
            this.fnUseBackgroundImage.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnUseBackgroundImage.ImageOptions.ImageIndex = 0;
            this.fnUseBackgroundImage.ImageOptions.ImageList = this.ilFunction;
            this.fnUseBackgroundImage.Location = new System.Drawing.Point(215, 24);
            this.fnUseBackgroundImage.Name = "fnUseBackgroundImage";
            this.fnUseBackgroundImage.Size = new System.Drawing.Size(22, 20);
            this.fnUseBackgroundImage.TabIndex = 27;
            this.fnUseBackgroundImage.TabStop = false;
            this.fnUseBackgroundImage.ToolTipController = this.tooltipCtrl;
            this.fnUseBackgroundImage.Click += new System.EventHandler(this.fnUseBackgroundImage_Click);
            this.chkUseBackgroundImage.Location = new System.Drawing.Point(5, 25);
            this.chkUseBackgroundImage.Name = "chkUseBackgroundImage";
            this.chkUseBackgroundImage.Properties.Caption = "Use Background Image";
            this.chkUseBackgroundImage.Size = new System.Drawing.Size(144, 19);
            this.chkUseBackgroundImage.TabIndex = 26;
            this.chkUseBackgroundImage.CheckedChanged += new System.EventHandler(this.chkUseBackgroundImage_CheckedChanged);
            this.tbBackgroundImage.Location = new System.Drawing.Point(25, 46);
            this.tbBackgroundImage.Name = "tbBackgroundImage";
            this.tbBackgroundImage.Properties.Buttons.AddRange(new EditorButton[1]
            {
              new EditorButton()
            });
            this.tbBackgroundImage.Size = new System.Drawing.Size(184, 20);
            this.tbBackgroundImage.TabIndex = 25;
            this.tbBackgroundImage.ButtonClick += new ButtonPressedEventHandler(this.tbBackgroundImage_ButtonClick);
            this.tbBackgroundImage.EditValueChanged += new System.EventHandler(this.tbBackgroundImage_EditValueChanged);
            this.fnBackgroundImage.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBackgroundImage.ImageOptions.ImageIndex = 0;
            this.fnBackgroundImage.ImageOptions.ImageList = this.ilFunction;
            this.fnBackgroundImage.Location = new System.Drawing.Point(215, 46);
            this.fnBackgroundImage.Name = "fnBackgroundImage";
            this.fnBackgroundImage.Size = new System.Drawing.Size(22, 20);
            this.fnBackgroundImage.TabIndex = 24;
            this.fnBackgroundImage.TabStop = false;
            this.fnBackgroundImage.ToolTipController = this.tooltipCtrl;
            this.fnBackgroundImage.Click += new System.EventHandler(this.fnBackgroundImage_Click);
            this.groupControl5.Controls.Add(fnBackgroundColor);
            this.groupControl5.Controls.Add(ceBackgroundColor);
            this.groupControl5.Location = new System.Drawing.Point(3, 3);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(254, 58);
            this.groupControl5.TabIndex = 5;
            this.groupControl5.Text = "Background Color";
            this.fnBackgroundColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBackgroundColor.ImageOptions.ImageIndex = 0;
            this.fnBackgroundColor.ImageOptions.ImageList = this.ilFunction;
            this.fnBackgroundColor.Location = new System.Drawing.Point(215, 24);
            this.fnBackgroundColor.Name = "fnBackgroundColor";
            this.fnBackgroundColor.Size = new System.Drawing.Size(22, 20);
            this.fnBackgroundColor.TabIndex = 14;
            this.fnBackgroundColor.TabStop = false;
            this.fnBackgroundColor.ToolTipController = this.tooltipCtrl;
            this.fnBackgroundColor.Click += new System.EventHandler(this.fnBackgroundColor_Click);
            this.ceBackgroundColor.EditValue = Color.Empty;
            this.ceBackgroundColor.Location = new System.Drawing.Point(25, 24);
            this.ceBackgroundColor.Name = "ceBackgroundColor";
            this.ceBackgroundColor.Properties.AutomaticColor = Color.Black;
            this.ceBackgroundColor.Properties.Buttons.AddRange(new EditorButton[1]
            {
              new EditorButton(ButtonPredefines.Combo)
            });
            this.ceBackgroundColor.Properties.ShowSystemColors = false;
            this.ceBackgroundColor.Size = new System.Drawing.Size(184, 20);
            this.ceBackgroundColor.TabIndex = 1;
            this.ceBackgroundColor.EditValueChanged += new System.EventHandler(this.ceBackgroundColor_EditValueChanged);
            this.xtraTabPageScripts.Controls.Add(btnPromptScriptSaveToFile);
            this.xtraTabPageScripts.Controls.Add(btnPromptScriptLoadFromFile);
            this.xtraTabPageScripts.Controls.Add(splitContainerControl1);
            this.xtraTabPageScripts.Name = "xtraTabPageScripts";
            this.xtraTabPageScripts.Size = new System.Drawing.Size(469, 310);
            this.xtraTabPageScripts.Text = "Scripts";
            this.btnPromptScriptSaveToFile.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.btnPromptScriptSaveToFile.ImageOptions.Image = Properties.Resources.ScriptToFile_24;
            this.btnPromptScriptSaveToFile.Location = new System.Drawing.Point(3, 272);
            this.btnPromptScriptSaveToFile.Name = "btnPromptScriptSaveToFile";
            this.btnPromptScriptSaveToFile.Size = new System.Drawing.Size(117, 35);
            this.btnPromptScriptSaveToFile.TabIndex = 8;
            this.btnPromptScriptSaveToFile.Text = "Save to File...";
            this.btnPromptScriptSaveToFile.Click += new System.EventHandler(this.btnPromptScriptSaveToFile_Click);
            this.btnPromptScriptLoadFromFile.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.btnPromptScriptLoadFromFile.ImageOptions.Image = Properties.Resources.ScriptFromFile_24;
            this.btnPromptScriptLoadFromFile.Location = new System.Drawing.Point(126, 272);
            this.btnPromptScriptLoadFromFile.Name = "btnPromptScriptLoadFromFile";
            this.btnPromptScriptLoadFromFile.Size = new System.Drawing.Size(117, 35);
            this.btnPromptScriptLoadFromFile.TabIndex = 9;
            this.btnPromptScriptLoadFromFile.Text = "Load from File...";
            this.btnPromptScriptLoadFromFile.Click += new System.EventHandler(this.btnPromptScriptLoadFromFile_Click);
            this.splitContainerControl1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.splitContainerControl1.Location = new System.Drawing.Point(3, 3);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(lvPromptScripts);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(btnPromptScriptAdd);
            this.splitContainerControl1.Panel2.Controls.Add(btnPromptScriptEdit);
            this.splitContainerControl1.Panel2.Controls.Add(btnPromptScriptDelete);
            this.splitContainerControl1.Panel2.Controls.Add(btnPromptScriptRename);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(463, 263);
            this.splitContainerControl1.SplitterPosition = 345;
            this.splitContainerControl1.TabIndex = 10;
            this.splitContainerControl1.Text = "splitContainerControl1";
            this.lvPromptScripts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[1]
            {
              this.colScript
            });
            this.lvPromptScripts.Dock = DockStyle.Fill;
            this.lvPromptScripts.FullRowSelect = true;
            this.lvPromptScripts.HideSelection = false;
            this.lvPromptScripts.Location = new System.Drawing.Point(0, 0);
            this.lvPromptScripts.MultiSelect = false;
            this.lvPromptScripts.Name = "lvPromptScripts";
            this.lvPromptScripts.Size = new System.Drawing.Size(345, 263);
            this.lvPromptScripts.TabIndex = 0;
            this.lvPromptScripts.UseCompatibleStateImageBehavior = false;
            this.lvPromptScripts.View = System.Windows.Forms.View.Details;
            this.lvPromptScripts.SelectedIndexChanged += new System.EventHandler(this.lvPromptScripts_SelectedIndexChanged);
            this.lvPromptScripts.MouseDoubleClick += new MouseEventHandler(this.lvPromptScripts_MouseDoubleClick);
            this.colScript.Text = "Scripts";
            this.colScript.Width = 319;
            this.btnPromptScriptAdd.ImageOptions.Image = Properties.Resources.Add_16;
            this.btnPromptScriptAdd.Location = new System.Drawing.Point(1, 10);
            this.btnPromptScriptAdd.Name = "btnPromptScriptAdd";
            this.btnPromptScriptAdd.Size = new System.Drawing.Size(86, 23);
            this.btnPromptScriptAdd.TabIndex = 1;
            this.btnPromptScriptAdd.Text = "Add...";
            this.btnPromptScriptAdd.Click += new System.EventHandler(this.btnPromptScriptAdd_Click);
            this.btnPromptScriptEdit.ImageOptions.Image = Properties.Resources.Edit_16;
            this.btnPromptScriptEdit.Location = new System.Drawing.Point(1, 39);
            this.btnPromptScriptEdit.Name = "btnPromptScriptEdit";
            this.btnPromptScriptEdit.Size = new System.Drawing.Size(86, 23);
            this.btnPromptScriptEdit.TabIndex = 2;
            this.btnPromptScriptEdit.Text = "Edit...";
            this.btnPromptScriptEdit.Click += new System.EventHandler(this.btnPromptScriptEdit_Click);
            this.btnPromptScriptDelete.ImageOptions.Image = Properties.Resources.Delete_16;
            this.btnPromptScriptDelete.Location = new System.Drawing.Point(1, 136);
            this.btnPromptScriptDelete.Name = "btnPromptScriptDelete";
            this.btnPromptScriptDelete.Size = new System.Drawing.Size(86, 23);
            this.btnPromptScriptDelete.TabIndex = 4;
            this.btnPromptScriptDelete.Text = "Delete";
            this.btnPromptScriptDelete.Click += new System.EventHandler(this.btnPromptScriptDelete_Click);
            this.btnPromptScriptRename.ImageOptions.Image = Properties.Resources.Rename_16;
            this.btnPromptScriptRename.Location = new System.Drawing.Point(1, 68);
            this.btnPromptScriptRename.Name = "btnPromptScriptRename";
            this.btnPromptScriptRename.Size = new System.Drawing.Size(86, 23);
            this.btnPromptScriptRename.TabIndex = 3;
            this.btnPromptScriptRename.Text = "Rename...";
            this.btnPromptScriptRename.Click += new System.EventHandler(this.btnPromptScriptRename_Click);
            this.xtraTabPageAction.Controls.Add(groupControl3);
            this.xtraTabPageAction.Name = "xtraTabPageAction";
            this.xtraTabPageAction.Size = new System.Drawing.Size(469, 310);
            this.xtraTabPageAction.Text = "Action";
            this.groupControl3.Controls.Add(btnAfterLayoutChange);
            this.groupControl3.Controls.Add(btnEscapePrompt);
            this.groupControl3.Controls.Add(btnLayoutChange);
            this.groupControl3.Controls.Add(btnAfterValidation);
            this.groupControl3.Controls.Add(btnAfterPrompting);
            this.groupControl3.Controls.Add(btnAfterDisplay);
            this.groupControl3.Controls.Add(btnBeforePrompting);
            this.groupControl3.Location = new System.Drawing.Point(3, 3);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(171, 288);
            this.groupControl3.TabIndex = 6;
            this.groupControl3.Text = "Scripts";
            this.btnAfterLayoutChange.Appearance.Options.UseTextOptions = true;
            this.btnAfterLayoutChange.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnAfterLayoutChange.ImageOptions.ImageIndex = 0;
            this.btnAfterLayoutChange.ImageOptions.ImageList = this.ilFunction;
            this.btnAfterLayoutChange.Location = new System.Drawing.Point(12, 241);
            this.btnAfterLayoutChange.Name = "btnAfterLayoutChange";
            this.btnAfterLayoutChange.Size = new System.Drawing.Size(146, 30);
            this.btnAfterLayoutChange.TabIndex = 7;
            this.btnAfterLayoutChange.Text = "After Layout Change";
            this.btnAfterLayoutChange.ToolTipController = this.tooltipCtrl;
            this.btnAfterLayoutChange.Click += new System.EventHandler(this.btnAfterLayoutChange_Click);
            this.btnEscapePrompt.Appearance.Options.UseTextOptions = true;
            this.btnEscapePrompt.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnEscapePrompt.ImageOptions.ImageIndex = 0;
            this.btnEscapePrompt.ImageOptions.ImageList = this.ilFunction;
            this.btnEscapePrompt.Location = new System.Drawing.Point(12, 169);
            this.btnEscapePrompt.Name = "btnEscapePrompt";
            this.btnEscapePrompt.Size = new System.Drawing.Size(146, 30);
            this.btnEscapePrompt.TabIndex = 6;
            this.btnEscapePrompt.Text = "Escape Prompt";
            this.btnEscapePrompt.ToolTipController = this.tooltipCtrl;
            this.btnEscapePrompt.Click += new System.EventHandler(this.btnEscapePrompt_Click);
            this.btnLayoutChange.Appearance.Options.UseTextOptions = true;
            this.btnLayoutChange.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnLayoutChange.ImageOptions.ImageIndex = 0;
            this.btnLayoutChange.ImageOptions.ImageList = this.ilFunction;
            this.btnLayoutChange.Location = new System.Drawing.Point(12, 205);
            this.btnLayoutChange.Name = "btnLayoutChange";
            this.btnLayoutChange.Size = new System.Drawing.Size(146, 30);
            this.btnLayoutChange.TabIndex = 5;
            this.btnLayoutChange.Text = "Before Layout Change";
            this.btnLayoutChange.ToolTipController = this.tooltipCtrl;
            this.btnLayoutChange.Click += new System.EventHandler(this.btnLayoutChange_Click);
            this.btnAfterValidation.Appearance.Options.UseTextOptions = true;
            this.btnAfterValidation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnAfterValidation.ImageOptions.ImageIndex = 0;
            this.btnAfterValidation.ImageOptions.ImageList = this.ilFunction;
            this.btnAfterValidation.Location = new System.Drawing.Point(12, 133);
            this.btnAfterValidation.Name = "btnAfterValidation";
            this.btnAfterValidation.Size = new System.Drawing.Size(146, 30);
            this.btnAfterValidation.TabIndex = 4;
            this.btnAfterValidation.Text = "After Validation";
            this.btnAfterValidation.ToolTipController = this.tooltipCtrl;
            this.btnAfterValidation.Click += new System.EventHandler(this.btnAfterValidation_Click);
            this.btnAfterPrompting.Appearance.Options.UseTextOptions = true;
            this.btnAfterPrompting.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnAfterPrompting.ImageOptions.ImageIndex = 0;
            this.btnAfterPrompting.ImageOptions.ImageList = this.ilFunction;
            this.btnAfterPrompting.Location = new System.Drawing.Point(12, 97);
            this.btnAfterPrompting.Name = "btnAfterPrompting";
            this.btnAfterPrompting.Size = new System.Drawing.Size(146, 30);
            this.btnAfterPrompting.TabIndex = 3;
            this.btnAfterPrompting.Text = "After Prompting";
            this.btnAfterPrompting.ToolTipController = this.tooltipCtrl;
            this.btnAfterPrompting.Click += new System.EventHandler(this.btnAfterPrompting_Click);
            this.btnAfterDisplay.Appearance.Options.UseTextOptions = true;
            this.btnAfterDisplay.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnAfterDisplay.ImageOptions.ImageIndex = 0;
            this.btnAfterDisplay.ImageOptions.ImageList = this.ilFunction;
            this.btnAfterDisplay.Location = new System.Drawing.Point(12, 61);
            this.btnAfterDisplay.Name = "btnAfterDisplay";
            this.btnAfterDisplay.Size = new System.Drawing.Size(146, 30);
            this.btnAfterDisplay.TabIndex = 2;
            this.btnAfterDisplay.Text = "After Display";
            this.btnAfterDisplay.ToolTipController = this.tooltipCtrl;
            this.btnAfterDisplay.Click += new System.EventHandler(this.btnAfterDisplay_Click);
            this.btnBeforePrompting.Appearance.Options.UseTextOptions = true;
            this.btnBeforePrompting.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnBeforePrompting.ImageOptions.ImageIndex = 0;
            this.btnBeforePrompting.ImageOptions.ImageList = this.ilFunction;
            this.btnBeforePrompting.Location = new System.Drawing.Point(12, 25);
            this.btnBeforePrompting.Name = "btnBeforePrompting";
            this.btnBeforePrompting.Size = new System.Drawing.Size(146, 30);
            this.btnBeforePrompting.TabIndex = 1;
            this.btnBeforePrompting.Text = "Before Prompting";
            this.btnBeforePrompting.ToolTipController = this.tooltipCtrl;
            this.btnBeforePrompting.Click += new System.EventHandler(this.btnBeforePrompting_Click);
            this.xtraTabPageNotes.Controls.Add(ucRTE);
            this.xtraTabPageNotes.Name = "xtraTabPageNotes";
            this.xtraTabPageNotes.Size = new System.Drawing.Size(469, 310);
            this.xtraTabPageNotes.Text = "Notes";
            this.ucRTE.Dock = DockStyle.Fill;
            this.ucRTE.Location = new System.Drawing.Point(0, 0);
            this.ucRTE.Name = "ucRTE";
            this.ucRTE.RichText = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset0 Arial;}}\r\n\\viewkind4\\uc1\\pard\\fs20\\par\r\n}\r\n";
            this.ucRTE.Size = new System.Drawing.Size(469, 310);
            this.ucRTE.TabIndex = 6;
            this.ucRTE.OnRichTextChanged += new ucRichTextEdit.RichTextChanged(this.ucRTE_OnTextChanged);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(xtraScrollablePromptSettings);
            this.Name = nameof(ucPromptSettings);
            this.Size = new System.Drawing.Size(475, 338);
            this.Load += new System.EventHandler(this.ucPromptSettings_Load);
            this.xtraScrollablePromptSettings.ResumeLayout(false);
            this.xtraTabControl.EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageBasic.ResumeLayout(false);
            this.grpEscapeSettings.EndInit();
            this.grpEscapeSettings.ResumeLayout(false);
            this.grpEscapeSettings.PerformLayout();
            this.chkPreventClose.Properties.EndInit();
            this.grpOutputOrder.EndInit();
            this.grpOutputOrder.ResumeLayout(false);
            this.lbTabOrder.EndInit();
            this.grpPromptSettings.EndInit();
            this.grpPromptSettings.ResumeLayout(false);
            this.grpPromptSettings.PerformLayout();
            this.cbForceRotation.Properties.EndInit();
            this.chkDoNotStore.Properties.EndInit();
            this.chkSkipPrompt.Properties.EndInit();
            this.cbEscapePrompt.Properties.EndInit();
            this.cbNextPrompt.Properties.EndInit();
            this.groupControl1.EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.tbPromptName.Properties.EndInit();
            this.xtraTabPageLayout.ResumeLayout(false);
            this.grpStatusBarColor.EndInit();
            this.grpStatusBarColor.ResumeLayout(false);
            this.ceStatusBarColor.Properties.EndInit();
            this.groupControl6.EndInit();
            this.groupControl6.ResumeLayout(false);
            this.groupControl6.PerformLayout();
            this.cbBackgroundImageOptions.Properties.EndInit();
            this.chkUseBackgroundImage.Properties.EndInit();
            this.tbBackgroundImage.Properties.EndInit();
            this.groupControl5.EndInit();
            this.groupControl5.ResumeLayout(false);
            this.ceBackgroundColor.Properties.EndInit();
            this.xtraTabPageScripts.ResumeLayout(false);
            this.splitContainerControl1.EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.xtraTabPageAction.ResumeLayout(false);
            this.groupControl3.EndInit();
            this.groupControl3.ResumeLayout(false);
            this.xtraTabPageNotes.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
