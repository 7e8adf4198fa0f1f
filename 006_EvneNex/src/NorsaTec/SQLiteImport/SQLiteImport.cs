/*
 * Loads a validation file's records into a SQLite database that belongs to that file alone, and
 * holds the steps shared by the importers derived from it. A derived importer calls
 * CreateDBFileName to get the target path and RecreateDatabaseAndTable to start from an empty file
 * and table. It then builds one reusable insert with CreateInsertQueryText and
 * AddInsertQueryParameters, and calls CreateIndexes last, once the rows are in. The validation
 * file's field list sets the column order of the table, the insert text and the parameters alike.
 * Every table and column name goes through EscapeName and sits inside square brackets, because all
 * SQL is built by string concatenation.
 */
using System;
using System.Linq; 
using System.Text;
using System.Xml.Serialization;
using System.Data;

using EvneNex;
using EvneNex.Elements; 
using EvneNex.ValidationFiles; 

using NorsaTec.SqliteCore;


namespace NorsaTec.SQLiteImport
{
    internal class SQLiteImport
    {
        /// <summary>
        /// The database file is named after the validation file's name with ".dbval" appended. For
        /// example, a design file name of C:\data\parts.csv and an empty strDatabasePath give the
        /// program's ITB directory plus "parts.csv.dbval".
        /// </summary>
        public string CreateDBFileName(ITProgramCore Program, ITValidationFile ValFile, string strDatabasePath)
        {
            // Build the database path
            string strSLDatabasePath = "";
            // GetFileName drops the directory part, so two validation files with the same name in
            // different folders map to the same database file.
            string strDBFileName = System.IO.Path.GetFileName(ValFile.FileName.DesignValue);
            strDBFileName = strDBFileName + ".dbval";

            // A null or empty path selects the program's ITB directory. Whitespace is not treated
            // as empty here.
            if (string.IsNullOrEmpty(strDatabasePath))
            {
                strSLDatabasePath = System.IO.Path.Combine(Program.GetITBDirectory(), strDBFileName);
            }
            else
            {
                strSLDatabasePath = System.IO.Path.Combine(strDatabasePath, strDBFileName);
            }
            return strSLDatabasePath;
        }
        /// <summary>
        /// The table takes the same name as the validation file, for example "parts.csv", escaped
        /// so it can be placed inside brackets.
        /// </summary>
        protected string TableName(ITValidationFile ValFile)
        {
            return EscapeName(System.IO.Path.GetFileName(ValFile.FileName.DesignValue));
        }

        /// <summary>
        /// Doubling ']' keeps a bracketed identifier closed only by its final bracket. For example,
        /// a]b becomes a]]b, which SQLite reads back as a]b when written as [a]]b]. A null name is
        /// returned as null.
        /// </summary>
        protected static string EscapeName(string strName)
        {
            return strName == null ? strName : strName.Replace("]", "]]");
        }



