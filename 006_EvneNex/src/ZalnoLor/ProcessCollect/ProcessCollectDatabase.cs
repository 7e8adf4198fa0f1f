using ZalnoLor.DataCore;
using JalvoVan;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using static EvneNex.Elements.ITInput;
using System;
using System.Data;
using System.IO;
using System.Text;

namespace ZalnoLor.ProcessCollect
{
    using DeviceAuthentication = JalvoVan.DeviceAuthentication; // not the client's global DeviceAuthentication
    /// <summary>
    /// Writes each collected record as one parameterised INSERT into the configured download table.
    /// The statement text is built once in InitializeCollect and reused for every record.
    /// </summary>
    internal class ProcessCollectDatabase : ProcessCollectBase
    {
        /// <summary>
        /// The different supported field types in the database connection.
        /// </summary>
        enum DatabaseFieldTypes
        {
            /// <summary>
            /// A simple text field, numeric converted to string, etc.
            /// </summary>
            TextField,
            /// <summary>
            /// A field representing a GUID identifier.
            /// </summary>
            GUID,
            /// <summary>
            /// A field representing a timestamp date or date and time.
            /// </summary>
            DateTime,
            /// <summary>
            /// A field representing a numeric value only.
            /// </summary>
            Numeric
        }
        /// <summary>
        /// The schema of the download table.
        /// </summary>
        private DataTable _dtSchema = null;

        /// <summary>
        /// The column name and data type mapping of the collect record to the program options.
        /// </summary>
        private ZOrderedDictionary _Mapping = null;

        /// <summary>
        /// Builds the SQL insert query when the isntance is created for re-use with every sent record.
        /// </summary>
        private StringBuilder _sbInsertQuery = new StringBuilder(128);

        /// <summary>
        /// The current master connection string being used for the Collection. Allow for overriding the master connection string
        /// via override ini. 
        /// </summary>
        private string _ConnectionStringRunningValue = "";
        /// <summary>
        /// Default constructor of the class.
        /// </summary>
        public ProcessCollectDatabase()
        {
        }

        /// <summary>
        /// Default Dispose function.
        /// </summary>
        public override void Dispose()
        {
            // Releases the mutex handle held by the base class.
            base.Dispose();
        }

