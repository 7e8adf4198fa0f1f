/*
 * Runs scripts, script-file functions and assembly methods of a configured program on pool
 * threads, and returns either the result or a token the client can poll with. Each request method
 * logs the request and resolves the program name to a file path through the server configuration.
 * It then loads the program from a shared cache, registers a new GUID token with GlobalResults,
 * queues RemoteScriptThreadProc with a RemoteScriptThreadState, and waits up to the configured
 * time for the worker to signal. The worker stores its response under the token whether or not the
 * caller is still waiting, so a timed-out call returns SuccessResponseNotReady and the client
 * later calls RemoteScriptPollReady. RemoteScriptComplete removes the stored result and deletes
 * the token's folder under the temporary upload path.
 */
using System;
using System.Threading;
using System.IO;
using System.ServiceModel;

using ZalnoLor;
using EvneNex;

namespace JalvoVan
{
    /// <summary>
    /// Each request method builds its own thread state, so calls share only the two fields below
    /// and the GlobalResults and ServerProgramCache instances.
    /// </summary>
    public class DRAVEVEXRemoteScript
    {
        /// <summary>
        /// Used for program path lookup, the wait timeout, logging and token folder deletion.
        /// </summary>
        private ServerConfiguration _ServerConfig;
        /// <summary>
        /// Replaced in the constructor by GetTempUploadPath; RemoteScriptComplete combines it with
        /// a token to find the folder to delete, and refuses any folder that does not resolve below
        /// it.
        /// </summary>
        private string _TokenRootDirectory = "";

        /// <summary>
        /// Custom object used for RemoteScript request
        /// </summary>
        public class RemoteScriptRequest
        {
            /// <summary>
            /// ProgramName is looked up in the server configuration, and RemoteScriptName is passed
            /// to the handler as the script to run. saParameters must not be null: every request
            /// method reads its length while logging, and a null array ends the call with
            /// UnknownError.
            /// </summary>
            public string ProgramName;
            public string RemoteScriptName;
            public string[] saParameters;
        } // end class RemoteScriptRequest


        /// <summary>
        /// Custom object used for RemoteScript response
        /// </summary>
        public class RemoteScriptResponse
        {
            /// <summary>
            /// ResponseToken is a new GUID string, set only once the program has loaded. Response
            /// is filled only when the worker finishes within the wait time; otherwise it stays
            /// null and the client polls with the token.
            /// </summary>
            public string ResponseToken;
            public string Response;
        } // end class RemoteScriptResponse

        /// <summary>
        /// Explicit values keep each code's number fixed whatever the member order: 1 and 2 are the
        /// two success outcomes, 10 to 13 cover program and script lookup, and the 20s concern the
        /// device. UnknownError (0) is what a request method returns when an exception cuts it
        /// short.
        /// </summary>
        public enum RemoteScriptReturnCodes
        {
            UnknownError = 0,
            SuccessResponseReady = 1,
            SuccessResponseNotReady = 2,
            ProgramNotFound = 10,
            ServerNotConfiguredForProgram = 11,
            UnableToLoadProgram = 12,
            ScriptNotFound = 13,
            DeviceNotAuthenticated = 20,
            DeviceNotLicensed = 21,
            DemoLimitReached = 22,
            CommunicationsVersion = 23
        }


        /// <summary>
        /// Custom object used for RemoteScriptFile request
        /// </summary>
        public class RemoteScriptFileRequest
        {
            /// <summary>
            /// RemoteScriptFile is a path relative to the program file's directory; the combined
            /// path must resolve below that directory and exist, or the call reports
            /// ProgramNotFound. FunctionName is the function run from that file.
            /// </summary>
            public string ProgramName;
            public string FunctionName;
            public string RemoteScriptFile;
            public string[] saParameters;
        } // end class RemoteScriptFileRequest

        /// <summary>
        /// Custom object used for RemoteScriptReturnFile request
        /// </summary>
        public class RemoteScriptReturnFileRequest
        {
            /// <summary>
            /// Has no script file of its own: FunctionName is run the same way RemoteScript runs
            /// RemoteScriptName.
            /// </summary>
            public string ProgramName;
            public string FunctionName;
            public string[] saParameters;
        } // end class RemoteScriptReturnFileRequest


        /// <summary>
        /// Custom object used for RemoteAssemblyCall request
        /// </summary>
        public class RemoteAssemblyCallRequest
        {
            /// <summary>
            /// AssemblyName and MethodName are handed as given to
            /// RemoteScriptHandler.RemoteAssemblyCall, together with the loaded program; no path
            /// check is applied to them here.
            /// </summary>
            public string ProgramName;
            public string AssemblyName;
            public string MethodName;
            public string[] saParameters;
        } // end class RemoteAssemblyCallRequest

        /// <summary>
        /// Tells RemoteScriptThreadProc which RemoteScriptHandler method to call;
        /// RemoteScriptReturnFile also uses RemoteScript.
        /// </summary>
        private enum RemoteScriptThreadType
        {
            RemoteScript = 0,
            RemoteScriptFile = 1,
            RemoteAssemblyCall = 2
        }

