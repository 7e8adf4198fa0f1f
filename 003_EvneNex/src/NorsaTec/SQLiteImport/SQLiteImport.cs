/*
 * Creates an SQLite database file for a validation file, with one table whose columns follow the
 * validation file's field list and one index per defined index. The file path and the table name
 * both come from the file-name part of the validation file's FileName design value.
 * RecreateDatabaseAndTable must run before CreateIndexes, and each opens its own connection from
 * the same path. CreateInsertQueryText and AddInsertQueryParameters work as a pair: placeholder
 * @FieldN and parameter N both stand for listFields[N], so values can be set by field position.
 */
using System;
using System.Text;
using System.Data;
using EvneNex;
using EvneNex.ValidationFiles;
using NorsaTec.SqliteCore;
using System.IO;

namespace NorsaTec.SQLiteImport
{
    class SQLiteImport
    {
        #region Protected Methods

        /// <summary>
        /// Appends ".dbval" to the file name and places it in the program's ITB directory, or in
        /// strDatabasePath when that is given. For example, "C:\data\parts.csv" with no override
        /// gives "&lt;ITB directory&gt;\parts.csv.dbval".
        /// </summary>
        public string CreateDBFileName(ITProgramCore Program, ITValidationFile ValFile, string strDatabasePath)
        {
            string strResult = "";
            string strFilename = System.IO.Path.GetFileName(ValFile.FileName.DesignValue);
            // Only the file name is kept, so validation files with the same name in different
            // folders map to the same database file.
            strFilename = strFilename + ".dbval";

            if (String.IsNullOrEmpty(strDatabasePath))  // Default Directory
            {
                strResult = System.IO.Path.Combine(Program.GetITBDirectory(), strFilename);
            }
            else                        // Database Direcotry Override
            {
                strResult = System.IO.Path.Combine(strDatabasePath, strFilename);
            }

            return strResult;
        }

        /// <summary>
        /// Gives the same name as CreateDBFileName without the ".dbval" suffix, such as
        /// "parts.csv". Every SQL statement wraps it in square brackets because the name can
        /// contain dots or spaces.
        /// </summary>
        protected string TableName(ITValidationFile ValFile)
        {
            return System.IO.Path.GetFileName(ValFile.FileName.DesignValue);
        }

        /// <summary>
        /// Leaves an empty table at strSLDatabasePath. Failures while deleting the old file or
        /// dropping the old table are ignored, but a failing CREATE TABLE throws to the caller.
        /// </summary>
        protected void RecreateDatabaseAndTable(ITProgramCore Program, ITValidationFile ValFile, string strSLDatabasePath)
        {
            if (File.Exists(strSLDatabasePath))
            {
                // If the file is locked and cannot be deleted, it stays in place. The DROP TABLE
                // below then clears the old table, and SQLite drops that table's indexes with it.
                try { File.Delete(strSLDatabasePath); }
                catch { }
            }

            // Opening the connection creates the database file when it does not exist.
            using (SLConnection slConn = new SLConnection(SLConnection.CreateDBConnectionString(strSLDatabasePath)))
            {
                slConn.Open();

                // Delete the Table from the Database
                StringBuilder sbSQL = new StringBuilder(256);

                sbSQL.Append("DROP TABLE IF EXISTS [");
                sbSQL.Append(TableName(ValFile));
                sbSQL.Append("]");

                using (SLCommand slCmd = new SLCommand(sbSQL.ToString(), slConn))
                {
                    try { slCmd.ExecuteNonQuery(); }
                    catch { }
                }

                // Create the Table in the Database
                sbSQL = new StringBuilder(256);

                sbSQL.Append("CREATE TABLE [");
                sbSQL.Append(TableName(ValFile));
                sbSQL.Append("] (");

                for (int i = 0; i < ValFile.listFields.Count; i++)
                {
                    if (i > 0) { sbSQL.Append(", "); }

                    ITValidationFileField ValFileField = ValFile.listFields[i];

                    // Binary fields become nullable BLOB columns. Text fields and every other
                    // field type become TEXT columns that compare without regard to case and
                    // default to an empty string. Fields Code (Text) and Image (Binary) give
                    // "CREATE TABLE [parts.csv] ([Code] TEXT NULL COLLATE NOCASE DEFAULT '' ,
                    // [Image] BLOB NULL) ".
                    switch (ValFileField.FieldType.DesignValue)
                    {
                        case ITValidationFileField.ValidationFieldType.Binary:
                            sbSQL.Append("[");
                            sbSQL.Append(ValFileField.FieldName.DesignValue);
                            sbSQL.Append("] BLOB NULL");
                            break;

                        case ITValidationFileField.ValidationFieldType.Text:
                        default:
                            sbSQL.Append("[");
                            sbSQL.Append(ValFileField.FieldName.DesignValue);
                            sbSQL.Append("] TEXT NULL COLLATE NOCASE DEFAULT '' ");
                            break;
                       }
                }

                // With no fields the column list is "()", which SQLite rejects, so ExecuteNonQuery
                // throws.
                sbSQL.Append(") ");

                using (SLCommand slCmd = new SLCommand(sbSQL.ToString(), slConn))
                {
                    slCmd.ExecuteNonQuery();
                }
            }
        }

