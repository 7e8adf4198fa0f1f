/*
 * Imports a flat validation file into a SQLite database built by the base class helpers. The
 * import runs inside one transaction. The source path is the program-converted design path,
 * replaced by a non-blank override argument and then by a non-blank result of the file's override
 * script. Records are filtered by the match list, bound to the insert by field position and
 * counted. The transaction is committed before indexes are built, and the database path is
 * returned.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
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
using NorsaTec;
using ValidationFiles = EvneNex.ValidationFiles;

namespace NorsaTec.SQLiteImport
{
    class SQLiteImportFlat : SQLiteImport
    {
        public string ImportFromCSV(ITProgramCore Program, ValidationFiles.ITValidationFile ValFile, string strDatabasePath,
                ValidationFiles.ITValidationMatchList MatchList, string strValFileOverridePath, out int iNumRecords)
        {
            iNumRecords = 0;

            string strDatabaseFilePath = CreateDBFileName(Program, ValFile, strDatabasePath);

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

                        // The reader gets an empty filter list. If no reader is created, nothing
                        // is inserted, but the empty table is still committed and indexed.
                        ValidationFiles.ITValidationFileReader ValReader = ValidationFiles.ValidationFileReader.
                            CreateFlatFileReader(ValFile, new ValidationFiles.ITValidationFileFilterList());
                        if (ValReader != null)
                        {
                            // Starts at -1 and is updated by ReadNextRecord through ref.
                            long iCurrentRecNum = -1;

                            string strPath = Program.ConvertPathToITBPath(ValFile.FileName.DesignValue, true);

                            if (!String.IsNullOrWhiteSpace(strValFileOverridePath))
                            {
                                strPath = strValFileOverridePath;
                            }

                            //See if there is a override script for the filepath, if there is then run it
                            try
                            {
                                if (!String.IsNullOrWhiteSpace(ValFile.FileNameOverrideScript.PropertyScript))
                                {
                                    // The script receives the match parameters as match fields,
                                    // and the current path and program path as arguments. A blank
                                    // result keeps the current path. Any script error is logged to
                                    // file only, and the import goes on with the path chosen so
                                    // far.
                                    RemoteScriptHandler ScriptLibrary = new RemoteScriptHandler(new ITRemoteScript(ValFile.FileNameOverrideScript, "FileNameOverrideScript"));
                                    ZOrderedDictionary htFieldsMatchValue = new ZOrderedDictionary();

                                    if (MatchList != null)
                                    {
                                        foreach (ValidationFiles.ITValidationMatchParam MatchParam in MatchList)
                                        {
                                            htFieldsMatchValue.Add(MatchParam.Key, MatchParam.Value);
                                        }
                                    }

                                    ScriptLibrary.SetMatchFields(htFieldsMatchValue);

                                    string strPathOverride = ScriptLibrary.ExecuteScript("FileNameOverrideScript", new string[] { strPath, Program.sProgramFullPath });

                                    if (!String.IsNullOrWhiteSpace(strPathOverride))
                                    {
                                        strPath = strPathOverride;
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                ErrorLogging.LogExceptionToFileOnly(e);
                            }


                            ValReader.OpenFile(strPath);

                            //for each record
                            while (ValReader.ReadNextRecord (ref iCurrentRecNum))
                            {
                                bool bAddRecord = true;
                                if (MatchList != null)
                                {
                                    foreach (ValidationFiles.ITValidationMatchParam MatchParam in MatchList)
                                    {
                                        // Match keys the reader lacks are ignored. Present keys
                                        // compare case-insensitively, and one mismatch skips the
                                        // record.
                                        if (ValReader.ContainsField(MatchParam.Key))
                                        {
                                            string strValue = GlobalHelpers.SafeString (ValReader.GetFieldValue (MatchParam.Key));

                                            if (String.Compare(MatchParam.Value, strValue, true) != 0)
                                            {
                                                bAddRecord = false;
                                                break;
                                            }
                                        }

                                    }

                                }

                                if (bAddRecord)
                                {
                                    // Values are fetched by position, so the reader's field order
                                    // must line up with listFields.
                                    for (int i = 0; i < ValFile.listFields.Count; i++)
                                    {
                                        sqlCmdInsert.Parameters.SetValue(i, ValReader.GetFieldValue(i));

                                    }
                                    sqlCmdInsert.ExecuteNonQuery();
                                    iNumRecords++;
                                }

                            }
                            ValReader.CloseFile();
                        }

                    }
                    // Commit the changes to the database
                    dbTransaction.Commit();
                }
                catch
                {
                    // A failure undoes all inserts and rethrows, skipping index creation.
                    dbTransaction.Rollback();
                    throw;
                }

            }
            // Indexes are created only after the data is committed.
            CreateIndexes(ValFile, strDatabaseFilePath);

            return strDatabaseFilePath;


        }


    }
}
