/*
 * Reads and edits a validation table stored in an SQLite database through two access styles. The
 * cursor style needs the call order OpenFile, then ReadNextRecord, then GetFieldValue, then
 * CloseFile, and it shares _slConn and _slDR between those calls. Most other methods open their
 * own short-lived connection to the design file's path plus ".dbval". They build one SQL statement
 * against the table named by the design file name without its path, bind match values as
 * parameters, and release the connection before returning. Whole records travel as tab-separated
 * strings ordered like _ValFile.listFields, and several write methods then notify
 * ITHardwareBase.GlobalHardware. Errors are caught and logged, and the methods fall back to false,
 * 0, "" or null.
 */
#region Using Statements

using System;
using System.Text;
using System.Collections.Generic;
using System.Data;

using NorsaTec;
using NorsaTec.ITHardwareBase;
using NorsaTec.SqliteCore;
using NorsaTec.SQLiteImport;

#endregion

namespace EvneNex.ValidationFiles
{
    /// <summary>
    /// SQLite implementation of the validation file reader; apart from the two cursor fields it
    /// keeps no state of its own, so the lookup and update methods can be called with or without a
    /// file opened through OpenFile.
    /// </summary>
    class ValidationFileReaderSQLite : ITValidationFileReader
    {
        #region Member Variables
        
        /// <summary>
        /// Connection held open by OpenFile until the next CloseFile; null when no cursor is open.
        /// Only the cursor methods use it, while the lookup and update methods open separate
        /// connections of their own.
        /// </summary>
        protected SLConnection _slConn;
        /// <summary>
        /// Reader over the SELECT built by OpenFile; ReadNextRecord advances it and GetFieldValue
        /// reads its current row. It is null before OpenFile, after CloseFile, or when OpenFile
        /// failed before ExecuteReader returned.
        /// </summary>
        protected SLDataReader _slDR;

        #endregion

        /// <summary>
        /// Hands the validation file and filter list to the base reader; nothing is opened here, so
        /// construction touches no database until OpenFile is called.
        /// </summary>
        public ValidationFileReaderSQLite(ITValidationFile ValFile, ITValidationFileFilterList FilterList) : 
            base(ValFile, FilterList)
        {
        }

        /// <summary>
        /// The lookups of ITValidationFile use no filters.
        /// </summary>
        public ValidationFileReaderSQLite(ITValidationFile ValFile) :
            this(ValFile, new ITValidationFileFilterList())
        {
        }

        /// <summary>
        /// The database and the table that OpenFile reads; ValidationFileReaderCollect reads the
        /// program's collected data through the same OpenFile.
        /// </summary>
        protected virtual string GetDatabaseFileName(string FileName)
        {
            // Appends the database extension to the name OpenFile received, e.g. "Parts" becomes
            // "Parts.dbval". The lookup and update methods add ".dbval" themselves and don't call
            // this method, so overriding it changes only where OpenFile reads.
            return FileName + ".dbval";
        }

        /// <summary>
        /// The table name comes from _ValFile's design file name run through
        /// GlobalHelpers.RemovePath, not from the FileName argument, so OpenFile reads the same
        /// table whichever database file it is pointed at; a subclass can override this to choose
        /// another.
        /// </summary>
        protected virtual string GetTableName(string FileName)
        {
            return GlobalHelpers.RemovePath(_ValFile.FileName.DesignValue);
        }

        #region Overridden Methods

