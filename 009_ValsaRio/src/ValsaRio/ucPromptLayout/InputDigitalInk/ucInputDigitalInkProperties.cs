/*
 * Shows and edits the settings of one digital ink input element across several tabs, and fills the
 * database field list on a pool thread. Load binds the script buttons, hands the element to each
 * child tab, copies stored values into the controls through UpdateStatus, and then starts the
 * field-list fill. While _bFormLoading is set, every change handler returns early, so filling the
 * controls writes nothing back. Each user edit follows the same order: record the old and new
 * value for undo, assign the new design value, then set the main form's change flag. The tab title
 * is the key that GetCurrentlySelectedTab and SetCurrentlySelectedTab pass between panels.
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

namespace ValsaRio.ucPromptLayout.InputDigitalInk
{
    /// <summary>
    /// Properties panel for one digital ink (signature) element: basic, appearance, caption,
    /// position and action tabs. Every user edit records undo and sets the change flag.
    /// </summary>
    public partial class ucInputDigitalInkProperties : ucPromptPropertiesBase
    {
        /// <summary>
        /// Element, prompt and parent form go straight to the base constructor; the handlers below
        /// read the element and parent form through _Element and _ParentForm.
        /// </summary>
        public ucInputDigitalInkProperties(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm)
            : base(Element, Prompt, ParentForm)
        {
            // Must run before the scroll setup below, because that setup reads the scrollable
            // control's designed size.
            InitializeComponent();

            // The scroll minimum is the designed size, so a small host scrolls instead of
            // squeezing the tabs.
            this.xtraScrollableControlDigitalInk.AutoScrollMinSize = this.xtraScrollableControlDigitalInk.Size;
        }

        private void ucInputDigitalInkProperties_Load(object sender, EventArgs e)
        {
            try
            {
                // Set while the controls are filled, so the change handlers record no undo
                // steps and leave the change flag alone.
                this._bFormLoading = true;

                // For an element that is not digital ink, the script buttons stay unbound, but the
                // child tabs below still receive it.
                ITInputDigitalInk inkElement = this._Element as ITInputDigitalInk;
                if (inkElement != null)
                {
                    // SetProperty binds each script button to its element property, which the
                    // tooltip handler and the click handlers later use.
                    this.fnAllowBlank.SetProperty(inkElement.AllowBlank);
                    this.fnElementHidden.SetProperty(inkElement.ElementHidden);
                    this.fnElementDisabled.SetProperty(inkElement.ElementDisabled);
                    this.fnTabStop.SetProperty(inkElement.TabStop);
                    this.fnDoNotStore.SetProperty(inkElement.DoNotStore);
                }

                // Every child tab gets the same element, parent form and shared tooltip controller
                // before UpdateStatus asks them to refresh.
                this.ucInputDigitalInkAppearance.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
                this.ucInputDigitalInkCaption.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
                this.ucElementPosition.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
                this.ucInputDigitalInkAction.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);

                // UpdateStatus sets and clears _bFormLoading itself, so at its end the flag is
                // already false.
                this.UpdateStatus();

                // Filled on a pool thread after UpdateStatus has written the stored field.
                this.FillFieldLists();

                this._bFormLoading = false;
            }
            catch (Exception ex)
            {
                // A failure is only logged, and the panel stays with whatever it had filled so
                // far.
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Copies the element's design values into this tab's controls, then refreshes each child
        /// tab. It can be called again at any time to resync the panel with the model.
        /// </summary>
        public override void UpdateStatus()
        {
            this._bFormLoading = true;

            try
            {
                ITInputDigitalInk inkElement = this._Element as ITInputDigitalInk;
                if (inkElement != null)
                {
                    // The name box only mirrors the name; renaming goes through
                    // btnChangePromptName_Click.
                    this.tbElementName.Text = inkElement.ElementName.DesignValue;

                    // Database programs pick the field from the column combo; comma-delimited text
                    // files with a header type it into the text box; other text formats hide the row.
                    if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.Database)
                    {
                        // For a database program the combo is shown and the text box hidden, and
                        // the combo's text is set from the stored field name, even if the list has
                        // not been filled yet.
                        this.lbFieldHeader.Text = Resources.ConfigureReceive_DatabaseField;
                        this.lbFieldHeader.Visible = true;
                        this.cbFieldHeader.Visible = true;
                        this.tbFieldHeader.Visible = false;
                        this.btnRefreshFields.Visible = true;
                        this.cbFieldHeader.Text = inkElement.DBField.DesignValue;
                    }
                    else
                    {
                        // For a text program the row is shown only for the
                        // comma-delimited-with-header format. For any other text format, the label
                        // and the text box are hidden but still receive the stored value.
                        bool bHeader = GlobalCore.Program.TextFileFormat.DesignValue == ITGlobalEnums.TextFileFormat.CommaDelimitedWithHeader;
                        this.lbFieldHeader.Text = Resources.ConfigureReceive_FieldHeader;
                        this.lbFieldHeader.Visible = bHeader;
                        this.cbFieldHeader.Visible = false;
                        this.tbFieldHeader.Visible = bHeader;
                        this.btnRefreshFields.Visible = false;
                        this.tbFieldHeader.Text = inkElement.DBField.DesignValue;
                    }

                    // Each checkbox shows the design value, and the paired script button's image
                    // comes from GlobalCore for the same property.
                    this.chkAllowBlank.Checked = inkElement.AllowBlank.DesignValue;
                    this.fnAllowBlank.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(inkElement.AllowBlank);
                    this.chkElementHidden.Checked = inkElement.ElementHidden.DesignValue;
                    this.fnElementHidden.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(inkElement.ElementHidden);
                    this.chkElementDisabled.Checked = inkElement.ElementDisabled.DesignValue;
                    this.fnElementDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(inkElement.ElementDisabled);
                    this.chkTabStop.Checked = inkElement.TabStop.DesignValue;
                    this.fnTabStop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(inkElement.TabStop);
                    this.chkDoNotStore.Checked = inkElement.DoNotStore.DesignValue;
                    this.fnDoNotStore.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(inkElement.DoNotStore);
                }

                this.ucInputDigitalInkAppearance.UpdateStatus();
                this.ucInputDigitalInkCaption.UpdateStatus();
                // The position tab is refreshed through SelectedLayoutChanged instead of
                // UpdateStatus.
                this.ucElementPosition.SelectedLayoutChanged();
                this.ucInputDigitalInkAction.UpdateStatus();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            // This runs after the catch, so the guard is cleared even when the refresh above
            // throws.
            this._bFormLoading = false;
        }

        public override void SelectedLayoutChanged()
        {
            // The layout is stored before the position and font tabs are told, so they read the
            // newly selected layout.
            if (this._ParentForm != null)
            {
                this._Layout = this._ParentForm.GetCurrentlySelectedLayout();
            }

            this.ucElementPosition.SelectedLayoutChanged();
        }

        public override void SignalLayoutRefresh()
        {
            // Unlike SelectedLayoutChanged, this does not fetch the layout again. It only has the
            // position tab re-read the layout it already has.
            this.ucElementPosition.SelectedLayoutChanged();
        }

        public override string GetCurrentlySelectedTab()
        {
            // Returns an empty string when no tab page is selected or when reading the selection
            // throws.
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

        public override void SetCurrentlySelectedTab(string strTabName)
        {
            try
            {
                foreach (XtraTabPage tabPage in this.xtraTabControl.TabPages)
                {
                    // The match ignores case and stops at the first page with that title. If no
                    // title matches, the current selection is left unchanged.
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

        private void btnChangePromptName_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk inkElement = this._Element as ITInputDigitalInk;
            if (inkElement != null)
            {
                // The dialog renames the element itself; the read-only name box only mirrors the
                // new name.
                frmRenameElement frmRename = new frmRenameElement(inkElement);
                // On cancel, the name box and the change flag are left untouched.
                if (frmRename.ShowDialog() == DialogResult.OK)
                {
                    this.tbElementName.Text = inkElement.ElementName.DesignValue;

                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        private void tooltipCtrl_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            // Only script buttons are handled here; tooltips for any other object pass through
            // unchanged.
            PropertyScriptToolTipButton btn = e.SelectedObject as PropertyScriptToolTipButton;
            if (btn != null)
            {
                SuperToolTip superTip = btn.GetToolTip();
                if (superTip == null)
                {
                    // A script button that has no tooltip content shows nothing, instead of an
                    // empty tip.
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
            // Queuing returns at once, so Load finishes while the combo is still being filled.
            ThreadPool.QueueUserWorkItem(new WaitCallback(FillFieldListsWorker));
        }

        /// <summary>
        /// These delegate types let the helper methods re-invoke themselves on the UI thread.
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
                // For a non-database program no query runs, and FinishFieldCombos simply
                // re-enables the button.
                if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.Database)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // The list is emptied before reloading, so a refresh does not duplicate names.
                    // The empty entry added next is always the first item.
                    this.ClearFieldCombos();
                    this.AddFieldCombos("");

                    // Each lookup takes the previous result as its default value, so the
                    // "Download" lookup is applied last.
                    string strConnectionString = OverrideINI.GetOverrideINIParameter("Program", "MasterConnection", GlobalCore.Program.DatabaseName.DesignValue, GlobalCore.Program.sProgramFullPath);
                    strConnectionString = OverrideINI.GetOverrideINIParameter("Program", "Download", strConnectionString, GlobalCore.Program.sProgramFullPath);
                    strConnectionString = ValidationFiles.DecryptDecodeConnectionString(GlobalCore.Program, strConnectionString);

                    // An empty connection string skips the query, which leaves only the blank
                    // entry in the combo.
                    if (strConnectionString.Length > 0)
                    {
                        // The using block disposes the connection even when the schema query
                        // throws.
                        using (ZalnoLor.DataCore.ITConnection connection = new ZalnoLor.DataCore.ITConnection(strConnectionString))
                        {
                            connection.Open();

                            // The four-slot restriction array puts the program's table name in the
                            // third slot and leaves the other three open.
                            string[] restrictions = { null, null, GlobalCore.Program.TableName.DesignValue, null };
                            DataTable dtColumns = connection.GetSchema("Columns", restrictions);
                            foreach (DataRow drRow in dtColumns.Rows)
                            {
                                // Each column name is added through a separate synchronous call to
                                // the UI thread, so names appear in the order the schema table
                                // returns them.
                                this.AddFieldCombos(GlobalHelpers.SafeString(drRow["column_name"]));
                            }
                        }
                    }

                    Cursor.Current = Cursors.Default;
                }
            }
            catch
            {
                // Any failure, such as a bad connection or a failing schema query, ends quietly
                // and keeps the names added so far.
                Cursor.Current = Cursors.Default;
            }

            // This runs on every path, so the refresh button is always re-enabled unless the panel
            // has been disposed.
            this.FinishFieldCombos();
        }

        private void ClearFieldCombos()
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks this worker until the UI thread has run the call, so a later add
                // can never arrive before the clear.
                this.Invoke(new ClearFieldCombosDelegate(ClearFieldCombos));
                return;
            }

            this.cbFieldHeader.Properties.Items.Clear();
        }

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
            // If the panel is closed while the query runs, the worker stops here and does not
            // touch the disposed controls.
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

        private void btnRefreshFields_Click(object sender, EventArgs e)
        {
            // The refresh button stays disabled until this new fill finishes.
            this.FillFieldLists();
        }

        private void tbFieldHeader_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            // The text box and the combo both write the same DBField property. UpdateStatus shows
            // only one of them, depending on the download type.
            ITInputDigitalInk inkElement = this._Element as ITInputDigitalInk;
            if (inkElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(inkElement.DBField, inkElement.DBField.DesignValue, this.tbFieldHeader.Text);

                inkElement.DBField.DesignValue = this.tbFieldHeader.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void cbFieldHeader_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputDigitalInk inkElement = this._Element as ITInputDigitalInk;
            if (inkElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(inkElement.DBField, inkElement.DBField.DesignValue, this.cbFieldHeader.Text);

                // The combo's text, not a selected item, is stored, so a name typed by hand is
                // kept as is.
                inkElement.DBField.DesignValue = this.cbFieldHeader.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void chkAllowBlank_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputDigitalInk inkElement = this._Element as ITInputDigitalInk;
            if (inkElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(inkElement.AllowBlank, inkElement.AllowBlank.DesignValue, this.chkAllowBlank.Checked);

                // Example: unchecking a box whose stored value is true records the change true to
                // false, then stores false.
                inkElement.AllowBlank.DesignValue = this.chkAllowBlank.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnAllowBlank_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk inkElement = this._Element as ITInputDigitalInk;
            if (inkElement != null && GlobalCore.MainForm != null)
            {
                // Opens the script editor for this one property; the checkbox's design value is
                // left unchanged.
                GlobalCore.MainForm.AddScriptEditorForm(inkElement.AllowBlank, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void chkElementHidden_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputDigitalInk inkElement = this._Element as ITInputDigitalInk;
            if (inkElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(inkElement.ElementHidden, inkElement.ElementHidden.DesignValue, this.chkElementHidden.Checked);

                inkElement.ElementHidden.DesignValue = this.chkElementHidden.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnElementHidden_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk inkElement = this._Element as ITInputDigitalInk;
            if (inkElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(inkElement.ElementHidden, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void chkElementDisabled_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputDigitalInk inkElement = this._Element as ITInputDigitalInk;
            if (inkElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(inkElement.ElementDisabled, inkElement.ElementDisabled.DesignValue, this.chkElementDisabled.Checked);

                inkElement.ElementDisabled.DesignValue = this.chkElementDisabled.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                // Of all the checkboxes, only the disabled setting also refreshes the whole layout
                // form after it is stored.
                this._ParentForm.UpdateStatus();
            }
        }

        private void fnElementDisabled_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk inkElement = this._Element as ITInputDigitalInk;
            if (inkElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(inkElement.ElementDisabled, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void chkTabStop_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputDigitalInk inkElement = this._Element as ITInputDigitalInk;
            if (inkElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(inkElement.TabStop, inkElement.TabStop.DesignValue, this.chkTabStop.Checked);

                inkElement.TabStop.DesignValue = this.chkTabStop.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnTabStop_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk inkElement = this._Element as ITInputDigitalInk;
            if (inkElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(inkElement.TabStop, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void chkDoNotStore_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputDigitalInk inkElement = this._Element as ITInputDigitalInk;
            if (inkElement != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(inkElement.DoNotStore, inkElement.DoNotStore.DesignValue, this.chkDoNotStore.Checked);

                inkElement.DoNotStore.DesignValue = this.chkDoNotStore.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnDoNotStore_Click(object sender, EventArgs e)
        {
            ITInputDigitalInk inkElement = this._Element as ITInputDigitalInk;
            if (inkElement != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(inkElement.DoNotStore, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

    }
}