        /// <summary>
        /// Object used to pass to thread procedure
        /// </summary>
        private class RemoteScriptThreadState
        {
            /// <summary>
            /// RemoteScriptName holds the script, function or method name depending on CallType.
            /// RemoteScriptFile holds the full script path for RemoteScriptFile calls and the
            /// assembly name for RemoteAssemblyCall.
            /// </summary>
            public string RemoteScriptName;
            public string RemoteScriptFile;
            /// <summary>
            /// Program file path from the server configuration, passed to the RemoteScript and
            /// RemoteScriptFile handlers.
            /// </summary>
            public string ITBXFullPath;
            public RemoteScriptThreadType CallType;
            public string[] saParameters;
            public string ResponseToken;
            /// <summary>
            /// Written by the worker thread before it sets the completion event, and read by the
            /// request method only after WaitOne succeeds; stays null if the handler throws.
            /// </summary>
            public string Response;
            /// <summary>
            /// Set from the program cache; the RemoteScriptFile handler is not given it.
            /// </summary>
            public ITProgramCore Program;
            public DeviceAuthentication Authentication;
            /// <summary>
            /// Created unsignalled for each call. The worker sets it as its last step, so a
            /// successful WaitOne means both Response and the stored result are in place.
            /// </summary>
            public AutoResetEvent RemoteScriptThreadComplete;
        } // end class RemoteScriptThreadState

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="ServerConfig"></param>
        public DRAVEVEXRemoteScript(ServerConfiguration ServerConfig)
        {
            // ServerConfig must be non-null, since GetTempUploadPath is called on it at once.
            _ServerConfig = ServerConfig;
            // The token root is read once here, so later changes in what GetTempUploadPath returns
            // are not seen by RemoteScriptComplete.
            _TokenRootDirectory = _ServerConfig.GetTempUploadPath();
        } // end class constructor

        /// <summary>
        /// Run a remote script
        /// </summary>
        /// <param name="Authentication"></param>
        /// <param name="Request"></param>
        /// <param name="Response"></param>
        /// <returns></returns>
        public RemoteScriptReturnCodes RemoteScript(DeviceAuthentication Authentication, RemoteScriptRequest Request,
            out RemoteScriptResponse Response)
        {
            // Starts as UnknownError, so any exception caught below, such as a null request or
            // parameter array, returns that code.
            RemoteScriptReturnCodes rsrcRet = RemoteScriptReturnCodes.UnknownError;
            // Created before the try so the out parameter is always assigned, even when the call
            // fails and leaves both fields null.
            Response = new RemoteScriptResponse();

            try
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                    LogEntryID.LogEntryIDs.RemoteScriptRequestDetails,
                    "Remote Script Program: " + Request.ProgramName);

                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                    LogEntryID.LogEntryIDs.RemoteScriptRequestDetails,
                    "Remote Script Name: " + Request.RemoteScriptName);

