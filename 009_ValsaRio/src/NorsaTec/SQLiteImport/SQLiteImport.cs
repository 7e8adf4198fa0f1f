/*
 * Shared helpers for building a SQLite database from a validation file definition. Subclasses call
 * them in order: CreateDBFileName picks the database path, RecreateDatabaseAndTable builds an
 * empty table, CreateInsertQueryText and AddInsertQueryParameters prepare a positional insert, and
 * CreateIndexes runs after the data is committed. The order of ValFile.listFields ties the column
 * definitions, parameter names and parameter positions together, so all helpers must see the same
 * field list. Table and column names are bracket-quoted with closing brackets doubled.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Data.SQLite;
using System.Data.Common;
using EvneNex;
using EvneNex.ValidationFiles;
using System.Runtime;
using ZalnoLor;
using ZalnoLor.DataCore;
using NorsaTec.SqliteCore;
using EvneNex.RemoteScripts;
using EvneNex.Elements;
using ValidationFiles = EvneNex.ValidationFiles;

namespace NorsaTec.SQLiteImport
{
    class SQLiteImport
    {

        /// <summary>
        /// Takes only the file name part of the design value and appends ".dbval", so
        /// "C:\data\parts.csv" gives "parts.csv.dbval". The file sits in strDatabasePath, or in the
        /// program's ITB directory when that is null or empty.
        /// </summary>
        public string CreateDBFileName(ITProgramCore Program, ValidationFiles.ITValidationFile ValFile, string strDatabasePath)
        {
            string strPath = "";

            string strFilename = Path.GetFileName(ValFile.FileName.DesignValue);
            strFilename += ".dbval";

            if (String.IsNullOrEmpty(strDatabasePath))
            {
                strPath = Path.Combine(Program.GetITBDirectory(), strFilename);
            }
            else
            {
                strPath = Path.Combine(strDatabasePath, strFilename);
            }

            return strPath;
        }

        /// <summary>
        /// The table keeps the full file name with extension, so "parts.csv" is the name used in
        /// the create, insert and index statements.
        /// </summary>
        protected string TableName(ValidationFiles.ITValidationFile ValFile)
        {
            return Path.GetFileName(ValFile.FileName.DesignValue);
        }

        /// <summary>
        /// Doubling "]" keeps a name inside [..] quoting, so "x]y" becomes "x]]y". Null yields an
        /// empty name.
        /// </summary>
        protected static string EscapeName(string strName)
        {
            return strName == null ? "" : strName.Replace("]", "]]");
        }

        protected void RecreateDatabaseAndTable(ITProgramCore Program, ValidationFiles.ITValidationFile ValFile,
                    string strSLDatabasePath)
        {
            // The old database file is removed first. If deletion fails it is ignored, and the
            // DROP TABLE below clears the old table inside the existing file.
            if (File.Exists(strSLDatabasePath))
            {
                try
                {
                    File.Delete(strSLDatabasePath);
                }
                catch
                {

                }
            }

            using (SLConnection conn = new SLConnection(SLConnection.CreateDBConnectionString(strSLDatabasePath)))
            {
                conn.Open();

                StringBuilder sbSql = new StringBuilder(256);
                sbSql.Append("DROP TABLE IF EXISTS [");
                sbSql.Append(EscapeName(TableName(ValFile)));
                sbSql.Append("]");
                // Drop errors are ignored, so a missing or locked table does not stop the create.
                using (SLCommand sqlCmdDrop = new SLCommand(sbSql.ToString(), conn))
                {
                    try
                    {
                        sqlCmdDrop.ExecuteNonQuery();
                    }
                    catch { }
                }


                sbSql = new StringBuilder(256);
                sbSql.Append("CREATE TABLE [");
                sbSql.Append(EscapeName(TableName(ValFile)));
                sbSql.Append("] (");
                // One column per field in listFields order. Separators go only between columns.
                for (int i = 0; i < ValFile.listFields.Count; i++)
                {
                    if (i > 0)
                    {
                        sbSql.Append(", ");
                    }

                    EvneNex.ValidationFiles.ITValidationFileField FileField = ValFile.listFields[i];
                    switch (FileField.FieldType.DesignValue)
                    {
                        case ValidationFiles.ITValidationFileField.ValidationFieldType.Text:
                        // Text and any type other than Binary become case-insensitive TEXT columns
                        // defaulting to an empty string.
                        default:
                            sbSql.Append("[");
                            sbSql.Append(EscapeName(FileField.FieldName.DesignValue));
                            sbSql.Append("] TEXT NULL COLLATE NOCASE DEFAULT '' ");
                            break;
                        case ValidationFiles.ITValidationFileField.ValidationFieldType.Binary:
                            sbSql.Append("[");
                            sbSql.Append(EscapeName(FileField.FieldName.DesignValue));
                            sbSql.Append("] BLOB NULL");
                            break;
                    }

                }
                sbSql.Append(") ");

                using (SLCommand sqlCmd = new SLCommand(sbSql.ToString(), conn))
                {
                    sqlCmd.ExecuteNonQuery();
                }

            }

        }

        protected string CreateInsertQueryText(ValidationFiles.ITValidationFile ValFile)
        {
            StringBuilder sbSql = new StringBuilder(256);
            sbSql = new StringBuilder(256);

            sbSql.Append("INSERT INTO [");
            sbSql.Append(EscapeName(TableName(ValFile)));
            sbSql.Append("] (");
            for (int i = 0; i < ValFile.listFields.Count; i++)
            {
                if (i > 0)
                {
                    sbSql.Append(", ");
                }

                sbSql.Append("[");
                sbSql.Append(EscapeName(ValFile.listFields[i].FieldName.DesignValue));
                sbSql.Append("]");

            }
            sbSql.Append(") ");

            // Insert 
            sbSql.Append(" VALUES (");
            for (int i = 0; i < ValFile.listFields.Count; i++)
            {
                if (i > 0)
                {
                    sbSql.Append(", ");
                }

                sbSql.Append("@Field" + i.ToString());

            }
            sbSql.Append(") ");

            return sbSql.ToString();
        }

        protected void AddInsertQueryParameters(SLCommand slCmd, ValidationFiles.ITValidationFile ValFile)
        {
            // Adds @Field0..@FieldN-1 in listFields order, matching CreateInsertQueryText. Binary
            // fields bind as DbType.Binary and every other type binds as DbType.String.
            for (int i = 0; i < ValFile.listFields.Count; i++)
            {
                DbType FieldType = System.Data.DbType.String;

                if (ValFile.listFields[i].FieldType.DesignValue == ValidationFiles.ITValidationFileField.ValidationFieldType.Binary)
                {
                    FieldType = System.Data.DbType.Binary;
                }

                slCmd.Parameters.Add("@Field" + i.ToString(), FieldType);

            }

        }

        protected void CreateIndexes(ValidationFiles.ITValidationFile ValFile, string strSLDatabasePath)
        {
            // Opens its own connection, so callers use it after their insert transaction is
            // committed and the connection is closed.
            using (SLConnection conn = new SLConnection(SLConnection.CreateDBConnectionString(strSLDatabasePath)))
            {
                conn.Open();

                foreach (ITValidationFileIndex Index in ValFile.listIndexes)
                {
                    if (Index.listFields.Count > 0)
                    {
                        int iFieldPos = 0;
                        StringBuilder sbSql = new StringBuilder(128);
                        sbSql.Append("CREATE INDEX ");
                        sbSql.Append("Index");
                        // The index is named after its position in listIndexes, so the third entry
                        // becomes Index2.
                        sbSql.Append(ValFile.listIndexes.IndexOf(Index).ToString());
                        sbSql.Append(" ON [");
                        sbSql.Append(EscapeName(TableName(ValFile)));
                        sbSql.Append("] (");
                        foreach (EvneNex.ValidationFiles.ITValidationFileField FileField in Index.listFields)
                        {
                            // Fields with empty names are skipped. iFieldPos counts only the
                            // columns written, which keeps separators correct.
                            if (!String.IsNullOrEmpty (FileField.FieldName.DesignValue))
                            {
                                if (iFieldPos > 0)
                                {
                                    sbSql.Append(", ");
                                }
                                sbSql.Append("[");
                                sbSql.Append(EscapeName(FileField.FieldName.DesignValue));
                                sbSql.Append("] ");
                                iFieldPos++;
                            }
                        }
                        sbSql.Append(")");

                        // An index whose fields all have empty names is not created.
                        if (iFieldPos > 0)
                        {
                            using (SLCommand sqlCmdDrop = new SLCommand(sbSql.ToString(), conn))
                            {
                                try
                                {
                                    sqlCmdDrop.ExecuteNonQuery();
                                }
                                catch
                                {
                                    //failed to create index..do nothing and continue.
                                }
                            }
                        }
                    }

                }
            }
        }

    }
}
