/*
 * Lists a folder's ITSN_*.log files and loads the selected file into a grid, filtered by time of
 * day, log level and event type. Load fills the event-type list, clears the filters and saves the
 * designer grid layout as a reset baseline. It then restores the user's saved layout and starts a
 * one-shot timer that sets the folder path; the TextChanged that follows lists the files. Choosing
 * a file or changing a filter calls BindGrid, which reads the filter values on the UI thread and
 * queues BindGridThread to parse the file into a DataTable. BindGridInvoke binds that table on the
 * UI thread unless a newer load has started. _FormLoading and _ClearingFilters silence handlers
 * while the control sets itself up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using NorsaTec;
using static ZalnoLor.LogEntryID;
using JalvoVan;
using Microsoft.Win32;

namespace ConfigUtilityLib
{
    public class ucLogViewer : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// True until Load ends. While it is true, layout changes are not saved, selecting a file
        /// does not load it, and BindGrid shows no wait form. Load flips it briefly so that only
        /// the baseline save is written.
        /// </summary>
        private bool _FormLoading = true;
        /// <summary>
        /// Set by btnClearFilters so the change events fired by its resets don't each start a load;
        /// it then runs one load itself.
        /// </summary>
        private bool _ClearingFilters = false;
        /// <summary>
        /// Raised by each BindGrid. Only the load whose number still matches is bound to the grid.
        /// </summary>
        private int _BindGeneration = 0;

        public ucLogViewer()
        {
            InitializeComponent();
        }

        private void ucLogViewer_Load(object sender, EventArgs e)
        {
            // Each enum member becomes one checked item. The item value is the member's number as
            // a string, and its caption is that number plus the Description, or the member name if
            // there is none: a member with value 3 and no Description shows as "3: " followed by
            // its name.
            foreach (LogEntryIDs enumType in Enum.GetValues(typeof(LogEntryIDs)))
            {
                string strEnumName = "";
                int intValue = (int)enumType;

                DescriptionAttribute[] attributes = (DescriptionAttribute[])
                    enumType.GetType().GetField(enumType.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes != null && attributes.Length > 0)
                {
                    strEnumName = attributes[0].Description;
                }
                else
                {
                    strEnumName = enumType.ToString();
                }

                DevExpress.XtraEditors.Controls.CheckedListBoxItem oItem = new DevExpress.XtraEditors.Controls.CheckedListBoxItem(intValue.ToString(), intValue.ToString() + ": " + strEnumName, CheckState.Unchecked);

                this.cmbEventType.Properties.Items.Add(oItem);
            }
            // Resets the filters and runs one BindGrid. No file is selected yet, so that load
            // fails inside BindGridThread and an empty table is bound.
            btnClearFilters_Click(null, null);

            try
            {
                // Removes any earlier baseline so the "_Reset" key holds only what the save below
                // writes.
                string strRegKey = @"Software\" + DevExpressHelpers.RegistryKey + @"\" + gvLogEntries.Name + "_Reset";
                Registry.CurrentUser.DeleteSubKeyTree(strRegKey);
            }
            catch { }

            // _FormLoading must be false here, or PersistGridLayout returns without saving; the
            // layout saved at this point is still the designer's.
            _FormLoading = false;
            PersistGridLayout(gvLogEntries, gvLogEntries.Name + "_Reset");
            // Set back to true so the Layout events raised while restoring don't write the
            // restored layout back to the registry.
            _FormLoading = true;
            RestoreGridLayout(gvLogEntries, gvLogEntries.Name);
            _FormLoading = false;
            this.timerInitialLoad.Enabled = true;
        }

        private void timerInitialLoad_Tick(object sender, EventArgs e)
        {
            // Disabled first so the tick runs only once.
            timerInitialLoad.Enabled = false;
            ServerConfiguration oConfig = new ServerConfiguration();
            string strLogPath = oConfig.LogFilePath;

            // An empty configured path falls back to the temp log path; either path is then
            // converted to a physical folder.
            if (strLogPath.Length == 0)
            {
                strLogPath = oConfig.GetTempLogPath();
            }

            string strPhysicalPath = oConfig.ConvertURLPathToPhysicalPath(strLogPath);

            // The box is read-only, so this and the folder dialog are the only writers; the
            // assignment raises TextChanged, which fills the file list.
            this.tbLogFilesFolder.Text = strPhysicalPath;
        }

        public void RestoreGridLayout(DevExpress.XtraGrid.Views.Grid.GridView gvGrid, string strIdentifier)
        {
            try
            {
                // Forces the grid to create its columns before the saved layout is applied.
                gvGrid.GridControl.ForceInitialize();
                OptionsLayoutGrid options = new OptionsLayoutGrid();
                // These options must match PersistGridLayout's so that a saved layout reads back
                // the same way. Appearance and data settings are stored and visual options are
                // not. Columns not in the saved layout are added, and saved columns that no longer
                // exist are dropped.
                options.Columns.AddNewColumns = true;
                options.Columns.RemoveOldColumns = true;
                options.StoreAllOptions = false;
                options.StoreAppearance = true;
                options.StoreDataSettings = true;
                options.StoreVisualOptions = false;
                options.LayoutVersion = _GridViewLayoutVersion;

                // Any failure, such as a key that does not exist yet, is swallowed and leaves the
                // current layout as it is.
                gvGrid.RestoreLayoutFromRegistry(@"Software\" + DevExpressHelpers.RegistryKey + @"\" + strIdentifier, options);
            }
            catch { }
        }

        public void PersistGridLayout(DevExpress.XtraGrid.Views.Grid.GridView gvGrid, string strIdentifier)
        {
            try
            {
                // Keeps Load's restore and the designer setup from overwriting the stored layout.
                if (_FormLoading == true)
                {
                    return;
                }
                OptionsLayoutGrid options = new OptionsLayoutGrid();
                options.Columns.AddNewColumns = true;
                options.Columns.RemoveOldColumns = true;
                options.StoreAllOptions = false;
                options.StoreAppearance = true;
                options.StoreDataSettings = true;
                options.StoreVisualOptions = false;
                options.LayoutVersion = _GridViewLayoutVersion;

                gvGrid.SaveLayoutToRegistry(@"Software\" + DevExpressHelpers.RegistryKey + @"\" + strIdentifier, options);
            }
            catch { }
        }

        private void gvLogEntries_Layout(object sender, EventArgs e)
        {
            if (_FormLoading == true)
            {
                return;
            }
            // Every layout change by the user is saved at once under the grid's own name.
            PersistGridLayout(gvLogEntries, this.gvLogEntries.Name);
        }

        private void gvLogEntries_LayoutUpgrade(object sender, LayoutUpgradeEventArgs e)
        {

        }

        /// <summary>
        /// Written with every saved layout and passed on every restore.
        /// </summary>
        private string _GridViewLayoutVersion = "1";

        private void btnResetLayout_Click(object sender, EventArgs e)
        {
            try
            {
                string strRegKey = @"Software\" + DevExpressHelpers.RegistryKey + @"\" + gvLogEntries.Name;
                // Drops the user's saved layout. The "_Reset" baseline from Load is then applied
                // and saved as the user's layout, so later sessions start from it as well.
                Registry.CurrentUser.DeleteSubKeyTree(strRegKey);
            }
            catch { }
            RestoreGridLayout(gvLogEntries, this.gvLogEntries.Name + "_Reset");
            PersistGridLayout(gvLogEntries, gvLogEntries.Name);
        }

        private void tbLogFilesFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            XtraFolderBrowserDialog oFolder = new XtraFolderBrowserDialog();
            oFolder.SelectedPath = this.tbLogFilesFolder.Text;
            if (oFolder.ShowDialog() == DialogResult.OK)
            {
                this.tbLogFilesFolder.Text = oFolder.SelectedPath;
            }
        }

        /// <summary>
        /// Fires when the folder is set by the timer or by the folder dialog. Only top-level files
        /// matching ITSN_*.log (the server's LogActivity files) are listed, by name only. A missing or invalid folder leaves the
        /// list empty.
        /// </summary>
        private void tbLogFilesFolder_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing the list also clears its selection; the list is sorted ascending by the
                // designer.
                this.lbFiles.Items.Clear();
                lbFiles.SuspendLayout();
                foreach (string strFile in Directory.GetFiles(this.tbLogFilesFolder.Text, "ITSN_*.log", System.IO.SearchOption.TopDirectoryOnly))
                {
                    this.lbFiles.Items.Add(Path.GetFileName(strFile));
                }
                lbFiles.ResumeLayout();
            }
            catch { }
        }

        private void lbFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_FormLoading == true)
            {
                return;
            }
            BindGrid();
        }

        private string GetEventLevel(string strLevel)
        {
            string strResult = "";
            // Maps 0, 1 and 2 to Info, Warning and Error: "1" gives "Warning". Any other number,
            // such as 5, gives an empty string.
            int intLevel = GlobalHelpers.SafeInt(strLevel);
            string[] LevelDescriptions = new string[] { "Info", "Warning", "Error" };
            
            if (intLevel >= 0 && intLevel <= 2)
            {
                strResult = LevelDescriptions[intLevel];
            }
            
            return strResult;
        }

        private void BindGrid()
        {
            // btnClearFilters is resetting controls; it runs one BindGrid of its own when it
            // finishes.
            if (_ClearingFilters == true)
            {
                return;
            }
            try
            {
                if (_FormLoading == false)
                {
                    // Closed only by BindGridInvoke for the newest load, so overlapping loads
                    // share one wait form.
                    this.splashScreenManager.ShowWaitForm();
                }
            }
            catch { }
            // Filter values are read here on the UI thread and handed to the worker.
            List<int> IntegerLogLevels = new List<int>();
            for (int intChecked = 0; intChecked < cmbEventType.Properties.Items.Count; intChecked++)
            {
                DevExpress.XtraEditors.Controls.CheckedListBoxItem item = cmbEventType.Properties.Items[intChecked];
                if (item.CheckState == CheckState.Checked)
                {
                    IntegerLogLevels.Add(GlobalHelpers.SafeInt(item.Value));
                }
            }
            // The index layout is fixed and BindGridThread reads it by position. 0 is the folder,
            // 1 is the file name ("" if none is selected), 2 and 3 are the start and end times or
            // null, and 4 to 6 are the Info, Warning and Error checkboxes. 7 is the checked
            // event-type values and 8 is this load's generation number.
            object[] arrFilters = { this.tbLogFilesFolder.Text, lbFiles.SelectedItem.SafeString(),
                dtpStartTime.EditValue != null ? dtpStartTime.Time : null,
                dtpEndTime.EditValue != null ? dtpEndTime.Time : null,
                this.chkLogLevelInfo.Checked, this.chkLogLevelWarning.Checked, this.chkLogLevelError.Checked, IntegerLogLevels, ++_BindGeneration };
            ThreadPool.QueueUserWorkItem(new WaitCallback(BindGridThread), arrFilters);
        }

        private delegate void BindGridInvokeDelegate(DataTable dtLogData, int intGeneration);
        private void BindGridInvoke(DataTable dtLogData, int intGeneration)
        {
            // Mono's InvokeRequired (and so Invoke, which then runs the call in place) is false until the
            // handle is fully created, and Load, whose read can end first, runs while it is being created:
            // the worker thread's call is always posted to the UI thread.
            if (InvokeRequired || Thread.CurrentThread.IsThreadPoolThread)
            {
                // The worker thread waits here until the UI thread has run the bind. If the
                // control is disposed, the exception comes back to BindGridThread, which catches
                // it.
                EndInvoke(BeginInvoke(new BindGridInvokeDelegate(BindGridInvoke), dtLogData, intGeneration));
                return;
            }
            // A load started after this one binds its own result and closes the wait form.
            if (intGeneration != _BindGeneration)
                return;
            // The whole table replaces the previous data source; an empty table clears the grid.
            gcLogEntries.DataSource = dtLogData;
            try
            {
                this.splashScreenManager.CloseWaitForm();
            }
            catch { }
        }

        private void BindGridThread(object state)
        {
            // Created before the try so that, whatever happens, a table (possibly empty or
            // partial) is handed to BindGridInvoke.
            DataTable dtLogData = new DataTable("Data");
            try
            {
                dtLogData.Columns.Add("RowNum", typeof(int));
                dtLogData.Columns.Add("DateTime", typeof(DateTime));
                dtLogData.Columns.Add("DeviceID", typeof(int));
                dtLogData.Columns.Add("Alias", typeof(string));
                dtLogData.Columns.Add("TerminalType", typeof(int));
                dtLogData.Columns.Add("ClientVersion", typeof(string));
                dtLogData.Columns.Add("ServerVersion", typeof(string));
                dtLogData.Columns.Add("ThreadID", typeof(int));
                dtLogData.Columns.Add("EntryType", typeof(string));
                dtLogData.Columns.Add("EntryID", typeof(int));
                dtLogData.Columns.Add("Detail", typeof(string));

                object[] arrFilters = (object[])state;
                // With no file selected, this names the folder itself, the FileStream throws, and
                // the empty table is bound.
                string strFilename = Path.Combine((string)arrFilters[0], (string)arrFilters[1]);
                object objStartTime = arrFilters[2];
                object objEndTime = arrFilters[3];
                List<int> IntegerLogLevels = (List<int>)arrFilters[7];
                // FileShare.ReadWrite lets a file that another process still has open for writing
                // be read.
                using (FileStream fs = new FileStream(strFilename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string strLine;
                        int intRowNum = 0;
                        do
                        {
                            // ReadLine returns null at the end of the file; the loop condition
                            // sees it after the blank-line check skips it.
                            strLine = sr.ReadLine();
                            if (string.IsNullOrWhiteSpace(strLine) == false)
                            {
                                bool blnDisplay = true;
                                string strDetail = "";

                                string[] data = strLine.Split(',');
                                // Lines with fewer than ten comma-separated fields are skipped.
                                // Fields 0 to 8 are fixed columns, and field 9 onward is the
                                // detail.
                                if (data.GetLength(0) >= 10)
                                {
                                    //DateTime 
                                    if (blnDisplay == true && objStartTime != null)
                                    {
                                        // Only the time of day is compared, so the date part of
                                        // both values is ignored. Both bounds are inclusive: with
                                        // a start of 08:00:00, a line at 07:59:59 is dropped and
                                        // one at 08:00:00 is kept. If DateTime.Parse throws, the
                                        // read stops in the outer catch and the rows gathered so
                                        // far are bound.
                                        if (DateTime.Parse(data[0]).TimeOfDay < ((DateTime)objStartTime).TimeOfDay)
                                        {
                                            blnDisplay = false;
                                        }
                                    }
                                    if (blnDisplay == true && objEndTime != null)
                                    {
                                        if (DateTime.Parse(data[0]).TimeOfDay > ((DateTime)objEndTime).TimeOfDay)
                                        {
                                            blnDisplay = false;
                                        }
                                    }

                                    //Check LogLevel
                                    if (blnDisplay == true)
                                    {
                                        // Field 7 is the level. A level other than 0, 1 or 2
                                        // passes this check whatever the checkboxes say.
                                        int intLogLevel = GlobalHelpers.SafeInt(data[7]);
                                        if (intLogLevel == 0 && (bool)arrFilters[4] == false)
                                        {
                                            blnDisplay = false;
                                        }
                                        else if (intLogLevel == 1 && (bool)arrFilters[5] == false)
                                        {
                                            blnDisplay = false;
                                        }
                                        else if (intLogLevel == 2 && (bool)arrFilters[6] == false)
                                        {
                                            blnDisplay = false;
                                        }
                                    }

                                    //Check LogEntryTypes
                                    // If no event type is checked, lines of every type are shown.
                                    if (blnDisplay == true && IntegerLogLevels.Count > 0)
                                    { 
                                        // Field 8 is compared with the numeric values of the
                                        // checked event-type items.
                                        int intLogID = GlobalHelpers.SafeInt(data[8]);
                                        if (IntegerLogLevels.Contains(intLogID) == false)
                                        {
                                            blnDisplay = false;
                                        }
                                    }

                                    if (blnDisplay == true)
                                    {
                                        System.Text.StringBuilder oDetail = new System.Text.StringBuilder(128);
                                        // Rejoins field 9 onward with commas, since the detail
                                        // itself may contain commas. Semicolons then become line
                                        // breaks. For example, fields "a" and "b;c" give "a,b", a
                                        // newline, then "c".
                                        for (int intCount = 9; intCount < data.GetLength(0); intCount++)
                                        {
                                            if (oDetail.Length > 0)
                                            {
                                                oDetail.Append(",");
                                            }
                                            oDetail.Append(data[intCount]);
                                        }
                                        strDetail = oDetail.Replace(";", Environment.NewLine).ToString();
                                    }

                                    if (blnDisplay == true)
                                    {
                                        DataRow dr = dtLogData.NewRow();

                                        try
                                        {
                                            // RowNum counts only the rows that pass the filters,
                                            // starting at 0.
                                            dr["RowNum"] = intRowNum++;
                                            dr["DateTime"] = GlobalHelpers.SafeDateTime(data[0]);
                                            dr["DeviceID"] = GlobalHelpers.SafeInt(data[1]);
                                            dr["Alias"] = data[2];
                                            dr["TerminalType"] = GlobalHelpers.SafeInt(data[3]);
                                            dr["ClientVersion"] = data[4];
                                            dr["ServerVersion"] = data[5];
                                            dr["ThreadID"] = GlobalHelpers.SafeInt(data[6]);
                                            dr["EntryType"] = GetEventLevel(data[7]);
                                            dr["EntryID"] = GlobalHelpers.SafeInt(data[8]);
                                            dr["Detail"] = strDetail;
                                        }
                                        catch { }

                                        // The row is added even if one of the assignments above
                                        // threw, so it may be only partly filled.
                                        dtLogData.Rows.Add(dr);
                                    }
                                }
                            }
                        } while (strLine != null);
                    }
                }
            }
            catch (Exception ex)
            {
                string strError = ex.Message;
            }
            try
            {
                // Field 8 of the state array is the generation number that BindGrid gave this
                // load.
                BindGridInvoke(dtLogData, (int)((object[])state)[8]);
            }
            // The control was closed while the file was read.
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
        }

        private void btnClearFilters_Click(object sender, EventArgs e)
        {
            // Each reset below fires its control's change handler, and BindGrid ignores those
            // while this flag is set.
            _ClearingFilters = true;
            this.dtpStartTime.EditValue = null;
            this.dtpEndTime.EditValue = null;
            // The clear state has all three levels checked, no time bounds and no event types,
            // which shows every parsed line.
            this.chkLogLevelError.Checked = true;
            this.chkLogLevelInfo.Checked = true;
            this.chkLogLevelWarning.Checked = true;
            for (int intChecked = 0; intChecked < cmbEventType.Properties.Items.Count; intChecked++)
            {
                DevExpress.XtraEditors.Controls.CheckedListBoxItem item = cmbEventType.Properties.Items[intChecked];
                if (item.CheckState == CheckState.Checked)
                {
                    item.CheckState = CheckState.Unchecked;
                }
            }
            _ClearingFilters = false;
            BindGrid();
        }

        private void gvLogEntries_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Negative handles, such as the auto-filter row enabled in the designer, have no data
            // row, so the detail box is emptied.
            if (e.FocusedRowHandle >= 0)
            {
                DataRow oRow = gvLogEntries.GetDataRow(e.FocusedRowHandle);
                if (oRow != null)
                {
                    // Shows the full detail text, with semicolons already turned into line breaks,
                    // in the memo below the grid.
                    tbDetails.Text = oRow["Detail"].SafeString();
                }
                else
                {
                    tbDetails.Text = "";
                }
            }
            else
            {
                tbDetails.Text = "";
            }
        }

        private void dtpStartTime_EditValueChanged(object sender, EventArgs e)
        {
            // This and the handlers below reload the selected file whenever a filter changes;
            // BindGrid ignores them while filters are being cleared.
            BindGrid();
        }

        private void dtpEndTime_EditValueChanged(object sender, EventArgs e)
        {
            BindGrid();
        }

        private void chkLogLevelInfo_CheckedChanged(object sender, EventArgs e)
        {
            BindGrid();
        }

        private void chkLogLevelWarning_CheckedChanged(object sender, EventArgs e)
        {
            BindGrid();
        }

        private void chkLogLevelError_CheckedChanged(object sender, EventArgs e)
        {
            BindGrid();
        }

        private void cmbEventType_EditValueChanged(object sender, EventArgs e)
        {
            BindGrid();
        }

        /// <summary>
        /// Holds designer components for disposal; InitializeComponent does not set it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the 500 ms load timer and a wait form of type frmLoading tied to this control.
        /// It also creates a read-only grid with an auto-filter row, whose ten columns are bound by
        /// FieldName to the DataTable columns built in BindGridThread. RowNum has no column. The
        /// time editors start with a value, but Load's clear sets them to null, which they show as
        /// "-Any-".
        /// </summary>
        private void InitializeComponent()
        {
            this.splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(frmLoading), true, true, DevExpress.XtraSplashScreen.ParentType.UserControl);
            this.timerInitialLoad = new System.Windows.Forms.Timer();
            this.tbLogFilesFolder = new DevExpress.XtraEditors.ButtonEdit();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.dtpEndTime = new DevExpress.XtraEditors.TimeEdit();
            this.dtpStartTime = new DevExpress.XtraEditors.TimeEdit();
            this.cmbEventType = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.chkLogLevelError = new DevExpress.XtraEditors.CheckEdit();
            this.chkLogLevelWarning = new DevExpress.XtraEditors.CheckEdit();
            this.chkLogLevelInfo = new DevExpress.XtraEditors.CheckEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.btnClearFilters = new DevExpress.XtraEditors.SimpleButton();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.panelMainContainer = new System.Windows.Forms.Panel();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.lbFiles = new DevExpress.XtraEditors.ListBoxControl();
            this.splitContainerFile = new System.Windows.Forms.SplitContainer();
            this.btnResetLayout = new DevExpress.XtraEditors.SimpleButton();
            this.gcLogEntries = new DevExpress.XtraGrid.GridControl();
            this.gvLogEntries = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colDeviceID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTerminalType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClientVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colServerVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThreadID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntryType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntryID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tbDetails = new DevExpress.XtraEditors.MemoEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLogFilesFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEventType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLogLevelError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLogLevelWarning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLogLevelInfo.Properties)).BeginInit();
            this.panelMainContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerFile)).BeginInit();
            this.splitContainerFile.Panel1.SuspendLayout();
            this.splitContainerFile.Panel2.SuspendLayout();
            this.splitContainerFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcLogEntries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLogEntries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDetails.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // timerInitialLoad
            // 
            this.timerInitialLoad.Interval = 500;
            this.timerInitialLoad.Tick += new System.EventHandler(this.timerInitialLoad_Tick);
            // 
            // tbLogFilesFolder
            // 
            this.tbLogFilesFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLogFilesFolder.Location = new System.Drawing.Point(108, 3);
            this.tbLogFilesFolder.Name = "tbLogFilesFolder";
            this.tbLogFilesFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tbLogFilesFolder.Properties.ReadOnly = true;
            this.tbLogFilesFolder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.tbLogFilesFolder.Size = new System.Drawing.Size(654, 20);
            this.tbLogFilesFolder.TabIndex = 9;
            this.tbLogFilesFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbLogFilesFolder_ButtonClick);
            this.tbLogFilesFolder.TextChanged += new System.EventHandler(this.tbLogFilesFolder_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dtpEndTime);
            this.groupBox1.Controls.Add(this.dtpStartTime);
            this.groupBox1.Controls.Add(this.cmbEventType);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.chkLogLevelError);
            this.groupBox1.Controls.Add(this.chkLogLevelWarning);
            this.groupBox1.Controls.Add(this.chkLogLevelInfo);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.btnClearFilters);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(4, 261);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(758, 77);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.Text = "Filters";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.EditValue = new System.DateTime(2013, 10, 10, 0, 0, 0, 0);
            this.dtpEndTime.Location = new System.Drawing.Point(87, 47);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dtpEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpEndTime.Properties.Mask.EditMask = "HH:mm:ss";
            this.dtpEndTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtpEndTime.Properties.NullText = "-Any-";
            this.dtpEndTime.Size = new System.Drawing.Size(108, 20);
            this.dtpEndTime.TabIndex = 19;
            this.dtpEndTime.EditValueChanged += new System.EventHandler(this.dtpEndTime_EditValueChanged);
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.EditValue = new System.DateTime(2013, 10, 10, 0, 0, 0, 0);
            this.dtpStartTime.Location = new System.Drawing.Point(87, 24);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.True;
            this.dtpStartTime.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dtpStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpStartTime.Properties.Mask.EditMask = "HH:mm:ss";
            this.dtpStartTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtpStartTime.Properties.NullText = "-Any-";
            this.dtpStartTime.Size = new System.Drawing.Size(108, 20);
            this.dtpStartTime.TabIndex = 18;
            this.dtpStartTime.EditValueChanged += new System.EventHandler(this.dtpStartTime_EditValueChanged);
            // 
            // cmbEventType
            // 
            this.cmbEventType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbEventType.Location = new System.Drawing.Point(291, 47);
            this.cmbEventType.Name = "cmbEventType";
            this.cmbEventType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbEventType.Size = new System.Drawing.Size(458, 20);
            this.cmbEventType.TabIndex = 15;
            this.cmbEventType.EditValueChanged += new System.EventHandler(this.cmbEventType_EditValueChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(212, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Event Types:";
            // 
            // chkLogLevelError
            // 
            this.chkLogLevelError.EditValue = true;
            this.chkLogLevelError.Location = new System.Drawing.Point(445, 26);
            this.chkLogLevelError.Name = "chkLogLevelError";
            this.chkLogLevelError.Properties.Caption = "Error";
            this.chkLogLevelError.Size = new System.Drawing.Size(50, 19);
            this.chkLogLevelError.TabIndex = 8;
            this.chkLogLevelError.CheckedChanged += new System.EventHandler(this.chkLogLevelError_CheckedChanged);
            // 
            // chkLogLevelWarning
            // 
            this.chkLogLevelWarning.EditValue = true;
            this.chkLogLevelWarning.Location = new System.Drawing.Point(373, 26);
            this.chkLogLevelWarning.Name = "chkLogLevelWarning";
            this.chkLogLevelWarning.Properties.Caption = "Warning";
            this.chkLogLevelWarning.Size = new System.Drawing.Size(66, 19);
            this.chkLogLevelWarning.TabIndex = 7;
            this.chkLogLevelWarning.CheckedChanged += new System.EventHandler(this.chkLogLevelWarning_CheckedChanged);
            // 
            // chkLogLevelInfo
            // 
            this.chkLogLevelInfo.EditValue = true;
            this.chkLogLevelInfo.Location = new System.Drawing.Point(289, 26);
            this.chkLogLevelInfo.Name = "chkLogLevelInfo";
            this.chkLogLevelInfo.Properties.Caption = "Information";
            this.chkLogLevelInfo.Size = new System.Drawing.Size(82, 19);
            this.chkLogLevelInfo.TabIndex = 6;
            this.chkLogLevelInfo.CheckedChanged += new System.EventHandler(this.chkLogLevelInfo_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(212, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Log Level:";
            // 
            // btnClearFilters
            // 
            this.btnClearFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearFilters.Location = new System.Drawing.Point(700, 23);
            this.btnClearFilters.Name = "btnClearFilters";
            this.btnClearFilters.Size = new System.Drawing.Size(49, 21);
            this.btnClearFilters.TabIndex = 4;
            this.btnClearFilters.Text = "Clear";
            this.btnClearFilters.Click += new System.EventHandler(this.btnClearFilters_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(23, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "End Time:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(23, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Start Time:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(17, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Log Files Folder:";
            // 
            // panelMainContainer
            // 
            this.panelMainContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMainContainer.Controls.Add(this.splitContainerMain);
            this.panelMainContainer.Location = new System.Drawing.Point(4, 28);
            this.panelMainContainer.Name = "panelMainContainer";
            this.panelMainContainer.Size = new System.Drawing.Size(758, 227);
            this.panelMainContainer.TabIndex = 6;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.lbFiles);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerFile);
            this.splitContainerMain.Size = new System.Drawing.Size(758, 227);
            this.splitContainerMain.SplitterDistance = 141;
            this.splitContainerMain.TabIndex = 1;
            // 
            // lbFiles
            // 
            this.lbFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFiles.Location = new System.Drawing.Point(0, 0);
            this.lbFiles.Name = "lbFiles";
            this.lbFiles.Size = new System.Drawing.Size(141, 227);
            this.lbFiles.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.lbFiles.TabIndex = 0;
            this.lbFiles.SelectedIndexChanged += new System.EventHandler(this.lbFiles_SelectedIndexChanged);
            // 
            // splitContainerFile
            // 
            this.splitContainerFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerFile.Location = new System.Drawing.Point(0, 0);
            this.splitContainerFile.Name = "splitContainerFile";
            this.splitContainerFile.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerFile.Panel1
            // 
            this.splitContainerFile.Panel1.Controls.Add(this.btnResetLayout);
            this.splitContainerFile.Panel1.Controls.Add(this.gcLogEntries);
            // 
            // splitContainerFile.Panel2
            // 
            this.splitContainerFile.Panel2.Controls.Add(this.tbDetails);
            this.splitContainerFile.Size = new System.Drawing.Size(613, 227);
            this.splitContainerFile.SplitterDistance = 155;
            this.splitContainerFile.TabIndex = 0;
            // 
            // btnResetLayout
            // 
            this.btnResetLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetLayout.Location = new System.Drawing.Point(511, 8);
            this.btnResetLayout.Name = "btnResetLayout";
            this.btnResetLayout.Size = new System.Drawing.Size(75, 23);
            this.btnResetLayout.TabIndex = 4;
            this.btnResetLayout.Text = "Reset Layout";
            this.btnResetLayout.Click += new System.EventHandler(this.btnResetLayout_Click);
            // 
            // gcLogEntries
            // 
            this.gcLogEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcLogEntries.Location = new System.Drawing.Point(0, 0);
            this.gcLogEntries.MainView = this.gvLogEntries;
            this.gcLogEntries.Name = "gcLogEntries";
            this.gcLogEntries.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit2});
            this.gcLogEntries.Size = new System.Drawing.Size(613, 155);
            this.gcLogEntries.TabIndex = 5;
            this.gcLogEntries.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLogEntries});
            // 
            // gvLogEntries
            // 
            this.gvLogEntries.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDateTime,
            this.colDeviceID,
            this.colAlias,
            this.colTerminalType,
            this.colClientVersion,
            this.colServerVersion,
            this.colThreadID,
            this.colEntryType,
            this.colEntryID,
            this.colDetail});
            this.gvLogEntries.GridControl = this.gcLogEntries;
            this.gvLogEntries.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gvLogEntries.Name = "gvLogEntries";
            this.gvLogEntries.OptionsBehavior.Editable = false;
            this.gvLogEntries.OptionsView.ColumnAutoWidth = false;
            this.gvLogEntries.OptionsView.ShowAutoFilterRow = true;
            this.gvLogEntries.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gvLogEntries.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvLogEntries_FocusedRowChanged);
            this.gvLogEntries.LayoutUpgrade += new DevExpress.Utils.LayoutUpgradeEventHandler(this.gvLogEntries_LayoutUpgrade);
            this.gvLogEntries.Layout += new System.EventHandler(this.gvLogEntries_Layout);
            // 
            // colDateTime
            // 
            this.colDateTime.Caption = "Date/Time";
            this.colDateTime.ColumnEdit = this.repositoryItemDateEdit2;
            this.colDateTime.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm:ss.FFF";
            this.colDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDateTime.FieldName = "DateTime";
            this.colDateTime.Name = "colDateTime";
            this.colDateTime.Visible = true;
            this.colDateTime.VisibleIndex = 0;
            this.colDateTime.Width = 150;
            // 
            // repositoryItemDateEdit2
            // 
            this.repositoryItemDateEdit2.AutoHeight = false;
            this.repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit2.DisplayFormat.FormatString = "G";
            this.repositoryItemDateEdit2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            // 
            // colDeviceID
            // 
            this.colDeviceID.Caption = "DeviceID";
            this.colDeviceID.FieldName = "DeviceID";
            this.colDeviceID.Name = "colDeviceID";
            this.colDeviceID.Visible = true;
            this.colDeviceID.VisibleIndex = 1;
            this.colDeviceID.Width = 60;
            // 
            // colAlias
            // 
            this.colAlias.Caption = "Alias";
            this.colAlias.FieldName = "Alias";
            this.colAlias.Name = "colAlias";
            this.colAlias.Visible = true;
            this.colAlias.VisibleIndex = 2;
            this.colAlias.Width = 60;
            // 
            // colTerminalType
            // 
            this.colTerminalType.Caption = "Device Type";
            this.colTerminalType.FieldName = "TerminalType";
            this.colTerminalType.Name = "colTerminalType";
            this.colTerminalType.Visible = true;
            this.colTerminalType.VisibleIndex = 3;
            this.colTerminalType.Width = 60;
            // 
            // colClientVersion
            // 
            this.colClientVersion.Caption = "Client Version";
            this.colClientVersion.FieldName = "ClientVersion";
            this.colClientVersion.Name = "colClientVersion";
            this.colClientVersion.Visible = true;
            this.colClientVersion.VisibleIndex = 4;
            this.colClientVersion.Width = 60;
            // 
            // colServerVersion
            // 
            this.colServerVersion.Caption = "Server Version";
            this.colServerVersion.FieldName = "ServerVersion";
            this.colServerVersion.Name = "colServerVersion";
            this.colServerVersion.Visible = true;
            this.colServerVersion.VisibleIndex = 5;
            this.colServerVersion.Width = 60;
            // 
            // colThreadID
            // 
            this.colThreadID.Caption = "Thread ID";
            this.colThreadID.FieldName = "ThreadID";
            this.colThreadID.Name = "colThreadID";
            this.colThreadID.Visible = true;
            this.colThreadID.VisibleIndex = 6;
            this.colThreadID.Width = 60;
            // 
            // colEntryType
            // 
            this.colEntryType.Caption = "Entry Type";
            this.colEntryType.FieldName = "EntryType";
            this.colEntryType.Name = "colEntryType";
            this.colEntryType.Visible = true;
            this.colEntryType.VisibleIndex = 7;
            this.colEntryType.Width = 60;
            // 
            // colEntryID
            // 
            this.colEntryID.Caption = "Entry ID";
            this.colEntryID.FieldName = "EntryID";
            this.colEntryID.Name = "colEntryID";
            this.colEntryID.Visible = true;
            this.colEntryID.VisibleIndex = 8;
            this.colEntryID.Width = 60;
            // 
            // colDetail
            // 
            this.colDetail.Caption = "Detail";
            this.colDetail.FieldName = "Detail";
            this.colDetail.Name = "colDetail";
            this.colDetail.Visible = true;
            this.colDetail.VisibleIndex = 9;
            this.colDetail.Width = 500;
            // 
            // tbDetails
            // 
            this.tbDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDetails.Location = new System.Drawing.Point(0, 0);
            this.tbDetails.Name = "tbDetails";
            this.tbDetails.Size = new System.Drawing.Size(613, 68);
            this.tbDetails.TabIndex = 1;
            this.tbDetails.UseOptimizedRendering = true;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.DisplayFormat.FormatString = "G";
            this.repositoryItemDateEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // ucLogViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbLogFilesFolder);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelMainContainer);
            this.Name = "ucLogViewer";
            this.Size = new System.Drawing.Size(765, 341);
            this.Load += new System.EventHandler(this.ucLogViewer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbLogFilesFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEventType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLogLevelError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLogLevelWarning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLogLevelInfo.Properties)).EndInit();
            this.panelMainContainer.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbFiles)).EndInit();
            this.splitContainerFile.Panel1.ResumeLayout(false);
            this.splitContainerFile.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerFile)).EndInit();
            this.splitContainerFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcLogEntries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLogEntries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDetails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Timer timerInitialLoad;
        private DevExpress.XtraEditors.ButtonEdit tbLogFilesFolder;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.TimeEdit dtpEndTime;
        private DevExpress.XtraEditors.TimeEdit dtpStartTime;
        /// <summary>
        /// Its item values are event IDs as strings; BindGrid reads the checked ones into the list
        /// at index 7.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit cmbEventType;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.CheckEdit chkLogLevelError;
        private DevExpress.XtraEditors.CheckEdit chkLogLevelWarning;
        private DevExpress.XtraEditors.CheckEdit chkLogLevelInfo;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.SimpleButton btnClearFilters;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl label1;
        private System.Windows.Forms.Panel panelMainContainer;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        /// <summary>
        /// Holds file names only; BindGridThread joins the selected name with the folder box's
        /// text.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl lbFiles;
        private System.Windows.Forms.SplitContainer splitContainerFile;
        private DevExpress.XtraEditors.SimpleButton btnResetLayout;
        private DevExpress.XtraEditors.MemoEdit tbDetails;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.GridControl gcLogEntries;
        /// <summary>
        /// Its Name is the registry subkey for the user's layout, with "_Reset" appended for the
        /// baseline.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvLogEntries;
        private DevExpress.XtraGrid.Columns.GridColumn colDateTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colDeviceID;
        private DevExpress.XtraGrid.Columns.GridColumn colAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colTerminalType;
        private DevExpress.XtraGrid.Columns.GridColumn colClientVersion;
        private DevExpress.XtraGrid.Columns.GridColumn colServerVersion;
        private DevExpress.XtraGrid.Columns.GridColumn colThreadID;
        private DevExpress.XtraGrid.Columns.GridColumn colEntryType;
        private DevExpress.XtraGrid.Columns.GridColumn colEntryID;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail;
        /// <summary>
        /// Shows the wait form during loads started after Load; the calls are wrapped because
        /// showing or closing it may throw.
        /// </summary>
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager;
    }
}
