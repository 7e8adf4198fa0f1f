/*
 * Fills a validation file's SQLite table from a DataTable that a method in an external assembly
 * returns. ImportFromAssembly picks the assembly and method, preferring running values and falling
 * back to design values, and gets the rows through AssemblyCall. It can rebuild the validation
 * file's field list from the returned columns, then recreates the database, inserts the matching
 * rows in one transaction and builds the indexes. The match list plays two roles: it is passed to
 * the assembly method as a dictionary, and it is applied again here as a case-insensitive column
 * filter.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using System.IO;

using EvneNex;
using EvneNex.RemoteScripts;
using EvneNex.Elements;
using EvneNex.ValidationFiles;

using NorsaTec;
using NorsaTec.SqliteCore;

using ZalnoLor.DataCore;

namespace NorsaTec.SQLiteImport
{
	internal class SQLiteImportAssembly : SQLiteImport
	{
        /// <summary>
        /// Returns the database path and sets iNumRecords to the number of rows inserted, which is
        /// 0 if every row is filtered out. When bUpdateValFileFieldsFromQuery is false,
        /// ValFile.listFields must already line up with the returned columns by position, because
        /// row values are bound by column index.
        /// </summary>
        public string ImportFromAssembly( ITProgramCore Program, ITValidationFile ValFile, string strDatabasePath, 
            string strAssemblyFileRunningValue, string strAssemblyMethodRunningValue, ITValidationMatchList MatchList, bool bUpdateValFileFieldsFromQuery, out int iNumRecords)
        {
            iNumRecords = 0;
            string  strDBFileName = CreateDBFileName( Program, ValFile, strDatabasePath );

            // Use the running assembly properties if passed in
            if (string.IsNullOrWhiteSpace(strAssemblyFileRunningValue))
                strAssemblyFileRunningValue = ValFile.AssemblyFile.DesignValue;
            // A null, empty or whitespace-only running value falls back to the value stored in the
            // design.
            if (string.IsNullOrWhiteSpace(strAssemblyMethodRunningValue))
                strAssemblyMethodRunningValue = ValFile.AssemblyMethod.DesignValue;


            // The assembly is called before the database is touched, so a failing call leaves any
            // existing database file unchanged.
            DataTable dtAssemblyResult = AssemblyCall(Program, ValFile, strAssemblyFileRunningValue, strAssemblyMethodRunningValue, MatchList);

            // Update the ValFile field list based on the assembly results
            if (bUpdateValFileFieldsFromQuery)
            {
                // This replaces the design's fields with one field for each returned column, in
                // column order. Only byte[] columns are set to Binary, and other columns keep the
                // field type that a new ITValidationFileField starts with.
                ValFile.listFields.Clear();
                for (int j = 0; j < dtAssemblyResult.Columns.Count; j++)
                {
                    string fieldName = dtAssemblyResult.Columns[j].ColumnName;
                    Type fieldType = dtAssemblyResult.Columns[j].DataType;

                    ITValidationFileField valFld = new ITValidationFileField();
                    valFld.FieldName.DesignValue = fieldName;
                    if (fieldType == typeof(System.Byte[]))
                        valFld.FieldType.DesignValue = ITValidationFileField.ValidationFieldType.Binary;
                    ValFile.listFields.Add(valFld);
                }
            }

            // The table is created from the field list as it stands after the optional rebuild
            // above.
            RecreateDatabaseAndTable(Program, ValFile, strDBFileName);

            using (SLConnection slImportConn = new SLConnection(SLConnection.CreateDBConnectionString(strDBFileName)))
            {
                slImportConn.Open();
                // Start a local transaction for the speed of adding records in a loop
                SLTransaction slTrans = slImportConn.BeginTransaction();
                // Any failure while inserting rolls back every row added in this call and then
                // rethrows. Index creation does not run in that case.
                try
                {
                    using (SLCommand slInsertCmd = new SLCommand(CreateInsertQueryText(ValFile), slImportConn, slTrans))
                    {
                        AddInsertQueryParameters(slInsertCmd, ValFile);

                        // this list contains the field index and expected result to narrow down records
                        List<KeyValuePair<int, string>> filterList = null;
                        // Each match key is paired with the first returned column whose name
                        // equals it, ignoring case. Keys that match no column add no filter. If no
                        // key matches, filterList stays null and every row is inserted.
                        if (MatchList != null)
                        {
                            foreach (ITValidationMatchParam param in MatchList)
                            {
                                // Find the field index
                                for (int j = 0; j < dtAssemblyResult.Columns.Count; j++)
                                {
                                    if (String.Compare(dtAssemblyResult.Columns[j].ColumnName, param.Key, true) == 0)
                                    {
                                        if (filterList == null)
                                            filterList = new List<KeyValuePair<int, string>>();

                                        filterList.Add(
                                            new KeyValuePair<int, string>(j, param.Value));
                                        break;
                                    }
                                }
                            }
                        }

                        // A row is inserted only if every filter column holds the expected value,
                        // compared without regard to case. For example, a filter Region=west
                        // accepts "WEST" and rejects "East".
                        foreach (DataRow drRow in dtAssemblyResult.Rows)
                        {
                            bool bInsertRecord = true;

                            // Check against the filters
                            if (filterList != null)
                            {
                                foreach (KeyValuePair<int, string> kvp in filterList)
                                {
                                    // If reading a cell throws, that filter is skipped and counts
                                    // as passed rather than rejecting the row.
                                    try
                                    {
                                        if (String.Compare(kvp.Value, drRow[kvp.Key].ToString(), true) != 0)
                                        {
                                            bInsertRecord = false;
                                            break;
                                        }
                                    }
                                    catch { continue; }
                                }
                            }

                            if (bInsertRecord)
                            {
                                // Values are bound by column position. The loop runs over the
                                // returned columns and indexes listFields with the same j, so it
                                // needs at least as many fields as columns.
                                for (int j = 0; j < dtAssemblyResult.Columns.Count; j++)
                                {
                                    object oField = drRow[j];

                                    // Skip Null Check if the ValFile field type is Not a binary field
                                    if ((drRow[j] == System.DBNull.Value) && (ValFile.listFields[j].FieldType.DesignValue == ITValidationFileField.ValidationFieldType.Text))
                                        oField = "";

                                    slInsertCmd.Parameters.SetValue( j, oField);
                                }
                                slInsertCmd.ExecuteNonQuery();
                                iNumRecords++;
                            }
                        }
                    }
                    slTrans.Commit();
                }
                catch
                {
                    slTrans.Rollback();
                    throw;
                }

            }

            
            // Indexes are built only after the commit, on a connection of their own.
            CreateIndexes(ValFile, strDBFileName);

            return strDBFileName;
        }

        /// <summary>
        /// Loads the named assembly through the remote proxy and calls the method with one
        /// argument: a dictionary made from the match list. If the result is not a DataTable,
        /// including when it is null, an empty table named "Data" is returned. Callers then see no
        /// columns and no rows.
        /// </summary>
        private DataTable AssemblyCall(ITProgramCore Program, ITValidationFile ValFile, string strAssemblyName, string strMethodName, ITValidationMatchList MatchList)
        {
            object oRemoteReturn = null;

            DataTable dtResult = new DataTable("Data");
            
            string strAssemblyFullPath = "";
            // A name containing a backslash is taken as a full path. Any other name, such as
            // Rows.dll, is looked up in the folder of the running program.
            if (strAssemblyName.Contains('\\'))
            {
                strAssemblyFullPath = strAssemblyName;
            }
            else
            {
                // Use the program path
                strAssemblyFullPath = Path.GetDirectoryName(Program.sProgramFullPath);
                strAssemblyFullPath = Path.Combine(strAssemblyFullPath, strAssemblyName);
            }

            string strClassName = "";
            string strMethodNameOnly = strMethodName;
            // The method name is split at its last dot. "Ns.Cls.GetRows" gives class "Ns.Cls" and
            // method "GetRows". A name with no dot gives an empty class name and keeps the whole
            // string as the method.
            int iIndex = strMethodName.LastIndexOf('.');
            if (iIndex >= 0)
            {
                strClassName = strMethodName.Substring(0, iIndex);
                strMethodNameOnly = strMethodName.Substring(iIndex + 1);
            }


            Dictionary<string, string> dictMatchList = new Dictionary<string, string>();
            if (MatchList != null)
            {
                foreach (ITValidationMatchParam p in MatchList)
                {
                    // Dictionary.Add throws on a repeated key, so a match list that holds the same
                    // key twice makes the assembly call fail.
                    dictMatchList.Add(p.Key, p.Value);
                }
            }

            ZalnoLor.RemoteProxy proxy = new ZalnoLor.RemoteProxy();
            oRemoteReturn = proxy.LoadAndInvoke(strAssemblyFullPath, strClassName, strMethodNameOnly, strMethodName, 
                                                new object[] { dictMatchList });
            if (oRemoteReturn is DataTable)
                dtResult = (oRemoteReturn as DataTable);
            return dtResult;
        }

	}
}
