namespace EvneNex.Tables
{
    using NorsaTec;
    using NorsaTec.ITHardwareBase;
    using EvneNex.Lists;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    // Object to hold 'in memory' tables used by the scripting engine for the 
    // execution of ScriptTableXxx() commands
    // Tables are indentified by name - i.e. the 'identifier' used by ScriptTableCreate
    // such as: ScriptTableCreate("MyTable")
    // If a script tries to update a table that does not exist, a new, blank one is
    // automatically created.
    /// <summary>
    /// Holds data structures used to support the Script 'table' commands
    /// </summary>
    public class ScriptTables
    {
        // hold tables in a dictionary, all access is locked
        private Dictionary<string, ScriptTable> _ScriptTables = new Dictionary<string, ScriptTable>();

        /// <summary>
        /// Retrieve the names off all existing script tables.
        /// </summary>
        /// <returns>Names of the existing script tables.</returns>
        public string[] GetTableNames()
        {
            // Only a fallback for the return value; when the lock and copy succeed, the snapshot
            // taken under the lock replaces it.
            string[] TableNames = new string[0];

            lock (_ScriptTables)
            {
                // Copying the keys into an array inside the lock gives callers a snapshot, so
                // later adds or removes can't break their enumeration. Names come back
                // upper-cased, because every key is stored upper-cased.
                TableNames = _ScriptTables.Keys.ToArray(); 
            }

            return TableNames;
        }

