/*
 * Shows log files from a folder in a filterable DevExpress grid and keeps the grid's column layout
 * in the current user's registry. On load it fills the event-type list, makes a registry snapshot
 * of the designer layout to reset to, restores the user's saved layout, and starts a timer that
 * fills in the log folder. Changing the folder lists the matching files. Picking a file or
 * changing any filter calls BindGrid, which reads the filter values on the UI thread. It hands
 * them to a thread-pool worker that parses the file into a DataTable and passes it back through
 * BindGridInvoke, which binds it on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NorsaTec;
using JalvoVan;
using Microsoft.Win32;

namespace ConfigUtilityLib
{
    public partial class ucLogViewer : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// True from construction until the end of ucLogViewer_Load, and set again briefly during
        /// it. While true, layout changes are not saved, the wait form is not shown, and selecting
        /// a file does not bind.
        /// </summary>
        private bool _FormLoading = true;
        /// <summary>
        /// Saved with every layout and passed back on restore, so changing this value makes layouts
        /// saved under the old value count as a different version.
        /// </summary>
        private string _GridViewLayoutVersion = "1";
        /// <summary>
        /// Set by btnClearFilters_Click while it resets several filter controls, so the BindGrid
        /// calls their change events raise return at once and only one reload runs at the end.
        /// </summary>
        private bool _ClearingFilters = false;

		public ucLogViewer()
		{
			InitializeComponent();
		}

		private void ucLogViewer_Load(object sender, EventArgs e)
		{
            // Each enum member becomes a checkable item whose value is its number as a string and
            // whose text is "number: description". The description comes from a
            // DescriptionAttribute if there is one, else from the member name.
            Array arrLogEntryIDs = Enum.GetValues(typeof(ZalnoLor.LogEntryID.LogEntryIDs));
            foreach (ZalnoLor.LogEntryID.LogEntryIDs value in arrLogEntryIDs)
            { 
                string strDescription = "";
                int intValue = (int)value;
                System.Reflection.FieldInfo fi = value.GetType().GetField(value.ToString());
                System.ComponentModel.DescriptionAttribute[] attributes = (System.ComponentModel.DescriptionAttribute[])fi.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
                if (attributes != null &&
                    attributes.Length > 0)
                {
                    strDescription = attributes[0].Description;
                }
                else
                {
                    strDescription = value.ToString();
                }
                
                DevExpress.XtraEditors.Controls.CheckedListBoxItem cblboxItem = new DevExpress.XtraEditors.Controls.CheckedListBoxItem(intValue.ToString(), intValue.ToString() + ": " + strDescription, CheckState.Unchecked);
                cmbEventType.Properties.Items.Add(cblboxItem);
            }            
            // Resets the filters and queues a first load while _FormLoading is still true, so no
            // wait form is shown; the folder text is not set yet at this point.
            btnClearFilters_Click(null, null);

            try
            {
                // Deletes the old reset snapshot so the save below writes a fresh copy of the
                // layout defined in the designer; a missing key throws, and the empty catch
                // ignores it.
                string strResetRegistryKey = @"Software\" + DevExpressHelpers.RegistryKey + @"\" + gvLogEntries.Name + "_Reset";
                RegistryKey regHKCU = Registry.CurrentUser;
                regHKCU.DeleteSubKeyTree(strResetRegistryKey);
            }
            catch
            {
            }
            // PersistGridLayout does nothing while _FormLoading is true, so the flag is cleared
            // just long enough to save the snapshot. It is set again so the Layout events raised
            // by the restore below do not write the layout back.
            _FormLoading = false;
            PersistGridLayout(gvLogEntries, gvLogEntries.Name + "_Reset");
            _FormLoading = true;

			RestoreGridLayout(gvLogEntries, gvLogEntries.Name);
            _FormLoading = false;
            // Sets the folder 500 ms later rather than here, which lets the control finish loading
            // before the file list is built.
            timerInitialLoad.Enabled = true;
		}

        private void timerInitialLoad_Tick(object sender, EventArgs e)
        { 
            // Stops the timer first so the folder is set only once.
            timerInitialLoad.Enabled = false;
            ServerConfiguration scfg = new ServerConfiguration();
            string strLogPath = scfg.LogFilePath;
            // An empty configured path falls back to GetTempLogPath. Either path is converted to a
            // physical path, and setting the text raises tbLogFilesFolder_TextChanged, which lists
            // the files.
            if (strLogPath.Length == 0)
            {
                strLogPath = scfg.GetTempLogPath();
            }
            string strLogPhysicalPath = scfg.ConvertURLPathToPhysicalPath(strLogPath);
            tbLogFilesFolder.Text = strLogPhysicalPath;
        }

		public void RestoreGridLayout(DevExpress.XtraGrid.Views.Grid.GridView gvGrid, string strIdentifier)
		{
			try
			{
				// Make sure that all grid data sources are loaded.
				gvGrid.GridControl.ForceInitialize();

				// Restore the layouts for existing columns.
				DevExpress.Utils.OptionsLayoutGrid gridlayoutOptions = new DevExpress.Utils.OptionsLayoutGrid();
				// These options must match the ones in PersistGridLayout, or a restore would not
				// read back what was saved. New columns are added and columns no longer in the
				// grid are dropped; appearance and data settings are kept, visual options are not.
				gridlayoutOptions.Columns.AddNewColumns = true;
				gridlayoutOptions.Columns.RemoveOldColumns = true;
				gridlayoutOptions.StoreAllOptions = false;
				gridlayoutOptions.StoreAppearance = true;
				gridlayoutOptions.StoreDataSettings = true;
				gridlayoutOptions.StoreVisualOptions = false;
				gridlayoutOptions.LayoutVersion = _GridViewLayoutVersion;
				// A missing key or any other failure is swallowed, and the grid keeps its current
				// layout.
				gvGrid.RestoreLayoutFromRegistry(@"Software\" + DevExpressHelpers.RegistryKey + @"\" + strIdentifier, gridlayoutOptions);
			}
			catch
			{
			}
		}

		public void PersistGridLayout(DevExpress.XtraGrid.Views.Grid.GridView gvGrid, string strIdentifier)
		{
			try
			{
                // Skipped while loading so that restoring a layout, or the grid setting itself up,
                // does not overwrite the stored layout.
                if (_FormLoading)
                {
                    return;
                }

				DevExpress.Utils.OptionsLayoutGrid gridlayoutOptions = new DevExpress.Utils.OptionsLayoutGrid();
				gridlayoutOptions.Columns.AddNewColumns = true;
				gridlayoutOptions.Columns.RemoveOldColumns = true;
				gridlayoutOptions.StoreAllOptions = false;
				gridlayoutOptions.StoreAppearance = true;
				gridlayoutOptions.StoreDataSettings = true;
				gridlayoutOptions.StoreVisualOptions = false;
				gridlayoutOptions.LayoutVersion = _GridViewLayoutVersion;
				gvGrid.SaveLayoutToRegistry(@"Software\" + DevExpressHelpers.RegistryKey + @"\" + strIdentifier, gridlayoutOptions);
			}
			catch
			{
			}
		}

		private void gvLogEntries_Layout(object sender, EventArgs e)
		{
            if (_FormLoading)
            {
                return;
            }
			// Layout is raised when the user changes the grid, for example by moving or resizing
			// columns, so every change is saved at once to the user's key.
			PersistGridLayout(gvLogEntries, gvLogEntries.Name);
		}

		private void gvLogEntries_LayoutUpgrade(object sender, DevExpress.Utils.LayoutUpgradeEventArgs e)
		{
		}

		private void btnResetLayout_Click(object sender, EventArgs e)
		{
            try
            {
                // Removing the user's saved layout before restoring the snapshot keeps no user
                // settings behind. Saving afterwards writes the snapshot as the user's layout
                // again, and since _FormLoading is false by now the save takes effect.
                string strRegistryKey = @"Software\" + DevExpressHelpers.RegistryKey + @"\" + gvLogEntries.Name;
                RegistryKey regHKCU = Registry.CurrentUser;
                regHKCU.DeleteSubKeyTree(strRegistryKey);
            }
            catch
            { 
            }
			RestoreGridLayout(gvLogEntries, gvLogEntries.Name + "_Reset");
            PersistGridLayout(gvLogEntries, gvLogEntries.Name);
		}


        private void tbLogFilesFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FolderBrowserDialog frmBrowserDialog = new FolderBrowserDialog();
            frmBrowserDialog.SelectedPath = tbLogFilesFolder.Text;
            if (frmBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tbLogFilesFolder.Text = frmBrowserDialog.SelectedPath;
            }
        }

        private void tbLogFilesFolder_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Clears the list before enumerating, so a folder that does not exist, or a
                // failure in GetFiles, leaves the list empty because the catch ignores the
                // exception.
                lbFiles.Items.Clear();
                lbFiles.SuspendLayout();

                // Only top-level files that match DRAVEVEX_*.log are listed. lbFiles sorts them in
                // ascending name order.
                string[] arrLogFiles = Directory.GetFiles(tbLogFilesFolder.Text, "DRAVEVEX_*.log", SearchOption.TopDirectoryOnly);
                foreach (string strLogFile in arrLogFiles)
                {
                    lbFiles.Items.Add(Path.GetFileName(strLogFile));
                }

                lbFiles.ResumeLayout();
            }
            catch
            {
            }
        }

        private void lbFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored during load; the first real bind comes from a selection after the list is
            // filled.
            if (_FormLoading)
            {
                return;
            }
            BindGrid();
        }

        /// <summary>
        /// Maps the numeric level field to its text: "0" gives "Info", "2" gives "Error", and
        /// anything outside 0 to 2 gives an empty string.
        /// </summary>
        private string GetEventLevel(string strLevel)
        {
            string strReturn = "";
            int intLevel = GlobalHelpers.SafeInt(strLevel);
            string[] strEventLevels = { "Info", "Warning", "Error" };
            if (intLevel >= 0 && intLevel <= 2)
            {
                strReturn = strEventLevels[intLevel];
            }
            return strReturn;
        }

        private void BindGrid()
        {
            // Returns while btnClearFilters_Click is changing several controls; that method calls
            // BindGrid once itself when it is done.
            if (_ClearingFilters)
            {
                return;
            }

            try
            {
                if (!_FormLoading)
                {
                    // The wait form is closed in BindGridInvoke once the worker returns its table.
                    splashScreenManager.ShowWaitForm();
                }
            }
            catch
            {
            }

            // Filter values are read here on the UI thread and handed to the worker.
            List<int> arrCheckedEventTypes = new List<int>();
            for (int x = 0; x < cmbEventType.Properties.Items.Count; x++)
            {
                DevExpress.XtraEditors.Controls.CheckedListBoxItem cbItem = cmbEventType.Properties.Items[x];
                if (cbItem.CheckState == CheckState.Checked)
                {
                    arrCheckedEventTypes.Add(GlobalHelpers.SafeInt(cbItem.Value));
                }
            }
            // BindGridThread unpacks this array by position, so the order (folder, file name,
            // start, end, info, warning, error, event types) must stay the same in both places. A
            // time filter set to "-Any-" has a null EditValue and is passed as null, which turns
            // that bound off.
            object[] arrFilters = { tbLogFilesFolder.Text, GlobalHelpers.SafeString(lbFiles.SelectedItem),
                dtpStartTime.EditValue != null ? (object)dtpStartTime.Time : null,
                dtpEndTime.EditValue != null ? (object)dtpEndTime.Time : null,
                chkLogLevelInfo.Checked, chkLogLevelWarning.Checked, chkLogLevelError.Checked, arrCheckedEventTypes };

            System.Threading.ThreadPool.QueueUserWorkItem(BindGridThread, arrFilters);
        }

        private void BindGridThread(object state)
        {
            DataTable dtLogData = new DataTable("Data");
            try
            {
                // RowNum is filled but has no grid column; the other column names match the
                // FieldName values of the designer's grid columns.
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
                string strLogFileName = Path.Combine((string)arrFilters[0], (string)arrFilters[1]);
                object objStartTime = arrFilters[2];
                object objEndTime = arrFilters[3];
                bool blnInfoChecked = (bool)arrFilters[4];
                bool blnWarningChecked = (bool)arrFilters[5];
                bool blnErrorChecked = (bool)arrFilters[6];
                List<int> arrCheckedEventTypes = (List<int>)arrFilters[7];

                // FileShare.ReadWrite lets the file be opened while another process still has it
                // open for writing.
                FileStream fs = new FileStream(strLogFileName, FileMode.Open, FileAccess.Read, System.IO.FileShare.ReadWrite);
                using (StreamReader sr = new StreamReader(fs))
                {
                    var strLine = "";
                    int intRowNum = 0;
                    do
                    {
                        // ReadLine returns null at end of file; IsNullOrWhiteSpace skips that and
                        // blank lines, and the loop condition then ends the read.
                        strLine = sr.ReadLine();
                        if (!string.IsNullOrWhiteSpace(strLine))
                        {
                            bool blnAddRow = true;
                            string strDetail = "";

                            string[] arrItems = strLine.Split(',');

                            // Fields are expected as 0 date/time, 1 device ID, 2 alias, 3 terminal
                            // type, 4 client version, 5 server version, 6 thread ID, 7 level, 8
                            // entry ID, 9 and up detail. Lines with fewer than 10 fields are
                            // skipped without notice.
                            if (arrItems.GetLength(0) >= 10)
                            {
                                if (blnAddRow && objStartTime != null)
                                {
                                    // Ignore the Date, we only need the Time
                                    DateTime dtStart = DateTime.Parse(arrItems[0]);
                                    // Only the time of day is compared, and both bounds are
                                    // inclusive. With a start of 08:00:00, an entry at 07:59:59 on
                                    // any date is dropped and one at 08:00:00 is kept. If the date
                                    // field cannot be parsed, Parse throws, the outer catch ends
                                    // the read, and the rows read so far are still bound.
                                    if (dtStart.TimeOfDay < ((DateTime)objStartTime).TimeOfDay)
                                    {
                                        blnAddRow = false;
                                    }
                                }

                                if (blnAddRow && objEndTime != null)
                                {
                                    DateTime dtEnd = DateTime.Parse(arrItems[0]);
                                    if (dtEnd.TimeOfDay > ((DateTime)objEndTime).TimeOfDay)
                                    {
                                        blnAddRow = false;
                                    }
                                }

                                if (blnAddRow)
                                {
                                    // Only levels 0, 1 and 2 can be filtered out; any other level
                                    // number always passes this check.
                                    int intLoglevel = GlobalHelpers.SafeInt(arrItems[7]);
                                    if (intLoglevel == 0 && !blnInfoChecked)
                                    {
                                        blnAddRow = false;
                                    }
                                    else if (intLoglevel == 1 && !blnWarningChecked)
                                    {
                                        blnAddRow = false;
                                    }
                                    else if (intLoglevel == 2 && !blnErrorChecked)
                                    {
                                        blnAddRow = false;
                                    }
                                }

                                List<int> arrEventTypes = new List<int>(arrCheckedEventTypes);
                                // An empty event-type selection means no event-type filter, so
                                // every entry ID passes.
                                if (blnAddRow && arrEventTypes.Count > 0)
                                {
                                    int intEventType = GlobalHelpers.SafeInt(arrItems[8]);
                                    if (!arrEventTypes.Contains(intEventType))
                                    {
                                        blnAddRow = false;
                                    }
                                }

                                if (blnAddRow)
                                {
                                    StringBuilder sbDetail = new StringBuilder(128);
                                    // The detail text may contain commas, which Split broke apart,
                                    // so fields 9 and up are joined again with commas. Semicolons
                                    // then become line breaks: fields "a" and "b;c" give "a,b", a
                                    // line break, then "c".
                                    for (int y = 9; y < arrItems.GetLength(0); y++)
                                    {
                                        if (sbDetail.Length > 0)
                                        {
                                            sbDetail.Append(",");
                                        }
                                        sbDetail.Append(arrItems[y]);
                                    }
                                    strDetail = sbDetail.Replace(";", Environment.NewLine).ToString();
                                }

                                if (blnAddRow)
                                {
                                    DataRow drNew = dtLogData.NewRow();
                                    try
                                    {
                                        // RowNum counts only rows that pass the filters, so it
                                        // runs 0, 1, 2 across the kept rows and skips no numbers.
                                        drNew["RowNum"] = intRowNum++;
                                        drNew["DateTime"] = GlobalHelpers.SafeDateTime(arrItems[0]);
                                        drNew["DeviceID"] = GlobalHelpers.SafeInt(arrItems[1]);
                                        drNew["Alias"] = arrItems[2];
                                        drNew["TerminalType"] = GlobalHelpers.SafeInt(arrItems[3]);
                                        drNew["ClientVersion"] = arrItems[4];
                                        drNew["ServerVersion"] = arrItems[5];
                                        drNew["ThreadID"] = GlobalHelpers.SafeInt(arrItems[6]);
                                        drNew["EntryType"] = GetEventLevel(arrItems[7]);
                                        drNew["EntryID"] = GlobalHelpers.SafeInt(arrItems[8]);
                                        drNew["Detail"] = strDetail;
                                    }
                                    catch
                                    {
                                    }
                                    // The row is added even if one of the assignments above threw,
                                    // so it keeps the values set before the failure and leaves the
                                    // rest empty.
                                    dtLogData.Rows.Add(drNew);
                                }
                            }
                        }
                    }
                    while (strLine != null);
                }

            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
            }

            // Runs after any failure too, so the grid always gets a table, which may be empty or
            // partly filled.
            BindGridInvoke(dtLogData);
        }

        private delegate void BindGridInvokeDelegate(DataTable dtLogData);
        private void BindGridInvoke(DataTable dtLogData)
        { 
            // The worker calls this off the UI thread; Invoke runs the same method again on the UI
            // thread and blocks the worker until it finishes.
            if (this.InvokeRequired)
            {
                BindGridInvokeDelegate bgiDelegate = new BindGridInvokeDelegate(BindGridInvoke);
                object[] parameters = { dtLogData };
                this.Invoke(bgiDelegate, parameters);
                return;
            }
            gcLogEntries.DataSource = dtLogData;
            try
            {
                // The wait form is shown only when BindGrid runs outside loading, so failures on
                // close are ignored.
                splashScreenManager.CloseWaitForm();
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Every filter change rereads and reparses the whole selected file through BindGrid.
        /// </summary>
        private void dtpStartTime_EditValueChanged(object sender, EventArgs e)
        {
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

        private void btnClearFilters_Click(object sender, EventArgs e)
        {
            _ClearingFilters = true;

            dtpStartTime.EditValue = null;
            dtpEndTime.EditValue = null;
            // Each of these changes raises its own change event, but those calls to BindGrid
            // return early while _ClearingFilters is true.
            chkLogLevelError.Checked = true; 
            chkLogLevelInfo.Checked = true;
            chkLogLevelWarning.Checked = true;

            for (int x = 0; x < cmbEventType.Properties.Items.Count; x++)
            {
                DevExpress.XtraEditors.Controls.CheckedListBoxItem cbItem = cmbEventType.Properties.Items[x];
                // Unchecking items one at a time leaves the item list itself untouched; only the
                // check states are reset.
                if (cbItem.CheckState == CheckState.Checked)
                {
                    cbItem.CheckState = CheckState.Unchecked;
                }
            }

            // The flag is cleared before the final call, since BindGrid would return at once while
            // it is still set.
            _ClearingFilters = false;
            BindGrid();
        }

        private void gvLogEntries_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Negative handles, such as the auto-filter row, have no data row, so the details box
            // is cleared.
            if (e.FocusedRowHandle >= 0)
            {
                DataRow drRow = gvLogEntries.GetDataRow(e.FocusedRowHandle);
                if (drRow != null)
                {
                    // The details box shows the Detail text with the line breaks added by
                    // BindGridThread, which the narrow grid cell cannot show well.
                    tbDetails.Text = GlobalHelpers.SafeString(drRow["Detail"]);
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
    }
}
