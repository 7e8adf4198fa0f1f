/*
 * Stores collected records in one SQLite file per program and runs the lookups, updates, deletes
 * and send bookkeeping on them. A record is written in three steps on one instance:
 * StartCollectedDataRecord names the program and folder, AddFieldToCollectedDataRecord queues
 * name/value pairs, and FinishCollectedDataRecord creates or widens the table and inserts the row.
 * The state shared between calls is the program name, folder, queued fields and a cached INSERT
 * text; the other methods take their program and folder as arguments and drop that cache when the
 * file is gone. Rows carry UID, ToBeSent and SentToServer columns, which the clone and settle
 * methods use to track a send.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using NorsaTec;
using System.Data.SQLite;
using EvneNex.Elements;
using EvneNex.ValidationFiles;

namespace EvneNex.CollectedData
{
    /// <summary>
    /// One instance holds the record being built. The query and update methods keep no state of
    /// their own beyond dropping the cached INSERT text, so any instance can serve any program name
    /// and folder.
    /// </summary>
    public class CollectedDataSQLite
    {
        /// <summary>
        /// Folder given to the last StartCollectedDataRecord; together with _strProgramName it
        /// decides which file and table FinishCollectedDataRecord writes to.
        /// </summary>
        private string _strITBXPath;
        /// <summary>
        /// INSERT text built from the field names of the first record after a reset and reused for
        /// later records. Null means the next FinishCollectedDataRecord must check the table and
        /// rebuild it. It is set to null when the program or folder changes, when the file is
        /// missing, on an initialize-only call and after deletes. Later records must carry the same
        /// set of field names, because the column list and parameter names come from the record
        /// that built it.
        /// </summary>
        private string _strInsertQuery;

        /// <summary>
        /// Builds the data file path from the folder and the program name with an .itcdb extension.
        /// For program Orders and folder C:\Data the result is C:\Data\Orders.itcdb, and the
        /// methods here name the table inside it Orders.itc.
        /// </summary>
        public static string GetCollectedDataFileName(string strProgramName, string strITBPath)
        {
            string strCollectedDataFile = Path.Combine(strITBPath, strProgramName + ".itcdb");
            return strCollectedDataFile;
        }
        /// <summary>
        /// The clone file has one fixed name per folder, ~TempSendCollect.itcdb, whatever the
        /// program. Clones for different programs in the same folder therefore share one file, and
        /// CloneCollectedDataForSend deletes it before writing a new one.
        /// </summary>
        public static string GetCloneDataFileName(string strITBPath)
        {
            string strCollectedDataFile = Path.Combine(strITBPath, "~TempSendCollect.itcdb");
            return strCollectedDataFile;
        }

        /// <summary>
        /// Program name of the record in progress, set by StartCollectedDataRecord and used to name
        /// both the file and the table.
        /// </summary>
        private string _strProgramName = "";
        /// <summary>
        /// Field names and values queued for the record in progress. FinishCollectedDataRecord
        /// reads them by index, so the i-th key becomes the i-th column in the CREATE, ALTER and
        /// INSERT texts it builds.
        /// </summary>
        private ZOrderedDictionary _listData = new ZOrderedDictionary();

        public CollectedDataSQLite()
        {
        }

        /// <summary>
        /// Begins a new record and must come before the AddFieldToCollectedDataRecord calls for it.
        /// The cached INSERT is kept only when the program and folder are the same as last time,
        /// and then the queued fields are emptied.
        /// </summary>
        public void StartCollectedDataRecord(string strProgramName, string strITBPath)
        {
            try
            {
                // A different program or folder means a different file or table, so the cached
                // INSERT text no longer fits and is dropped.
                if (_strProgramName != strProgramName || _strITBXPath != strITBPath)
                {
                    _strInsertQuery = null;
                }
                _strProgramName = strProgramName;
                _strITBXPath = strITBPath;
                // This also clears fields left over from an earlier FinishCollectedDataRecord that
                // threw before it could clear them.
                _listData.Clear();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }

        /// <summary>
        /// Queues one field for the record in progress; nothing reaches the database until
        /// FinishCollectedDataRecord. Values are bound by name, so the order of the calls does not
        /// matter. The set of names must match the record that built the cached query, though.
        /// </summary>
        public void AddFieldToCollectedDataRecord(string strField, string strValue)
        {
            if (_listData != null)
            {
                _listData.Add(strField, strValue);
            }
        }

        /// <summary>
        /// Writes the queued fields as one row and reports whether the work ran without an
        /// exception. With bInitializeOnly it only makes sure the table exists with every queued
        /// column and rebuilds the INSERT text, inserting nothing, so the queued names act purely
        /// as a column list. Both modes return true once the SQL runs. CollectedDataUpdated is
        /// called on the shared hardware object whether or not the call succeeded.
        /// </summary>
        public bool FinishCollectedDataRecord(bool bInitializeOnly)
        {
            bool bGood = false;
            try
            {
                string strCollectedDataFile = CollectedDataSQLite.GetCollectedDataFileName(_strProgramName, _strITBXPath);
                string strDBString = SqliteCore.SLConnection.CreateDBConnectionString(strCollectedDataFile);
                string strTableName = _strProgramName + ".itc";

                // Without the file, the table the cached query targets is gone too, so the cache
                // is dropped to force the table check and CREATE below.
                if (!File.Exists(strCollectedDataFile))
                {
                    _strInsertQuery = null;
                }
                // Initialize-only calls always rebuild, so they also pick up columns that a cached
                // query would have skipped.
                if (bInitializeOnly)
                {
                    _strInsertQuery = null;
                }

                // Each call opens and closes its own connection; nothing stays open between
                // records.
                using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBString))
                {
                    SLConnection.Open();
                    // Schema work runs only when there is no cached INSERT. With a cache the row
                    // goes straight to the insert below, and names that are new on a later record
                    // are not added as columns.
                    if (_strInsertQuery == null)
                    {
                        int iTableCount = 0;
                        // The table is looked up in sqlite_master with its name passed as a
                        // parameter, so no quoting is needed here. The count is 1 when the table
                        // exists and 0 when it does not.
                        string strCheckTable = "SELECT count(name) FROM sqlite_master WHERE type='table' AND name=@TableName;";
                        using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(strCheckTable, SLConnection))
                        {
                            cmd.Parameters.AddWithValue("@TableName", strTableName);
                            iTableCount = GlobalHelpers.SafeInt(cmd.ExecuteScalar());
                        }
                        if (iTableCount > 0) // Table already created.
                        {
                            // Check for required columns.
                            System.Data.DataTable dt = SLConnection.GetSchema(strTableName);
                            Dictionary<string, int> listColumns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                            // Each schema row describes one existing column and carries its name
                            // in the name field.
                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                listColumns.Add(GlobalHelpers.SafeString(dr["name"]), 0);
                            }
                            for (int i = 0; i < _listData.Count; i++)
                            {
                                // Column names in the table are compared against field names
                                // ignoring letter case, as SQLite does. A field differing only in
                                // case from an existing column is not added again.
                                if (!listColumns.ContainsKey(_listData.GetKeyAt(i).ToString()))
                                {
                                    // Adds a missing field as a nullable TEXT column with NOCASE
                                    // collation. Unlike columns made by CREATE TABLE, it gets no
                                    // DEFAULT '', so rows stored before it was added read NULL in
                                    // it. For example, a table holding Qty and a record holding
                                    // Qty and Lot adds only [Lot].
                                    string strAlterQuerty = "ALTER TABLE [" + strTableName + "] ADD COLUMN [" + _listData.GetKeyAt(i).ToString() + "] TEXT NULL COLLATE NOCASE";
                                    using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(strAlterQuerty, SLConnection))
                                    {
                                        cmd.ExecuteNonQuery();
                                    }
                                }
                            }
                        }
                        else // Need to create the table.
                        {
                            // Create the table if it doesn't exist.
                            StringBuilder sb = new StringBuilder(256);
                            // The table starts with three fixed columns. UID is an autoincrement
                            // key, and every lookup orders rows by it. ToBeSent and SentToServer
                            // are the flags the send methods use. Each queued field follows as
                            // TEXT with NOCASE collation and an empty default, so for fields Qty
                            // and Item the text ends with [SentToServer] integer NULL, [Qty] TEXT
                            // NULL COLLATE NOCASE DEFAULT '' , [Item] TEXT NULL COLLATE NOCASE
                            // DEFAULT '' ).
                            sb.Append("CREATE TABLE [");
                            sb.Append(strTableName);
                            sb.Append("] (");
                            sb.Append("[UID] integer PRIMARY KEY AUTOINCREMENT NOT NULL, ");
                            sb.Append(" [ToBeSent] integer NULL, ");
                            sb.Append(" [SentToServer] integer NULL, ");
                            for (int i = 0; i < _listData.Count; i++)
                            {
                                // The fixed columns already end with a comma, so a separator goes
                                // only between field columns.
                                if (i > 0)
                                {
                                    sb.Append(", ");
                                }
                                sb.Append("[");
                                sb.Append(_listData.GetKeyAt(i).ToString());
                                sb.Append("] TEXT NULL COLLATE NOCASE DEFAULT '' ");
                            }
                            sb.Append(")");
                            using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                            {
                                cmd.ExecuteNonQuery();
                            }
                        }
                        {
                            // Create the Insert Query.
                            StringBuilder sb = new StringBuilder(256);
                            // Built in both branches, after the table has been made or widened.
                            // The INSERT lists ToBeSent and SentToServer first with the literals
                            // 0, 0, so each new row starts unflagged and unsent. For fields Qty
                            // and Item.Code the text is INSERT INTO [Orders.itc] (ToBeSent,
                            // SentToServer, [Qty], [Item.Code]) VALUES (0, 0, @Qty, @Item_Code).
                            sb.Append("INSERT INTO [");
                            sb.Append(strTableName);
                            sb.Append("] (ToBeSent, SentToServer");
                            for (int i = 0; i < _listData.Count; i++)
                            {
                                sb.Append(", ");
                                sb.Append("[");
                                sb.Append(_listData.GetKeyAt(i).ToString());
                                sb.Append("]");
                            }
                            sb.Append(")");
                            sb.Append(" VALUES (0, 0");
                            for (int i = 0; i < _listData.Count; i++)
                            {
                                sb.Append(", ");
                                sb.Append("@");
                                // A dot cannot appear in a SQLite parameter name, so it becomes an
                                // underscore here and everywhere a value is bound. The bracketed
                                // column name keeps its dot.
                                sb.Append(_listData.GetKeyAt(i).ToString().Replace('.', '_'));
                            }
                            sb.Append(")");
                            _strInsertQuery = sb.ToString();
                        }
                    }
                    {
                        // The insert is skipped for initialize-only calls, which still count as
                        // success.
                        if (!bInitializeOnly)
                        {
                            using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(_strInsertQuery, SLConnection))
                            {
                                for (int i = 0; i < _listData.Count; i++)
                                {
                                    // Values are bound by the same underscore form of each name.
                                    // The cached query therefore fits any record with the same set
                                    // of field names, whatever order they were added in.
                                    cmd.Parameters.AddWithValue(_listData.GetKeyAt(i).ToString().Replace('.', '_'), _listData.GetAt(i));
                                }
                                cmd.ExecuteNonQuery();
                            }
                        }
                        bGood = true;
                    }
                }
                // Reached only when nothing threw, so a failed record keeps its queued fields
                // until the next StartCollectedDataRecord clears them.
                _listData.Clear();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
            // The notification sits outside the try block, so it runs after a failure as well.
            if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware != null)
            {
                NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.CollectedDataUpdated();
            }
            return bGood;
        }

        /// <summary>
        /// Removes a program's whole data file and reports success, and a missing file also counts
        /// as success. If the file cannot be deleted, the method falls back to dropping the table
        /// inside it. Both paths drop the cached INSERT so the next record rebuilds the table. The
        /// hardware notification runs whatever the outcome.
        /// </summary>
        public bool DeleteCollectedFile(string strProgramName, string strITBPath)
        {
            bool bGood = false;
            try
            {
                string strCollectedDataFile = CollectedDataSQLite.GetCollectedDataFileName(strProgramName, strITBPath);
                if (File.Exists(strCollectedDataFile))
                {
                    File.Delete(strCollectedDataFile);
                }
                _strInsertQuery = null;
                bGood = true;
            }
            catch
            {
            }
            // Runs only when the first attempt threw; that exception is discarded without logging.
            if (!bGood)
            {
                try
                {
                    // This is an alternate way to delete the collected data.
                    // Some of the older devices seem to lock up the sqlite file and denies deleting it.
                    string strCollectedDataFile = CollectedDataSQLite.GetCollectedDataFileName(strProgramName, strITBPath);
                    string strDBString = SqliteCore.SLConnection.CreateDBConnectionString(strCollectedDataFile);
                    string strTableName = strProgramName + ".itc";

                    if (!File.Exists(strCollectedDataFile))
                    {
                        _strInsertQuery = null;
                    }

                    using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBString))
                    {
                        SLConnection.Open();
                        // Dropping the table rather than deleting its rows removes the columns
                        // too, so the next FinishCollectedDataRecord starts again from a fresh
                        // CREATE TABLE.
                        using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand("DROP TABLE [" + strTableName + "]", SLConnection))
                        {
                            cmd.ExecuteNonQuery();
                            _strInsertQuery = null;
                            bGood = true;
                        }
                    }
                }
                catch
                {
                }
            }
            if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware != null)
            {
                NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.CollectedDataUpdated();
            }
            return bGood;
        }
        /// <summary>
        /// Same as the full overload with bNotify set to true.
        /// </summary>
        public void DeleteCollect(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, bool bDeleteAll, ValidationFiles.ITValidationMatchList MatchList)
        {
            DeleteCollect(eng, strProgramName, strITBPath, bDeleteAll, MatchList, true);
        }
        /// <summary>
        /// Deletes collected rows. With bDeleteAll it removes every row matching MatchList;
        /// otherwise it removes only the matching row with the lowest UID. With bDeleteAll and an
        /// empty MatchList it removes the whole file through DeleteCollectedFile, and uses DELETE
        /// FROM only if that fails. bNotify governs the notification on the SQL path only, because
        /// DeleteCollectedFile notifies on its own.
        /// </summary>
        public void DeleteCollect(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, bool bDeleteAll, ValidationFiles.ITValidationMatchList MatchList, bool bNotify)
        {
            try
            {
                if (bDeleteAll && MatchList.Count == 0)
                {
                    bool bGood = DeleteCollectedFile(strProgramName, strITBPath);
                    if (bGood)
                    {
                        return;
                    }
                }

                string strCollectedDataFile = CollectedDataSQLite.GetCollectedDataFileName(strProgramName, strITBPath);
                string strDBString = SqliteCore.SLConnection.CreateDBConnectionString(strCollectedDataFile);
                string strTableName = strProgramName + ".itc";

                if (!File.Exists(strCollectedDataFile))
                {
                    _strInsertQuery = null;
                }

                using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBString))
                {
                    SLConnection.Open();
                    {
                        StringBuilder sb = new StringBuilder(256);
                        sb.Append("DELETE FROM [");
                        sb.Append(strTableName);
                        sb.Append("] ");
                        // The UID subquery is needed whenever a filter or a one-row limit applies,
                        // since the limit is written as ORDER BY UID LIMIT 1 inside it. With
                        // bDeleteAll false and a match on Item, the text is DELETE FROM [T] WHERE
                        // UID IN (SELECT UID FROM [T] WHERE [Item] = @Item ORDER BY UID LIMIT 1),
                        // which removes only the oldest Item row. With no match entries it removes
                        // the oldest row of the table.
                        if (!bDeleteAll || MatchList.Count > 0)
                        {
                            sb.Append(" WHERE UID IN (SELECT ");
                            sb.Append(" UID FROM [");
                            sb.Append(strTableName);
                            sb.Append("] ");
                            if (MatchList.Count > 0)
                            {
                                sb.Append(" WHERE ");
                                // Each match entry adds one equality test and the tests are joined
                                // with AND, so a row must meet all of them. Data columns created
                                // here use NOCASE collation, so these comparisons ignore ASCII
                                // letter case.
                                for (int i = 0; i < MatchList.Count; i++)
                                {
                                    ValidationFiles.ITValidationMatchParam prm = MatchList[i];
                                    if (i > 0)
                                    {
                                        sb.Append(" AND ");
                                    }
                                    sb.Append("[");
                                    sb.Append(prm.Key);
                                    sb.Append("] = @");
                                    sb.Append(prm.Key.Replace('.', '_'));
                                }
                            }
                            sb.Append(" ORDER BY UID ");
                            if (!bDeleteAll)
                            {
                                sb.Append(" LIMIT 1 ");
                            }
                            sb.Append(") ");
                        }
                        using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                        {
                            // Parameters are bound under the same dot-to-underscore names that the
                            // loop above wrote into the text.
                            foreach (ValidationFiles.ITValidationMatchParam prm in MatchList)
                            {
                                cmd.Parameters.AddWithValue("@" + prm.Key.Replace('.', '_'), prm.Value);
                            }
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware != null)
                {
                    if (bNotify)
                    {
                        NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.CollectedDataUpdated();
                    }
                }
            }
            catch (Exception ex)
            {
                if (eng != null)
                {
                    // When eng is given, its Property and current line go into the log entry with
                    // the exception; without it only the exception is logged.
                    ErrorLogging.LogExceptionToFileOnly(string.Empty, ex, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(ex);
                }
            }
        }
        /// <summary>
        /// Settles a send by removing the rows flagged ToBeSent, after first deleting the clone
        /// file. A failure to delete the clone is ignored, so the row delete still runs.
        /// </summary>
        public void DeleteToBeSentCollect(string strProgramName, string strITBPath)
        {
            try
            {
                string strCollectedDataFile = CollectedDataSQLite.GetCollectedDataFileName(strProgramName, strITBPath);
                string strDBString = SqliteCore.SLConnection.CreateDBConnectionString(strCollectedDataFile);
                string strTableName = strProgramName + ".itc";
                string strCloneDataFile = CollectedDataSQLite.GetCloneDataFileName(strITBPath);
                try
                {
                    if (File.Exists(strCloneDataFile))
                    {
                        File.Delete(strCloneDataFile);
                    }
                }
                catch
                {
                }

                if (!File.Exists(strCollectedDataFile))
                {
                    _strInsertQuery = null;
                }

                using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBString))
                {
                    SLConnection.Open();
                    StringBuilder sb = new StringBuilder(256);
                    sb.Append("DELETE FROM [");
                    sb.Append(strTableName);
                    // COALESCE turns a NULL flag into 0 and the CAST turns a text value such as
                    // '1' into a number, so only rows with a nonzero flag match.
                    sb.Append("] WHERE CAST(COALESCE(ToBeSent,0) as Int) <> 0");
                    using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
                if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware != null)
                {
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.CollectedDataUpdated();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }
        /// <summary>
        /// The other way to settle a send: flagged rows stay but are marked sent and unflagged.
        /// CloneCollectedDataForSend and CountCollectedDataForSend then leave them out, since both
        /// test SentToServer for 0.
        /// </summary>
        public void UpdateSentCollect(string strProgramName, string strITBPath)
        {
            try
            {
                string strCollectedDataFile = CollectedDataSQLite.GetCollectedDataFileName(strProgramName, strITBPath);
                string strDBString = SqliteCore.SLConnection.CreateDBConnectionString(strCollectedDataFile);
                string strTableName = strProgramName + ".itc";

                // A missing file cannot hold the table the cached INSERT was built for. Dropping
                // the cache here makes the next FinishCollectedDataRecord check the table and
                // create it.
                if (!File.Exists(strCollectedDataFile))
                {
                    _strInsertQuery = null;
                }

                using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBString))
                {
                    SLConnection.Open();
                    StringBuilder sb = new StringBuilder(256);
                    sb.Append("UPDATE [");
                    sb.Append(strTableName);
                    sb.Append("] SET ToBeSent = 0, SentToServer = 1 WHERE CAST(COALESCE(ToBeSent,0) as Int) <> 0");
                    using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
                if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware != null)
                {
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.CollectedDataUpdated();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }
        /// <summary>
        /// Counts the rows that meet every MatchList entry, or all rows when the list is empty. Any
        /// exception, a missing table for instance, is discarded without logging and 0 is returned,
        /// so 0 also stands for a failed query.
        /// </summary>
        public int CountCollect(string strProgramName, string strITBPath, ITValidationMatchList MatchList)
        {
            
            int iCount = 0;
            try
            {
                string strCollectedDataFile = CollectedDataSQLite.GetCollectedDataFileName(strProgramName, strITBPath);
                string strDBString = SqliteCore.SLConnection.CreateDBConnectionString(strCollectedDataFile);
                string strTableName = strProgramName + ".itc";

                if (!File.Exists(strCollectedDataFile))
                {
                    _strInsertQuery = null;
                }

                using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBString))
                {
                    SLConnection.Open();
                    StringBuilder sb = new StringBuilder(256);
                    // COUNT(UID) counts every row, since UID is a NOT NULL key.
                    sb.Append("SELECT COUNT(UID) FROM [");
                    sb.Append(strTableName);
                    sb.Append("] ");
                    if (MatchList.Count > 0)
                    {
                        sb.Append(" WHERE ");
                        for (int i = 0; i < MatchList.Count; i++)
                        {
                            ValidationFiles.ITValidationMatchParam prm = MatchList[i];
                            if (i > 0)
                            {
                                sb.Append(" AND ");
                            }
                            sb.Append("[");
                            sb.Append(prm.Key);
                            sb.Append("] = @");
                            sb.Append(prm.Key.Replace('.', '_'));
                        }
                    }
                    using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                    {
                        foreach (ValidationFiles.ITValidationMatchParam prm in MatchList)
                        {
                            cmd.Parameters.AddWithValue("@" + prm.Key.Replace('.', '_'), prm.Value);
                        }

                        iCount = GlobalHelpers.SafeInt(cmd.ExecuteScalar());
                    }
                }
            }
            catch
            {
            }
            return iCount;
        }
        /// <summary>
        /// Adds up strLookupField over the matching rows. The column holds TEXT; SQLite's SUM reads
        /// numeric-looking text as numbers and other text as 0, and returns NULL when no non-NULL
        /// value matches. The scalar then goes through GlobalHelpers.SafeDouble. For example, the
        /// values '2', '3.5' and 'n/a' sum to 5.5. Errors leave the result at 0.
        /// </summary>
        public double SumCollect(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, string strLookupField, ValidationFiles.ITValidationMatchList MatchList)
        {
            
            double dSum = 0;
            try
            {
                string strCollectedDataFile = CollectedDataSQLite.GetCollectedDataFileName(strProgramName, strITBPath);
                string strDBString = SqliteCore.SLConnection.CreateDBConnectionString(strCollectedDataFile);
                string strTableName = strProgramName + ".itc";

                if (!File.Exists(strCollectedDataFile))
                {
                    _strInsertQuery = null;
                }

                using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBString))
                {
                    SLConnection.Open();
                    StringBuilder sb = new StringBuilder(256);
                    sb.Append("SELECT SUM([");
                    sb.Append(strLookupField);
                    sb.Append("]) FROM [");
                    sb.Append(strTableName);
                    sb.Append("] ");
                    if (MatchList.Count > 0)
                    {
                        sb.Append(" WHERE ");
                        for (int i = 0; i < MatchList.Count; i++)
                        {
                            ValidationFiles.ITValidationMatchParam prm = MatchList[i];
                            if (i > 0)
                            {
                                sb.Append(" AND ");
                            }
                            sb.Append("[");
                            sb.Append(prm.Key);
                            sb.Append("] = @");
                            sb.Append(prm.Key.Replace('.', '_'));
                        }
                    }
                    using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                    {
                        foreach (ValidationFiles.ITValidationMatchParam prm in MatchList)
                        {
                            cmd.Parameters.AddWithValue("@" + prm.Key.Replace('.', '_'), prm.Value);
                        }

                        dSum = GlobalHelpers.SafeDouble(cmd.ExecuteScalar());
                    }
                }
            }
            catch (Exception ex)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly(string.Empty, ex, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(ex);
                }
            }
            return dSum;
        }
        /// <summary>
        /// Returns one field from a single matching row: the lowest UID when bForwardLookup is true
        /// and the highest when it is false. If rows UID 1 with Qty 5 and UID 2 with Qty 7 both
        /// match, the result is 5 forward and 7 backward. A failure leaves the result as the empty
        /// string it starts with.
        /// </summary>
        public string LookupCollect(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, bool bForwardLookup, string strLookupField, ValidationFiles.ITValidationMatchList MatchList)
        {
            
            string strData = "";
            try
            {
                string strCollectedDataFile = CollectedDataSQLite.GetCollectedDataFileName(strProgramName, strITBPath);
                string strDBString = SqliteCore.SLConnection.CreateDBConnectionString(strCollectedDataFile);
                string strTableName = strProgramName + ".itc";

                if (!File.Exists(strCollectedDataFile))
                {
                    _strInsertQuery = null;
                }

                using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBString))
                {
                    SLConnection.Open();
                    StringBuilder sb = new StringBuilder(256);
                    sb.Append("SELECT [");
                    sb.Append(strLookupField);
                    sb.Append("] FROM [");
                    sb.Append(strTableName);
                    sb.Append("] ");
                    if (MatchList.Count > 0)
                    {
                        sb.Append(" WHERE ");
                        for (int i = 0; i < MatchList.Count; i++)
                        {
                            ValidationFiles.ITValidationMatchParam prm = MatchList[i];
                            if (i > 0)
                            {
                                sb.Append(" AND ");
                            }
                            sb.Append("[");
                            sb.Append(prm.Key);
                            sb.Append("] = @");
                            sb.Append(prm.Key.Replace('.', '_'));
                        }
                    }
                    sb.Append(" ORDER BY UID ");
                    // Only the sort direction changes between forward and backward; LIMIT 1 then
                    // keeps the first row in that order.
                    if (!bForwardLookup)
                    {
                        sb.Append("DESC ");
                    }
                    sb.Append(" LIMIT 1 ");
                    using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                    {
                        foreach (ValidationFiles.ITValidationMatchParam prm in MatchList)
                        {
                            cmd.Parameters.AddWithValue("@" + prm.Key.Replace('.', '_'), prm.Value);
                        }
                        string strLookup = GlobalHelpers.SafeString(cmd.ExecuteScalar()); 
                        strData = strLookup;
                    }
                }
            }
            catch (Exception ex)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly(string.Empty, ex, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(ex);
                }
            }
            return strData;
        }
        /// <summary>
        /// Returns one field from the row with the highest UID, the newest row since UID
        /// autoincrements. No filter applies, and any failure leaves an empty string.
        /// </summary>
        public string LastCollect(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, string strLookupField)
        {
            
            string strData = "";
            try
            {
                string strCollectedDataFile = CollectedDataSQLite.GetCollectedDataFileName(strProgramName, strITBPath);
                string strDBString = SqliteCore.SLConnection.CreateDBConnectionString(strCollectedDataFile);
                string strTableName = strProgramName + ".itc";

                if (!File.Exists(strCollectedDataFile))
                {
                    _strInsertQuery = null;
                }

                using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBString))
                {
                    SLConnection.Open();
                    StringBuilder sb = new StringBuilder(256);
                    sb.Append("SELECT [");
                    sb.Append(strLookupField);
                    sb.Append("] FROM [");
                    sb.Append(strTableName);
                    sb.Append("] ");
                    sb.Append(" ORDER BY UID DESC ");
                    sb.Append(" LIMIT 1 ");
                    using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                    {
                        string strLookup = GlobalHelpers.SafeString(cmd.ExecuteScalar());
                        strData = strLookup;
                    }
                }
            }
            catch (Exception ex)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly(string.Empty, ex, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(ex);
                }
            }
            return strData;
        }
        /// <summary>
        /// Returns the newest row as one tab-separated line. Values follow the order of
        /// Program.ClientGetSaveFieldList rather than table order, which is the layout
        /// LookupParseCollectField, UpdateCollectField and UpdateCollectRecord expect. The UID and
        /// flag columns are left out unless that list names them. Any exception leaves the result
        /// empty.
        /// </summary>
        public string LastCollectRecord(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, ITProgramCore Program)
        {
            
            string strData = "";
            try
            {

                string strCollectedDataFile = CollectedDataSQLite.GetCollectedDataFileName(strProgramName, strITBPath);
                string strDBString = SqliteCore.SLConnection.CreateDBConnectionString(strCollectedDataFile);
                string strTableName = strProgramName + ".itc";

                if (!File.Exists(strCollectedDataFile))
                {
                    _strInsertQuery = null;
                }

                using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBString))
                {
                    SLConnection.Open();
                    StringBuilder sb = new StringBuilder(256);
                    sb.Append("SELECT * FROM [");
                    sb.Append(strTableName);
                    sb.Append("] ");
                    sb.Append(" ORDER BY UID DESC ");
                    sb.Append(" LIMIT 1 ");
                    using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                    {
                        using (SqliteCore.SLDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                StringBuilder sbFields = new StringBuilder(256);
                                List<string> listFields = Program.ClientGetSaveFieldList();
                                foreach (string str in listFields)
                                {
                                    if (sbFields.Length > 0)
                                    {
                                        sbFields.Append("\t");
                                    }
                                    // Each value is read by column name, so it is found wherever
                                    // the column sits in the table.
                                    sbFields.Append(GlobalHelpers.SafeString(reader[str]));
                                }
                                strData = sbFields.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly(string.Empty, ex, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(ex);
                }
            }
            return strData;
        }
        /// <summary>
        /// Loads the newest row into the named script list as column name/value pairs, including
        /// UID, ToBeSent and SentToServer. It returns true only if a row exists. ListClear runs
        /// before the query, so when there is no row or the query throws, no pairs are added.
        /// </summary>
        public bool LastCollectList(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, ITProgramCore Program, string strListName)
        {
            
            bool bGood = false;
            try
            {
                string strCollectedDataFile = CollectedDataSQLite.GetCollectedDataFileName(strProgramName, strITBPath);
                string strDBString = SqliteCore.SLConnection.CreateDBConnectionString(strCollectedDataFile);
                string strTableName = strProgramName + ".itc";

                if (!File.Exists(strCollectedDataFile))
                {
                    _strInsertQuery = null;
                }

                Program.ScriptLists.ListClear(strListName);

                using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBString))
                {
                    SLConnection.Open();
                    StringBuilder sb = new StringBuilder(256);
                    sb.Append("SELECT * FROM [");
                    sb.Append(strTableName);
                    sb.Append("] ");
                    sb.Append(" ORDER BY UID DESC ");
                    sb.Append(" LIMIT 1 ");
                    using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                    {
                        System.Data.DataTable dbResults = new System.Data.DataTable("Results");
                        // The underlying SQLiteCommand inside the wrapper is passed to
                        // FillDatatable, which fills dbResults with the result rows.
                        SqliteCore.SLHelpers.FillDatatable(cmd.GetPrivateObject() as SQLiteCommand, dbResults);
                        if (dbResults.Rows.Count > 0)
                        {
                            foreach (System.Data.DataColumn dc in dbResults.Columns)
                            {
                                Program.ScriptLists.ListAdd(strListName, dc.ColumnName, GlobalHelpers.SafeString(dbResults.Rows[0][dc.ColumnName]));
                            }
                            bGood = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly(string.Empty, ex, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(ex);
                }
            }
            return bGood;
        }

        /// <summary>
        /// Sets one field to strUpdateValue on the matching rows: all of them with bUpdateAll,
        /// otherwise only the one with the lowest UID. With bUpdateAll and an empty MatchList every
        /// row in the table changes. Returns the number of rows changed, or 0 when the call fails.
        /// </summary>
        public int UpdateCollect(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, string strUpdateField, string strUpdateValue, bool bUpdateAll, ValidationFiles.ITValidationMatchList MatchList)
        {
            
            int iRowsUpdated = 0;
            try
            {
                string strCollectedDataFile = CollectedDataSQLite.GetCollectedDataFileName(strProgramName, strITBPath);
                string strDBString = SqliteCore.SLConnection.CreateDBConnectionString(strCollectedDataFile);
                string strTableName = strProgramName + ".itc";

                if (!File.Exists(strCollectedDataFile))
                {
                    _strInsertQuery = null;
                }

                using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBString))
                {
                    SLConnection.Open();
                    StringBuilder sb = new StringBuilder(256);
                    sb.Append("UPDATE [");
                    sb.Append(strTableName);
                    sb.Append("] ");
                    sb.Append(" SET [");
                    sb.Append(strUpdateField);
                    // The new value gets an Update_ prefix so its parameter cannot clash with a
                    // match parameter on the same field. Setting Status to Done where Status is
                    // Open binds @Update_Status to Done and @Status to Open.
                    sb.Append("] = @Update_" );
                    sb.Append(strUpdateField.Replace('.', '_'));
                    if (!bUpdateAll || MatchList.Count > 0)
                    {
                        sb.Append(" WHERE UID IN (SELECT ");
                        sb.Append(" UID FROM [");
                        sb.Append(strTableName);
                        sb.Append("] ");
                        if (MatchList.Count > 0)
                        {
                            sb.Append(" WHERE ");
                            for (int i = 0; i < MatchList.Count; i++)
                            {
                                ValidationFiles.ITValidationMatchParam prm = MatchList[i];
                                if (i > 0)
                                {
                                    sb.Append(" AND ");
                                }
                                sb.Append("[");
                                sb.Append(prm.Key);
                                sb.Append("] = @");
                                sb.Append(prm.Key.Replace('.', '_'));
                            }
                        }
                        sb.Append(" ORDER BY UID ");
                        // Without bUpdateAll, LIMIT 1 inside the subquery narrows the update to
                        // the oldest matching row.
                        if (!bUpdateAll)
                        {
                            sb.Append(" LIMIT 1 ");
                        }
                        sb.Append(") ");
                    }
                    using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                    {
                        cmd.Parameters.AddWithValue("@Update_" + strUpdateField.Replace('.', '_'), strUpdateValue);
                        foreach (ValidationFiles.ITValidationMatchParam prm in MatchList)
                        {
                            cmd.Parameters.AddWithValue("@" + prm.Key.Replace('.', '_'), prm.Value);
                        }
                        iRowsUpdated = GlobalHelpers.SafeInt(cmd.ExecuteNonQuery());
                    }
                }
                if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware != null)
                {
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.CollectedDataUpdated();
                }
            }
            catch (Exception ex)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly(string.Empty, ex, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(ex);
                }
            }
            return iRowsUpdated;
        }

        /// <summary>
        /// Works like LookupCollect but returns the whole matching row as a tab-separated line in
        /// save-field order. Forward gives the oldest match and backward the newest; no match or a
        /// failure gives an empty string.
        /// </summary>
        public string LookupCollectRecord(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, ITProgramCore Program, bool bForwardLookup, ValidationFiles.ITValidationMatchList MatchList)
        {
            
            string strData = "";
            try
            {
                string strCollectedDataFile = CollectedDataSQLite.GetCollectedDataFileName(strProgramName, strITBPath);
                string strDBString = SqliteCore.SLConnection.CreateDBConnectionString(strCollectedDataFile);
                string strTableName = strProgramName + ".itc";

                if (!File.Exists(strCollectedDataFile))
                {
                    _strInsertQuery = null;
                }

                using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBString))
                {
                    SLConnection.Open();
                    StringBuilder sb = new StringBuilder(256);
                    sb.Append("SELECT * FROM [");
                    sb.Append(strTableName);
                    sb.Append("] ");
                    if (MatchList.Count > 0)
                    {
                        sb.Append(" WHERE ");
                        for (int i = 0; i < MatchList.Count; i++)
                        {
                            ValidationFiles.ITValidationMatchParam prm = MatchList[i];
                            if (i > 0)
                            {
                                sb.Append(" AND ");
                            }
                            sb.Append("[");
                            sb.Append(prm.Key);
                            sb.Append("] = @");
                            sb.Append(prm.Key.Replace('.', '_'));
                        }
                    }
                    sb.Append(" ORDER BY UID ");
                    if (!bForwardLookup)
                    {
                        sb.Append("DESC ");
                    }
                    sb.Append(" LIMIT 1 ");
                    using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                    {
                        foreach (ValidationFiles.ITValidationMatchParam prm in MatchList)
                        {
                            cmd.Parameters.AddWithValue("@" + prm.Key.Replace('.', '_'), prm.Value);
                        }
                        using (SqliteCore.SLDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                StringBuilder sbFields = new StringBuilder(256);
                                List<string> listFields = Program.ClientGetSaveFieldList();
                                foreach (string str in listFields)
                                {
                                    if (sbFields.Length > 0)
                                    {
                                        sbFields.Append("\t");
                                    }
                                    sbFields.Append(GlobalHelpers.SafeString(reader[str]));
                                }
                                strData = sbFields.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly(string.Empty, ex, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(ex);
                }
            }
            return strData;
        }
        /// <summary>
        /// Pulls one value out of a tab-separated record such as LookupCollectRecord returns. It
        /// finds strField's position in the save field list without regard to case and returns the
        /// value at that position. The record is expected to hold one value per listed field, in
        /// that order. For fields Qty, Item and the record 5&lt;tab&gt;Bolt, strField item returns
        /// Bolt. An unknown field gives an empty string.
        /// </summary>
        public string LookupParseCollectField(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, ITProgramCore Program, string strField, string strRecord)
        {
            
            string strData = "";
            try
            {
                // Get the fields.
                List<string> listFields = Program.ClientGetSaveFieldList();
                // Get the record.
                string[] strDatas = strRecord.Split(new string[] { "\t" }, StringSplitOptions.None);
                // StringSplitOptions.None keeps empty values, so a blank value still holds its
                // position and the index stays aligned with the field list.
                for (int i = 0; i < strDatas.GetLength(0); i++)
                {
                    // Check to see if this is the field we are looking for.
                    if (string.Compare(listFields[i], strField, true) == 0)
                    {
                        strData = strDatas[i]; // Get the data.
                        // The first matching name wins.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly(string.Empty, ex, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(ex);
                }
            }
            return strData;
        }
        /// <summary>
        /// Returns a copy of the record with strField's value replaced; the database is not
        /// touched, and the result can be passed to UpdateCollectRecord. Every position whose field
        /// name matches is replaced, not only the first. For fields Qty, Item, the record
        /// 5&lt;tab&gt;Bolt and qty set to 8, the result is 8&lt;tab&gt;Bolt. If the loop throws,
        /// the text built so far is returned.
        /// </summary>
        public string UpdateCollectField(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, ITProgramCore Program, string strField, string strValue, string strRecord)
        {
            
            StringBuilder sb = new StringBuilder(strRecord.Length);
            try
            {
                // Get the fields.
                List<string> listFields = Program.ClientGetSaveFieldList();
                // Get the record.
                string[] strDatas = strRecord.Split(new string[] { "\t" }, StringSplitOptions.None);
                for (int i = 0; i < strDatas.GetLength(0); i++)
                {
                    // Check to see if this is the field we are looking for.
                    if (string.Compare(listFields[i], strField, true) == 0)
                    {
                        strDatas[i] = strValue; // Set the data.
                    }
                    if (i > 0)
                    {
                        sb.Append("\t");
                    }
                    sb.Append(strDatas[i]);
                }
            }
            catch (Exception ex)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly(string.Empty, ex, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(ex);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes a tab-separated record back over the matching rows, pairing each value with the
        /// save field at the same position. Rows are chosen as in UpdateCollect: all matches with
        /// bUpdateAll, otherwise the oldest. Returns the number of rows changed, or 0 when the call
        /// fails.
        /// </summary>
        public int UpdateCollectRecord(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, ITProgramCore Program, bool bUpdateAll, string strRecord, ValidationFiles.ITValidationMatchList MatchList)
        {
            
            int iRowsUpdated = 0;
            try
            {

                string strCollectedDataFile = CollectedDataSQLite.GetCollectedDataFileName(strProgramName, strITBPath);
                string strDBString = SqliteCore.SLConnection.CreateDBConnectionString(strCollectedDataFile);
                string strTableName = strProgramName + ".itc";

                if (!File.Exists(strCollectedDataFile))
                {
                    _strInsertQuery = null;
                }

                using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBString))
                {
                    SLConnection.Open();
                    List<string> listFields = Program.ClientGetSaveFieldList();
                    string[] strDatas = strRecord.Split(new string[] { "\t" }, StringSplitOptions.None);
                    // Only as many columns are set as both lists have. With fields Qty, Item, Lot
                    // and the record 8<tab>Bolt, iCols is 2 and Lot keeps its stored value.
                    int iCols = Math.Min(listFields.Count, strDatas.GetLength(0));
                    StringBuilder sb = new StringBuilder(256);
                    sb.Append("UPDATE [");
                    sb.Append(strTableName);
                    sb.Append("] ");
                    sb.Append(" SET ");
                    for (int i = 0; i < iCols; i++)
                    {
                        if (i > 0)
                        {
                            sb.Append(", ");
                        }
                        sb.Append("[");
                        sb.Append(listFields[i]);
                        // The Update_ prefix keeps these parameters apart from match parameters on
                        // the same field, as in UpdateCollect.
                        sb.Append("] = @Update_");
                        sb.Append(listFields[i].Replace('.', '_'));
                    }
                    if (!bUpdateAll || MatchList.Count > 0)
                    {
                        sb.Append(" WHERE UID IN (SELECT ");
                        sb.Append(" UID FROM [");
                        sb.Append(strTableName);
                        sb.Append("] ");
                        if (MatchList.Count > 0)
                        {
                            sb.Append(" WHERE ");
                            for (int i = 0; i < MatchList.Count; i++)
                            {
                                ValidationFiles.ITValidationMatchParam prm = MatchList[i];
                                if (i > 0)
                                {
                                    sb.Append(" AND ");
                                }
                                sb.Append("[");
                                sb.Append(prm.Key);
                                sb.Append("] = @");
                                sb.Append(prm.Key.Replace('.', '_'));
                            }
                        }
                        sb.Append(" ORDER BY UID ");
                        if (!bUpdateAll)
                        {
                            sb.Append(" LIMIT 1 ");
                        }
                        sb.Append(") ");
                    }
                    using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                    {
                        for (int i = 0; i < iCols; i++)
                        {
                            cmd.Parameters.AddWithValue("@Update_" + listFields[i].Replace('.', '_'), strDatas[i]);
                        }
                        foreach (ValidationFiles.ITValidationMatchParam prm in MatchList)
                        {
                            cmd.Parameters.AddWithValue("@" + prm.Key.Replace('.', '_'), prm.Value);
                        }
                        iRowsUpdated = GlobalHelpers.SafeInt(cmd.ExecuteNonQuery());
                    }
                }
                if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware != null)
                {
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.CollectedDataUpdated();
                }
            }
            catch (Exception ex)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly(string.Empty, ex, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(ex);
                }
            }
            return iRowsUpdated;
        }

        /// <summary>
        /// Loads one matching row into the named script list as column name/value pairs, taking the
        /// oldest match forward and the newest backward. ListClear runs first, so no pairs are
        /// added when nothing matches or the query throws. Returns true only when a row was found.
        /// </summary>
        public bool LookupCollectList(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, ITProgramCore Program, bool bForwardLookup, string strListName, ValidationFiles.ITValidationMatchList MatchList)
        {
            
            bool bGood = false;
            try
            {
                string strCollectedDataFile = CollectedDataSQLite.GetCollectedDataFileName(strProgramName, strITBPath);
                string strDBString = SqliteCore.SLConnection.CreateDBConnectionString(strCollectedDataFile);
                string strTableName = strProgramName + ".itc";

                if (!File.Exists(strCollectedDataFile))
                {
                    _strInsertQuery = null;
                }

                Program.ScriptLists.ListClear(strListName);

                using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBString))
                {
                    SLConnection.Open();
                    StringBuilder sb = new StringBuilder(256);
                    sb.Append("SELECT * FROM [");
                    sb.Append(strTableName);
                    sb.Append("] ");
                    if (MatchList.Count > 0)
                    {
                        sb.Append(" WHERE ");
                        for (int i = 0; i < MatchList.Count; i++)
                        {
                            ValidationFiles.ITValidationMatchParam prm = MatchList[i];
                            if (i > 0)
                            {
                                sb.Append(" AND ");
                            }
                            sb.Append("[");
                            sb.Append(prm.Key);
                            sb.Append("] = @");
                            sb.Append(prm.Key.Replace('.', '_'));
                        }
                    }
                    sb.Append(" ORDER BY UID ");
                    if (!bForwardLookup)
                    {
                        sb.Append("DESC ");
                    }
                    sb.Append(" LIMIT 1 ");
                    using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                    {
                        foreach (ValidationFiles.ITValidationMatchParam prm in MatchList)
                        {
                            cmd.Parameters.AddWithValue("@" + prm.Key.Replace('.', '_'), prm.Value);
                        }
                        System.Data.DataTable dbResults = new System.Data.DataTable("Results");
                        SqliteCore.SLHelpers.FillDatatable(cmd.GetPrivateObject() as SQLiteCommand, dbResults);
                        if (dbResults.Rows.Count > 0)
                        {
                            foreach (System.Data.DataColumn dc in dbResults.Columns)
                            {
                                Program.ScriptLists.ListAdd(strListName, dc.ColumnName, GlobalHelpers.SafeString(dbResults.Rows[0][dc.ColumnName]));
                            }
                            bGood = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly(string.Empty, ex, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(ex);
                }
            }
            return bGood;
        }

        /// <summary>
        /// Copies every matching row, oldest first, into the named script table and returns true
        /// only when at least one row matched. TableDelete runs on that name before the query.
        /// ReplaceTable receives the result even when it is empty, but it is not reached if the
        /// query throws.
        /// </summary>
        public bool LookupCollectTable(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, ITProgramCore Program, string strResultTableName, ValidationFiles.ITValidationMatchList MatchList)
        {

            bool bGood = false;
            try
            {
                string strCollectedDataFile = CollectedDataSQLite.GetCollectedDataFileName(strProgramName, strITBPath);
                string strDBString = SqliteCore.SLConnection.CreateDBConnectionString(strCollectedDataFile);
                string strTableName = strProgramName + ".itc";

                if (!File.Exists(strCollectedDataFile))
                {
                    _strInsertQuery = null;
                }

                Program.ScriptTables.TableDelete(strResultTableName);

                using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBString))
                {
                    SLConnection.Open();
                    StringBuilder sb = new StringBuilder(256);
                    sb.Append("SELECT * FROM [");
                    sb.Append(strTableName);
                    sb.Append("] ");
                    if (MatchList.Count > 0)
                    {
                        sb.Append(" WHERE ");
                        for (int i = 0; i < MatchList.Count; i++)
                        {
                            ValidationFiles.ITValidationMatchParam prm = MatchList[i];
                            if (i > 0)
                            {
                                sb.Append(" AND ");
                            }
                            sb.Append("[");
                            sb.Append(prm.Key);
                            sb.Append("] = @");
                            sb.Append(prm.Key.Replace('.', '_'));
                        }
                    }
                    // There is no LIMIT here, so all matches come back in UID order.
                    sb.Append(" ORDER BY UID ");
                    using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                    {
                        foreach (ValidationFiles.ITValidationMatchParam prm in MatchList)
                        {
                            cmd.Parameters.AddWithValue("@" + prm.Key.Replace('.', '_'), prm.Value);
                        }
                        System.Data.DataTable dbResults = new System.Data.DataTable("Results");
                        SqliteCore.SLHelpers.FillDatatable(cmd.GetPrivateObject() as SQLiteCommand, dbResults);
                        Program.ScriptTables.ReplaceTable(strResultTableName, dbResults);
                        if (dbResults.Rows.Count > 0)
                        {
                            bGood = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly(string.Empty, ex, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(ex);
                }
            }
            return bGood;
        }

        /// <summary>
        /// Applies the name/value pairs of the named script list as column assignments on the
        /// matching rows: all matches with bUpdateAll, otherwise the oldest. A list filled by
        /// LookupCollectList also carries UID, ToBeSent and SentToServer, and those are written
        /// back as well. Returns the number of rows changed. The notification runs even when no
        /// list was found.
        /// </summary>
        public int UpdateCollectList(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, ITProgramCore Program, bool bUpdateAll, string strListName, ValidationFiles.ITValidationMatchList MatchList)
        {
            
            int iRowsUpdated = 0;
            try
            {
                string strCollectedDataFile = CollectedDataSQLite.GetCollectedDataFileName(strProgramName, strITBPath);
                string strDBString = SqliteCore.SLConnection.CreateDBConnectionString(strCollectedDataFile);
                string strTableName = strProgramName + ".itc";

                if (!File.Exists(strCollectedDataFile))
                {
                    _strInsertQuery = null;
                }

                using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBString))
                {
                    SLConnection.Open();
                    List<KeyValuePair<string, string>> listFields = Program.ScriptLists.GetList(strListName);
                    // When GetList gives null, no SQL runs and 0 is returned.
                    if (listFields != null)
                    {
                        int iCols = listFields.Count;
                        StringBuilder sb = new StringBuilder(256);
                        sb.Append("UPDATE [");
                        sb.Append(strTableName);
                        sb.Append("] ");
                        sb.Append(" SET ");
                        for (int i = 0; i < iCols; i++)
                        {
                            if (i > 0)
                            {
                                sb.Append(", ");
                            }
                            sb.Append("[");
                            sb.Append(listFields[i].Key);
                            sb.Append("] = @Update_");
                            sb.Append(listFields[i].Key.Replace('.', '_'));
                        }
                        if (!bUpdateAll || MatchList.Count > 0)
                        {
                            sb.Append(" WHERE UID IN (SELECT ");
                            sb.Append(" UID FROM [");
                            sb.Append(strTableName);
                            sb.Append("] ");
                            if (MatchList.Count > 0)
                            {
                                sb.Append(" WHERE ");
                                for (int i = 0; i < MatchList.Count; i++)
                                {
                                    ValidationFiles.ITValidationMatchParam prm = MatchList[i];
                                    if (i > 0)
                                    {
                                        sb.Append(" AND ");
                                    }
                                    sb.Append("[");
                                    sb.Append(prm.Key);
                                    sb.Append("] = @");
                                    sb.Append(prm.Key.Replace('.', '_'));
                                }
                            }
                            sb.Append(" ORDER BY UID ");
                            if (!bUpdateAll)
                            {
                                sb.Append(" LIMIT 1 ");
                            }
                            sb.Append(") ");
                        }
                        using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                        {
                            for (int i = 0; i < iCols; i++)
                            {
                                cmd.Parameters.AddWithValue("@Update_" + listFields[i].Key.Replace('.', '_'), listFields[i].Value);
                            }
                            foreach (ValidationFiles.ITValidationMatchParam prm in MatchList)
                            {
                                cmd.Parameters.AddWithValue("@" + prm.Key.Replace('.', '_'), prm.Value);
                            }
                            iRowsUpdated = GlobalHelpers.SafeInt(cmd.ExecuteNonQuery());
                        }
                    }
                }
                if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware != null)
                {
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.CollectedDataUpdated();
                }
            }
            catch (Exception ex)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly(string.Empty, ex, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(ex);
                }
            }
            return iRowsUpdated;
        }

        /// <summary>
        /// Prepares a send batch in three steps. It clears ToBeSent on every row, then sets it on
        /// unsent rows that meet all MatchList entries, and finally rebuilds the clone file with a
        /// table holding just those flagged rows. UpdateSentCollect or DeleteToBeSentCollect later
        /// act on the same flags. Only the clone file deletion is guarded; other exceptions reach
        /// the caller. True means the copy statement ran.
        /// </summary>
        public bool CloneCollectedDataForSend(string strProgramName, string strITBPath, ValidationFiles.ITValidationMatchList MatchList)
        {
            bool bGood = false;
            string strCollectedDataFile = CollectedDataSQLite.GetCollectedDataFileName(strProgramName, strITBPath);
            string strDBString = SqliteCore.SLConnection.CreateDBConnectionString(strCollectedDataFile);
            string strTableName = strProgramName + ".itc";

            string strCloneDataFile = CollectedDataSQLite.GetCloneDataFileName(strITBPath);
            string strDBCloneString = SqliteCore.SLConnection.CreateDBConnectionString(strCloneDataFile);

            using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBString))
            {
                SLConnection.Open();
                {
                    StringBuilder sb = new StringBuilder(128);
                    sb.Append("UPDATE [");
                    sb.Append(strTableName);
                    sb.Append("] ");
                    // Clearing every flag first keeps rows flagged for an earlier batch out of
                    // this one.
                    sb.Append(" SET [ToBeSent] = 0 ");
                    using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
                {
                    StringBuilder sb = new StringBuilder(128);
                    sb.Append("UPDATE [");
                    sb.Append(strTableName);
                    sb.Append("] ");
                    sb.Append(" SET [ToBeSent] = 1 ");
                    // The WHERE clause already exists here, so each match entry is appended with
                    // AND. One match on Site gives WHERE CAST(COALESCE(SentToServer,0) as Int) = 0
                    // AND [Site] = @Site.
                    sb.Append(" WHERE CAST(COALESCE(SentToServer,0) as Int) = 0 ");
                    if (MatchList.Count > 0)
                    {
                        for (int i = 0; i < MatchList.Count; i++)
                        {
                            ValidationFiles.ITValidationMatchParam prm = MatchList[i];
                            sb.Append(" AND ");
                            sb.Append("[");
                            sb.Append(prm.Key);
                            sb.Append("] = @");
                            sb.Append(prm.Key.Replace('.', '_'));
                        }
                    }
                    using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                    {
                        foreach (ValidationFiles.ITValidationMatchParam prm in MatchList)
                        {
                            cmd.Parameters.AddWithValue("@" + prm.Key.Replace('.', '_'), prm.Value);
                        }
                        cmd.ExecuteNonQuery();
                    }
                }
			}
            // A failed delete is only logged; the DROP TABLE step below handles an old table still
            // left in the file.
            try
            {
                if (File.Exists(strCloneDataFile))
                {
                    File.Delete(strCloneDataFile);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
            // Open the clone data file.
            using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBCloneString))
            {
                {
                    {
                        int iCount = 0;
                        SLConnection.Open();
                        string strCheckTable = "SELECT count(name) FROM sqlite_master WHERE type='table' AND name=@TableName;";
                        using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(strCheckTable, SLConnection))
                        {
                            cmd.Parameters.AddWithValue("@TableName", strTableName);
                            iCount = GlobalHelpers.SafeInt(cmd.ExecuteScalar());
                        }
                        if (iCount > 0)
                        {
                            // Drop the table, because data already exists.
                            using (SqliteCore.SLCommand cmddrop = new SqliteCore.SLCommand("DROP TABLE [" + strTableName + "]", SLConnection))
                            {
                                cmddrop.ExecuteNonQuery();
                            }
                        }
                        StringBuilder sb = new StringBuilder(128);
                        // ATTACH and CREATE run as two statements in one command text. The source
                        // path sits inside a SQL string literal, so its single quotes are doubled.
                        // CREATE TABLE AS SELECT copies column names and data but not the source
                        // table's primary key or other constraints. The filter takes rows that are
                        // flagged and not yet sent, with NULL read as 0.
                        sb.Append("ATTACH '");
                        sb.Append(strCollectedDataFile.Replace("'", "''"));
                        sb.Append("' AS SOURCE;\r\n");
                        sb.Append("CREATE TABLE [");
                        sb.Append(strTableName);
                        sb.Append("] AS SELECT * FROM SOURCE.[");
                        sb.Append(strTableName);
                        sb.Append("] WHERE CAST(COALESCE(ToBeSent,0) as Int) <> 0 AND CAST(COALESCE(SentToServer,0) as Int) = 0;");
                        using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                        {
                            cmd.ExecuteNonQuery();
                            bGood = true;
                        }
                    }
                }
            }
            return bGood;
        }
        /// <summary>
        /// Counts rows in the main data file that are not yet marked sent, counting a NULL flag as
        /// unsent. Exceptions reach the caller.
        /// </summary>
        public int CountCollectedDataForSend(string strProgramName, string strITBPath)
        {
            int iCount = 0;
            string strCollectedDataFile = CollectedDataSQLite.GetCollectedDataFileName(strProgramName, strITBPath);
            string strDBString = SqliteCore.SLConnection.CreateDBConnectionString(strCollectedDataFile);
            string strTableName = strProgramName + ".itc";

            string strCloneDataFile = CollectedDataSQLite.GetCloneDataFileName(strITBPath);
            string strDBCloneString = SqliteCore.SLConnection.CreateDBConnectionString(strCloneDataFile);

            using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBString))
            {
                SLConnection.Open();
                {
                    StringBuilder sb = new StringBuilder(128);
                    sb.Append("SELECT COUNT(*) FROM [");
                    sb.Append(strTableName);
                    sb.Append("] WHERE CAST(COALESCE(SentToServer,0) as Int) = 0 ");
                    using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                    {
                        iCount = GlobalHelpers.SafeInt(cmd.ExecuteScalar());
                    }
                }
            }
            return iCount;
        }

        /// <summary>
        /// Returns the distinct non-blank values of one field from the program's table in the file
        /// at strCloneITCXFile. DISTINCT runs before trimming, so ' a' and 'a' both come back as
        /// 'a'. If reading fails partway, the values gathered so far are returned.
        /// </summary>
        public List<string> LookupImageFilesFromClone(string strProgramName, string strCloneITCXFile, string strFieldName)
        {
            List<string> listValues = new List<string>();
            try
            {
                string strDBString = SqliteCore.SLConnection.CreateDBConnectionString(strCloneITCXFile);
                string strTableName = strProgramName + ".itc";

                using (SqliteCore.SLConnection SLConnection = new SqliteCore.SLConnection(strDBString))
                {
                    SLConnection.Open();
                    StringBuilder sb = new StringBuilder(256);
                    sb.Append("SELECT DISTINCT [");
                    sb.Append(strFieldName);
                    sb.Append("] FROM [");
                    sb.Append(strTableName);
                    sb.Append("]");
                    using (SqliteCore.SLCommand cmd = new SqliteCore.SLCommand(sb.ToString(), SLConnection))
                    {
                        using (SqliteCore.SLDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                string strValue = GlobalHelpers.SafeString(reader[strFieldName]).Trim();
                                if (strValue.Length > 0)
                                {
                                    listValues.Add(strValue);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
            return listValues;
        }
    }
}