        /// <summary>
        /// Determine whether a path resolves to a location within the given folder.
        /// </summary>
        /// <param name="strFolder">The base folder, which may be empty or relative.</param>
        /// <param name="strPath">The path to check.</param>
        /// <returns>If the path is located within the folder.</returns>
        private static bool IsPathInsideFolder(string strFolder, string strPath)
        {
            // An empty folder resolves against the current working directory, so the check never
            // compares against an empty prefix.
            string strBase = Path.GetFullPath(string.IsNullOrEmpty(strFolder) ? "." : strFolder);
            if (!strBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                // The trailing separator stops a sibling folder such as "C:\data2" from passing as
                // inside "C:\data".
                strBase += Path.DirectorySeparatorChar;
            }
            // GetFullPath collapses ".." segments, so a name like "..\x" that climbs out of the
            // folder fails the prefix test.
            string strFull = Path.GetFullPath(strPath);
            return strFull.StartsWith(strBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Initialize the ability to save collected Omni Database Download operations. Since only one instance of the class
        /// is created database queries can be prepared here to decrease the processing time on extensive sent data.
        /// </summary>
        /// <param name="Authentication">Device authentication information to be passed along to events from the collected data.</param>
        /// <param name="ServerConfig">The server configuration information to be passed along to events from the collected data.</param>
        /// <param name="Program">The currently loaded program.</param>
        public override void InitializeCollect(DeviceAuthentication Authentication, ServerConfiguration ServerConfig, ITProgramCore Program)
        {
            // Default to ODBC or MSSQL
            string strFieldEscapeStart = "[";
            string strFieldEscapeEnd = "]";
            // The escape characters wrap both the table name and every column name in the INSERT.
            // Nothing is set means identifiers are written bare.
            switch (Program.SQLFieldEscapes.DesignValue)
            {
                case ITGlobalEnums.DatabaseFieldEscapes.Nothing:
                    strFieldEscapeStart = "";
                    strFieldEscapeEnd = "";
                    break;
                case ITGlobalEnums.DatabaseFieldEscapes.BackTick:
                    strFieldEscapeStart = "`";
                    strFieldEscapeEnd = "`";
                    break;
                case ITGlobalEnums.DatabaseFieldEscapes.DoubleQuote:
                    strFieldEscapeStart = "\"";
                    strFieldEscapeEnd = "\"";
                    break;
            }

            // Get the mapping of database columns to program options to save the data collection into.
            _Mapping = Program.ClientGetFieldMapping();

            // Update any fields names from the applicable program ini file.
            for (int i = 0; i < _Mapping.Count; i++)
            {
                // Entries that are not ITInputNameSize are skipped here and in every later loop
                // over the mapping.
                ITInputNameSize iisInputName = _Mapping.GetAt(i) as ITInputNameSize;
                if (iisInputName != null)
                {
                    // Override the destination field from the ini file using (Program, item, designvalue, designfullpath)
                    string strReplace = OverrideINI.GetOverrideINIParameter("Program", _Mapping.GetKeyAt(i).ToString(), iisInputName.Name, Program.sProgramFullPath);
                    // Only replace valid strings from the ini file.
                    if (string.IsNullOrWhiteSpace(strReplace) == false)
                    {
                        // Update the name of the column to be used in the insert statement.
                        iisInputName.Name = strReplace;
                    }
                }
            }

            // Allow the master connection string to be overridden in the program ini.
            _ConnectionStringRunningValue = OverrideINI.GetOverrideINIParameter("Program", "MasterConnection", Program.DatabaseName.DesignValue, Program.sProgramFullPath);
            // Allow the download specific connection string to be overridden in the program ini.
            _ConnectionStringRunningValue = OverrideINI.GetOverrideINIParameter("Program", "Download", _ConnectionStringRunningValue, Program.sProgramFullPath);
            // Decrypt the connection string if neccesary.
            _ConnectionStringRunningValue = ValidationFiles.DecryptDecodeConnectionString(Program, _ConnectionStringRunningValue);
            // Translate Override ini variables to actual values
            _ConnectionStringRunningValue = OverrideINI.TranslateOverrideINIVariable(_ConnectionStringRunningValue);

            // Allow the download specific table name to be overridden in the program ini.
            string strDownloadTable = OverrideINI.GetOverrideINIParameter("Program", "DownloadTable", Program.TableName.DesignValue, Program.sProgramFullPath);

            // Open the database connection for verifying the target table exists in the remote database.
            using (ITConnection cn = new ITConnection(_ConnectionStringRunningValue))
            {
                cn.Open();

                // Get the schema for the destination column validations.
                string[] strDefaultRestrictions = { null, null, strDownloadTable, null };
                // The restriction array is catalog, schema, table and column. Only the table is
                // restricted, so a table with the same name in another schema adds its columns
                // too.
                _dtSchema = cn.GetSchema("Columns", strDefaultRestrictions);

                // Build the Insert SQL query to reuse when saving collected data.
                _sbInsertQuery.Append("INSERT INTO ");
                _sbInsertQuery.Append(strFieldEscapeStart);
                _sbInsertQuery.Append(strDownloadTable);
                _sbInsertQuery.Append(strFieldEscapeEnd);
                _sbInsertQuery.Append(" (");

                // Add each mapped SQL field to be used with this collection program.
                bool bAppendComma = false;
                // A column is written into the statement only when the schema has a matching
                // COLUMN_NAME. The VALUES loop and SaveCollectedRecord repeat exactly this filter,
                // so the three stay aligned.
                for (int iField = 0; iField < _Mapping.Count; iField++)
                {
                    // Get the current mapped Download SQL field name from the program settings.
                    ITInputNameSize iisInputName = _Mapping.GetAt(iField) as ITInputNameSize;
                    // Ignore any dirty configuration settings.
                    if (iisInputName != null && iisInputName.Name.Length > 0)
                    {
                        // Verify the SQL field mapped to, which was already checked that the end length of the field is correct, actually exists within
                        // the database target.
                        if (_dtSchema.Select("COLUMN_NAME = '" + iisInputName.Name + "'").Length != 0)
                        {
                            // If not the first field then also add a comma befopre the next field name is added.
                            if (bAppendComma)
                            {
                                _sbInsertQuery.Append(", ");
                            }
                            _sbInsertQuery.Append(strFieldEscapeStart);
                            _sbInsertQuery.Append(iisInputName.Name);
                            _sbInsertQuery.Append(strFieldEscapeEnd);
                            _sbInsertQuery.Append(" ");
                            bAppendComma = true;
                        }
                        else
                        {
                            LogActivity.LogEvent(Authentication, ServerConfig,
                                LogActivity.LogEntryType.Warning,
                                LogEntryID.LogEntryIDs.ProcessCollectDatabaseInsertQuery,
                                "Collected Data Mapped to Missing Field: " + iisInputName.Name);
                        }
                    }
                }
                // With no valid columns at all, the statement ends up as "INSERT INTO t () VALUES
                // ()" and fails only when it is executed.
                _sbInsertQuery.Append(") ");

                // Add the VALUES section of the INSERT INTO query where the parameterized values are added for each mapped field name configured.
                _sbInsertQuery.Append(" VALUES (");

                // Add each parameter for each column on the destination target based on the database type active with the connection.
                bAppendComma = false;
                // This loop must skip exactly the same entries as the column loop above. Otherwise
                // the number of placeholders would differ from the number of columns.
                for (int iField = 0; iField < _Mapping.Count; iField++)
                {
                    // Get the current mapped Download SQL field name from the program settings.
                    ITInputNameSize iisInputName = _Mapping.GetAt(iField) as ITInputNameSize;
                    // Ignore any dirty configuration settings.
                    if (iisInputName != null && iisInputName.Name.Length > 0)
                    {
                        // Verify the SQL field mapped to, which was already checked that the end length of the field is correct, actually exists within
                        // the database target.
                        if (_dtSchema.Select("COLUMN_NAME = '" + iisInputName.Name + "'").Length != 0)
                        {
                            // If not the first field then also add a comma befopre the next field name is added.
                            if (bAppendComma)
                            {
                                _sbInsertQuery.Append(", ");
                            }
                            // Defined SQL parameter formats based on the database type target.
                            switch (cn.DatabaseType)
                            {
                                // SQL Server takes named parameters. Dots are replaced because
                                // they cannot appear in a parameter name, so the column "a.b"
                                // becomes "@a_b". SaveCollectedRecord uses the same rename.
                                case ITConnection.DatabaseTypes.MSSQL:
                                    // Change dots for underscores
                                    _sbInsertQuery.Append("@" + iisInputName.Name.Replace('.', '_'));
                                    break;
                                default:
                                    // ODBC and OLEDB use positional "?" markers. There, the order
                                    // in which parameters are added later must match the column
                                    // order above.
                                    _sbInsertQuery.Append("?");
                                    break;
                            }
                            bAppendComma = true;
                        }
                    }
                }
                _sbInsertQuery.Append(") ");
            }
        }

        /// <summary>
        /// Save the data collected with the program design mode set to Omni Database Download.
        /// </summary>
        /// <param name="strTokenFolder">The full path of the files associated with this collection and selected program on the server.</param>
        /// <param name="Program">The current running program.</param>
        /// <param name="zodValues">The data collected in the desired order from the client.</param>
        public override void SaveCollectedRecord(DeviceAuthentication Authentication, ServerConfiguration ServerConfig, string strTokenFolder, ITProgramCore Program, ZOrderedDictionary zodValues)
        {
            // Isolate database processing if desired.
            if (Program.IsolateDBConnections.DesignValue)
            {
                // The lock spans the whole connect-and-insert sequence. When IsolateDBConnections
                // is set, only one inserter runs at a time across every process that shares the
                // named mutex.
                LockMutex();
            }
            try
            {
                // Validate there is a connection string configured, or default to the written connection string.
                if (string.IsNullOrWhiteSpace(_ConnectionStringRunningValue))
                {
                    // If initialisation left no connection string, the raw DatabaseName value is
                    // used. It does not go through the ini override or decryption steps.
                    _ConnectionStringRunningValue = Program.DatabaseName.DesignValue;
                }

                // Prepare the connection to the remote database.
                using (ITConnection cn = new ITConnection(_ConnectionStringRunningValue))
                {
                    cn.Open();

                    // Create a new instance of the command based with the insert query built during the Initilaization of the Collect Process.
                    using (ITCommand cmdCommand = new ITCommand(_sbInsertQuery.ToString(), cn))
                    {
                        // Add the parameters to the groowing insert statement, based on the values collected from the clients and validated by the download
                        // database table destinations and mapping.
                        for (int iField = 0; iField < _Mapping.Count; iField++)
                        {
                            // Get the current mapped Download SQL field name from the program settings.
                            ITInputNameSize iisInputName = _Mapping.GetAt(iField) as ITInputNameSize;
                            // Ignore any dirty configuration settings.
                            if (iisInputName != null && iisInputName.Name.Length > 0)
                            {
                                // Retrieve the value that was collected for the same named field as from the destination mapping.
                                object objValue;
                                // A mapped field that is missing from the collected values is bound
                                // as NULL. With positional markers, every later value then still
                                // binds to its own column.
                                if (zodValues.TryGetValue(_Mapping.GetKeyAt(iField).ToString(), out objValue))
                                {
                                    // Verify the SQL field mapped to, which was already checked that the end length of the field is correct, actually exists within
                                    // the database target.
                                    DataRow[] objSchemaRows = _dtSchema.Select("COLUMN_NAME = '" + iisInputName.Name + "'");
                                    if (objSchemaRows.Length != 0)
                                    {
                                        // The mapping key decides whether the value is a
                                        // timestamp, not the column type. Only the key named
                                        // "Timestamp" is reformatted as text here.
                                        string strValue = GlobalHelpers.SafeString(objValue);

                                        // If this value needs to be converted for timestamp changes.
                                        if (_Mapping.GetKeyAt(iField).ToString() == "Timestamp")
                                        {
                                            // The reformatted text applies to text and numeric
                                            // columns. Date columns reparse the original value
                                            // further down.
                                            strValue = ConvertTimestamp(Program, strValue);
                                        }

                                        // Special handeling of image file fields.
                                        if (iisInputName.ImageFile)
                                        {
                                            switch (cn.DatabaseType)
                                            {
                                                case ITConnection.DatabaseTypes.MSSQL:
                                                    // Mark the Image Field to the the value if the destination column is the image type.
                                                    if (string.Compare(GlobalHelpers.SafeString(objSchemaRows[0]["DATA_TYPE"]), "image", true) == 0
                        || string.Compare(GlobalHelpers.SafeString(objSchemaRows[0]["DATA_TYPE"]), "varbinary", true) == 0)
                                                    {
                                                        // DBImageField is set on the shared mapping object
                                                        // and is never cleared here. Once a column is seen
                                                        // as binary, it is treated as binary for every later
                                                        // record.
                                                        iisInputName.DBImageField = true;
                                                    }
                                                    break;
                                                case ITConnection.DatabaseTypes.ODBC:
                                                    // Mark the Image Field to the the value if the destination column is the image type.
                                                    if (GlobalHelpers.SafeInt(objSchemaRows[0]["DATA_TYPE"]) == -4
                        || GlobalHelpers.SafeInt(objSchemaRows[0]["DATA_TYPE"]) == -3)
                                                    {
                                                        iisInputName.DBImageField = true;
                                                    }
                                                    break;
                                                case ITConnection.DatabaseTypes.OLEDB:
                                                    // Mark the Image Field to the the value if the destination column is the image type.
                                                    if (GlobalHelpers.SafeInt(objSchemaRows[0]["DATA_TYPE"]) == 128)
                                                    {
                                                        iisInputName.DBImageField = true;
                                                    }
                                                    break;
                                            }

                                            // If the data should be stored in the database then read the file in and convert to a blob.
                                            string strImagePath = Path.Combine(strTokenFolder, strValue);
                                            if (iisInputName.DBImageField)
                                            {
                                                // Conver the file to a binary BLOB if supported by the field, otherwise by default store the NULL value.
                                                object objImageValue = DBNull.Value;
                                                try
                                                {
                                                    // The file is read only if the combined path stays
                                                    // within the token folder. This holds even when the
                                                    // collected name is absolute, because Path.Combine
                                                    // then returns that name alone.
                                                    if (IsPathInsideFolder(strTokenFolder, strImagePath) && File.Exists(strImagePath))
                                                    {
                                                        using (FileStream objReader = File.Open(strImagePath, FileMode.Open, FileAccess.Read))
                                                        {
                                                            byte[] aryBytesImage = new byte[objReader.Length];
                                                            // The cast limits a single image to what fits in an
                                                            // int (about 2 GB). The byte count returned by Read
                                                            // is not checked.
                                                            objReader.Read(aryBytesImage, 0, (int)objReader.Length);
                                                            objImageValue = aryBytesImage;
                                                        }
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    LogActivity.LogEvent(Authentication, ServerConfig,
                                                        LogActivity.LogEntryType.Warning,
                                                        LogEntryID.LogEntryIDs.ProcessCollectDatabaseImageReadException,
                                                        "Unable to read the image file: " + strImagePath + ", " + ex.Message);
                                                }
                                                // Parmeterize the image value with the file name selcted.
                                                cmdCommand.Parameters.Add("@" + iisInputName.Name.Replace('.', '_'), DbType.Binary);
                                                // The parameter is always named, even though ODBC
                                                // and OLEDB bind by position. Because it is added in
                                                // mapping order, the position still matches the
                                                // column.
                                                cmdCommand.Parameters.SetValue("@" + iisInputName.Name.Replace('.', '_'), objImageValue);
                                            }
                                            // If we are not storing the image in the database, then just parameterize the value to the file name.
                                            else
                                            {
                                                // Parmeterize the image value with the file name selcted.
                                                cmdCommand.Parameters.AddWithValue("@" + iisInputName.Name.Replace('.', '_'), strValue);

                                                // Use the exe path since we may have a relative image path
                                                string strExeImagePath = Path.Combine(Path.GetDirectoryName(Program.sProgramFullPath), strValue);

                                                // If the data is not stored in the database then copy the file selected by the client into the
                                                // server program path.
                                                try
                                                {
                                                    // Both the source and the destination must stay
                                                    // within their own base folders. Otherwise, nothing
                                                    // is copied, but the file name is still bound as the
                                                    // column value.
                                                    if (IsPathInsideFolder(strTokenFolder, strImagePath)
                                                        && IsPathInsideFolder(Path.GetDirectoryName(Program.sProgramFullPath), strExeImagePath)
                                                        && File.Exists(strImagePath))
                                                    {
                                                        // The copy overwrites any existing file with the
                                                        // same name, so the last record to arrive wins.
                                                        File.Copy(strImagePath, strExeImagePath, true);
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    LogActivity.LogEvent(Authentication, ServerConfig,
                                                        LogActivity.LogEntryType.Warning,
                                                        LogEntryID.LogEntryIDs.ProcessCollectDatabaseImageCopyException,
                                                        "Unable to copy the image file to: " + strExeImagePath + ", " + ex.Message);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // TextField is the fallback for any column type not
                                            // listed below, so the value is then bound as text.
                                            DatabaseFieldTypes eDatabaseFieldtype = ProcessCollectDatabase.DatabaseFieldTypes.TextField;

                                            // Get the string representation and convert the type from that database type we are connected to
                                            // into a compatable type for data retreival.
                                            object objForceValue = "";
                                            // Each provider reports DATA_TYPE differently: SQL
                                            // Server gives a type name, while ODBC and OLEDB give
                                            // numeric type codes.
                                            switch (cn.DatabaseType)
                                            {
                                                case ITConnection.DatabaseTypes.MSSQL:
                                                    // http://msdn.microsoft.com/en-us/library/ms187752.aspx Data Types (Transact-SQL)
                                                    switch (GlobalHelpers.SafeString(objSchemaRows[0]["DATA_TYPE"]).ToLower())
                                                    {
                                                        case "uniqueidentifier":
                                                            eDatabaseFieldtype = DatabaseFieldTypes.GUID;
                                                            break;
                                                        case "date":
                                                        case "datetime":
                                                        case "datetime2":
                                                        case "datetimeoffset":
                                                        case "smalldatetime":
                                                        case "time":
                                                            eDatabaseFieldtype = DatabaseFieldTypes.DateTime;
                                                            break;
                                                        case "bigint":
                                                        case "numeric":
                                                        case "bit":
                                                        case "smallint":
                                                        case "decimal":
                                                        case "smallmoney":
                                                        case "int":
                                                        case "tinyint":
                                                        case "money":
                                                        case "float":
                                                        case "real":
                                                            eDatabaseFieldtype = DatabaseFieldTypes.Numeric;
                                                            break;
                                                    }
                                                    break;
                                                case ITConnection.DatabaseTypes.ODBC:
                                                    switch (GlobalHelpers.SafeInt(objSchemaRows[0]["DATA_TYPE"]))
                                                    {
                                                        // See: http://msdn.microsoft.com/en-us/library/ms711251.aspx ODBC Data Types
                                                        case 0:
                                                            // SQL_UNKNOWN_TYPE
                                                            break;
                                                        case 1:
                                                            // SQL_CHAR
                                                            break;
                                                        case -8:
                                                            // SQL_WCHAR
                                                            break;
                                                        case -9:
                                                            // SQL_WVARCHAR
                                                            break;
                                                        case -1:
                                                            // SQL_LONGVARCHAR
                                                            break;
                                                        case -10:
                                                            // SQL_WLONGVARCHAR
                                                            break;
                                                        case -2:
                                                            // SQL_BINARY
                                                            break;
                                                        case -3:
                                                            // SQL_VARBINARY
                                                            break;
                                                        case -4:
                                                            // SQL_LONGVARBINARY
                                                            break;
                                                        case 2:
                                                            // SQL_NUMERIC
                                                            eDatabaseFieldtype = DatabaseFieldTypes.Numeric;
                                                            break;
                                                        case -11:
                                                            // SQL_GUID
                                                        case 15:
                                                            eDatabaseFieldtype = DatabaseFieldTypes.GUID;
                                                            break;
                                                        case 3:
                                                            // SQL_DECIMAL
                                                            eDatabaseFieldtype = DatabaseFieldTypes.Numeric;
                                                            break;
                                                        case 4:
                                                            // SQL_INTEGER
                                                            eDatabaseFieldtype = DatabaseFieldTypes.Numeric;
                                                            break;
                                                        case 5:
                                                            // SQL_SMALLINT
                                                            eDatabaseFieldtype = DatabaseFieldTypes.Numeric;
                                                            break;
                                                        case 6:
                                                            // SQL_FLOAT
                                                            eDatabaseFieldtype = DatabaseFieldTypes.Numeric;
                                                            break;
                                                        case 7:
                                                            // SQL_REAL
                                                            eDatabaseFieldtype = DatabaseFieldTypes.Numeric;
                                                            break;
                                                        case -7:
                                                            // SQL_BIT
                                                            eDatabaseFieldtype = DatabaseFieldTypes.Numeric;
                                                            break;
                                                        case -6:
                                                            // SQL_TINYINT
                                                            eDatabaseFieldtype = DatabaseFieldTypes.Numeric;
                                                            break;
                                                        case -5:
                                                            // SQL_BIGINT
                                                            eDatabaseFieldtype = DatabaseFieldTypes.Numeric;
                                                            break;
                                                        case 93:
                                                            // SQL_TYPE_TIMESTAMP
                                                            eDatabaseFieldtype = DatabaseFieldTypes.DateTime;
                                                            break;
                                                    }
                                                    break;
                                                case ITConnection.DatabaseTypes.OLEDB:
                                                    // http://msdn.microsoft.com/en-us/library/windows/desktop/ms725455(v=vs.85).aspx OLEDB Types
                                                    switch (GlobalHelpers.SafeInt(objSchemaRows[0]["DATA_TYPE"]))
                                                    {
                                                        case 2:
                                                        case 3:
                                                        case 4:
                                                        case 5:
                                                        case 6:
                                                        case 11:
                                                        case 14:
                                                        case 16:
                                                        case 17:
                                                        case 18:
                                                        case 19:
                                                        case 20:
                                                        case 21:
                                                        case 131:
                                                        case 139:
                                                            eDatabaseFieldtype = DatabaseFieldTypes.Numeric;
                                                            break;
                                                        case 72:
                                                            eDatabaseFieldtype = DatabaseFieldTypes.GUID;
                                                            break;
                                                        case 133:
                                                        case 134:
                                                        case 135:
                                                            eDatabaseFieldtype = DatabaseFieldTypes.DateTime;
                                                            break;
                                                        default:
                                                            eDatabaseFieldtype = DatabaseFieldTypes.TextField;
                                                            break;
                                                    }
                                                    break;
                                            }
                                            // Based on the type field determine how the value needs to be formatted.
                                            switch (eDatabaseFieldtype)
                                            {
                                                case DatabaseFieldTypes.TextField:
                                                    objForceValue = strValue;
                                                    break;
                                                case DatabaseFieldTypes.GUID:
                                                    // A blank GUID value is stored as NULL. Text that
                                                    // will not parse is stored as Guid.Empty rather than
                                                    // rejected.
                                                    if (string.IsNullOrWhiteSpace(strValue))
                                                    {
                                                        objForceValue = DBNull.Value;
                                                    }
                                                    else
                                                    {
                                                        Guid guidValue = Guid.Empty;
                                                        if (Guid.TryParse(strValue, out guidValue))
                                                        {
                                                            objForceValue = guidValue;
                                                        }
                                                        else
                                                        {
                                                            objForceValue = Guid.Empty;
                                                        }
                                                    }
                                                    break;
                                                case DatabaseFieldTypes.DateTime:
                                                    // Check if a blank item then stuff in the database as a null value which is allowed to be null.
                                                    if (string.IsNullOrWhiteSpace(strValue))
                                                    {
                                                        objForceValue = DBNull.Value;
                                                    }
                                                    else
                                                    {
                                                        // Convert the timestamp values to dates
                                                        DateTime dtValue = DateTime.Now;
                                                        // The original collected value is parsed here, not
                                                        // the text reformatted above. This way a "Timestamp"
                                                        // field keeps its millisecond precision.
                                                        if (ConvertTimestamp(Program, GlobalHelpers.SafeString(objValue), out dtValue))
                                                        {
                                                            objForceValue = dtValue;
                                                        }
                                                        else
                                                        {
                                                            // An unparseable date is stored as NULL rather than
                                                            // as the DateTime.Now placeholder.
                                                            objForceValue = DBNull.Value;
                                                        }
                                                    }
                                                    break;
                                                case DatabaseFieldTypes.Numeric:
                                                    if (string.IsNullOrWhiteSpace(strValue))
                                                    {
                                                        objForceValue = DBNull.Value;
                                                    }
                                                    else
                                                    {
                                                        // A numeric value is bound as a string, and the
                                                        // database performs the conversion. Text that is not
                                                        // a number therefore fails when the insert runs.
                                                        objForceValue = strValue;
                                                    }
                                                    break;
                                            }
                                            cmdCommand.Parameters.AddWithValue("@" + iisInputName.Name.Replace('.', '_'), objForceValue);
                                        }
                                    }
                                }
                                else if (_dtSchema.Select("COLUMN_NAME = '" + iisInputName.Name + "'").Length != 0)
                                {
                                    cmdCommand.Parameters.AddWithValue("@" + iisInputName.Name.Replace('.', '_'), DBNull.Value);
                                }
                            }
                        }
                        try
                        {
                            // A failed insert is logged together with the statement text, and the
                            // record is then dropped. No exception reaches the caller.
                            cmdCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            LogActivity.LogEvent(Authentication, ServerConfig,
                                LogActivity.LogEntryType.Warning,
                                LogEntryID.LogEntryIDs.ProcessCollectDatabaseInsertException,
                                "Error Inserting the collected data: " + ex.Message);
                            LogActivity.LogEvent(Authentication, ServerConfig,
                                LogActivity.LogEntryType.Error,
                                LogEntryID.LogEntryIDs.ProcessCollectDatabaseInsertQuery,
                                "Insert Query: " + _sbInsertQuery?.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures to connect or to build parameters are also logged and swallowed, so the
                // caller cannot tell that the record was not saved.
                LogActivity.LogEvent(Authentication, ServerConfig, ex);
            }
            finally
            {
                // Always release the mutex if it was locked.
                if (Program.IsolateDBConnections.DesignValue)
                {
                    // This uses the same condition as the lock above, so it releases only when
                    // LockMutex was called for this record.
                    ReleaseMutex();
                }
            }
        }
    }
}
