/*
 * Sends a program's collected records. It clones the pending records into a separate SQLite file
 * and reads that file row by row in UID order. Each row goes to a collect processor chosen by the
 * program's download type. When the program has a data-processing script, its before, per-record
 * and after hooks run around the read loop, and script errors are only logged. Afterwards the
 * clone file is removed. On success the source records are either deleted or marked as sent. The
 * result is true only when the loop finished and no record raised an exception.
 */
using System;
using System.IO;
using EvneNex;
using TalnoVik;
using EvneNex.ValidationFiles;
using ZalnoLor;
using ZalnoLor.DataCore;
using ZalnoLor.ProcessCollect;
using JalvoVan;
using EvneNex.RemoteScripts;
using EvneNex.CollectedData;
using NorsaTec.SqliteCore;
using NorsaTec.ITHardwareBase;
using EvneNex.Elements;
using ValidationFiles = EvneNex.ValidationFiles;

namespace NorsaTec.DRAVEVEXOmniClient
{
    class SendCollectedData
    {
        internal static bool SimulatorSendCollectedData(ITProgramCore Program, string strITBXFullPath,
            bool bQuiet, ValidationFiles.ITValidationMatchList MatchList, bool bDeleteAfterSend)
        {
            // Stays false unless the record loop runs to the end. An exception escaping before the
            // assignment below is caught by the outer handler, so nothing is then deleted or
            // marked sent.
            bool bSuccessful = false;

            // Stays null when the program has no processing script, and every script hook and the
            // final Dispose check for that.
            ZalnoLor.RemoteScriptHandler ScriptLibrary = null;

            // This identity and configuration are passed to every log call and to the collect
            // processor's InitializeCollect.
            JalvoVan.DeviceAuthentication ingenAuth = new JalvoVan.DeviceAuthentication();
            ServerConfiguration ingenConfig = new ServerConfiguration();
            ingenAuth.Alias = ITHardwareBase.ITHardwareBase.GlobalHardware.DeviceAlias;
            ingenAuth.DeviceID = System.Environment.MachineName;
            ingenConfig.Program = Program;

            string strITBDirectory = Path.GetDirectoryName(strITBXFullPath);

            CollectedDataSQLite cd = new CollectedDataSQLite();

            // The count is taken for this program file in the ITBX file's directory. When it is
            // zero, only a log entry is written and false is returned.
            if (cd.CountCollectedDataForSend(Program.sProgramFileName, Path.GetDirectoryName(strITBXFullPath)) > 0)
            {
                // Work is done on a cloned copy filtered by MatchList. The clone's location comes
                // from GetCloneDataFileName for the same directory.
                cd.CloneCollectedDataForSend(Program.sProgramFileName, strITBDirectory, MatchList);

                string strProgramCollectPath = CollectedDataSQLite.GetCloneDataFileName(strITBDirectory);

                // A whitespace-only script counts as no script, so no handler is created.
                if (!String.IsNullOrWhiteSpace(Program.DataProcessingScript.PropertyScript))
                {
                    ScriptLibrary = new RemoteScriptHandler(new ITRemoteScript(Program.DataProcessingScript, ""));
                }

                try
                {
                    if (ScriptLibrary != null)
                    {
                        LogActivity.LogEvent(ingenAuth, ingenConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CollectedDataThreadProcBeforeProcessingScript,
                                                    "Before Processing Script");
                        try
                        {
                            // The hook receives the ITBX directory and full path. A failure is
                            // logged as a warning and processing continues.
                            ScriptLibrary.ExecuteScript("BeforeProcessingScript", new String[] { strITBDirectory, strITBXFullPath });
                        }
                        catch (Exception en)
                        {
                            JalvoVan.LogActivity.LogEvent(ingenAuth, ingenConfig,
                                            LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.BeforeProcessingScriptError,
                                            "Before Processing Script Error: " + en.Message +
                                            (en.InnerException != null ? ";" + en.InnerException.Message : ""),
                                            TalnoVikDebug.OutputLogLevel.Error);
                        }
                    }

                    // Reads the clone file, not the live collected data.
                    using (SLConnection conn = new SLConnection(SLConnection.CreateDBConnectionString(strProgramCollectPath)))
                    {
                        conn.Open();

                        // open file
                        using (SLCommand cmd = new SLCommand("SELECT * FROM [" + (Program.sProgramFileName ?? "").Replace("]", "]]") + ".itc] ORDER BY UID", conn))
                        {
                            SLDataReader sldr = cmd.ExecuteReader();

                            // The processor is disposed by the using block once the loop and the
                            // reader Close are done.
                            using (ProcessCollectBase processCollect = ProcessCollectBase.CreateProcessCollect(Program.DownloadType.DesignValue))
                            {
                                // bFirstRecord only keeps the "Every Record Script" log entry from
                                // repeating for each row.
                                bool bFirstRecord = true;
                                bool bAllRecordsSaved = true;
                                processCollect.InitializeCollect(ingenAuth, ingenConfig, Program);

                                // read and send one record at a time
                                while (sldr.Read())
                                {
                                    try
                                    {
                                        bool bSaveRecord = true;

                                        // Each row becomes an ordered map of column name to string
                                        // value, in the reader's column order.
                                        ZOrderedDictionary htFieldsMatchValue = new ZOrderedDictionary();
                                        for (int i = 0; i < sldr.FieldCount; i++)
                                        {
                                            htFieldsMatchValue.Add(sldr.GetName(i), GlobalHelpers.SafeString(sldr[i]));
                                        }

                                        if (ScriptLibrary != null)
                                        {
                                            // Hands the current record to the script before the
                                            // per-record hook runs.
                                            ScriptLibrary.SetResponseList (htFieldsMatchValue);

                                            if (bFirstRecord)
                                            {
                                                LogActivity.LogEvent(ingenAuth, ingenConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CollectedDataThreadProcEveryRecordScript,
                                                "Every Record Script");
                                            }
                                            bFirstRecord = false;
                                            try
                                            {
                                                ScriptLibrary.ExecuteScript("OnEveryRecordScript", new string[] { strITBDirectory, strITBXFullPath });
                                            }
                                            catch (Exception enne)
                                            {
                                                JalvoVan.LogActivity.LogEvent(ingenAuth, ingenConfig,
                                                    LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.OnEveryRecordScriptError,
                                                    "On Every Record Script Error: " + enne.Message +
                                                    (enne.InnerException != null ? ";" + enne.InnerException.Message : ""),
                                                    TalnoVikDebug.OutputLogLevel.Error);
                                            }

                                            // Runs even when the hook threw. Its return decides
                                            // whether this record is passed to the processor.
                                            bSaveRecord = ScriptLibrary.GetResponseList(htFieldsMatchValue);
                                        }

                                        if (bSaveRecord)
                                        {

                                            processCollect.SaveCollectedRecord(ingenAuth, ingenConfig, strITBDirectory, Program, htFieldsMatchValue);

                                        }

                                    }
                                    catch (Exception e)
                                    {
                                        // A failing record is logged and the loop moves on.
                                        // bAllRecordsSaved turns false, so the run reports failure
                                        // and nothing is deleted or marked sent.
                                        JalvoVan.LogActivity.LogEvent(ingenAuth, ingenConfig, e);
                                        bAllRecordsSaved = false;
                                    }

                                }
                                sldr.Close();

                                bSuccessful = bAllRecordsSaved;
                            }
                        }
                        JalvoVan.LogActivity.LogEvent(ingenAuth, ingenConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CollectedDataThreadProcCollectedDataProcessed,
                                                    "Collected Data Processed");
                    }

                    // The after hook runs whenever the loop finished without an escaping
                    // exception, even if some records failed.
                    if (ScriptLibrary != null)
                    {
                        LogActivity.LogEvent(ingenAuth, ingenConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CollectedDataThreadProcAfterProcessingScript,
                                            "After Processing Script");
                        try
                        {
                            ScriptLibrary.ExecuteScript("AfterProcessingScript", new String[] { strITBDirectory, strITBXFullPath });
                        }
                        catch (Exception en)
                        {
                            JalvoVan.LogActivity.LogEvent(ingenAuth, ingenConfig,
                                             LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.AfterProcessingScriptError,
                                             "After Processing Script Error: " + en.Message +
                                            (en.InnerException != null ? ";" + en.InnerException.Message : ""),
                                            TalnoVikDebug.OutputLogLevel.Error);

                        }

                    }
                }
                catch (Exception en)
                {
                    JalvoVan.LogActivity.LogEvent(ingenAuth, ingenConfig, en);
                }
                finally
                {
                    // Runs on every path, so the script handler is released even when reading
                    // fails.
                    if (ScriptLibrary != null)
                        ScriptLibrary.Dispose();
                }

                // The clone file is removed whatever the outcome. A failed delete is ignored.
                if (File.Exists(strProgramCollectPath))
                {
                    try
                    {
                        File.Delete(strProgramCollectPath);
                    }
                    catch { }
                }

                if (bSuccessful)
                {
                    if (bDeleteAfterSend)
                    {
                        // With match parameters, only the records flagged for sending are deleted.
                        // Otherwise DeleteCollect is given an empty match list.
                        if (MatchList.Count > 0)
                        {
                            cd.DeleteToBeSentCollect(Program.sProgramFileName, strITBDirectory);
                        }
                        else
                        {
                            cd.DeleteCollect(null, Program.sProgramFileName, strITBDirectory, true, new ValidationFiles.ITValidationMatchList());
                        }

                        // When no records remain, counted with an empty match list, the collected
                        // file itself is deleted and the program is told through
                        // ClientSaveCollectedDataRecord.
                        if (cd.CountCollect(Program.sProgramFileName, strITBDirectory, new ValidationFiles.ITValidationMatchList()) == 0)
                        {
                            cd.DeleteCollectedFile(Program.sProgramFileName, strITBDirectory);

                            if (Program != null)
                            {
                                Program.ClientSaveCollectedDataRecord(false, true);
                            }
                        }
                    }
                    else
                    {
                        // Without delete-after-send, the sent records are kept and marked as sent.
                        cd.UpdateSentCollect(Program.sProgramFileName, strITBDirectory);
                    }

                }
            }
            else
            {
                // This entry reuses the after-processing log ID.
                JalvoVan.LogActivity.LogEvent(ingenAuth, ingenConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CollectedDataThreadProcAfterProcessingScript,
                    "No collected data to process!");
            }

            return bSuccessful;

        }

    }
}
