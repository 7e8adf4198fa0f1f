/*
 * Fills a SQLite validation database from a DataTable returned by a method in an external
 * assembly. The method runs inside a separate AppDomain that is unloaded afterwards.
 * ImportFromAssembly resolves the assembly and method names, calls AssemblyCall, and can rebuild
 * the field list from the returned columns. It then recreates the table, inserts rows that pass
 * the match list in one transaction, commits, builds indexes and returns the database path with
 * the inserted count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Data.SQLite;
using System.Data.Common;
using EvneNex;
using EvneNex.ValidationFiles;
using System.Runtime;
using System.Reflection;
using ZalnoLor;
using ZalnoLor.DataCore;
using NorsaTec.SqliteCore;
using EvneNex.Elements;
using ValidationFiles = EvneNex.ValidationFiles;

namespace NorsaTec.SQLiteImport
{
    class SQLiteImportAssembly : SQLiteImport
    {
        public string ImportFromAssembly (ITProgramCore Program, ValidationFiles.ITValidationFile ValFile, string strDatabasePath, 
            string strAssemblyFileRunningValue, string strAssemblyMethodRunningValue,
            ValidationFiles.ITValidationMatchList MatchList, bool bUpdateValFileFieldsFromQuery, out int iNumRecords)
        {
            iNumRecords = 0;

            string strDatabaseFilePath = CreateDBFileName(Program, ValFile, strDatabasePath);

            // Blank running values fall back to the validation file's design values.
            if (String.IsNullOrWhiteSpace (strAssemblyFileRunningValue))
            {
                strAssemblyFileRunningValue = ValFile.AssemblyFile.DesignValue;
            }

            if (String.IsNullOrWhiteSpace(strAssemblyMethodRunningValue))
            {
                strAssemblyMethodRunningValue = ValFile.AssemblyMethod.DesignValue;
            }

            DataTable dt = AssemblyCall(Program, ValFile, strAssemblyFileRunningValue, strAssemblyMethodRunningValue, MatchList);

            // Replaces the field definitions with the returned columns. byte[] columns become
            // Binary, and the rest keep the type a new field is given.
            if (bUpdateValFileFieldsFromQuery)
            {
                ValFile.listFields.Clear();
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    String FieldName = dt.Columns[i].ColumnName;

                    Type FieldType = dt.Columns[i].DataType;

                    EvneNex.ValidationFiles.ITValidationFileField AddField = new ValidationFiles.ITValidationFileField();
                    AddField.FieldName.DesignValue = FieldName;

                    if (FieldType == typeof(byte[]))
                    {
                        AddField.FieldType.DesignValue = EvneNex.ValidationFiles.ITValidationFileField.ValidationFieldType.Binary;
                    }
                    ValFile.listFields.Add(AddField);

                }
            }

            // Runs after the optional field rebuild so the table columns come from the final field
            // list.
            RecreateDatabaseAndTable(Program, ValFile, strDatabaseFilePath);

            using (SLConnection conn = new SLConnection(SLConnection.CreateDBConnectionString(strDatabaseFilePath)))
            {
                conn.Open();

                // Create a transaction object
                SLTransaction dbTransaction = conn.BeginTransaction();

                try
                {
                    using (SLCommand sqlCmdInsert = new SLCommand(CreateInsertQueryText(ValFile), conn, dbTransaction))
                    {
                        AddInsertQueryParameters(sqlCmdInsert, ValFile);

                        // If there are any matches build the list of matches
                        List<KeyValuePair<int, string>> listMatchKeyFieldPos = null;
                        // For each match parameter, the first column whose name matches the key,
                        // ignoring case, is recorded with the expected value. Parameters with no
                        // matching column are dropped. The list stays null when nothing matched,
                        // and then every row is added.
                        if (MatchList != null)
                        {
                            foreach (ValidationFiles.ITValidationMatchParam MatchParam in MatchList)
                            {
                                for (int i = 0; i < dt.Columns.Count; i++)
                                {
                                    if (String.Compare(dt.Columns[i].ColumnName, MatchParam.Key, true) == 0)
                                    {
                                        if (listMatchKeyFieldPos == null)
                                        {
                                            listMatchKeyFieldPos = new List<KeyValuePair<int, string>>();
                                        }
                                        listMatchKeyFieldPos.Add(new KeyValuePair<int, string>(i, MatchParam.Value));
                                        break;
                                    }
                                }

                            }

                        }

                        foreach (DataRow row in dt.Rows)
                        {
                            bool bAddRecord = true;

                            if (listMatchKeyFieldPos != null)
                            {
                                foreach (KeyValuePair<int, string> Pair in listMatchKeyFieldPos)
                                {
                                    try
                                    {
                                        // A row is kept only if every recorded column matches,
                                        // ignoring case. Key "Plant" with value "a1" keeps a row
                                        // holding "A1" and skips one holding "B2". A comparison
                                        // that throws is ignored and counts as a match.
                                        if (String.Compare(Pair.Value, row[Pair.Key].ToString(), true) != 0)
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
                                // Row values are bound by column position. DBNull becomes "" for
                                // Text fields and stays DBNull for other types.
                                for (int i = 0; i < dt.Columns.Count; i++)
                                {
                                    object objValue = row[i];
                                    if (row[i] == DBNull.Value)
                                    {
                                        if (ValFile.listFields[i].FieldType.DesignValue == ValidationFiles.ITValidationFileField.ValidationFieldType.Text)
                                        {
                                            objValue = "";
                                        }
                                    }
                                    sqlCmdInsert.Parameters.SetValue(i, objValue);

                                }
                                sqlCmdInsert.ExecuteNonQuery();
                                // Counts only inserted rows, not rows skipped by the match filter.
                                iNumRecords++;
                            }

                        }


                    }
                    // Commit the changes to the database
                    dbTransaction.Commit();
                }

                catch
                {
                    // Any failure undoes every insert and rethrows, so no indexes are built.
                    dbTransaction.Rollback();
                    throw;
                }

            }
            // Indexes are built after the commit, on a fresh connection.
            CreateIndexes(ValFile, strDatabaseFilePath);

            return strDatabaseFilePath;
        }

        /// <summary>
        /// A name without a directory separator is resolved against the program file's directory.
        /// The method name is split at its last period, so "Ns.Cls.Load" gives class "Ns.Cls" and
        /// method "Load", and a name without a period gives an empty class. Match parameters go to
        /// the method as a string dictionary, and Dictionary.Add throws on a duplicate key. A
        /// non-DataTable result leaves an empty table named "Data".
        /// </summary>
        private DataTable AssemblyCall(ITProgramCore Program, ValidationFiles.ITValidationFile ValFile, string strAssemblyName, string strMethodName,
                                                ValidationFiles.ITValidationMatchList MatchList)
        {
            Object objResult = null;
            DataTable dt = new DataTable("Data");

            string strAssemblyFullName = "";
            if (strAssemblyName.Contains(System.IO.Path.DirectorySeparatorChar))
            {
                strAssemblyFullName = strAssemblyName;
            }
            else
            {
                strAssemblyFullName = Path.GetDirectoryName(Program.sProgramFullPath);
                strAssemblyFullName = Path.Combine(strAssemblyFullName, strAssemblyName);
            }

            string strClassName = "";
            string strMethod = strMethodName;

            int iLastPeriod = strMethodName.LastIndexOf('.');

            if (iLastPeriod >= 0)
            {
                strClassName = strMethodName.Substring(0, iLastPeriod);
                strMethod = strMethodName.Substring(iLastPeriod + 1);
            }

            Dictionary<string, string> htMatchFields = new Dictionary<string, string>();

            if (MatchList != null)
            {
                foreach (ITValidationMatchParam Param in MatchList)
                {
                    htMatchFields.Add(Param.Key, Param.Value);
                }
            }

            // The new domain and the proxy inside it are given three directories: this assembly's,
            // the target assembly's and the .NET runtime's.
            AppDomain newDomain = ZalnoLor.RemoteProxy.CreateDomain(Path.GetDirectoryName(strAssemblyFullName));

            ZalnoLor.RemoteProxy proxy = (ZalnoLor.RemoteProxy)newDomain.CreateInstanceAndUnwrap(
                    typeof(ZalnoLor.RemoteProxy).Assembly.FullName,
                typeof(ZalnoLor.RemoteProxy).FullName);

            //add executing assembly path
            proxy.AddPath(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));

            //add program path
            proxy.AddPath(Path.GetDirectoryName(strAssemblyFullName));

            //add .net runtime path
            proxy.AddPath(System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory());

            try
            {
            objResult = proxy.LoadAndInvoke(strAssemblyFullName, strClassName, strMethod, strMethodName,
                                new object[] { htMatchFields });

            if (objResult is DataTable)
            {
                dt = objResult as DataTable;
            }
            }
            finally
            {
            //unload appdomain
            AppDomain.Unload(newDomain);
            }

            return dt;
        }


    }
}
