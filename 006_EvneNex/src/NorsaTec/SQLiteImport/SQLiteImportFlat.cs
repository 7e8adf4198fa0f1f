/*
 * Fills a validation file's SQLite table from a flat file read by the validation file reader. It
 * decides which file to open in order: the ITB form of the design file name, then a non-blank
 * override path argument, then the result of the FileNameOverrideScript if that script is set. It
 * reads each record, keeps those that satisfy the match list, and inserts them in one transaction.
 * Indexes are built after the commit.
 */
using System;
using System.Data;

using EvneNex;
using EvneNex.RemoteScripts;
using EvneNex.Elements;
using EvneNex.ValidationFiles;

using NorsaTec;
using NorsaTec.SqliteCore;

using ZalnoLor.DataCore;


namespace NorsaTec.SQLiteImport
{
	internal class SQLiteImportFlat : SQLiteImport
	{
        /// <summary>
        /// Returns the database path and sets iNumRecords to the number of records inserted. Fields
        /// are bound by position, so the j-th field the reader returns goes to the j-th entry of
        /// ValFile.listFields.
        /// </summary>
        public string ImportFromCSV(ITProgramCore Program, ITValidationFile ValFile, string strDatabasePath,
            ITValidationMatchList MatchList, string strValFileOverridePath, out int iNumRecords)
        {
            iNumRecords = 0;
            string strDBFileName = CreateDBFileName(Program, ValFile, strDatabasePath);

            // First delete and recreate the database and table
            RecreateDatabaseAndTable( Program, ValFile, strDBFileName);

            using (SLConnection slImportConn = new SLConnection(SLConnection.CreateDBConnectionString(strDBFileName)))
            {
                slImportConn.Open();
                // Start a local transaction for the speed of adding records in a loop
                SLTransaction slTrans = slImportConn.BeginTransaction();
                try
                {
                    // Now insert all the data
                    using (SLCommand slInsertCmd = new SLCommand(CreateInsertQueryText(ValFile), slImportConn, slTrans))
                    {
                        AddInsertQueryParameters(slInsertCmd, ValFile);

                        // Now pull in the records using a CSV reader
                        ITValidationFileReader valCSVRdr = ValidationFileReader.CreateFlatFileReader(ValFile, new ITValidationFileFilterList());

                        // If no reader can be created, no rows are inserted, but the empty table
                        // is still committed and its indexes are still built.
                        if (valCSVRdr != null)
                        {
                            long loffSet = -1;
                            string strUseValFilePath = Program.ConvertPathToITBPath(ValFile.FileName.DesignValue, true);
                            if (!string.IsNullOrWhiteSpace(strValFileOverridePath))
                                strUseValFilePath = strValFileOverridePath;

                            // We can override the ValFile Path by setting the FileNameOverrideScript property
                            try
                            {
                                // A script result replaces the path only when it is not blank. If
                                // the script throws, the error is logged and the path chosen
                                // before it is kept.
                                if (!string.IsNullOrWhiteSpace(ValFile.FileNameOverrideScript.PropertyScript))
                                {
                                    ZalnoLor.RemoteScriptHandler scriptHandler = new ZalnoLor.RemoteScriptHandler(
                                        new ITRemoteScript(ValFile.FileNameOverrideScript, "FileNameOverrideScript"));

                                    // In this case, we need to send in a dictionary of the match parameter elements
                                    ZOrderedDictionary matchDict = new ZOrderedDictionary();
                                    if (MatchList != null)
                                    {
                                        foreach (ITValidationMatchParam param in MatchList)
                                        {
                                            matchDict.Add(param.Key, param.Value);
                                        }
                                    }
                                    scriptHandler.SetMatchFields(matchDict);

                                    // The script receives the path chosen so far and the full path
                                    // of the program, along with the match fields set just above.
                                    string strPath = scriptHandler.ExecuteScript("FileNameOverrideScript", new string[] { strUseValFilePath, Program.sProgramFullPath });
                                    if (!string.IsNullOrWhiteSpace(strPath))
                                        strUseValFilePath = strPath;
                                }
                            }
                            catch(Exception ex)
                            {
                                ErrorLogging.LogExceptionToFileOnly(ex);
                            }

                            valCSVRdr.OpenFile(strUseValFilePath);
                            // loffSet starts at -1 and is passed by reference on every read.
                            while (valCSVRdr.ReadNextRecord(ref loffSet))
                            {
                                // Check if we have a MatchList
                                bool bInsertRecord = true;
                                // Only match keys that name a field in the file are checked. Keys
                                // the file lacks are ignored. A record passes when every checked
                                // field equals the expected value, ignoring case.
                                if (MatchList != null)
                                {
                                    foreach(ITValidationMatchParam param in MatchList)
                                    {
                                        if (valCSVRdr.ContainsField(param.Key))
                                        {
                                            string strValue = valCSVRdr.GetFieldValue(param.Key).SafeString();
                                            if (String.Compare(param.Value, strValue, true) != 0)
                                            {
                                                bInsertRecord = false;
                                                break;
                                            }
                                        }
                                    }
                                }

                                if (bInsertRecord)
                                {
                                    // Only listFields.Count values are bound, so file fields
                                    // beyond that count are not stored.
                                    for (int j = 0; j < ValFile.listFields.Count; j++)
                                    {
                                        slInsertCmd.Parameters.SetValue(j, valCSVRdr.GetFieldValue(j) );
                                    }

                                    slInsertCmd.ExecuteNonQuery();
                                    iNumRecords++;
                                }
                            }

                            valCSVRdr.CloseFile();
                        }
                    }
                    
                    // Any exception from reading or inserting rolls back every inserted record and
                    // is rethrown to the caller.
                    slTrans.Commit();
                }
                catch
                {
                    slTrans.Rollback();
                    throw;
                }

            }

            CreateIndexes(ValFile, strDBFileName);

            return strDBFileName;
        }

    }
}
