/*
 * Binds the program's GPS tracking configuration to this settings form. On load it fills the fixed
 * lists, copies every design value into the controls with UpdateStatus and enables or disables
 * them for the chosen collection mode. It then loads table names and column names from the
 * configured connection. The column names are read on a thread-pool thread and passed to the UI
 * thread through Invoke. Each change handler skips work while _bFormLoading is set, records an
 * undo entry holding the old and new value, writes the new design value and marks the program
 * changed.
 */
using System;
using System.Windows.Forms;
using EvneNex.ITGPSTrackingCfg;
using DevExpress.XtraEditors;
using System.Runtime.InteropServices;
using static NorsaTec.GlobalHelpers;
using System.Data;
using System.Threading;
using DevExpress.XtraEditors.Controls;
using ValsaRio.Properties;
using ZalnoLor.DataCore;

namespace ValsaRio
{
    public partial class frmGPS : ProgramDesignerMDIForm
    {
        #region Constructors
        public frmGPS()
        {
            InitializeComponent();
        }
        #endregion

        #region Form Event Methods
        /// <summary>
        /// Runs once on load with _bFormLoading set, so the assignments made by UpdateStatus reach
        /// the change handlers but write nothing and record no undo. Both lists are filled before
        /// UpdateStatus runs, because it looks up the send-interval index in cbSend and sets
        /// cbFiltering to an enum value.
        /// </summary>
        private void frmGPS_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;
            // The item data is the interval in seconds, so "5 min" carries "300" and "60 min"
            // carries "3600"; "With each download" carries 0.
            cbSend.Properties.Items.Add(new ComboBoxItemData("With each download", "0"));
            cbSend.Properties.Items.Add(new ComboBoxItemData("1 min", "60"));
            cbSend.Properties.Items.Add(new ComboBoxItemData("5 min", "300"));
            cbSend.Properties.Items.Add(new ComboBoxItemData("15 min", "900"));
            cbSend.Properties.Items.Add(new ComboBoxItemData("30 min", "1800"));
            cbSend.Properties.Items.Add(new ComboBoxItemData("60 min", "3600"));
            // The filtering list is built from the GPSFilteringMode enum, so
            // FilteringMode.DesignValue can be assigned directly as the EditValue.
            cbFiltering.Properties.Items.AddEnum(typeof(ITGPSTrackingCfg.GPSFilteringMode));
            UpdateStatus();
            // Called after UpdateStatus because it switches on the rbGPSettings value that
            // UpdateStatus has just set.
            ShowHideControls();

            FillTableLists();
            // Starts the asynchronous column load. The field combos are refilled later on a worker
            // thread, after _bFormLoading may already be false again.
            FillFieldLists();
            _bFormLoading = false;
        }

        /// <summary>
        /// Clears the main form's active script editor and active report editor whenever focus
        /// enters this form.
        /// </summary>
        private void frmGPS_Enter(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm != null)
            { 
                GlobalCore.MainForm.SetActiveScriptEditor(null);
            }

