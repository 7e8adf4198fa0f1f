/*
 * Runs a three-step program-load protocol for devices, built around a GUID upload token.
 * OmniLoadProgram resolves and loads the program, creates a token folder under the temp upload
 * path, and starts a pool thread. That thread fills the folder with the program file, generated
 * validation files and support files, then records their manifest in GlobalResults. If the thread
 * finishes within the configured wait, the file list comes back at once. Otherwise the device
 * calls OmniLoadProgramPollReady with the token until the list is ready. OmniLoadProgramComplete
 * then runs the optional post-upload script and removes both the stored result and the token
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using NorsaTec;
using ZalnoLor;
using EvneNex;

namespace JalvoVan
{
    public class DRAVEVEXOmniLoadProgram
    {
        private ServerConfiguration _ServerConfig = null;
        /// <summary>
        /// Root folder for every token folder; each token gets a subfolder named after its GUID
        /// string, and both OmniLoadProgram and OmniLoadProgramComplete build paths from it.
        /// </summary>
        private string _TokenRootDirectory = "";

        public DRAVEVEXOmniLoadProgram(ServerConfiguration ServerConfig)
        {
            this._ServerConfig = ServerConfig;
            this._TokenRootDirectory = this._ServerConfig.GetTempUploadPath();
        }

        public enum OmniLoadProgramReturnCodes
        {
            UnknownError = 0,
            SuccessFilesReady = 1,
            SuccessFileNotReady = 2,
            ProgramNotFound = 10,
            ServerNotConfiguredForProgram = 11,
            UnableToLoadProgram = 12,

            DeviceNotAuthenticated = 20,
            DeviceNotLicensed = 21,
            DemoLimitReached = 22,
            CommunicationsVersion = 23
        }

        public class OmniLoadProgramRequest
        {
            public string ProgramName = "";
            /// <summary>
            /// Copied into the thread state, but GenerateThreadProc builds the same set of files
            /// whatever its value.
            /// </summary>
            public bool AllFiles = true;        // Essentially, do this always
        }

        public class OmniLoadProgramResponse
        {
            /// <summary>
            /// FileList and FileSize are parallel arrays: entry i of each describes the same
            /// manifest item.
            /// </summary>
            public string[] FileList;
            public long [] FileSize;
            /// <summary>
            /// Set as soon as the program loads, even if the files aren't ready yet; the device
            /// needs it to poll and to call OmniLoadProgramComplete.
            /// </summary>
            public string UploadToken = "";
        }

        /// <summary>
        /// Checks run in order: a configured path for the name, then the file on disk, then a
        /// successful cache load. A failure returns ServerNotConfiguredForProgram, ProgramNotFound
        /// or UnableToLoadProgram. After those pass, the token is created and file generation is
        /// handed to a pool thread, which this method waits on for a limited time.
        /// </summary>
        public OmniLoadProgramReturnCodes OmniLoadProgram(DeviceAuthentication Authentication, OmniLoadProgramRequest Request, out OmniLoadProgramResponse Response)
            
        {
            OmniLoadProgramReturnCodes Result = OmniLoadProgramReturnCodes.UnknownError;

            Response = new OmniLoadProgramResponse();

            try
            {
                LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.OmniLoadProgramRequestDetails, "Program Name: " + Request.ProgramName + "; All Files: " + Request.AllFiles.ToString());

                GenerateThreadState gts = new GenerateThreadState();

                gts.Authentication = Authentication;

                gts.strFullITBXPath = this._ServerConfig.GetProgramPathFromName(Request.ProgramName);

                // An empty path from GetProgramPathFromName means the program name isn't
                // configured on this server.
                if (gts.strFullITBXPath.Length > 0)
                {
                    LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.FullITBXPath, "Full ITBX Path: " + gts.strFullITBXPath);

                    if (File.Exists(gts.strFullITBXPath) == true)
                    {
                        gts.Program = ServerProgramCache.Instance.LoadProgramFromCache(gts.strFullITBXPath);

                        if (gts.Program != null)
                        {
                            LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.ITBXLoaded, "ITBX Loaded");

                            // The "D" string form (hyphenated, 36 characters) is what
                            // OmniLoadProgramComplete later requires when it parses the token
                            // back.
                            Response.UploadToken = Guid.NewGuid().ToString();

                            LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.RequestTokenCreated, "Request Token Created: " + Response.UploadToken);

                            gts.strUploadToken = Response.UploadToken;

                            gts.strTokenFolder = Path.Combine(this._TokenRootDirectory, Response.UploadToken);
                            
                            // Creates the folder before the worker starts, because
                            // GenerateThreadProc copies and generates files straight into it.
                            Directory.CreateDirectory (gts.strTokenFolder);
                            
                            LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.OmniLoadProgramUploadFolderCreated, "Upload Folder Created: " + gts.strTokenFolder);

                            // Registers the token before the worker is queued, so
                            // OmniLoadProgramPollReady can find it even while no result has been
                            // added yet.
                            GlobalResults.Instance.CreateToken(Response.UploadToken);

                            gts.bAllFiles = Request.AllFiles;

                            // Starts unsignaled; GenerateThreadProc sets it only after it has
                            // stored pfmaManifest and added the result under the token.
                            gts.GenerateThreadComplete = new AutoResetEvent(false);

                            ThreadPool.QueueUserWorkItem(GenerateThreadProc, gts);

                            // If the worker signals within GenerateThreadWaitTime, pfmaManifest is
                            // already filled and safe to read here. On timeout the worker keeps
                            // running and later stores its manifest in GlobalResults for polling.
                            if (gts.GenerateThreadComplete.WaitOne(this._ServerConfig.GenerateThreadWaitTime) == true)
                            {
                                Response.FileList = new string [gts.pfmaManifest.Length];
                                Response.FileSize = new long[gts.pfmaManifest.Length];

                                for (int i = 0; i < gts.pfmaManifest.Length; i++)
                                {
                                    Response.FileList[i] = gts.pfmaManifest[i].FileName;
                                    Response.FileSize[i] = gts.pfmaManifest[i].FileSize;
                                }

                                // The files were returned directly, so the stored result is
                                // dropped here instead of waiting for a poll.
                                GlobalResults.Instance.RemoveResult(gts.strUploadToken);

                                LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.OmniLoadProgramFilesReady, "Upload files are ready");

                                Result = OmniLoadProgramReturnCodes.SuccessFilesReady;
                            }
                            else
                            {
                                LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.OmniLoadProgramFilesNotReady, "Upload files are not ready");

                                // Still a success code; the device is expected to poll with the
                                // UploadToken already in the response.
                                Result = OmniLoadProgramReturnCodes.SuccessFileNotReady;
                            }
                        }
                        else
                        {
                            LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ITBXNotLoaded, "Unable to load the ITBX");

                            Result = OmniLoadProgramReturnCodes.UnableToLoadProgram;
                        }
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ITBXDoesNotExist, "ITBX does not exist");

                        Result = OmniLoadProgramReturnCodes.ProgramNotFound;
                    }
                }
                else
                {
                    LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ServerNotConfiguredForProgram, "Server not configured for program");

                    Result = OmniLoadProgramReturnCodes.ServerNotConfiguredForProgram;
                }
            }
            catch (Exception ex)
            {
                LogActivity.LogEvent(Authentication, this._ServerConfig, ex);
            }

            return Result;
        }

        public class OmniLoadProgramPollReadyRequest
        {
            public string UploadToken = "";
        }

        public class OmniLoadProgramPollReadyResponse
        {
            public string[] FileList;
            public long[] FileSize;
        }

        public enum OmniLoadProgramPollReadyReturnCodes
        {
            UnknownError = 0,
            SuccessFilesReady = 1,
            SuccessFileNotReady = 2,
            TokenNotFound = 10,

            DeviceNotAuthenticated = 20,
            DeviceNotLicensed = 21,
            DemoLimitReached = 22
        }

        /// <summary>
        /// Reports readiness for a token created by OmniLoadProgram. An unknown token gives
        /// TokenNotFound. A known token with no result yet gives SuccessFileNotReady. Otherwise the
        /// manifest stored by GenerateThreadProc is copied into the response.
        /// </summary>
        public OmniLoadProgramPollReadyReturnCodes OmniLoadProgramPollReady(DeviceAuthentication Authentication, OmniLoadProgramPollReadyRequest Request, out OmniLoadProgramPollReadyResponse Response)
            
        {
            OmniLoadProgramPollReadyReturnCodes Result = OmniLoadProgramPollReadyReturnCodes.UnknownError;

            Response = new OmniLoadProgramPollReadyResponse();

            try
            {
                LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.OmniLoadProgramPollReadyRequestDetails, "Upload Token: " + Request.UploadToken);

                if (GlobalResults.Instance.DoesTokenExist(Request.UploadToken) == true)
                {
                    if (GlobalResults.Instance.IsResultReady (Request.UploadToken) == true)
                    {
                        // GenerateThreadProc stores a ProgramFileManifest array under the token,
                        // which is why the result is read back as that type.
                        ProgramFileManifest [] manifest = GlobalResults.Instance.GetResult (Request.UploadToken) as ProgramFileManifest[];

                        Response.FileList = new string[manifest.Length];
                        Response.FileSize = new long[manifest.Length];

                        for (int i = 0; i < manifest.Length; i++)
                        {
                            Response.FileList[i] = manifest[i].FileName;
                            Response.FileSize[i] = manifest[i].FileSize;
                        }

                        LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.OmniLoadProgramPollReadyFilesReady, "Files are ready");

                        Result = OmniLoadProgramPollReadyReturnCodes.SuccessFilesReady;
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.OmniLoadProgramPollReadyFilesNotReady, "Files are not ready");

                        Result = OmniLoadProgramPollReadyReturnCodes.SuccessFileNotReady;
                    }
                }
                else
                {
                    LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.InvalidRequestToken, "Invalid Token");

                    Result = OmniLoadProgramPollReadyReturnCodes.TokenNotFound;
                }
            }
            catch (Exception ex)
            {
                LogActivity.LogEvent(Authentication, this._ServerConfig, ex);
            }

            return Result;
        }

        /// <summary>
        /// One file placed in the token folder, as reported to the device.
        /// </summary>
        public class ProgramFileManifest
        {
            public string FileName = "";
            public long FileSize;

            public ProgramFileManifest ()
            {
            }

            /// <summary>
            /// Keeps only the file name, dropping the folder. FileSize stays 0 if the file can't be
            /// read, because FileInfo.Length throws for a missing file and the empty catch ignores
            /// it.
            /// </summary>
            public ProgramFileManifest (string strFileName)
            {
                this.FileName = Path.GetFileName(strFileName);

                try
                {
                    FileInfo fi = new FileInfo(strFileName);

                    this.FileSize = fi.Length;
                }
                catch
                {
                }
            }
        }

        public class OmniLoadProgramCompleteRequest
        {
            public string ProgramName = "";
            public string UploadToken = "";
        }

        public enum OmniLoadProgramCompleteReturnCodes
        {
            UnknownError = 0,
            Success = 1,
            UnableToDeleteFolder = 2,

            ProgramNotFound = 10,
            ServerNotConfiguredForProgram = 11,
            UnableToLoadProgram = 12,

            DeviceNotAuthenticated = 20,
            DeviceNotLicensed = 21,
            DemoLimitReached = 22,
        }

        /// <summary>
        /// Ends a load session. The token must be a hyphenated GUID before anything is touched; any
        /// other token returns UnknownError without a log entry. The optional post-upload script
        /// then runs, and finally the token's result and folder are removed.
        /// </summary>
        public OmniLoadProgramCompleteReturnCodes OmniLoadProgramComplete(DeviceAuthentication Authentication, OmniLoadProgramCompleteRequest Request)

        {
            OmniLoadProgramCompleteReturnCodes Result = OmniLoadProgramCompleteReturnCodes.UnknownError;

            try
            {
                Guid guidToken;

                // TryParseExact with "D" accepts only the 8-4-4-4-12 hyphenated form. This means
                // only a GUID-shaped name is combined with the token root below.
                if ((Request.UploadToken.Length > 0) && Guid.TryParseExact(Request.UploadToken, "D", out guidToken))
                {
                    LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.OmniLoadProgramCompleteRequestDetails, "Upload Token: " + Request.UploadToken);

                    string strTokenPath = Path.Combine(this._TokenRootDirectory, Request.UploadToken);

                    LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.OmniLoadProgramCompleteUploadFolder, "Upload folder: " + strTokenPath);

                    // Failures here, including an exception thrown by the script, are logged as
                    // warnings and don't stop the cleanup step that follows.
                    try
                    {
                        string strFullITBXPath = this._ServerConfig.GetProgramPathFromName(Request.ProgramName);

                        if (strFullITBXPath.Length > 0)
                        {
                            LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.FullITBXPath, "Full ITBX Path: " + strFullITBXPath);

                            if (File.Exists(strFullITBXPath) == true)
                            {
                                ITProgramCore Program = ServerProgramCache.Instance.LoadProgramFromCache(strFullITBXPath);

                                if (Program != null)
                                {
                                    LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.ITBXLoaded, "ITBX Loaded");

                                    // 2/28/2019: Now only calling the After Upload script if the user also programmed a script...

                                    if (string.IsNullOrWhiteSpace(Program.PostUploadScript.PropertyScript) == false)
                                    {
                                        // The script receives two arguments in this order: the
                                        // token folder, then the full ITBX path.
                                        RemoteScriptHandler.RemoteScript(new EvneNex.RemoteScripts.ITRemoteScript(Program.PostUploadScript, ""), new string[] { strTokenPath, strFullITBXPath });       // 6/1/2019: Changed to strFullITBXPath from strProgramFile
                                    }
                                }
                                else
                                {
                                    LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ITBXNotLoaded, "Unable to load the ITBX");

                                    Result = OmniLoadProgramCompleteReturnCodes.UnableToLoadProgram;
                                }
                            }
                            else
                            {
                                LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ITBXDoesNotExist, "ITBX does not exist");

                                Result = OmniLoadProgramCompleteReturnCodes.ProgramNotFound;
                            }
                        }
                        else
                        {
                            LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ServerNotConfiguredForProgram, "Server not configured for program");

                            Result = OmniLoadProgramCompleteReturnCodes.ServerNotConfiguredForProgram;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.OmniLoadProgramCompleteUnableToRunAfterUploadScript, "Unable to run After Upload script: " + ex.Message);
                    }

                    // Runs whether or not the program checks above passed. Its outcome, Success or
                    // UnableToDeleteFolder, replaces any code set above, so the program-check
                    // codes are returned only if this block is never reached.
                    try
                    {
                        GlobalResults.Instance.RemoveResult(Request.UploadToken);
                        this._ServerConfig.DeleteTokenFolder(strTokenPath);

                        LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.OmniLoadProgramCompleteFolderRemoved, "Folder removed");

                        Result = OmniLoadProgramCompleteReturnCodes.Success;
                    }
                    catch (Exception ex)
                    {
                        LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.OmniLoadProgramCompleteUnableToRemoveFolder, "Unable to remove folder: " + ex.Message);

                        Result = OmniLoadProgramCompleteReturnCodes.UnableToDeleteFolder;
                    }
                }
            }
            catch (Exception ex)
            {
                LogActivity.LogEvent(Authentication, this._ServerConfig, ex);
            }

            return Result;
        }

        /// <summary>
        /// Shared between the request thread and the pool thread. The request thread fills every
        /// field except pfmaManifest before queuing. The worker writes pfmaManifest and then sets
        /// GenerateThreadComplete, and the request thread reads the manifest only after that
        /// signal.
        /// </summary>
        private class GenerateThreadState
        {
            public ITProgramCore Program;
            public string strUploadToken = "";
            public string strTokenFolder = "";
            public string strFullITBXPath = "";
            public bool bAllFiles = true;
            public DeviceAuthentication Authentication;
            public AutoResetEvent GenerateThreadComplete;
            public ProgramFileManifest[] pfmaManifest;
        }

        /// <summary>
        /// Builds the upload set in a fixed order: the pre-upload script, a copy of the ITBX,
        /// generated validation files, and copied support files. Each file is added to the manifest
        /// only after its copy or generation succeeds. An exception outside those per-file handlers
        /// ends generation early, but whatever was collected is still published and the event still
        /// set.
        /// </summary>
        private void GenerateThreadProc(object stateInfo)
        {
            GenerateThreadState gts = stateInfo as GenerateThreadState;

            // If the state is of another type, nothing is published and the event is never set, so
            // the waiting request simply times out.
            if (gts != null)
            {
                List<ProgramFileManifest> listManifest = new List<ProgramFileManifest>();

                try
                {
                    // The pre-upload script runs first and gets the token folder and ITBX path, in
                    // the same argument order as the post-upload script.
                    if (string.IsNullOrWhiteSpace(gts.Program.PreUploadScript.PropertyScript) == false)
                    {
                        RemoteScriptHandler.RemoteScript(new EvneNex.RemoteScripts.ITRemoteScript(gts.Program.PreUploadScript, ""), new string[] { gts.strTokenFolder, gts.strFullITBXPath });       // 6/1/2019: Pass the ITBX as the Program File
                    }

                    if (File.Exists (gts.strFullITBXPath) == true)
                    {
                        string strFullCopyPath = Path.Combine (gts.strTokenFolder, Path.GetFileName (gts.strFullITBXPath));

                        try
                        {
                            // Overwrite is allowed, so a file already in the token folder with the
                            // same name is replaced.
                            File.Copy (gts.strFullITBXPath, strFullCopyPath, true);

                            LogActivity.LogEvent(gts.Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.OmniLoadProgramGenerateThreadProcITBXCopied, "ITBX Copied To " + strFullCopyPath);

                            listManifest.Add (new ProgramFileManifest (strFullCopyPath));
                        }
                        catch (Exception ex2)
                        {
                            LogActivity.LogEvent(gts.Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.OmniLoadProgramGenerateThreadProcFileNotCopied, "Error copying the file! " + ex2.Message);
                        }
                    }
                    else
                    {
                        LogActivity.LogEvent(gts.Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.OmniLoadProgramGenerateThreadProcFileNotCopied, "ITBX Did not exist at " + gts.strFullITBXPath);
                    }

                    {
                        foreach (EvneNex.ValidationFiles.ITValidationFile vf in gts.Program.listValFiles)
                        {
                            // Only validation files marked SendWithProgramLoad are generated; the
                            // others are left for other paths to handle.
                            if (vf.SendWithProgramLoad.DesignValue == true)
                            {
                                try
                                {
                                    int iNumberOfRecords;

                                    // The generated file is written into the token folder, and the
                                    // returned full path is what goes into the manifest.
                                    string strValFullPath = ZalnoLor.ValidationFiles.CreateValidationRemote(gts.Program, vf.FileName.DesignValue, null, null, gts.strTokenFolder, true, out iNumberOfRecords);

                                    LogActivity.LogEvent(gts.Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.OmniLoadProgramGenerateThreadProcValFileGenerated, "Validation File Generated To " + strValFullPath + ", Records: " + iNumberOfRecords.ToString());

                                    listManifest.Add(new ProgramFileManifest(strValFullPath));
                                }
                                catch (Exception ex4)
                                {
                                    LogActivity.LogEvent(gts.Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.OmniLoadProgramGenerateThreadProcError, "Error Generating " + vf.FileName.DesignValue + " : " + ex4.Message);
                                }
                            }
                        }
                    }

                    {
                        foreach (EvneNex.SupportFiles.ITSupportFile sf in gts.Program.listSupportFiles)
                        {
                            string strFullSFFilePath;

                            // A support file named without a folder is resolved beside the ITBX.
                            // For example, "logo.png" with the ITBX at C:\Progs\a.itbx reads
                            // C:\Progs\logo.png, while a name with a folder is used as given.
                            if (Path.GetDirectoryName(sf.FileName.DesignValue).Length == 0)
                            {
                                strFullSFFilePath = Path.Combine(Path.GetDirectoryName(gts.strFullITBXPath), Path.GetFileName(sf.FileName.DesignValue));
                            }
                            else
                            {
                                strFullSFFilePath = sf.FileName.DesignValue;
                            }

                            // The destination always uses just the file name, so support files
                            // from different folders that share a name overwrite each other in the
                            // token folder.
                            string strFullCopyPath = Path.Combine(gts.strTokenFolder, Path.GetFileName(sf.FileName.DesignValue));

                            if (File.Exists(strFullSFFilePath) == true)
                            {
                                try
                                {
                                    File.Copy(strFullSFFilePath, strFullCopyPath, true);

                                    LogActivity.LogEvent(gts.Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.OmniLoadProgramGenerateThreadProcSupportFileCopied, "Support File Copied To " + strFullCopyPath);

                                    listManifest.Add(new ProgramFileManifest(strFullCopyPath));
                                }
                                catch (Exception ex3)
                                {
                                    LogActivity.LogEvent(gts.Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.OmniLoadProgramGenerateThreadProcFileNotCopied, "Error copying the file! " + ex3.Message);
                                }
                            }
                            else
                            {
                                LogActivity.LogEvent(gts.Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.OmniLoadProgramGenerateThreadProcFileNotCopied, "File did not exist at " + strFullSFFilePath);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogActivity.LogEvent(gts.Authentication, this._ServerConfig, ex);
                }

                // Runs after the catch, so a partial manifest is still published when generation
                // stops early.
                gts.pfmaManifest = listManifest.ToArray();

                // Added before the event is set, so the result is already in GlobalResults when
                // OmniLoadProgram wakes up and removes it.
                GlobalResults.Instance.AddResult(gts.strUploadToken, gts.pfmaManifest);

                LogActivity.LogEvent(gts.Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.OmniLoadProgramGenerateThreadProcComplete, "Upload Generation Complete");

                gts.GenerateThreadComplete.Set();
            }
        }
    }
}
