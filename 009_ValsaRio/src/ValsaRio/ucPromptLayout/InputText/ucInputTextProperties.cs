/*
 * Edits the design values of one text box element through a tabbed panel. Load strips a color from
 * the pickers and binds each function button to its property. It then hands the element to the
 * input, validation, data, barcode, position, font and action tabs, and calls UpdateStatus, which
 * copies each stored DesignValue into its control while _bFormLoading keeps the change handlers
 * quiet. After that, each value handler records an undo step with the old value, writes the new
 * one and sets the main form's change flag; the disabled, style, shape, border, color and image
 * handlers also ask the parent form to update its status. Each function button opens the script
 * editor for its own property, and the database column list is read on a pool thread and passed
 * back to the combo one item at a time.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraTab;

using NorsaTec;

using ZalnoLor;

using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;

using ValsaRio.Properties;

namespace ValsaRio.ucPromptLayout.InputText
{
    /// <summary>
    /// Properties panel for one text box element: basic, input, validation, data, barcodes,
    /// appearance, position, font and action tabs. Every user edit records undo and sets the
    /// change flag.
    /// </summary>
    public partial class ucInputTextProperties : ucPromptPropertiesBase
    {
        /// <summary>
        /// Element, prompt and parent form go to the base class. The rest of this class works
        /// through the inherited _Element, _ParentForm and _Layout fields rather than these
        /// parameters.
        /// </summary>
        public ucInputTextProperties(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm)
            : base(Element, Prompt, ParentForm)
        {
            // InitializeComponent has to run first, because the next line reads the designer-set
            // size of the scroll container and that size only exists once the controls are built.
            InitializeComponent();

            // The scroll minimum is the designed size, so a small host scrolls instead of
            // squeezing the tabs.
            this.xtraScrollableControlText.AutoScrollMinSize = this.xtraScrollableControlText.Size;
        }

        /// <summary>
        /// Runs once when the panel loads. It prepares the combos and pickers, binds the function
        /// buttons and initializes the child tabs. Then it fills every control from the element and
        /// starts the column fill. Any exception is logged, and the remaining load steps are
        /// skipped.
        /// </summary>
        private void ucInputTextProperties_Load(object sender, EventArgs e)
        {
            try
            {
                // Set while the controls are filled, so the change handlers record no undo
                // steps and leave the change flag alone.
                this._bFormLoading = true;

                // The combos must hold their items before UpdateStatus selects the stored values.
                this.cbShape.Properties.Items.AddEnum(typeof(ITInputText.TextboxShapes));
                // The color named Transparent is taken out of the Web list of each of the five
                // pickers, so none of them offers it as a choice for borders, text or background.
                this.colorBorderColor.RemoveColorByName("Web", "Transparent");
                this.colorForegroundColor.RemoveColorByName("Web", "Transparent");
                this.colorBackgroundColor.RemoveColorByName("Web", "Transparent");
                this.colorDisabledForegroundColor.RemoveColorByName("Web", "Transparent");
                this.colorDisabledBackgroundColor.RemoveColorByName("Web", "Transparent");

                // For an element that is not an ITInputText the cast yields null. The function
                // button binding and the barcode tab are then skipped, while the other child tabs
                // still receive the element as it is.
                ITInputText textElement = this._Element as ITInputText;
                if (textElement != null)
                {
                    // Each function button is handed the property it stands for. The click
                    // handlers near the end open the script editor for that same property, and
                    // UpdateStatus picks each button's image from it.
                    this.fnResponseLen.SetProperty(textElement.ResponseLen);
                    this.fnAllowBlank.SetProperty(textElement.AllowBlank);
                    this.fnElementHidden.SetProperty(textElement.ElementHidden);
                    this.fnElementDisabled.SetProperty(textElement.ElementDisabled);
                    this.fnTabStop.SetProperty(textElement.TabStop);
                    this.fnDoNotStore.SetProperty(textElement.DoNotStore);
                    this.fnOSDefaultStyle.SetProperty(textElement.OSDefaultStyle);
                    this.fnShape.SetProperty(textElement.Shape);
                    this.fnCornerRadius.SetProperty(textElement.CornerRadius);
                    this.fnBorderWidth.SetProperty(textElement.BorderWidth);
                    this.fnBorderColor.SetProperty(textElement.BorderColor);
                    this.fnRectangleBorderTop.SetProperty(textElement.RectangleBorderTop);
                    this.fnRectangleBorderLeft.SetProperty(textElement.RectangleBorderLeft);
                    this.fnRectangleBorderRight.SetProperty(textElement.RectangleBorderRight);
                    this.fnRectangleBorderBottom.SetProperty(textElement.RectangleBorderBottom);
                    this.fnForegroundColor.SetProperty(textElement.ForegroundColor);
                    this.fnBackgroundColor.SetProperty(textElement.BackgroundColor);
                    this.fnDisabledForegroundColor.SetProperty(textElement.DisabledForegroundColor);
                    this.fnDisabledBackgroundColor.SetProperty(textElement.DisabledBackgroundColor);
                    this.fnLeftImage.SetProperty(textElement.LeftImage);
                    this.fnLeftImageWidth.SetProperty(textElement.LeftImageWidth);
                    this.fnLeftImageHeight.SetProperty(textElement.LeftImageHeight);
                    this.fnRightImage.SetProperty(textElement.RightImage);
                    this.fnRightImageWidth.SetProperty(textElement.RightImageWidth);
                    this.fnRightImageHeight.SetProperty(textElement.RightImageHeight);
                }

                // Every child tab shares this panel's tooltipCtrl, so tooltipCtrl_BeforeShow
                // decides the super tip for any script button they show through it.
                this.ucInputTextInput.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
                this.ucInputTextValidation.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
                this.ucInputTextData.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
                // The barcode tab works on the element's SymbologyConfig rather than on the
                // element itself, so it can only be set up when the cast succeeded.
                if (textElement != null)
                    this.ucElementCustomSymbology.Initialize(textElement.SymbologyConfig, this._ParentForm, this.tooltipCtrl);
                this.ucElementPosition.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
                this.ucElementFont.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
                this.ucInputTextAction.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);

                // UpdateStatus sets _bFormLoading on entry and clears it on exit, so once it
                // returns the change handlers are already live again.
                this.UpdateStatus();

                // Filled on a pool thread after UpdateStatus has written the stored field.
                this.FillFieldLists();

                this._bFormLoading = false;
            }
            catch (Exception ex)
            {
                // The failure is logged and not rethrown, so the panel still appears with whatever
                // controls were filled before the exception.
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Copies the element's stored design values into the controls, sets each function button's
        /// image from its property, then has each child tab refresh. It can run at any time to
        /// redraw the panel from the element, because the flag stops the control changes from being
        /// written back as user edits.
        /// </summary>
        public override void UpdateStatus()
        {
            // Set before the try and cleared after the catch, so a logged exception still leaves
            // the handlers live again afterwards.
            this._bFormLoading = true;

            try
            {
                ITInputText textElement = this._Element as ITInputText;
                if (textElement != null)
                {
                    // The name comes only from ElementName's design value. Renaming goes through
                    // btnChangePromptName_Click, not through this box.
                    this.tbElementName.Text = textElement.ElementName.DesignValue;

                    // Database programs pick the field from the column combo; comma-delimited text
                    // files with a header type it into the text box; other text formats hide the row.
                    if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.Database)
                    {
                        this.lbFieldHeader.Text = Resources.ConfigureReceive_DatabaseField;
                        this.lbFieldHeader.Visible = true;
                        this.cbFieldHeader.Visible = true;
                        this.tbFieldHeader.Visible = false;
                        this.btnRefreshFields.Visible = true;
                        // Example: for a Database program whose DBField is Qty, the combo shows
                        // Qty at once, even before the worker has loaded the column list, because
                        // its text is set directly rather than chosen from the items.
                        this.cbFieldHeader.Text = textElement.DBField.DesignValue;
                    }
                    else
                    {
                        // Example: a CommaDelimitedWithHeader program shows the label and the text
                        // box. Any other text format hides both, yet the stored field is still
                        // written into the hidden text box below.
                        bool bHeader = GlobalCore.Program.TextFileFormat.DesignValue == ITGlobalEnums.TextFileFormat.CommaDelimitedWithHeader;
                        this.lbFieldHeader.Text = Resources.ConfigureReceive_FieldHeader;
                        this.lbFieldHeader.Visible = bHeader;
                        this.cbFieldHeader.Visible = false;
                        this.tbFieldHeader.Visible = bHeader;
                        this.btnRefreshFields.Visible = false;
                        this.tbFieldHeader.Text = textElement.DBField.DesignValue;
                    }

                    // The int design value goes straight into the spin edit. The handlers cast the
                    // decimal Value back with (int), which drops any fraction, so 12.7 would be
                    // stored as 12.
                    this.spinResponseLen.Value = textElement.ResponseLen.DesignValue;
                    // GlobalCore works out the function button's image index from the property
                    // itself. Every value row below repeats this pair: control value first, button
                    // image second.
                    this.fnResponseLen.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.ResponseLen);
                    this.chkAllowBlank.Checked = textElement.AllowBlank.DesignValue;
                    this.fnAllowBlank.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.AllowBlank);
                    this.chkElementHidden.Checked = textElement.ElementHidden.DesignValue;
                    this.fnElementHidden.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.ElementHidden);
                    this.chkElementDisabled.Checked = textElement.ElementDisabled.DesignValue;
                    this.fnElementDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.ElementDisabled);
                    this.chkTabStop.Checked = textElement.TabStop.DesignValue;
                    this.fnTabStop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.TabStop);
                    this.chkDoNotStore.Checked = textElement.DoNotStore.DesignValue;
                    this.fnDoNotStore.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.DoNotStore);
                    this.chkOSDefaultStyle.Checked = textElement.OSDefaultStyle.DesignValue;
                    this.fnOSDefaultStyle.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.OSDefaultStyle);
                    // cbShape holds the enum values that Load added with AddEnum, so the stored
                    // shape can be set as the edit value directly.
                    this.cbShape.EditValue = textElement.Shape.DesignValue;
                    this.fnShape.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.Shape);
                    this.spinCornerRadius.Value = textElement.CornerRadius.DesignValue;
                    this.fnCornerRadius.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.CornerRadius);
                    this.spinBorderWidth.Value = textElement.BorderWidth.DesignValue;
                    this.fnBorderWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.BorderWidth);
                    // Custom colors are loaded again for each picker on every refresh. A custom
                    // color saved from one picker therefore shows up in the others after the next
                    // UpdateStatus.
                    this.colorBorderColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
                    // The picker's automatic color is the property's default value rather than a
                    // fixed color, so it follows whatever default the element's property carries.
                    this.colorBorderColor.Properties.AutomaticColor = textElement.BorderColor.DefaultValue;
                    this.colorBorderColor.Color = textElement.BorderColor.DesignValue;
                    this.fnBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.BorderColor);
                    this.chkRectangleBorderTop.Checked = textElement.RectangleBorderTop.DesignValue;
                    this.fnRectangleBorderTop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.RectangleBorderTop);
                    this.chkRectangleBorderLeft.Checked = textElement.RectangleBorderLeft.DesignValue;
                    this.fnRectangleBorderLeft.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.RectangleBorderLeft);
                    this.chkRectangleBorderRight.Checked = textElement.RectangleBorderRight.DesignValue;
                    this.fnRectangleBorderRight.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.RectangleBorderRight);
                    this.chkRectangleBorderBottom.Checked = textElement.RectangleBorderBottom.DesignValue;
                    this.fnRectangleBorderBottom.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.RectangleBorderBottom);
                    this.colorForegroundColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
                    this.colorForegroundColor.Properties.AutomaticColor = textElement.ForegroundColor.DefaultValue;
                    this.colorForegroundColor.Color = textElement.ForegroundColor.DesignValue;
                    this.fnForegroundColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.ForegroundColor);
                    this.colorBackgroundColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
                    this.colorBackgroundColor.Properties.AutomaticColor = textElement.BackgroundColor.DefaultValue;
                    this.colorBackgroundColor.Color = textElement.BackgroundColor.DesignValue;
                    this.fnBackgroundColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.BackgroundColor);
                    this.colorDisabledForegroundColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
                    this.colorDisabledForegroundColor.Properties.AutomaticColor = textElement.DisabledForegroundColor.DefaultValue;
                    this.colorDisabledForegroundColor.Color = textElement.DisabledForegroundColor.DesignValue;
                    this.fnDisabledForegroundColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.DisabledForegroundColor);
                    this.colorDisabledBackgroundColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
                    this.colorDisabledBackgroundColor.Properties.AutomaticColor = textElement.DisabledBackgroundColor.DefaultValue;
                    this.colorDisabledBackgroundColor.Color = textElement.DisabledBackgroundColor.DesignValue;
                    this.fnDisabledBackgroundColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.DisabledBackgroundColor);
                    // The image path is shown exactly as stored. tbLeftImage_EditValueChanged
                    // ignores this assignment because the flag is still set.
                    this.tbLeftImage.Text = textElement.LeftImage.DesignValue;
                    this.fnLeftImage.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.LeftImage);
                    this.spinLeftImageWidth.Value = textElement.LeftImageWidth.DesignValue;
                    this.fnLeftImageWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.LeftImageWidth);
                    this.spinLeftImageHeight.Value = textElement.LeftImageHeight.DesignValue;
                    this.fnLeftImageHeight.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.LeftImageHeight);
                    this.tbRightImage.Text = textElement.RightImage.DesignValue;
                    this.fnRightImage.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.RightImage);
                    this.spinRightImageWidth.Value = textElement.RightImageWidth.DesignValue;
                    this.fnRightImageWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.RightImageWidth);
                    this.spinRightImageHeight.Value = textElement.RightImageHeight.DesignValue;
                    this.fnRightImageHeight.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(textElement.RightImageHeight);
                }

                // The child tabs refresh only after this panel's own controls. Position and font
                // have no UpdateStatus call here and are refreshed through SelectedLayoutChanged
                // instead.
                this.ucInputTextInput.UpdateStatus();
                this.ucInputTextValidation.UpdateStatus();
                this.ucInputTextData.UpdateStatus();
                this.ucElementCustomSymbology.UpdateStatus();
                this.ucElementPosition.SelectedLayoutChanged();
                this.ucElementFont.SelectedLayoutChanged();
                this.ucInputTextAction.UpdateStatus();
            }
            catch (Exception ex)
            {
                // Logged only. Any child tab after the failing call is then not refreshed in this
                // pass.
                ErrorLogging.LogException(ex);
            }

            this._bFormLoading = false;
        }

        /// <summary>
        /// Runs when another layout is selected. Of the child tabs, only position and font are
        /// told.
        /// </summary>
        public override void SelectedLayoutChanged()
        {
            // The layout is stored before the position and font tabs are told, so they read the
            // newly selected layout.
            if (this._ParentForm != null)
            {
                // Without a parent form the stored layout stays as it was, yet both tabs below are
                // still told.
                this._Layout = this._ParentForm.GetCurrentlySelectedLayout();
            }

            this.ucElementPosition.SelectedLayoutChanged();
            this.ucElementFont.SelectedLayoutChanged();
        }

        /// <summary>
        /// A layout refresh reaches the position tab only. The font tab and the others are left as
        /// they are.
        /// </summary>
        public override void SignalLayoutRefresh()
        {
            this.ucElementPosition.SelectedLayoutChanged();
        }

        /// <summary>
        /// Returns the selected tab's caption, or an empty string when no tab is selected or
        /// reading it fails. That caption is what SetCurrentlySelectedTab matches against.
        /// </summary>
        public override string GetCurrentlySelectedTab()
        {
            string strTabName = "";

            try
            {
                if (this.xtraTabControl.SelectedTabPage != null)
                {
                    strTabName = this.xtraTabControl.SelectedTabPage.Text;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return strTabName;
        }

        /// <summary>
        /// Selects the first tab whose caption matches ignoring case, so a stored 'font' would
        /// select a tab captioned 'Font'. An unknown or empty name leaves the current tab selected.
        /// </summary>
        public override void SetCurrentlySelectedTab(string strTabName)
        {
            try
            {
                foreach (XtraTabPage tabPage in this.xtraTabControl.TabPages)
                {
                    if (String.Compare(tabPage.Text, strTabName, true) == 0)
                    {
                        this.xtraTabControl.SelectedTabPage = tabPage;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// No undo step is recorded for a rename here. The change flag is set only when the dialog
        /// returns OK, so Cancel leaves the document unmarked.
        /// </summary>
        private void btnChangePromptName_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                // The dialog renames the element itself; the read-only name box only mirrors the
                // new name.
                frmRenameElement frmRename = new frmRenameElement(textElement);
                if (frmRename.ShowDialog() == DialogResult.OK)
                {
                    this.tbElementName.Text = textElement.ElementName.DesignValue;

                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Only PropertyScriptToolTipButton objects are handled. For any other object the
        /// controller's tip is left unchanged.
        /// </summary>
        private void tooltipCtrl_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            PropertyScriptToolTipButton btn = e.SelectedObject as PropertyScriptToolTipButton;
            if (btn != null)
            {
                SuperToolTip superTip = btn.GetToolTip();
                // A button without a tip returns null, and the tooltip is then suppressed rather
                // than shown empty.
                if (superTip == null)
                {
                    e.Show = false;
                    return;
                }
                e.SuperTip = superTip;
            }
        }

        /// <summary>
        /// Disabling the button first keeps a second click from starting an overlapping fill.
        /// </summary>
        private void FillFieldLists()
        {
            this.btnRefreshFields.Enabled = false;
            // The worker ends with FinishFieldCombos on its success path and its failure path
            // alike, so the button comes back after a failed connection too.
            ThreadPool.QueueUserWorkItem(new WaitCallback(FillFieldListsWorker));
        }

        /// <summary>
        /// These delegate types carry the worker's combo updates back onto the UI thread through
        /// Control.Invoke.
        /// </summary>
        private delegate void ClearFieldCombosDelegate();
        private delegate void AddFieldCombosDelegate(string strItem);
        private delegate void FinishFieldCombosDelegate();

        /// <summary>
        /// Runs on a pool thread and reads the column names of the program's table; every control
        /// access is marshalled to the UI thread.
        /// </summary>
        private void FillFieldListsWorker(object oParam)
        {
            try
            {
                // For programs that do not download from a database nothing is read. The combo
                // keeps its current items and only the button is re-enabled.
                if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.Database)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // The combo is emptied and given a blank first entry before any connection is
                    // tried. A failure later still leaves the blank choice in the list.
                    this.ClearFieldCombos();
                    this.AddFieldCombos("");

                    // The connection string is built in a fixed chain. The program's database name
                    // and the MasterConnection key feed the Download key lookup, and that result
                    // then goes through DecryptDecodeConnectionString.
                    string strConnectionString = OverrideINI.GetOverrideINIParameter("Program", "MasterConnection", GlobalCore.Program.DatabaseName.DesignValue, GlobalCore.Program.sProgramFullPath);
                    strConnectionString = OverrideINI.GetOverrideINIParameter("Program", "Download", strConnectionString, GlobalCore.Program.sProgramFullPath);
                    strConnectionString = ValidationFiles.DecryptDecodeConnectionString(GlobalCore.Program, strConnectionString);

                    // An empty result skips the query, so the combo holds only the blank entry.
                    if (strConnectionString.Length > 0)
                    {
                        // The using block closes the connection even when Open or GetSchema
                        // throws. The exception then reaches the catch below.
                        using (ZalnoLor.DataCore.ITConnection connection = new ZalnoLor.DataCore.ITConnection(strConnectionString))
                        {
                            connection.Open();

                            // The program's table name sits in the third restriction slot with the
                            // others left null, so the Columns schema request is narrowed to that
                            // table.
                            string[] restrictions = { null, null, GlobalCore.Program.TableName.DesignValue, null };
                            DataTable dtColumns = connection.GetSchema("Columns", restrictions);
                            foreach (DataRow drRow in dtColumns.Rows)
                            {
                                // Invoke waits for the UI thread, so column names are added one at
                                // a time in the order the schema rows come back. SafeString
                                // converts each column_name value before it is added.
                                this.AddFieldCombos(GlobalHelpers.SafeString(drRow["column_name"]));
                            }
                        }
                    }

                    // The wait cursor set above is reset here on success and in the catch on
                    // failure.
                    Cursor.Current = Cursors.Default;
                }
            }
            catch
            {
                // Any failure only resets the cursor. No message is shown, and the items added so
                // far stay in the combo.
                Cursor.Current = Cursors.Default;
            }

            // Reached after both the success path and the failure path, so the refresh button
            // comes back unless the panel has been closed.
            this.FinishFieldCombos();
        }

        /// <summary>
        /// A call from the pool thread re-enters this method on the UI thread through Invoke and
        /// returns. The items are therefore only touched on the thread that owns the control.
        /// </summary>
        private void ClearFieldCombos()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ClearFieldCombosDelegate(ClearFieldCombos));
                return;
            }

            this.cbFieldHeader.Properties.Items.Clear();
        }

        /// <summary>
        /// Same marshalling as ClearFieldCombos. The item travels in the argument array, and Invoke
        /// blocks the worker until the add has run.
        /// </summary>
        private void AddFieldCombos(string strItem)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new AddFieldCombosDelegate(AddFieldCombos), new object[] { strItem });
                return;
            }

            this.cbFieldHeader.Properties.Items.Add(strItem);
        }

        private void FinishFieldCombos()
        {
            // The panel may be closed while the worker runs. Invoke on a disposed control throws,
            // so the method stops before marshalling.
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                this.Invoke(new FinishFieldCombosDelegate(FinishFieldCombos));
                return;
            }

            this.btnRefreshFields.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the column list on demand. The button is visible only for database programs,
        /// and it stays disabled until the current fill finishes.
        /// </summary>
        private void btnRefreshFields_Click(object sender, EventArgs e)
        {
            this.FillFieldLists();
        }

        /// <summary>
        /// Used for text files with a header. Each change of the text records its own undo step,
        /// with the previous DBField value as the old value.
        /// </summary>
        private void tbFieldHeader_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                // Undo is recorded before the assignment because it needs the old DesignValue.
                // Recorded afterwards, it would hold the new value as both old and new.
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.DBField, textElement.DBField.DesignValue, this.tbFieldHeader.Text);

                textElement.DBField.DesignValue = this.tbFieldHeader.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Writes the same DBField property as tbFieldHeader does, but from the combo. Text is
        /// read, so a name typed into the combo is stored the same way as a picked item.
        /// </summary>
        private void cbFieldHeader_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.DBField, textElement.DBField.DesignValue, this.cbFieldHeader.Text);

                textElement.DBField.DesignValue = this.cbFieldHeader.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Example: moving the spin from 10 to 20 records undo from 10 to 20, stores 20 and sets
        /// the change flag. The parent form is not asked to update for this value.
        /// </summary>
        private void spinResponseLen_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.ResponseLen, textElement.ResponseLen.DesignValue, (int)this.spinResponseLen.Value);

                textElement.ResponseLen.DesignValue = (int)this.spinResponseLen.Value;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for ResponseLen with the DRAVEVEXScriptLanguage setting. Nothing
        /// happens without a text element or a main form, and this click itself records no undo and
        /// sets no change flag.
        /// </summary>
        private void fnResponseLen_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.ResponseLen, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Follows the same record, store and flag order as the other checks. No parent refresh
        /// follows, unlike the disabled and style checks.
        /// </summary>
        private void chkAllowBlank_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.AllowBlank, textElement.AllowBlank.DesignValue, this.chkAllowBlank.Checked);

                textElement.AllowBlank.DesignValue = this.chkAllowBlank.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Same script editor call as the other function buttons, here for AllowBlank.
        /// </summary>
        private void fnAllowBlank_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.AllowBlank, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Hiding is stored and flagged only. The parent form is not asked to update its status
        /// here, while the disabled check below does ask.
        /// </summary>
        private void chkElementHidden_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.ElementHidden, textElement.ElementHidden.DesignValue, this.chkElementHidden.Checked);

                textElement.ElementHidden.DesignValue = this.chkElementHidden.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for ElementHidden. Without a main form the click does nothing.
        /// </summary>
        private void fnElementHidden_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.ElementHidden, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// After storing, the parent form's UpdateStatus runs. This check, the style check and the
        /// appearance values are the ones that trigger it.
        /// </summary>
        private void chkElementDisabled_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.ElementDisabled, textElement.ElementDisabled.DesignValue, this.chkElementDisabled.Checked);

                textElement.ElementDisabled.DesignValue = this.chkElementDisabled.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for ElementDisabled and changes nothing on this panel.
        /// </summary>
        private void fnElementDisabled_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.ElementDisabled, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Tab stop changes are stored and flagged without a parent refresh.
        /// </summary>
        private void chkTabStop_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.TabStop, textElement.TabStop.DesignValue, this.chkTabStop.Checked);

                textElement.TabStop.DesignValue = this.chkTabStop.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for TabStop. Nothing is written to the element here.
        /// </summary>
        private void fnTabStop_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.TabStop, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// DoNotStore is handled like the other plain flags: undo with the old value, store, change
        /// flag.
        /// </summary>
        private void chkDoNotStore_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.DoNotStore, textElement.DoNotStore.DesignValue, this.chkDoNotStore.Checked);

                textElement.DoNotStore.DesignValue = this.chkDoNotStore.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for DoNotStore.
        /// </summary>
        private void fnDoNotStore_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.DoNotStore, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// After the style flag is stored, the parent form is asked to update its status.
        /// </summary>
        private void chkOSDefaultStyle_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.OSDefaultStyle, textElement.OSDefaultStyle.DesignValue, this.chkOSDefaultStyle.Checked);

                textElement.OSDefaultStyle.DesignValue = this.chkOSDefaultStyle.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for OSDefaultStyle.
        /// </summary>
        private void fnOSDefaultStyle_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.OSDefaultStyle, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// EditValue is unboxed to the shape enum. It holds enum values because Load filled the
        /// items with AddEnum.
        /// </summary>
        private void cbShape_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.Shape, textElement.Shape.DesignValue, (ITInputText.TextboxShapes)this.cbShape.EditValue);

                textElement.Shape.DesignValue = (ITInputText.TextboxShapes)this.cbShape.EditValue;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for Shape. The combo value itself is not touched.
        /// </summary>
        private void fnShape_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.Shape, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Example: a radius spin at 8 stores 8 after recording the old radius, then the parent
        /// form is asked to update its status.
        /// </summary>
        private void spinCornerRadius_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.CornerRadius, textElement.CornerRadius.DesignValue, (int)this.spinCornerRadius.Value);

                textElement.CornerRadius.DesignValue = (int)this.spinCornerRadius.Value;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for CornerRadius.
        /// </summary>
        private void fnCornerRadius_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.CornerRadius, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Border width is stored as an int through the same (int) cast as the other spins, then
        /// the parent form updates.
        /// </summary>
        private void spinBorderWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.BorderWidth, textElement.BorderWidth.DesignValue, (int)this.spinBorderWidth.Value);

                textElement.BorderWidth.DesignValue = (int)this.spinBorderWidth.Value;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for BorderWidth.
        /// </summary>
        private void fnBorderWidth_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.BorderWidth, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// The custom colors are saved after the value. A color defined in this picker is then
        /// loaded into every picker on the next UpdateStatus.
        /// </summary>
        private void colorBorderColor_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.BorderColor, textElement.BorderColor.DesignValue, this.colorBorderColor.Color);

                textElement.BorderColor.DesignValue = this.colorBorderColor.Color;
                GlobalHelpers.SaveCustomColors(this.colorBorderColor.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for BorderColor.
        /// </summary>
        private void fnBorderColor_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.BorderColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Each border side is a separate property with its own undo step. Turning off both top and
        /// bottom takes two edits and leaves two undo entries.
        /// </summary>
        private void chkRectangleBorderTop_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.RectangleBorderTop, textElement.RectangleBorderTop.DesignValue, this.chkRectangleBorderTop.Checked);

                textElement.RectangleBorderTop.DesignValue = this.chkRectangleBorderTop.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for RectangleBorderTop.
        /// </summary>
        private void fnRectangleBorderTop_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.RectangleBorderTop, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Left side of the rectangle border. It is handled the same as the top, with a parent
        /// refresh after storing.
        /// </summary>
        private void chkRectangleBorderLeft_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.RectangleBorderLeft, textElement.RectangleBorderLeft.DesignValue, this.chkRectangleBorderLeft.Checked);

                textElement.RectangleBorderLeft.DesignValue = this.chkRectangleBorderLeft.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for RectangleBorderLeft.
        /// </summary>
        private void fnRectangleBorderLeft_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.RectangleBorderLeft, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Right side of the rectangle border, with its own undo entry and parent refresh.
        /// </summary>
        private void chkRectangleBorderRight_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.RectangleBorderRight, textElement.RectangleBorderRight.DesignValue, this.chkRectangleBorderRight.Checked);

                textElement.RectangleBorderRight.DesignValue = this.chkRectangleBorderRight.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for RectangleBorderRight.
        /// </summary>
        private void fnRectangleBorderRight_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.RectangleBorderRight, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Bottom side of the rectangle border. It is the last of the four independent side flags.
        /// </summary>
        private void chkRectangleBorderBottom_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.RectangleBorderBottom, textElement.RectangleBorderBottom.DesignValue, this.chkRectangleBorderBottom.Checked);

                textElement.RectangleBorderBottom.DesignValue = this.chkRectangleBorderBottom.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for RectangleBorderBottom.
        /// </summary>
        private void fnRectangleBorderBottom_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.RectangleBorderBottom, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Text color. The custom colors are saved after the value, as in the border color handler.
        /// </summary>
        private void colorForegroundColor_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.ForegroundColor, textElement.ForegroundColor.DesignValue, this.colorForegroundColor.Color);

                textElement.ForegroundColor.DesignValue = this.colorForegroundColor.Color;
                GlobalHelpers.SaveCustomColors(this.colorForegroundColor.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for ForegroundColor.
        /// </summary>
        private void fnForegroundColor_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.ForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Background color, stored and followed by the custom color save, the change flag and the
        /// parent refresh.
        /// </summary>
        private void colorBackgroundColor_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.BackgroundColor, textElement.BackgroundColor.DesignValue, this.colorBackgroundColor.Color);

                textElement.BackgroundColor.DesignValue = this.colorBackgroundColor.Color;
                GlobalHelpers.SaveCustomColors(this.colorBackgroundColor.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for BackgroundColor.
        /// </summary>
        private void fnBackgroundColor_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.BackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Text color used when disabled. It is stored independently of the normal text color.
        /// </summary>
        private void colorDisabledForegroundColor_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.DisabledForegroundColor, textElement.DisabledForegroundColor.DesignValue, this.colorDisabledForegroundColor.Color);

                textElement.DisabledForegroundColor.DesignValue = this.colorDisabledForegroundColor.Color;
                GlobalHelpers.SaveCustomColors(this.colorDisabledForegroundColor.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for DisabledForegroundColor.
        /// </summary>
        private void fnDisabledForegroundColor_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.DisabledForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Background color used when disabled, handled like the other three pickers.
        /// </summary>
        private void colorDisabledBackgroundColor_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.DisabledBackgroundColor, textElement.DisabledBackgroundColor.DesignValue, this.colorDisabledBackgroundColor.Color);

                textElement.DisabledBackgroundColor.DesignValue = this.colorDisabledBackgroundColor.Color;
                GlobalHelpers.SaveCustomColors(this.colorDisabledBackgroundColor.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for DisabledBackgroundColor.
        /// </summary>
        private void fnDisabledBackgroundColor_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.DisabledBackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Stores the typed or browsed path as entered. This handler does not check whether the
        /// file exists.
        /// </summary>
        private void tbLeftImage_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.LeftImage, textElement.LeftImage.DesignValue, this.tbLeftImage.Text);

                textElement.LeftImage.DesignValue = this.tbLeftImage.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// An empty string means no file was chosen. Setting the text stores the path through
        /// tbLeftImage_EditValueChanged, which records the undo step.
        /// </summary>
        private void tbLeftImage_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string strFile = ImageFileBrowse(false);
            if (strFile.Length > 0)
            {
                this.tbLeftImage.EditValue = strFile;
            }
        }

        /// <summary>
        /// Opens the script editor for LeftImage.
        /// </summary>
        private void fnLeftImage_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.LeftImage, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Width of the left image, stored as an int with undo and a parent refresh.
        /// </summary>
        private void spinLeftImageWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.LeftImageWidth, textElement.LeftImageWidth.DesignValue, (int)this.spinLeftImageWidth.Value);

                textElement.LeftImageWidth.DesignValue = (int)this.spinLeftImageWidth.Value;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for LeftImageWidth.
        /// </summary>
        private void fnLeftImageWidth_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.LeftImageWidth, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Height of the left image. It is separate from the width, so changing both leaves two
        /// undo entries.
        /// </summary>
        private void spinLeftImageHeight_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.LeftImageHeight, textElement.LeftImageHeight.DesignValue, (int)this.spinLeftImageHeight.Value);

                textElement.LeftImageHeight.DesignValue = (int)this.spinLeftImageHeight.Value;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for LeftImageHeight.
        /// </summary>
        private void fnLeftImageHeight_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.LeftImageHeight, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Right image path, handled like the left one: undo with the old path, store, flag and
        /// parent refresh.
        /// </summary>
        private void tbRightImage_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.RightImage, textElement.RightImage.DesignValue, this.tbRightImage.Text);

                textElement.RightImage.DesignValue = this.tbRightImage.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// An empty string means no file was chosen. Setting the text stores the path through
        /// tbRightImage_EditValueChanged, which records the undo step.
        /// </summary>
        private void tbRightImage_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string strFile = ImageFileBrowse(false);
            if (strFile.Length > 0)
            {
                this.tbRightImage.EditValue = strFile;
            }
        }

        /// <summary>
        /// Opens the script editor for RightImage.
        /// </summary>
        private void fnRightImage_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.RightImage, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Width of the right image, stored through the (int) cast like the other spins.
        /// </summary>
        private void spinRightImageWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.RightImageWidth, textElement.RightImageWidth.DesignValue, (int)this.spinRightImageWidth.Value);

                textElement.RightImageWidth.DesignValue = (int)this.spinRightImageWidth.Value;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for RightImageWidth.
        /// </summary>
        private void fnRightImageWidth_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.RightImageWidth, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Height of the right image. It is the last value handler and follows the same record,
        /// store, flag and refresh order.
        /// </summary>
        private void spinRightImageHeight_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(textElement.RightImageHeight, textElement.RightImageHeight.DesignValue, (int)this.spinRightImageHeight.Value);

                textElement.RightImageHeight.DesignValue = (int)this.spinRightImageHeight.Value;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for RightImageHeight. Like every function button here, it writes
        /// nothing to the element itself.
        /// </summary>
        private void fnRightImageHeight_Click(object sender, EventArgs e)
        {
            ITInputText textElement = this._Element as ITInputText;
            if (textElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(textElement.RightImageHeight, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

    }
}
