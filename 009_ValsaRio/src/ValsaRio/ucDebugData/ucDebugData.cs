using System;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Text;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

using NorsaTec;

using EvneNex;
using EvneNex.ValidationFiles;

namespace ValsaRio.ucDebugData
{
    public partial class ucDebugData : XtraUserControl
    {
        /// <summary>
        /// Set by FillValidationFileList and cleared by ClearValidationFileList. While it is null,
        /// selecting a file and the grid edit handlers do nothing useful.
        /// </summary>
        private ITProgramCore _Program = null;

        //update from another thread
        private delegate void CollectedDataUpdatedDelegate();

        //update from another thread
        private delegate void ValidationFileUpdatedDelegate(string strValFile);

        //contstructor
        public ucDebugData()
        {
            InitializeComponent();
        }

        //fill the file list for a program.
        public void FillValidationFileList(ITProgramCore Program)
        {
            try
            {
                // The program is stored before the list is rebuilt, so the selection events raised
                // while the list is cleared and refilled already see the new program.
                this._Program = Program;

                //clear the main list
                lbDataFiles.Items.Clear();

                //valid program?
                if (Program != null)
                {
                    //the list of items
                    List<string> lstItems = new List<string>();

                    //fill the list
                    foreach (ITValidationFile vF in Program.listValFiles)
                        lstItems.Add(vF.FileName.DesignValue);

                    //sort the items
                    lstItems.Sort();

                    //add the default
                    lbDataFiles.Items.Add(Path.ChangeExtension(Program.sProgramFileName, ".itc"));

                    //now add the items.
                    foreach (string strItem in lstItems)
                        lbDataFiles.Items.Add(strItem);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        //clear the validation file list
        public void ClearValidationFileList()
        {
            // Only the program reference is dropped and the list items stay. A later selection
            // then leaves the grid blank instead of opening files.
            this._Program = null;
        }

        //the select value changed.
        private void lbDataFiles_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                //blank the grid.
                gcData.DataSource = null;
                // Columns are cleared as well as the data source, so the previous file's columns
                // do not mix with the ones PopulateColumns creates.
                gvData.Columns.Clear();

                //a valid program
                if (_Program != null)
                {
                    string strConn = lbDataFiles.SelectedItem as string;
                    // Both values start as the list text. For a validation file, the table name
                    // stays that text while the connection is rebuilt from it.
                    string strTable = lbDataFiles.SelectedItem as string;

                    //collection data?
                    if (lbDataFiles.SelectedIndex == 0)
                    {
                        // The collected data lives in a database file named after the program plus
                        // ".itcdb", in a table named after the program plus ".itc". For example,
                        // "prog.v2" gives the file "prog.v2.itcdb" and the table [prog.v2.itc].
                        strConn = _Program.sProgramFileName + ".itcdb";
                        strTable = _Program.sProgramFileName + ".itc";
                    }
                    //sub program?
                    else if (_Program.listValFiles.GetValidationFileByName(strConn) != null)
                    {
                        // A validation file named "lookup" is opened from "lookup.dbval", resolved
                        // through the program's path conversion. Its table keeps the plain name.
                        strConn = _Program.ConvertPathToITBPath(strConn + ".dbval", true);
                    }

                    //a valid value set?
                    if (!string.IsNullOrWhiteSpace(strConn))
                    {
                        //build the valid connection string
                        string strFullName = Path.Combine(GlobalCore.Program.GetITBDirectory(), strConn);
                        // A missing file leaves the grid empty with no error shown.
                        string strConnectionString = NorsaTec.SqliteCore.SLConnection.CreateDBConnectionString(strFullName);

                        //exists?
                        if (File.Exists(strFullName))
                        {
                            //open the connection
                            using (NorsaTec.SqliteCore.SLConnection cn = new NorsaTec.SqliteCore.SLConnection(strConnectionString))
                            {
                                cn.Open();

                                //the query for this data
                                StringBuilder sb = new StringBuilder(256);

                                // The edit handlers always read column 0 as the rowid. Validation
                                // files select rowid explicitly so it lands in column 0. The
                                // collected-data query relies on the table's own first column for
                                // that role.
                                if (lbDataFiles.SelectedIndex == 0)
                                {
                                    sb.Append("SELECT * FROM [");
                                }
                                else
                                {
                                    sb.Append("SELECT rowid, * FROM [");
                                }

                                sb.Append(strTable);
                                sb.Append("]");

                                //create the data table
                                DataTable dt = new DataTable(strTable);

                                //the command & data adapter
                                using (NorsaTec.SqliteCore.SLCommand com = new NorsaTec.SqliteCore.SLCommand(sb.ToString(), cn))
                                {
                                    NorsaTec.SqliteCore.SLDataAdapter da = new NorsaTec.SqliteCore.SLDataAdapter(com);

                                    //fill the table
                                    try { da.Fill(dt); }
                                    catch { }
                                }

                                //set the data source.
                                gcData.DataSource = dt;

                                //fill the column values.
                                gvData.PopulateColumns();

                                //set the captions
                                foreach (GridColumn gc in gvData.Columns)
                                {
                                    gc.Caption = gc.FieldName;

                                    // The rowid stays in the data so updates and deletes can
                                    // address the row, but the user does not see it.
                                    if (gc.Caption == "rowid")
                                        gc.Visible = false;
                                }

                                //set the width.
                                int iWidth = gvData.Columns.Count * 75;

                                if (iWidth < xtraScrollableControl1.Width)
                                    iWidth = xtraScrollableControl1.Width;

                                gcData.Width = iWidth;
                            }
                        }

                        // The first collected-data column is the row key, so it is made read-only.
                        // If the query returned no columns, this throws, and the outer catch
                        // ignores it.
                        if (lbDataFiles.SelectedIndex == 0)
                            gvData.Columns[0].OptionsColumn.ReadOnly = true;
                    }
                }
            }
            catch 
            {
                
            }
        }

        //update the program data knowledge.
        public void CollectedDataUpdated()
        {
            //differnt thread?
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the refresh has run on the UI thread.
                this.Invoke(new CollectedDataUpdatedDelegate(CollectedDataUpdated));
                return;
            }

            //always update if we're looking at the control knowledge file.
            if (lbDataFiles.SelectedIndex == 0)
                this.lbDataFiles_SelectedValueChanged(null, null);

        }

