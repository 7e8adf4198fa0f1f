/*
 * Edits the properties of a single input listview element in the prompt layout designer. The Basic
 * tab's controls edit the element here, and the other tabs are sub-panels that get the same
 * element, parent form and tooltip controller. Load fills the controls inside the _bFormLoading
 * guard, so the change handlers skip writing values back while controls are being filled. Each
 * edit records an undo entry with the old and new values, writes the element's DesignValue and
 * sets the main form's change flag. Database column names for the field combo are fetched on a
 * thread-pool thread and added to the combo on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using NorsaTec;
using EvneNex.Elements;
using static EvneNex.ITGlobalEnums;
using ZalnoLor;
using EvneNex.Prompts;
using ZalnoLor.DataCore;

namespace ValsaRio.ucPromptLayout.InputListview
{
    /// <summary>
    /// Property panel for an ITInputListview element; the element, prompt, parent form and layout
    /// come from ucPromptPropertiesBase.
    /// </summary>
    public class ucInputListviewProperties : ucPromptPropertiesBase
    {
        /// <summary>
        /// Container that owns ilFunction and tooltipCtrl, so Dispose releases both with it.
        /// </summary>
        private IContainer components = null;
        private XtraScrollableControl xtraScrollableControlListviewProperties;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBasic;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePosition;
        private GroupControl groupControl1;
        private PropertyScriptToolTipButton btnChangeElementName;
        private LabelControl labelControl1;
        private TextEdit tbElementName;
        /// <summary>
        /// Shared with every sub-panel through Initialize, so BeforeShow below decides the tooltips
        /// for all of them that use it.
        /// </summary>
        private ToolTipController tooltipCtrl;
        /// <summary>
        /// Holds two images; the function buttons switch between index 0 and index 1 through
        /// GetFunctionButtonImageIndex.
        /// </summary>
        private ImageList ilFunction;
        private GroupControl groupControl3;
        private PropertyScriptToolTipButton fnAllowBlank;
        private CheckEdit chkAllowBlank;
        private LabelControl labelControl6;
        private SpinEdit spinResponseLength;
        private LabelControl labelControl2;
        private GroupControl groupControl2;
        private LabelControl labelControl3;
        private CheckEdit chkDoNotFillUntilRefresh;
        private LabelControl labelControl7;
        private CheckEdit chkDoNotStore;
        private PropertyScriptToolTipButton fnDisabled;
        private LabelControl labelControl5;
        private CheckEdit chkDisabled;
        private PropertyScriptToolTipButton fnHidden;
        private LabelControl labelControl4;
        private CheckEdit chkHidden;
        private ucElementPosition ucElementPosition;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageRow;
        private ucInputListviewRow ucInputListviewRow;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAppearance;
        private ucInputListviewAppearance ucInputListviewAppearance;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageFields;
        private ucInputListviewFields ucInputListviewFields;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAction;
        private ucInputListviewAction ucInputListviewAction;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageFilters;
        private ucInputListviewFilters ucInputListviewFilters;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageData;
        private ucInputListviewData ucInputListviewData;
        /// <summary>
        /// Disabled while a field fetch runs and enabled again by FinishFieldCombos.
        /// </summary>
        private SimpleButton btnRefreshFields;
        /// <summary>
        /// Text box and combo below share one location; UpdateStatus shows at most one of them,
        /// depending on the program's download type.
        /// </summary>
        private TextEdit tbFieldHeader;
        private ComboBoxEdit cbFieldHeader;
        private LabelControl lbFieldHeader;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageInput;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBarcode;
        private ucInputListviewInput ucInputListviewInput;
        private ucElementCustomSymbology ucElementCustomSymbology;
        private PropertyScriptToolTipButton fnTabstop;
        private LabelControl labelControl20;
        private CheckEdit chkTabstop;

        /// <summary>
        /// Sets AutoScrollMinSize to the designer size (503 x 487), so scroll bars appear when the
        /// panel is made smaller than that.
        /// </summary>
        public ucInputListviewProperties(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm)
          : base(Element, Prompt, ParentForm)
        {
            this.InitializeComponent();
            this.xtraScrollableControlListviewProperties.AutoScrollMinSize = this.xtraScrollableControlListviewProperties.Size;
        }

        /// <summary>
        /// Binds the function buttons to their script properties, initializes every sub-panel,
        /// fills the controls and starts the field fetch, all with _bFormLoading set.
        /// </summary>
        private void ucInputListviewProperties_Load(object sender, EventArgs e)
        {
            this._bFormLoading = true;
            ITInputListview element = this._Element as ITInputListview;
            if (element != null)
            {
                // These calls are skipped when the element isn't an ITInputListview. The
                // sub-panels are still initialized with the base element.
                this.fnAllowBlank.SetProperty(element.AllowBlank);
                this.fnDisabled.SetProperty(element.ElementDisabled);
                this.fnHidden.SetProperty(element.ElementHidden);
                this.fnTabstop.SetProperty(element.TabStop);
            }
            this.ucElementPosition.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
            this.ucInputListviewInput.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
            // The symbology panel gets the element's SymbologyConfig, not the element itself.
            this.ucElementCustomSymbology.Initialize(element.SymbologyConfig, this._ParentForm, this.tooltipCtrl);
            this.ucInputListviewRow.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
            this.ucInputListviewAppearance.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
            this.ucInputListviewData.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
            this.ucInputListviewFields.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
            this.ucInputListviewFilters.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
            this.ucInputListviewAction.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
            // UpdateStatus clears _bFormLoading when it ends, so it is false again before
            // FillFieldLists runs.
            this.UpdateStatus();
            this.FillFieldLists();
            this._bFormLoading = false;
        }

        /// <summary>
        /// Copies the element's design values into the Basic tab, picks the field-header controls
        /// and Filters tab visibility, then asks every sub-panel except Position to refresh.
        /// </summary>
        public override void UpdateStatus()
        {
            // Guards the handlers while controls are set. Without it, setting Checked or Value
            // would record undo entries and mark the program changed.
            this._bFormLoading = true;
            ITInputListview itInputListview = this._Element as ITInputListview;
            if (itInputListview != null)
            {
                this.tbElementName.Text = itInputListview.ElementName.DesignValue;
                // Database shows the combo and refresh button; TextFile with
                // CommaDelimitedWithHeader shows the text box; any other TextFile format hides all
                // four controls. Other download types leave visibility as it was.
                if (GlobalCore.Program.DownloadType.DesignValue == DownloadType.Database)
                {
                    this.lbFieldHeader.Text = Properties.Resources.ConfigureReceive_DatabaseField;
                    this.lbFieldHeader.Visible = true;
                    this.cbFieldHeader.Visible = true;
                    this.tbFieldHeader.Visible = false;
                    this.btnRefreshFields.Visible = true;
                    this.cbFieldHeader.Text = itInputListview.DBField.DesignValue;
                }
                else if (GlobalCore.Program.DownloadType.DesignValue == DownloadType.TextFile)
                {
                    if (GlobalCore.Program.TextFileFormat.DesignValue == TextFileFormat.CommaDelimitedWithHeader)
                    {
                        this.lbFieldHeader.Text = Properties.Resources.ConfigureReceive_FieldHeader;
                        this.lbFieldHeader.Visible = true;
                        this.cbFieldHeader.Visible = false;
                        this.tbFieldHeader.Visible = true;
                        this.btnRefreshFields.Visible = false;
                        this.tbFieldHeader.Text = itInputListview.DBField.DesignValue;
                    }
                    else
                    {
                        this.lbFieldHeader.Visible = false;
                        this.cbFieldHeader.Visible = false;
                        this.tbFieldHeader.Visible = false;
                        this.btnRefreshFields.Visible = false;
                    }
                }
                // The image index reflects each scripted property, so the button icon changes
                // between the two images in ilFunction.
                this.fnAllowBlank.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(itInputListview.AllowBlank);
                this.fnDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(itInputListview.ElementDisabled);
                this.fnHidden.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(itInputListview.ElementHidden);
                this.fnTabstop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(itInputListview.TabStop);
                this.spinResponseLength.Value = itInputListview.ResponseLen.DesignValue;
                this.chkAllowBlank.Checked = itInputListview.AllowBlank.DesignValue;
                this.chkHidden.Checked = itInputListview.ElementHidden.DesignValue;
                this.chkDisabled.Checked = itInputListview.ElementDisabled.DesignValue;
                this.chkTabstop.Checked = itInputListview.TabStop.DesignValue;
                this.chkDoNotStore.Checked = itInputListview.DoNotStore.DesignValue;
                this.chkDoNotFillUntilRefresh.Checked = itInputListview.DoNotFillUntilRefresh.DesignValue;
                // Filters tab shows only when the data source is neither Static nor SQLQuery; for
                // example, a Static listview hides it.
                bool visible = true;
                if (itInputListview.DataSource.DesignValue == ITInput.DataSources.Static || itInputListview.DataSource.DesignValue == ITInput.DataSources.SQLQuery)
                    visible = false;
                this.xtraTabPageFilters.PageVisible = visible;
            }
            this.ucInputListviewInput.UpdateStatus();
            this.ucInputListviewRow.UpdateStatus();
            this.ucElementCustomSymbology.UpdateStatus();
            this.ucInputListviewAppearance.UpdateStatus();
            this.ucInputListviewData.UpdateStatus();
            this.ucInputListviewFields.UpdateStatus();
            this.ucInputListviewFilters.UpdateStatus();
            this.ucInputListviewAction.UpdateStatus();
            bool bReadOnly = false;
            this.btnChangeElementName.Enabled = !bReadOnly;
            this.spinResponseLength.Enabled = !bReadOnly;
            this.chkAllowBlank.Enabled = !bReadOnly;
            this.chkHidden.Enabled = !bReadOnly;
            this.chkDisabled.Enabled = !bReadOnly;
            this.chkTabstop.Enabled = !bReadOnly;
            this.chkDoNotStore.Enabled = !bReadOnly;
            this.chkDoNotFillUntilRefresh.Enabled = !bReadOnly;
            this._bFormLoading = false;
        }

        /// <summary>
        /// Refreshes the cached layout from the parent form before telling the layout-aware
        /// sub-panels; the Input, Barcode, Data, Filters and Action panels are not notified.
        /// </summary>
        public override void SelectedLayoutChanged()
        {
            if (this._ParentForm != null)
            {
                this._Layout = this._ParentForm.GetCurrentlySelectedLayout();
            }
            this.ucElementPosition.SelectedLayoutChanged();
            this.ucInputListviewRow.SelectedLayoutChanged();
            this.ucInputListviewAppearance.SelectedLayoutChanged();
            this.ucInputListviewFields.SelectedLayoutChanged();
        }

        /// <summary>
        /// Notifies the same four sub-panels as SelectedLayoutChanged but keeps the current
        /// _Layout.
        /// </summary>
        public override void SignalLayoutRefresh()
        {
            this.ucElementPosition.SelectedLayoutChanged();
            this.ucInputListviewRow.SelectedLayoutChanged();
            this.ucInputListviewAppearance.SelectedLayoutChanged();
            this.ucInputListviewFields.SelectedLayoutChanged();
        }

        /// <summary>
        /// Returns the selected page's caption, or an empty string when none is selected or reading
        /// it throws.
        /// </summary>
        public override string GetCurrentlySelectedTab()
        {
            string strTabName = "";
            try
            {
                if (this.xtraTabControl.SelectedTabPage != null)
                    strTabName = this.xtraTabControl.SelectedTabPage.Text;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return strTabName;
        }

        /// <summary>
        /// Selects the first page whose caption matches case-insensitively; with no match the
        /// selection stays as it is.
        /// </summary>
        public override void SetCurrentlySelectedTab(string strTabName)
        {
            try
            {
                foreach (DevExpress.XtraTab.XtraTabPage tabPage in this.xtraTabControl.TabPages)
                {
                    if (string.Compare(tabPage.Text, strTabName, true) == 0)
                    {
                        this.xtraTabControl.SelectedTabPage = tabPage;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Handles only PropertyScriptToolTipButton targets; other controls keep the controller's
        /// default behaviour.
        /// </summary>
        private void tooltipCtrl_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            PropertyScriptToolTipButton selectedObject = e.SelectedObject as PropertyScriptToolTipButton;
            if (selectedObject == null)
                return;
            SuperToolTip tooltip = selectedObject.GetToolTip();
            if (tooltip == null)
            {
                // A button with no tooltip suppresses the popup entirely instead of showing an
                // empty one.
                e.Show = false;
            }
            else
            {
                e.SuperTip = tooltip;
            }
        }

        /// <summary>
        /// Renaming happens in frmRenameElement; this panel refreshes the name box and sets the
        /// change flag only when the dialog returns OK.
        /// </summary>
        private void btnChangeElementName_Click(object sender, EventArgs e)
        {
            ITInputListview itInputListview = this._Element as ITInputListview;
            if (itInputListview == null || new frmRenameElement(itInputListview).ShowDialog() != DialogResult.OK)
                return;
            this.tbElementName.Text = itInputListview.ElementName.DesignValue;
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.SetChangeFlag();
        }

        /// <summary>
        /// Writes the spinner value to ResponseLen. The spinner allows whole numbers up to 999, so
        /// the cast from decimal to int drops nothing.
        /// </summary>
        private void spinResponseLength_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            ITInputListview itInputListview = this._Element as ITInputListview;
            if (itInputListview == null)
                return;
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.RecordUndoProperty(itInputListview.ResponseLen, itInputListview.ResponseLen.DesignValue, (int)this.spinResponseLength.Value);
            itInputListview.ResponseLen.DesignValue = (int)this.spinResponseLength.Value;
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.SetChangeFlag();
        }

        /// <summary>
        /// Same pattern as the other check handlers: skip while loading, record undo, assign, then
        /// set the change flag.
        /// </summary>
        private void chkAllowBlank_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            ITInputListview itInputListview = this._Element as ITInputListview;
            if (itInputListview == null)
                return;
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.RecordUndoProperty(itInputListview.AllowBlank, itInputListview.AllowBlank.DesignValue, chkAllowBlank.Checked);
            itInputListview.AllowBlank.DesignValue = this.chkAllowBlank.Checked;
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.SetChangeFlag();
        }

        /// <summary>
        /// Opens a script editor for AllowBlank so its value can come from a script instead of the
        /// checkbox; nothing happens without a main form.
        /// </summary>
        private void fnAllowBlank_Click(object sender, EventArgs e)
        {
            ITInputListview itInputListview = this._Element as ITInputListview;
            if (itInputListview == null || GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(itInputListview.AllowBlank, ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Writes the Hidden checkbox to ElementHidden, recording the previous value for undo
        /// first.
        /// </summary>
        private void chkHidden_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            ITInputListview itInputListview = this._Element as ITInputListview;
            if (itInputListview == null)
                return;
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.RecordUndoProperty(itInputListview.ElementHidden, itInputListview.ElementHidden.DesignValue, chkHidden.Checked);
            itInputListview.ElementHidden.DesignValue = this.chkHidden.Checked;
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.SetChangeFlag();
        }

        /// <summary>
        /// Opens the script editor for ElementHidden.
        /// </summary>
        private void fnHidden_Click(object sender, EventArgs e)
        {
            ITInputListview itInputListview = this._Element as ITInputListview;
            if (itInputListview == null || GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(itInputListview.ElementHidden, ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Writes the Disabled checkbox to ElementDisabled, recording undo first.
        /// </summary>
        private void chkDisabled_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            ITInputListview itInputListview = this._Element as ITInputListview;
            if (itInputListview == null)
                return;
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.RecordUndoProperty(itInputListview.ElementDisabled, itInputListview.ElementDisabled.DesignValue, chkDisabled.Checked);
            itInputListview.ElementDisabled.DesignValue = this.chkDisabled.Checked;
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.SetChangeFlag();
        }

        /// <summary>
        /// Opens the script editor for ElementDisabled.
        /// </summary>
        private void fnDisabled_Click(object sender, EventArgs e)
        {
            ITInputListview itInputListview = this._Element as ITInputListview;
            if (itInputListview == null || GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.AddScriptEditorForm(itInputListview.ElementDisabled, ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        /// <summary>
        /// Writes the Do not store checkbox to DoNotStore, recording undo first.
        /// </summary>
        private void chkDoNotStore_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            ITInputListview itInputListview = this._Element as ITInputListview;
            if (itInputListview == null)
                return;
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.RecordUndoProperty(itInputListview.DoNotStore, itInputListview.DoNotStore.DesignValue, chkDoNotStore.Checked);
            itInputListview.DoNotStore.DesignValue = this.chkDoNotStore.Checked;
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.SetChangeFlag();
        }

        /// <summary>
        /// Writes the Do not fill until refresh checkbox to DoNotFillUntilRefresh, recording undo
        /// first.
        /// </summary>
        private void chkDoNotFillUntilRefresh_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            ITInputListview itInputListview = this._Element as ITInputListview;
            if (itInputListview == null)
                return;
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.RecordUndoProperty(itInputListview.DoNotFillUntilRefresh, itInputListview.DoNotFillUntilRefresh.DesignValue, chkDoNotFillUntilRefresh.Checked);
            itInputListview.DoNotFillUntilRefresh.DesignValue = this.chkDoNotFillUntilRefresh.Checked;
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.SetChangeFlag();
        }

        /// <summary>
        /// Disables the refresh button first so a second fetch cannot start from it while the
        /// worker runs.
        /// </summary>
        private void FillFieldLists()
        {
            this.btnRefreshFields.Enabled = false;
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.FillFieldListsWorker), null);
        }

        /// <summary>
        /// Runs on a thread-pool thread, so every combo change goes through the marshalling helpers
        /// below.
        /// </summary>
        private void FillFieldListsWorker(object oParam)
        {
            try
            {
                // This return skips FinishFieldCombos too, so for non-database programs the
                // refresh button stays disabled.
                if (GlobalCore.Program.DownloadType.DesignValue != DownloadType.Database)
                    return;
                Cursor.Current = Cursors.WaitCursor;
                this.ClearFieldCombos();
                // An empty first entry lets the user choose no field.
                this.AddFieldCombos("");
                // The connection string comes from the override INI: MasterConnection defaults to
                // the program's database name, Download defaults to that result, and the value is
                // then decrypted.
                string connectionString = OverrideINI.GetOverrideINIParameter("Program", "MasterConnection", GlobalCore.Program.DatabaseName.DesignValue, GlobalCore.Program.sProgramFullPath);
                string iniParameter = OverrideINI.GetOverrideINIParameter("Program", "Download", connectionString, GlobalCore.Program.sProgramFullPath);
                string fromConnectionStr = ValidationFiles.DecryptDecodeConnectionString(GlobalCore.Program, iniParameter);
                // An empty decrypted string means no query is made and the combo keeps only the
                // blank entry.
                if (fromConnectionStr.Length > 0)
                {
                    using (ITConnection connection = new ITConnection(fromConnectionStr))
                    {
                        connection.Open();
                        string[] restrictions = new string[4]
                        {
              null,
              null,
              null,
              null
                        };
                        // Only the third restriction slot is set, limiting the schema query to the
                        // program's table name.
                        restrictions[2] = GlobalCore.Program.TableName.DesignValue;
                        foreach (DataRow row in connection.GetSchema("Columns", restrictions).Rows)
                            this.AddFieldCombos(GlobalHelpers.SafeString(row["column_name"]));
                    }
                }
                Cursor.Current = Cursors.Default;
            }
            catch
            {
                Cursor.Current = Cursors.Default;
            }
            // Reached after success or a caught exception, so the refresh button is enabled again
            // in both cases.
            this.FinishFieldCombos();
        }

        /// <summary>
        /// When called off the UI thread, re-enters itself through Invoke so the items are cleared
        /// on the thread that owns the combo.
        /// </summary>
        private void ClearFieldCombos()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ucInputListviewProperties.ClearFieldCombosDelegate(this.ClearFieldCombos));
            }
            else
            {
                this.cbFieldHeader.Properties.Items.Clear();
            }
        }

        /// <summary>
        /// Invoke blocks until the UI thread has added the item, so column names appear in the
        /// order the schema rows return them.
        /// </summary>
        private void AddFieldCombos(string strItem)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ucInputListviewProperties.AddFieldCombosDelegate(this.AddFieldCombos), strItem);
            }
            else
            {
                this.cbFieldHeader.Properties.Items.Add(strItem);
            }
        }

        /// <summary>
        /// Checks disposal first because the panel may have closed while the worker was querying;
        /// invoking on a disposed control would throw.
        /// </summary>
        private void FinishFieldCombos()
        {
            if (this.IsDisposed || this.Disposing)
                return;
            if (this.InvokeRequired)
            {
                this.Invoke(new ucInputListviewProperties.FinishFieldCombosDelegate(this.FinishFieldCombos));
            }
            else
            {
                this.btnRefreshFields.Enabled = true;
            }
        }

        /// <summary>
        /// Clears and refills the combo from the current connection settings.
        /// </summary>
        private void btnRefreshFields_Click(object sender, EventArgs e)
        {
            this.FillFieldLists();
        }

        /// <summary>
        /// Text-file header names are free text, so this writes DBField on every edit and records
        /// undo.
        /// </summary>
        private void tbFieldHeader_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            ITInputListview itInputListview = this._Element as ITInputListview;
            if (itInputListview == null)
                return;
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.RecordUndoProperty(itInputListview.DBField, itInputListview.DBField.DesignValue, tbFieldHeader.Text);
            itInputListview.DBField.DesignValue = this.tbFieldHeader.Text;
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.SetChangeFlag();
        }

        /// <summary>
        /// The combo's text editor is disabled, so DBField changes only by picking a listed column
        /// or the blank entry.
        /// </summary>
        private void cbFieldHeader_EditValueChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            ITInputListview itInputListview = this._Element as ITInputListview;
            if (itInputListview == null)
                return;
            itInputListview.DBField.DesignValue = this.cbFieldHeader.Text;
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.SetChangeFlag();
        }

        /// <summary>
        /// Writes the Tabstop checkbox to TabStop, recording undo first.
        /// </summary>
        private void chkTabstop_CheckedChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;
            ITInputListview itInputListview = this._Element as ITInputListview;
            if (itInputListview == null)
                return;
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.RecordUndoProperty(itInputListview.TabStop, itInputListview.TabStop.DesignValue, chkTabstop.Checked);
            itInputListview.TabStop.DesignValue = this.chkTabstop.Checked;
            if (GlobalCore.MainForm == null)
                return;
            GlobalCore.MainForm.SetChangeFlag();
        }

        private void fnTabstop_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the components container before the base class runs its own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ten tab pages and the Basic tab's three groups (Name, Response, Listview
        /// Properties) and wires every handler; each sub-panel fills its page.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucInputListviewProperties));
            this.xtraScrollableControlListviewProperties = new XtraScrollableControl();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageBasic = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl2 = new GroupControl();
            this.fnTabstop = new PropertyScriptToolTipButton();
            this.ilFunction = new ImageList(this.components);
            this.labelControl20 = new LabelControl();
            this.chkTabstop = new CheckEdit();
            this.btnRefreshFields = new SimpleButton();
            this.tbFieldHeader = new TextEdit();
            this.cbFieldHeader = new ComboBoxEdit();
            this.lbFieldHeader = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.chkDoNotFillUntilRefresh = new CheckEdit();
            this.labelControl7 = new LabelControl();
            this.chkDoNotStore = new CheckEdit();
            this.fnDisabled = new PropertyScriptToolTipButton();
            this.tooltipCtrl = new ToolTipController(this.components);
            this.labelControl5 = new LabelControl();
            this.chkDisabled = new CheckEdit();
            this.fnHidden = new PropertyScriptToolTipButton();
            this.labelControl4 = new LabelControl();
            this.chkHidden = new CheckEdit();
            this.groupControl3 = new GroupControl();
            this.fnAllowBlank = new PropertyScriptToolTipButton();
            this.chkAllowBlank = new CheckEdit();
            this.labelControl6 = new LabelControl();
            this.spinResponseLength = new SpinEdit();
            this.labelControl2 = new LabelControl();
            this.groupControl1 = new GroupControl();
            this.btnChangeElementName = new PropertyScriptToolTipButton();
            this.labelControl1 = new LabelControl();
            this.tbElementName = new TextEdit();
            this.xtraTabPagePosition = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementPosition = new ucElementPosition();
            this.xtraTabPageAppearance = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputListviewAppearance = new ucInputListviewAppearance();
            this.xtraTabPageInput = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputListviewInput = new ucInputListviewInput();
            this.xtraTabPageBarcode = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementCustomSymbology = new ucElementCustomSymbology();
            this.xtraTabPageData = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputListviewData = new ucInputListviewData();
            this.xtraTabPageRow = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputListviewRow = new ucInputListviewRow();
            this.xtraTabPageFields = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputListviewFields = new ucInputListviewFields();
            this.xtraTabPageFilters = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputListviewFilters = new ucInputListviewFilters();
            this.xtraTabPageAction = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputListviewAction = new ucInputListviewAction();
            this.xtraScrollableControlListviewProperties.SuspendLayout();
            this.xtraTabControl.BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageBasic.SuspendLayout();
            this.groupControl2.BeginInit();
            this.groupControl2.SuspendLayout();
            this.chkTabstop.Properties.BeginInit();
            this.tbFieldHeader.Properties.BeginInit();
            this.cbFieldHeader.Properties.BeginInit();
            this.chkDoNotFillUntilRefresh.Properties.BeginInit();
            this.chkDoNotStore.Properties.BeginInit();
            this.chkDisabled.Properties.BeginInit();
            this.chkHidden.Properties.BeginInit();
            this.groupControl3.BeginInit();
            this.groupControl3.SuspendLayout();
            this.chkAllowBlank.Properties.BeginInit();
            this.spinResponseLength.Properties.BeginInit();
            this.groupControl1.BeginInit();
            this.groupControl1.SuspendLayout();
            this.tbElementName.Properties.BeginInit();
            this.xtraTabPagePosition.SuspendLayout();
            this.xtraTabPageAppearance.SuspendLayout();
            this.xtraTabPageInput.SuspendLayout();
            this.xtraTabPageBarcode.SuspendLayout();
            this.xtraTabPageData.SuspendLayout();
            this.xtraTabPageRow.SuspendLayout();
            this.xtraTabPageFields.SuspendLayout();
            this.xtraTabPageFilters.SuspendLayout();
            this.xtraTabPageAction.SuspendLayout();
            this.SuspendLayout();
            this.xtraScrollableControlListviewProperties.Controls.Add(xtraTabControl);
            this.xtraScrollableControlListviewProperties.Dock = DockStyle.Fill;
            this.xtraScrollableControlListviewProperties.Location = new Point(0, 0);
            this.xtraScrollableControlListviewProperties.Name = "xtraScrollableControlListviewProperties";
            this.xtraScrollableControlListviewProperties.Size = new Size(503, 487);
            this.xtraScrollableControlListviewProperties.TabIndex = 0;
            this.xtraTabControl.Dock = DockStyle.Fill;
            this.xtraTabControl.Location = new Point(0, 0);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageBasic;
            this.xtraTabControl.Size = new Size(503, 487);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[10]
            {
        this.xtraTabPageBasic,
        this.xtraTabPagePosition,
        this.xtraTabPageAppearance,
        this.xtraTabPageInput,
        this.xtraTabPageBarcode,
        this.xtraTabPageData,
        this.xtraTabPageRow,
        this.xtraTabPageFields,
        this.xtraTabPageFilters,
        this.xtraTabPageAction
            });
            this.xtraTabPageBasic.Controls.Add(groupControl2);
            this.xtraTabPageBasic.Controls.Add(groupControl3);
            this.xtraTabPageBasic.Controls.Add(groupControl1);
            this.xtraTabPageBasic.Name = "xtraTabPageBasic";
            this.xtraTabPageBasic.Size = new Size(497, 459);
            this.xtraTabPageBasic.Text = "Basic";
            this.groupControl2.Controls.Add(fnTabstop);
            this.groupControl2.Controls.Add(labelControl20);
            this.groupControl2.Controls.Add(chkTabstop);
            this.groupControl2.Controls.Add(btnRefreshFields);
            this.groupControl2.Controls.Add(tbFieldHeader);
            this.groupControl2.Controls.Add(cbFieldHeader);
            this.groupControl2.Controls.Add(lbFieldHeader);
            this.groupControl2.Controls.Add(labelControl3);
            this.groupControl2.Controls.Add(chkDoNotFillUntilRefresh);
            this.groupControl2.Controls.Add(labelControl7);
            this.groupControl2.Controls.Add(chkDoNotStore);
            this.groupControl2.Controls.Add(fnDisabled);
            this.groupControl2.Controls.Add(labelControl5);
            this.groupControl2.Controls.Add(chkDisabled);
            this.groupControl2.Controls.Add(fnHidden);
            this.groupControl2.Controls.Add(labelControl4);
            this.groupControl2.Controls.Add(chkHidden);
            this.groupControl2.Location = new Point(2, 160);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(319, 188);
            this.groupControl2.TabIndex = 10;
            this.groupControl2.Text = "Listview Properties";
            this.fnTabstop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnTabstop.ImageIndex = 0;
            this.fnTabstop.ImageList = this.ilFunction;
            this.fnTabstop.Location = new Point(292, 70);
            this.fnTabstop.Name = "fnTabstop";
            this.fnTabstop.Size = new Size(22, 20);
            this.fnTabstop.TabIndex = 45;
            this.fnTabstop.TabStop = false;
            this.fnTabstop.Click += new EventHandler(this.fnTabstop_Click);
            this.ilFunction.ImageStream = (ImageListStreamer)resources.GetObject("ilFunction.ImageStream");
            this.ilFunction.TransparentColor = Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            this.labelControl20.Location = new Point(17, 75);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new Size(43, 13);
            this.labelControl20.TabIndex = 44;
            this.labelControl20.Text = "Tabstop:";
            this.chkTabstop.Location = new Point(132, 73);
            this.chkTabstop.Name = "chkTabstop";
            this.chkTabstop.Properties.Caption = "";
            this.chkTabstop.Size = new Size(20, 19);
            this.chkTabstop.TabIndex = 43;
            this.chkTabstop.CheckedChanged += new EventHandler(this.chkTabstop_CheckedChanged);
            this.btnRefreshFields.Image = Properties.Resources.Refresh_16;
            this.btnRefreshFields.ImageLocation = ImageLocation.MiddleCenter;
            this.btnRefreshFields.Location = new Point(270, 147);
            this.btnRefreshFields.Name = "btnRefreshFields";
            this.btnRefreshFields.Size = new Size(20, 20);
            this.btnRefreshFields.TabIndex = 42;
            this.btnRefreshFields.Click += new EventHandler(this.btnRefreshFields_Click);
            this.tbFieldHeader.Location = new Point(134, 147);
            this.tbFieldHeader.Name = "tbFieldHeader";
            this.tbFieldHeader.Size = new Size(130, 20);
            this.tbFieldHeader.TabIndex = 41;
            this.tbFieldHeader.EditValueChanged += new EventHandler(this.tbFieldHeader_EditValueChanged);
            this.cbFieldHeader.Location = new Point(134, 147);
            this.cbFieldHeader.Name = "cbFieldHeader";
            this.cbFieldHeader.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            this.cbFieldHeader.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbFieldHeader.Size = new Size(130, 20);
            this.cbFieldHeader.TabIndex = 40;
            this.cbFieldHeader.EditValueChanged += new EventHandler(this.cbFieldHeader_EditValueChanged);
            this.lbFieldHeader.Location = new Point(17, 150);
            this.lbFieldHeader.Name = "lbFieldHeader";
            this.lbFieldHeader.Size = new Size(75, 13);
            this.lbFieldHeader.TabIndex = 39;
            this.lbFieldHeader.Text = "Database Field:";
            this.labelControl3.Location = new Point(17, 124);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(110, 13);
            this.labelControl3.TabIndex = 31;
            this.labelControl3.Text = "Do not fill until refresh:";
            this.chkDoNotFillUntilRefresh.Location = new Point(132, 121);
            this.chkDoNotFillUntilRefresh.Name = "chkDoNotFillUntilRefresh";
            this.chkDoNotFillUntilRefresh.Properties.Caption = "";
            this.chkDoNotFillUntilRefresh.Size = new Size(20, 19);
            this.chkDoNotFillUntilRefresh.TabIndex = 30;
            this.chkDoNotFillUntilRefresh.CheckedChanged += new EventHandler(this.chkDoNotFillUntilRefresh_CheckedChanged);
            this.labelControl7.Location = new Point(17, 99);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new Size(64, 13);
            this.labelControl7.TabIndex = 29;
            this.labelControl7.Text = "Do not store:";
            this.chkDoNotStore.Location = new Point(132, 96);
            this.chkDoNotStore.Name = "chkDoNotStore";
            this.chkDoNotStore.Properties.Caption = "";
            this.chkDoNotStore.Size = new Size(20, 19);
            this.chkDoNotStore.TabIndex = 28;
            this.chkDoNotStore.CheckedChanged += new EventHandler(this.chkDoNotStore_CheckedChanged);
            this.fnDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnDisabled.ImageIndex = 0;
            this.fnDisabled.ImageList = this.ilFunction;
            this.fnDisabled.Location = new Point(292, 48);
            this.fnDisabled.Name = "fnDisabled";
            this.fnDisabled.Size = new Size(22, 20);
            this.fnDisabled.TabIndex = 27;
            this.fnDisabled.TabStop = false;
            this.fnDisabled.ToolTipController = this.tooltipCtrl;
            this.fnDisabled.Click += new EventHandler(this.fnDisabled_Click);
            this.tooltipCtrl.BeforeShow += new ToolTipControllerBeforeShowEventHandler(this.tooltipCtrl_BeforeShow);
            this.labelControl5.Location = new Point(17, 52);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(44, 13);
            this.labelControl5.TabIndex = 26;
            this.labelControl5.Text = "Disabled:";
            this.chkDisabled.Location = new Point(132, 49);
            this.chkDisabled.Name = "chkDisabled";
            this.chkDisabled.Properties.Caption = "";
            this.chkDisabled.Size = new Size(20, 19);
            this.chkDisabled.TabIndex = 25;
            this.chkDisabled.CheckedChanged += new EventHandler(this.chkDisabled_CheckedChanged);
            this.fnHidden.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnHidden.ImageIndex = 0;
            this.fnHidden.ImageList = this.ilFunction;
            this.fnHidden.Location = new Point(292, 23);
            this.fnHidden.Name = "fnHidden";
            this.fnHidden.Size = new Size(22, 20);
            this.fnHidden.TabIndex = 24;
            this.fnHidden.TabStop = false;
            this.fnHidden.ToolTipController = this.tooltipCtrl;
            this.fnHidden.Click += new EventHandler(this.fnHidden_Click);
            this.labelControl4.Location = new Point(17, 27);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(37, 13);
            this.labelControl4.TabIndex = 23;
            this.labelControl4.Text = "Hidden:";
            this.chkHidden.Location = new Point(132, 24);
            this.chkHidden.Name = "chkHidden";
            this.chkHidden.Properties.Caption = "";
            this.chkHidden.Size = new Size(20, 19);
            this.chkHidden.TabIndex = 22;
            this.chkHidden.CheckedChanged += new EventHandler(this.chkHidden_CheckedChanged);
            this.groupControl3.Controls.Add(fnAllowBlank);
            this.groupControl3.Controls.Add(chkAllowBlank);
            this.groupControl3.Controls.Add(labelControl6);
            this.groupControl3.Controls.Add(spinResponseLength);
            this.groupControl3.Controls.Add(labelControl2);
            this.groupControl3.Location = new Point(3, 65);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new Size(318, 89);
            this.groupControl3.TabIndex = 7;
            this.groupControl3.Text = "Response";
            this.fnAllowBlank.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnAllowBlank.ImageIndex = 0;
            this.fnAllowBlank.ImageList = this.ilFunction;
            this.fnAllowBlank.Location = new Point(291, 55);
            this.fnAllowBlank.Name = "fnAllowBlank";
            this.fnAllowBlank.Size = new Size(22, 20);
            this.fnAllowBlank.TabIndex = 32;
            this.fnAllowBlank.TabStop = false;
            this.fnAllowBlank.ToolTipController = this.tooltipCtrl;
            this.fnAllowBlank.Click += new EventHandler(this.fnAllowBlank_Click);
            this.chkAllowBlank.Location = new Point(131, 56);
            this.chkAllowBlank.Name = "chkAllowBlank";
            this.chkAllowBlank.Properties.Caption = "";
            this.chkAllowBlank.Size = new Size(20, 19);
            this.chkAllowBlank.TabIndex = 31;
            this.chkAllowBlank.CheckedChanged += new EventHandler(this.chkAllowBlank_CheckedChanged);
            this.labelControl6.Location = new Point(17, 58);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(57, 13);
            this.labelControl6.TabIndex = 30;
            this.labelControl6.Text = "Allow Blank:";
            this.spinResponseLength.EditValue = new Decimal(new int[4]
            {
        0,
        0,
        0,
        0
            });
            this.spinResponseLength.Location = new Point(133, 30);
            this.spinResponseLength.Name = "spinResponseLength";
            this.spinResponseLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
        new DevExpress.XtraEditors.Controls.EditorButton()
            });
            this.spinResponseLength.Properties.IsFloatValue = false;
            this.spinResponseLength.Properties.Mask.EditMask = "N00";
            this.spinResponseLength.Properties.MaxValue = new Decimal(new int[4]
            {
        999,
        0,
        0,
        0
            });
            this.spinResponseLength.Size = new Size(54, 20);
            this.spinResponseLength.TabIndex = 26;
            this.spinResponseLength.EditValueChanged += new EventHandler(this.spinResponseLength_EditValueChanged);
            this.labelControl2.Location = new Point(17, 33);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(87, 13);
            this.labelControl2.TabIndex = 24;
            this.labelControl2.Text = "Response Length:";
            this.groupControl1.Controls.Add(btnChangeElementName);
            this.groupControl1.Controls.Add(labelControl1);
            this.groupControl1.Controls.Add(tbElementName);
            this.groupControl1.Location = new Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(318, 56);
            this.groupControl1.TabIndex = 5;
            this.groupControl1.Text = "Name";
            this.btnChangeElementName.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnChangeElementName.Image = Properties.Resources.Rename_16;
            this.btnChangeElementName.Location = new Point(291, 28);
            this.btnChangeElementName.Name = "btnChangeElementName";
            this.btnChangeElementName.Size = new Size(20, 16);
            this.btnChangeElementName.TabIndex = 2;
            this.btnChangeElementName.Text = ">";
            this.btnChangeElementName.ToolTip = "Click to rename the prompt";
            this.btnChangeElementName.Click += new EventHandler(this.btnChangeElementName_Click);
            this.labelControl1.Location = new Point(17, 31);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(72, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Element Name:";
            this.tbElementName.Location = new Point(133, 28);
            this.tbElementName.Name = "tbElementName";
            this.tbElementName.Properties.MaxLength = 100;
            this.tbElementName.Properties.ReadOnly = true;
            this.tbElementName.Size = new Size(152, 20);
            this.tbElementName.TabIndex = 0;
            this.xtraTabPagePosition.Controls.Add(ucElementPosition);
            this.xtraTabPagePosition.Name = "xtraTabPagePosition";
            this.xtraTabPagePosition.Size = new Size(497, 459);
            this.xtraTabPagePosition.Text = "Position";
            this.ucElementPosition.Dock = DockStyle.Fill;
            this.ucElementPosition.Location = new Point(0, 0);
            this.ucElementPosition.Name = "ucElementPosition";
            this.ucElementPosition.Size = new Size(497, 459);
            this.ucElementPosition.TabIndex = 0;
            this.xtraTabPageAppearance.Controls.Add(ucInputListviewAppearance);
            this.xtraTabPageAppearance.Name = "xtraTabPageAppearance";
            this.xtraTabPageAppearance.Size = new Size(497, 459);
            this.xtraTabPageAppearance.Text = "Appearance";
            this.ucInputListviewAppearance.Dock = DockStyle.Fill;
            this.ucInputListviewAppearance.Location = new Point(0, 0);
            this.ucInputListviewAppearance.Name = "ucInputListviewAppearance";
            this.ucInputListviewAppearance.Size = new Size(497, 459);
            this.ucInputListviewAppearance.TabIndex = 0;
            this.xtraTabPageInput.Controls.Add(ucInputListviewInput);
            this.xtraTabPageInput.Name = "xtraTabPageInput";
            this.xtraTabPageInput.Size = new Size(497, 459);
            this.xtraTabPageInput.Text = "Input";
            this.ucInputListviewInput.Dock = DockStyle.Fill;
            this.ucInputListviewInput.Location = new Point(0, 0);
            this.ucInputListviewInput.Name = "ucInputListviewInput";
            this.ucInputListviewInput.Size = new Size(497, 459);
            this.ucInputListviewInput.TabIndex = 0;
            this.xtraTabPageBarcode.Controls.Add(ucElementCustomSymbology);
            this.xtraTabPageBarcode.Name = "xtraTabPageBarcode";
            this.xtraTabPageBarcode.Size = new Size(497, 459);
            this.xtraTabPageBarcode.Text = "Barcode";
            this.ucElementCustomSymbology.Dock = DockStyle.Fill;
            this.ucElementCustomSymbology.Location = new Point(0, 0);
            this.ucElementCustomSymbology.Name = "ucElementCustomSymbology";
            this.ucElementCustomSymbology.Size = new Size(497, 459);
            this.ucElementCustomSymbology.TabIndex = 0;
            this.xtraTabPageData.Controls.Add(ucInputListviewData);
            this.xtraTabPageData.Name = "xtraTabPageData";
            this.xtraTabPageData.Size = new Size(497, 459);
            this.xtraTabPageData.Text = "Data";
            this.ucInputListviewData.Dock = DockStyle.Fill;
            this.ucInputListviewData.Location = new Point(0, 0);
            this.ucInputListviewData.Name = "ucInputListviewData";
            this.ucInputListviewData.Size = new Size(497, 459);
            this.ucInputListviewData.TabIndex = 0;
            this.xtraTabPageRow.Controls.Add(ucInputListviewRow);
            this.xtraTabPageRow.Name = "xtraTabPageRow";
            this.xtraTabPageRow.Size = new Size(497, 459);
            this.xtraTabPageRow.Text = "Rows";
            this.ucInputListviewRow.Dock = DockStyle.Fill;
            this.ucInputListviewRow.Location = new Point(0, 0);
            this.ucInputListviewRow.Name = "ucInputListviewRow";
            this.ucInputListviewRow.Size = new Size(497, 459);
            this.ucInputListviewRow.TabIndex = 0;
            this.xtraTabPageFields.Controls.Add(ucInputListviewFields);
            this.xtraTabPageFields.Name = "xtraTabPageFields";
            this.xtraTabPageFields.Size = new Size(497, 459);
            this.xtraTabPageFields.Text = "Fields";
            this.ucInputListviewFields.Dock = DockStyle.Fill;
            this.ucInputListviewFields.Location = new Point(0, 0);
            this.ucInputListviewFields.Name = "ucInputListviewFields";
            this.ucInputListviewFields.Size = new Size(497, 459);
            this.ucInputListviewFields.TabIndex = 0;
            this.xtraTabPageFilters.Controls.Add(ucInputListviewFilters);
            this.xtraTabPageFilters.Name = "xtraTabPageFilters";
            this.xtraTabPageFilters.Size = new Size(497, 459);
            this.xtraTabPageFilters.Text = "Filters";
            this.ucInputListviewFilters.Dock = DockStyle.Fill;
            this.ucInputListviewFilters.Location = new Point(0, 0);
            this.ucInputListviewFilters.Name = "ucInputListviewFilters";
            this.ucInputListviewFilters.Size = new Size(497, 459);
            this.ucInputListviewFilters.TabIndex = 0;
            this.xtraTabPageAction.Controls.Add(ucInputListviewAction);
            this.xtraTabPageAction.Name = "xtraTabPageAction";
            this.xtraTabPageAction.Size = new Size(497, 459);
            this.xtraTabPageAction.Text = "Action";
            this.ucInputListviewAction.Dock = DockStyle.Fill;
            this.ucInputListviewAction.Location = new Point(0, 0);
            this.ucInputListviewAction.Name = "ucInputListviewAction";
            this.ucInputListviewAction.Size = new Size(497, 459);
            this.ucInputListviewAction.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(xtraScrollableControlListviewProperties);
            this.Name = "ucInputListviewProperties";
            this.Size = new Size(503, 487);
            this.Load += new EventHandler(this.ucInputListviewProperties_Load);
            this.xtraScrollableControlListviewProperties.ResumeLayout(false);
            this.xtraTabControl.EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageBasic.ResumeLayout(false);
            this.groupControl2.EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.chkTabstop.Properties.EndInit();
            this.tbFieldHeader.Properties.EndInit();
            this.cbFieldHeader.Properties.EndInit();
            this.chkDoNotFillUntilRefresh.Properties.EndInit();
            this.chkDoNotStore.Properties.EndInit();
            this.chkDisabled.Properties.EndInit();
            this.chkHidden.Properties.EndInit();
            this.groupControl3.EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.chkAllowBlank.Properties.EndInit();
            this.spinResponseLength.Properties.EndInit();
            this.groupControl1.EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.tbElementName.Properties.EndInit();
            this.xtraTabPagePosition.ResumeLayout(false);
            this.xtraTabPageAppearance.ResumeLayout(false);
            this.xtraTabPageInput.ResumeLayout(false);
            this.xtraTabPageBarcode.ResumeLayout(false);
            this.xtraTabPageData.ResumeLayout(false);
            this.xtraTabPageRow.ResumeLayout(false);
            this.xtraTabPageFields.ResumeLayout(false);
            this.xtraTabPageFilters.ResumeLayout(false);
            this.xtraTabPageAction.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Delegates for Invoke, so the field-combo helpers can re-enter themselves on the UI
        /// thread.
        /// </summary>
        private delegate void ClearFieldCombosDelegate();

        private delegate void AddFieldCombosDelegate(string strItem);

        private delegate void FinishFieldCombosDelegate();
    }
}
