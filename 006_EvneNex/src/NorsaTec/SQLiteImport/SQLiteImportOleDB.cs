/*
 * Copies the rows of a query run over an ITConnection into a newly built SQLite database file for
 * a validation file. The query text comes from the validation file, and match parameters are
 * turned into command parameters before it runs, either by marking keys in the text or by adding
 * them under their own names. The field list can be rebuilt from the result columns first; then
 * the SQLite table is recreated, rows are filtered against match parameters that name a column,
 * inserted in one transaction, and indexed.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using EvneNex;
using EvneNex.RemoteScripts;
using EvneNex.Elements;
using EvneNex.ValidationFiles;

using NorsaTec;
using NorsaTec.SqliteCore;

using ZalnoLor.DataCore;

namespace NorsaTec.SQLiteImport
{
	internal class SQLiteImportOleDB : SQLiteImport
	{
        /// <summary>
        /// Returns the SQLite file name and sets iNumRecords to the rows actually inserted after
        /// filtering, which stays 0 if the query returns none.
        /// </summary>
        public string ImportFromOleDB( ITProgramCore Program, ITValidationFile ValFile, string strDatabasePath,
            string strConnectionStringRunningValue, ITValidationMatchList MatchList, bool bUpdateValFileFieldsFromQuery, out int iNumRecords )
        {
            iNumRecords = 0;
            string  strDBFileName = CreateDBFileName( Program, ValFile, strDatabasePath );

            // A blank or whitespace running value falls back to the design connection string.
            if (string.IsNullOrWhiteSpace(strConnectionStringRunningValue))
                strConnectionStringRunningValue = ValFile.ConnectionString.DesignValue;

            using( ITConnection conn = new ITConnection(strConnectionStringRunningValue))
            {
                conn.Open();
                string strSQL = ValFile.SQLQuery.DesignValue;
                List<string> listMarkedValues = new List<string>();
                if (MatchList != null)
                {
                    // Longest parameter name first, so that :id does not replace the start of :idx.
                    List<ITValidationMatchParam> listParams = new List<ITValidationMatchParam>(MatchList);
                    listParams.Sort((paramA, paramB) => paramB.Key.Length.CompareTo(paramA.Key.Length));
                    foreach (ITValidationMatchParam param in listParams)
                    {
                        if (param.Key.Length > 0)
                        {
                            // Keys starting with ? or @ are left out of the text substitution and
                            // are added later as parameters under their own key.
                            if (param.Key[0] != '?' && param.Key[0] != '@')
                            {
                                string strTemp = param.Key;
                                // A plain key such as name is looked for as {name}, while keys
                                // already starting with { or : are used as written.
                                if (param.Key[0] != '{' && param.Key[0] != ':')
                                    strTemp = "{" + param.Key + "}";
                                // The key, quoted as a text or not, is marked with the number of its value, which goes to the query as a parameter
                                string strMark = "\u0001" + listMarkedValues.Count + "\u0001";
                                // The quoted form is replaced first so its quotes go away with the
                                // key; otherwise the later unquoted replace would leave the mark
                                // inside quotes. The mark number is the index the value gets in
                                // listMarkedValues on the next line.
                                strSQL = strSQL.ReplaceStringCaseInsensitive( "'" + strTemp + "'", strMark).ReplaceStringCaseInsensitive( strTemp, strMark);
                                listMarkedValues.Add(param.Value);
                            }
                        }
                    }
                }

                // Each mark becomes a parameter marker, in the order of the text: ODBC and OLE DB take parameters by position
                List<string> listValues = new List<string>();
                // With keys :idx and :id and the text a=:idx AND b=':id', the marks become 0 and
                // 1. A non MSSQL connection then gets a=? AND b=?, and listValues holds the :idx
                // value, then the :id value. A mark used twice adds its value twice, so values
                // match markers one for one.
                strSQL = Regex.Replace(strSQL, "\u0001([0-9]+)\u0001", m => { listValues.Add(listMarkedValues[int.Parse(m.Groups[1].Value)]); return conn.DatabaseType == ITConnection.DatabaseTypes.MSSQL ? "@MatchValue" + listValues.Count : "?"; });

                using( ITCommand cmd = new ITCommand(strSQL, conn))
                {
                    // The names match the @MatchValue1, @MatchValue2 markers made for MSSQL; for ?
                    // markers only the order of adding counts.
                    for (int i = 0; i < listValues.Count; i++)
                        cmd.Parameters.AddWithValue("@MatchValue" + (i + 1), listValues[i]);
                    if (MatchList != null)
                    {
                        foreach (ITValidationMatchParam param in MatchList)
                        {
                            if (param.Key.Length > 0)
                            {
                                if (param.Key[0] == '?' || param.Key[0] == '@')
                                    cmd.Parameters.AddWithValue(param.Key, param.Value);
                            }
                        }
                    }
                      
                    ITDataReader dr = cmd.ExecuteReader();
                    {

                        // Update the ValFile field list based on the SQL results
                        if (bUpdateValFileFieldsFromQuery)
                        {
                            // Fields are rebuilt in column order. Only byte array columns are set
                            // to Binary; any other column keeps the type a new field starts with.
                            ValFile.listFields.Clear();
                            for (int j = 0; j < dr.FieldCount; j++)
                            {
                                string fieldName = dr.GetName(j);
                                Type fieldType = dr.GetFieldType(j);

                                ITValidationFileField valFld = new ITValidationFileField();
                                valFld.FieldName.DesignValue = fieldName;
                                if ( fieldType == typeof(System.Byte[]))
                                    valFld.FieldType.DesignValue = ITValidationFileField.ValidationFieldType.Binary;
                                ValFile.listFields.Add(valFld);
                            }
                        }

                        // Runs after the field list is settled, because the table and insert text
                        // are built from it.
                        RecreateDatabaseAndTable(Program, ValFile, strDBFileName);

                        using (SLConnection slImportConn = new SLConnection(SLConnection.CreateDBConnectionString(strDBFileName)))
                        {
                            slImportConn.Open();
                            // Start a local transaction for the speed of adding records in a loop
                            SLTransaction slTrans = slImportConn.BeginTransaction();
                            try
                            {
                                using (SLCommand slInsertCmd = new SLCommand(CreateInsertQueryText(ValFile), slImportConn, slTrans))
                                {
                                    AddInsertQueryParameters(slInsertCmd, ValFile);
                                    // A match parameter whose key equals a column name, ignoring
                                    // case, filters rows here as well. Only the first such column
                                    // is taken for each parameter, and filterList stays null when
                                    // none match, which skips the check per row.
                                    List<KeyValuePair<int, string>> filterList = null;
                                    if( MatchList != null)
                                    {
                                        foreach(ITValidationMatchParam param in MatchList)
                                        {
                                            for (int j=0; j<dr.FieldCount; j++)
                                            {
                                                if (String.Compare(dr.GetName(j), param.Key, true ) == 0 )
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

                                    while (dr.Read())
                                    {
                                        bool bInsertRecord = true;

                                        // Check against the filters
                                        if (filterList != null)
                                        {
                                            foreach( KeyValuePair<int, string> kvp in filterList )
                                            {
                                                try
                                                {
                                                    // Values are compared as text, ignoring case. An
                                                    // exception while comparing skips only that filter,
                                                    // so the row can still be inserted.
                                                    if (String.Compare(kvp.Value, dr[kvp.Key].ToString(), true) != 0)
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
                                            for (int j = 0; j < dr.FieldCount; j++)
                                            {
                                                // ValFile.listFields is indexed by column position,
                                                // so it must have an entry for each reader column in
                                                // the same order, which the rebuild above gives.
                                                object oField = dr[j];

                                                // Skip Null Check if the ValFile field type is Not a binary field
                                                if ( (dr[j] == System.DBNull.Value) && (ValFile.listFields[j].FieldType.DesignValue == ITValidationFileField.ValidationFieldType.Text))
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
                                // Rolling back leaves no part of the import committed, and the
                                // exception is rethrown to the caller.
                                slTrans.Rollback();
                                throw;
                            }

                        }

                        // Indexes are built after the rows are committed and the import connection
                        // is closed.
                        CreateIndexes( ValFile, strDBFileName);
                    }
                }
            }

            return strDBFileName;
        }
    }
}