        /// <summary>
        /// Open the validation file.
        /// </summary>
        public override void OpenFile(string FileName)
        {
            // Releases any reader and connection from an earlier OpenFile first; otherwise
            // reopening would overwrite the fields and leave the previous connection open with
            // nothing referring to it.
            CloseFile();

            // A failure anywhere below leaves _slDR null, so ReadNextRecord then returns false
            // instead of throwing. If the connection opened but the query failed, _slConn stays
            // open until the next CloseFile.
            try
            {    
                // FileName is used as given through GetDatabaseFileName; unlike the lookup
                // methods, it is not converted with Program.ConvertPathToITBPath first.
                _slConn = new SLConnection(SLConnection.CreateDBConnectionString(GetDatabaseFileName(FileName)));
                _slConn.Open();

                // The command lives only for this block, while the reader it returns is kept in
                // _slDR for the later ReadNextRecord and GetFieldValue calls.
                using(SLCommand cmd = new SLCommand())
                {
                    cmd.Connection = _slConn;
                    StringBuilder sqlBuilder = new StringBuilder(256);

                    // Square brackets quote the table name as an identifier, so names with spaces
                    // or dots still parse; the name itself is placed into the SQL text, not bound
                    // as a parameter.
                    sqlBuilder.Append("SELECT * FROM [");
                    sqlBuilder.Append(GetTableName(FileName));
                    sqlBuilder.Append("] ");

                    // Add Filter List
                    int FilterCount = 0;

                    // First pass counts filters whose field name isn't blank after trimming, so "
                    // WHERE " is added only when at least one condition will follow; blank-named
                    // filters are skipped in both passes.
                    for (int iFilter = 0; iFilter < _FilterList.Count; iFilter++)
                        if (_FilterList[iFilter].FieldName.RunningValue.Trim().Length > 0)
                            FilterCount++;

                    if (_FilterList != null && FilterCount > 0)
                    {                        
                        // From here each applied filter adds one bracketed condition, and the
                        // filter value is bound as a parameter rather than written into the SQL
                        // text.
                        sqlBuilder.Append(" WHERE ");
                        for (int iFilter = 0; iFilter < _FilterList.Count; iFilter++)
                        {
                            ITValidationFileFilter filter = _FilterList[iFilter];
                            if (filter.FieldName.RunningValue.Trim().Length > 0)
                            {
                                string filterValue = filter.FilterValue.RunningValue;
                                // Adds " AND " before every condition but the first, found by
                                // checking whether the text still ends with " WHERE ". Two filters
                                // give "SELECT * FROM [T]  WHERE  ([A] LIKE @Filter0) AND  ([B] =
                                // @Filter1)".
                                if (!sqlBuilder.ToString().EndsWith(" WHERE "))
                                    sqlBuilder.Append(" AND ");

                                // The parameter suffix is the filter's index in _FilterList, not
                                // its position among applied filters, so with a blank-named filter
                                // at index 1 the names run @Filter0, @Filter2. The same index is
                                // used again when the parameter is added below, which keeps the
                                // names in the SQL and in the parameter list matched.
                                switch (filter.FilterType.RunningValue)
                                {
                                    // BeginsWith becomes LIKE with "%" added after the value, so
                                    // "AB" matches "AB", "ABC" and "AB-7". Any "%" or "_" already
                                    // inside the value also acts as a LIKE wildcard.
                                    case ITValidationFileFilter.FilterTypes.BeginsWith:
                                        sqlBuilder.Append(" ([");
                                        sqlBuilder.Append(filter.FieldName.RunningValue);
                                        sqlBuilder.Append("] LIKE @Filter");
                                        sqlBuilder.Append(iFilter.ToString());
                                        sqlBuilder.Append(")");
                                        filterValue = filterValue + "%";
                                        break;

                                    // Contains wraps the value in "%" on both sides, so "AB"
                                    // becomes "%AB%" and matches "XABY".
                                    case ITValidationFileFilter.FilterTypes.Contains:
                                        sqlBuilder.Append(" ([");
                                        sqlBuilder.Append(filter.FieldName.RunningValue);
                                        sqlBuilder.Append("] LIKE @Filter");
                                        sqlBuilder.Append(iFilter.ToString());
                                        sqlBuilder.Append(")");
                                        filterValue = "%" + filterValue + "%";
                                        break;

                                    // This type puts "%" in front only, so "AB" becomes "%AB" and
                                    // matches values ending in AB.
                                    case ITValidationFileFilter.FilterTypes.EndsWidth:
                                        sqlBuilder.Append(" ([");
                                        sqlBuilder.Append(filter.FieldName.RunningValue);
                                        sqlBuilder.Append("] LIKE @Filter");
                                        sqlBuilder.Append(iFilter.ToString());
                                        sqlBuilder.Append(")");
                                        filterValue = "%" + filterValue;
                                        break;

                                    // ExactMatch compares with "=" and binds the value unchanged.
                                    case ITValidationFileFilter.FilterTypes.ExactMatch:
                                        sqlBuilder.Append(" ([");
                                        sqlBuilder.Append(filter.FieldName.RunningValue);
                                        sqlBuilder.Append("] = @Filter");
                                        sqlBuilder.Append(iFilter.ToString());
                                        sqlBuilder.Append(")");
                                        break;

                                    // The ordering comparisons (>, >=, <, <=) bind the
                                    // RunningValue string, so how SQLite compares it depends on
                                    // the column's type affinity in the table.
                                    case ITValidationFileFilter.FilterTypes.GreaterThan:
                                        sqlBuilder.Append(" ([");
                                        sqlBuilder.Append(filter.FieldName.RunningValue);
                                        sqlBuilder.Append("] > @Filter");
                                        sqlBuilder.Append(iFilter.ToString());
                                        sqlBuilder.Append(")");

                                        break;

                                    // Same pattern as GreaterThan, with ">=".
                                    case ITValidationFileFilter.FilterTypes.GreaterThanOrEqualTo:
                                        sqlBuilder.Append(" ([");
                                        sqlBuilder.Append(filter.FieldName.RunningValue);
                                        sqlBuilder.Append("] >= @Filter");
                                        sqlBuilder.Append(iFilter.ToString());
                                        sqlBuilder.Append(")");
                                        break;

                                    // Same pattern, with "<".
                                    case ITValidationFileFilter.FilterTypes.LessThan:
                                        sqlBuilder.Append(" ([");
                                        sqlBuilder.Append(filter.FieldName.RunningValue);
                                        sqlBuilder.Append("] < @Filter");
                                        sqlBuilder.Append(iFilter.ToString());
                                        sqlBuilder.Append(")");
                                        break;

                                    // Same pattern, with "<=".
                                    case ITValidationFileFilter.FilterTypes.LessThanOrEqualTo:
                                        sqlBuilder.Append(" ([");
                                        sqlBuilder.Append(filter.FieldName.RunningValue);
                                        sqlBuilder.Append("] <= @Filter");
                                        sqlBuilder.Append(iFilter.ToString());
                                        sqlBuilder.Append(")");
                                        break;

                                    // NotEqualTo uses SQL "<>"; as with "=", rows whose column is
                                    // NULL match neither operator.
                                    case ITValidationFileFilter.FilterTypes.NotEqualTo:
                                        sqlBuilder.Append(" ([");
                                        sqlBuilder.Append(filter.FieldName.RunningValue);
                                        sqlBuilder.Append("] <> @Filter");
                                        sqlBuilder.Append(iFilter.ToString());
                                        sqlBuilder.Append(")");
                                        break;
                                }

                                // Binds the value after the wildcard changes from the case above,
                                // under the same @FilterN name that was written into the SQL.
                                cmd.Parameters.AddWithValue("@Filter" + iFilter.ToString(), filterValue);
                            }
                        }
                    }

                    // Record Query
                    cmd.CommandText = sqlBuilder.ToString();
                    // The reader starts before the first row, so callers must call ReadNextRecord
                    // once before GetFieldValue returns data.
                    _slDR = cmd.ExecuteReader();
                }
            }
            catch (Exception ex)
            {
                // Only exceptions that SLCommand.FilterExceptionsToLog accepts are written to the
                // log file; the rest are dropped, and in both cases the caller sees no exception.
                if (SLCommand.FilterExceptionsToLog(ex))
                    ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }

        /// <summary>
        /// Close the validation file.
        /// </summary>
        public override void CloseFile()
        {
            // The reader and the connection are released in separate try blocks, so an error while
            // closing the reader is logged and the connection is still closed.
            try
            {
                // Safe to call when nothing is open, which is why OpenFile can call it
                // unconditionally at its start.
                if (_slDR != null)
                {
                    // The reader is closed and then disposed, before its connection is closed in
                    // the next block.
                    _slDR.Close();
                    _slDR.Dispose();
                }
                _slDR = null;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            // The connection is closed after its reader, then the field is cleared so a later
            // OpenFile starts fresh.
            try
            {
                if (_slConn != null)
                    _slConn.Close();
                _slConn = null;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Reads the next validation file record.
        /// </summary>
        public override bool ReadNextRecord(ref long FilePosition)
        {
            // Returns false when no reader is open, when the rows are used up, or when reading
            // throws; only a successful Read gives true.
            bool val = false;

            try
            {
                // If DataReader invalid, return false
                if (_slDR != null && _slDR.Read())
                {
                    // File Position
                    val = true;
                    // FilePosition counts rows, not bytes: a caller that starts at 0 holds 1 after
                    // the first row and 3 after the third. It is passed by ref so the caller's
                    // counter advances in place.
                    FilePosition +=1;
                }
            }
            catch (Exception ex)
            {
                // Read errors go to the log file only, and the method reports false as if the rows
                // had ended.
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return val;
        }

        /// <summary>
        /// Returns the value stored for the field name.
        /// </summary>
        public override object GetFieldValue(string FieldName)
        {
            // "" is returned when no reader is open, the reader has no current row, the column
            // name is unknown, or the read throws, because the empty catch below swallows the
            // error.
            object val = "";

            try
            {
                if (_slDR != null)
                {
                    // BLOB columns arrive as byte[] and are returned as that array. Every other
                    // value, including NULL, is passed through GlobalHelpers.SafeString, so
                    // callers receive either a byte[] or a string.
                    byte[] binary = _slDR[FieldName] as byte[];

                    if (binary != null)
                        val = binary;
                    else
                        val = GlobalHelpers.SafeString(_slDR[FieldName]);
                }
            }
            catch
            { }

            return val;
        }

        /// <summary>
        /// Returns the value stored by field index. Uses the field count as the validation header fields.
        /// </summary>
        public override object GetFieldValue(int Index)
        {
            // Reads a column of the current row by position instead of by name, with the same
            // byte[]-or-string conversion and "" on any failure.
            object val = "";

            try
            {
                // Index must lie in 0 to FieldCount - 1; with three columns, Index 3 or -1 returns
                // "".
                if (Index >= 0 && Index < _slDR.FieldCount && _slDR != null)
                {
                    byte[] binary = _slDR[Index] as byte[];

                    if (binary != null)
                        val = binary;
                    else
                        val = GlobalHelpers.SafeString(_slDR[Index]);
                }
            }
            catch
            { }

            return val;
        }

        /// <summary>
        /// Look up a single entry in the validation file using the match list.
        /// </summary>
        public override bool LookupValidation(ITProgramCore Program, string strLookupField, ITValidationMatchList MatchList, out string Result)
        {
            // Result is filled and true returned only when a row matched and its lookup column
            // isn't NULL; no row, a NULL column and an exception all give false with Result "".
            bool val = false;
            Result = "";

            try
            {
                // Each lookup opens its own connection to the design file's path, converted by
                // Program.ConvertPathToITBPath, plus ".dbval". It is independent of any cursor
                // opened by OpenFile and is closed when this using block ends.
                using (SLConnection slValConnection = new SLConnection(SLConnection.CreateDBConnectionString(Program.ConvertPathToITBPath(_ValFile.FileName.DesignValue, true) + ".dbval")))
                {
                    slValConnection.Open();
                    using (SLCommand cmd = new SLCommand())
                    {
                        cmd.Connection = slValConnection;
                        StringBuilder sqlBuilder = new StringBuilder(256);

                        // Only the lookup column is selected; its name goes into the SQL text in
                        // brackets, while the match values below are bound as parameters.
                        sqlBuilder.Append("SELECT [");
                        sqlBuilder.Append(strLookupField);
                        sqlBuilder.Append("] FROM [");
                        sqlBuilder.Append(GlobalHelpers.RemovePath(_ValFile.FileName.DesignValue));
                        sqlBuilder.Append("] ");

                        // Add Match List
                        if (MatchList != null && MatchList.Count > 0)
                        {
                            // Each match entry becomes an equality on its Key bound to @FilterN,
                            // with entries joined by AND. Keys "Part" and "Lot" give "WHERE
                            // ([Part] = @Filter0) AND  ([Lot] = @Filter1)", and a null or empty
                            // list leaves the whole table in scope.
                            sqlBuilder.Append(" WHERE ");
                            for (int iMatch = 0; iMatch < MatchList.Count; iMatch++)
                            {
                                ITValidationMatchParam matchParam = MatchList[iMatch];
                                if (iMatch > 0)
                                    sqlBuilder.Append(" AND ");

                                sqlBuilder.Append(" ([");
                                sqlBuilder.Append(matchParam.Key);
                                sqlBuilder.Append("] = @Filter");
                                sqlBuilder.Append(iMatch.ToString());
                                sqlBuilder.Append(")");

                                cmd.Parameters.AddWithValue("@Filter" + iMatch.ToString(), matchParam.Value);
                            }
                        }

                        // Execute
                        cmd.CommandText = sqlBuilder.ToString();
                        // ExecuteScalar returns the first column of the first row. With several
                        // matching rows there is no ORDER BY, so which row answers depends on
                        // SQLite's scan order.
                        object objResult = cmd.ExecuteScalar();

                        // DBNull is treated like "no row": a matching row whose column is NULL
                        // still gives false.
                        if (objResult != null && objResult != DBNull.Value)
                        {
                            Result = GlobalHelpers.SafeString(objResult);
                            val = true;
                        }
                        else
                            val = false;
                    }                        
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file, table or column, is logged to file, and the
                // method returns false with Result "".
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return val;
        }

        /// <summary>
        /// Lookup the binary data on the validation file, returns the first entry found.
        /// </summary>
        public override bool LookupValidationBinary(ITProgramCore Program, string strLookupField, ITValidationMatchList MatchList, out byte[] Result)
        {
            // Builds the same filtered single-column SELECT as LookupValidation, but returns the
            // value as raw bytes.
            bool val = false;
            Result = null;

            try
            {
                // Uses a separate connection per call, as LookupValidation does.
                using (SLConnection slValConnection = new SLConnection(SLConnection.CreateDBConnectionString(Program.ConvertPathToITBPath(_ValFile.FileName.DesignValue, true) + ".dbval")))
                {
                    slValConnection.Open();
                    using (SLCommand cmd = new SLCommand())
                    {
                        cmd.Connection = slValConnection;
                        StringBuilder sqlBuilder = new StringBuilder(256);

                        // Only the requested column is read, so the scalar below is that column's
                        // value from the first matching row.
                        sqlBuilder.Append("SELECT [");
                        sqlBuilder.Append(strLookupField);
                        sqlBuilder.Append("] FROM [");
                        sqlBuilder.Append(GlobalHelpers.RemovePath(_ValFile.FileName.DesignValue));
                        sqlBuilder.Append("] ");

                        // Add Match List
                        if (MatchList != null && MatchList.Count > 0)
                        {
                            // Same equality-and-AND match clause as the other lookups; a null or
                            // empty list selects from every row.
                            sqlBuilder.Append(" WHERE ");
                            for (int iMatch = 0; iMatch < MatchList.Count; iMatch++)
                            {
                                ITValidationMatchParam matchParam = MatchList[iMatch];
                                if (iMatch > 0)
                                    sqlBuilder.Append(" AND ");

                                sqlBuilder.Append(" ([");
                                sqlBuilder.Append(matchParam.Key);
                                sqlBuilder.Append("] = @Filter");
                                sqlBuilder.Append(iMatch.ToString());
                                sqlBuilder.Append(")");

                                cmd.Parameters.AddWithValue("@Filter" + iMatch.ToString(), matchParam.Value);
                            }
                        }

                        // Execute
                        cmd.CommandText = sqlBuilder.ToString();
                        // The "as byte[]" cast yields null for no row, a NULL column or a non-BLOB
                        // value, and true is still returned once the query runs. Here true means
                        // only that the query executed, so callers must check Result for null to
                        // learn whether data was found.
                        Result = cmd.ExecuteScalar() as byte[];
                        val = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return val;
        }

        /// <summary>
        /// Look up a single entry in the validation file using the match list.
        /// </summary>
        public override bool LookupValidationRecord(ITProgramCore Program, ITValidationMatchList MatchList, out string Result)
        {
            // Returns the first matching row as one tab-separated string, in the order of
            // _ValFile.listFields; ParseValidationField and UpdateValidationField work on the same
            // format.
            bool val = false;
            Result = "";

            try
            {
                // Opens a fresh connection for this lookup alone, as the other lookups do.
                using (SLConnection slValConnection = new SLConnection(SLConnection.CreateDBConnectionString(Program.ConvertPathToITBPath(_ValFile.FileName.DesignValue, true) + ".dbval")))
                {
                    slValConnection.Open();
                    using (SLCommand cmd = new SLCommand())
                    {
                        cmd.Connection = slValConnection;
                        StringBuilder sqlBuilder = new StringBuilder(256);

                        // Selects every column so that any field named in listFields can be read
                        // from the row.
                        sqlBuilder.Append("SELECT * FROM [");
                        sqlBuilder.Append(GlobalHelpers.RemovePath(_ValFile.FileName.DesignValue));
                        sqlBuilder.Append("] ");

                        // Add Match List
                        if (MatchList != null && MatchList.Count > 0)
                        {
                            // Same match clause as the other lookups; with no match entries the
                            // first row of the table is returned.
                            sqlBuilder.Append(" WHERE ");
                            for (int iMatch = 0; iMatch < MatchList.Count; iMatch++)
                            {
                                ITValidationMatchParam matchParam = MatchList[iMatch];
                                if (iMatch > 0)
                                    sqlBuilder.Append(" AND ");

                                sqlBuilder.Append(" ([");
                                sqlBuilder.Append(matchParam.Key);
                                sqlBuilder.Append("] = @Filter");
                                sqlBuilder.Append(iMatch.ToString());
                                sqlBuilder.Append(")");

                                cmd.Parameters.AddWithValue("@Filter" + iMatch.ToString(), matchParam.Value);
                            }
                        }

                        // Execute
                        cmd.CommandText = sqlBuilder.ToString();
                        // Only the first row is read; any further matching rows are ignored.
                        using (SLDataReader dReader = cmd.ExecuteReader())
                        {
                            // If no row matches, Result stays "" and false is returned.
                            if (dReader.Read())
                            {
                                StringBuilder sbResult = new StringBuilder(256);
                                bool firstField = true;
                                // Output order follows listFields, not the table's column order.
                                // With fields Part, Qty, Desc and a row holding "A1", "5", "x",
                                // Result is "A1\t5\tx".
                                foreach (ITValidationFileField field in _ValFile.listFields)
                                {
                                    if (!firstField)
                                        sbResult.Append('\t');
                                    firstField = false;
                                    // A listed field that is missing from the table throws here,
                                    // and the empty catch leaves that slot empty. The tab was
                                    // already added, so later fields keep their positions; with
                                    // Qty missing the example becomes "A1\t\tx".
                                    try
                                    {
                                        sbResult.Append(GlobalHelpers.SafeString(dReader[field.FieldName.DesignValue]));
                                    }
                                    catch
                                    { }
                                }

                                // The joined fields, including empty slots for missing columns,
                                // are stored as the method's result.
                                Result = sbResult.ToString();

                                val = true;
                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // As in OpenFile, only exceptions that SLCommand.FilterExceptionsToLog accepts
                // reach the log file.
                if (SLCommand.FilterExceptionsToLog(ex))
                    ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return val;
        }

        /// <summary>
        /// Parses the given validation record for the validation field.
        /// </summary>
        public override string ParseValidationField(ITProgramCore Program, string strFileName, string strFieldName, string strRecord)
        {
            // Pure string work with no database access: finds strFieldName in listFields
            // (case-insensitive) and returns the tab-separated segment at that position. With
            // fields Part, Qty, Desc, record "A1\t5\tx" and strFieldName "qty", the index is 1 and
            // the result is "5".
            string val = "";
            try {
                // Split keeps empty segments, so "A1\t\tx" still has three parts and positions
                // stay aligned with listFields.
                string[] values = strRecord.Split('\t');
                // Scans listFields and stops at the first name match; an unknown field name never
                // matches and leaves the result "".
                for (int iField = 0; iField < _ValFile.listFields.Count; iField++) {
                    if (string.Compare(strFieldName, _ValFile.listFields[iField].FieldName.DesignValue, true) == 0)
                    {
                        // Field is next field, break out
                        if (values.GetLength(0) <= iField) break;

                        // Reached only when the record has a segment at this index; a record like
                        // "A1" asked for Qty has just one segment, so the guard above ends the
                        // search and "" is returned.
                        val = values[iField];
                        break;
                    }
                }
            }
            catch (Exception ex){
                ErrorLogging.LogException(ex);
            }
            return val;
        }

        /// <summary>
        /// Look up a script list.
        /// </summary>
        public override bool LookupValidationList(ITProgramCore Program, string strListName, ITValidationMatchList MatchList)
        {
            // Copies the first matching row into the script list strListName as field-name/value
            // pairs; true when a row was found.
            bool val = false;
            try
            {
                // The list is cleared before the query, so a lookup that finds nothing or fails
                // leaves it empty rather than holding an older row.
                Program.ScriptLists.ListClear(strListName); 

                // Separate connection for this call, as in the other lookups.
                using (SLConnection slValConnection = new SLConnection(SLConnection.CreateDBConnectionString(Program.ConvertPathToITBPath(_ValFile.FileName.DesignValue, true) + ".dbval")))
                {
                    slValConnection.Open();
                    using (SLCommand cmd = new SLCommand())
                    {
                        cmd.Connection = slValConnection;
                        StringBuilder sqlBuilder = new StringBuilder(256);

                        // All columns are selected because every field in listFields is copied out
                        // below.
                        sqlBuilder.Append("SELECT * FROM [");
                        sqlBuilder.Append(GlobalHelpers.RemovePath(_ValFile.FileName.DesignValue));
                        sqlBuilder.Append("] ");

                        // Add Match List
                        if (MatchList != null && MatchList.Count > 0)
                        {
                            // Same equality-and-AND match clause; with no match entries the first
                            // row of the table is used.
                            sqlBuilder.Append(" WHERE ");
                            for (int iMatch = 0; iMatch < MatchList.Count; iMatch++)
                            {
                                ITValidationMatchParam matchParam = MatchList[iMatch];
                                if (iMatch > 0)
                                    sqlBuilder.Append(" AND ");

                                sqlBuilder.Append(" ([");
                                sqlBuilder.Append(matchParam.Key);
                                sqlBuilder.Append("] = @Filter");
                                sqlBuilder.Append(iMatch.ToString());
                                sqlBuilder.Append(")");

                                cmd.Parameters.AddWithValue("@Filter" + iMatch.ToString(), matchParam.Value);
                            }
                        }
                        // LIMIT 1 comes after the WHERE clause, so at most one row is loaded into
                        // the DataTable.
                        sqlBuilder.Append(" LIMIT 1 ");

                        // Execute
                        cmd.CommandText = sqlBuilder.ToString();

                        // The result rows are loaded into an in-memory DataTable through
                        // SLHelpers.FillDatatable, given the command object returned by
                        // GetPrivateObject.
                        DataTable dtResults = new DataTable("Results");
                        SLHelpers.FillDatatable(cmd.GetPrivateObject(), dtResults);

                        // With no matching row the list stays empty from the clear above and false
                        // is returned.
                        if (dtResults.Rows.Count > 0)
                        {
                            // Adds one pair per listFields entry in that order, keyed by field
                            // name. A listed field absent from the result makes the DataRow
                            // indexer throw, which the catch below logs, leaving the list with
                            // only the pairs added before it.
                            foreach (ITValidationFileField field in _ValFile.listFields)
                                Program.ScriptLists.ListAdd(strListName, field.FieldName.DesignValue, GlobalHelpers.SafeString(dtResults.Rows[0][field.FieldName.DesignValue]));
                            val = true;
                        }
                    }
                }
            }
            catch (Exception ex){
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
            return val;
        }

        /// <summary>
        /// Look up a script table.
        /// </summary>
        public override bool LookupValidationTable(ITProgramCore Program, string strTableName, ITValidationMatchList MatchList)
        {
            // Loads every matching row (no LIMIT) into the script table strTableName; true only
            // when at least one row matched.
            bool val = false;
            try
            {
                // Deletes the old script table first, so a failed query leaves no table at all
                // rather than stale rows.
                Program.ScriptTables.TableDelete(strTableName);

                using (SLConnection slValConnection = new SLConnection(SLConnection.CreateDBConnectionString(Program.ConvertPathToITBPath(_ValFile.FileName.DesignValue, true) + ".dbval")))
                {
                    slValConnection.Open();
                    using (SLCommand cmd = new SLCommand())
                    {
                        cmd.Connection = slValConnection;
                        StringBuilder sqlBuilder = new StringBuilder(256);

                        sqlBuilder.Append("SELECT * FROM [");
                        sqlBuilder.Append(GlobalHelpers.RemovePath(_ValFile.FileName.DesignValue));
                        sqlBuilder.Append("] ");

                        // Add Match List
                        if (MatchList != null && MatchList.Count > 0)
                        {
                            sqlBuilder.Append(" WHERE ");
                            for (int iMatch = 0; iMatch < MatchList.Count; iMatch++)
                            {
                                ITValidationMatchParam matchParam = MatchList[iMatch];
                                if (iMatch > 0)
                                    sqlBuilder.Append(" AND ");

                                sqlBuilder.Append(" ([");
                                sqlBuilder.Append(matchParam.Key);
                                sqlBuilder.Append("] = @Filter");
                                sqlBuilder.Append(iMatch.ToString());
                                sqlBuilder.Append(")");

                                cmd.Parameters.AddWithValue("@Filter" + iMatch.ToString(), matchParam.Value);
                            }
                        }

                        // Execute
                        cmd.CommandText = sqlBuilder.ToString();

                        DataTable dtResults = new DataTable("Results");
                        SLHelpers.FillDatatable(cmd.GetPrivateObject(), dtResults);
                        // ReplaceTable is given the results even when they are empty, so a lookup
                        // with no match still produces an empty table under that name.
                        Program.ScriptTables.ReplaceTable(strTableName, dtResults);

                         // The boolean reports whether rows were found; the table itself is set up
                         // either way once the query succeeds.
                         if (dtResults.Rows.Count > 0)
                            val = true;
                    }
                }
            }
            catch (Exception ex){
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
            return val;
        }

        /// <summary>
        /// Updates the single validation file field using the match list criteria.
        /// </summary>
        public override int UpdateValidation(ITProgramCore Program, string strUpdateField, string strUpdateValue, ITValidationMatchList MatchList)
        {
            // Sets one column to strUpdateValue on the rows selected by MatchList and returns the
            // number of rows changed, or 0 on error. After the connection closes,
            // GlobalHardware.ValidationFileUpdated is called when hardware is present.
            int val = 0;

            try
            {
                using (SLConnection slValConnection = new SLConnection(SLConnection.CreateDBConnectionString(Program.ConvertPathToITBPath(_ValFile.FileName.DesignValue, true) + ".dbval")))
                {
                    slValConnection.Open();
                    StringBuilder sqlBuilder = new StringBuilder(256);

                    // Parameter names are made from column names with '.' turned into '_', so
                    // field "Part.No" binds as @Update_Part_No and match key "Lot.Id" as @Lot_Id.
                    // The SQL text and the AddWithValue calls below must derive the names the same
                    // way.
                    sqlBuilder.Append("UPDATE [");
                    sqlBuilder.Append(GlobalHelpers.RemovePath(_ValFile.FileName.DesignValue));
                    sqlBuilder.Append("] ");
                    // The "Update_" prefix keeps the new value apart from a match value on the
                    // same column. Setting Qty where Qty equals 5 uses @Update_Qty for the new
                    // value and @Qty for the old one.
                    sqlBuilder.Append(" SET [");
                    sqlBuilder.Append(strUpdateField);
                    sqlBuilder.Append("] = @Update_");
                    sqlBuilder.Append(strUpdateField.Replace('.', '_'));

                    // Build Match String
                    if (MatchList.Count > 0)
                    {
                        // An empty match list adds no WHERE clause, so the UPDATE then applies to
                        // every row in the table.
                        sqlBuilder.Append(" WHERE ");
                        for (int iMatch = 0; iMatch < MatchList.Count; iMatch++)
                        {
                            if (iMatch > 0)
                                sqlBuilder.Append(" AND ");

                            ITValidationMatchParam matchParam = MatchList[iMatch];
                            sqlBuilder.Append("[");
                            sqlBuilder.Append(matchParam.Key);
                            sqlBuilder.Append("] = @");
                            // Unlike the lookups, match parameters here are named after their keys
                            // rather than @FilterN, and they are bound in the same list order just
                            // below.
                            sqlBuilder.Append(matchParam.Key.Replace('.', '_'));
                        }
                    }

                    // Execute
                    using (SLCommand cmd = new SLCommand(sqlBuilder.ToString(), slValConnection))
                    {
                        // Binds the new value first, under the prefixed name written into the SET
                        // clause.
                        cmd.Parameters.AddWithValue("@Update_" + strUpdateField.Replace('.', '_'), strUpdateValue);

                        foreach (ITValidationMatchParam matchParam in MatchList)
                            cmd.Parameters.AddWithValue("@" + matchParam.Key.Replace('.', '_'), matchParam.Value);

                        // ExecuteNonQuery's affected-row count becomes the return value; 0 means
                        // no row matched.
                        val = GlobalHelpers.SafeInt(cmd.ExecuteNonQuery());
                    }


                }

                // Set dirty flag
                if (ITHardwareBase.GlobalHardware != null)
                    ITHardwareBase.GlobalHardware.ValidationFileUpdated(_ValFile.FileName.DesignValue);

            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return val;
        }

        /// <summary>
        /// Updates the single validation file record using the match list criteria.
        /// </summary>
        public override int UpdateValidationRecord(ITProgramCore Program, string strRecord, ITValidationMatchList MatchList)
        {
            // Writes a whole tab-separated record back to the rows selected by MatchList, pairing
            // each segment with the listFields entry at the same position; returns the number of
            // rows changed.
            int val = 0;

            try
            {
                using (SLConnection slValConnection = new SLConnection(SLConnection.CreateDBConnectionString(Program.ConvertPathToITBPath(_ValFile.FileName.DesignValue, true) + ".dbval")))
                {
                    slValConnection.Open();
                    // Uses the same record layout that LookupValidationRecord produces, so a
                    // looked-up record can be edited and written back.
                    string[] delimStr = strRecord.Split('\t');
                    // Only as many columns as both the record and listFields cover are set. With
                    // four fields and record "A\tB", just the first two columns change; extra
                    // segments beyond listFields are ignored.
                    int iCount = Math.Min(_ValFile.listFields.Count, delimStr.GetLength(0));
                    StringBuilder sqlBuilder = new StringBuilder(256);

                    sqlBuilder.Append("UPDATE [");
                    sqlBuilder.Append(GlobalHelpers.RemovePath(_ValFile.FileName.DesignValue));
                    sqlBuilder.Append("] ");
                    sqlBuilder.Append(" SET ");
                    // Builds "[F1] = @Update_F1, [F2] = @Update_F2, ..." from listFields names,
                    // with dots in the parameter names turned into underscores.
                    for (int iField = 0; iField < iCount; iField++)
                    {
                        if (iField > 0)
                            sqlBuilder.Append(", ");

                        sqlBuilder.Append("[");
                        sqlBuilder.Append(_ValFile.listFields[iField].FieldName.DesignValue);
                        sqlBuilder.Append("] = @Update_");
                        sqlBuilder.Append(_ValFile.listFields[iField].FieldName.DesignValue.Replace('.', '_'));
                    }

                    // Build Match String
                    if (MatchList.Count > 0)
                    {
                        // As in UpdateValidation, an empty match list means no WHERE clause and
                        // every row is rewritten.
                        sqlBuilder.Append(" WHERE ");
                        for (int iMatch = 0; iMatch < MatchList.Count; iMatch++)
                        {
                            if (iMatch > 0)
                                sqlBuilder.Append(" AND ");

                            ITValidationMatchParam matchParam = MatchList[iMatch];
                            sqlBuilder.Append("[");
                            sqlBuilder.Append(matchParam.Key);
                            sqlBuilder.Append("] = @");
                            sqlBuilder.Append(matchParam.Key.Replace('.', '_'));
                        }
                    }

                    // Execute
                    using (SLCommand cmd = new SLCommand(sqlBuilder.ToString(), slValConnection))
                    {
                        // Binds segment i to field i's parameter, in the same order and with the
                        // same name mapping as the SET clause above.
                        for (int iField = 0; iField < iCount; iField++)
                            cmd.Parameters.AddWithValue("@Update_"+ _ValFile.listFields[iField].FieldName.DesignValue.Replace('.', '_'), delimStr[iField]);

                        foreach (ITValidationMatchParam matchParam in MatchList)
                            cmd.Parameters.AddWithValue("@" + matchParam.Key.Replace('.', '_'), matchParam.Value);

                        // Returns the affected-row count; errors are logged, 0 is returned and the
                        // update notification is skipped.
                        val = GlobalHelpers.SafeInt(cmd.ExecuteNonQuery());
                    }
                }

                // Set dirty flag
                if (ITHardwareBase.GlobalHardware != null)
                    ITHardwareBase.GlobalHardware.ValidationFileUpdated(_ValFile.FileName.DesignValue);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return val;
        }

        /// <summary>
        /// Updates the single validation file record using the match list criteria.
        /// </summary>
        public override int UpdateValidationList(ITProgramCore Program, string strListName, ITValidationMatchList MatchList)
        {
            // Sets the columns named by the keys of script list strListName to its values on the
            // rows selected by MatchList; returns the number of rows changed.
            int val = 0;

            try
            {
                using (SLConnection slValConnection = new SLConnection(SLConnection.CreateDBConnectionString(Program.ConvertPathToITBPath(_ValFile.FileName.DesignValue, true) + ".dbval")))
                {
                    slValConnection.Open();
                    // Pairs come from the script list in their stored order, and each key names a
                    // table column.
                    List<KeyValuePair<string, string>> listPairs = Program.ScriptLists.GetList(strListName);

                    // When the list doesn't exist, nothing is executed and 0 is returned, though
                    // the update notification after the connection closes is still raised.
                    if (listPairs != null)
                    {
                        // Every pair is written, not limited by listFields, so a key that isn't a
                        // column makes the UPDATE fail and the error is logged.
                        int iCount = listPairs.Count;
                        StringBuilder sqlBuilder = new StringBuilder(256);

                        sqlBuilder.Append("UPDATE [");
                        sqlBuilder.Append(GlobalHelpers.RemovePath(_ValFile.FileName.DesignValue));
                        sqlBuilder.Append("] ");
                        sqlBuilder.Append(" SET ");
                        // Same SET construction as UpdateValidationRecord, with list keys in place
                        // of field names.
                        for (int iField = 0; iField < iCount; iField++)
                        {
                            if (iField > 0)
                                sqlBuilder.Append(", ");

                            sqlBuilder.Append("[");
                            sqlBuilder.Append(listPairs[iField].Key);
                            sqlBuilder.Append("] = @Update_");
                            sqlBuilder.Append(listPairs[iField].Key.Replace('.', '_'));
                        }

                        // Build Match String
                        if (MatchList.Count > 0)
                        {
                            // With no match entries the WHERE clause is left out and every row
                            // gets the list's values.
                            sqlBuilder.Append(" WHERE ");
                            for (int iMatch = 0; iMatch < MatchList.Count; iMatch++)
                            {
                                if (iMatch > 0)
                                    sqlBuilder.Append(" AND ");

                                ITValidationMatchParam matchParam = MatchList[iMatch];
                                sqlBuilder.Append("[");
                                sqlBuilder.Append(matchParam.Key);
                                sqlBuilder.Append("] = @");
                                sqlBuilder.Append(matchParam.Key.Replace('.', '_'));
                            }
                        }

                        // Execute
                        using (SLCommand cmd = new SLCommand(sqlBuilder.ToString(), slValConnection))
                        {
                            // Parameter names repeat the SET clause's mapping, so a key "Lot.Id"
                            // binds as @Update_Lot_Id.
                            for (int iField = 0; iField < iCount; iField++)
                                cmd.Parameters.AddWithValue("@Update_" + listPairs[iField].Key.Replace('.', '_'), listPairs[iField].Value);

                            foreach (ITValidationMatchParam matchParam in MatchList)
                                cmd.Parameters.AddWithValue("@" + matchParam.Key.Replace('.', '_'), matchParam.Value);

                            // The affected-row count is returned as the method's result.
                            val = GlobalHelpers.SafeInt(cmd.ExecuteNonQuery());
                        }
                    }

                }

                // Set dirty flag
                if (ITHardwareBase.GlobalHardware != null)
                    ITHardwareBase.GlobalHardware.ValidationFileUpdated(_ValFile.FileName.DesignValue);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return val;
        }

        /// <summary>
        /// Updates the validation file field within the record.
        /// </summary>
        public override string UpdateValidationField(ITProgramCore Program, string strRecord, string strUpdateField, string strUpdateValue)
        {
            // Works only on the record string, with no database access: replaces the segment whose
            // listFields name matches strUpdateField (case-insensitive) and rejoins with tabs.
            // With fields Part, Qty, Desc, record "A1\t5\tx", field "QTY" and value "7", the
            // result is "A1\t7\tx".
            StringBuilder val = new StringBuilder(strRecord.Length);

            try    
            {
                // Empty segments are kept, so field positions line up with listFields.
                string[] delimStr = strRecord.Split('\t');
                // Walks the record's segments, not listFields. If the record has more segments
                // than listFields, the lookup below throws, and the empty catch returns the text
                // built up to that point.
                for (int iField = 0; iField < delimStr.GetLength(0); iField++)
                {
                    // Every matching name is replaced, and an unknown field name leaves the record
                    // unchanged.
                    if (string.Compare(_ValFile.listFields[iField].FieldName.DesignValue, strUpdateField, true) == 0)
                        delimStr[iField] = strUpdateValue;

                    if (iField > 0)
                        val.Append("\t");
                    // Each segment is appended as it is visited, after a tab for all but the
                    // first, so the output keeps the input's layout.
                    val.Append(delimStr[iField]);
                }
            }
            catch{ }

            return val.ToString();
        }

        /// <summary>
        /// Updates the single validation file record binary field using the match list criteria.
        /// </summary>
        public override bool UpdateValidationBinary(ITProgramCore Program, string strBinaryField, ITValidationMatchList MatchList, byte[] BinaryData)
        {
            // Stores BinaryData in one column of the rows selected by MatchList; true only when at
            // least one row was changed.
            bool val = false;

            try
            {
                using (SLConnection slValConnection = new SLConnection(SLConnection.CreateDBConnectionString(Program.ConvertPathToITBPath(_ValFile.FileName.DesignValue, true) + ".dbval")))
                {
                    slValConnection.Open();
                    using (SLCommand cmd = new SLCommand())
                    {
                        cmd.Connection = slValConnection;
                        StringBuilder sqlBuilder = new StringBuilder(256);

                        // The column name goes into the SQL text, while the bytes are bound
                        // through the @Binary parameter.
                        sqlBuilder.Append("UPDATE [");
                        sqlBuilder.Append(GlobalHelpers.RemovePath(_ValFile.FileName.DesignValue));
                        sqlBuilder.Append("] SET [");
                        sqlBuilder.Append(strBinaryField);
                        // The trailing space keeps " WHERE " separated from the parameter name.
                        sqlBuilder.Append("] = @Binary ");

                        // Add Match List
                        if (MatchList != null && MatchList.Count > 0)
                        {
                            // Same @FilterN match clause as the lookups; a null or empty list
                            // writes the bytes to every row.
                            sqlBuilder.Append(" WHERE ");
                            for (int iMatch = 0; iMatch < MatchList.Count; iMatch++)
                            {
                                ITValidationMatchParam matchParam = MatchList[iMatch];
                                if (iMatch > 0)
                                    sqlBuilder.Append(" AND ");

                                sqlBuilder.Append(" ([");
                                sqlBuilder.Append(matchParam.Key);
                                sqlBuilder.Append("] = @Filter");
                                sqlBuilder.Append(iMatch.ToString());
                                sqlBuilder.Append(")");

                                cmd.Parameters.AddWithValue("@Filter" + iMatch.ToString(), matchParam.Value);
                            }
                        }

                        // Execute
                        cmd.Parameters.AddWithValue("@Binary", BinaryData);
                        // The SQL is set after all parameters are added; both must be in place
                        // before executing.
                        cmd.CommandText = sqlBuilder.ToString();
                        // Zero rows changed, such as when nothing matches, gives false, the same
                        // as a failure.
                        if (cmd.ExecuteNonQuery() > 0)
                            val = true;

                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return val;
        }

        /// <summary>
        /// Insert a new Validation entry.  Other fields can be default values.  Match list is used
        /// to insert other field values. SQLite version only.
        /// </summary>
        public override void AddValidation(ITProgramCore Program, ITValidationMatchList MatchList)
        {
            // Inserts one row whose columns and values come from MatchList; columns not listed
            // take the table's defaults. Nothing tells the caller whether the insert worked, since
            // errors are only logged.
            try
            {
                // Each insert opens its own connection to the converted design path plus ".dbval".
                using (SLConnection slValConnection = new SLConnection(SLConnection.CreateDBConnectionString(Program.ConvertPathToITBPath(_ValFile.FileName.DesignValue, true) + ".dbval")))
                {
                    StringBuilder sqlBuilder = new StringBuilder(256);
                    slValConnection.Open();
                    
                    // Put together Insert String
                    if (MatchList.Count > 0)
                    {
                        // Keys Part and Qty give "INSERT INTO [T]  ([Part], [Qty])  VALUES (@Part,
                        // @Qty)", with parameter names mapped from the keys by replacing '.' with
                        // '_'.
                        sqlBuilder.Append("INSERT INTO [");
                        sqlBuilder.Append(GlobalHelpers.RemovePath(_ValFile.FileName.DesignValue));
                        sqlBuilder.Append("] ");
                        sqlBuilder.Append(" (");

                        // The column list and the values list below run over MatchList in the same
                        // order, so each column lines up with its own parameter.
                        for (int iMatch = 0; iMatch < MatchList.Count; iMatch++)
                        {
                            if (iMatch > 0)
                                sqlBuilder.Append(", ");

                            ITValidationMatchParam matchParam = MatchList[iMatch];
                            sqlBuilder.Append("[");
                            sqlBuilder.Append(matchParam.Key);
                            sqlBuilder.Append("]");
                        }

                        sqlBuilder.Append(") ");
                        sqlBuilder.Append(" VALUES (");

                        // The placeholders use the same name mapping as the parameters bound
                        // below.
                        for (int iMatch = 0; iMatch < MatchList.Count; iMatch++)
                        {
                            if (iMatch > 0)
                                sqlBuilder.Append(", ");

                            ITValidationMatchParam matchParam = MatchList[iMatch];
                            sqlBuilder.Append("@");
                            sqlBuilder.Append(matchParam.Key.Replace('.', '_'));
                        }

                        sqlBuilder.Append(") ");
                    }

                    // Execute
                    using (SLCommand cmd = new SLCommand(sqlBuilder.ToString(), slValConnection))
                    {
                        // Binds each match value under its mapped name.
                        foreach (ITValidationMatchParam matchParam in MatchList)
                            cmd.Parameters.AddWithValue("@" + matchParam.Key.Replace('.', '_'), matchParam.Value);

                        // The affected-row count is computed but discarded.
                        GlobalHelpers.SafeInt(cmd.ExecuteNonQuery());
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }

        /// <summary>
        /// Insert a new validation file entry using a predesigned script list name
        /// </summary>
        public override void AddValidationList(ITProgramCore Program, string strListName)
        {
            // Inserts one row built from script list strListName, using its keys as columns and
            // its values as data.
            try
            {
                using (SLConnection slValConnection = new SLConnection(SLConnection.CreateDBConnectionString(Program.ConvertPathToITBPath(_ValFile.FileName.DesignValue, true) + ".dbval")))
                {
                    StringBuilder sqlBuilder = new StringBuilder(256);
                    slValConnection.Open();

                    // The list's keys must be column names of the table; their order sets the
                    // column order of the INSERT.
                    List<KeyValuePair<string, string>> listPairs = Program.ScriptLists.GetList(strListName);

                    // Put together Insert String
                    if (listPairs != null)
                    {
                        // Same INSERT layout as AddValidation, with list pairs in place of match
                        // entries.
                        sqlBuilder.Append("INSERT INTO [");
                        sqlBuilder.Append(GlobalHelpers.RemovePath(_ValFile.FileName.DesignValue));
                        sqlBuilder.Append("] ");
                        sqlBuilder.Append(" (");

                        // Writes the bracketed column names in list order.
                        for (int iPair = 0; iPair < listPairs.Count; iPair++)
                        {
                            if (iPair > 0)
                                sqlBuilder.Append(", ");

                            KeyValuePair<string, string> matchParam = listPairs[iPair];
                            sqlBuilder.Append("[");
                            sqlBuilder.Append(matchParam.Key);
                            sqlBuilder.Append("]");
                        }

                        sqlBuilder.Append(") ");
                        sqlBuilder.Append(" VALUES (");

                        // Writes the matching placeholders, with '.' in each key turned into '_'.
                        for (int iPair = 0; iPair < listPairs.Count; iPair++)
                        {
                            if (iPair > 0)
                                sqlBuilder.Append(", ");

                            KeyValuePair<string, string> matchParam = listPairs[iPair];
                            sqlBuilder.Append("@");
                            sqlBuilder.Append(matchParam.Key.Replace('.', '_'));
                        }

                        sqlBuilder.Append(") ");
                    }

                    // Execute
                    using (SLCommand cmd = new SLCommand(sqlBuilder.ToString(), slValConnection))
                    {
                        // Values are bound as the strings held in the script list.
                        for (int iPair = 0; iPair < listPairs.Count; iPair++)
                        {
                            KeyValuePair<string, string> matchParam = listPairs[iPair];
                            cmd.Parameters.AddWithValue("@" + matchParam.Key.Replace('.', '_'), matchParam.Value);
                        }

                        // As in AddValidation, the row count is not returned, and failures are
                        // only logged.
                        GlobalHelpers.SafeInt(cmd.ExecuteNonQuery());
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }

        /// <summary>
        /// Count the entries for a given validation file using MatchList to refine the number of entries.
        /// </summary>
        public override bool CountValidation(ITProgramCore Program, ITValidationMatchList MatchList, out int Result)
        {
            // Counts rows selected by MatchList, or all rows when it is null or empty; true once
            // the query has run, even when the count is 0.
            bool val = false;
            Result = 0;
            try
            {
                using (SLConnection slValConnection = new SLConnection(SLConnection.CreateDBConnectionString(Program.ConvertPathToITBPath(_ValFile.FileName.DesignValue, true) + ".dbval")))
                {
                    slValConnection.Open();
                    using (SLCommand cmd = new SLCommand())
                    {
                        cmd.Connection = slValConnection;
                        StringBuilder sqlBuilder = new StringBuilder(256);

                        // COUNT(*) always yields one row, so the scalar below is the count and 0
                        // when nothing matches.
                        sqlBuilder.Append("SELECT COUNT(*) FROM [");
                        sqlBuilder.Append(GlobalHelpers.RemovePath(_ValFile.FileName.DesignValue));
                        sqlBuilder.Append("] ");

                        // Add Match List
                        if (MatchList != null && MatchList.Count > 0)
                        {
                            sqlBuilder.Append(" WHERE ");
                            for (int iMatch = 0; iMatch < MatchList.Count; iMatch++)
                            {
                                ITValidationMatchParam matchParam = MatchList[iMatch];
                                if (iMatch > 0)
                                    sqlBuilder.Append(" AND ");

                                sqlBuilder.Append(" ([");
                                sqlBuilder.Append(matchParam.Key);
                                sqlBuilder.Append("] = @Filter");
                                sqlBuilder.Append(iMatch.ToString());
                                sqlBuilder.Append(")");

                                cmd.Parameters.AddWithValue("@Filter" + iMatch.ToString(), matchParam.Value);
                            }
                        }

                        // Execute
                        cmd.CommandText = sqlBuilder.ToString();
                        // The scalar is converted with GlobalHelpers.SafeInt.
                        Result = GlobalHelpers.SafeInt(cmd.ExecuteScalar());
                        val = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return val;
        }

        /// <summary>
        /// Sums all the entries for a given validation file field using MatchList to refine the entries summed.
        /// </summary>
        public override bool SumValidation(ITProgramCore Program, string strLookupField, ITValidationMatchList MatchList, out double Result)
        {
            // Sums one column over the rows selected by MatchList; true once the query has run.
            bool val = false;
            Result = 0;

            try
            {
                using (SLConnection slValConnection = new SLConnection(SLConnection.CreateDBConnectionString(Program.ConvertPathToITBPath(_ValFile.FileName.DesignValue, true) + ".dbval")))
                {
                    slValConnection.Open();
                    using (SLCommand cmd = new SLCommand())
                    {
                        cmd.Connection = slValConnection;
                        StringBuilder sqlBuilder = new StringBuilder(256);

                        // The column name goes into the SQL text in brackets; SQLite's SUM adds
                        // the values of the matching rows and skips NULLs.
                        sqlBuilder.Append("SELECT SUM([");
                        sqlBuilder.Append(strLookupField);
                        sqlBuilder.Append("]) FROM [");
                        sqlBuilder.Append(GlobalHelpers.RemovePath(_ValFile.FileName.DesignValue));
                        sqlBuilder.Append("] ");

                        // Add Match List
                        if (MatchList != null && MatchList.Count > 0)
                        {
                            sqlBuilder.Append(" WHERE ");
                            for (int iMatch = 0; iMatch < MatchList.Count; iMatch++)
                            {
                                ITValidationMatchParam matchParam = MatchList[iMatch];
                                if (iMatch > 0)
                                    sqlBuilder.Append(" AND ");

                                sqlBuilder.Append(" ([");
                                sqlBuilder.Append(matchParam.Key);
                                sqlBuilder.Append("] = @Filter");
                                sqlBuilder.Append(iMatch.ToString());
                                sqlBuilder.Append(")");

                                cmd.Parameters.AddWithValue("@Filter" + iMatch.ToString(), matchParam.Value);
                            }
                        }

                        // Execute
                        cmd.CommandText = sqlBuilder.ToString();
                        // The scalar is converted with GlobalHelpers.SafeDouble; on an error
                        // Result stays 0 and false is returned.
                        Result = GlobalHelpers.SafeDouble(cmd.ExecuteScalar());
                        val = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return val;
        }

        /// <summary>
        /// Delete the one or more validation entries using match list criteria.
        /// </summary>
        public override bool DeleteValidation(ITProgramCore Program, ITValidationMatchList MatchList, out int iNumDeleted)
        {
            // Deletes the rows selected by MatchList and reports the count in iNumDeleted; a null
            // or empty list deletes every row.
            bool val = false;
            iNumDeleted = 0;
            try
            {
                using (SLConnection slValConnection = new SLConnection(SLConnection.CreateDBConnectionString(Program.ConvertPathToITBPath(_ValFile.FileName.DesignValue, true) + ".dbval")))
                {
                    slValConnection.Open();
                    using (SLCommand cmd = new SLCommand())
                    {
                        cmd.Connection = slValConnection;
                        StringBuilder sqlBuilder = new StringBuilder(256);

                        // The table name is the design file name without its path, as in every
                        // other statement here.
                        sqlBuilder.Append("DELETE FROM [");
                        sqlBuilder.Append(GlobalHelpers.RemovePath(_ValFile.FileName.DesignValue));
                        sqlBuilder.Append("] ");

                        // Add Match List
                        if (MatchList != null && MatchList.Count > 0)
                        {
                            // Same @FilterN equality clause as the lookups, so keys and values are
                            // matched exactly.
                            sqlBuilder.Append(" WHERE ");
                            for (int iMatch = 0; iMatch < MatchList.Count; iMatch++)
                            {
                                ITValidationMatchParam matchParam = MatchList[iMatch];
                                if (iMatch > 0)
                                    sqlBuilder.Append(" AND ");

                                sqlBuilder.Append(" ([");
                                sqlBuilder.Append(matchParam.Key);
                                sqlBuilder.Append("] = @Filter");
                                sqlBuilder.Append(iMatch.ToString());
                                sqlBuilder.Append(")");

                                cmd.Parameters.AddWithValue("@Filter" + iMatch.ToString(), matchParam.Value);
                            }
                        }

                        // Execute
                        cmd.CommandText = sqlBuilder.ToString();
                        // ExecuteNonQuery's row count is passed to the caller unchanged, and true
                        // is returned even when it is 0.
                        iNumDeleted = cmd.ExecuteNonQuery();
                        val = true;

                    }
                }

                // Set dirty flag
                if (ITHardwareBase.GlobalHardware != null)
                    ITHardwareBase.GlobalHardware.ValidationFileUpdated(_ValFile.FileName.DesignValue);

            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return val;
        }

        /// <summary>
        /// Create a validation file and reinitialize it based of the design file.  This is SQLite Version only.
        /// Returns true if the file was initialized.
        /// </summary>
        public override bool InitializeValidation(ITProgramCore Program, bool InitIfExists)
        {
            // Rebuilds the table from the design through SQLiteImportFlat, either unconditionally
            // or only when it is missing. Returns true only when the import ran, while the update
            // notification is raised after any run that didn't throw.
            bool val = false;

            try
            {
                // Starts by assuming a rebuild; the existence check below can turn it off.
                bool initValidation = true;
                // With InitIfExists true the check is skipped and the table is always rebuilt.
                if (!InitIfExists)
                {
                    using (SLConnection slValConnection = new SLConnection(SLConnection.CreateDBConnectionString(Program.ConvertPathToITBPath(_ValFile.FileName.DesignValue, true) + ".dbval")))
                    {
                        slValConnection.Open();
                        using (SLCommand cmd = new SLCommand())
                        {
                            cmd.Connection = slValConnection;
                            StringBuilder sqlBuilder = new StringBuilder(256);

                            // Looks the table up in sqlite_master. Here the table name is a value,
                            // so it is bound as @TableName instead of being bracketed into the SQL
                            // text.
                            sqlBuilder.Append("SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = @TableName ");
                            cmd.Parameters.AddWithValue("@TableName", GlobalHelpers.RemovePath(_ValFile.FileName.DesignValue));

                            // Execute
                            cmd.CommandText = sqlBuilder.ToString();
                            // A count of 0 means the table doesn't exist yet, so the import still
                            // runs.
                            int iCount = GlobalHelpers.SafeInt(cmd.ExecuteScalar());

                            // An existing table is left untouched when InitIfExists is false.
                            if (iCount > 0)
                                initValidation = false;
                        }
                    }
                }

                // Reinitialize Flat File
                if (initValidation)
                {
                    // The import works from the design in _ValFile; the row count it reports
                    // through iCount is not used.
                    SQLiteImportFlat import = new SQLiteImportFlat();
                    int iCount;
                    import.ImportFromCSV(Program, _ValFile, "", null, "", out iCount);
                    // True is set once ImportFromCSV returns without throwing; an exception from
                    // the import is logged and false is returned.
                    val = true;
                }

                // Set dirty flag
                if (ITHardwareBase.GlobalHardware != null)
                    ITHardwareBase.GlobalHardware.ValidationFileUpdated(_ValFile.FileName.DesignValue);

            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return val;
        }

        #endregion

    }
}
