/*
 * Copies the rows of the validation file's SQL query from an external connection into a freshly
 * recreated SQLite database and returns that database's file path. Match keys are either turned
 * into positional or numbered parameters inside the query text or bound by their own names. Keys
 * that equal a result column name also filter rows as they are read. The validation file's field
 * list can be rebuilt from the result columns before the table is recreated. All inserts run in
 * one SQLite transaction, and indexes are built after it commits.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Data.Common;
using EvneNex;
using EvneNex.ValidationFiles;
using System.Runtime;
using System.Text.RegularExpressions;
using ZalnoLor;
using ZalnoLor.DataCore;
using NorsaTec.SqliteCore;
using EvneNex.Elements;
using ValidationFiles = EvneNex.ValidationFiles;

namespace NorsaTec.SQLiteImport
{
    /// <summary>
    /// Uses the SQLiteImport helpers for the file name, table creation, insert text, insert
    /// parameters and indexes, and adds the external-query source.
    /// </summary>
    class SQLiteImportOleDB : SQLiteImport
    {
        /// <summary>
        /// Returns the SQLite file path, and sets iNumRecords to the number of rows actually
        /// inserted after match filtering.
        /// </summary>
        public string ImportFromOleDB (ITProgramCore Program, ValidationFiles.ITValidationFile ValFile, string strDatabasePath, string strConnectionStringRunningValue,
                    ValidationFiles.ITValidationMatchList MatchList, bool bUpdateValFileFieldsFromQuery, out int iNumRecords)
        {
            iNumRecords = 0;

            // The path is fixed before any connection opens, so table recreation, the insert
            // connection and index creation all use the same file.
            string strDatabaseFilePath = CreateDBFileName(Program, ValFile, strDatabasePath);

            // A null, empty or whitespace running value falls back to the connection string stored
            // in the validation file's design value.
            if (String.IsNullOrWhiteSpace(strConnectionStringRunningValue))
            {
                strConnectionStringRunningValue = ValFile.ConnectionString.DesignValue;
            }

            using (ITConnection connSource = new ITConnection(strConnectionStringRunningValue))
            {
                connSource.Open();

                string strSql = ValFile.SQLQuery.DesignValue;
                List<string> listMarkedValues = new List<string>();
                if (MatchList != null)
                {
                    // Longest parameter name first, so that :id does not replace the start of :idx.
                    List<ValidationFiles.ITValidationMatchParam> listParams = new List<ValidationFiles.ITValidationMatchParam>(MatchList);
                    listParams.Sort((paramA, paramB) => paramB.Key.Length.CompareTo(paramA.Key.Length));
                    foreach (ValidationFiles.ITValidationMatchParam MatchParam in listParams)
                    {
                        // Keys starting with '?' or '@' are left in the query and bound by name
                        // later, and empty keys are ignored throughout.
                        if (MatchParam.Key.Length > 0 && MatchParam.Key [0] != '?' && MatchParam.Key [0] != '@')
                        {
                            string strMatchParam = MatchParam.Key;
                            // A bare key such as Name is looked for as {Name}, while keys that
                            // already start with '{' or ':' are searched for as written.
                            if (MatchParam.Key [0] != '{' && MatchParam.Key [0] != ':')
                            {
                                strMatchParam = "{" + MatchParam.Key + "}";
                            }

                            // The key, quoted as a text or not, is marked with the number of its value, which goes to the query as a parameter
                            string strMark = "\u0001" + listMarkedValues.Count + "\u0001";
                            // The quoted form is replaced first so its quotes disappear with it,
                            // so '{Name}' and {Name} both become mark 0, matched without regard to
                            // case.
                            strSql = GlobalHelpers.ReplaceStringCaseInsensitive(GlobalHelpers.ReplaceStringCaseInsensitive(strSql, "'" + strMatchParam + "'", strMark), strMatchParam, strMark);
                            listMarkedValues.Add(MatchParam.Value);
                        }

                    }
                }

                // Each mark becomes a parameter marker, in the order of the text: ODBC and OLE DB take parameters by position
                List<string> listValues = new List<string>();
                // Numbers follow text order, not mark order. For example, "b=<mark 1> AND a=<mark
                // 0>" gives listValues [value1, value0] and becomes "b=? AND a=?", or
                // "@MatchValue1" and "@MatchValue2" on SQL Server.
                strSql = Regex.Replace(strSql, "\u0001([0-9]+)\u0001", m => { listValues.Add(listMarkedValues[int.Parse(m.Groups[1].Value)]); return connSource.DatabaseType == ITConnection.DatabaseTypes.MSSQL ? "@MatchValue" + listValues.Count : "?"; });

                // The added names @MatchValue1, @MatchValue2 and so on line up with the SQL Server
                // markers, while for positional providers only the order of addition counts.
                using (ITCommand cmdSource = new ITCommand(strSql, connSource))
                {
                    //add match parameters
                    for (int i = 0; i < listValues.Count; i++)
                        cmdSource.Parameters.AddWithValue("@MatchValue" + (i + 1), listValues[i]);
                    if (MatchList != null)
                    {
                        foreach (ValidationFiles.ITValidationMatchParam MatchParam in MatchList)
                        {
                            if (MatchParam.Key.Length > 0)
                            {
                                // Named keys are passed through unchanged with their own names as
                                // parameter names.
                                if (MatchParam.Key[0] == '?' || MatchParam.Key[0] == '@')
                                {
                                    cmdSource.Parameters.AddWithValue(MatchParam.Key, MatchParam.Value);
                                }
                            }
                        }
                    }

                    // The reader stays open for the whole copy, and its column order drives both
                    // the field list and the insert parameter positions.
                    ITDataReader dr = cmdSource.ExecuteReader();
                    if (bUpdateValFileFieldsFromQuery)
                    {
                        // The field list is replaced by one field per result column, and only
                        // byte[] columns are set to Binary, so the others keep the type a new
                        // ITValidationFileField starts with.
                        ValFile.listFields.Clear();
                        for (int i = 0; i < dr.FieldCount; i++)
                        {
                            String FieldName = dr.GetName(i);

                            Type FieldType = dr.GetFieldType(i);

                            EvneNex.ValidationFiles.ITValidationFileField AddField = new ValidationFiles.ITValidationFileField();
                            AddField.FieldName.DesignValue = FieldName;

                            if (FieldType == typeof(byte[]))
                            {
                                AddField.FieldType.DesignValue = EvneNex.ValidationFiles.ITValidationFileField.ValidationFieldType.Binary;
                            }
                            ValFile.listFields.Add(AddField);

                        }
                    }

                    // Recreation happens after any field list rebuild, so the new table follows
                    // the query's columns.
                    RecreateDatabaseAndTable(Program, ValFile, strDatabaseFilePath);

                    using (SLConnection conn = new SLConnection(SLConnection.CreateDBConnectionString(strDatabaseFilePath)))
                    {
                        conn.Open();

                        // Create a transaction object
                        SLTransaction dbTransaction = conn.BeginTransaction();

                        try
                        {
                            using (SLCommand sqlCmdInsert = new SLCommand(CreateInsertQueryText (ValFile), conn, dbTransaction))
                            {
                                AddInsertQueryParameters(sqlCmdInsert, ValFile);

                                // If there are any matches build the list of matches
                                List<KeyValuePair<int, string>> listMatchKeyFieldPos = null;
                                // Each key is compared with the column names without regard to
                                // case, and only the first matching column is used. A key with no
                                // matching column adds no filter, and if no key matches, the list
                                // stays null and every row is kept.
                                if (MatchList != null)
                                {
                                    foreach (ValidationFiles.ITValidationMatchParam MatchParam in MatchList)
                                    {
                                        for (int i = 0; i < dr.FieldCount; i++)
                                        {
                                            if (String.Compare(dr.GetName(i), MatchParam.Key, true) == 0)
                                            {
                                                if (listMatchKeyFieldPos == null)
                                                {
                                                    listMatchKeyFieldPos = new List<KeyValuePair<int, string>>();
                                                }
                                                listMatchKeyFieldPos.Add(new KeyValuePair<int, string> (i, MatchParam.Value));
                                                break;
                                            }
                                        }

                                    }

                                }

                                while (dr.Read())
                                {
                                    bool bAddRecord = true;

                                    if (listMatchKeyFieldPos != null)
                                    {
                                        foreach (KeyValuePair<int, string> Pair in listMatchKeyFieldPos)
                                        {
                                            try
                                            {
                                                // A row is skipped as soon as one mapped column's
                                                // string form differs from the key value, ignoring
                                                // case. If a comparison throws, that pair does not
                                                // exclude the row.
                                                if (String.Compare(Pair.Value, dr[Pair.Key].ToString(), true) != 0)
                                                {
                                                    bAddRecord = false;
                                                    break;
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }

                                    if (bAddRecord)
                                    {
                                        for (int i = 0; i < dr.FieldCount; i++)
                                        {
                                            Object objValue = dr[i];
                                            // Null values in Text fields are stored as empty
                                            // strings, and other field types keep DBNull. Because
                                            // listFields is read by the reader's column index, the
                                            // field list must follow the same column order.
                                            if (dr[i] == DBNull.Value)
                                            {
                                                if (ValFile.listFields[i].FieldType.DesignValue == ValidationFiles.ITValidationFileField.ValidationFieldType.Text)
                                                {
                                                    objValue = "";
                                                }
                                            }

                                            // The same parameter slots are overwritten for each
                                            // row and the command is reused, so the insert text is
                                            // prepared once.
                                            sqlCmdInsert.Parameters.SetValue(i, objValue);

                                        }
                                        sqlCmdInsert.ExecuteNonQuery();

                                        iNumRecords++;

                                    }

                                }


                            }
                            // Commit the changes to the database
                            dbTransaction.Commit();
                        }
                        catch
                        {
                            // Rolling back removes every row inserted during this call, and the
                            // exception is rethrown, so no path is returned and no indexes are
                            // built.
                            dbTransaction.Rollback();
                            throw;
                        }

                    }
                    // Indexes are created only after the commit and after the insert connection is
                    // disposed.
                    CreateIndexes(ValFile, strDatabaseFilePath);
                }
            }

            return strDatabaseFilePath;

        }


    }
}