        protected string CreateInsertQueryText (ITValidationFile ValFile)
        {
            StringBuilder sbSQL = new StringBuilder(256);

            sbSQL = new StringBuilder(256);
            sbSQL.Append("INSERT INTO [");
            sbSQL.Append(TableName(ValFile));
            sbSQL.Append("] (");

            for (int i = 0; i < ValFile.listFields.Count; i++)
            {
                if (i > 0) { sbSQL.Append(", "); }
                sbSQL.Append("[");
                sbSQL.Append(ValFile.listFields[i].FieldName.DesignValue);
                sbSQL.Append("]");
            }

            sbSQL.Append(") ");
            sbSQL.Append(" VALUES (");

            for (int i = 0; i < ValFile.listFields.Count; i++)
            {
                if (i > 0) { sbSQL.Append(", "); }
                sbSQL.Append("@Field" + i.ToString());
            }

            sbSQL.Append(") ");

            return sbSQL.ToString();
        }

        /// <summary>
        /// Adds one parameter per field, in the same order and with the same names as the
        /// placeholders from CreateInsertQueryText. Binary fields get DbType.Binary and all other
        /// fields get DbType.String. Values are assigned later through SLParameters.SetValue by
        /// name or by index.
        /// </summary>
        protected void AddInsertQueryParameters(SLCommand slCmd, ITValidationFile ValFile)
        {
            for (int i = 0; i < ValFile.listFields.Count; i++)
            {
                DbType FieldType = DbType.String;
                if (ValFile.listFields[i].FieldType.DesignValue == ITValidationFileField.ValidationFieldType.Binary)
                { FieldType = DbType.Binary; }

                slCmd.Parameters.Add("@Field" + i.ToString(), FieldType);
            }
        }

        /// <summary>
        /// Needs the table to exist already. Each index is named "Index" plus its position in
        /// listIndexes, and the database is recreated first, so these names do not collide with
        /// indexes left from an earlier run.
        /// </summary>
        protected void CreateIndexes(ITValidationFile ValFile, string strSLDatabasePath)
        {
            using (SLConnection slConn = new SLConnection(SLConnection.CreateDBConnectionString(strSLDatabasePath)))
            {
                slConn.Open();

                // Create Indexes for Search On
                foreach (ITValidationFileIndex ValFileIndex in ValFile.listIndexes)
                {
                    if (ValFileIndex.listFields.Count > 0)
                    {
                        int iFieldCount = 0;
                        StringBuilder sbIndex = new StringBuilder(128);
                        sbIndex.Append("CREATE INDEX Index");
                        // The position is taken from listIndexes, so index 2 with fields Code and
                        // Name gives "CREATE INDEX Index2 ON [parts.csv] ([Code] , [Name] )".
                        sbIndex.Append(ValFile.listIndexes.IndexOf(ValFileIndex).ToString());
                        sbIndex.Append(" ON [");
                        sbIndex.Append(TableName(ValFile));
                        sbIndex.Append("] (");

                        foreach(ITValidationFileField Field in ValFileIndex.listFields)
                        {
                            // Fields with an empty name are left out. An index whose fields all
                            // have empty names gives no statement at all.
                            if (!String.IsNullOrEmpty(Field.FieldName.DesignValue))
                            {
                                if (iFieldCount > 0) 
                                { 
                                    sbIndex.Append(", "); 
                                }
                                
                                sbIndex.Append("[");
                                sbIndex.Append(Field.FieldName.DesignValue);
                                sbIndex.Append("] ");
                                iFieldCount++;
                            }
                        }

                        sbIndex.Append(")");

                        if (iFieldCount > 0)
                        {
                            using (SLCommand slCmd = new SLCommand(sbIndex.ToString(), slConn))
                            {
                                // A failing CREATE INDEX is ignored, so later indexes are still
                                // attempted.
                                try { slCmd.ExecuteNonQuery(); }
                                catch { }
                            }
                        }
                    }
                }
            }
        }
        #endregion

    }
}
