/*
 * Keeps named in-memory tables for scripts. Each table is a DataTable inside a private ScriptTable
 * wrapper, stored in one dictionary under its upper-cased name, so table names are
 * case-insensitive. The Table* methods are the script-facing operations: they take 1-based row
 * numbers, add fields as upper-cased String columns and report changes through
 * ITHardwareBase.GlobalHardware.ScriptTableUpdated, passing the name as given. Most of them look
 * up or add tables under a lock on the dictionary and then work on rows and columns after
 * releasing it. Most methods catch and log exceptions and return a default result. SaveState and
 * LoadState write and rebuild all tables as Table, Fields and Rows elements.
 */
using NorsaTec;
using NorsaTec.ITHardwareBase;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EvneNex.Tables
{
    public class ScriptTables
    {
        /// <summary>
        /// Wraps one DataTable. ReplaceTable swaps the held instance, so a DataTable reference
        /// taken earlier from Table is no longer the script table afterwards.
        /// </summary>
        private class ScriptTable
        {
            private DataTable _dtTable = new DataTable();

            #region Properties
            public DataTable Table
            {
                get
                {
                    return this._dtTable;
                }
            }

            public DataColumnCollection Columns
            {
                get
                {
                    return this._dtTable.Columns;
                }
            }

            public DataRowCollection Rows
            {
                get
                {
                    return this._dtTable.Rows;
                }
            }
            #endregion

            // Redirects
            public DataRow NewRow()
            {
                return this._dtTable.NewRow();
            }

            public void ReplaceTable(DataTable dtTable)
            {
                // Stores the given object itself and not a copy, so later changes made by the
                // caller show up in the script table.
                this._dtTable = dtTable;
            }

            /// <summary>
            /// Copy takes the schema, that is the columns, and the rows. The new table has its own
            /// copy of both.
            /// </summary>
            public void CloneTable(ScriptTable NewTable)
            {
                NewTable.ReplaceTable(this._dtTable.Copy());
            }
        }

        private Dictionary<String, ScriptTable> _ScriptTables = new Dictionary<string, ScriptTable>();

        public String[] GetTableNames()
        {
            String[] arrStrings = new string[0];
            lock (this._ScriptTables)
            {
                // Returns the upper-cased keys, not the names as first passed in, and an empty
                // array when there are no tables.
                arrStrings = _ScriptTables.Keys.ToArray();
            }

            return arrStrings;
        }

        /// <summary>
        /// Returns the stored DataTable itself, so edits made through it change the script table
        /// without a ScriptTableUpdated call. For an unknown name a fresh empty table is returned
        /// and nothing is added.
        /// </summary>
        public DataTable GetUnderlyingTable(String strTableName)
        {
            DataTable retDt = new DataTable();

            try
            {
                ScriptTable stTable = null;
                String strTableUpper = strTableName.ToUpper();

                lock (this._ScriptTables)
                {
                    if (this._ScriptTables.TryGetValue(strTableUpper, out stTable))
                    {
                        retDt = stTable.Table;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }


            return retDt;
        }


        public void Clear()
        {
            lock (this._ScriptTables)
            {
                // Drops every table without sending any notification.
                this._ScriptTables.Clear();
            }
        }

        // Table Functions
        public void ReplaceTable(String strTableName, DataTable dtTable)
        {
            try
            {
                ScriptTable stTable = null;
                // Creates the entry when it is missing and then installs dtTable by reference. The
                // key is upper-cased, but the notification uses the caller's spelling of the name.
                String strTableUpper = strTableName.ToUpper();

                lock (this._ScriptTables)
                {
                    if (this._ScriptTables.TryGetValue(strTableUpper, out stTable) == false)
                    {
                        stTable = new ScriptTable();
                        this._ScriptTables.Add(strTableUpper, stTable);
                    }
                }
                if (stTable != null)
                {
                    stTable.ReplaceTable(dtTable);

                    if (ITHardwareBase.GlobalHardware != null)
                    {
                        ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Does nothing if the source table is missing, and then an existing destination is left
        /// alone. Otherwise the destination is dropped and rebuilt with the source's columns and
        /// rows.
        /// </summary>
        public void TableClone(String strSourceTableName, String strDestTableName)
        {
            try
            {
                ScriptTable stSourceTable = null;
                ScriptTable stDestTable = null;
                String strSourceTableUpper = strSourceTableName.ToUpper();
                String strDestTableUpper = strDestTableName.ToUpper();
                lock (this._ScriptTables)
                {
                    if (this._ScriptTables.TryGetValue(strSourceTableUpper, out stSourceTable))
                    {
                        if (this._ScriptTables.ContainsKey(strDestTableUpper))
                        {
                            this._ScriptTables.Remove(strDestTableUpper);
                        }
                    }
                }
                // Source and destination may be the same name: the entry is removed, and a copy of
                // the source's table is then added back under that name.
                if (stSourceTable != null)
                {
                    stDestTable = new ScriptTable();
                    stSourceTable.CloneTable(stDestTable);
                    lock (this._ScriptTables)
                    {
                        this._ScriptTables.Add(strDestTableUpper, stDestTable);
                    }
                    if (ITHardwareBase.GlobalHardware != null)
                    {
                        ITHardwareBase.GlobalHardware.ScriptTableUpdated(strDestTableName);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        public void TableCopyRow(String strSourceTableName, int iRowIdx, String strDestTableName)
        {
            try
            {
                ScriptTable stSourceTable = null;
                ScriptTable stDestTable = null;
                String strSourceTableUpper = strSourceTableName.ToUpper();
                String strDestTableUpper = strDestTableName.ToUpper();
                // Script uses 1 based index
                iRowIdx--;

                lock (this._ScriptTables)
                {
                    if (this._ScriptTables.TryGetValue(strSourceTableUpper, out stSourceTable))
                    {
                        // The destination is looked up only when the source exists and is never
                        // created here, so a missing destination makes the call do nothing.
                        this._ScriptTables.TryGetValue(strDestTableUpper, out stDestTable);
                    }
                }
                // For example, a script row 1 becomes index 0 and copies the first row, while 0
                // becomes -1 and is rejected.
                if (stSourceTable != null && stDestTable != null && iRowIdx < stSourceTable.Rows.Count && iRowIdx >= 0)
                {
                    DataRow srcDr = stSourceTable.Rows[iRowIdx];
                    DataRow dstDr = stDestTable.NewRow();
                    // Walks the destination's columns, so source-only columns are dropped and
                    // destination-only columns stay unset in the new row.
                    foreach (DataColumn dc in stDestTable.Columns)
                    {
                        if (stSourceTable.Columns.Contains(dc.ColumnName))
                        {
                            dstDr[dc.ColumnName] = srcDr[dc.ColumnName];
                        }
                    }
                    stDestTable.Rows.Add(dstDr);

                    if (ITHardwareBase.GlobalHardware != null)
                    {
                        ITHardwareBase.GlobalHardware.ScriptTableUpdated(strDestTableName);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        public void TableCreate(String strTableName)
        {
            try
            {
                String strTableUpper = strTableName.ToUpper();
                lock (this._ScriptTables)
                {
                    if (this._ScriptTables.ContainsKey(strTableUpper) == false)
                    {
                        ScriptTable stTempTable = new ScriptTable();
                        this._ScriptTables.Add(strTableUpper, stTempTable);
                    }
                }

                // An existing table is left untouched, but the notification is still sent.
                if (ITHardwareBase.GlobalHardware != null)
                {
                    ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        public void TableAddField(String strTableName, String strFieldName)
        {
            try
            {
                ScriptTable stTable = null;
                String strTableUpper = strTableName.ToUpper();
                String strFieldUpper = strFieldName.ToUpper();

                lock (this._ScriptTables)
                {
                    // Like TableAddRow, TableSetField, TableGetField, TableFindRow and
                    // TableRowToList, this creates an empty table for an unknown name.
                    // TableCopyRow, TableRemoveField, TableRemoveRow, TableRemoveAllRows and
                    // TableRowCount leave it missing.
                    if (this._ScriptTables.TryGetValue(strTableUpper, out stTable) == false)
                    {
                        stTable = new ScriptTable();
                        this._ScriptTables.Add(strTableUpper, stTable);
                    }
                }
                // Field names are stored upper-cased with type String; adding a field that already
                // exists does nothing and sends no notification.
                if (stTable != null && stTable.Columns.Contains(strFieldUpper) == false)
                {
                    stTable.Columns.Add(strFieldUpper, typeof(String));
                    if (ITHardwareBase.GlobalHardware != null)
                    {
                        ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
                    }
                }
            }
            catch (Exception ex)
            {

                ErrorLogging.LogException(ex);
            }
        }

        public int TableAddRow(String strTableName)
        {
            int iRetIdx = -1;
            try
            {
                ScriptTable stTable = null;
                String strTableUpper = strTableName.ToUpper();

                lock (this._ScriptTables)
                {
                    if (this._ScriptTables.TryGetValue(strTableUpper, out stTable) == false)
                    {
                        stTable = new ScriptTable();
                        this._ScriptTables.Add(strTableUpper, stTable);
                    }
                }
                if (stTable != null)
                {
                    DataRow drNewRow = stTable.NewRow();
                    stTable.Rows.Add(drNewRow);
                    // Converts to the script's 1-based row number: adding to a table with 3 rows
                    // gives position 3, which is returned as 4. The result stays -1 if an
                    // exception is caught first.
                    iRetIdx = stTable.Rows.IndexOf(drNewRow);
                    iRetIdx++;

                    if (ITHardwareBase.GlobalHardware != null)
                    {
                        ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return iRetIdx;
        }

        public void TableSetField(String strTableName, String strRowIndex, String strField, String strValue)
        {
            try
            {
                ScriptTable stTable = null;
                String strTableUpper = strTableName.ToUpper();
                int iRowIdx = GlobalHelpers.SafeInt(strRowIndex);
                String strFieldUpper = strField.ToUpper();

                // Script uses 1 based index
                iRowIdx--;

                lock (this._ScriptTables)
                {
                    if (this._ScriptTables.TryGetValue(strTableUpper, out stTable) == false)
                    {
                        stTable = new ScriptTable();
                        this._ScriptTables.Add(strTableUpper, stTable);
                    }
                }
                // Row numbers outside 1 to Count are ignored. For example, "0" becomes -1 and "5"
                // on a 4-row table becomes 4, and both are rejected.
                if (stTable != null && iRowIdx < stTable.Rows.Count && iRowIdx >= 0)
                {
                    DataRow row = stTable.Rows[iRowIdx];
                    // An unknown field leaves the row unchanged, but the notification is still
                    // sent for a valid row.
                    if (stTable.Columns.Contains(strFieldUpper))
                    {
                        row[strFieldUpper] = strValue;
                    }
                    if (ITHardwareBase.GlobalHardware != null)
                    {
                        ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        public int TableFindRow(String strTableName, String strField, String strValue)
        {
            // 0 means no match, and it cannot clash with a real result because rows are returned
            // 1-based.
            int iRetIdx = 0;
            try
            {
                ScriptTable stTable = null;
                String strTableUpper = strTableName.ToUpper();
                String strFieldUpper = strField.ToUpper();

                lock (this._ScriptTables)
                {
                    if (this._ScriptTables.TryGetValue(strTableUpper, out stTable) == false)
                    {
                        stTable = new ScriptTable();
                        this._ScriptTables.Add(strTableUpper, stTable);
                    }
                }
                if (stTable != null)
                {
                    // The loop does not stop at a hit, so when several rows match, the last one's
                    // number is returned. Values are compared as strings, ignoring case.
                    for (int i = 0; i < stTable.Rows.Count; i++)
                    {
                        {
                            DataRow row = stTable.Rows[i];
                            if (stTable.Columns.Contains(strFieldUpper))
                            {
                                if (String.Compare(GlobalHelpers.SafeString(row[strFieldUpper]), strValue, true) == 0)
                                {
                                    iRetIdx = i;
                                    // Script uses 1 based index
                                    iRetIdx++;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return iRetIdx;
        }

        public String TableGetField(String strTableName, String strRowIndex, String strField)
        {
            String strRet = "";
            try
            {
                ScriptTable stTable = null;
                String strTableUpper = strTableName.ToUpper();
                int iRowIdx = GlobalHelpers.SafeInt(strRowIndex);
                String strFieldUpper = strField.ToUpper();

                // Script uses 1 based index
                iRowIdx--;

                lock (this._ScriptTables)
                {
                    if (this._ScriptTables.TryGetValue(strTableUpper, out stTable) == false)
                    {
                        stTable = new ScriptTable();
                        this._ScriptTables.Add(strTableUpper, stTable);
                    }
                }
                // An out-of-range row or an unknown field returns the empty string, the same
                // result as an empty cell.
                if (stTable != null && iRowIdx < stTable.Rows.Count && iRowIdx >= 0)
                {
                    DataRow row = stTable.Rows[iRowIdx];
                    if (stTable.Columns.Contains(strFieldUpper))
                    {
                        strRet = GlobalHelpers.SafeString(row[strFieldUpper]);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return strRet;
        }

        public void TableRowToList(String strTableName, String strRowIndex, String strListName, EvneNex.Lists.ScriptLists ScriptLists)
        {
            try
            {
                ScriptTable stTable = null;
                String strTableUpper = strTableName.ToUpper();
                int iRowIdx = GlobalHelpers.SafeInt(strRowIndex);

                // Script uses 1 based index
                iRowIdx--;

                lock (this._ScriptTables)
                {
                    if (this._ScriptTables.TryGetValue(strTableUpper, out stTable) == false)
                    {
                        stTable = new ScriptTable();
                        this._ScriptTables.Add(strTableUpper, stTable);
                    }
                }
                if (stTable != null && iRowIdx < stTable.Rows.Count && iRowIdx >= 0)
                {
                    DataRow row = stTable.Rows[iRowIdx];
                    // The list is cleared only once the row is known to exist. Each column then
                    // adds one entry, given the column name and the cell text, in column order.
                    ScriptLists.ListClear(strListName);
                    foreach (DataColumn dc in stTable.Columns)
                    {
                        ScriptLists.ListAdd(strListName, dc.ColumnName, GlobalHelpers.SafeString(row[dc.ColumnName]));
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        public void TableDelete(String strTableName)
        {
            try
            {
                String strTableUpper = strTableName.ToUpper();
                lock (this._ScriptTables)
                {
                    if (this._ScriptTables.ContainsKey(strTableUpper))
                    {
                        this._ScriptTables.Remove(strTableUpper);
                    }
                }

                // The notification goes out even when no table of that name existed.
                if (ITHardwareBase.GlobalHardware != null)
                {
                    ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        public void TableRemoveField(String strTableName, String strFieldName)
        {
            try
            {
                ScriptTable stTable = null;
                String strTableUpper = strTableName.ToUpper();
                String strFieldUpper = strFieldName.ToUpper();

                lock (this._ScriptTables)
                {
                    if (this._ScriptTables.TryGetValue(strTableUpper, out stTable))
                    {
                        if (stTable.Columns.Contains(strFieldUpper))
                        {
                            stTable.Columns.Remove(strFieldUpper);
                        }
                    }
                }
                // Sent even if the table or the field was missing.
                if (ITHardwareBase.GlobalHardware != null)
                {
                    ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        public void TableRemoveRow(String strTableName, String strRowIndex)
        {
            try
            {
                ScriptTable stTable = null;
                String strTableUpper = strTableName.ToUpper();
                int iRowIdx = GlobalHelpers.SafeInt(strRowIndex);
                // Script uses 1 based index
                iRowIdx--;

                lock (this._ScriptTables)
                {
                    if (this._ScriptTables.TryGetValue(strTableUpper, out stTable))
                    {
                        // Out-of-range row numbers remove nothing. A removal shifts later rows
                        // down, so their 1-based numbers drop by one.
                        if (iRowIdx < stTable.Rows.Count && iRowIdx >= 0)
                        {
                            stTable.Rows.RemoveAt(iRowIdx);
                        }
                    }
                }
                if (ITHardwareBase.GlobalHardware != null)
                {
                    ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        public void TableRemoveAllRows(String strTableName)
        {
            try
            {
                ScriptTable stTable = null;
                String strTableUpper = strTableName.ToUpper();
                lock (this._ScriptTables)
                {
                    if (this._ScriptTables.TryGetValue(strTableUpper, out stTable))
                    {
                        stTable.Rows.Clear();
                    }
                }
                if (ITHardwareBase.GlobalHardware != null)
                {
                    ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        public int TableRowCount(String strTableName)
        {
            // Returns 0 both for an empty table and for a missing one.
            int iRet = 0;
            try
            {
                ScriptTable stTable = null;
                String strTableUpper = strTableName.ToUpper();
                lock (this._ScriptTables)
                {
                    if (this._ScriptTables.TryGetValue(strTableUpper, out stTable))
                    {
                        iRet = stTable.Rows.Count;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return iRet;
        }

        public void LoadState(Archiver.ArchiverLoad load)
        {
            String strElement = "";
            String strElement2 = "";
            String strValue = "";
            String strAttr = "";
            String strModifiers = "";

            // Replaces the dictionary with a fresh one before reading, so tables not in the
            // archive are discarded. The rebuild goes through TableAddField, TableAddRow and
            // TableSetField, which send notifications as they go.
            _ScriptTables = new Dictionary<string, ScriptTable>();

            try
            {
                //Loop the "tables"

                do
                {
                    strElement = load.GetNextElement(true);
                    if (strElement == "Table")
                    {
                        // Steps to the TableName element written by SaveState and reads its value
                        // as the table name.
                        load.GetNextElement(true);
                        load.GetAttributeValue(out strValue, out strAttr, out strModifiers);
                        ScriptTable stTable = null;
                        String strTableName = strValue;

                        // Moves onto the Fields element; each FieldName creates the table if
                        // needed and adds the column.
                        load.GetNextElement(true);
                        Archiver.ArchiverLoad Fields = load.CreateFromElement();
                        if (Fields != null)
                        {
                            if (!Fields.IsEmptyElement())
                            {
                                do
                                {
                                    strElement2 = Fields.GetNextElement(true);
                                    if (strElement2 == "FieldName")
                                    {
                                        Fields.GetAttributeValue(out strValue, out strAttr, out strModifiers);
                                        String strFieldName = strValue;
                                        TableAddField(strTableName, strFieldName);
                                    }
                                } while (strElement2 != "");
                            }
                        }

                        // The table exists at this point only if at least one field was read,
                        // because TableAddField is what creates it here.
                        if (_ScriptTables.TryGetValue(strTableName.ToUpper(), out stTable))
                        {
                            load.GetNextElement(true);
                            Archiver.ArchiverLoad Rows = load.CreateFromElement();
                            if (Rows != null)
                            {
                                if (!Rows.IsEmptyElement())
                                {
                                    int iRow = 0;
                                    do
                                    {
                                        // In data written by SaveState every element here is a
                                        // Row, so iRow is the 1-based number of the row that
                                        // TableAddRow just appended and that TableSetField writes
                                        // into.
                                        iRow++;
                                        strElement2 = Rows.GetNextElement(true);
                                        if (strElement2 == "Row")
                                        {
                                            TableAddRow(strTableName);
                                            // Reads one value per column in column order, which
                                            // matches SaveState writing ItemArray in that same
                                            // order.
                                            foreach (DataColumn dc in stTable.Columns)
                                            {
                                                Rows.GetNextElement(true);
                                                Rows.GetAttributeValue(out strValue, out strAttr, out strModifiers);
                                                TableSetField(strTableName, iRow.ToString(), dc.ColumnName, strValue);
                                            }
                                        }
                                    } while (strElement2 != "");
                                }
                                Rows.CloseArchive();
                            }
                        }
                    }
                } while (strElement != "");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        public void SaveState(Archiver.ArchiverSave save)
        {
            save.StartObject("Tables");
            // Writes every table under its upper-cased key. Each cell goes through
            // GlobalHelpers.SafeString, so LoadState restores all values as text in String
            // columns.
            foreach (KeyValuePair<String, ScriptTable> kvp in _ScriptTables)
            {
                ScriptTable stEntry = kvp.Value;
                save.StartObject("Table");
                save.WriteValue("TableName", kvp.Key);
                save.StartObject("Fields");
                foreach (DataColumn dc in stEntry.Columns)
                {
                    save.WriteValue("FieldName", dc.ColumnName);
                }
                save.EndObject();

                //Save Rows here
                save.StartObject("Rows");

                foreach (DataRow dr in stEntry.Rows)
                {
                    save.StartObject("Row");
                    foreach (var item in dr.ItemArray)
                    {
                        String strValue = GlobalHelpers.SafeString(item);
                        save.WriteValue("Value", strValue);
                    }
                    save.EndObject();
                }
                save.EndObject();

                save.EndObject();
            }
            save.EndObject();
        }

        // Used for serial adapter Datagrid
        public void UpdateTableRow(String strTableName, int iRowIdx, DataRow dr)
        {
            try
            {
                ScriptTable stTable = null;
                String strTableUpper = strTableName.ToUpper();
                // Unlike the script methods, this method and the two after it take 0-based
                // indexes, create no table and send no ScriptTableUpdated.
                if (_ScriptTables.TryGetValue(strTableUpper, out stTable))
                {
                    if (iRowIdx < stTable.Rows.Count && iRowIdx >= 0)
                    {
                        int iLen = dr.ItemArray.Length;
                        for (int i = 0; i < iLen; i++)
                        {
                            // Copies by column position for as many values as dr holds; a dr wider
                            // than the table throws, and the exception is only logged to file.
                            stTable.Rows[iRowIdx][i] = dr[i];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }

        // Used for serial adapter Datagrid
        public void InsertTableRow(String strTableName, DataRow dr)
        {
            try
            {
                ScriptTable stTable = null;
                String strTableUpper = strTableName.ToUpper();
                if (_ScriptTables.TryGetValue(strTableUpper, out stTable))
                {
                    DataRow drNew = stTable.NewRow();
                    // Clone gives the new row its own value array, and the cells are set by
                    // position.
                    drNew.ItemArray = dr.ItemArray.Clone() as Object[];
                    stTable.Rows.Add(drNew);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }

        // Used for serial adapter Datagrid
        public void DeleteTableRow(String strTableName, int row)
        {
            try
            {
                ScriptTable stTable = null;
                String strTableUpper = strTableName.ToUpper();
                if (_ScriptTables.TryGetValue(strTableUpper, out stTable))
                {
                    // row is 0-based and not range-checked here; an out-of-range value throws, and
                    // the exception is only logged to file.
                    stTable.Rows.RemoveAt(row);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }
    }
}
