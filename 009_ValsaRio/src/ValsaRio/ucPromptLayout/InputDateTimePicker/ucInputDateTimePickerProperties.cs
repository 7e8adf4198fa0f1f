/*
 * Edits the design-time properties of a date/time picker element in the prompt layout editor. Load
 * fills the format combo, hands the three function buttons their script properties, initializes
 * the five child tab panels and calls UpdateStatus. UpdateStatus copies each DesignValue into the
 * controls while _bFormLoading is true, so the change handlers return early instead of writing the
 * values back. Outside loading, each handler records an undo entry through the main form, writes
 * the DesignValue and sets the change flag. The database field list is filled on a thread-pool
 * worker that passes every combo update back to the UI thread through Invoke and re-enables the
 * refresh button at the end.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;

using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using static EvneNex.ITGlobalEnums;
using EvneNex.Prompts;

using ValsaRio.Properties;

using ZalnoLor;
using ZalnoLor.DataCore;

namespace ValsaRio.ucPromptLayout.InputDateTimePicker
{
    public partial class ucInputDateTimePickerProperties : ucPromptPropertiesBase
    {
        public ucInputDateTimePickerProperties(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm )
            : base(Element, Prompt, ParentForm)
        {
            InitializeComponent();
            // With the minimum scroll size set to the designed 469 by 334, the scrollable host
            // shows scroll bars when the panel is shrunk below that size, rather than squeezing
            // the tab control.
            xtraScrollableControlDateTimePicker.AutoScrollMinSize = xtraScrollableControlDateTimePicker.Size;
        }

        private void ucInputDateTimePickerProperties_Load(object sender, EventArgs e)
        {
            try
            {
                _bFormLoading = true;
                cbDateTimeFormat.Properties.Items.AddEnum(typeof(ITInputDateTimePicker.DateTimeFormats));

                // If the element is not an ITInputDateTimePicker, the function buttons stay
                // without a property, but the child tabs below are still initialized.
                ITInputDateTimePicker eInputDateTimePicker = _Element as ITInputDateTimePicker;
                if (eInputDateTimePicker != null)
                {
                    // Each function button holds the script-capable property it stands for;
                    // tooltipCtrl_BeforeShow later asks the button for its tooltip.
                    fnDisabled.SetProperty(eInputDateTimePicker.ElementDisabled);
                    fnHidden.SetProperty(eInputDateTimePicker.ElementHidden);
                    fnTabstop.SetProperty(eInputDateTimePicker.TabStop);
                }

                // All five child panels share this element, the parent form and the one tooltip
                // controller.
                ucElementPosition.Initialize(_Element, _ParentForm, tooltipCtrl);
                ucElementFont.Initialize(_Element, _ParentForm, tooltipCtrl);
                ucInputDateTimePickerAppearance.Initialize(_Element, _ParentForm, tooltipCtrl);
                ucInputDateTimePickerAction.Initialize(_Element, _ParentForm, tooltipCtrl);
                ucInputDateTimePickerInput.Initialize(_Element, _ParentForm, tooltipCtrl);

                UpdateStatus();

                // Runs after UpdateStatus, so the field editors are already shown or hidden for
                // the download type before the worker starts.
                FillFieldLists();

                _bFormLoading = false;
            }
            catch (Exception Ex)
            {
                // A failure here is only logged, and the panel stays on screen with whatever
                // controls were already filled.
                ErrorLogging.LogException(Ex);
            }
        }

        /// <summary>
        /// Refreshes every control from the element's DesignValues. The panel and its child tabs
        /// call this whenever the element changes outside the panel, so it must not write anything
        /// back.
        /// </summary>
        public override void UpdateStatus()
        {
            _bFormLoading = true;

            try
            {
                ITInputDateTimePicker eInputDateTimePicker = _Element as ITInputDateTimePicker;
                if (eInputDateTimePicker != null)
                {
                    tbElementName.Text = eInputDateTimePicker.ElementName.DesignValue;
                    
                    // Three cases pick the field editor. Database shows the combo and the refresh
                    // button. A TextFile in CommaDelimitedWithHeader format shows the free text
                    // box. Any other text format hides all four controls. Any other download type
                    // matches neither branch and leaves their visibility as it was.
                    if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.Database)
                    {
                        lbFieldHeader.Text = Resources.ConfigureReceive_DatabaseField;
                        lbFieldHeader.Visible = true;
                        cbFieldHeader.Visible = true;
                        tbFieldHeader.Visible = false;
                        btnRefreshFields.Visible = true;

                        // Set while _bFormLoading is true, so cbFieldHeader_EditValueChanged
                        // returns early and DBField is not rewritten with its own value.
                        cbFieldHeader.Text = eInputDateTimePicker.DBField.DesignValue;
                    }
                    else
                    {
                        if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.TextFile)
                        {
                            if (GlobalCore.Program.TextFileFormat.DesignValue == ITGlobalEnums.TextFileFormat.CommaDelimitedWithHeader)
                            {
                                lbFieldHeader.Text = Resources.ConfigureReceive_FieldHeader;
                                lbFieldHeader.Visible = true;
                                cbFieldHeader.Visible = false;
                                tbFieldHeader.Visible = true;
                                btnRefreshFields.Visible = false;

                                tbFieldHeader.Text = eInputDateTimePicker.DBField.DesignValue;
                            }
                            else
                            {
                                lbFieldHeader.Visible = false;
                                cbFieldHeader.Visible = false;
                                tbFieldHeader.Visible = false;
                                btnRefreshFields.Visible = false;
                            }
                        }
                    }

                    // GetFunctionButtonImageIndex picks, from the property, an index into
                    // ilFunction, which holds two images keyed FunctionButton_16 and
                    // FunctionChecked_16 at 0 and 1.
                    fnDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(eInputDateTimePicker.ElementDisabled);
                    fnHidden.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(eInputDateTimePicker.ElementHidden);
                    fnTabstop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(eInputDateTimePicker.TabStop);

                    chkHidden.Checked = eInputDateTimePicker.ElementHidden.DesignValue;
                    chkDisabled.Checked = eInputDateTimePicker.ElementDisabled.DesignValue;
                    chkTabstop.Checked = eInputDateTimePicker.TabStop.DesignValue;
                    chkDoNotStore.Checked = eInputDateTimePicker.DoNotStore.DesignValue;

                    // Matches one of the enum items added in Load, so the combo shows that
                    // format's entry.
                    cbDateTimeFormat.EditValue = eInputDateTimePicker.DateTimeFormat.DesignValue;
                }
                // The child tabs are refreshed even when the cast above fails. Position and font
                // use SelectedLayoutChanged, because their values depend on the selected layout.
                ucInputDateTimePickerAppearance.UpdateStatus();
                ucInputDateTimePickerAction.UpdateStatus();
                ucInputDateTimePickerInput.UpdateStatus();

                ucElementPosition.SelectedLayoutChanged();
                ucElementFont.SelectedLayoutChanged();

                // bAllDisabled is fixed at false, so each control listed below ends up enabled.
                bool   bAllDisabled              = false;

                chkHidden.Enabled                 = !bAllDisabled;
                chkDisabled.Enabled               = !bAllDisabled;
                chkTabstop.Enabled                = !bAllDisabled;
                chkDoNotStore.Enabled             = !bAllDisabled;

                cbDateTimeFormat.Enabled = !bAllDisabled;

            }
            catch (Exception Ex)
            {
                ErrorLogging.LogException(Ex);
            }

            // Cleared outside the try, so an exception logged by the catch cannot leave the flag
            // stuck at true and silence every change handler.
            _bFormLoading = false;
        }

        /// <summary>
        /// Caches the parent form's selected layout in _Layout and passes the change on to the
        /// position and font tabs only. With no parent form, _Layout keeps its earlier value.
        /// </summary>
        public override void SelectedLayoutChanged()
        {
            if (_ParentForm != null)
            {
                _Layout = _ParentForm.GetCurrentlySelectedLayout();
            }
            ucElementPosition.SelectedLayoutChanged();
            ucElementFont.SelectedLayoutChanged();
        }

        /// <summary>
        /// Only the position tab is told to re-read its values.
        /// </summary>
        public override void SignalLayoutRefresh()
        {
            ucElementPosition.SelectedLayoutChanged();
        }

        /// <summary>
        /// Returns the caption of the selected page, for example "Font". It returns an empty string
        /// when no page is selected or the lookup throws. The result can be passed back to
        /// SetCurrentlySelectedTab.
        /// </summary>
        public override string GetCurrentlySelectedTab()
        {
            string strTabName = "";
            try
            {
                if (xtraTabControl.SelectedTabPage != null)
                {
                    strTabName = xtraTabControl.SelectedTabPage.Text;
                }
            }
            catch (Exception Ex)
            {
                ErrorLogging.LogException(Ex);
            }

            return strTabName;
        }

        public override void SetCurrentlySelectedTab(string strTabName)
        {
            try
            {
                foreach ( XtraTabPage xtPage in xtraTabControl.TabPages )
                {
                    // The ignoreCase argument is true, so "font" selects the "Font" page. The
                    // first match wins, and a name with no match leaves the selection as it was.
                    if ( string.Compare( xtPage.Text, strTabName, true) == 0 )
                    {
                        xtraTabControl.SelectedTabPage = xtPage;
                        break;
                    }
                }
            }
            catch (Exception Ex)
            {
                ErrorLogging.LogException(Ex);
            }
        }

        /// <summary>
        /// tbElementName is read-only, so this dialog is the only way the shown name changes. The
        /// text box and change flag are updated only when the dialog returns OK.
        /// </summary>
        private void btnChangeElementName_Click(object sender, EventArgs e)
        {
            ITInputDateTimePicker eInputDateTimePicker = _Element as ITInputDateTimePicker;
            if (eInputDateTimePicker != null)
            {
                frmRenameElement frmRenameElement = new frmRenameElement(eInputDateTimePicker);
                DialogResult iRetVal = frmRenameElement.ShowDialog();

                if (iRetVal == DialogResult.OK)
                {
                    tbElementName.Text = eInputDateTimePicker.ElementName.DesignValue;
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// For a function button, shows that button's SuperToolTip, or suppresses the tip when the
        /// button returns null. Any other object keeps the controller's default tip.
        /// </summary>
        private void tooltipCtrl_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            PropertyScriptToolTipButton button = e.SelectedObject as PropertyScriptToolTipButton;
            if (button != null)
            {
                SuperToolTip tooltip = button.GetToolTip();
                if (tooltip == null)
                {
                    e.Show = false;
                    return;
                }
                e.SuperTip = tooltip;
            }
        }

        /// <summary>
        /// The same handler pattern repeats below: return while loading, record the undo, assign
        /// the value, set the change flag.
        /// </summary>
        private void chkHidden_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputDateTimePicker eInputDateTimePicker = _Element as ITInputDateTimePicker;
            if (eInputDateTimePicker != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(eInputDateTimePicker.ElementHidden, eInputDateTimePicker.ElementHidden.DesignValue, chkHidden.Checked);

                eInputDateTimePicker.ElementHidden.DesignValue = chkHidden.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the main form's script editor on the Hidden property in DRAVEVEXScriptLanguage.
        /// Nothing happens when there is no main form.
        /// </summary>
        private void fnHidden_Click(object sender, EventArgs e)
        {
            ITInputDateTimePicker eInputDateTimePicker = _Element as ITInputDateTimePicker;
            if (eInputDateTimePicker != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(eInputDateTimePicker.ElementHidden, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same undo-then-assign order as chkHidden, applied to ElementDisabled.
        /// </summary>
        private void chkDisabled_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputDateTimePicker eInputDateTimePicker = _Element as ITInputDateTimePicker;
            if (eInputDateTimePicker != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(eInputDateTimePicker.ElementDisabled, eInputDateTimePicker.ElementDisabled.DesignValue, chkDisabled.Checked);

                eInputDateTimePicker.ElementDisabled.DesignValue = chkDisabled.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor on the Disabled property.
        /// </summary>
        private void fnDisabled_Click(object sender, EventArgs e)
        {
            ITInputDateTimePicker eInputDateTimePicker = _Element as ITInputDateTimePicker;
            if (eInputDateTimePicker != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(eInputDateTimePicker.ElementDisabled, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Same undo-then-assign order, applied to DoNotStore.
        /// </summary>
        private void chkDoNotStore_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputDateTimePicker eInputDateTimePicker = _Element as ITInputDateTimePicker;
            if (eInputDateTimePicker != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(eInputDateTimePicker.DoNotStore, eInputDateTimePicker.DoNotStore.DesignValue, chkDoNotStore.Checked);

                eInputDateTimePicker.DoNotStore.DesignValue = chkDoNotStore.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Each delegate wraps one UI-touching helper, so a helper called on the worker thread can
        /// re-enter itself on the UI thread through Invoke.
        /// </summary>
        private delegate void ClearFieldCombosDelegate();
        private delegate void AddFieldCombosDelegate(string strItem);
        private delegate void FinishFieldCombosDelegate();

        private void FillFieldLists()
        {
            // The button is disabled before the worker is queued and re-enabled only by
            // FinishFieldCombos, so the user cannot start a second fill while one is running.
            btnRefreshFields.Enabled = false;
            ThreadPool.QueueUserWorkItem(new WaitCallback(FillFieldListsWorker), null);
        }

        private void FillFieldListsWorker(object oParam)
        {
            try
            {
                // Only the Database download type reads columns. Every other type goes straight to
                // FinishFieldCombos, which just re-enables the button.
                if (GlobalCore.Program.DownloadType.DesignValue == DownloadType.Database)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    ClearFieldCombos();
                    // A blank first entry lets the user pick no field. It remains even when the
                    // connection string is empty or the query fails.
                    AddFieldCombos("");

                    // The connection string starts from the program's DatabaseName. It can be
                    // replaced by a "MasterConnection" override, then by a "Download" override,
                    // and is then passed through DecryptDecodeConnectionString.
                    string strConnectionString = OverrideINI.GetOverrideINIParameter("Program", "MasterConnection", GlobalCore.Program.DatabaseName.DesignValue, GlobalCore.Program.sProgramFullPath);
                    strConnectionString = OverrideINI.GetOverrideINIParameter("Program", "Download", strConnectionString, GlobalCore.Program.sProgramFullPath);
                    strConnectionString = ZalnoLor.ValidationFiles.DecryptDecodeConnectionString(GlobalCore.Program, strConnectionString);

                    if (strConnectionString.Length > 0)
                    {
                        using (ITConnection iConnection = new ITConnection(strConnectionString))
                        {
                            iConnection.Open();

                            // The table name sits in the third of four restriction slots, which is
                            // the table-name slot in the usual ADO.NET Columns restriction order.
                            // The nulls leave the catalog, schema and column unfiltered.
                            string[] arrTableFilters = { null, null, GlobalCore.Program.TableName.DesignValue, null };
                            DataTable dtSchemaColumns = iConnection.GetSchema("Columns", arrTableFilters);

                            foreach (DataRow drColumn in dtSchemaColumns.Rows)
                            {
                                // Adds one combo item per schema row. Each AddFieldCombos call
                                // makes a separate synchronous Invoke onto the UI thread.
                                AddFieldCombos(GlobalHelpers.SafeString(drColumn["column_name"]));
                            }
                        }
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
            catch
            {
                // Any failure only restores the cursor. Items added before the failure stay in the
                // list, and FinishFieldCombos still runs because it sits outside the try.
                Cursor.Current = Cursors.Default;
            }

            FinishFieldCombos();
        }

        private void ClearFieldCombos()
        {
            // On the worker thread InvokeRequired is true, so the method re-calls itself on the UI
            // thread through a synchronous Invoke and returns. That second call sees false and
            // clears the items.
            if (this.InvokeRequired == true)
            {
                this.Invoke(new ClearFieldCombosDelegate(ClearFieldCombos), new object[] { });
                return;
            }
            cbFieldHeader.Properties.Items.Clear();
        }

        private void AddFieldCombos(string strItem)
        {
            if (this.InvokeRequired == true)
            {
                // strItem is passed through the argument array, so the call on the UI thread adds
                // the same item.
                this.Invoke(new AddFieldCombosDelegate(AddFieldCombos), new object[] { strItem });
                return;
            }

            cbFieldHeader.Properties.Items.Add(strItem);
        }

        private void FinishFieldCombos()
        {
            // Disposal is checked first, so a worker that finishes after the panel has closed does
            // not Invoke on a disposed control.
            if (this.IsDisposed == false && this.Disposing == false )
            {
                if (this.InvokeRequired == true)
                {
                    this.Invoke(new FinishFieldCombosDelegate(FinishFieldCombos), new object[] { });
                    return;
                }

                btnRefreshFields.Enabled = true;
            }
        }

        private void btnRefreshFields_Click(object sender, EventArgs e)
        {
            // Clears and reloads the column list from the database using the current program
            // settings.
            FillFieldLists();
        }

        /// <summary>
        /// Fires on every edit, so each keystroke in the field header box records an undo entry and
        /// rewrites DBField.
        /// </summary>
        private void tbFieldHeader_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputDateTimePicker eInputDateTimePicker = _Element as ITInputDateTimePicker;
            if (eInputDateTimePicker != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(eInputDateTimePicker.DBField, eInputDateTimePicker.DBField.DesignValue, tbFieldHeader.Text);

                eInputDateTimePicker.DBField.DesignValue = tbFieldHeader.Text;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// The combo and the text box both feed the same DBField, and only one of them is visible
        /// for a given download type.
        /// </summary>
        private void cbFieldHeader_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputDateTimePicker eInputDateTimePicker = _Element as ITInputDateTimePicker;
            if (eInputDateTimePicker != null)
            {
                eInputDateTimePicker.DBField.DesignValue = cbFieldHeader.Text;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Same undo-then-assign order, applied to TabStop.
        /// </summary>
        private void chkTabstop_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputDateTimePicker eInputDateTimePicker = _Element as ITInputDateTimePicker;
            if (eInputDateTimePicker != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(eInputDateTimePicker.TabStop, eInputDateTimePicker.TabStop.DesignValue, chkTabstop.Checked);

                eInputDateTimePicker.TabStop.DesignValue = chkTabstop.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        /// <summary>
        /// Opens the script editor on the TabStop property.
        /// </summary>
        private void fnTabstop_Click(object sender, EventArgs e)
        {
            ITInputDateTimePicker eInputDateTimePicker = _Element as ITInputDateTimePicker;
            if (eInputDateTimePicker != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(eInputDateTimePicker.TabStop, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// The cast relies on the combo items coming from AddEnum. Choosing another format records
        /// the undo, stores the enum value, and then asks the parent form to refresh through
        /// UpdateStatus.
        /// </summary>
        private void cbDateTimeFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading == true)
                return;

            ITInputDateTimePicker eInputDateTimePicker = _Element as ITInputDateTimePicker;
            if (eInputDateTimePicker != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(eInputDateTimePicker.DateTimeFormat, eInputDateTimePicker.DateTimeFormat.DesignValue, (ITInputDateTimePicker.DateTimeFormats)cbDateTimeFormat.EditValue);

                eInputDateTimePicker.DateTimeFormat.DesignValue = (ITInputDateTimePicker.DateTimeFormats)cbDateTimeFormat.EditValue;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }
    }
}