            if (GlobalCore.MainForm != null)
            { 
                GlobalCore.MainForm.SetActiveReportEditor(null); 
            }
        }

        /// <summary>
        /// Turns the main form's element toolbar off each time this form is activated.
        /// </summary>
        private void frmGPS_Activated(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm != null)
            { 
                GlobalCore.MainForm.EnableElementToolbar(false); 
            }
        }
        #endregion

        #region ProgramElementForm Methods
        /// <summary>
        /// Copies every GPS design value into its control. The copy only happens when a main form
        /// exists; otherwise the controls keep their current values.
        /// </summary>
        public override void UpdateStatus()
        {
            if (GlobalCore.MainForm != null)
            {
                // The radio items hold the values 0, 1 and 2, so the mode is stored as an int to
                // match them.
                rbGPSettings.EditValue = (int)GlobalCore.Program.gpsTrackingCfg.CollectionMode.DesignValue;
                cbFiltering.EditValue = GlobalCore.Program.gpsTrackingCfg.FilteringMode.DesignValue;
                tbConnectionString.Text = GlobalCore.Program.gpsTrackingCfg.ConnectionString.DesignValue;
                cbTable.EditValue = GlobalCore.Program.gpsTrackingCfg.DatabaseTable.DesignValue;
                chkProgramSpecific.Checked = GlobalCore.Program.gpsTrackingCfg.ProgramSpecificDataFile.DesignValue;
                chkCollectUTC.Checked = GlobalCore.Program.gpsTrackingCfg.CollectUTC.DesignValue;
                cbLatitudeField.EditValue = GlobalCore.Program.gpsTrackingCfg.MapLatitude.DesignValue;
                cbLongitudeField.EditValue = GlobalCore.Program.gpsTrackingCfg.MapLongitude.DesignValue;
                cbSpeedField.EditValue = GlobalCore.Program.gpsTrackingCfg.MapSpeed.DesignValue;
                cbHeadingField.EditValue = GlobalCore.Program.gpsTrackingCfg.MapHeading.DesignValue;
                cbAltitudeField.EditValue = GlobalCore.Program.gpsTrackingCfg.MapAltitude.DesignValue;
                cbNumSatellites.EditValue = GlobalCore.Program.gpsTrackingCfg.MapNumSatellites.DesignValue;
                cbAliasField.EditValue = GlobalCore.Program.gpsTrackingCfg.MapAlias.DesignValue;
                cbTimestampField.EditValue = GlobalCore.Program.gpsTrackingCfg.MapTimestamp.DesignValue;
                cbUserField.EditValue = GlobalCore.Program.gpsTrackingCfg.MapUserField.DesignValue;

                // The send interval is stored as a number of seconds, so the matching item is
                // found by comparing each item's data. For example, 900 selects "15 min" at index
                // 3. If no item matches, the current selection stays as it is.
                for (int i = 0; i < cbSend.Properties.Items.Count; i++)
                {
                    if (cbSend.Properties.Items[i] is ComboBoxItemData item)
                    { 
                        if (SafeInt(item.ItemData) == GlobalCore.Program.gpsTrackingCfg.SendInterval.DesignValue)
                        {
                            cbSend.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enables the whole data-collection panel only for GPSLiveData. GPSNone and GPSKeepOpen
        /// both disable the same fifteen controls. A mode that matches no case leaves every control
        /// as it is.
        /// </summary>
        public void ShowHideControls()
        {
            switch ((ITGPSTrackingCfg.GPSCollectionMode)rbGPSettings.EditValue)
            {
                case ITGPSTrackingCfg.GPSCollectionMode.GPSNone:
                    cbFiltering.Enabled = false;
                    chkProgramSpecific.Enabled = false;
                    chkCollectUTC.Enabled = false;
                    cbSend.Enabled = false;
                    tbConnectionString.Enabled = false;
                    cbTable.Enabled = false;
                    cbLatitudeField.Enabled = false;
                    cbLongitudeField.Enabled = false;
                    cbSpeedField.Enabled = false;
                    cbHeadingField.Enabled = false;
                    cbAltitudeField.Enabled = false;
                    cbNumSatellites.Enabled = false;
                    cbAliasField.Enabled = false;
                    cbTimestampField.Enabled = false;
                    cbUserField.Enabled = false;
                    break;
                case ITGPSTrackingCfg.GPSCollectionMode.GPSKeepOpen:
                    cbFiltering.Enabled = false;
                    chkProgramSpecific.Enabled = false;
                    chkCollectUTC.Enabled = false;
                    cbSend.Enabled = false;
                    tbConnectionString.Enabled = false;
                    cbTable.Enabled = false;
                    cbLatitudeField.Enabled = false;
                    cbLongitudeField.Enabled = false;
                    cbSpeedField.Enabled = false;
                    cbHeadingField.Enabled = false;
                    cbAltitudeField.Enabled = false;
                    cbNumSatellites.Enabled = false;
                    cbAliasField.Enabled = false;
                    cbTimestampField.Enabled = false;
                    cbUserField.Enabled = false;
                    break;
                case ITGPSTrackingCfg.GPSCollectionMode.GPSLiveData:
                    cbFiltering.Enabled = true;
                    chkProgramSpecific.Enabled = true;
                    chkCollectUTC.Enabled = true;
                    cbSend.Enabled = true;
                    tbConnectionString.Enabled = true;
                    cbTable.Enabled = true;
                    cbLatitudeField.Enabled = true;
                    cbLongitudeField.Enabled = true;
                    cbSpeedField.Enabled = true;
                    cbHeadingField.Enabled = true;
                    cbAltitudeField.Enabled = true;
                    cbNumSatellites.Enabled = true;
                    cbAliasField.Enabled = true;
                    cbTimestampField.Enabled = true;
                    cbUserField.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Saves the chosen filtering mode and then reloads the table list from the stored
        /// connection string.
        /// </summary>
        private void cbFiltering_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (GlobalCore.MainForm != null)
            { 
                // The undo entry is recorded before the write, so the old value it holds is the
                // current design value.
                GlobalCore.MainForm.RecordUndoProperty(GlobalCore.Program.gpsTrackingCfg.FilteringMode, GlobalCore.Program.gpsTrackingCfg.FilteringMode.DesignValue, cbFiltering.EditValue);
            }

            GlobalCore.Program.gpsTrackingCfg.FilteringMode.DesignValue = (ITGPSTrackingCfg.GPSFilteringMode)cbFiltering.EditValue;
            FillTableLists();
            SetChanged(true);
        }

        /// <summary>
        /// Writes any edit to the connection text straight into the configuration, including
        /// partial text typed by hand. The table list is not reloaded here; only the connection
        /// button handler reloads it.
        /// </summary>
        private void tbConnectionString_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (GlobalCore.MainForm != null)
            { 
                GlobalCore.MainForm.RecordUndoProperty(GlobalCore.Program.gpsTrackingCfg.ConnectionString, GlobalCore.Program.gpsTrackingCfg.ConnectionString.DesignValue, tbConnectionString.Text);
            }

            GlobalCore.Program.gpsTrackingCfg.ConnectionString.DesignValue = tbConnectionString.Text;
            SetChanged(true);
        }

        /// <summary>
        /// Rebuilds cbTable from the schema of the stored connection string, not from the editor
        /// text. An empty string leaves the list empty. Rows whose TABLE_TYPE contains "SYSTEM" are
        /// skipped, so "SYSTEM TABLE" is left out and "TABLE" is kept. The check is case-sensitive.
        /// </summary>
        private void FillTableLists()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                cbTable.Properties.Items.Clear();
                // An empty connection string means no connection is opened, and the cleared list
                // stays empty.
                if (GlobalCore.Program.gpsTrackingCfg.ConnectionString.DesignValue.Length > 0)
                {
                    using (ITConnection sqlConnection = new ITConnection(GlobalCore.Program.gpsTrackingCfg.ConnectionString.DesignValue))
                    {
                        sqlConnection.Open();
                        DataTable tables = sqlConnection.GetSchema();
                        foreach (DataRow rKey in tables.Rows)
                        {
                            if (!(SafeString(rKey["TABLE_TYPE"]).Contains("SYSTEM")))
                            {
                                cbTable.Properties.Items.Add(SafeString(rKey["TABLE_NAME"]));
                            }
                        }
                    }
                }

                // Any failure while opening the connection or reading the schema is swallowed. The
                // cursor is reset and cbTable keeps whatever names were added before the failure.
                Cursor.Current = Cursors.Default;
            }
            catch
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Queues the column load so that the schema query does not block the UI thread. This
        /// method returns before any combo has been refilled.
        /// </summary>
        private void FillFieldLists()
        {
            ThreadPool.QueueUserWorkItem(FillFieldListsWorker, null);
        }

        /// <summary>
        /// Runs on a thread-pool thread. Every change to a control goes through the Invoke-based
        /// helpers below. The nine field combos are cleared, given a blank first entry and then
        /// given one entry for each column of the configured table.
        /// </summary>
        private void FillFieldListsWorker(object oParam)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ClearFieldCombos();

                // The empty entry comes first so that a field can be mapped to no column at all.
                AddFieldCombos("");

                if (GlobalCore.Program.gpsTrackingCfg.ConnectionString.DesignValue.Length > 0)
                {
                    using (ITConnection sqlConnection = new ITConnection(GlobalCore.Program.gpsTrackingCfg.ConnectionString.DesignValue))
                    {
                        sqlConnection.Open();

                        // Only the third restriction is set. It holds the configured table name
                        // and narrows the Columns collection to that one table.
                        String[] arrRestictions = new String[] { null, null, GlobalCore.Program.gpsTrackingCfg.DatabaseTable.DesignValue, null };
                        DataTable columns = sqlConnection.GetSchema("Columns", arrRestictions);

                        foreach (DataRow rKey in columns.Rows)
                        {
                            AddFieldCombos(SafeString(rKey["column_name"]));
                        }
                    }
                }

                // Errors while reading columns are swallowed. The combos then hold only the blank
                // entry and any columns added before the failure.
                Cursor.Current = Cursors.Default;
            }
            catch
            {
                Cursor.Current = Cursors.Default;
            }

            // Called outside the try block, so it runs whether or not the column query succeeded.
            FinishFieldCombos();
        }

        /// <summary>
        /// Delegate that lets ClearFieldCombos re-invoke itself on the UI thread.
        /// </summary>
        delegate void ClearFieldCombosDelegate();
        /// <summary>
        /// Empties all nine field combos. When called from the worker thread it calls itself again
        /// through Invoke, which blocks until the UI thread has done the clearing.
        /// </summary>
        private void ClearFieldCombos()
        {
            if (InvokeRequired)
            { 
                Invoke(new ClearFieldCombosDelegate(ClearFieldCombos), new object[] { });
            }
            else
            { 
                cbLatitudeField.Properties.Items.Clear();
                cbAliasField.Properties.Items.Clear();
                cbTimestampField.Properties.Items.Clear();
                cbLongitudeField.Properties.Items.Clear();
                cbSpeedField.Properties.Items.Clear();
                cbHeadingField.Properties.Items.Clear();
                cbAltitudeField.Properties.Items.Clear();
                cbUserField.Properties.Items.Clear();
                cbNumSatellites.Properties.Items.Clear();
            }
        }

        /// <summary>
        /// Delegate that carries one column name to AddFieldCombos on the UI thread.
        /// </summary>
        delegate void AddFieldCombosDelegate(string strItem);
        /// <summary>
        /// Appends the same name to all nine field combos so that every mapping offers the same
        /// choices. Called from the worker thread, it passes the name through Invoke and waits for
        /// the UI thread.
        /// </summary>
        private void AddFieldCombos(string strItem)
        {
            if (InvokeRequired)
            { 
                Invoke(new AddFieldCombosDelegate(AddFieldCombos), new object[] { strItem });
            }
            else
            {
                cbLatitudeField.Properties.Items.Add(strItem);
                cbAliasField.Properties.Items.Add(strItem);
                cbTimestampField.Properties.Items.Add(strItem);
                cbLongitudeField.Properties.Items.Add(strItem);
                cbSpeedField.Properties.Items.Add(strItem);
                cbHeadingField.Properties.Items.Add(strItem);
                cbAltitudeField.Properties.Items.Add(strItem);
                cbUserField.Properties.Items.Add(strItem);
                cbNumSatellites.Properties.Items.Add(strItem);
            }
        }

        /// <summary>
        /// Delegate used by FinishFieldCombos to reach the UI thread.
        /// </summary>
        delegate void FinishFieldCombosDelegate();
        /// <summary>
        /// When called from the worker thread, FinishFieldCombos re-invokes itself on the UI thread
        /// through Invoke.
        /// </summary>
        private void FinishFieldCombos()
        {
            if (InvokeRequired)
            { 
                Invoke(new FinishFieldCombosDelegate(FinishFieldCombos), new object[] { });
            }
        }

        /// <summary>
        /// Opens one of three connection editors, chosen by the clicked button's Tag: "DSN",
        /// "OLEDB", or anything else for the SQL Server dialog. After any of them the table list is
        /// reloaded. An exception from any branch, or from the reload, shows the data-link error
        /// message instead.
        /// </summary>
        private void tbConnectionString_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Tag.ToString() == "DSN")
                {
                    frmODBCDataSources dsn = new frmODBCDataSources();
                    // Pre-selects the current DSN by removing the four-character "DSN=" prefix, so
                    // "DSN=Fleet" becomes "Fleet". The prefix check ignores case.
                    if (tbConnectionString.Text.StartsWith("DSN=", StringComparison.CurrentCultureIgnoreCase))
                    { 
                        dsn.DSNName = tbConnectionString.Text.Substring(4);
                    }

                    if (dsn.ShowDialog() == DialogResult.OK)
                    { 
                        // The text changes only when the dialog returns OK. A cancelled dialog
                        // leaves the connection string as it was.
                        tbConnectionString.Text = "DSN=" + dsn.DSNName;
                    }

                    dsn.Dispose();
                }
                else if (e.Button.Tag.ToString() == "OLEDB")
                {
                    // Creates a COM connection object from its class id. The object is also held
                    // as a plain object in unknown, so that it can be passed by ref to PromptEdit.
                    ADODB.Connection oConnection = (ADODB.Connection)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00000514-0000-0010-8000-00AA006D2EA4")));
                    object unknown = oConnection;

                    // Creates the data-link prompt object from its class id. It is given this
                    // form's window handle on the next line.
                    MSDASC.DataLinks UIPromptDataLinks = (MSDASC.DataLinks)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("2206CDB2-19C1-11D1-89E0-00C04FD7A829")));
                    // Grab the window handle so we can make this dialog a child
                    UIPromptDataLinks.hWnd = (int)Handle;

                    // Seeds the prompt with the current text. If the text is empty, a default
                    // SQLOLEDB provider is filled in so that the dialog opens with a provider
                    // already chosen.
                    oConnection.ConnectionString = tbConnectionString.Text;
                    if (tbConnectionString.Text.Length == 0) 
                    { 
                        oConnection.ConnectionString = "Provider=SQLOLEDB.1";
                    }

                    // Whatever connection string the prompt leaves on the object is copied back
                    // into the editor, and the program is marked changed.
                    UIPromptDataLinks.PromptEdit(ref unknown);
                    tbConnectionString.Text = oConnection.ConnectionString;
                    SetChanged(true);
                }
                else 
                {
                    // The SQL Server dialog is disposed by using. Its result is taken only when it
                    // returns OK.
                    using (frmMSSQLConnection dlgMSSQLConnection = new frmMSSQLConnection())
                    {
                        dlgMSSQLConnection.ConnectionString = tbConnectionString.Text;
                        if (dlgMSSQLConnection.ShowDialog() == DialogResult.OK)
                        {
                            tbConnectionString.Text = dlgMSSQLConnection.ConnectionString;
                            SetChanged(true);
                        }
                    }
                }

                FillTableLists();
            }
            catch
            {
                XtraMessageBox.Show(Resources.DataLinkEditor_Error, Resources.DataLinkEditor_ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the selected table and refills the field combos with that table's columns, on the
        /// worker thread.
        /// </summary>
        private void cbTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (GlobalCore.MainForm != null)
            { 
                GlobalCore.MainForm.RecordUndoProperty(GlobalCore.Program.gpsTrackingCfg.DatabaseTable, GlobalCore.Program.gpsTrackingCfg.DatabaseTable.DesignValue, cbTable.EditValue);
            }

            // EditValue is converted with ToString, so it must not be null when this handler runs.
            GlobalCore.Program.gpsTrackingCfg.DatabaseTable.DesignValue = cbTable.EditValue.ToString();
            FillFieldLists();
            SetChanged(true);
        }

        /// <summary>
        /// Saves the collection mode, updates which controls are enabled, then reloads the table
        /// list.
        /// </summary>
        private void rbGPSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (GlobalCore.MainForm != null)
            { 
                GlobalCore.MainForm.RecordUndoProperty(GlobalCore.Program.gpsTrackingCfg.CollectionMode, GlobalCore.Program.gpsTrackingCfg.CollectionMode.DesignValue, (ITGPSTrackingCfg.GPSCollectionMode)rbGPSettings.EditValue);
            }

            GlobalCore.Program.gpsTrackingCfg.CollectionMode.DesignValue = (ITGPSTrackingCfg.GPSCollectionMode)rbGPSettings.EditValue;
            ShowHideControls();
            FillTableLists();

            SetChanged(true);
        }

        /// <summary>
        /// Copies the check state into ProgramSpecificDataFile.
        /// </summary>
        private void chkProgramSpecific_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (GlobalCore.MainForm != null)
            { 
                GlobalCore.MainForm.RecordUndoProperty(GlobalCore.Program.gpsTrackingCfg.ProgramSpecificDataFile, GlobalCore.Program.gpsTrackingCfg.ProgramSpecificDataFile.DesignValue, chkProgramSpecific.Checked);
            }

            GlobalCore.Program.gpsTrackingCfg.ProgramSpecificDataFile.DesignValue = chkProgramSpecific.Checked;
            SetChanged(true);
        }

        /// <summary>
        /// Copies the check state into CollectUTC.
        /// </summary>
        private void chkCollectUTC_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (GlobalCore.MainForm != null)
            { 
                GlobalCore.MainForm.RecordUndoProperty(GlobalCore.Program.gpsTrackingCfg.CollectUTC, GlobalCore.Program.gpsTrackingCfg.CollectUTC.DesignValue, chkCollectUTC.Checked);
            }

            GlobalCore.Program.gpsTrackingCfg.CollectUTC.DesignValue = chkCollectUTC.Checked;
            SetChanged(true);
        }

        /// <summary>
        /// Acts only when the selected item is a ComboBoxItemData. The undo entry records the
        /// editor value, but the stored value is the item's data in seconds, so "15 min" stores
        /// 900.
        /// </summary>
        private void cbSend_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (cbSend.SelectedItem is ComboBoxItemData item)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(GlobalCore.Program.gpsTrackingCfg.SendInterval, GlobalCore.Program.gpsTrackingCfg.SendInterval.DesignValue, cbSend.EditValue);
                }

                GlobalCore.Program.gpsTrackingCfg.SendInterval.DesignValue = SafeInt(item.ItemData);
                FillTableLists();
                SetChanged(true);
            }
        }

        /// <summary>
        /// Stores the selected column name as the latitude mapping. Choosing the blank first entry
        /// stores its empty text. The remaining field handlers follow the same pattern for their
        /// own mappings.
        /// </summary>
        private void cbLatitudeField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (GlobalCore.MainForm != null)
            { 
                GlobalCore.MainForm.RecordUndoProperty(GlobalCore.Program.gpsTrackingCfg.MapLatitude, GlobalCore.Program.gpsTrackingCfg.MapLatitude.DesignValue, cbLatitudeField.EditValue);
            }

            GlobalCore.Program.gpsTrackingCfg.MapLatitude.DesignValue = SafeString(cbLatitudeField.EditValue); 
            SetChanged(true); 
        }

        private void cbLongitudeField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (GlobalCore.MainForm != null)
            { 
                GlobalCore.MainForm.RecordUndoProperty(GlobalCore.Program.gpsTrackingCfg.MapLongitude, GlobalCore.Program.gpsTrackingCfg.MapLongitude.DesignValue, cbLongitudeField.EditValue);
            }

            GlobalCore.Program.gpsTrackingCfg.MapLongitude.DesignValue = SafeString(cbLongitudeField.EditValue); 
            SetChanged(true); 
        }

        private void cbSpeedField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (GlobalCore.MainForm != null) 
            { 
                GlobalCore.MainForm.RecordUndoProperty(GlobalCore.Program.gpsTrackingCfg.MapSpeed, GlobalCore.Program.gpsTrackingCfg.MapSpeed.DesignValue, cbSpeedField.EditValue);
            }

            GlobalCore.Program.gpsTrackingCfg.MapSpeed.DesignValue = SafeString(cbSpeedField.EditValue); 
            SetChanged(true); 
        }

        private void cbHeadingField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (GlobalCore.MainForm != null)
            { 
                GlobalCore.MainForm.RecordUndoProperty(GlobalCore.Program.gpsTrackingCfg.MapHeading, GlobalCore.Program.gpsTrackingCfg.MapHeading.DesignValue, cbHeadingField.EditValue);
            }

            GlobalCore.Program.gpsTrackingCfg.MapHeading.DesignValue = SafeString(cbHeadingField.EditValue); 
            SetChanged(true); 
        }

        private void cbAltitudeField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (GlobalCore.MainForm != null)
            { 
                GlobalCore.MainForm.RecordUndoProperty(GlobalCore.Program.gpsTrackingCfg.MapAltitude, GlobalCore.Program.gpsTrackingCfg.MapAltitude.DesignValue, cbAltitudeField.EditValue);
            }

            GlobalCore.Program.gpsTrackingCfg.MapAltitude.DesignValue = SafeString(cbAltitudeField.EditValue); 
            SetChanged(true); 
        }

        private void cbNumSatellites_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (GlobalCore.MainForm != null)
            { 
                GlobalCore.MainForm.RecordUndoProperty(GlobalCore.Program.gpsTrackingCfg.MapNumSatellites, GlobalCore.Program.gpsTrackingCfg.MapNumSatellites.DesignValue, cbNumSatellites.EditValue);
            }

            GlobalCore.Program.gpsTrackingCfg.MapNumSatellites.DesignValue = SafeString(cbNumSatellites.EditValue); 
            SetChanged(true); 
        }

        private void cbAliasField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (GlobalCore.MainForm != null)
            { 
                GlobalCore.MainForm.RecordUndoProperty(GlobalCore.Program.gpsTrackingCfg.MapAlias, GlobalCore.Program.gpsTrackingCfg.MapAlias.DesignValue, cbAliasField.EditValue);
            }

            GlobalCore.Program.gpsTrackingCfg.MapAlias.DesignValue = SafeString(cbAliasField.EditValue); 
            SetChanged(true); 
        }

        private void cbTimestampField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (GlobalCore.MainForm != null)
            { 
                GlobalCore.MainForm.RecordUndoProperty(GlobalCore.Program.gpsTrackingCfg.MapTimestamp, GlobalCore.Program.gpsTrackingCfg.MapTimestamp.DesignValue, cbTimestampField.EditValue);
            }

            GlobalCore.Program.gpsTrackingCfg.MapTimestamp.DesignValue = SafeString(cbTimestampField.EditValue); 
            SetChanged(true); 
        }

        private void cbUserField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (GlobalCore.MainForm != null)
            { 
                GlobalCore.MainForm.RecordUndoProperty(GlobalCore.Program.gpsTrackingCfg.MapUserField, GlobalCore.Program.gpsTrackingCfg.MapUserField.DesignValue, cbUserField.EditValue);
            }

            GlobalCore.Program.gpsTrackingCfg.MapUserField.DesignValue = SafeString(cbUserField.EditValue); 
            SetChanged(true); 
        }
        #endregion
    }
}
