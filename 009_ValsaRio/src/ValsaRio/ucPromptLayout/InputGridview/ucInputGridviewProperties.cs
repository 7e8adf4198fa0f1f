/*
 * Hosts a tabbed property editor for a gridview input element of a prompt layout. On Load it binds
 * the script buttons and hands the element, parent form and shared tooltip controller to one child
 * control per tab. UpdateStatus then copies the element's design values into the Basic tab. Each
 * edit handler first checks the shared _bFormLoading flag so that programmatic refreshes never
 * write back; user edits record an undo entry, assign the design value and set the main form's
 * change flag. The database column list is filled on a thread-pool worker that marshals every
 * combo update back to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using NorsaTec;
using ZalnoLor;
using ZalnoLor.DataCore;
using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;
using ValsaRio.ucPromptLayout.InputGridview;
using ValsaRio.Properties;

namespace ValsaRio.ucPromptLayout.InputGridview
{
    /// <summary>
    /// Page shown for elements that cast to ITInputGridview; every handler re-casts _Element and
    /// does nothing when the cast fails.
    /// </summary>
    public class ucInputGridviewProperties : ucPromptPropertiesBase
    {
        /// <summary>
        /// Owns ilFunction and tooltipCtrl, because both are constructed with this container;
        /// Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlGridviewProperties;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBasic;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private PropertyScriptToolTipButton btnChangeElementName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tbElementName;
        /// <summary>
        /// Shared with every child control through Initialize, so all tabs route their tooltips
        /// through tooltipCtrl_BeforeShow.
        /// </summary>
        private DevExpress.Utils.ToolTipController tooltipCtrl;
        /// <summary>
        /// Holds two images, FunctionButton_16 at index 0 and FunctionChecked_16 at index 1;
        /// UpdateStatus picks one per script button through GetFunctionButtonImageIndex.
        /// </summary>
        private ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private PropertyScriptToolTipButton fnAllowBlank;
        private DevExpress.XtraEditors.CheckEdit chkAllowBlank;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SpinEdit spinResponseLength;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit chkDoNotFillUntilRefresh;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit chkDoNotStore;
        private PropertyScriptToolTipButton fnDisabled;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit chkDisabled;
        private PropertyScriptToolTipButton fnHidden;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit chkHidden;
        private ucElementPosition ucElementPosition;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePosition;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageCell;
        private ucInputGridviewCell ucInputGridviewCell;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAppearance;
        private ucInputGridviewAppearance ucInputGridviewAppearance;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageFields;
        private ucInputGridviewFields ucInputGridviewFields;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAction;
        private ucInputGridviewAction ucInputGridviewAction;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageFilters;
        private ucInputGridviewFilters ucInputGridviewFilters;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageData;
        private ucInputGridviewData ucInputGridviewData;
        private DevExpress.XtraEditors.SimpleButton btnRefreshFields;
        /// <summary>
        /// tbFieldHeader and cbFieldHeader sit at the same location (134, 151); UpdateStatus makes
        /// at most one of them visible, depending on the download type.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit tbFieldHeader;
        private DevExpress.XtraEditors.ComboBoxEdit cbFieldHeader;
        private DevExpress.XtraEditors.LabelControl lbFieldHeader;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageInput;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBarcode;
        private ucInputGridviewInput ucInputGridviewInput;
        private ucElementCustomSymbology ucElementCustomSymbology;
        private PropertyScriptToolTipButton fnTabstop;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.CheckEdit chkTabstop;

        public ucInputGridviewProperties(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm) : base(Element, Prompt, ParentForm)
        {
            InitializeComponent();
            // Pins the minimum scroll area to the designer size of 503x487, so the scrollable host
            // shows scroll bars instead of squeezing the tabs when the control is made smaller.
            xtraScrollableControlGridviewProperties.AutoScrollMinSize = xtraScrollableControlGridviewProperties.Size;
        }

        private void ucInputGridviewProperties_Load(object sender, EventArgs e)
        {
            // Raised while controls are populated, so that CheckedChanged and EditValueChanged
            // events fired by the code below are ignored by the handlers.
            _bFormLoading = true;

            ITInputGridview Element;
            Element = _Element as ITInputGridview;
            if (Element != null)
            {
                // Binds each script button to the element property it edits.
                fnAllowBlank.SetProperty(Element.AllowBlank);
                fnDisabled.SetProperty(Element.ElementDisabled);
                fnHidden.SetProperty(Element.ElementHidden);
                fnTabstop.SetProperty(Element.TabStop);
            }

            // Pass off to the user controls.
            ucElementPosition.Initialize(_Element, _ParentForm, tooltipCtrl);
            ucInputGridviewInput.Initialize(_Element, _ParentForm, tooltipCtrl);
            ucInputGridviewCell.Initialize(_Element, _ParentForm, tooltipCtrl);
            // The symbology tab receives the element's SymbologyConfig object rather than the
            // element itself.
            ucElementCustomSymbology.Initialize(Element.SymbologyConfig, _ParentForm, tooltipCtrl);
            ucInputGridviewAppearance.Initialize(_Element, _ParentForm, tooltipCtrl);
            ucInputGridviewData.Initialize(_Element, _ParentForm, tooltipCtrl);
            ucInputGridviewFields.Initialize(_Element, _ParentForm, tooltipCtrl);
            ucInputGridviewFilters.Initialize(_Element, _ParentForm, tooltipCtrl);
            ucInputGridviewAction.Initialize(_Element, _ParentForm, tooltipCtrl);


            // UpdateStatus fills the controls first; FillFieldLists only queues the database query
            // and returns before the combo list is filled.
            UpdateStatus();
            FillFieldLists();

            _bFormLoading = false;
        }

        /// <summary>
        /// Pushes the element's current design values into the Basic tab and asks each child
        /// control to refresh. _bFormLoading stays set for the whole pass, so assigning Checked,
        /// Value or Text here never records undo entries or marks the program changed.
        /// </summary>
        public override void UpdateStatus()
        {
            _bFormLoading = true;

            ITInputGridview Element;
            Element = _Element as ITInputGridview;
            if (Element != null)
            {
                tbElementName.Text = Element.ElementName.DesignValue;

                // A Database download shows the column combo and the refresh button. A TextFile
                // download with a header row shows the free-text header box. Other text file
                // formats hide all four field-header controls. Any other download type leaves
                // their visibility as it was.
                if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.Database)
                {
                    lbFieldHeader.Text = Resources.ConfigureReceive_DatabaseField;
                    lbFieldHeader.Visible = true;
                    cbFieldHeader.Visible = true;
                    tbFieldHeader.Visible = false;
                    btnRefreshFields.Visible = true;
                    cbFieldHeader.Text = Element.DBField.DesignValue;
                }
                else if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.TextFile)
                {
                    if (GlobalCore.Program.TextFileFormat.DesignValue ==
                        ITGlobalEnums.TextFileFormat.CommaDelimitedWithHeader)
                    {
                        lbFieldHeader.Text = Resources.ConfigureReceive_FieldHeader;
                        lbFieldHeader.Visible = true;
                        cbFieldHeader.Visible = false;
                        tbFieldHeader.Visible = true;
                        btnRefreshFields.Visible = false;
                        tbFieldHeader.Text = Element.DBField.DesignValue;
                    }
                    else
                    {
                        lbFieldHeader.Visible = false;
                        cbFieldHeader.Visible = false;
                        tbFieldHeader.Visible = false;
                        btnRefreshFields.Visible = false;
                    }
                }

                // Independent properties
                fnAllowBlank.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.AllowBlank);
                fnDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.ElementDisabled);
                fnHidden.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.ElementHidden);
                fnTabstop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.TabStop);
                spinResponseLength.Value = Element.ResponseLen.DesignValue;
                chkAllowBlank.Checked = Element.AllowBlank.DesignValue;
                chkHidden.Checked = Element.ElementHidden.DesignValue;
                chkDisabled.Checked = Element.ElementDisabled.DesignValue;
                chkTabstop.Checked = Element.TabStop.DesignValue;
                chkDoNotStore.Checked = Element.DoNotStore.DesignValue;
                chkDoNotFillUntilRefresh.Checked = Element.DoNotFillUntilRefresh.DesignValue;

                // If it's a static list, we can't use filters
                bool bVisible = true;
                // Both Static and SQLQuery data sources hide the Filters tab; any other data
                // source shows it.
                if (Element.DataSource.DesignValue == ITInput.DataSources.Static ||
                    Element.DataSource.DesignValue == ITInput.DataSources.SQLQuery)
                    bVisible = false;
                xtraTabPageFilters.PageVisible = bVisible;
            }

            // Have the user controls update their statuses.
            ucInputGridviewCell.SelectedLayoutChanged();
            ucInputGridviewInput.UpdateStatus();
            ucElementCustomSymbology.UpdateStatus();
            ucInputGridviewAppearance.UpdateStatus();
            ucInputGridviewData.UpdateStatus();
            ucInputGridviewFields.UpdateStatus();
            ucInputGridviewFilters.UpdateStatus();
            ucInputGridviewAction.UpdateStatus();
            ucElementPosition.SelectedLayoutChanged();

            // What cannot be enabled for default layout?
            bool bDefaultLayout = false;
            btnChangeElementName.Enabled = !bDefaultLayout;
            spinResponseLength.Enabled = !bDefaultLayout;
            chkAllowBlank.Enabled = !bDefaultLayout;
            chkHidden.Enabled = !bDefaultLayout;
            chkDisabled.Enabled = !bDefaultLayout;
            chkTabstop.Enabled = !bDefaultLayout;
            chkDoNotStore.Enabled = !bDefaultLayout;
            chkDoNotFillUntilRefresh.Enabled = !bDefaultLayout;

            _bFormLoading = false;
        }

        /// <summary>
        /// When a parent form exists, re-reads the current layout into _Layout, then forwards the
        /// change to the four layout-dependent tabs: Position, Cells, Appearance and Fields. The
        /// other tabs are not notified.
        /// </summary>
        public override void SelectedLayoutChanged()
        {
            if (_ParentForm != null)
            {
                _Layout = _ParentForm.GetCurrentlySelectedLayout();
            }

            // Send this to all the user controls
            ucElementPosition.SelectedLayoutChanged();
            ucInputGridviewCell.SelectedLayoutChanged();
            ucInputGridviewAppearance.SelectedLayoutChanged();
            ucInputGridviewFields.SelectedLayoutChanged();
        }

        /// <summary>
        /// Forwards to the same four tabs as SelectedLayoutChanged, but keeps the _Layout already
        /// stored.
        /// </summary>
        public override void SignalLayoutRefresh()
        {
            // Send this to all the user controls
            ucElementPosition.SelectedLayoutChanged();
            ucInputGridviewCell.SelectedLayoutChanged();
            ucInputGridviewAppearance.SelectedLayoutChanged();
            ucInputGridviewFields.SelectedLayoutChanged();
        }

        /// <summary>
        /// Returns the caption of the selected tab, which is the key SetCurrentlySelectedTab
        /// accepts. It returns "" when no page is selected or when reading the selection throws, in
        /// which case the exception is logged.
        /// </summary>
        public override string GetCurrentlySelectedTab()
        {
            string strCurrentTabName = "";

            try
            {
                if (xtraTabControl.SelectedTabPage != null)
                {
                    strCurrentTabName = xtraTabControl.SelectedTabPage.Text;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return strCurrentTabName;
        }

        /// <summary>
        /// Matches captions case-insensitively (the third argument true ignores case), so "filters"
        /// selects the "Filters" page. The loop stops at the first match. An unknown name leaves
        /// the current selection unchanged, and exceptions are logged rather than thrown.
        /// </summary>
        public override void SetCurrentlySelectedTab(string strTabName)
        {
            try
            {
                foreach (DevExpress.XtraTab.XtraTabPage page in xtraTabControl.TabPages)
                {
                    if (String.Compare(page.Text, strTabName, true) == 0)
                    {
                        xtraTabControl.SelectedTabPage = page;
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
        /// Only PropertyScriptToolTipButton targets are customised. The button supplies its own
        /// SuperToolTip, and a null tooltip cancels the display. Other controls keep the tooltip
        /// the controller would show anyway.
        /// </summary>
        private void tooltipCtrl_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            PropertyScriptToolTipButton Obj;
            Obj = e.SelectedObject as PropertyScriptToolTipButton;
            if (Obj != null)
            {
                DevExpress.Utils.SuperToolTip info = Obj.GetToolTip();
                if (info == null)
                {
                    e.Show = false;
                    return;
                }
                e.SuperTip = info;
            }
        }

        /// <summary>
        /// Renaming happens inside the modal dialog, which is given the element. Only on OK is the
        /// read-only name box refreshed from ElementName and the program marked changed.
        /// </summary>
        private void btnChangeElementName_Click(object sender, EventArgs e)
        {
            ITInputGridview Element;
            Element = _Element as ITInputGridview;
            if (Element != null)
            {
                frmRenameElement frmRenameElement;
                frmRenameElement = new frmRenameElement(Element);
                if (frmRenameElement.ShowDialog() == DialogResult.OK)
                {
                    tbElementName.Text = Element.ElementName.DesignValue;
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Shows the edit pattern shared by every handler below. The undo entry is recorded with
        /// the old design value before the assignment, so it still sees that value. For example, a
        /// ResponseLen of 10 spun to 12 records (ResponseLen, 10, 12), then stores 12. The spin
        /// edit is integer-only with a maximum of 999, so the int cast drops no fraction.
        /// </summary>
        private void spinResponseLength_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputGridview Element;
            Element = _Element as ITInputGridview;
            if (Element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Element.ResponseLen, Element.ResponseLen.DesignValue, (int)spinResponseLength.Value);
                Element.ResponseLen.DesignValue = (int)spinResponseLength.Value;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void chkAllowBlank_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputGridview Element;
            Element = _Element as ITInputGridview;
            if (Element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Element.AllowBlank, Element.AllowBlank.DesignValue, chkAllowBlank.Checked);
                Element.AllowBlank.DesignValue = chkAllowBlank.Checked;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor for AllowBlank. It has no _bFormLoading check because nothing in
        /// the load path raises Click.
        /// </summary>
        private void fnAllowBlank_Click(object sender, EventArgs e)
        {
            ITInputGridview Element;
            Element = _Element as ITInputGridview;
            if (Element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Element.AllowBlank, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same undo-then-assign pattern for ElementHidden.
        /// </summary>
        private void chkHidden_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputGridview Element;
            Element = _Element as ITInputGridview;
            if (Element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Element.ElementHidden, Element.ElementHidden.DesignValue, chkHidden.Checked);
                Element.ElementHidden.DesignValue = chkHidden.Checked;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnHidden_Click(object sender, EventArgs e)
        {
            ITInputGridview Element;
            Element = _Element as ITInputGridview;
            if (Element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Element.ElementHidden, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same pattern for ElementDisabled; fnDisabled_Click below opens its script editor.
        /// </summary>
        private void chkDisabled_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputGridview Element;
            Element = _Element as ITInputGridview;
            if (Element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Element.ElementDisabled, Element.ElementDisabled.DesignValue, chkDisabled.Checked);
                Element.ElementDisabled.DesignValue = chkDisabled.Checked;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnDisabled_Click(object sender, EventArgs e)
        {
            ITInputGridview Element;
            Element = _Element as ITInputGridview;
            if (Element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Element.ElementDisabled, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same pattern for DoNotStore, which has no script button.
        /// </summary>
        private void chkDoNotStore_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputGridview Element;
            Element = _Element as ITInputGridview;
            if (Element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Element.DoNotStore, Element.DoNotStore.DesignValue, chkDoNotStore.Checked);
                Element.DoNotStore.DesignValue = chkDoNotStore.Checked;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Same pattern for DoNotFillUntilRefresh, which also has no script button.
        /// </summary>
        private void chkDoNotFillUntilRefresh_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputGridview Element;
            Element = _Element as ITInputGridview;
            if (Element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Element.DoNotFillUntilRefresh, Element.DoNotFillUntilRefresh.DesignValue, chkDoNotFillUntilRefresh.Checked);
                Element.DoNotFillUntilRefresh.DesignValue = chkDoNotFillUntilRefresh.Checked;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// This delegate and the two below let worker-thread code re-enter the combo helpers on the
        /// UI thread through Control.Invoke.
        /// </summary>
        private delegate void ClearFieldCombosDelegate();

        private delegate void AddFieldCombosDelegate(string strItem);

        /// <summary>
        /// Disables the refresh button before queuing the worker, so a second query cannot start
        /// until FinishFieldCombos re-enables it.
        /// </summary>
        private void FillFieldLists()
        {
            btnRefreshFields.Enabled = false;

            ThreadPool.QueueUserWorkItem(FillFieldListsWorker, null);
        }

        /// <summary>
        /// Runs on a thread-pool thread. It queries columns only for a Database download; for any
        /// other type it simply reaches FinishFieldCombos and re-enables the button.
        /// </summary>
        private void FillFieldListsWorker(object oParam)
        {
            try
            {
                if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.Database)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // The list is rebuilt from scratch, with a blank entry first. Because
                    // cbFieldHeader disables text editing, that blank entry is the only way to
                    // choose no field.
                    ClearFieldCombos();

                    AddFieldCombos("");

                    // The connection string starts as the program's DatabaseName design value. It
                    // is then passed through two INI lookups (Program/MasterConnection, then
                    // Program/Download), each receiving the previous result as its third argument,
                    // and finally decrypted and decoded.
                    string strConn;
                    strConn = OverrideINI.GetOverrideINIParameter("Program", "MasterConnection",
                        GlobalCore.Program.DatabaseName.DesignValue, GlobalCore.Program.sProgramFullPath);
                    strConn = OverrideINI.GetOverrideINIParameter("Program", "Download", strConn,
                        GlobalCore.Program.sProgramFullPath);
                    strConn = ValidationFiles.DecryptDecodeConnectionString(GlobalCore.Program, strConn);

                    // An empty connection string skips the query, leaving only the blank entry in
                    // the list.
                    if (strConn.Length > 0)
                    {
                        using (ITConnection conn = new ITConnection(strConn))
                        {
                            conn.Open();

                            // In the standard ADO.NET Columns restriction order (catalog, owner,
                            // table, column), only the third slot is filled. The result is
                            // therefore limited to the columns of the program's TableName.
                            String[] filter = new String[]
                            {
                                null, null, GlobalCore.Program.TableName.DesignValue, null
                            };
                            // Each returned schema row describes one column; its name is read from
                            // the column_name field and added to the combo in the order the
                            // provider returns the rows.
                            DataTable tbl = conn.GetSchema("Columns", filter);
                            foreach (DataRow row in tbl.Rows)
                            {
                                AddFieldCombos(GlobalHelpers.SafeString(row["column_name"]));
                            }
                        }
                    }

                    Cursor.Current = Cursors.Default;
                }
            }
            catch
            {
                Cursor.Current = Cursors.Default;
            }

            // Reached on every path, including both the non-database path and the failure path.
            FinishFieldCombos();
        }

        /// <summary>
        /// When called off the UI thread, it re-calls itself synchronously through Invoke and
        /// returns; only the UI-thread call touches the item list.
        /// </summary>
        private void ClearFieldCombos()
        {
            if (InvokeRequired)
            {
                Invoke(new ClearFieldCombosDelegate(ClearFieldCombos));
                return;
            }

            cbFieldHeader.Properties.Items.Clear();
        }

        /// <summary>
        /// Same marshalling as ClearFieldCombos. Invoke blocks, so items arrive in the order the
        /// worker added them.
        /// </summary>
        private void AddFieldCombos(string strItem)
        {
            if (InvokeRequired)
            {
                Invoke(new AddFieldCombosDelegate(AddFieldCombos), strItem);
                return;
            }

            cbFieldHeader.Properties.Items.Add(strItem);
        }

        private delegate void FinishFieldCombosDelegate();

        /// <summary>
        /// Re-enables the refresh button once the worker is done, marshalling to the UI thread the
        /// same way as the helpers above.
        /// </summary>
        private void FinishFieldCombos()
        {
            // A control closed during the query is neither invoked nor touched, since Invoke on a
            // disposed control throws.
            if (IsDisposed || Disposing) return;

            if (InvokeRequired)
            {
                Invoke(new FinishFieldCombosDelegate(FinishFieldCombos));
                return;
            }

            btnRefreshFields.Enabled = true;
        }

        /// <summary>
        /// Repeats the whole background fill, including clearing the list and adding the blank
        /// entry.
        /// </summary>
        private void btnRefreshFields_Click(object sender, EventArgs e)
        {
            FillFieldLists();
        }

        /// <summary>
        /// Text-file header name edits are stored in DBField, the same property the database combo
        /// writes, using the undo-then-assign pattern.
        /// </summary>
        private void tbFieldHeader_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputGridview Element;
            Element = _Element as ITInputGridview;
            if (Element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Element.DBField, Element.DBField.DesignValue, tbFieldHeader.Text);
                Element.DBField.DesignValue = tbFieldHeader.Text;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Fires when a column is picked from the combo. Items added by the worker do not change
        /// its text, so this handler only runs for an actual selection.
        /// </summary>
        private void cbFieldHeader_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputGridview Element;
            Element = _Element as ITInputGridview;
            if (Element != null)
            {
                Element.DBField.DesignValue = cbFieldHeader.Text;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Same undo-then-assign pattern for TabStop; fnTabstop_Click below opens its script
        /// editor.
        /// </summary>
        private void chkTabstop_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            ITInputGridview Element;
            Element = _Element as ITInputGridview;
            if (Element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(Element.TabStop, Element.TabStop.DesignValue, chkTabstop.Checked);
                Element.TabStop.DesignValue = chkTabstop.Checked;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnTabstop_Click(object sender, EventArgs e)
        {
            ITInputGridview Element;
            Element = _Element as ITInputGridview;
            if (Element != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(Element.TabStop, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Releases the components container, which holds the image list and tooltip controller,
        /// before the base class disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tabs in the order Basic, Position, Appearance, Input, Barcode, Data, Cells,
        /// Fields, Filters, Action. The page captions set here are the strings exchanged by
        /// GetCurrentlySelectedTab and SetCurrentlySelectedTab. It also wires every edit, click,
        /// BeforeShow and Load handler used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputGridviewProperties));
            this.xtraScrollableControlGridviewProperties = new DevExpress.XtraEditors.XtraScrollableControl();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageBasic = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.fnTabstop = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.chkTabstop = new DevExpress.XtraEditors.CheckEdit();
            this.btnRefreshFields = new DevExpress.XtraEditors.SimpleButton();
            this.tbFieldHeader = new DevExpress.XtraEditors.TextEdit();
            this.cbFieldHeader = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbFieldHeader = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chkDoNotFillUntilRefresh = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.chkDoNotStore = new DevExpress.XtraEditors.CheckEdit();
            this.fnDisabled = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.chkDisabled = new DevExpress.XtraEditors.CheckEdit();
            this.fnHidden = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.chkHidden = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.fnAllowBlank = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.chkAllowBlank = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.spinResponseLength = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnChangeElementName = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbElementName = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPagePosition = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementPosition = new ucElementPosition();
            this.xtraTabPageAppearance = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputGridviewAppearance = new ucInputGridviewAppearance();
            this.xtraTabPageInput = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputGridviewInput = new ucInputGridviewInput();
            this.xtraTabPageBarcode = new DevExpress.XtraTab.XtraTabPage();
            this.ucElementCustomSymbology = new ucElementCustomSymbology();
            this.xtraTabPageData = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputGridviewData = new ucInputGridviewData();
            this.xtraTabPageCell = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputGridviewCell = new ucInputGridviewCell();
            this.xtraTabPageFields = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputGridviewFields = new ucInputGridviewFields();
            this.xtraTabPageFilters = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputGridviewFilters = new ucInputGridviewFilters();
            this.xtraTabPageAction = new DevExpress.XtraTab.XtraTabPage();
            this.ucInputGridviewAction = new ucInputGridviewAction();
            this.xtraScrollableControlGridviewProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTabstop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotFillUntilRefresh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotStore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowBlank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinResponseLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).BeginInit();
            this.xtraTabPagePosition.SuspendLayout();
            this.xtraTabPageAppearance.SuspendLayout();
            this.xtraTabPageInput.SuspendLayout();
            this.xtraTabPageBarcode.SuspendLayout();
            this.xtraTabPageData.SuspendLayout();
            this.xtraTabPageCell.SuspendLayout();
            this.xtraTabPageFields.SuspendLayout();
            this.xtraTabPageFilters.SuspendLayout();
            this.xtraTabPageAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraScrollableControlGridviewProperties
            // 
            this.xtraScrollableControlGridviewProperties.Controls.Add(this.xtraTabControl);
            this.xtraScrollableControlGridviewProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControlGridviewProperties.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControlGridviewProperties.Name = "xtraScrollableControlGridviewProperties";
            this.xtraScrollableControlGridviewProperties.Size = new System.Drawing.Size(503, 487);
            this.xtraScrollableControlGridviewProperties.TabIndex = 0;
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageBasic;
            this.xtraTabControl.Size = new System.Drawing.Size(503, 487);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageBasic,
            this.xtraTabPagePosition,
            this.xtraTabPageAppearance,
            this.xtraTabPageInput,
            this.xtraTabPageBarcode,
            this.xtraTabPageData,
            this.xtraTabPageCell,
            this.xtraTabPageFields,
            this.xtraTabPageFilters,
            this.xtraTabPageAction});
            // 
            // xtraTabPageBasic
            // 
            this.xtraTabPageBasic.Controls.Add(this.groupControl2);
            this.xtraTabPageBasic.Controls.Add(this.groupControl3);
            this.xtraTabPageBasic.Controls.Add(this.groupControl1);
            this.xtraTabPageBasic.Name = "xtraTabPageBasic";
            this.xtraTabPageBasic.Size = new System.Drawing.Size(497, 459);
            this.xtraTabPageBasic.Text = "Basic";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.fnTabstop);
            this.groupControl2.Controls.Add(this.labelControl20);
            this.groupControl2.Controls.Add(this.chkTabstop);
            this.groupControl2.Controls.Add(this.btnRefreshFields);
            this.groupControl2.Controls.Add(this.tbFieldHeader);
            this.groupControl2.Controls.Add(this.cbFieldHeader);
            this.groupControl2.Controls.Add(this.lbFieldHeader);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.chkDoNotFillUntilRefresh);
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Controls.Add(this.chkDoNotStore);
            this.groupControl2.Controls.Add(this.fnDisabled);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.chkDisabled);
            this.groupControl2.Controls.Add(this.fnHidden);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.chkHidden);
            this.groupControl2.Location = new System.Drawing.Point(2, 160);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(327, 180);
            this.groupControl2.TabIndex = 10;
            this.groupControl2.Text = "Gridview Properties";
            // 
            // fnTabstop
            // 
            this.fnTabstop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnTabstop.ImageIndex = 0;
            this.fnTabstop.ImageList = this.ilFunction;
            this.fnTabstop.Location = new System.Drawing.Point(300, 73);
            this.fnTabstop.Name = "fnTabstop";
            this.fnTabstop.Size = new System.Drawing.Size(22, 20);
            this.fnTabstop.TabIndex = 49;
            this.fnTabstop.TabStop = false;
            this.fnTabstop.Click += new System.EventHandler(this.fnTabstop_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(17, 77);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(43, 13);
            this.labelControl20.TabIndex = 48;
            this.labelControl20.Text = "Tabstop:";
            // 
            // chkTabstop
            // 
            this.chkTabstop.Location = new System.Drawing.Point(132, 75);
            this.chkTabstop.Name = "chkTabstop";
            this.chkTabstop.Properties.Caption = "";
            this.chkTabstop.Size = new System.Drawing.Size(20, 19);
            this.chkTabstop.TabIndex = 47;
            this.chkTabstop.CheckedChanged += new System.EventHandler(this.chkTabstop_CheckedChanged);
            // 
            // btnRefreshFields
            // 
            this.btnRefreshFields.Image = global::ValsaRio.Properties.Resources.Refresh_16;
            this.btnRefreshFields.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRefreshFields.Location = new System.Drawing.Point(270, 151);
            this.btnRefreshFields.Name = "btnRefreshFields";
            this.btnRefreshFields.Size = new System.Drawing.Size(20, 20);
            this.btnRefreshFields.TabIndex = 46;
            this.btnRefreshFields.Click += new System.EventHandler(this.btnRefreshFields_Click);
            // 
            // tbFieldHeader
            // 
            this.tbFieldHeader.Location = new System.Drawing.Point(134, 151);
            this.tbFieldHeader.Name = "tbFieldHeader";
            this.tbFieldHeader.Size = new System.Drawing.Size(130, 20);
            this.tbFieldHeader.TabIndex = 45;
            this.tbFieldHeader.EditValueChanged += new System.EventHandler(this.tbFieldHeader_EditValueChanged);
            // 
            // cbFieldHeader
            // 
            this.cbFieldHeader.Location = new System.Drawing.Point(134, 151);
            this.cbFieldHeader.Name = "cbFieldHeader";
            this.cbFieldHeader.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFieldHeader.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbFieldHeader.Size = new System.Drawing.Size(130, 20);
            this.cbFieldHeader.TabIndex = 44;
            this.cbFieldHeader.EditValueChanged += new System.EventHandler(this.cbFieldHeader_EditValueChanged);
            // 
            // lbFieldHeader
            // 
            this.lbFieldHeader.Location = new System.Drawing.Point(17, 154);
            this.lbFieldHeader.Name = "lbFieldHeader";
            this.lbFieldHeader.Size = new System.Drawing.Size(75, 13);
            this.lbFieldHeader.TabIndex = 43;
            this.lbFieldHeader.Text = "Database Field:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(17, 127);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(110, 13);
            this.labelControl3.TabIndex = 31;
            this.labelControl3.Text = "Do not fill until refresh:";
            // 
            // chkDoNotFillUntilRefresh
            // 
            this.chkDoNotFillUntilRefresh.Location = new System.Drawing.Point(132, 124);
            this.chkDoNotFillUntilRefresh.Name = "chkDoNotFillUntilRefresh";
            this.chkDoNotFillUntilRefresh.Properties.Caption = "";
            this.chkDoNotFillUntilRefresh.Size = new System.Drawing.Size(20, 19);
            this.chkDoNotFillUntilRefresh.TabIndex = 30;
            this.chkDoNotFillUntilRefresh.CheckedChanged += new System.EventHandler(this.chkDoNotFillUntilRefresh_CheckedChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(17, 102);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(64, 13);
            this.labelControl7.TabIndex = 29;
            this.labelControl7.Text = "Do not store:";
            // 
            // chkDoNotStore
            // 
            this.chkDoNotStore.Location = new System.Drawing.Point(132, 99);
            this.chkDoNotStore.Name = "chkDoNotStore";
            this.chkDoNotStore.Properties.Caption = "";
            this.chkDoNotStore.Size = new System.Drawing.Size(20, 19);
            this.chkDoNotStore.TabIndex = 28;
            this.chkDoNotStore.CheckedChanged += new System.EventHandler(this.chkDoNotStore_CheckedChanged);
            // 
            // fnDisabled
            // 
            this.fnDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnDisabled.ImageIndex = 0;
            this.fnDisabled.ImageList = this.ilFunction;
            this.fnDisabled.Location = new System.Drawing.Point(300, 49);
            this.fnDisabled.Name = "fnDisabled";
            this.fnDisabled.Size = new System.Drawing.Size(22, 20);
            this.fnDisabled.TabIndex = 27;
            this.fnDisabled.TabStop = false;
            this.fnDisabled.ToolTipController = this.tooltipCtrl;
            this.fnDisabled.Click += new System.EventHandler(this.fnDisabled_Click);
            // 
            // tooltipCtrl
            // 
            this.tooltipCtrl.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.tooltipCtrl_BeforeShow);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(17, 52);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(44, 13);
            this.labelControl5.TabIndex = 26;
            this.labelControl5.Text = "Disabled:";
            // 
            // chkDisabled
            // 
            this.chkDisabled.Location = new System.Drawing.Point(132, 49);
            this.chkDisabled.Name = "chkDisabled";
            this.chkDisabled.Properties.Caption = "";
            this.chkDisabled.Size = new System.Drawing.Size(20, 19);
            this.chkDisabled.TabIndex = 25;
            this.chkDisabled.CheckedChanged += new System.EventHandler(this.chkDisabled_CheckedChanged);
            // 
            // fnHidden
            // 
            this.fnHidden.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnHidden.ImageIndex = 0;
            this.fnHidden.ImageList = this.ilFunction;
            this.fnHidden.Location = new System.Drawing.Point(300, 24);
            this.fnHidden.Name = "fnHidden";
            this.fnHidden.Size = new System.Drawing.Size(22, 20);
            this.fnHidden.TabIndex = 24;
            this.fnHidden.TabStop = false;
            this.fnHidden.ToolTipController = this.tooltipCtrl;
            this.fnHidden.Click += new System.EventHandler(this.fnHidden_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(17, 27);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(37, 13);
            this.labelControl4.TabIndex = 23;
            this.labelControl4.Text = "Hidden:";
            // 
            // chkHidden
            // 
            this.chkHidden.Location = new System.Drawing.Point(132, 24);
            this.chkHidden.Name = "chkHidden";
            this.chkHidden.Properties.Caption = "";
            this.chkHidden.Size = new System.Drawing.Size(20, 19);
            this.chkHidden.TabIndex = 22;
            this.chkHidden.CheckedChanged += new System.EventHandler(this.chkHidden_CheckedChanged);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.fnAllowBlank);
            this.groupControl3.Controls.Add(this.chkAllowBlank);
            this.groupControl3.Controls.Add(this.labelControl6);
            this.groupControl3.Controls.Add(this.spinResponseLength);
            this.groupControl3.Controls.Add(this.labelControl2);
            this.groupControl3.Location = new System.Drawing.Point(3, 65);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(326, 89);
            this.groupControl3.TabIndex = 7;
            this.groupControl3.Text = "Response";
            // 
            // fnAllowBlank
            // 
            this.fnAllowBlank.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fnAllowBlank.ImageIndex = 0;
            this.fnAllowBlank.ImageList = this.ilFunction;
            this.fnAllowBlank.Location = new System.Drawing.Point(299, 55);
            this.fnAllowBlank.Name = "fnAllowBlank";
            this.fnAllowBlank.Size = new System.Drawing.Size(22, 20);
            this.fnAllowBlank.TabIndex = 32;
            this.fnAllowBlank.TabStop = false;
            this.fnAllowBlank.ToolTipController = this.tooltipCtrl;
            this.fnAllowBlank.Click += new System.EventHandler(this.fnAllowBlank_Click);
            // 
            // chkAllowBlank
            // 
            this.chkAllowBlank.Location = new System.Drawing.Point(131, 56);
            this.chkAllowBlank.Name = "chkAllowBlank";
            this.chkAllowBlank.Properties.Caption = "";
            this.chkAllowBlank.Size = new System.Drawing.Size(20, 19);
            this.chkAllowBlank.TabIndex = 31;
            this.chkAllowBlank.CheckedChanged += new System.EventHandler(this.chkAllowBlank_CheckedChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(17, 58);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(57, 13);
            this.labelControl6.TabIndex = 30;
            this.labelControl6.Text = "Allow Blank:";
            // 
            // spinResponseLength
            // 
            this.spinResponseLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinResponseLength.Location = new System.Drawing.Point(133, 30);
            this.spinResponseLength.Name = "spinResponseLength";
            this.spinResponseLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinResponseLength.Properties.IsFloatValue = false;
            this.spinResponseLength.Properties.Mask.EditMask = "N00";
            this.spinResponseLength.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinResponseLength.Size = new System.Drawing.Size(54, 20);
            this.spinResponseLength.TabIndex = 26;
            this.spinResponseLength.EditValueChanged += new System.EventHandler(this.spinResponseLength_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(17, 33);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(87, 13);
            this.labelControl2.TabIndex = 24;
            this.labelControl2.Text = "Response Length:";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnChangeElementName);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.tbElementName);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(326, 56);
            this.groupControl1.TabIndex = 5;
            this.groupControl1.Text = "Name";
            // 
            // btnChangeElementName
            // 
            this.btnChangeElementName.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnChangeElementName.Image = global::ValsaRio.Properties.Resources.Rename_16;
            this.btnChangeElementName.Location = new System.Drawing.Point(299, 28);
            this.btnChangeElementName.Name = "btnChangeElementName";
            this.btnChangeElementName.Size = new System.Drawing.Size(20, 16);
            this.btnChangeElementName.TabIndex = 2;
            this.btnChangeElementName.Text = ">";
            this.btnChangeElementName.ToolTip = "Click to rename the prompt";
            this.btnChangeElementName.Click += new System.EventHandler(this.btnChangeElementName_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(17, 31);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Element Name:";
            // 
            // tbElementName
            // 
            this.tbElementName.Location = new System.Drawing.Point(133, 28);
            this.tbElementName.Name = "tbElementName";
            this.tbElementName.Properties.MaxLength = 100;
            this.tbElementName.Properties.ReadOnly = true;
            this.tbElementName.Size = new System.Drawing.Size(160, 20);
            this.tbElementName.TabIndex = 0;
            // 
            // xtraTabPagePosition
            // 
            this.xtraTabPagePosition.Controls.Add(this.ucElementPosition);
            this.xtraTabPagePosition.Name = "xtraTabPagePosition";
            this.xtraTabPagePosition.Size = new System.Drawing.Size(497, 459);
            this.xtraTabPagePosition.Text = "Position";
            // 
            // ucElementPosition
            // 
            this.ucElementPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementPosition.Location = new System.Drawing.Point(0, 0);
            this.ucElementPosition.Name = "ucElementPosition";
            this.ucElementPosition.Size = new System.Drawing.Size(497, 459);
            this.ucElementPosition.TabIndex = 0;
            // 
            // xtraTabPageAppearance
            // 
            this.xtraTabPageAppearance.Controls.Add(this.ucInputGridviewAppearance);
            this.xtraTabPageAppearance.Name = "xtraTabPageAppearance";
            this.xtraTabPageAppearance.Size = new System.Drawing.Size(497, 459);
            this.xtraTabPageAppearance.Text = "Appearance";
            // 
            // ucInputGridviewAppearance
            // 
            this.ucInputGridviewAppearance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputGridviewAppearance.Location = new System.Drawing.Point(0, 0);
            this.ucInputGridviewAppearance.Name = "ucInputGridviewAppearance";
            this.ucInputGridviewAppearance.Size = new System.Drawing.Size(497, 459);
            this.ucInputGridviewAppearance.TabIndex = 0;
            // 
            // xtraTabPageInput
            // 
            this.xtraTabPageInput.Controls.Add(this.ucInputGridviewInput);
            this.xtraTabPageInput.Name = "xtraTabPageInput";
            this.xtraTabPageInput.Size = new System.Drawing.Size(497, 459);
            this.xtraTabPageInput.Text = "Input";
            // 
            // ucInputGridviewInput
            // 
            this.ucInputGridviewInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputGridviewInput.Location = new System.Drawing.Point(0, 0);
            this.ucInputGridviewInput.Name = "ucInputGridviewInput";
            this.ucInputGridviewInput.Size = new System.Drawing.Size(497, 459);
            this.ucInputGridviewInput.TabIndex = 0;
            // 
            // xtraTabPageBarcode
            // 
            this.xtraTabPageBarcode.Controls.Add(this.ucElementCustomSymbology);
            this.xtraTabPageBarcode.Name = "xtraTabPageBarcode";
            this.xtraTabPageBarcode.Size = new System.Drawing.Size(497, 459);
            this.xtraTabPageBarcode.Text = "Barcode";
            // 
            // ucElementCustomSymbology
            // 
            this.ucElementCustomSymbology.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucElementCustomSymbology.Location = new System.Drawing.Point(0, 0);
            this.ucElementCustomSymbology.Name = "ucElementCustomSymbology";
            this.ucElementCustomSymbology.Size = new System.Drawing.Size(497, 459);
            this.ucElementCustomSymbology.TabIndex = 0;
            // 
            // xtraTabPageData
            // 
            this.xtraTabPageData.Controls.Add(this.ucInputGridviewData);
            this.xtraTabPageData.Name = "xtraTabPageData";
            this.xtraTabPageData.Size = new System.Drawing.Size(497, 459);
            this.xtraTabPageData.Text = "Data";
            // 
            // ucInputGridviewData
            // 
            this.ucInputGridviewData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputGridviewData.Location = new System.Drawing.Point(0, 0);
            this.ucInputGridviewData.Name = "ucInputGridviewData";
            this.ucInputGridviewData.Size = new System.Drawing.Size(497, 459);
            this.ucInputGridviewData.TabIndex = 0;
            // 
            // xtraTabPageCell
            // 
            this.xtraTabPageCell.Controls.Add(this.ucInputGridviewCell);
            this.xtraTabPageCell.Name = "xtraTabPageCell";
            this.xtraTabPageCell.Size = new System.Drawing.Size(497, 459);
            this.xtraTabPageCell.Text = "Cells";
            // 
            // ucInputGridviewCell
            // 
            this.ucInputGridviewCell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputGridviewCell.Location = new System.Drawing.Point(0, 0);
            this.ucInputGridviewCell.Name = "ucInputGridviewCell";
            this.ucInputGridviewCell.Size = new System.Drawing.Size(497, 459);
            this.ucInputGridviewCell.TabIndex = 0;
            // 
            // xtraTabPageFields
            // 
            this.xtraTabPageFields.Controls.Add(this.ucInputGridviewFields);
            this.xtraTabPageFields.Name = "xtraTabPageFields";
            this.xtraTabPageFields.Size = new System.Drawing.Size(497, 459);
            this.xtraTabPageFields.Text = "Fields";
            // 
            // ucInputGridviewFields
            // 
            this.ucInputGridviewFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputGridviewFields.Location = new System.Drawing.Point(0, 0);
            this.ucInputGridviewFields.Name = "ucInputGridviewFields";
            this.ucInputGridviewFields.Size = new System.Drawing.Size(497, 459);
            this.ucInputGridviewFields.TabIndex = 0;
            // 
            // xtraTabPageFilters
            // 
            this.xtraTabPageFilters.Controls.Add(this.ucInputGridviewFilters);
            this.xtraTabPageFilters.Name = "xtraTabPageFilters";
            this.xtraTabPageFilters.Size = new System.Drawing.Size(497, 459);
            this.xtraTabPageFilters.Text = "Filters";
            // 
            // ucInputGridviewFilters
            // 
            this.ucInputGridviewFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputGridviewFilters.Location = new System.Drawing.Point(0, 0);
            this.ucInputGridviewFilters.Name = "ucInputGridviewFilters";
            this.ucInputGridviewFilters.Size = new System.Drawing.Size(497, 459);
            this.ucInputGridviewFilters.TabIndex = 0;
            // 
            // xtraTabPageAction
            // 
            this.xtraTabPageAction.Controls.Add(this.ucInputGridviewAction);
            this.xtraTabPageAction.Name = "xtraTabPageAction";
            this.xtraTabPageAction.Size = new System.Drawing.Size(497, 459);
            this.xtraTabPageAction.Text = "Action";
            // 
            // ucInputGridviewAction
            // 
            this.ucInputGridviewAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputGridviewAction.Location = new System.Drawing.Point(0, 0);
            this.ucInputGridviewAction.Name = "ucInputGridviewAction";
            this.ucInputGridviewAction.Size = new System.Drawing.Size(497, 459);
            this.ucInputGridviewAction.TabIndex = 0;
            // 
            // ucInputGridviewProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControlGridviewProperties);
            this.Name = "ucInputGridviewProperties";
            this.Size = new System.Drawing.Size(503, 487);
            this.Load += new System.EventHandler(this.ucInputGridviewProperties_Load);
            this.xtraScrollableControlGridviewProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageBasic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTabstop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFieldHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotFillUntilRefresh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotStore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowBlank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinResponseLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).EndInit();
            this.xtraTabPagePosition.ResumeLayout(false);
            this.xtraTabPageAppearance.ResumeLayout(false);
            this.xtraTabPageInput.ResumeLayout(false);
            this.xtraTabPageBarcode.ResumeLayout(false);
            this.xtraTabPageData.ResumeLayout(false);
            this.xtraTabPageCell.ResumeLayout(false);
            this.xtraTabPageFields.ResumeLayout(false);
            this.xtraTabPageFilters.ResumeLayout(false);
            this.xtraTabPageAction.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