        /// <summary>
        /// This must run before any insert, because the insert text and parameters assume the table
        /// has exactly the columns of ValFile.listFields, in that order.
        /// </summary>
        protected void RecreateDatabaseAndTable(ITProgramCore Program, ITValidationFile ValFile, string strSLDatabasePath)
        {
            // first delete any existing files - force new creation
            if (System.IO.File.Exists(strSLDatabasePath))
            {                
                // A failed delete, for example because the file is locked, is ignored. The DROP
                // TABLE below still removes the old table from the existing file.
                try
                {
                    System.IO.File.Delete(strSLDatabasePath);
                }
                catch { }
            }

            // SLite will automatically create the database if the file does not exist
            using (SLConnection slImportConn = new SLConnection(SLConnection.CreateDBConnectionString(strSLDatabasePath)))
            {
                // Opening the connection creates the file if the delete above removed it.
                slImportConn.Open();

                // Start with a drop table if it exists
                StringBuilder sbSQL = new StringBuilder(256);
                sbSQL.Append("DROP TABLE IF EXISTS [");
                sbSQL.Append(TableName(ValFile));
                sbSQL.Append("]");
                // Errors from the drop are ignored so that the CREATE TABLE below still runs. An
                // error raised by CREATE TABLE is not caught here and reaches the caller.
                try
                {
                    using (SLCommand cmd = new SLCommand(sbSQL.ToString(), slImportConn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
                catch { }

                // Now attempt to create the table
                sbSQL = new StringBuilder(256);
                sbSQL.Append("CREATE TABLE [");
                sbSQL.Append(TableName(ValFile));
                sbSQL.Append("] (");

                for (int i = 0; i < ValFile.listFields.Count; i++)
                {
                    if (i > 0)
                        sbSQL.Append(", ");

                    ITValidationFileField valFld = ValFile.listFields[i];
                    // Only Binary maps to BLOB. Text and every other field type become
                    // case-insensitive TEXT columns whose default is an empty string.
                    switch (valFld.FieldType.DesignValue)
                    {
                        case ITValidationFileField.ValidationFieldType.Binary:
                            sbSQL.Append("[");
                            sbSQL.Append(EscapeName(valFld.FieldName.DesignValue));
                            sbSQL.Append("] BLOB NULL");
                            break;
                        case ITValidationFileField.ValidationFieldType.Text:
                        default:
                            sbSQL.Append("[");
                            sbSQL.Append(EscapeName(valFld.FieldName.DesignValue));
                            sbSQL.Append("] TEXT NULL COLLATE NOCASE DEFAULT '' ");
                            break;
                    }
                }

                sbSQL.Append(") ");

                using (SLCommand cmd = new SLCommand(sbSQL.ToString(), slImportConn))
                {
                    cmd.ExecuteNonQuery();
                }
            }

        }

        protected string CreateInsertQueryText(ITValidationFile ValFile)
        {
            StringBuilder sbSQL = new StringBuilder(256);
            sbSQL.Append("INSERT INTO [");
            sbSQL.Append(TableName(ValFile));
            sbSQL.Append("] (");
            for (int i = 0; i < ValFile.listFields.Count; i++ )
            {
                if (i > 0)
                    sbSQL.Append(", ");
                sbSQL.Append("[");
                sbSQL.Append(EscapeName(ValFile.listFields[i].FieldName.DesignValue));
                sbSQL.Append("]");
            }
            sbSQL.Append(") " );
            sbSQL.Append(" VALUES (");
            // The parameter number equals the field index, and the importers rely on this when
            // they set values by index.
            for (int i = 0; i < ValFile.listFields.Count; i++)
            {
                if (i > 0)
                    sbSQL.Append(", ");
                sbSQL.Append("@Field" + i.ToString());
            }
            sbSQL.Append(") ");
            return sbSQL.ToString();
        }
        protected void AddInsertQueryParameters( SLCommand slCmd, ITValidationFile ValFile)
        {
            for (int i = 0; i < ValFile.listFields.Count; i++)
            {
                // Every field that is not Binary is bound as a string, which matches the column
                // types that RecreateDatabaseAndTable created.
                System.Data.DbType dbType = DbType.String;
                if (ValFile.listFields[i].FieldType.DesignValue == ITValidationFileField.ValidationFieldType.Binary)
                {
                    dbType = DbType.Binary;
                }
                
                slCmd.Parameters.Add("@Field" + i.ToString(), dbType);
            }
        }

        /// <summary>
        /// Opens a separate connection, so the importers call this after their insert transaction
        /// has committed.
        /// </summary>
        protected void CreateIndexes(ITValidationFile ValFile, string strSLDatabasePath)
        {
            using (SLConnection slImportConn = new SLConnection(SLConnection.CreateDBConnectionString(strSLDatabasePath)))
            {
                slImportConn.Open();

                // Create the Indexes
                foreach (ITValidationFileIndex fxIndex in ValFile.listIndexes)
                {
                    // An index with no fields produces no statement.
                    if (fxIndex.listFields.Count > 0)
                    {
                        int iCount = 0;
                        StringBuilder sbIndexQuery = new StringBuilder(128);
                        sbIndexQuery.Append("CREATE INDEX Index");
                        // The index takes its position in listIndexes as its name, for example
                        // Index0 or Index2. Empty indexes that were skipped still use up a number.
                        sbIndexQuery.Append(ValFile.listIndexes.IndexOf(fxIndex).ToString());
                        sbIndexQuery.Append(" ON [");
                        sbIndexQuery.Append(TableName(ValFile));
                        sbIndexQuery.Append("] (");
                        foreach (ITValidationFileField fxField in fxIndex.listFields)
                        {
                            // Fields with an empty name are left out, and iCount counts only the
                            // columns actually written.
                            if (!string.IsNullOrEmpty(fxField.FieldName.DesignValue))
                            {
                                if (iCount > 0)
                                {
                                    sbIndexQuery.Append(", ");
                                }

                                sbIndexQuery.Append("[");
                                sbIndexQuery.Append(EscapeName(fxField.FieldName.DesignValue));
                                sbIndexQuery.Append("] ");
                                iCount++;
                            }
                        }
                        sbIndexQuery.Append(")");

                        // If every field of the index had an empty name, the statement would read
                        // "()" and is not run.
                        if (iCount > 0)
                        {
                            using (SLCommand cmd = new SLCommand(sbIndexQuery.ToString(), slImportConn))
                            {
                                // A failing CREATE INDEX, for example one that names a column the
                                // table lacks, is ignored. The remaining indexes are still
                                // attempted.
                                try
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                catch { }
                            }
                        }
                    }
                }
            }
        }

    } 
}