        /// <summary>
        /// Retrieved the system DataTable underlying one of the script tables.
        /// </summary>
        /// <param name="strTableName">The table to retrieve.</param>
        /// <returns>An empty table if the script table requested does not exist.</returns>
        public DataTable GetUnderlyingTable(string strTableName)
        {
            // Setup default return value
            DataTable dtTable = new DataTable();

            // A null name makes ToUpper throw, which is caught and logged, and the empty default
            // table is returned.
            try
            {
                // declare a reference to hold a single ScriptTable from the Table collection
                ScriptTable oTable = null;
                // Normalize table name
                string strTable = strTableName.ToUpper();

                // lock Tables collection to get a specific table into a reference
                lock (_ScriptTables)
                {
                    // Unlike most Table methods, this lookup never creates a missing table.
                    if (_ScriptTables.TryGetValue(strTable, out oTable))
                    {
                        // The live DataTable is handed out, not a copy, so changes the caller
                        // makes show up in the script table and no lock covers them.
                        dtTable = oTable.Table;

                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }

            return dtTable;

        }

        /// <summary>
        /// Removes all existing script tables.
        /// </summary>
        public void Clear()
        {
            // no error handling wrapper - doesn't do anything unpredictable
            // Setup lock on tables collection and clear it

            lock (_ScriptTables)
            {
                // Only the dictionary is emptied; a DataTable already handed out by
                // GetUnderlyingTable stays usable by whoever holds it.
                _ScriptTables.Clear();
            }

        }

        /// <summary>
        /// Replaces an existing script table or creates a new one.
        /// Primarily used by a Validation File Lookup() call... the new one is typically built by a 
        /// StringGrid.DataSource() call... that one is copied into a table here by this call.
        /// </summary>
        /// <param name="strTableName">The table to replace.</param>
        /// <param name="dtTable">The table to put in its place.</param>
        public void ReplaceTable(string strTableName, DataTable dtTable)
        {
            // Failures are logged and swallowed, so a script never sees an exception from a table
            // command; the same pattern runs through every method here.
            try
            {
                // declare a reference to hold a single ScriptTable from the Table collection
                ScriptTable oTable = null;
                // Normalize table name
                string strTable = strTableName.ToUpper();

                // lock Tables collection to get a specific table into a reference
                lock (_ScriptTables)
                {
                    // A missing name gets a new, empty entry, so a later ReplaceTable always has
                    // an object to swap the DataTable into.
                    if (!_ScriptTables.TryGetValue(strTable, out oTable))
                    {
                        oTable = new ScriptTable();
                        // Every key is upper-cased, so "MyTable" and "MYTABLE" name the same
                        // table.
                        _ScriptTables.Add(strTable, oTable); // add to collection
                    }
                }

                // Actually replace the table
                if (oTable != null)
                {
                    // This runs outside the dictionary lock, and the passed DataTable is stored by
                    // reference, so the caller and this script table share it from here on.
                    oTable.ReplaceTable(dtTable);

                    // The notification carries the name as the caller passed it, not the
                    // upper-cased key.
                    if (ITHardwareBase.GlobalHardware != null)
                        ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        //--------------------------
        // Begin Script.Table methods
        //--------------------------

        // Copies one table to another, replacing ANY destination table that exists with the same name as dest.

        /// <summary>
        /// Copies one existing script table to another, replacing any destination script table that has the same name.
        /// </summary>
        /// <param name="strSourceTableName">The source table (no-op if it does not exist).</param>
        /// <param name="strDestTableName">The destination name (doesn't exist or will be replaced).</param>
        public void TableClone(string strSourceTableName, string strDestTableName)
        {
            // The name table identifies the source; if the source is missing, the destination is
            // left alone and nothing is notified.
            try
            {
                // declare references to hold ScriptTables from the Table collection
                ScriptTable oSourceTable = null;
                // Assigned only after the lock is released; the new ScriptTable is built outside
                // the lock.
                ScriptTable oDestTable = null;
                // normalize table names
                string strSourceTable = strSourceTableName.ToUpper();
                // Source and destination may be the same name: the source is then removed under
                // its own key and re-added below as the clone.
                string strDestTable = strDestTableName.ToUpper();

                // lock Tables collection to get specific tables into references and remove Dest if it exists
                lock (_ScriptTables)
                {
                    // The destination is removed only when the source exists, so cloning from a
                    // missing table never deletes anything.
                    if (_ScriptTables.TryGetValue(strSourceTable, out oSourceTable))
                    {
                        // Source exists... get rid of target if it exists in the collection
                        if (_ScriptTables.ContainsKey(strDestTable))
                            _ScriptTables.Remove(strDestTable);
                    }
                }

                // now, if Source existed, create a new table and clone data into it, add new table to collection as Dest table name
                if (oSourceTable != null)
                {
                    // The lock is released between removing the destination and adding the clone.
                    // Another thread that creates the same name in that gap makes Add throw, and
                    // that error is only logged.
                    oDestTable = new ScriptTable(); // create new empty table
                    // DataTable.Copy copies the schema (columns and constraints) and the rows, so
                    // the destination starts with the source's columns and rows.
                    oSourceTable.CloneTable(oDestTable); // copy everything into it
                    // add it to the collection
                    lock (_ScriptTables)
                    {
                        // Add throws if the key already exists; the remove above is what normally
                        // keeps the key free.
                        _ScriptTables.Add(strDestTable, oDestTable);
                    }

                    if (ITHardwareBase.GlobalHardware != null)
                        ITHardwareBase.GlobalHardware.ScriptTableUpdated(strDestTableName);
                }

            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        // Copies one row from one table to another; current Destination table is preserved unless the source is missing

        /// <summary>
        /// Copies one row from one existing script table to another, maintaining the destination column structure.
        /// Can not be used to replicate a whole table (skipping rows), and can not create a new destination 
        /// table (either is a no-op).
        /// </summary>
        /// <param name="strSourceTableName">The source table name.</param>
        /// <param name="iRowIdx">The row (indexed from 1).</param>
        /// <param name="strDestTableName">The destination table which has the same column structure as the source.</param>
        public void TableCopyRow(string strSourceTableName, int iRowIdx, string strDestTableName)
        {
            // Both tables must already exist; unlike most of the Table methods, this one creates
            // neither.
            try
            {
                // declare references to hold ScriptTables from the Table collection
                ScriptTable oSourceTable = null;
                // Looked up only when the source exists, so a missing source leaves this null and
                // the method does nothing.
                ScriptTable oDestTable = null;
                // normalize table names
                string strSourceTable = strSourceTableName.ToUpper();
                string strDestTable = strDestTableName.ToUpper();
                // Scripts count rows from one: row 1 is index 0, and 0 or a negative value falls
                // outside the range check below.
                iRowIdx--; // indexed from one


                // lock Tables collection to get specific tables into references
                lock (_ScriptTables)
                {
                    // The references are used after the lock is released, so the row copy runs
                    // unlocked.
                    if (_ScriptTables.TryGetValue(strSourceTable, out oSourceTable))
                    {
                        // A missing destination leaves oDestTable null and the copy is skipped.
                        _ScriptTables.TryGetValue(strDestTable, out oDestTable);
                    }
                }

                // Do the work... use the source object
                if (oSourceTable != null && oDestTable != null && iRowIdx < oSourceTable.Rows.Count && iRowIdx >= 0)
                {
                    // get the requested row
                    DataRow SrcRow = oSourceTable.Rows[iRowIdx];
                    // create a new target row using the schema of the destination
                    DataRow DestRow = oDestTable.NewRow();
                    // Copy column data from source to destination - for all columns in the destination
                    foreach (DataColumn oColumn in oDestTable.Columns)
                    {
                        // Destination columns that the source lacks stay unset (DBNull), and
                        // source columns that the destination lacks are dropped.
                        if (oSourceTable.Columns.Contains(oColumn.ColumnName))
                        {
                           // A failed value conversion throws here; the catch below logs it, and
                           // the row is never added to the destination.
                           DestRow[oColumn.ColumnName] = SrcRow[oColumn.ColumnName]; // don't worry about EOF or other data conversion exceptions
                        }
                    }

                    // add the row to the table
                    oDestTable.Rows.Add(DestRow);

                    if (ITHardwareBase.GlobalHardware != null)
                        ITHardwareBase.GlobalHardware.ScriptTableUpdated(strDestTableName);

                }

            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        // Creates a new script table that is empty or no-op if the table already exists

        /// <summary>
        /// Creates a new script table of the specified name if the table does not already exist.
        /// </summary>
        /// <param name="strTableName">Name of the table to create.</param>
        public void TableCreate(string strTableName)
        {
            // A null name throws on ToUpper, which is caught and logged, so no notification is
            // sent for it.
            try
            {
                // Normalize table name
                string strTableNameLocal = strTableName.ToUpper();

                // lock Tables collection to create if necessary
                // declare default table (valid on instantiation)
                ScriptTable oTable;
                // Check and add run under one lock, so two creators of the same name can't both
                // add it and make Add throw.
                lock (_ScriptTables)
                {
                    // An existing table, with its rows and columns, is left as it is.
                    if (!_ScriptTables.ContainsKey(strTableNameLocal))
                    {
                        // oTable is never read after this; only the dictionary entry matters.
                        oTable = new ScriptTable();
                        _ScriptTables.Add(strTableNameLocal, oTable); // add to collection
                    }
                }

                // The notification is raised even when the table already existed and nothing
                // changed.
                if (ITHardwareBase.GlobalHardware != null)
                    ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);

            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Adds a string column to a table, creating the table if it does not exist... no-op if the
        /// column already exists in the table.
        /// </summary>
        /// <param name="strTableName">Table name.</param>
        /// <param name="strFieldName">Column name.</param>
        public void TableAddField(string strTableName, string strFieldName)
        {
            // Both the table name and the field name are upper-cased, so column names are
            // case-insensitive from the script's side.
            try
            {
                // declare a reference to hold a single ScriptTable from the Table collection
                ScriptTable oTable = null;
                // Normalize table and field name
                string strTable = strTableName.ToUpper();
                // Other methods look fields up by their upper-cased name, so a column added here
                // by any other spelling could never be found.
                string strField = strFieldName.ToUpper();

                // lock Tables collection to get a specific table into a reference
                lock (_ScriptTables)
                {
                    // Adding a field to a missing table creates that table first.
                    if (!_ScriptTables.TryGetValue(strTable, out oTable))
                    {
                        // A new table has no columns, so its first field is added right after
                        // this.
                        oTable = new ScriptTable();
                        _ScriptTables.Add(strTable, oTable); // add to collection
                    }
                }

                // operate on it if successful
                if (oTable != null)
                {
                    // and assuming the column doesn't exist already
                    if (!oTable.Columns.Contains(strField))
                    {
                        // all columns are strings for ScriptTables
                        oTable.Columns.Add(strField, typeof(string));

                        // The notification goes out only when a column is really added; a
                        // duplicate field raises nothing.
                        if (ITHardwareBase.GlobalHardware != null)
                            ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
                    }
                }
            }
            catch (Exception exc)
            {
                // Adding a column to a table that already has rows gives those rows DBNull in the
                // new column, which SafeString later reads back as a value.
                ErrorLogging.LogException(exc);
            }

        }


        // Adds a row to the end of an existing table that already has the right columns... creates blank table if it doesn't exist

        /// <summary>
        /// Adds a blank data row to the existing table with all columns, or creates a new, new row
        /// in a new table if the named table doesn't exist.
        /// </summary>
        /// <param name="strTableName">The table name.</param>
        /// <returns>Row Index in the table for future reference</returns>
        public int TableAddRow(string strTableName)
        {
            // -1 is returned if the name is null or adding the row fails, so a script can tell
            // failure apart from any real row number, which is always 1 or more.
            int iRowIdx = -1;
            // Adding a row to a missing table first creates that table, with no columns.
            try
            {
                // declare a reference to hold a single ScriptTable from the Table collection
                ScriptTable oTable = null;
                // Normalize table and field name
                string strTable = strTableName.ToUpper();

                // lock Tables collection to get a specific table into a reference
                lock (_ScriptTables)
                {
                    // A newly created table has no columns, so the row added to it holds no
                    // fields.
                    if (!_ScriptTables.TryGetValue(strTable, out oTable))
                    {
                        oTable = new ScriptTable();
                        _ScriptTables.Add(strTable, oTable); // add to collection
                    }
                }

                // operate on it if successful
                if (oTable != null)
                {
                    // NewRow follows the table's current columns, and every field starts as
                    // DBNull.
                    DataRow oRow = oTable.NewRow(); // create new schema based record
                    // Rows.Add appends, so the new row is always last.
                    oTable.Rows.Add(oRow); // add it

                    // now find it in the collection to return it's position
                    iRowIdx = oTable.Rows.IndexOf(oRow);
                    // Converts back to the script's one-based numbering: a first row at index 0
                    // comes back as 1.
                    iRowIdx++; // script is indexed from one


                    // Each call adds exactly one row and raises one notification.
                    if (ITHardwareBase.GlobalHardware != null)
                        ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
                }

            }
            catch (Exception exc)
            {
                // A failure after the row has been added still returns -1, even though the row
                // stays in the table.
                ErrorLogging.LogException(exc);
            }
            return iRowIdx;
        }

        /// <summary>
        /// Sets the value of a column in an existing row.
        /// Creates the table if necessary; no-op if the row or column does not exist.
        /// </summary>
        /// <param name="strTableName">The table.</param>
        /// <param name="strRowIndex">The row in the table (indexed from one).</param>
        /// <param name="strField">The column.</param>
        /// <param name="strValue">The value to add or replace.</param>
        public void TableSetField(string strTableName, string strRowIndex, string strField, string strValue)
        {
            // Row numbers arrive as strings from the script and are parsed with SafeInt.
            try
            {
                // declare a reference to hold a single ScriptTable from the Table collection
                ScriptTable oTable = null;
                // Normalize table and field name
                string strTable = strTableName.ToUpper();
                // A value that does not parse, whatever SafeInt returns for it, goes through the
                // same one-based shift and range check below.
                int iRowIndex = GlobalHelpers.SafeInt(strRowIndex);
                string strFieldName = strField.ToUpper();
                // Makes a one-based script row zero-based: row 1 becomes index 0, and 0 becomes
                // -1, which the range check rejects.
                iRowIndex--; // index from zero

                // lock Tables collection to get a specific table into a reference
                lock (_ScriptTables)
                {
                    // Setting a field in a missing table creates an empty table, and the call then
                    // does nothing because no row is in range.
                    if (!_ScriptTables.TryGetValue(strTable, out oTable))
                    {
                        // An empty new table has no rows, so the range check below skips the
                        // write.
                        oTable = new ScriptTable();
                        _ScriptTables.Add(strTable, oTable); // add to collection
                    }
                }

                // operate on it if successful
                if (oTable != null && iRowIndex < oTable.Rows.Count && iRowIndex >= 0)
                {
                    // retrieve the requested row from the table
                    DataRow oRow;
                    // The row is read and written without the dictionary lock held.
                    oRow = oTable.Rows[iRowIndex];
                    // operate on it if successful... and if the column exists
                    if (oTable.Columns.Contains(strFieldName))
                    {
                        // The value is stored as given; all ScriptTable columns are strings, so no
                        // conversion takes place.
                        oRow[strFieldName] = strValue;
                    }

                    // The notification is raised for any in-range row, even when the column is
                    // missing and nothing was written.
                    if (ITHardwareBase.GlobalHardware != null)
                        ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Finds a row with an exactly matching value in a field.
        /// </summary>
        /// <param name="strTableName">The table.</param>
        /// <param name="strField">The column.</param>
        /// <param name="strValue">The value to find.</param>
        /// <returns>Row Index where value found, 0 otherwise.</returns>
        public int TableFindRow(string strTableName, string strField, string strValue)
        {
            // 0 means "not found" to the script, since found rows are numbered from 1.
            int iReturnValue = 0; // not found
            // Looking up a missing table creates an empty one, and the search then returns 0.
            try
            {
                // declare a reference to hold a single ScriptTable from the Table collection
                ScriptTable oTable = null;
                // Normalize table and field name
                string strTable = strTableName.ToUpper();
                string strFieldName = strField.ToUpper();


                // lock Tables collection to get a specific table into a reference
                lock (_ScriptTables)
                {
                    // Table and field names are upper-cased, but the value match below ignores
                    // case on its own.
                    if (!_ScriptTables.TryGetValue(strTable, out oTable))
                    {
                        // A new table has no rows, so the loop below does not run.
                        oTable = new ScriptTable();
                        _ScriptTables.Add(strTable, oTable); // add to collection
                    }
                }

                // operate on it if succesful
                if (oTable != null)
                {
                    // iterate requested row from the table to find it
                    for (int iRecord = 0; iRecord < oTable.Rows.Count; iRecord++)
                    {
                        // The search does not stop at the first match: every row is checked and
                        // the last match wins.
                        DataRow oRow;
                        // With rows A, B, A and the value A, this returns 3, not 1.
                        oRow = oTable.Rows[iRecord];

                        // operate on it if successful... and if the column exists
                        if (oTable.Columns.Contains(strFieldName))
                        {
                            // ignoring case, if value is an exact match, return the record.
                            if (string.Compare(GlobalHelpers.SafeString(oRow[strFieldName]), strValue, true) == 0)
                            {
                                // Make the row index inclusive when exiting this method
                                iReturnValue = iRecord + 1;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // When an exception is caught, whatever iReturnValue held at that moment is
                // returned.
                ErrorLogging.LogException(exc);
            }
            return iReturnValue;
        }

        /// <summary>
        /// Retrieves the value of a field in a row.
        /// </summary>
        /// <param name="strTableName">The table.</param>
        /// <param name="strRowIndex">The row.</param>
        /// <param name="strField">The column.</param>
        /// <returns>Empty or the sought value.</returns>
        public string TableGetField(string strTableName, string strRowIndex, string strField)
        {

            // Returned unchanged for a missing table, an out-of-range row, a missing column or an
            // error.
            string strResult = "";
            // Reading from a missing table creates an empty one as a side effect.
            try
            {
                // declare a reference to hold a single ScriptTable from the Table collection
                ScriptTable oTable = null;
                // Normalize table and field name
                string strTable = strTableName.ToUpper();
                // Row numbers are one-based strings; SafeInt parses them.
                int iRowIndex = GlobalHelpers.SafeInt(strRowIndex);
                // Column names are matched by their upper-cased form.
                string strFieldName = strField.ToUpper();
                // Row "1" becomes index 0.
                iRowIndex--; // index from zero

                // lock Tables collection to get a specific table into a reference
                lock (_ScriptTables)
                {
                    // Even this read path creates missing tables in the dictionary.
                    if (!_ScriptTables.TryGetValue(strTable, out oTable))
                    {
                        // The new table has no rows, so the range check fails and "" is returned.
                        oTable = new ScriptTable();
                        _ScriptTables.Add(strTable, oTable); // add to collection
                    }
                }

                // operate on it if successful
                if (oTable != null && iRowIndex < oTable.Rows.Count && iRowIndex >= 0)
                {
                    // The row is read after the dictionary lock has been released.
                    DataRow oRow;
                    // retrieve the requested row from the table
                    oRow = oTable.Rows[iRowIndex];
                    // operate on it if successful... and if the column exists
                    if (oTable.Columns.Contains(strFieldName))
                    {
                        // SafeString turns DBNull into a string, so a set field and a never-set
                        // field can both come back empty.
                        strResult = GlobalHelpers.SafeString(oRow[strFieldName]);
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
            // Empty is also the answer for a real field value that is empty.
            return strResult;
        }

        /// <summary>
        /// Uses data from a table to add stuff to a list.
        /// </summary>
        /// <param name="strTableName">The table.</param>
        /// <param name="strRowIndex">The row.</param>
        /// <param name="strListName">The list.</param>
        /// <param name="ScriptLists">The existing script lists object.</param>
        public void TableRowToList(string strTableName, string strRowIndex, string strListName, ScriptLists ScriptLists)
        {
            // ScriptLists is called directly, so a null ScriptLists throws here, and the exception
            // is only logged.
            try
            {
                // declare a reference to hold a single ScriptTable from the Table collection
                ScriptTable oTable = null;
                // Normalize table and field name
                string strTable = strTableName.ToUpper();
                // The row number is one-based, as in the other row methods.
                int iRowIndex = GlobalHelpers.SafeInt(strRowIndex);
                // Row 1 becomes index 0.
                iRowIndex--; // index from zero


                // lock Tables collection to get a specific table into a reference
                lock (_ScriptTables)
                {
                    // A missing table is created empty, and the list is then left untouched
                    // because no row is in range.
                    if (!_ScriptTables.TryGetValue(strTable, out oTable))
                    {
                        // The list is cleared only for a valid row, so a bad row number keeps the
                        // list's old contents.
                        oTable = new ScriptTable();
                        // Table keys are upper-cased, but the list name is passed through as
                        // given.
                        _ScriptTables.Add(strTable, oTable); // add to collection
                    }
                }

                // operate on it if successful
                if (oTable != null && iRowIndex < oTable.Rows.Count && iRowIndex >= 0)
                {
                    // retrieve the requested row from the table
                    DataRow oRow = oTable.Rows[iRowIndex];
                    // wipe out the listname (always create a new one)
                    ScriptLists.ListClear(strListName);
                    // Copy every column from the requested row into the list
                    foreach (DataColumn oColumn in oTable.Columns)
                    {
                        // Columns are copied in table order, keyed by their upper-cased column
                        // names.
                        ScriptLists.ListAdd(strListName, oColumn.ColumnName, GlobalHelpers.SafeString(oRow[oColumn.ColumnName])); // value empty if NULL
                    }
                }
            }
            catch (Exception exc)
            {
                // A failure midway leaves the list cleared and only partly filled.
                ErrorLogging.LogException(exc);
            }

        }


        // Remove a table.  No-op on missing table.

        /// <summary>
        /// Removes an existing table.
        /// </summary>
        /// <param name="strTableName">The table.</param>
        public void TableDelete(string strTableName)
        {
            // A missing table is a no-op, but the notification is still raised.
            try
            {
                // Normalize table name
                string strTableNameLocal = strTableName.ToUpper();

                // lock Tables collection to delete if necessary
                lock (_ScriptTables)
                {
                    // Dictionary.Remove on a missing key would just return false; the ContainsKey
                    // test only spells out the no-op.
                    if (_ScriptTables.ContainsKey(strTableNameLocal))
                    {
                        // A DataTable already handed out by GetUnderlyingTable stays usable after
                        // its entry is removed.
                        _ScriptTables.Remove(strTableNameLocal); // delete from collection
                    }
                }

                // The notification is raised whether or not anything was deleted.
                if (ITHardwareBase.GlobalHardware != null)
                    ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
            }
            catch (Exception exc)
            {
                // Only a null name can normally reach this catch.
                ErrorLogging.LogException(exc);
            }

        }

        // Remove a column.  No-op on missing table or non existant column

        /// <summary>
        /// Removes a column from a table.
        /// </summary>
        /// <param name="strTableName">The table.</param>
        /// <param name="strFieldName">The column.</param>
        public void TableRemoveField(string strTableName, string strFieldName)
        {
            // Removing a field never creates the table.
            try
            {
                // declare a reference to hold a single ScriptTable from the Table collection
                ScriptTable oTable = null;
                // Normalize table and field name
                string strTable = strTableName.ToUpper();
                // The field name is upper-cased to match how TableAddField stores it.
                string strField = strFieldName.ToUpper();

                // lock Tables collection to get a specific table into a reference
                lock (_ScriptTables)
                {
                    // The column removal happens while the dictionary lock is still held.
                    if (_ScriptTables.TryGetValue(strTable, out oTable))
                    {
                        // operate on it if the column exists in the table
                        if (oTable.Columns.Contains(strField))
                        {
                            // Removing a column also drops its values from every row.
                            oTable.Columns.Remove(strField);
                        }
                    }
                }

                // The notification is raised even for a missing table or column.
                if (ITHardwareBase.GlobalHardware != null)
                    ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
            }
            catch (Exception exc)
            {
                // An exception from Columns.Remove, for example when a constraint uses the column,
                // is logged, and the column stays.
                ErrorLogging.LogException(exc);
            }
        }

        // Remove a row.  No-op on missing table or non existant row

        /// <summary>
        /// Removes a row from the indicated table.
        /// </summary>
        /// <param name="strTableName">The table.</param>
        /// <param name="strRowIndex">The row (indexed from one).</param>
        public void TableRemoveRow(string strTableName, string strRowIndex)
        {
            // Removing a row never creates the table.
            try
            {
                // declare a reference to hold a single ScriptTable from the Table collection
                ScriptTable oTable = null;
                // Normalize table and field name
                string strTable = strTableName.ToUpper();
                // The row number is a one-based string.
                int iRowIndex = GlobalHelpers.SafeInt(strRowIndex);
                // Row "1" removes index 0.
                iRowIndex--; // index from zero

                // lock Tables collection to get a specific table into a reference
                lock (_ScriptTables)
                {
                    // Lookup and removal both run under the dictionary lock.
                    if (_ScriptTables.TryGetValue(strTable, out oTable))
                    {
                        // operate on it if the row is in range
                        if (iRowIndex < oTable.Rows.Count && iRowIndex >= 0)
                        {
                            // Every later row moves up by one, so row numbers a script saved from
                            // TableAddRow or TableFindRow point one row further on.
                            oTable.Rows.RemoveAt(iRowIndex);
                        }
                    }
                }

                // The notification is raised even when no row was removed.
                if (ITHardwareBase.GlobalHardware != null)
                    ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
            }
            catch (Exception exc)
            {
                // Only a null name or a failing removal reaches this catch.
                ErrorLogging.LogException(exc);
            }
        }

        // Remove all rows in a table.

        /// <summary>
        /// Removes all rows from a table, leaving the column structure in place.
        /// </summary>
        /// <param name="strTableName">The table.</param>
        public void TableRemoveAllRows(string strTableName)
        {
            // Columns stay in place; only the rows go.
            try
            {
                // declare a reference to hold a single ScriptTable from the Table collection
                ScriptTable oTable = null;
                // Normalize table name
                string strTable = strTableName.ToUpper();

                // lock Tables collection to get a specific table into a reference
                lock (_ScriptTables)
                {
                    // A missing table is not created; nothing happens.
                    if (_ScriptTables.TryGetValue(strTable, out oTable))
                    {
                        // operate on it if the table exists
                        oTable.Rows.Clear();
                    }
                }

                // The notification is raised even when the table did not exist.
                if (ITHardwareBase.GlobalHardware != null)
                    ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
            }
            catch (Exception exc)
            {
                // Only a null name normally ends up here.
                ErrorLogging.LogException(exc);
            }
        }


        // Get number of records, or 0 on missing table

        /// <summary>
        /// Returns the number of rows in the table, zero otherwise.
        /// </summary>
        /// <param name="strTableName">The table.</param>
        /// <returns>Table count.</returns>
        public int TableRowCount(string strTableName)
        {
            // 0 covers a missing table, an empty table and an error alike.
            int iResult = 0; // indicates missing (no rows) or that some other error occurted, return it anyway.
            // Unlike TableGetField, this does not create a missing table.
            try
            {
                // declare a default table
                ScriptTable oTable = null;
                // Normalize table and field name
                string strTable = strTableName.ToUpper();

                // lock Tables collection to get a specific table into a reference
                lock (_ScriptTables)
                {
                    // The count is read under the dictionary lock.
                    if (_ScriptTables.TryGetValue(strTable, out oTable))
                    {
                        // operate on it... if it exists...
                        iResult = oTable.Rows.Count;
                    }
                }
            }
            catch (Exception exc)
            {
                // A null name gets here and returns 0.
                ErrorLogging.LogException(exc);
            }
            // The largest valid script row number equals this count.
            return iResult;
        }

        //------------------------
        // End Script.Table methods
        //------------------------

        // -------------------------------------------- Class Definition -------------------------------------

        private class ScriptTable
        {
            /// <summary>
            /// Starts with no columns and no rows; ReplaceTable can later swap in a table supplied
            /// from outside.
            /// </summary>
            private DataTable _dtTable = new DataTable();

            /// <summary>
            /// The live DataTable itself, shared with whoever calls this, not a copy.
            /// </summary>
            public DataTable Table
            {
                get { return _dtTable; }
            }

            /// <summary>
            /// Used with upper-cased names throughout ScriptTables, so column lookups work
            /// case-insensitively.
            /// </summary>
            public DataColumnCollection Columns
            {
                get { return _dtTable.Columns; }
            }

            /// <summary>
            /// Row indexes here are zero-based; ScriptTables converts from the script's one-based
            /// numbers.
            /// </summary>
            public DataRowCollection Rows
            {
                get { return _dtTable.Rows; }
            }

            /// <summary>
            /// The row is not in the table until it is added to Rows.
            /// </summary>
            public DataRow NewRow()
            {
                return _dtTable.NewRow();
            }

            /// <summary>
            /// Stores the reference itself, so the caller's DataTable becomes this script table's
            /// storage.
            /// </summary>
            public void ReplaceTable(DataTable dtTable)
            {
                _dtTable = dtTable;
            }

            /// <summary>
            /// Schema and rows go across; DataTable.Copy gives the new table its own copy of
            /// both.
            /// </summary>
            public void CloneTable(ScriptTable NewTable)
            {
                // NewTable loses whatever DataTable it had before.
                NewTable.ReplaceTable(_dtTable.Copy());
            }
        }
    }
}
