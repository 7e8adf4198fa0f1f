/*
 * Deletes old server log files and old archive files on a background thread. The thread runs one
 * cleanup shortly after start, then wakes every 30 seconds and runs it again whenever the local
 * time is within the minute 00:00. Cleanup removes dated "ITSN_" log files and dated files in each
 * archive subfolder that are older than the configured retention. An archive subfolder is removed
 * once it is empty. SignalShutdown ends the wake loop.
 */
using System;
using System.Threading;
using System.IO;
using NorsaTec;
using ZalnoLor;

namespace JalvoVan
{
    public class LogCleanUp
    {
        /// <summary>
        /// Created inside LogCleanUpThread, not in a constructor, so it exists only once the thread
        /// has started running.
        /// </summary>
        private AutoResetEvent shutdownHandle;
        private Thread _thrdLCU;

        public void SignalShutdown()
        {
            this.shutdownHandle.Set();
        }

        public void StartLogCleanUpThread()
        {
            this._thrdLCU = new Thread(LogCleanUpThread);
            this._thrdLCU.Start();
        }

        /// <summary>
        /// Any exception escaping the loop is swallowed, and the thread then ends without further
        /// cleanups.
        /// </summary>
        private void LogCleanUpThread()
        {
            try
            {
                this.shutdownHandle = new AutoResetEvent(false);

                // The first cleanup is delayed by two seconds after the thread starts.
                Thread.Sleep(2000);
                this.RunCleanUp();                 // Clear when first started
                
                do
                {
                    if (DateTime.Now.Hour == 0)
                    {
                        if (DateTime.Now.Minute == 0)
                        {
                            // Waits are 30 seconds, so this check can fire twice within the 00:00
                            // minute and run cleanup twice.
                            this.RunCleanUp();         // Clean up at end of every day
                        }
                    }
                }
                while (!this.shutdownHandle.WaitOne(30000, false));
            }
            catch
            {
            }
        }

        private void RunCleanUp()
        {
            try
            {
                this.CleanUpLogAndArchive();
            }
            catch (Exception ex)
            {
                // This class keeps no configuration or device context, so a fresh
                // ServerConfiguration and an empty DeviceAuthentication are built just for
                // logging.
                LogActivity.LogEvent(new DeviceAuthentication(), new ServerConfiguration(), ex);
            }
        }

