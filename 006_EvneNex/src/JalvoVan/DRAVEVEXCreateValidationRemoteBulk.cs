/*
 * Runs a three-call protocol that generates several validation files for one request.
 * CreateValidationRemoteBulk loads the program named by the first entry and creates a GUID token
 * with a matching folder under the temp upload path. It registers the token in GlobalResults,
 * queues CreateValidationRemoteBulkThreadProc on the thread pool and waits a configured time for
 * it to signal. The worker generates each file into the token folder, either one after another or
 * as semaphore-limited tasks, stores the bare file names in GlobalResults under the token and sets
 * the event. If the wait ran out, a later CreateValidationRemoteBulkPollReady call with the token
 * reads the stored result, and CreateValidationRemoteBulkComplete removes it and deletes the token
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ZalnoLor;
using EvneNex;

namespace JalvoVan
{
    /// <summary>
    /// Keeps the server configuration and temp root per instance, while the generation semaphore is
    /// static and shared by every instance in the process.
    /// </summary>
    public class DRAVEVEXCreateValidationRemoteBulk
    {
        /// <summary>
        /// One file to generate; only the first entry's ProgramName is read, to load the program
        /// used for every entry, so later entries' ProgramName values are not read here.
        /// </summary>
        public class CreateValidationRemoteBulkRequestEntry
        {
            public string ProgramName;
            public string FileName;
            /// <summary>
            /// Field names paired by index with saValues; the request log pairs them only up to the
            /// shorter array, while both full arrays are passed to file generation.
            /// </summary>
            public string[] saFields;
            public string[] saValues;
        }

        public class CreateValidationRemoteBulkRequest
        {
            public CreateValidationRemoteBulkRequestEntry[] Files;
        }

        public class CreateValidationRemoteBulkResponse
        {
            /// <summary>
            /// GUID string naming the request; it is set only after the program loads, so it stays
            /// null on every failure return.
            /// </summary>
            public string ResponseToken;
            /// <summary>
            /// Filled only when the worker signals within the wait; it stays null when the call
            /// returns SuccessResponseNotReady.
            /// </summary>
            public string[] FileNames;
            /// <summary>
            /// Equals FileNames.Length when filled and stays 0 otherwise; failed files are not
            /// counted.
            /// </summary>
            public int NumFilesReady = 0;
        }

        public class CreateValidationRemoteBulkPollReadyRequest
        {
            /// <summary>
            /// The ResponseToken returned by CreateValidationRemoteBulk, used as the GlobalResults
            /// key.
            /// </summary>
            public string RequestToken = "";
        }

        public class CreateValidationRemoteBulkPollReadyResponse
        {
            public string[] FileNames;
            /// <summary>
            /// Taken from the stored name array's length, so it matches FileNames.
            /// </summary>
            public int NumFilesReady = 0;
        }

        public class CreateValidationRemoteBulkCompleteRequest
        {
            /// <summary>
            /// Must parse as a GUID; otherwise the call returns UnableToDeleteFolder without
            /// removing anything.
            /// </summary>
            public string ResponseToken;
        }

        /// <summary>
        /// Codes 20 to 23 are declared but not assigned by this class; an exception that escapes a
        /// method leaves UnknownError.
        /// </summary>
        public enum CreateValidationRemoteBulkReturnCodes
        {
            UnknownError = 0,
            /// <summary>
            /// Ready means the worker signalled within GenerateThreadWaitTime; NotReady means it
            /// did not, and the names must be fetched by polling with the token.
            /// </summary>
            SuccessResponseReady = 1,
            SuccessResponseNotReady = 2,
            ProgramNotFound = 10,
            ServerNotConfiguredForProgram = 11,
            UnableToLoadProgram = 12,
            DeviceNotAuthenticated = 20,
            DeviceNotLicensed = 21,
            DemoLimitReached = 22,
            CommunicationsVersion = 23
        }

        public enum CreateValidationRemoteBulkPollReadyReturnCodes
        {
            UnknownError = 0,
            SuccessResponseReady = 1,
            SuccessResponseNotReady = 2,
            /// <summary>
            /// Returned when GlobalResults reports no entry for the token.
            /// </summary>
            TokenNotFound = 10,
            DeviceNotAuthenticated = 20,
            DeviceNotLicensed = 21,
            DemoLimitReached = 22
        }

        public enum CreateValidationRemoteBulkCompleteReturnCodes
        {
            UnknownError = 0,
            Success = 1,
            /// <summary>
            /// Also returned for a token that does not parse as a GUID, because that parse failure
            /// is caught by the same handler as a failed delete.
            /// </summary>
            UnableToDeleteFolder = 2,
            DeviceNotAuthenticated = 20,
            DeviceNotLicensed = 21,
            DemoLimitReached = 22
        }

        /// <summary>
        /// Shared between the request thread and the worker; the request thread reads the name list
        /// and count only after the event has been signalled.
        /// </summary>
        private class CreateValidationRemoteBulkThreadState
        {
            public CreateValidationRemoteBulkRequestEntry[] Files;
            /// <summary>
            /// Kept equal to listResultFileNames.Count; a file whose generation throws is not
            /// counted, so it can be lower than Files.Length.
            /// </summary>
            public int NumFilesGenerated = 0;
            public string ResponseToken = "";            // Token of actual Request 
            public string TokenFolder = "";              // Full temp directory where validation files will be generated
            /// <summary>
            /// Bare file names without directory; in parallel mode they are added under lock(ts) in
            /// completion order, not request order.
            /// </summary>
            public List<string> listResultFileNames = new List<string>();
            public ITProgramCore Program;
            public DeviceAuthentication Authentication;
            /// <summary>
            /// Created unsignalled by the request thread and set by the worker as its last step,
            /// after the result has been stored in GlobalResults.
            /// </summary>
            public AutoResetEvent CreateValidationRemoteBulkThreadComplete;
        }

        /// <summary>
        /// Object stored in GlobalResults under the token; the poll call recognises it by its type.
        /// </summary>
        private class CreateValidationRemoteBulkResult
        {
            public string[] ResultFileNames;
        }

        /// <summary>
        /// Created at most once, by the first constructor that finds parallel mode on with a
        /// positive maximum; its count is fixed from that instance's configuration. While it is
        /// null, parallel tasks start without any limit.
        /// </summary>
        private static SemaphoreSlim _Semaphore = null;
        /// <summary>
        /// Guards the null check and creation so two constructors running at once cannot each
        /// create a semaphore.
        /// </summary>
        private static object _SemaphoreConstructorLock = new object();

        private ServerConfiguration _ServerConfig;
        private string _TokenRootDirectory = "";

        /// <summary>
        /// Each instance reads its temp root from the configuration; only the semaphore setup
        /// touches shared state.
        /// </summary>
        public DRAVEVEXCreateValidationRemoteBulk(ServerConfiguration ServerConfig)
        {
            _ServerConfig = ServerConfig;

            // Token folders are created directly under this path, each named by its token string.
            _TokenRootDirectory = _ServerConfig.GetTempUploadPath();

            // Limit the number of parallel generation tasks (shared by all instances)
            if (_ServerConfig.CVRBParallelTasks && _ServerConfig.CVRBParallelTasksMax > 0)
            {
                lock (_SemaphoreConstructorLock)
                {
                    // A later instance with a different maximum finds the semaphore already set
                    // and leaves its count unchanged.
                    if (_Semaphore == null)
                        _Semaphore = new SemaphoreSlim(_ServerConfig.CVRBParallelTasksMax);
                }
            }
        }



        /// <summary>
        /// Executes a CreateValidationRemote for a number of files (submitted in an array)
        /// Upon success, the Response is a Token that can be used to follow with a CreateValidationRemoteBulkPollReady API call
        /// </summary>
        /// <param name="Authentication"></param>
        /// <param name="Request"></param>
        /// <param name="Response"></param>
        public CreateValidationRemoteBulkReturnCodes CreateValidationRemoteBulk(DeviceAuthentication Authentication, CreateValidationRemoteBulkRequest Request, out CreateValidationRemoteBulkResponse Response)
        {
            var retVal = CreateValidationRemoteBulkReturnCodes.UnknownError;

            //Initialize response
            Response = new CreateValidationRemoteBulkResponse();

            //Execute the function
            try
            {
                //*** Log some information from the request
                string ProgramName = "";
                // An empty Files array leaves ProgramName empty, and the program lookup below then
                // decides which code is returned.
                if (Request.Files.Length > 0)
                    ProgramName = Request.Files[0].ProgramName;

                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkRequestDetails, "CreateValidationRemoteBulk Program: " + ProgramName);

                for (int i = 0; i < Request.Files.Length; i++)
                {
                    var ReqFile = Request.Files[i];

                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkRequestDetails, "CreateValidationRemoteBulk Validation File: " + ReqFile.FileName);

                    // Math.Min stops the log loop from indexing past the shorter array; for
                    // example, 3 fields and 2 values log 2 pairs. A null array throws here, and
                    // the outer catch leaves UnknownError.
                    int sfLen = Math.Min(ReqFile.saFields.GetLength(0), ReqFile.saValues.GetLength(0));
                    for (int j = 0; j < sfLen; j++)
                        LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkRequestDetails, "CreateValidationRemoteBulk Match Field: " + ReqFile.saFields[j] + " : " + ReqFile.saValues[j]);
                }

                // Construct the thread state object that gets passed to the generate thread
                var ts = new CreateValidationRemoteBulkThreadState
                {
                    Authentication = Authentication,
                    Files = Request.Files
                };

                //Load the program (and validate it)
                var ProgramPath = _ServerConfig.GetProgramPathFromName(ProgramName);
                // An empty path means the configuration has no entry for this program name.
                if (ProgramPath.Length > 0)
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.FullITBXPath, "Full ITBX Path: " + ProgramPath);
                    // A path that is configured but has no file on disk gives ProgramNotFound.
                    if (File.Exists(ProgramPath))
                    {
                        // Loads through the shared program cache; a null return is reported as
                        // UnableToLoadProgram.
                        ts.Program = ServerProgramCache.Instance.LoadProgramFromCache(ProgramPath);

                        if (ts.Program != null)
                        {
                            LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.ITBXLoaded, "ITBX Loaded");

                            //Create a Guid that will be used as a token for getting the data
                            Response.ResponseToken = Guid.NewGuid().ToString();
                            LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.RequestTokenCreated, "Request Token Created: " + Response.ResponseToken);
                            // The worker uses this token as the key when it stores its result.
                            ts.ResponseToken = Response.ResponseToken;

                            ts.TokenFolder = Path.Combine(_TokenRootDirectory, Response.ResponseToken);
                            // Registering the token before the worker starts lets PollReady tell a
                            // request still running (token exists, no result yet) from an unknown
                            // token.
                            GlobalResults.Instance.CreateToken(Response.ResponseToken);

                            // The folder must exist before the worker writes generated files into
                            // it.
                            Directory.CreateDirectory(ts.TokenFolder);
                            LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkUploadFolderCreated, "Upload Folder Created: " + ts.TokenFolder);

                            //Work up the thread block - note that the thread will manage the GlobalResults token upon completion
                            ts.CreateValidationRemoteBulkThreadComplete = new AutoResetEvent(false);

                            // Running the work on the pool lets this call return after the wait
                            // while generation carries on.
                            ThreadPool.QueueUserWorkItem(new WaitCallback(CreateValidationRemoteBulkThreadProc), ts);

                            //Wait for the thread to complete
                            if (ts.CreateValidationRemoteBulkThreadComplete.WaitOne(_ServerConfig.GenerateThreadWaitTime))
                            {
                                // Reached only after the worker's Set, by which point it has
                                // finished adding names, so the list is read without a lock. The
                                // worker has also stored the same names in GlobalResults, where
                                // they remain until Complete removes them.
                                Response.FileNames = ts.listResultFileNames.ToArray();
                                Response.NumFilesReady = ts.NumFilesGenerated;
                                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkResponseReady, "Files are ready");
                                retVal = CreateValidationRemoteBulkReturnCodes.SuccessResponseReady;
                            }
                            else
                            {
                                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkResponseNotReady, "Files are not ready");
                                // The worker keeps running; its result will appear in
                                // GlobalResults under the token for PollReady to collect.
                                retVal = CreateValidationRemoteBulkReturnCodes.SuccessResponseNotReady;
                            }
                        }
                        else
                        {
                            LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ITBXNotLoaded, "Unable to load the ITBX");
                            retVal = CreateValidationRemoteBulkReturnCodes.UnableToLoadProgram;
                        }
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ITBXDoesNotExist, "ITBX does not exist");
                        retVal = CreateValidationRemoteBulkReturnCodes.ProgramNotFound;
                    }
                }
                else
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ServerNotConfiguredForProgram, "Server not configured for program");
                    retVal = CreateValidationRemoteBulkReturnCodes.ServerNotConfiguredForProgram;
                }
            }
            catch (Exception exception)
            {
                // Any exception, including a null Request or null Files, is logged and leaves
                // retVal at UnknownError.
                LogActivity.LogEvent(Authentication, _ServerConfig, exception);
            }

            return retVal;
        }

        public CreateValidationRemoteBulkPollReadyReturnCodes CreateValidationRemoteBulkPollReady(DeviceAuthentication Authentication, CreateValidationRemoteBulkPollReadyRequest Request, out CreateValidationRemoteBulkPollReadyResponse Response)
        {
            CreateValidationRemoteBulkPollReadyReturnCodes retVal = CreateValidationRemoteBulkPollReadyReturnCodes.UnknownError;

            //Initialize response
            Response = new CreateValidationRemoteBulkPollReadyResponse();

            //Execute the function
            try
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkPollReadyRequestDetails, "Request Token: " + Request.RequestToken);

                // Extra trap: ensure the token exists.  If it doesn't exist, return a trap.
                if (GlobalResults.Instance.DoesTokenExist(Request.RequestToken))
                {
                    // The result is ready once the worker has called AddResult for this token.
                    if (GlobalResults.Instance.IsResultReady(Request.RequestToken))
                    {
                        // Get the result.  This is our CreateValidationRemoteBulkResult
                        if (GlobalResults.Instance.GetResult(Request.RequestToken) is CreateValidationRemoteBulkResult Result)
                        {
                            // If the stored object is not a CreateValidationRemoteBulkResult,
                            // FileNames stays null and NumFilesReady stays 0, yet the call still
                            // reports SuccessResponseReady.
                            Response.FileNames = Result.ResultFileNames;
                            Response.NumFilesReady = Result.ResultFileNames.Length;
                        }

                        // RemoveResult runs after the read, whatever type the stored object had.
                        GlobalResults.Instance.RemoveResult(Request.RequestToken);
                        LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkPollResponseReady, "Response is ready");
                        retVal = CreateValidationRemoteBulkPollReadyReturnCodes.SuccessResponseReady;
                    }
                    else
                    {
                        //No result produced yet (still processing)
                        LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkPollReadyResponseNotReady, "Response is not ready");
                        retVal = CreateValidationRemoteBulkPollReadyReturnCodes.SuccessResponseNotReady;
                    }
                }
                else
                {
                    //Invalid token
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.InvalidRequestToken, "Invalid Token");
                    retVal = CreateValidationRemoteBulkPollReadyReturnCodes.TokenNotFound;
                }
            }
            catch (Exception exception)
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, exception);
            }

            return retVal;
        }

        public CreateValidationRemoteBulkCompleteReturnCodes CreateValidationRemoteBulkComplete(DeviceAuthentication Authentication, CreateValidationRemoteBulkCompleteRequest Request)
        {
            CreateValidationRemoteBulkCompleteReturnCodes retVal = CreateValidationRemoteBulkCompleteReturnCodes.UnknownError;

            //Execute the function
            try
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkCompleteRequestDetails, "Upload Token: " + Request.ResponseToken);

                //Remove the token folder
                var FolderName = Path.Combine(_TokenRootDirectory, Request.ResponseToken);
                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkCompleteUploadFolder, "Upload folder: " + FolderName);

                try
                {
                    // Only a token that parses as a GUID reaches RemoveResult and the folder
                    // delete, so the folder removed is the temp root joined with a GUID string.
                    // Anything else throws into the handler below.
                    if (!Guid.TryParse(Request.ResponseToken, out _))
                        throw new ArgumentException("Invalid token");
                    // The stored result is dropped first, even if the folder delete that follows
                    // fails.
                    GlobalResults.Instance.RemoveResult(Request.ResponseToken);
                    _ServerConfig.DeleteTokenFolder(FolderName);
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkCompleteFolderRemoved, "Folder removed");
                    retVal = CreateValidationRemoteBulkCompleteReturnCodes.Success;
                }
                catch (Exception exception)
                {
                    //Token may not exist
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkCompleteUnableToRemoveFolder, "Unable to remove folder: " + exception.Message);
                    // Covers a token that is not a GUID as well as any failure while deleting.
                    retVal = CreateValidationRemoteBulkCompleteReturnCodes.UnableToDeleteFolder;
                }
            }
            catch (Exception exception)
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, exception);
            }

            return retVal;
        }

        /// <summary>
        /// Runs on a thread-pool thread with the state built by CreateValidationRemoteBulk; an
        /// argument of any other type does nothing.
        /// </summary>
        private void CreateValidationRemoteBulkThreadProc(Object stateInfo)
        {
            if (stateInfo is CreateValidationRemoteBulkThreadState ts)
            {
                var SW = new System.Diagnostics.Stopwatch();
                SW.Start();
                LogActivity.LogEvent(ts.Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkThreadProcStarted, "CreateValidationRemoteBulk File Generation Started");

                //*** -Go through each request and generate the validation file ***
                if (_ServerConfig.CVRBParallelTasks)
                {
                    // Parallel behavior: one task per file, limited by the shared semaphore
                    var Tasks = new Task[ts.Files.Length];
                    // The pool thread waits on the semaphore before starting each task, so the
                    // number of generations running at once, across all requests sharing it, stays
                    // within the semaphore's count.
                    for (int i = 0; i < ts.Files.Length; i++)
                    {
                        // A per-iteration copy; otherwise the lambda would capture the shared loop
                        // variable i and could read it after it had advanced, for example reading
                        // Files.Length and throwing.
                        int Idx = i;

                        if (_Semaphore != null)
                            _Semaphore.Wait();

                        Tasks[Idx] = Task.Run(() =>
                        {
                            try
                            {
                                var FileSW = new System.Diagnostics.Stopwatch();
                                FileSW.Start();

                                var ReqFile = ts.Files[Idx];

                                LogActivity.LogEvent(ts.Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkThreadProcFileStarted, "CreateValidationRemoteBulk Generating " + ReqFile.FileName);

                                //*** File Generation ***
                                var FullPath = ValidationFiles.CreateValidationRemote
                                (
                                    ts.Program,
                                    ReqFile.FileName,
                                    ReqFile.saFields,
                                    ReqFile.saValues,
                                    ts.TokenFolder, // Write to the token folder in temp
                                    true,
                                    out int NumRecs
                                );

                                // Tasks add names at the same time, so the list update and the
                                // count are done under a lock on the state object.
                                lock (ts)
                                {
                                    // Result just the filename, not the full path 
                                    ts.listResultFileNames.Add(Path.GetFileName(FullPath));
                                    ts.NumFilesGenerated = ts.listResultFileNames.Count;
                                }

                                LogActivity.LogEvent(ts.Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkThreadProcFileCompleted, "CreateValidationRemoteBulk " + ReqFile.FileName + " Complete: " + NumRecs.ToString() + " Records (" + FileSW.ElapsedMilliseconds.ToString() + "ms)");
                            }
                            catch (Exception exception)
                            {
                                // A failed file is logged and skipped; its name is not added, and
                                // the other tasks continue.
                                LogActivity.LogEvent(ts.Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkThreadProcScriptError, exception.Message);
                            }
                            finally
                            {
                                // Releasing in finally pairs with the Wait above, so a file that
                                // throws still frees its slot for the next task.
                                if (_Semaphore != null)
                                    _Semaphore.Release();
                            }
                        });
                    }

                    // Each task catches its own exceptions, so WaitAll returns once all have
                    // finished and does not throw for a failed file.
                    Task.WaitAll(Tasks);
                }
                else
                {
                    // Sequential behavior
                    for (int i = 0; i < ts.Files.Length; i++)
                    {

                        try
                        {
                            var ReqFile = ts.Files[i];

                            LogActivity.LogEvent(ts.Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkThreadProcFileStarted, "CreateValidationRemoteBulk Generating " + ReqFile.FileName);

                            //*** File Generation ***
                            var FullPath = ValidationFiles.CreateValidationRemote
                            (
                                ts.Program,
                                ReqFile.FileName,
                                ReqFile.saFields,
                                ReqFile.saValues,
                                ts.TokenFolder, // Write to the token folder in temp
                                true,
                                out int NumRecs
                            );

                            // Result just the filename, not the full path 
                            ts.listResultFileNames.Add(Path.GetFileName(FullPath));
                            // Names are added in request order here; a file that throws is logged
                            // and skipped while the loop goes on to the next entry.
                            ts.NumFilesGenerated = ts.listResultFileNames.Count;

                            LogActivity.LogEvent(ts.Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkThreadProcFileCompleted, "CreateValidationRemoteBulk " + ReqFile.FileName + " Complete");
                        }
                        catch (Exception exception)
                        {
                            // After the loop the names are stored in GlobalResults and the event
                            // is set, whether or not any file succeeded.
                            LogActivity.LogEvent(ts.Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkThreadProcScriptError, exception.Message);
                        }
                    }
                }
                //*** -Go through each request and generate the validation file ***

                // Build the result container
                var cvrbr001 = new CreateValidationRemoteBulkResult { ResultFileNames = ts.listResultFileNames.ToArray() };

                // Add the result to the global result map (token → result)
                GlobalResults.Instance.AddResult(ts.ResponseToken, cvrbr001);

                // *** Summary log ***
                LogActivity.LogEvent(ts.Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteBulkThreadProcCompleted, "CreateValidationRemoteBulk File Generation Complete (" + SW.ElapsedMilliseconds.ToString() + "ms)");

                //Sets the event for this thread to indicate it has completed
                ts.CreateValidationRemoteBulkThreadComplete.Set();
            }
        }
    }
}
