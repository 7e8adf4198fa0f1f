/*
 * Edits the design-time properties of a calendar input element inside the prompt layout editor.
 * The Load handler binds each script button to its element property, hands the element, parent
 * form and shared tooltip controller to the Position, Font, Input, Appearance and Action panels,
 * then calls UpdateStatus to copy the element's design values into the editors. The _bFormLoading
 * flag is held true while editors are filled from code, so the change handlers ignore those events
 * and only user edits reach the element. Each user edit usually records an undo entry, writes the
 * new design value and sets the main form's change flag. Column names for the database field combo
 * are read on a thread-pool thread and passed back to the UI thread through Invoke.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab;
using NorsaTec;
using ZalnoLor;
using ZalnoLor.DataCore;
using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;

namespace ValsaRio.ucPromptLayout.InputCalendar
{
    public partial class ucInputCalendarProperties : ucPromptPropertiesBase
    {
        /// <summary>
        /// Takes the element being edited, its prompt and the layout form; the base class keeps
        /// them as _Element and _ParentForm, which every handler below reads.
        /// </summary>
        public ucInputCalendarProperties(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm)
          : base(Element, Prompt, ParentForm)
        {
            InitializeComponent();
            // Sets the scroll minimum to the designed size, so the scrollable host shows scroll
            // bars instead of squeezing the tabs once the panel is smaller than 469 by 336.
            this.xtraScrollableControlCalendar.AutoScrollMinSize = this.xtraScrollableControlCalendar.Size;
        }

        private void ucInputCalendarProperties_Load(object sender, EventArgs e)
        {
            try
            {
                // Held true while editors are filled from code, so their CheckedChanged and
                // EditValueChanged handlers return early and record no undo entries.
                this._bFormLoading = true;

                // The day-of-week items must exist before UpdateStatus assigns
                // FirstDayOfWeek.DesignValue as the combo's EditValue, or that value would match
                // no item.
                this.cbFirstDayOfWeek.Properties.Items.AddEnum(typeof(ITInputCalendar.DaysOfWeek));

                if (this._Element is ITInputCalendar)
                {
                    // Each SetProperty call ties a script button to one element property; the
                    // matching click handler later opens a script editor for that same property.
                    ITInputCalendar calendarElement = (ITInputCalendar)this._Element;

                    // Set properties...
                    this.fnFirstDayOfWeek.SetProperty(calendarElement.FirstDayOfWeek);
                    this.fnShowTodayCircle.SetProperty(calendarElement.ShowTodayCircle);
                    this.fnShowTodayLine.SetProperty(calendarElement.ShowTodayLine);
                    this.fnDisabled.SetProperty(calendarElement.ElementDisabled);
                    this.fnHidden.SetProperty(calendarElement.ElementHidden);
                    this.fnTabstop.SetProperty(calendarElement.TabStop);
                }

                // Initialize tabs...
                this.ucElementPosition.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
                // Every panel gets the same tooltip controller, so the BeforeShow handler below
                // supplies tips for script buttons on those tabs too.
                this.ucElementFont.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
                this.ucInputCalendarInput.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
                this.ucInputCalendarAppearance.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
                this.ucInputCalendarAction.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);

                // Update...
                this.UpdateStatus();

                // Fill up field lists on seperate thread...
                this.FillFieldLists();

                this._bFormLoading = false;
            }
            catch (Exception ex)
            {
                // Any failure during loading is logged and swallowed, which can leave the panel
                // partly filled.
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Copies the element's current design values into every editor on the Basic tab and then
        /// asks each sub-panel to refresh itself; the flag is raised first so these assignments
        /// don't write back to the element.
        /// </summary>
        public override void UpdateStatus()
        {
            this._bFormLoading = true;

            try
            {
                // When the element isn't a calendar input, only the sub-panels below are refreshed
                // and the Basic tab keeps whatever it showed before.
                if (this._Element is ITInputCalendar)
                {
                    ITInputCalendar calendarElement = (ITInputCalendar)this._Element;

                    // Update basic values...
                    this.tbElementName.Text = calendarElement.ElementName.DesignValue;

                    // Refresh field list...
                    if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.Database)
                    {
                        // Always show "Database Field" for database downloads...
                        this.lbFieldHeader.Text = Properties.Resources.ConfigureReceive_DatabaseField;
                        // The combo and the text box sit at the same spot, so each branch shows at
                        // most one of them; only the combo gets the refresh button, because only a
                        // database download fills its list.
                        this.lbFieldHeader.Visible = true;
                        this.cbFieldHeader.Visible = true;
                        this.tbFieldHeader.Visible = false;
                        this.btnRefreshFields.Visible = true;

                        // The stored field name is written as combo text, so it still shows even
                        // when the column list hasn't loaded yet or lacks that name.
                        this.cbFieldHeader.Text = calendarElement.DBField.DesignValue;
                    }
                    else if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.TextFile)
                    {
                        // Show "Field Header" for comma-delimited with header...
                        if (GlobalCore.Program.TextFileFormat.DesignValue == ITGlobalEnums.TextFileFormat.CommaDelimitedWithHeader)
                        {
                            this.lbFieldHeader.Text = Properties.Resources.ConfigureReceive_FieldHeader;
                            this.lbFieldHeader.Visible = true;
                            this.cbFieldHeader.Visible = false;
                            this.tbFieldHeader.Visible = true;
                            this.btnRefreshFields.Visible = false;

                            // With a header row the field name is typed freely, since there is no
                            // column list to pick from.
                            this.tbFieldHeader.Text = calendarElement.DBField.DesignValue;
                        }
                        else
                        {
                            // Any other text file format has no field name, so the label, both
                            // editors and the refresh button are all hidden.
                            this.lbFieldHeader.Visible = false;
                            this.cbFieldHeader.Visible = false;
                            this.tbFieldHeader.Visible = false;
                            this.btnRefreshFields.Visible = false;
                        }
                    }

                    // Update properties...
                    this.fnFirstDayOfWeek.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(calendarElement.FirstDayOfWeek);
                    // GlobalCore picks one of the two images in ilFunction from the state of each
                    // property, so the button reflects that property.
                    this.fnShowTodayCircle.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(calendarElement.ShowTodayCircle);
                    this.fnShowTodayLine.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(calendarElement.ShowTodayLine);
                    this.fnDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(calendarElement.ElementDisabled);
                    this.fnHidden.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(calendarElement.ElementHidden);
                    this.fnTabstop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(calendarElement.TabStop);

                    this.chkShowTodayCircle.Checked = calendarElement.ShowTodayCircle.DesignValue;
                    this.chkShowTodayLine.Checked = calendarElement.ShowTodayLine.DesignValue;
                    this.chkHidden.Checked = calendarElement.ElementHidden.DesignValue;
                    this.chkDisabled.Checked = calendarElement.ElementDisabled.DesignValue;
                    this.chkTabstop.Checked = calendarElement.TabStop.DesignValue;
                    this.chkDoNotStore.Checked = calendarElement.DoNotStore.DesignValue;

                    this.cbFirstDayOfWeek.EditValue = calendarElement.FirstDayOfWeek.DesignValue;
                }

                // The sub-panels are refreshed even when the element isn't a calendar input;
                // Position and Font follow the selected layout instead of holding their own
                // status.
                this.ucInputCalendarAppearance.UpdateStatus();
                this.ucInputCalendarAction.UpdateStatus();
                this.ucInputCalendarInput.UpdateStatus();
                this.ucElementPosition.SelectedLayoutChanged();
                this.ucElementFont.SelectedLayoutChanged();

                // Set proper enabled column...
                bool bEnabled = false;
                this.chkHidden.Enabled = !(bEnabled);
                this.chkDisabled.Enabled = !(bEnabled);
                this.chkTabstop.Enabled = !(bEnabled);
                this.chkDoNotStore.Enabled = !(bEnabled);
                this.chkShowTodayCircle.Enabled = !(bEnabled);
                this.chkShowTodayLine.Enabled = !(bEnabled);
                this.cbFirstDayOfWeek.Enabled = !(bEnabled);
            }
            catch (Exception ex)
            {
                // An exception here is logged, and the flag is still cleared below because that
                // step sits outside the try.
                ErrorLogging.LogException(ex);
            }

            this._bFormLoading = false;
        }

        /// <summary>
        /// Caches the layout the parent form now has selected, then lets the Position and Font
        /// panels reload their values for it; with no parent form the cached layout stays
        /// unchanged.
        /// </summary>
        public override void SelectedLayoutChanged()
        {
            if (this._ParentForm != null)
            { 
                this._Layout = this._ParentForm.GetCurrentlySelectedLayout();
            }

            this.ucElementPosition.SelectedLayoutChanged();
            this.ucElementFont.SelectedLayoutChanged();
        }

        /// <summary>
        /// Only position values are reloaded, unlike SelectedLayoutChanged, which also refreshes
        /// the font panel and re-reads the layout.
        /// </summary>
        public override void SignalLayoutRefresh()
        {
            this.ucElementPosition.SelectedLayoutChanged();
        }

        /// <summary>
        /// Returns the caption of the active tab, such as "Basic" or "Position", or an empty string
        /// when none is selected; SetCurrentlySelectedTab accepts the same text.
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
        /// Selects the first tab whose caption matches, ignoring case, so "basic" finds "Basic";
        /// with no match the current tab stays selected.
        /// </summary>
        public override void SetCurrentlySelectedTab(string strTabName)
        {
            try
            {
                // Find tab with that name...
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

        private void btnChangeElementName_Click(object sender, EventArgs e)
        {
            // The rename dialog takes the calendar element itself, so any other element type
            // leaves the button doing nothing.
            if (!(this._Element is ITInputCalendar))
            {
                return;
            }

            ITInputCalendar elementInputCalendar = (ITInputCalendar)this._Element;

            frmRenameElement dlgRenameElement = new frmRenameElement(elementInputCalendar);
            if (dlgRenameElement.ShowDialog() == DialogResult.OK)
            {
                // The name text box is read-only, so it changes only here, after the dialog
                // returns OK, by re-reading the element's name.
                this.tbElementName.Text = elementInputCalendar.ElementName.DesignValue;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// For a script button, shows the SuperToolTip that button builds for its property and
        /// cancels the tip when it builds none; tips for any other control are left as the
        /// controller would show them.
        /// </summary>
        private void tooltipCtrl_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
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
        /// Pushes the Hidden check box into the element; the same undo, assign and change-flag
        /// order repeats in the handlers below.
        /// </summary>
        private void chkHidden_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading == true)
            {
                return;
            }

            if (this._Element is ITInputCalendar)
            {
                ITInputCalendar calendarElement = (ITInputCalendar)this._Element;

                if (GlobalCore.MainForm != null)
                {
                    // The undo entry is recorded before assigning, while DesignValue still holds
                    // the old value; reversing the two would store identical old and new values.
                    GlobalCore.MainForm.RecordUndoProperty(calendarElement.ElementHidden, calendarElement.ElementHidden.DesignValue, this.chkHidden.Checked);
                }

                calendarElement.ElementHidden.DesignValue = this.chkHidden.Checked;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Opens a script editor for the Hidden property, in the language passed here.
        /// </summary>
        private void fnHidden_Click(object sender, EventArgs e)
        {
            if (this._Element is ITInputCalendar)
            {
                ITInputCalendar calendarElement = (ITInputCalendar)this._Element;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(calendarElement.ElementHidden, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Same pattern as the Hidden handler, for the Disabled property.
        /// </summary>
        private void chkDisabled_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading == true)
            {
                return;
            }

            if (this._Element is ITInputCalendar)
            {
                ITInputCalendar calendarElement = (ITInputCalendar)this._Element;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(calendarElement.ElementDisabled, calendarElement.ElementDisabled.DesignValue, this.chkDisabled.Checked);
                }

                calendarElement.ElementDisabled.DesignValue = this.chkDisabled.Checked;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        private void fnDisabled_Click(object sender, EventArgs e)
        {
            if (this._Element is ITInputCalendar)
            {
                ITInputCalendar calendarElement = (ITInputCalendar)this._Element;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(calendarElement.ElementDisabled, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Same pattern, for the DoNotStore property; unlike the other check boxes it has no script
        /// button.
        /// </summary>
        private void chkDoNotStore_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading == true)
            {
                return;
            }

            if (this._Element is ITInputCalendar)
            {
                ITInputCalendar calendarElement = (ITInputCalendar)this._Element;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(calendarElement.DoNotStore, calendarElement.DoNotStore.DesignValue, this.chkDoNotStore.Checked);
                }

                calendarElement.DoNotStore.DesignValue = this.chkDoNotStore.Checked;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Disables the refresh button before queuing the worker; FinishFieldCombos enables it
        /// again once the worker ends, so a second click can't start an overlapping fill.
        /// </summary>
        private void FillFieldLists()
        {
            // Disable refresh button...
            this.btnRefreshFields.Enabled = false;

            // Fill lists on a pool thread...
            ThreadPool.QueueUserWorkItem(new WaitCallback(FillFieldListsWorker));
        }

        /// <summary>
        /// Delegates used with Invoke so the worker's changes to the combo run on the thread that
        /// owns the control.
        /// </summary>
        private delegate void ClearFieldCombosDelegate();
        private delegate void AddFieldCombosDelegate(string strItem);
        private delegate void FinishFieldCombosDelegate();

        /// <summary>
        /// Runs on a thread-pool thread and touches controls only through ClearFieldCombos,
        /// AddFieldCombos and FinishFieldCombos, which marshal themselves to the UI thread.
        /// </summary>
        private void FillFieldListsWorker(object oParam)
        {
            try
            {
                // Only fill combo if database download...
                if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.Database)
                {
                    // Set wait cursor...
                    Cursor.Current = Cursors.WaitCursor;

                    // Clear out combos...
                    this.ClearFieldCombos();

                    // Add empty string item...
                    this.AddFieldCombos("");

                    // Attempt to connect...
                    string strConnectionString = OverrideINI.GetOverrideINIParameter("Program", "MasterConnection", GlobalCore.Program.DatabaseName.DesignValue, GlobalCore.Program.sProgramFullPath);
                    // Each lookup gets the previous result as its third argument, starting from
                    // the program's database name; the final string goes through ValidationFiles
                    // before use.
                    strConnectionString = OverrideINI.GetOverrideINIParameter("Program", "Download", strConnectionString, GlobalCore.Program.sProgramFullPath);
                    strConnectionString = ValidationFiles.DecryptDecodeConnectionString(GlobalCore.Program, strConnectionString);

                    // Ensure connection string is okay...
                    if (strConnectionString.Length > 0)
                    {
                        // Create connection object...
                        using (ITConnection connection = new ITConnection(strConnectionString))
                        {
                            // Opening the connection or reading the schema may throw; the catch
                            // below resets the cursor and drops the error, leaving only the empty
                            // item in the list.
                            connection.Open();

                            // Get all column names of specified table...
                            string[] storedProcFilter = { null, null, GlobalCore.Program.TableName.DesignValue, null };
                            // Only the third of the four restriction values is set, to the
                            // program's table name, so the column rows returned are those of that
                            // table.
                            DataTable dtColumns = connection.GetSchema("Columns", storedProcFilter);

                            // Grab column names and add to combo...
                            foreach (DataRow drRow in dtColumns.Rows)
                            {
                                // Each row's column_name value passes through SafeString before
                                // being added, one Invoke per column.
                                this.AddFieldCombos(GlobalHelpers.SafeString(drRow["column_name"]));
                            }
                        }
                    }

                    // Finished, reset cursor...
                    Cursor.Current = Cursors.Default;
                }
            }
            catch
            {
                // Finished, reset cursor...
                Cursor.Current = Cursors.Default;
            }

            // Runs after both success and failure, and also when the download isn't a database, so
            // the refresh button is always enabled again.
            this.FinishFieldCombos();
        }

        /// <summary>
        /// Called from the worker; when it runs off the UI thread it re-invokes itself there and
        /// returns, so the clear happens only on the owning thread.
        /// </summary>
        private void ClearFieldCombos()
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new ClearFieldCombosDelegate(ClearFieldCombos));
                return;
            }

            this.cbFieldHeader.Properties.Items.Clear();
        }

        /// <summary>
        /// Same marshaling as ClearFieldCombos, passing the item text through the Invoke argument
        /// array.
        /// </summary>
        private void AddFieldCombos(string strItem)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new AddFieldCombosDelegate(AddFieldCombos), new object[] { strItem });
                return;
            }

            this.cbFieldHeader.Properties.Items.Add(strItem);
        }

        private void FinishFieldCombos()
        {
            // Check for valid handle...
            if (this.IsDisposed == true || this.Disposing == true)
            {
                // The panel may have been closed while the worker ran; this returns before Invoke,
                // which needs a live control.
                return;
            }

            if (this.InvokeRequired == true)
            {
                this.Invoke(new FinishFieldCombosDelegate(FinishFieldCombos));
                return;
            }

            // Reenable refresh button...
            this.btnRefreshFields.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the column list on demand, for example after the table's columns have changed.
        /// </summary>
        private void btnRefreshFields_Click(object sender, EventArgs e)
        {
            this.FillFieldLists();
        }

        /// <summary>
        /// The designer also wires EnabledChanged to this handler, so enabling or disabling the
        /// text box, outside loading, writes its current text back to DBField as well.
        /// </summary>
        private void tbFieldHeader_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading == true)
            {
                return;
            }

            if (this._Element is ITInputCalendar)
            {
                ITInputCalendar calendarElement = (ITInputCalendar)this._Element;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(calendarElement.DBField, calendarElement.DBField.DesignValue, this.tbFieldHeader.Text);
                }

                calendarElement.DBField.DesignValue = this.tbFieldHeader.Text;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Writes the combo text to DBField and sets the change flag; this path records no undo
        /// entry. EnabledChanged is wired here too, as for the text box.
        /// </summary>
        private void cbFieldHeader_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading == true)
            {
                return;
            }

            if (this._Element is ITInputCalendar)
            {
                ITInputCalendar calendarElement = (ITInputCalendar)this._Element;

                calendarElement.DBField.DesignValue = this.cbFieldHeader.Text;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Same pattern as the Hidden handler, for the TabStop property.
        /// </summary>
        private void chkTabstop_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading == true)
            {
                return;
            }

            if (this._Element is ITInputCalendar)
            {
                ITInputCalendar calendarElement = (ITInputCalendar)this._Element;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(calendarElement.TabStop, calendarElement.TabStop.DesignValue, this.chkTabstop.Checked);
                }

                calendarElement.TabStop.DesignValue = this.chkTabstop.Checked;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Opens a script editor for the TabStop property.
        /// </summary>
        private void fnTabstop_Click(object sender, EventArgs e)
        {
            if (this._Element is ITInputCalendar)
            {
                ITInputCalendar calendarElement = (ITInputCalendar)this._Element;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(calendarElement.TabStop, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Like the other check boxes, but afterwards it also calls the parent form's UpdateStatus,
        /// so that form is refreshed after the today-circle change.
        /// </summary>
        private void chkShowTodayCircle_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading == true)
            {
                return;
            }

            if (this._Element is ITInputCalendar)
            {
                ITInputCalendar calendarElement = (ITInputCalendar)this._Element;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(calendarElement.ShowTodayCircle, calendarElement.ShowTodayCircle.DesignValue, this.chkShowTodayCircle.Checked);
                }

                calendarElement.ShowTodayCircle.DesignValue = this.chkShowTodayCircle.Checked;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens a script editor for the ShowTodayCircle property.
        /// </summary>
        private void fnShowTodayCircle_Click(object sender, EventArgs e)
        {
            if (this._Element is ITInputCalendar)
            {
                ITInputCalendar calendarElement = (ITInputCalendar)this._Element;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(calendarElement.ShowTodayCircle, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Same as the today-circle handler, including the parent form refresh, for the
        /// ShowTodayLine property.
        /// </summary>
        private void chkShowTodayLine_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading == true)
            {
                return;
            }

            if (this._Element is ITInputCalendar)
            {
                ITInputCalendar calendarElement = (ITInputCalendar)this._Element;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(calendarElement.ShowTodayLine, calendarElement.ShowTodayLine.DesignValue, this.chkShowTodayLine.Checked);
                }

                calendarElement.ShowTodayLine.DesignValue = this.chkShowTodayLine.Checked;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens a script editor for the ShowTodayLine property.
        /// </summary>
        private void fnShowTodayLine_Click(object sender, EventArgs e)
        {
            if (this._Element is ITInputCalendar)
            {
                ITInputCalendar calendarElement = (ITInputCalendar)this._Element;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(calendarElement.ShowTodayLine, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// The cast requires the combo's EditValue to hold a DaysOfWeek value, which the enum items
        /// added in Load supply; the parent form is refreshed after the change.
        /// </summary>
        private void cbFirstDayOfWeek_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading == true)
            {
                return;
            }

            if (this._Element is ITInputCalendar)
            {
                ITInputCalendar calendarElement = (ITInputCalendar)this._Element;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(calendarElement.FirstDayOfWeek, calendarElement.FirstDayOfWeek.DesignValue, (ITInputCalendar.DaysOfWeek)this.cbFirstDayOfWeek.EditValue);
                }

                calendarElement.FirstDayOfWeek.DesignValue = (ITInputCalendar.DaysOfWeek)this.cbFirstDayOfWeek.EditValue;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }

                this._ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens a script editor for the FirstDayOfWeek property.
        /// </summary>
        private void fnFirstDayOfWeek_Click(object sender, EventArgs e)
        {
            if (this._Element is ITInputCalendar)
            {
                ITInputCalendar calendarElement = (ITInputCalendar)this._Element;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(calendarElement.FirstDayOfWeek, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }
    }
}