        /// <summary>
        /// Public, so it can also be called directly outside the background thread. It builds its
        /// own ServerConfiguration and an empty DeviceAuthentication for logging. Log files are
        /// handled only when a log path is set, CleanUpLogFiles is on and KeepArchiveDataFor is
        /// positive; archives need only an archive path and a positive KeepArchiveDataFor.
        /// </summary>
        public void CleanUpLogAndArchive()
        {
            DeviceAuthentication DummyAuth = new DeviceAuthentication();

            ServerConfiguration ServerConfig = new ServerConfiguration();

            LogActivity.LogEvent(DummyAuth, ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CleanUpCheckLogsAndArchives, "Starting Log and Archive Cleanup");

            if ((ServerConfig.LogFilePath.Length > 0) && ServerConfig.CleanUpLogFiles && (ServerConfig.KeepArchiveDataFor > 0))
            {
                string[] strLogFileList = Directory.GetFiles(ServerConfig.ConvertURLPathToPhysicalPath(ServerConfig.LogFilePath), "ITSN_*.log");

                DateTime dtNow = DateTime.Now;
                dtNow = dtNow.Date;
                // The limit is today's midnight minus KeepArchiveDataFor days, and only files
                // dated strictly before it are deleted. With 7, a file dated 8 days ago is removed
                // and one dated 7 days ago is kept.
                DateTime dtLimit = dtNow.AddDays(-ServerConfig.KeepArchiveDataFor);

                foreach (string strFile in strLogFileList)
                {
                    try
                    {
                        string strBase = Path.GetFileName(strFile);
                        if (strBase.Length > 8)
                        {
                            // The date is read as yyyyMMdd starting just after the first
                            // underscore, for example "ITSN_yyyyMMdd.log". A name too short for
                            // those eight digits throws in Substring, and the per-file catch logs
                            // it.
                            int iIndexYear = strBase.IndexOf('_');
                            if (iIndexYear >= 0)
                                iIndexYear++;

                            string strFileYear = strBase.Substring(iIndexYear, 4);
                            string strFileMonth = strBase.Substring(iIndexYear + 4, 2);
                            string strFileDay = strBase.Substring(iIndexYear + 6, 2);

                            int iYear = GlobalHelpers.SafeInt (strFileYear);
                            int iMonth = GlobalHelpers.SafeInt (strFileMonth);
                            int iDay = GlobalHelpers.SafeInt (strFileDay);

                            // Files whose year field doesn't come out above 2012 are skipped. An
                            // impossible month or day makes the DateTime constructor throw, which
                            // the per-file catch logs.
                            if (iYear > 2012)
                            {
                                DateTime dtFile = new DateTime(iYear, iMonth, iDay);

                                if (dtFile < dtLimit)
                                {
                                    // Delete the log file
                                    try
                                    {
                                        File.Delete(strFile);
                                        LogActivity.LogEvent(DummyAuth, ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CleanUpLogFileDeleted, "Log File Deleted: " + strFile);
                                    }
                                    catch(Exception ex)
                                    {
                                        LogActivity.LogEvent(DummyAuth, ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.CleanUpLogFileNotDeleted, "Log File NOT Deleted: " + strFile + "; " + ex.Message);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogActivity.LogEvent(DummyAuth, ServerConfig, ex);
                    }
                }
            }

            if ((ServerConfig.ArchivePath.Length > 0) && (ServerConfig.KeepArchiveDataFor > 0))
            {
                string[] strArchiveFolderList = Directory.GetDirectories(ServerConfig.ConvertURLPathToPhysicalPath(ServerConfig.ArchivePath));

                DateTime dtNow = DateTime.Now;
                dtNow = dtNow.Date;
                DateTime dtLimit = dtNow.AddDays(-ServerConfig.KeepArchiveDataFor);

                // Remove old archive files, and the folder too once it is empty

                foreach (string strFolder in strArchiveFolderList)
                {
                    try
                    {
                        // Archive file names are expected to start with yyyyMMdd at position 0,
                        // unlike log files, which carry a prefix.
                        string[] strFileUUIDList = Directory.GetFiles(strFolder);

                        // This inner loop has no handler of its own. An exception while parsing
                        // one file ends the folder's pass, skips its emptiness check, and is
                        // logged by the folder-level catch.
                        foreach (string strFile in strFileUUIDList)
                        {
                            string strBase = Path.GetFileName(strFile);

                            if (strBase.Length > 8)
                            {
                                string strFileYear = strBase.Substring(0, 4);
                                string strFileMonth = strBase.Substring(4, 2);
                                string strFileDay = strBase.Substring(6, 2);

                                int iYear = GlobalHelpers.SafeInt(strFileYear);
                                int iMonth = GlobalHelpers.SafeInt(strFileMonth);
                                int iDay = GlobalHelpers.SafeInt(strFileDay);

                                if (iYear > 2012)
                                {
                                    DateTime dtFile = new DateTime(iYear, iMonth, iDay);

                                    if (dtFile < dtLimit)
                                    {
                                        // Delete the archive file
                                        try
                                        {
                                            File.Delete(strFile);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                        }

                        // Directory.Delete without recursion; a folder that still holds subfolders
                        // makes it throw, and the empty catch ignores that.
                        if (Directory.GetFiles(strFolder).GetLength(0) == 0)
                        {
                            try
                            {
                                Directory.Delete(strFolder);
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogActivity.LogEvent(DummyAuth, ServerConfig, ex);
                    }
                }
            }
        }
    }
}