        //update the validation file data.
        public void ValidationFileUpdated(string strValFile)
        {
            //differnt thread?
            if (this.InvokeRequired)
            {
                this.Invoke(new ValidationFileUpdatedDelegate(ValidationFileUpdated), new object[] { strValFile });
                return;
            }

            //update if we're looking at the selected validation file
            if (lbDataFiles.SelectedIndex > 0 && String.Compare(lbDataFiles.SelectedItem as string, strValFile, true) == 0)
                this.lbDataFiles_SelectedValueChanged(null, null);
        }

        #region Grid Events
        //a row was updated.
        private void gvData_RowUpdated(object sender, RowObjectEventArgs e)
        {
            try
            {
                //knowledge update
                if (lbDataFiles.SelectedIndex == 0)
                {

                    //get the connection & table.
                    string sConn = NorsaTec.SqliteCore.SLConnection.CreateDBConnectionString(Path.Combine(this._Program.GetITBDirectory(), this._Program.sProgramFileName + ".itcdb"));
                    string sTable = this._Program.sProgramFileName + ".itc";

                    //a valid row?
                    if (e.RowHandle >= 0)
                    {
                        //the data row
                        DataRow dr = ((DataRowView)e.Row).Row;

                        //do an update.
                        UpdateDBRow(sConn, sTable, gvData.Columns, dr);
                    }
                    else
                    {
                        //the data row
                        DataRow dr = ((DataRowView)e.Row).Row;

                        //do an insert.
                        int iId = InsertDBRow(sConn, sTable, gvData.Columns, dr);
                        // The new rowid is written into column 0 of the inserted row when the
                        // insert succeeds.
                        if (iId > 0)
                            dr[0] = iId.ToString();
                    }
                }
                //validation file update
                else
                {
                    string sTable = lbDataFiles.SelectedItem as string;
                    // The connection is built the same way as on selection, from the file name
                    // plus ".dbval". The table name is the list text.
                    string sConn = NorsaTec.SqliteCore.SLConnection.CreateDBConnectionString(this._Program.ConvertPathToITBPath(sTable, true) + ".dbval");

                    //a valid row?
                    if (e.RowHandle >= 0)
                    {
                        //the data row
                        DataRow dr = ((DataRowView)e.Row).Row;

                        //do an update.
                        UpdateDBRow(sConn, sTable, gvData.Columns, dr);
                    }
                    else
                    {
                        //the data row
                        DataRow dr = ((DataRowView)e.Row).Row;

                        //do an insert.
                        int iId = InsertDBRow(sConn, sTable, gvData.Columns, dr);
                        if (iId > 0)
                            dr[0] = iId.ToString();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        //while the row is deleting.
        void gvData_RowDeleting(object sender, DevExpress.Data.RowDeletedEventArgs e)
        {
            try
            {
                //delete from knowledge
                if (lbDataFiles.SelectedIndex == 0)
                {
                    //get the connection & table.
                    string sConn = NorsaTec.SqliteCore.SLConnection.CreateDBConnectionString(Path.Combine(this._Program.GetITBDirectory(), this._Program.sProgramFileName + ".itcdb"));
                    string sTable = this._Program.sProgramFileName + ".itc";

                    //the data row
                    DataRow dr = ((DataRowView)e.Row).Row;

                    //do the deletion
                    DeleteDBRow(sConn, sTable, dr);
                }
                //delete from validation file
                else
                {
                    string sTable = lbDataFiles.SelectedItem as string;
                    string sConn = NorsaTec.SqliteCore.SLConnection.CreateDBConnectionString(this._Program.ConvertPathToITBPath(sTable, true) + ".dbval");

                    //the data row
                    DataRow dr = ((DataRowView)e.Row).Row;

                    //do the deletion
                    DeleteDBRow(sConn, sTable, dr);
                }
            }
            catch (Exception)
            {

            }
        }

        //while the new row is init
        private void gvData_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            try
            {
                // Set again for each new row so that the key cell of the new-item row cannot be
                // typed into.
                if (lbDataFiles.SelectedIndex == 0)
                    gvData.Columns[0].OptionsColumn.ReadOnly = true;
            }
            catch (Exception)
            {

            }
        }

        #endregion

        #region Sql Comands
        /// <summary>
        /// Writes every column except column 0 to the row whose rowid equals column 0. This relies
        /// on the grid columns being in the same order as the DataRow items. Returns the number of
        /// rows changed, or 0 on any failure.
        /// </summary>
        public int UpdateDBRow(string strConnectionString, string strTable, GridColumnCollection dcc, DataRow dr)
        {
            int iRowsAffected = 0;

            try
            {
                //open a connection
                using (NorsaTec.SqliteCore.SLConnection cn = new NorsaTec.SqliteCore.SLConnection(strConnectionString))
                {
                    cn.Open();

                    //a valid row?
                    if (dr != null)
                    {
                        //build the sql statement.
                        int iColCount = dr.ItemArray.Length;

                        //the command.
                        StringBuilder sb = new StringBuilder(256);
                        sb.Append("UPDATE [");
                        sb.Append(strTable);
                        sb.Append("] ");
                        sb.Append(" SET ");

                        // The loop starts at 1 because column 0 is the key and is never written.
                        for (int i = 1; i < iColCount; i++)
                        {
                            //add a comma
                            if (i > 1)
                                sb.Append(", ");

                            //add the name.
                            string fN = dcc[i].FieldName;

                            sb.Append("[");
                            sb.Append(fN);
                            sb.Append("]");
                            sb.Append(" = ");
                            sb.Append("@Update_");
                            // Dots in field names become underscores in the parameter name. For
                            // example, field "a.b" is bound as @Update_a_b while the column is
                            // still written as [a.b].
                            sb.Append(fN.Replace('.', '_'));
                        }

                        //select for the row id
                        sb.Append(" WHERE rowid = @UID ");

                        //the update command
                        using (NorsaTec.SqliteCore.SLCommand com = new NorsaTec.SqliteCore.SLCommand(sb.ToString(), cn))
                        {
                            com.Parameters.AddWithValue("@UID", dr[0]);

                            //add the parameters.
                            for (int i = 1; i < iColCount; i++)
                            {
                                string fN = dcc[i].FieldName;
                                // Every value is bound as text. A DBNull value becomes an empty
                                // string, not NULL.
                                com.Parameters.AddWithValue("@Update_" + fN.Replace('.', '_'), dr[i].ToString());
                            }

                            iRowsAffected = GlobalHelpers.SafeInt(com.ExecuteNonQuery());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return iRowsAffected;
        }

        /// <summary>
        /// Inserts every column except column 0 and returns the new rowid, or 0 on failure.
        /// </summary>
        public int InsertDBRow(string strConnectionString, string strTable, GridColumnCollection dcc, DataRow dr)
        {
            int iRowsAffected = 0;

            try
            {
                //open a connection
                using (NorsaTec.SqliteCore.SLConnection cn = new NorsaTec.SqliteCore.SLConnection(strConnectionString))
                {
                    cn.Open();

                    //a valid row?
                    if (dr != null)
                    {
                        //build the sql statement.
                        int iColCount = dr.ItemArray.Length;

                        //build the command.
                        StringBuilder sb = new StringBuilder(256);
                        sb.Append("INSERT INTO [");
                        sb.Append(strTable);
                        sb.Append("] ");
                        sb.Append(" ( ");

                        //add the columns
                        for (int i = 1; i < iColCount; i++)
                        {
                            //add a comma
                            if (i > 1)
                                sb.Append(", ");

                            //add the name.
                            string fN = dcc[i].FieldName;

                            sb.Append("[");
                            sb.Append(fN);
                            sb.Append("]");
                        }

                        sb.Append(" ) ");
                        sb.Append(" VALUES ( ");

                        //add the column names in the parameters.
                        for (int i = 1; i < iColCount; i++)
                        {
                            //add a comma
                            if (i > 1)
                                sb.Append(", ");

                            //add the name.
                            string fN = dcc[i].FieldName;
                            sb.Append("@Ins_");
                            sb.Append(fN.Replace('.', '_'));
                        }

                        sb.Append(" ) ");

                        //the insert command
                        using (NorsaTec.SqliteCore.SLCommand com = new NorsaTec.SqliteCore.SLCommand(sb.ToString(), cn))
                        {
                            //add the parameters.
                            for (int i = 1; i < iColCount; i++)
                            {
                                //add the name.
                                string fN = dcc[i].FieldName;

                                com.Parameters.AddWithValue("@Ins_" + fN.Replace('.', '_'), dr[i].ToString());
                            }

                            // The insert and the rowid query share one open connection.
                            // last_insert_rowid is per connection, so the query must stay on this
                            // connection.
                            com.ExecuteNonQuery();
                        }

                        //build the row id command
                        sb = new StringBuilder(256);
                        sb.Append(" SELECT last_insert_rowid() ");

                        using (NorsaTec.SqliteCore.SLCommand com = new NorsaTec.SqliteCore.SLCommand(sb.ToString(), cn))
                        {
                            //give the row id back as the function return value
                            try { iRowsAffected = GlobalHelpers.SafeInt(com.ExecuteScalar()); }
                            catch { }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return iRowsAffected;
        }

        /// <summary>
        /// Deletes by the rowid held in column 0. Failures are only logged to file.
        /// </summary>
        public void DeleteDBRow(string strConnectionString, string strTable, DataRow dr)
        {
            try
            {
                //open a connection
                using (NorsaTec.SqliteCore.SLConnection cn = new NorsaTec.SqliteCore.SLConnection(strConnectionString))
                {
                    cn.Open();

                    //a valid row?
                    if (dr != null)
                    {
                        //build the command.
                        StringBuilder sb = new StringBuilder(256);
                        sb.Append("DELETE FROM [");
                        sb.Append(strTable);
                        sb.Append("] ");
                        sb.Append(" WHERE rowid = @UID ");

                        string sCom = sb.ToString();

                        using (NorsaTec.SqliteCore.SLCommand com = new NorsaTec.SqliteCore.SLCommand(sCom, cn))
                        {
                            com.Parameters.AddWithValue("@UID", dr[0]);

                            com.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }

        #endregion

    }
}
