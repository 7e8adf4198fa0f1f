using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraTab;

using EvneNex;
using EvneNex.Elements;

using NorsaTec;

namespace ValsaRio.ucPromptLayout.InputCheckbox
{
    public partial class ucInputCheckboxProperties : ucPromptPropertiesBase
    {
        //------------------------------------------------------------------------
        //
        // D e l e g a t e s
        //
        //------------------------------------------------------------------------
        private delegate void ClearFieldCombosDelegate();
        private delegate void AddFieldCombosDelegate(string strItem);
        private delegate void FinishFieldCombosDelegate();

        
        #region Constructors and Destructors

        //------------------------------------------------------------------------
        //
        // C o n s t r u c t o r s / D e s t r u c t o r s
        //
        //------------------------------------------------------------------------
        public ucInputCheckboxProperties(ITElement Element, EvneNex.Prompts.ITPrompt Prompt, frmPromptLayout ParentForm)
            : base(Element, Prompt, ParentForm)
        {
            InitializeComponent();

            // Force the scrollable control to show scrollbars as necessary
            xtraScrollableControlProperties.AutoScrollMinSize = xtraScrollableControlProperties.Size;
        }
        #endregion

        
        #region Methods

        //------------------------------------------------------------------------
        //
        // M e t h o d s
        //
        //------------------------------------------------------------------------
        private void ucInputCheckboxProperties_Load(object sender, EventArgs e)
        {
            try
            {
                // Suppresses the edit-changed handlers while the controls are filled from the
                // element. Otherwise each assignment in UpdateStatus would write the value back,
                // record an undo step and set the change flag.
                _bFormLoading = true;

                // Fill the checkbox type combo list
                cbCheckboxType.Properties.Items.AddEnum(typeof(ITInputCheckbox.CheckboxStyles));

                ITInputCheckbox InputElement = _Element as ITInputCheckbox;

                // Give the position tab the element so it can be setup
                ucElementPosition.Initialize(_Element, _ParentForm, tooltipCtrl);

                // Give the input tab the element so it can be setup
                ucInputCheckboxInput.Initialize(_Element, _ParentForm, tooltipCtrl);

                // Give the font tab the element so it can be setup
                ucElementFont.Initialize(_Element, _ParentForm, tooltipCtrl);

                // Give the checkbox appearance tab the element so it can be setup
                ucInputCheckboxAppearanceCheckbox.Initialize(_Element, _ParentForm, tooltipCtrl);

                // Give the button appearance tab the element so it can be setup
                ucInputCheckboxAppearancePushbutton.Initialize(_Element, _ParentForm, tooltipCtrl);

                // Give the switch appearance tab the element so it can be setup
                ucInputCheckboxAppearanceSwitch.Initialize(_Element, _ParentForm, tooltipCtrl);

                // Give the button tab the element so it can be setup
                ucInputCheckboxPushbutton.Initialize(_Element, _ParentForm, tooltipCtrl);

                // Give the action tab the element so it can be setup
                ucInputCheckboxAction.Initialize(_Element, _ParentForm, tooltipCtrl);

                // Make appropriate tabs visible
                ShowHideAppearanceControls();

                // Load in all the values from the element
                UpdateStatus();

                // Runs after the controls are loaded. The field list is filled later on a pool
                // thread, so cbFieldHeader may show the stored field before its items arrive.
                FillFieldLists();

                // Cleared only after the asynchronous field fill has been queued.
                _bFormLoading = false;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Copies every design value of the element into the controls and then refreshes all child
        /// tabs. Callers should set _bFormLoading around it, or the handlers will write the same
        /// values back.
        /// </summary>
        public override void UpdateStatus()
        {
            try
            {
                ITInputCheckbox InputElement = _Element as ITInputCheckbox;
                if (InputElement != null)
                {
                    tbElementName.Text = InputElement.ElementName.DesignValue;

                    // The download type decides which editor binds DBField. A database download
                    // uses the column combo with a refresh button. A text file download uses a
                    // free-text header box.
                    if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.Database)
                    {
                        // Database Download, setup the database field
                        lbFieldHeader.Text = Properties.Resources.ConfigureReceive_DatabaseField;
                        lbFieldHeader.Visible = true;
                        cbFieldHeader.Visible = true;
                        tbFieldHeader.Visible = false;
                        btnRefreshFields.Visible = true;

                        cbFieldHeader.Text = InputElement.DBField.DesignValue;
                    }
                    else if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.TextFile)
                    {
                        // Text download, setup the header field only if the text file has a header
                        if (GlobalCore.Program.TextFileFormat.DesignValue == ITGlobalEnums.TextFileFormat.CommaDelimitedWithHeader)
                        {
                            lbFieldHeader.Text = Properties.Resources.ConfigureReceive_FieldHeader;
                            lbFieldHeader.Visible = true;
                            cbFieldHeader.Visible = false;
                            tbFieldHeader.Visible = true;
                            btnRefreshFields.Visible = false;

                            // This is the same DBField value that the database branch shows in
                            // cbFieldHeader.
                            tbFieldHeader.Text = InputElement.DBField.DesignValue;
                        }
                        else
                        {
                            lbFieldHeader.Visible = false;
                            cbFieldHeader.Visible = false;
                            tbFieldHeader.Visible = false;
                            btnRefreshFields.Visible = false;
                        }
                    }

                    // Setup all the function buttons
                    fnPromptText.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(InputElement.PromptText);
                    fnSelectedValue.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(InputElement.SelectedValue);
                    fnUnselectedValue.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(InputElement.UnselectedValue);
                    fnDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(InputElement.ElementDisabled);
                    fnTabstop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(InputElement.TabStop);
                    fnHidden.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(InputElement.ElementHidden);

                    // The spin editor is limited to whole numbers from 0 to 999.
                    spinResponseLength.Value = InputElement.ResponseLen.DesignValue;
                    cbCheckboxType.EditValue = InputElement.CheckboxStyle.DesignValue;
                    tbSelectedValue.Text = InputElement.SelectedValue.DesignValue;
                    tbUnselectedValue.Text = InputElement.UnselectedValue.DesignValue;
                    tbPromptText.Text = InputElement.PromptText.DesignValue;
                    chkHidden.Checked = InputElement.ElementHidden.DesignValue;
                    chkDisabled.Checked = InputElement.ElementDisabled.DesignValue;
                    chkTabstop.Checked = InputElement.TabStop.DesignValue;
                    chkDoNotStore.Checked = InputElement.DoNotStore.DesignValue;

                    // Hands each property to its button so the tooltip handler can build that
                    // property's script tooltip.
                    fnSelectedValue.SetProperty(InputElement.SelectedValue);
                    fnUnselectedValue.SetProperty(InputElement.UnselectedValue);
                    fnDisabled.SetProperty(InputElement.ElementDisabled);
                    fnTabstop.SetProperty(InputElement.TabStop);
                    fnHidden.SetProperty(InputElement.ElementHidden);
                }

                // Run the status function for the input, appearance, pushbutton and action tabs
                ucInputCheckboxInput.UpdateStatus();
                ucInputCheckboxAppearanceCheckbox.UpdateStatus();
                ucInputCheckboxAppearancePushbutton.UpdateStatus();
                ucInputCheckboxAppearanceSwitch.UpdateStatus();
                ucInputCheckboxPushbutton.UpdateStatus();
                ucInputCheckboxAction.UpdateStatus();

                // Update the status of the screen position tab
                ucElementPosition.SelectedLayoutChanged();

                // Update the status of the font tab
                ucElementFont.SelectedLayoutChanged();

                // Every editable control below is enabled or disabled from this single flag.
                bool bReadOnly = false;

                btnChangePromptName.Enabled = !bReadOnly;
                spinResponseLength.Enabled = !bReadOnly;
                cbCheckboxType.Enabled = !bReadOnly;
                tbPromptText.Enabled = !bReadOnly;
                tbSelectedValue.Enabled = !bReadOnly;
                tbUnselectedValue.Enabled = !bReadOnly;
                chkHidden.Enabled = !bReadOnly;
                chkDisabled.Enabled = !bReadOnly;
                chkTabstop.Enabled = !bReadOnly;
                chkDoNotStore.Enabled = !bReadOnly;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        // This gets called by the properties grid if the user changes the selection, figure out the layout found in case it has changed programmatically
        public override void SelectedLayoutChanged()
        {
            // Get the currently selected layout if there is a parent form
            if (_ParentForm != null)
            {
                // Re-reads the selected layout because it may have changed in code, not only
                // through a user selection.
                _Layout = _ParentForm.GetCurrentlySelectedLayout();
            }

            // Call the same function on all the child panels
            ucElementPosition.SelectedLayoutChanged();
            ucElementFont.SelectedLayoutChanged();
        }

        // This gets called by the Properties grid if the property state has changed on a prompt for this screen
        public override void SignalLayoutRefresh()
        {
            // Call the same function on all the child panels
            ucElementPosition.SelectedLayoutChanged();
        }

        // This gets the currently selected tab on the properties page
        public override string GetCurrentlySelectedTab()
        {
            // Returns an empty string when no tab is selected.
            string strTabName = "";

            try
            {
                // Go find the currently selected tab page name
                if (xtraTabControlProperties.SelectedTabPage != null)
                {
                    strTabName = xtraTabControlProperties.SelectedTabPage.Text;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return strTabName;

        }

        // This sets the currently selected tab on the properties page
        public override void SetCurrentlySelectedTab(string strTabName)
        {
            try
            {
                // Go find the tab with the right name
                foreach (XtraTabPage xtp in xtraTabControlProperties.TabPages)
                {
                    // Matches on the tab caption, ignoring case, so a tab chosen on another
                    // properties panel with the same caption can be restored. If nothing matches,
                    // the current selection is kept.
                    if (string.Compare(xtp.Text, strTabName, true) == 0)
                    {
                        xtraTabControlProperties.SelectedTabPage = xtp;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        // Function to dynamically setup the script tool tip value
        private void tooltipCtrl_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            // Get the PropertyScriptToolTipButton that is the selected object
            PropertyScriptToolTipButton fn = e.SelectedObject as PropertyScriptToolTipButton;
            // Only script buttons get a dynamic tooltip. Other controls keep their default
            // behaviour.
            if (fn != null)
            {
                DevExpress.Utils.SuperToolTip ToolTip = fn.GetToolTip();
                if (ToolTip == null)
                {
                    // Suppresses the tooltip when the button has no tooltip content, so no empty
                    // box is shown.
                    e.Show = false;
                }
                else
                {
                    e.SuperTip = ToolTip;
                }
            }
        }

        // This function shows and hides the appearance tab pages used based on the checkbox style
        private void ShowHideAppearanceControls()
        {
            ITInputCheckbox InputElement = _Element as ITInputCheckbox;
            if (InputElement != null)
            {
                // Only one appearance panel is visible at a time. All three share the Appearance
                // tab and are docked to fill it. The Pushbutton tab is shown only for the
                // PushButton style.
                switch(InputElement.CheckboxStyle.DesignValue)
                {
                    case ITInputCheckbox.CheckboxStyles.PushButton:
                        ucInputCheckboxAppearanceCheckbox.Visible = false;
                        ucInputCheckboxAppearancePushbutton.Visible = true;
                        ucInputCheckboxAppearanceSwitch.Visible = false;

                        // Hide / Show the checkbox pushbutton Tab
                        xtraTabPagePushbutton.PageVisible = true;
                        break;

                    case ITInputCheckbox.CheckboxStyles.LeftSwitch:
                    case ITInputCheckbox.CheckboxStyles.RightSwitch:
                        ucInputCheckboxAppearanceCheckbox.Visible = false;
                        ucInputCheckboxAppearancePushbutton.Visible = false;
                        ucInputCheckboxAppearanceSwitch.Visible = true;

                        // Hide / Show the checkbox pushbutton Tab
                        xtraTabPagePushbutton.PageVisible = false;
                        break;

                    // Every style other than the pushbutton and switch styles uses the plain
                    // checkbox appearance.
                    default:
                        ucInputCheckboxAppearanceCheckbox.Visible=true;
                        ucInputCheckboxAppearancePushbutton.Visible = false;
                        ucInputCheckboxAppearanceSwitch.Visible = false;

                        // Hide / Show the checkbox pushbutton Tab
                        xtraTabPagePushbutton.PageVisible = false;
                        break;
                }
            }

            // All three panels are refreshed, including hidden ones, so a panel shows current
            // values when a later style change makes it visible.
            ucInputCheckboxAppearanceCheckbox.UpdateStatus();
            ucInputCheckboxAppearancePushbutton.UpdateStatus();
            ucInputCheckboxAppearanceSwitch.UpdateStatus();
        }
        #endregion

        
        #region Events

        //------------------------------------------------------------------------
        //
        // E v e n t s
        //
        //------------------------------------------------------------------------
        private void btnChangePromptName_Click(object sender, EventArgs e)
        {
            ITInputCheckbox InputElement = _Element as ITInputCheckbox;
            if (InputElement != null)
            {
                frmRenameElement ChangeNameForm = new frmRenameElement(InputElement);
                // The name and change flag are updated only when the rename dialog returns OK. The
                // dialog itself changes the element's name.
                if (ChangeNameForm.ShowDialog() == DialogResult.OK)
                {
                    // Update the display to reflect the new name
                    tbElementName.Text = InputElement.ElementName.DesignValue;

                    // Update the change flag
                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.SetChangeFlag();
                    }
                }
            }
        }

        private void spinResponseLength_EditValueChanged(object sender, EventArgs e)
        {
            // If the form is loading ignore the edit changed callbacks
            if (_bFormLoading)
            {
                return;
            }

            ITInputCheckbox InputElement = _Element as ITInputCheckbox;
            if (InputElement != null)
            {
                // Record Argument Property for Undo/Redo
                if (GlobalCore.MainForm != null)
                {
                    // Records the undo entry before assignment, so the old DesignValue is captured
                    // as the value to restore.
                    GlobalCore.MainForm.RecordUndoProperty(InputElement.ResponseLen, InputElement.ResponseLen.DesignValue, (int)spinResponseLength.Value);
                }

                // The spin value is a decimal. Casting to int is exact because IsFloatValue is
                // false and the range is 0 to 999.
                InputElement.ResponseLen.DesignValue = (int)spinResponseLength.Value;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        private void chkHidden_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            ITInputCheckbox InputElement = _Element as ITInputCheckbox;
            if (InputElement != null)
            {
                // Record Argument Property for Undo/Redo
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(InputElement.ElementHidden, InputElement.ElementHidden.DesignValue, chkHidden.Checked);
                }

                InputElement.ElementHidden.DesignValue = chkHidden.Checked;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Opens a script editor for the property. The script can override the checkbox value at
        /// run time.
        /// </summary>
        private void fnHidden_Click(object sender, EventArgs e)
        {
            ITInputCheckbox InputElement = _Element as ITInputCheckbox;
            if (InputElement != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(InputElement.ElementHidden, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        private void chkDisabled_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            ITInputCheckbox InputElement = _Element as ITInputCheckbox;
            if (InputElement != null)
            {
                // Record Argument Property for Undo/Redo
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(InputElement.ElementDisabled, InputElement.ElementDisabled.DesignValue, chkDisabled.Checked);
                }

                InputElement.ElementDisabled.DesignValue = chkDisabled.Checked;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        private void fnDisabled_Click(object sender, EventArgs e)
        {
            ITInputCheckbox InputElement = _Element as ITInputCheckbox;
            if (InputElement != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(InputElement.ElementDisabled, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        private void chkDoNotStore_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            ITInputCheckbox InputElement = _Element as ITInputCheckbox;
            if (InputElement != null)
            {
                // Record Argument Property for Undo/Redo
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(InputElement.DoNotStore, InputElement.DoNotStore.DesignValue, chkDoNotStore.Checked);
                }

                InputElement.DoNotStore.DesignValue = chkDoNotStore.Checked;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        private void cbCheckboxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            ITInputCheckbox InputElement = _Element as ITInputCheckbox;
            if (InputElement != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    // EditValue holds the enum value because the items were added with AddEnum.
                    GlobalCore.MainForm.RecordUndoProperty(InputElement.CheckboxStyle, InputElement.CheckboxStyle.DesignValue, (ITInputCheckbox.CheckboxStyles)cbCheckboxType.EditValue);
                }

                InputElement.CheckboxStyle.DesignValue = (ITInputCheckbox.CheckboxStyles)cbCheckboxType.EditValue;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }

                // Refresh the property grid because we have new Appearance properties
                _ParentForm.UpdateStatus();
            }

            // Adjust the visible appearance tabs
            ShowHideAppearanceControls();
        }

        private void tbSelectedValue_EditValueChanged(object sender, EventArgs e)
        {
            // If the form is loading ignore the edit changed callbacks
            if (_bFormLoading)
            {
                return;
            }

            ITInputCheckbox InputElement = _Element as ITInputCheckbox;
            if (InputElement != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(InputElement.SelectedValue, InputElement.SelectedValue.DesignValue, tbSelectedValue.Text);
                }

                InputElement.SelectedValue.DesignValue = tbSelectedValue.Text;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        private void fnSelectedValue_Click(object sender, EventArgs e)
        {
            ITInputCheckbox InputElement = _Element as ITInputCheckbox;
            if (InputElement != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(InputElement.SelectedValue, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        private void tbUnselectedValue_EditValueChanged(object sender, EventArgs e)
        {
            // If the form is loading ignore the edit changed callbacks
            if (_bFormLoading)
            {
                return;
            }

            ITInputCheckbox InputElement = _Element as ITInputCheckbox;
            if (InputElement != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(InputElement.UnselectedValue, InputElement.UnselectedValue.DesignValue, tbUnselectedValue.Text);
                }

                InputElement.UnselectedValue.DesignValue = tbUnselectedValue.Text;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        private void fnUnselectedValue_Click(object sender, EventArgs e)
        {
            ITInputCheckbox InputElement = _Element as ITInputCheckbox;
            if (InputElement != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(InputElement.UnselectedValue, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        private void tbPromptText_EditValueChanged(object sender, EventArgs e)
        {
            // If the form is loading ignore the edit changed callbacks
            if (_bFormLoading)
            {
                return;
            }

            ITInputCheckbox InputElement = _Element as ITInputCheckbox;
            if (InputElement != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(InputElement.PromptText, InputElement.PromptText.DesignValue, tbPromptText.Text);
                }

                InputElement.PromptText.DesignValue = tbPromptText.Text;
                // The prompt text is also stored in the program's string table under the current
                // language. The key comes from BuildTextPropertyName with an empty suffix. This
                // keeps the localized text in step with the design value.
                InputElement.Parent.Program.stringTable.SetStringTableEntry(GlobalCore.CurrentLanguage, InputElement.BuildTextPropertyName(""), tbPromptText.Text);

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }

                // Refreshes the parent form because the prompt text changes what the layout shows.
                _ParentForm.UpdateStatus();
            }
        }

        private void fnPromptText_Click(object sender, EventArgs e)
        {
            ITInputCheckbox InputElement = _Element as ITInputCheckbox;
            if (InputElement != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(InputElement.PromptText, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

         /// <summary>
         /// Starts an asynchronous refill of the database field list.
         /// </summary>
         private void FillFieldLists()
        {
            // Disable the refresh button
            btnRefreshFields.Enabled = false;

            // Start the Thread to get the fields and fill in the lists
            System.Threading.ThreadPool.QueueUserWorkItem(FillFieldListsWorker, null);
        }

        /// <summary>
        /// Worker that lists the columns of the program's table. It does nothing for other download
        /// types, but it always reaches FinishFieldCombos.
        /// </summary>
        private void FillFieldListsWorker(object oParam)
        {
            try
            {
                // Get the list of database table fields
                if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.Database)
                {
                    // Set the cursor to the wait (hour glass) cursor.
                    Cursor.Current = Cursors.WaitCursor;

                    ClearFieldCombos();
                    // A blank first entry lets the user clear the field binding from the combo,
                    // which does not allow typing.
                    AddFieldCombos("");

                    // Builds the connection string in order. The MasterConnection override starts
                    // from the DatabaseName value. A Download override then replaces that result.
                    // The final string is decrypted and decoded. Reordering these steps changes
                    // which setting wins.
                    string strConnect = ZalnoLor.OverrideINI.GetOverrideINIParameter("Program", "MasterConnection", GlobalCore.Program.DatabaseName.DesignValue, GlobalCore.Program.sProgramFullPath);
                    strConnect = ZalnoLor.OverrideINI.GetOverrideINIParameter("Program", "Download", strConnect, GlobalCore.Program.sProgramFullPath);
                    strConnect = ZalnoLor.ValidationFiles.DecryptDecodeConnectionString(GlobalCore.Program, strConnect);

                    // An empty connection string skips the query, and the list keeps only the
                    // blank entry.
                    if (strConnect.Length > 0)
                    {
                        // Get a reference to the database that stores the program data
                        using (ZalnoLor.DataCore.ITConnection CurrentConnection = new ZalnoLor.DataCore.ITConnection(strConnect))
                        {
                            // Open the connection to the table
                            CurrentConnection.Open();

                            // Get the schema from the server
                            string[] strRestrictions = { null, null, GlobalCore.Program.TableName.DesignValue, null };
                            DataTable schemaDataTable = CurrentConnection.GetSchema("Columns", strRestrictions);

                            foreach (DataRow row in schemaDataTable.Rows)
                            {
                                // SafeString converts a null or DBNull column name to a string
                                // before it is added.
                                AddFieldCombos(NorsaTec.GlobalHelpers.SafeString(row["column_name"]));
                            }
                        }
                    }

                    // Return the cursor to the default cursor.
                    Cursor.Current = Cursors.Default;
                }
            }
            catch
            {
                Cursor.Current = Cursors.Default;
            }

            // Runs after both success and failure so the refresh button is always enabled again.
            FinishFieldCombos();
        }

        private void ClearFieldCombos()
        {
            // Invoke is synchronous. Each clear and add finishes on the UI thread before the
            // worker continues, so items keep the column order.
            if (this.InvokeRequired == true)
            {
                // Make the call on the correct thread
                this.Invoke(new ClearFieldCombosDelegate(ClearFieldCombos), null);
                return;
            }

            cbFieldHeader.Properties.Items.Clear();
        }

        private void AddFieldCombos(string strItem)
        {
            if (this.InvokeRequired == true)
            {
                // Make the call on the correct thread
                this.Invoke(new AddFieldCombosDelegate(AddFieldCombos), strItem );
                return;
            }

            cbFieldHeader.Properties.Items.Add(strItem);
        }

        private void FinishFieldCombos()
        {
            // Sanity checks to make sure this function isn't called when disposing
            if ((this.IsDisposed == true) ||
                (this.Disposing == true))
            {
                return;
            }

            if (this.InvokeRequired == true)
            {
                // Make the call on the correct thread
                this.Invoke(new FinishFieldCombosDelegate(FinishFieldCombos), null);
                return;
            }

            // Reenable the refresh button
            btnRefreshFields.Enabled = true;
        }

        private void btnRefreshFields_Click(object sender, EventArgs e)
        {
            FillFieldLists();
        }

        private void tbFieldHeader_EditValueChanged(object sender, EventArgs e)
        {
            // If the form is loading ignore the edit changed callbacks
            if (_bFormLoading)
            {
                return;
            }

            ITInputCheckbox InputElement = _Element as ITInputCheckbox;
            if (InputElement != null)
            {
                // Record Argument Property for Undo/Redo
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(InputElement.DBField, InputElement.DBField.DesignValue, tbFieldHeader.Text);
                }

                InputElement.DBField.DesignValue = tbFieldHeader.Text;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// The combo allows no typing, so this changes only when an item is picked or Text is
        /// assigned.
        /// </summary>
        private void cbFieldHeader_EditValueChanged(object sender, EventArgs e)
        {
            // If the form is loading ignore the edit changed callbacks
            if (_bFormLoading)
            {
                return;
            }

            ITInputCheckbox InputElement = _Element as ITInputCheckbox;
            if (InputElement != null)
            {
                InputElement.DBField.DesignValue = cbFieldHeader.Text;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

         private void chkTabstop_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            ITInputCheckbox InputElement = _Element as ITInputCheckbox;
            if (InputElement != null)
            {
                // Record Argument Property for Undo/Redo
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(InputElement.TabStop, InputElement.TabStop.DesignValue, chkTabstop.Checked);
                }

                InputElement.TabStop.DesignValue = chkTabstop.Checked;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        private void fnTabstop_Click(object sender, EventArgs e)
        {
            ITInputCheckbox InputElement = _Element as ITInputCheckbox;
            if (InputElement != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(InputElement.TabStop, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }
        #endregion
    }
}