                // GetLength(0) on a one-dimensional array is its length. An empty array logs
                // nothing, and a null one throws into the catch. Example: {"a","b"} logs "Param1:
                // a" and "Param2: b".
                for (int i = 0; i < Request.saParameters.GetLength(0); i++)
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                        LogEntryID.LogEntryIDs.RemoteScriptRequestDetails,
                        "Param" + (i + 1).ToString() + ": " + Request.saParameters[i]);
                } // end for i

                // The state is filled in stages: the request fields now, the program and token
                // only after the path checks pass.
                RemoteScriptThreadState rsts = new RemoteScriptThreadState();

                rsts.Authentication = Authentication;
                rsts.RemoteScriptName = Request.RemoteScriptName;
                rsts.saParameters = Request.saParameters;
                rsts.CallType = RemoteScriptThreadType.RemoteScript;

                // An empty string means the program name is not configured on this server; a null
                // return would throw at Length and land in the catch.
                string sFullITBXPath = _ServerConfig.GetProgramPathFromName(Request.ProgramName);
                if (sFullITBXPath.Length > 0)
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                        LogEntryID.LogEntryIDs.FullITBXPath, "Full ITBX Path: " + sFullITBXPath);

                    // Checked before loading, so a configured but missing file reports
                    // ProgramNotFound rather than UnableToLoadProgram.
                    if (File.Exists(sFullITBXPath))
                    {
                        // Loaded through the shared cache; a null result is reported as
                        // UnableToLoadProgram.
                        rsts.Program = ServerProgramCache.Instance.LoadProgramFromCache(sFullITBXPath);

                        if (rsts.Program != null)
                        {
                            LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                                LogEntryID.LogEntryIDs.ITBXLoaded, "ITBX Loaded");


                            // The token is issued only after the program loads, so calls that fail
                            // earlier return without one.
                            Response.ResponseToken = Guid.NewGuid().ToString();

                            // Log the response token
                            LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                                LogEntryID.LogEntryIDs.RequestTokenCreated,
                                "Request Token Created: " + Response.ResponseToken);



                            rsts.ResponseToken = Response.ResponseToken;
                            rsts.ITBXFullPath = sFullITBXPath;

                            // Registered before the work item is queued, so the token already
                            // exists when the worker stores its result or the client polls for it.
                            GlobalResults.Instance.CreateToken(Response.ResponseToken);

                            rsts.RemoteScriptThreadComplete = new AutoResetEvent(false);

                            // The worker runs on a pool thread and keeps running after a timeout;
                            // its result is still stored under the token.
                            ThreadPool.QueueUserWorkItem(RemoteScriptThreadProc, rsts);

                            // Blocks this call for at most GenerateThreadWaitTime. If the script
                            // finishes first, the call returns SuccessResponseReady with the
                            // response inline; if not, it returns SuccessResponseNotReady with
                            // only the token.
                            if (rsts.RemoteScriptThreadComplete.WaitOne(_ServerConfig.GenerateThreadWaitTime))
                            {
                                // The same value is also stored in GlobalResults under the token,
                                // and that copy stays until a poll or RemoteScriptComplete removes
                                // it.
                                Response.Response = rsts.Response;
                                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                                    LogEntryID.LogEntryIDs.RemoteScriptResponseReady,
                                    "Response is ready");

                                rsrcRet = RemoteScriptReturnCodes.SuccessResponseReady;
                            }
                            else
                            {
                                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                                    LogEntryID.LogEntryIDs.RemoteScriptResponseNotReady,
                                    "Response is not ready");

                                // Not a failure: the worker keeps running and the client polls
                                // with ResponseToken.
                                rsrcRet = RemoteScriptReturnCodes.SuccessResponseNotReady;
                            } // end if / else if the request completed
                        }
                        else
                        {
                            LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning,
                                LogEntryID.LogEntryIDs.ITBXNotLoaded, "Unable to load the ITBX");
                            rsrcRet = RemoteScriptReturnCodes.UnableToLoadProgram;
                        } // end if / else if program was loaded
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning,
                            LogEntryID.LogEntryIDs.ITBXDoesNotExist, "ITBX does not exist");
                        rsrcRet = RemoteScriptReturnCodes.ProgramNotFound;
                    } // end if / else if the full path exists
                }
                else
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning,
                        LogEntryID.LogEntryIDs.ServerNotConfiguredForProgram, "Server not configured for program");
                    rsrcRet = RemoteScriptReturnCodes.ServerNotConfiguredForProgram;
                } // end if we had a program file name                
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, and the caller sees UnknownError.
                // Response.ResponseToken may already be set if the failure came after the token
                // was created.
                LogActivity.LogEvent(Authentication, _ServerConfig, e);
            } // end try / catch

            return rsrcRet;
        } // end RemoteScript
        
        /// <summary>
        /// Run a function from a remote script file
        /// </summary>
        /// <param name="Authentication"></param>
        /// <param name="Request"></param>
        /// <param name="Response"></param>
        /// <returns></returns>
        public RemoteScriptReturnCodes RemoteScriptFile(DeviceAuthentication Authentication, RemoteScriptFileRequest Request,
            out RemoteScriptResponse Response)
        {
            // Follows the same steps as RemoteScript, except that the program is loaded first and
            // the script path is then built and checked before any token is issued.
            RemoteScriptReturnCodes rsrcRet = RemoteScriptReturnCodes.UnknownError;
            Response = new RemoteScriptResponse();

            try
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                    LogEntryID.LogEntryIDs.RemoteScriptFileRequestDetails,
                    "Remote Script File Program: " + Request.ProgramName);

                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                    LogEntryID.LogEntryIDs.RemoteScriptFileRequestDetails,
                    "Remote Script File: " + Request.RemoteScriptFile);

                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                    LogEntryID.LogEntryIDs.RemoteScriptFileRequestDetails,
                    "Remote Script File Function: " + Request.FunctionName);

                for (int i = 0; i < Request.saParameters.GetLength(0); i++)
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                        LogEntryID.LogEntryIDs.RemoteScriptFileRequestDetails,
                        "Param" + (i + 1).ToString() + ": " + Request.saParameters[i]);
                } // end for i

                string sFullITBXPath = _ServerConfig.GetProgramPathFromName(Request.ProgramName);
                if (sFullITBXPath.Length > 0)
                {
                    if (File.Exists(sFullITBXPath))
                    {
                        // Example: program "D:\Progs\App\prog" and RemoteScriptFile
                        // "scripts\run.txt" combine to "D:\Progs\App\scripts\run.txt". If
                        // RemoteScriptFile is rooted, Path.Combine returns it unchanged and the
                        // check below decides.
                        string sScriptPath = Path.GetDirectoryName(sFullITBXPath);
                        sScriptPath = Path.Combine(sScriptPath, Request.RemoteScriptFile);

                        LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                            LogEntryID.LogEntryIDs.RemoteScriptFileFullScriptFilePath, "Full Script File Path: " + sScriptPath);

                        // Unlike the other request methods, the thread state's fields are filled
                        // only after the program has loaded.
                        RemoteScriptThreadState rsts = new RemoteScriptThreadState();

                        rsts.Program = ServerProgramCache.Instance.LoadProgramFromCache(sFullITBXPath);

                        if (rsts.Program != null)
                        {
                            LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                                LogEntryID.LogEntryIDs.ITBXLoaded, "ITBX Loaded");

                            rsts.Authentication = Authentication;
                            rsts.RemoteScriptName = Request.FunctionName;
                            rsts.RemoteScriptFile = sScriptPath;
                            rsts.saParameters = Request.saParameters;
                            // Routes the worker to RemoteScriptHandler.RemoteScriptFile, which
                            // receives the script path and function name.
                            rsts.CallType = RemoteScriptThreadType.RemoteScriptFile;
                            rsts.ITBXFullPath = sFullITBXPath;

                            // Both parts are needed. The directory check rejects paths such as
                            // "..\other\run.txt" that resolve outside the program's folder, and
                            // File.Exists rejects missing files. Either failure reports
                            // ProgramNotFound, the same code as a missing program file.
                            if (IsPathWithinDirectory(sScriptPath, Path.GetDirectoryName(sFullITBXPath)) && File.Exists(sScriptPath))
                            {

                                // As in RemoteScript, a token is issued only for calls that reach
                                // the worker.
                                Response.ResponseToken = Guid.NewGuid().ToString();

                                // Log the response token
                                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                                    LogEntryID.LogEntryIDs.RequestTokenCreated,
                                    "Response Token Created: " + Response.ResponseToken);

                                rsts.ResponseToken = Response.ResponseToken;
                                GlobalResults.Instance.CreateToken(Response.ResponseToken);

                                rsts.RemoteScriptThreadComplete = new AutoResetEvent(false);

                                ThreadPool.QueueUserWorkItem(RemoteScriptThreadProc, rsts);

                                if (rsts.RemoteScriptThreadComplete.WaitOne(_ServerConfig.GenerateThreadWaitTime))
                                {
                                    Response.Response = rsts.Response;
                                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                                        LogEntryID.LogEntryIDs.RemoteScriptFileResponseReady,
                                        "Response is ready");

                                    rsrcRet = RemoteScriptReturnCodes.SuccessResponseReady;
                                }
                                else
                                {
                                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                                        LogEntryID.LogEntryIDs.RemoteScriptFileResponseNotReady,
                                        "Response is not ready");

                                    rsrcRet = RemoteScriptReturnCodes.SuccessResponseNotReady;
                                } // end if / else if the request completed
                            }
                            else
                            {
                                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning,
                                    LogEntryID.LogEntryIDs.RemoteScriptFileScriptFileDoesNotExist, "Script File does not exist");
                                rsrcRet = RemoteScriptReturnCodes.ProgramNotFound;
                            } // end if / else if script file exists
                        }
                        else
                        {
                            LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning,
                                LogEntryID.LogEntryIDs.ITBXNotLoaded, "Unable to load the ITBX");
                            rsrcRet = RemoteScriptReturnCodes.UnableToLoadProgram;
                        } // end if / else if program was loaded
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning,
                            LogEntryID.LogEntryIDs.ITBXDoesNotExist, "ITBX does not exist");
                        rsrcRet = RemoteScriptReturnCodes.ProgramNotFound;
                    } // end if / else if the full path exists
                }
                else
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning,
                        LogEntryID.LogEntryIDs.ServerNotConfiguredForProgram, "Server not configured for program");
                    rsrcRet = RemoteScriptReturnCodes.ServerNotConfiguredForProgram;
                } // end if we had a program file name                
            }
            catch (Exception e)
            {
                // Logged and swallowed; the caller sees UnknownError.
                LogActivity.LogEvent(Authentication, _ServerConfig, e);
            } // end try / catch

            return rsrcRet;
        } // end RemoteScriptFile

        /// <summary>
        /// Run a remote script function that returns a file
        /// </summary>
        /// <param name="Authentication"></param>
        /// <param name="Request"></param>
        /// <param name="Response"></param>
        /// <returns></returns>
        public RemoteScriptReturnCodes RemoteScriptReturnFile(DeviceAuthentication Authentication, RemoteScriptReturnFileRequest Request,
            out RemoteScriptResponse Response)
        {
            // Same flow as RemoteScript, differing only in the request fields logged and the log
            // entry IDs; FunctionName is run as a named script.
            RemoteScriptReturnCodes rsrcRet = RemoteScriptReturnCodes.UnknownError;
            Response = new RemoteScriptResponse();

            try
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                    LogEntryID.LogEntryIDs.RemoteScriptReturnFileRequestDetails,
                    "Remote Script ReturnFile Program: " + Request.ProgramName);

                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                    LogEntryID.LogEntryIDs.RemoteScriptReturnFileRequestDetails,
                    "Remote Script ReturnFile Function: " + Request.FunctionName);

                for (int i = 0; i < Request.saParameters.GetLength(0); i++)
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                        LogEntryID.LogEntryIDs.RemoteScriptReturnFileRequestDetails,
                        "Param" + (i + 1).ToString() + ": " + Request.saParameters[i]);
                } // end for i

                RemoteScriptThreadState rsts = new RemoteScriptThreadState();

                rsts.Authentication = Authentication;
                rsts.RemoteScriptName = Request.FunctionName;
                rsts.saParameters = Request.saParameters;
                // With CallType RemoteScript the worker calls RemoteScriptHandler.RemoteScript, so
                // the response is whatever string that handler returns for FunctionName.
                rsts.CallType = RemoteScriptThreadType.RemoteScript;

                string sFullITBXPath = _ServerConfig.GetProgramPathFromName(Request.ProgramName);
                if (sFullITBXPath.Length > 0)
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                        LogEntryID.LogEntryIDs.FullITBXPath, "Full ITBX Path: " + sFullITBXPath);

                    if (File.Exists(sFullITBXPath))
                    {
                        rsts.Program = ServerProgramCache.Instance.LoadProgramFromCache(sFullITBXPath);

                        if (rsts.Program != null)
                        {
                            LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                                LogEntryID.LogEntryIDs.ITBXLoaded, "ITBX Loaded");

                            Response.ResponseToken = Guid.NewGuid().ToString();

                            // Log the response token
                            LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                                LogEntryID.LogEntryIDs.RequestTokenCreated,
                                "Request Token Created: " + Response.ResponseToken);

                            rsts.ResponseToken = Response.ResponseToken;
                            rsts.ITBXFullPath = sFullITBXPath;

                            GlobalResults.Instance.CreateToken(Response.ResponseToken);

                            rsts.RemoteScriptThreadComplete = new AutoResetEvent(false);

                            ThreadPool.QueueUserWorkItem(RemoteScriptThreadProc, rsts);

                            if (rsts.RemoteScriptThreadComplete.WaitOne(_ServerConfig.GenerateThreadWaitTime))
                            {
                                // Logged as "File is ready", but the value is the same kind of
                                // response string the other calls return.
                                Response.Response = rsts.Response;
                                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                                    LogEntryID.LogEntryIDs.RemoteScriptReturnFileResponseReady,
                                    "File is ready");

                                rsrcRet = RemoteScriptReturnCodes.SuccessResponseReady;
                            }
                            else
                            {
                                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                                    LogEntryID.LogEntryIDs.RemoteScriptReturnFileResponseNotReady,
                                    "File is not ready");

                                rsrcRet = RemoteScriptReturnCodes.SuccessResponseNotReady;
                            } // end if / else if the request completed
                        }
                        else
                        {
                            LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning,
                                LogEntryID.LogEntryIDs.ITBXNotLoaded, "Unable to load the ITBX");
                            rsrcRet = RemoteScriptReturnCodes.UnableToLoadProgram;
                        } // end if / else if program was loaded
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning,
                            LogEntryID.LogEntryIDs.ITBXDoesNotExist, "ITBX does not exist");
                        rsrcRet = RemoteScriptReturnCodes.ProgramNotFound;
                    } // end if / else if the full path exists
                }
                else
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning,
                        LogEntryID.LogEntryIDs.ServerNotConfiguredForProgram, "Server not configured for program");
                    rsrcRet = RemoteScriptReturnCodes.ServerNotConfiguredForProgram;
                } // end if we had a program file name                
            }
            catch (Exception e)
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, e);
            } // end try / catch

            return rsrcRet;
        } // end RemoteScriptReturnFile

        /// <summary>
        /// Call a method in an assembly of the program
        /// </summary>
        /// <param name="Authentication"></param>
        /// <param name="Request"></param>
        /// <param name="Response"></param>
        /// <returns></returns>
        public RemoteScriptReturnCodes RemoteAssemblyCall(DeviceAuthentication Authentication, RemoteAssemblyCallRequest Request,
            out RemoteScriptResponse Response)
        {
            // Same flow as RemoteScript; the assembly and method names travel in the thread state
            // fields otherwise used for the script file and name.
            RemoteScriptReturnCodes rsrcRet = RemoteScriptReturnCodes.UnknownError;
            Response = new RemoteScriptResponse();

            try
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                    LogEntryID.LogEntryIDs.RemoteAssemblyCallRequestDetails,
                    "Remote Assembly Call Program: " + Request.ProgramName);

                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                    LogEntryID.LogEntryIDs.RemoteAssemblyCallRequestDetails,
                    "Remote Assembly Call Assembly: " + Request.AssemblyName);

                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                    LogEntryID.LogEntryIDs.RemoteAssemblyCallRequestDetails,
                    "Remote Assembly Call Method: " + Request.MethodName);

                for (int i = 0; i < Request.saParameters.GetLength(0); i++)
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                        LogEntryID.LogEntryIDs.RemoteAssemblyCallRequestDetails,
                        "Param" + (i + 1).ToString() + ": " + Request.saParameters[i]);
                } // end for i

                RemoteScriptThreadState rsts = new RemoteScriptThreadState();

                rsts.Authentication = Authentication;
                // Here RemoteScriptFile carries the assembly name, not a path; it is neither
                // combined with nor checked against the program directory.
                rsts.RemoteScriptFile = Request.AssemblyName;
                rsts.RemoteScriptName = Request.MethodName;
                rsts.saParameters = Request.saParameters;
                // Routes the worker to RemoteScriptHandler.RemoteAssemblyCall.
                rsts.CallType = RemoteScriptThreadType.RemoteAssemblyCall;

                string sFullITBXPath = _ServerConfig.GetProgramPathFromName(Request.ProgramName);
                if (sFullITBXPath.Length > 0)
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                        LogEntryID.LogEntryIDs.FullITBXPath, "Full ITBX Path: " + sFullITBXPath);

                    if (File.Exists(sFullITBXPath))
                    {
                        rsts.Program = ServerProgramCache.Instance.LoadProgramFromCache(sFullITBXPath);

                        if (rsts.Program != null)
                        {
                            LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                                LogEntryID.LogEntryIDs.ITBXLoaded, "ITBX Loaded");

                            Response.ResponseToken = Guid.NewGuid().ToString();

                            // Log the response token
                            LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                                LogEntryID.LogEntryIDs.RequestTokenCreated,
                                "Request Token Created: " + Response.ResponseToken);

                            rsts.ResponseToken = Response.ResponseToken;
                            rsts.ITBXFullPath = sFullITBXPath;

                            GlobalResults.Instance.CreateToken(Response.ResponseToken);

                            rsts.RemoteScriptThreadComplete = new AutoResetEvent(false);

                            ThreadPool.QueueUserWorkItem(RemoteScriptThreadProc, rsts);

                            if (rsts.RemoteScriptThreadComplete.WaitOne(_ServerConfig.GenerateThreadWaitTime))
                            {
                                Response.Response = rsts.Response;
                                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                                    LogEntryID.LogEntryIDs.RemoteAssemblyCallResponseReady,
                                    "Response is ready");

                                rsrcRet = RemoteScriptReturnCodes.SuccessResponseReady;
                            }
                            else
                            {
                                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                                    LogEntryID.LogEntryIDs.RemoteAssemblyCallResponseNotReady,
                                    "Response is not ready");

                                rsrcRet = RemoteScriptReturnCodes.SuccessResponseNotReady;
                            } // end if / else if the request completed
                        }
                        else
                        {
                            LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning,
                                LogEntryID.LogEntryIDs.ITBXNotLoaded, "Unable to load the ITBX");
                            rsrcRet = RemoteScriptReturnCodes.UnableToLoadProgram;
                        } // end if / else if program was loaded
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning,
                            LogEntryID.LogEntryIDs.ITBXDoesNotExist, "ITBX does not exist");
                        rsrcRet = RemoteScriptReturnCodes.ProgramNotFound;
                    } // end if / else if the full path exists
                }
                else
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning,
                        LogEntryID.LogEntryIDs.ServerNotConfiguredForProgram, "Server not configured for program");
                    rsrcRet = RemoteScriptReturnCodes.ServerNotConfiguredForProgram;
                } // end if we had a program file name                
            }
            catch (Exception e)
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, e);
            } // end try / catch
            
            return rsrcRet;
        } // end RemoteAssemblyCall



        /// <summary>
        /// Custom object used for RemoteScriptPollReady request
        /// </summary>
        public class RemoteScriptPollReadyRequest
        {
            /// <summary>
            /// Defaults to empty, so a request built without a token still carries a non-null
            /// value, which is then looked up like any other.
            /// </summary>
            public string RequestToken = "";
        } // end class RemoteScriptPollReadyRequest

        /// <summary>
        /// Parallels RemoteScriptReturnCodes: 1 and 2 mean success, and 10 means the token is
        /// unknown.
        /// </summary>
        public enum RemoteScriptPollReadyReturnCodes
        {
            UnknownError = 0,
            SuccessResponseReady = 1,
            SuccessResponseNotReady = 2,
            TokenNotFound = 10,
            DeviceNotAuthenticated = 20,
            DeviceNotLicensed = 21,
            DemoLimitReached = 22
        }

        /// <summary>
        /// Custom object used for RemoteScriptPollReady response
        /// </summary>
        public class RemoteScriptPollReadyResponse
        {
            /// <summary>
            /// The stored result cast to string. It is null when the result is not ready, the token
            /// is not found, or the stored value is null or not a string.
            /// </summary>
            public string Response;
        } // end class RemoteScriptPollReadyResponse

        /// <summary>
        /// Request a result when it is ready (poll)
        /// </summary>
        /// <param name="Authentication"></param>
        /// <param name="Request"></param>
        /// <param name="Response"></param>
        /// <returns></returns>
        public RemoteScriptPollReadyReturnCodes RemoteScriptPollReady(DeviceAuthentication Authentication, RemoteScriptPollReadyRequest Request,
            out RemoteScriptPollReadyResponse Response)
        {
            // Checks that the token exists, then that the result is ready, then reads and removes
            // the result, in that order. Nothing waits here: each call returns at once.
            RemoteScriptPollReadyReturnCodes rsprrcRet = RemoteScriptPollReadyReturnCodes.UnknownError;
            Response = new RemoteScriptPollReadyResponse();

            try
            {   
                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                    LogEntryID.LogEntryIDs.RemoteScriptPollReadyRequestDetails,
                    "Request Token: " + Request.RequestToken);

                // A token never issued by a request method gives TokenNotFound.
                if (GlobalResults.Instance.DoesTokenExist(Request.RequestToken))
                {
                    if (GlobalResults.Instance.IsResultReady(Request.RequestToken))
                    {
                        // "as string" yields null for a non-string object instead of throwing. A
                        // worker whose handler threw stores null, which also comes back as null
                        // with SuccessResponseReady.
                        Response.Response = GlobalResults.Instance.GetResult(Request.RequestToken) as string;
                        // Removed right after reading, so the stored result is handed out by a
                        // single successful poll.
                        GlobalResults.Instance.RemoveResult(Request.RequestToken);

                        LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                            LogEntryID.LogEntryIDs.RemoteScriptPollResponseReady, 
                            "Result: " + Response.Response);
                        rsprrcRet = RemoteScriptPollReadyReturnCodes.SuccessResponseReady;
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                            LogEntryID.LogEntryIDs.RemoteScriptPollReadyResponseNotReady, "Response is not ready");
                        rsprrcRet = RemoteScriptPollReadyReturnCodes.SuccessResponseNotReady;
                    } // end if / else if result is ready
                }
                else
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning,
                        LogEntryID.LogEntryIDs.InvalidRequestToken, "Invalid Token");
                    // Distinguished from UnknownError, which this method returns only when an
                    // exception is caught.
                    rsprrcRet = RemoteScriptPollReadyReturnCodes.TokenNotFound;
                } // end if / else if token exists
            }
            catch (Exception e)
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, e);
            } // end try / catch

            return rsprrcRet;
        }


        /// <summary>
        /// Custom object used for RemoteScriptComplete request
        /// </summary>
        public class RemoteScriptCompleteRequest
        {
            /// <summary>
            /// The token returned by one of the request methods; it is also the name of the folder
            /// deleted under the token root.
            /// </summary>
            public string ResponseToken;
        } // end class RemoteScriptCompleteRequest

        /// <summary>
        /// UnableToDeleteFolder (2) covers any failure after the folder path is built, including a
        /// token that resolves outside the token root.
        /// </summary>
        public enum RemoteScriptCompleteReturnCodes
        {
            UnknownError = 0,
            Success = 1,
            UnableToDeleteFolder = 2,
            DeviceNotAuthenticated = 20,
            DeviceNotLicensed = 21,
            DemoLimitReached = 22
        }

        /// <summary>
        /// Clear out the result and the token folder
        /// </summary>
        /// <param name="Authentication"></param>
        /// <param name="Request"></param>
        /// <returns></returns>
        public RemoteScriptCompleteReturnCodes RemoteScriptComplete(DeviceAuthentication Authentication, RemoteScriptCompleteRequest Request)
        {
            // Two try blocks split failures. Errors while logging or building the path give
            // UnknownError; errors while clearing the result, checking the folder or deleting it
            // give UnableToDeleteFolder.
            RemoteScriptCompleteReturnCodes rsrcRet = RemoteScriptCompleteReturnCodes.UnknownError;
            try
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                    LogEntryID.LogEntryIDs.RemoteScriptCompleteRequestDetails, "Upload Token: " + Request.ResponseToken);

                // Example: root "C:\Temp\Upload" and token "a1b2" give "C:\Temp\Upload\a1b2". A
                // null token makes Path.Combine throw into the outer catch.
                string sUploadFolder = Path.Combine(_TokenRootDirectory, Request.ResponseToken);
                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.RemoteScriptCompleteUploadFolder, "Upload folder: " + sUploadFolder);

                try
                {
                    // Clear out the result
                    GlobalResults.Instance.RemoveResult(Request.ResponseToken);

                    // Runs after the result has been removed, so a rejected folder still clears
                    // the stored result. A token such as "..\other" resolves outside the root and
                    // is rejected here, before anything is deleted.
                    if (!IsPathWithinDirectory(sUploadFolder, _TokenRootDirectory))
                    {
                        throw new ArgumentException("Invalid token folder");
                    }

                    // Deletion is delegated to the server configuration; any exception it throws
                    // maps to UnableToDeleteFolder.
                    _ServerConfig.DeleteTokenFolder(sUploadFolder);

                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.RemoteScriptCompleteFolderRemoved, "Folder removed");
                    rsrcRet = RemoteScriptCompleteReturnCodes.Success;
                }
                catch (Exception e)
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.RemoteScriptCompleteUnableToRemoveFolder, "Unable to remove folder: " + e.Message);
                    rsrcRet = RemoteScriptCompleteReturnCodes.UnableToDeleteFolder;
                } // end try / catch
            }
            catch (Exception e)
            {
                // Reached only from the logging and path-building steps above; the caller sees
                // UnknownError.
                LogActivity.LogEvent(Authentication, _ServerConfig, e);
            } // end try / catch

            return rsrcRet;
        } // end RemoteScriptComplete

        #region Helper routines
        /// <summary>
        /// Check that a path resolves to a location below the given base directory
        /// </summary>
        /// <param name="sPath"></param>
        /// <param name="sBaseDirectory"></param>
        /// <returns></returns>
        private static bool IsPathWithinDirectory(string sPath, string sBaseDirectory)
        {
            // A null or empty base means the current directory. GetFullPath resolves "." and ".."
            // segments, so the comparison below works on normalized paths.
            string sBase = Path.GetFullPath(string.IsNullOrEmpty(sBaseDirectory) ? "." : sBaseDirectory);
            // The trailing separator keeps apart sibling folders that share a prefix. Base
            // "C:\Progs\App" becomes "C:\Progs\App\", so "C:\Progs\AppOld\x" fails the test
            // instead of matching on "C:\Progs\App".
            if (!sBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                sBase += Path.DirectorySeparatorChar;
            }
            // Example: "C:\Progs\App\..\Other\x" resolves to "C:\Progs\Other\x", which does not
            // start with the base, so the method returns false. GetFullPath throws for a null or
            // empty path, which leaves the error to the caller's catch.
            string sFull = Path.GetFullPath(sPath);
            // OrdinalIgnoreCase compares without culture rules and ignores case. The base
            // directory itself, written without a trailing separator, does not start with the
            // separator-ended base and so counts as outside.
            return sFull.StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
        } // end IsPathWithinDirectory

        /// <summary>
        /// Remote Script thread
        /// </summary>
        /// <param name="stateInfo"></param>
        private void RemoteScriptThreadProc(Object stateInfo)
        {
            // The cast yields null for anything other than a RemoteScriptThreadState; in that case
            // the method does nothing and no event is set.
            RemoteScriptThreadState rsts_ThreadState = stateInfo as RemoteScriptThreadState;
            if (rsts_ThreadState != null)
            {
                try
                {
                    // Each case writes the handler's string into Response; a CallType outside the
                    // three cases leaves it null.
                    switch (rsts_ThreadState.CallType)
                    {
                        case RemoteScriptThreadType.RemoteScript:
                            // Receives the loaded program, the script name, the program file path
                            // and the parameters.
                            rsts_ThreadState.Response = RemoteScriptHandler.RemoteScript(rsts_ThreadState.Program,
                                rsts_ThreadState.RemoteScriptName,
                                rsts_ThreadState.ITBXFullPath,
                                rsts_ThreadState.saParameters);
                            break;
                        case RemoteScriptThreadType.RemoteScriptFile:
                            // Receives the full script path and function name instead of the
                            // loaded program.
                            rsts_ThreadState.Response = RemoteScriptHandler.RemoteScriptFile(rsts_ThreadState.RemoteScriptFile,
                                rsts_ThreadState.RemoteScriptName,
                                rsts_ThreadState.ITBXFullPath,
                                rsts_ThreadState.saParameters);
                            break;
                        case RemoteScriptThreadType.RemoteAssemblyCall:
                            // Receives the loaded program, plus the assembly name and method name
                            // carried in RemoteScriptFile and RemoteScriptName.
                            rsts_ThreadState.Response = RemoteScriptHandler.RemoteAssemblyCall(rsts_ThreadState.Program,
                                rsts_ThreadState.RemoteScriptFile,
                                rsts_ThreadState.RemoteScriptName,
                                rsts_ThreadState.saParameters);
                            break;
                    } // end switch
                }
                catch (Exception e)
                {
                    // Handler failures are logged as warnings with the message only. Execution
                    // continues, so the result (null) is still stored and the waiting caller is
                    // released.
                    LogActivity.LogEvent(rsts_ThreadState.Authentication, _ServerConfig, LogActivity.LogEntryType.Warning,
                        LogEntryID.LogEntryIDs.RemoteScriptThreadProcScriptError, e.Message);
                } // end try / catch

                // Save the result
                GlobalResults.Instance.AddResult(rsts_ThreadState.ResponseToken, rsts_ThreadState.Response);

                LogActivity.LogEvent(rsts_ThreadState.Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                    LogEntryID.LogEntryIDs.RemoteScriptThreadProcCompleted, "Remote Script Complete");

                // Signalled last, after the result is stored, so a caller whose WaitOne returns
                // true reads a filled Response. If the caller has already timed out, nothing
                // observes the signal and the result can be reached only by polling the token.
                rsts_ThreadState.RemoteScriptThreadComplete.Set();
            } // end if
        } // end RemoteScriptThreadProc
        #endregion
    } // end class DRAVEVEXRemoteScript
} // end namespace JalvoVan
