/*
 * Runs a three-call upload exchange for data collected on devices. CollectedDataStart issues a
 * GUID request token, creates a folder for it under the server's temp upload path and checks the
 * named program. CollectedDataComplete loads that program, registers the token in the
 * GlobalResults singleton and queues ProcessThreadProc on the thread pool, waiting up to a
 * configured time for it to finish. CollectedDataProcessPollReady lets a client that got "not
 * complete" check that token later. The worker archives the token folder, feeds each row of the
 * uploaded SQLite file through optional script hooks into a download-type-specific collector,
 * processes an optional GPS file, deletes the folder and then marks the token done.
 */
using System;
using System.IO;
using NorsaTec;
using NorsaTec.SqliteCore;
using EvneNex;
using EvneNex.Elements;
using EvneNex.CollectedData;
using System.Threading;
using EvneNex.RemoteScripts;
using ZalnoLor.ProcessCollect;
using ZalnoLor;

namespace JalvoVan
{
	public class DRAVEVEXCollectedData
	{
		#region Variables
		ServerConfiguration _ServerConfig;
		/// <summary>
		/// Set once by the constructor; every token folder is a direct child of this directory,
		/// named after its request token.
		/// </summary>
		string _TokenRootDirectory = "";
		#endregion

		#region Constructors
		public DRAVEVEXCollectedData(ServerConfiguration ServerConfig)
		{
            this._ServerConfig = ServerConfig;
			this._TokenRootDirectory = this._ServerConfig.GetTempUploadPath();
		}
		#endregion

		#region CollectedDataStart
        /// <summary>
        /// Returns UnknownError only when an exception escapes, since every handled branch
        /// overwrites it or it is promoted to Success at the end. Response always carries the new
        /// token, even on failure.
        /// </summary>
        public CollectedDataStartReturnCodes CollectedDataStart(DeviceAuthentication Authentication, CollectedDataStartRequest Request, out CollectedDataStartResponse Response)
        {
            CollectedDataStartReturnCodes rc = CollectedDataStartReturnCodes.UnknownError;

            Response = new CollectedDataStartResponse();
            try
            {
				Response.RequestToken = Guid.NewGuid().ToString();
                LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CollectedDataStartRequestTokenCreated, "Request Token Created: " + Response.RequestToken);
                // The folder is created before the program checks, so it exists even when this
                // call returns ProgramNotFound or a similar code.
                string _TokenFolder = Path.Combine(this._TokenRootDirectory, Response.RequestToken);
                Directory.CreateDirectory(_TokenFolder);
                LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CollectedDataStartUploadFolderCreated, "Upload Folder Created: " + _TokenFolder);

                // An empty path means the server has no mapping for this program name and is
                // reported as ServerNotConfiguredForProgram.
                string _ITBXFullPath = this._ServerConfig.GetProgramPathFromName(Request.ProgramName);
                if (_ITBXFullPath.Length > 0)
                {
                    LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.FullITBXPath, "Full ITBX Path: " + _ITBXFullPath);
                    if (File.Exists(_ITBXFullPath))
                    {
                        ITProgramCore _Program = ServerProgramCache.Instance.LoadProgramFromCache(_ITBXFullPath);
                        if (_Program != null)
                        {
                            LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.ITBXLoaded, "ITBX Loaded");
                            // A version or save-time mismatch does not fail the call; it only sets
                            // ProgramDifferentVersion for the client to act on, and rc still
                            // becomes Success.
                            if (_Program.ITBVersion.DesignValue != Request.ProgramVersion || _Program.ITBLastSaveDT.DesignValue != Request.ProgramSaveDT)
                            {
                                Response.ProgramDifferentVersion = true;
                            }
                            //
                            // IF a script has been setup for PreDownload
                            // then we will execute it here
                            //
                            if (!String.IsNullOrWhiteSpace(_Program.PreDownloadScript.PropertyScript))
                            {
                                // The script receives the token folder and the server's program
                                // path as its two arguments.
                                RemoteScriptHandler.RemoteScript(new ITRemoteScript(_Program.PreDownloadScript,""), new string[] { _TokenFolder, _ITBXFullPath });
                            }
                        }
                        else
                        {
                            LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ITBXNotLoaded, "Unable to load the ITBX");
                            rc = CollectedDataStartReturnCodes.UnableToLoadProgram;
                        }
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ITBXDoesNotExist, "ITBX does not exist");
                        rc = CollectedDataStartReturnCodes.ProgramNotFound;
                    }
                }
                else
                {
                    LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ServerNotConfiguredForProgram, "Server not configured for program");
                    rc = CollectedDataStartReturnCodes.ServerNotConfiguredForProgram;
                }
                // Only branches that set no failure code reach Success; for example, a missing
                // program file leaves rc at ProgramNotFound.
                if (rc == CollectedDataStartReturnCodes.UnknownError)
                {
                    rc = CollectedDataStartReturnCodes.Success;
                }
            }
            catch (Exception e)
            {
                LogActivity.LogEvent(Authentication, this._ServerConfig, e);
            }
            return rc;
        }
		#endregion

		#region CollectedDataComplete
		/// <summary>
		/// Returns SuccessProcessingComplete if the worker signals within GenerateThreadWaitTime,
		/// otherwise SuccessProcessingNotComplete, with the worker still running and the result
		/// left for CollectedDataProcessPollReady. Exceptions, including an invalid token, leave rc
		/// at UnknownError.
		/// </summary>
		public CollectedDataCompleteReturnCodes CollectedDataComplete(DeviceAuthentication Authentication, CollectedDataCompleteRequest Request)
		{
			CollectedDataCompleteReturnCodes rc = CollectedDataCompleteReturnCodes.UnknownError;

			try 
			{
                LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CollectedDataCompleteRequestDetails, "Program Name: " + Request.ProgramName + "; Request Token: " + Request.RequestToken);
                // The token is combined with the root directory below, so it must be a single
                // plain file name; this keeps the token folder one level under the root.
                if (!IsValidTokenName(Request.RequestToken))
                {
                    throw new ArgumentException("Invalid request token", "RequestToken");
                }
                ProcessThreadState _PTS = new ProcessThreadState();
                _PTS.Authentication = Authentication;
				// The server's mapped path is still looked up and must exist even when LocalITBX
				// is set, because the uploaded copy is located by that file's name.
				_PTS.strFullITBXPath = this._ServerConfig.GetProgramPathFromName(Request.ProgramName);
                if (_PTS.strFullITBXPath.Length > 0)
                {
                    LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.FullITBXPath, "Full ITBX Path: " + _PTS.strFullITBXPath);
                    if (File.Exists(_PTS.strFullITBXPath))
                    {
                        string _ITBXPath = _PTS.strFullITBXPath;
                        if (Request.LocalITBX)
                        {
                            //
                            // If LocalITBX is true then the ITBX
                            // was included with the data files and
                            // we need to use that ITBX instead of
                            // the ITBX installed on the server
                            //
                            _ITBXPath = Path.Combine(this._TokenRootDirectory, Request.RequestToken, Path.GetFileName(_PTS.strFullITBXPath));
                            LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CollectedDataCompleteLocalITBX, "Local ITBX: " + _ITBXPath);
                            _PTS.Program = new ITProgramCore();
                            // The uploaded copy is loaded directly instead of through
                            // ServerProgramCache, so it never replaces the cached server program.
                            _PTS.Program.Load(_ITBXPath, false);
                        }
                        else
                        {
                            _PTS.Program = ServerProgramCache.Instance.LoadProgramFromCache(_ITBXPath);
                        }
                        if (_PTS.Program != null)
                        {
                            LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.ITBXLoaded, "ITBX Loaded");
                            // The full path is reset to the server's path even for a local copy,
                            // so the DownloadMode override lookup in ProcessCollectedData reads
                            // the server program's settings.
                            _PTS.Program.sProgramFullPath = _PTS.strFullITBXPath;
                            _PTS.strRequestToken = Request.RequestToken;
                            _PTS.strTokenFolder = Path.Combine(this._TokenRootDirectory, Request.RequestToken);
                            _PTS.strGPSTrackingFile = Request.GPSTrackingFile;
                            // The token must be registered before the worker is queued, because
                            // the worker adds its result under this token and the poll call treats
                            // an unknown token as TokenNotFound.
                            GlobalResults.Instance.CreateToken(Request.RequestToken);
                            _PTS.GenerateThreadComplete = new AutoResetEvent(false);
                            ThreadPool.QueueUserWorkItem(new WaitCallback(ProcessThreadProc), _PTS);
                            if (_PTS.GenerateThreadComplete.WaitOne(this._ServerConfig.GenerateThreadWaitTime))
                            {
                                // The worker adds its "Done" result before signalling, so the
                                // entry exists here and is cleared at once; a client answered with
                                // complete does not need to poll.
                                GlobalResults.Instance.RemoveResult(_PTS.strRequestToken);
                                LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CollectedDataCompleteProcessingComplete, "Processing Complete");
                                rc = CollectedDataCompleteReturnCodes.SuccessProcessingComplete;
                            }
                            else
                            {
                                LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CollectedDataCompleteProcessingNotComplete, "Processing Not Complete");
                                rc = CollectedDataCompleteReturnCodes.SuccessProcessingNotComplete;
                            }
                        }
                        else
                        {
                            LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ITBXNotLoaded, "Unable to load the ITBX");
                            rc = CollectedDataCompleteReturnCodes.UnableToLoadProgram;
                        }
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ITBXDoesNotExist, "ITBX does not exist");
                        rc = CollectedDataCompleteReturnCodes.ProgramNotFound;
                    }
                }
                else
                {
                    LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ServerNotConfiguredForProgram, "Server not configured for program");
                    rc = CollectedDataCompleteReturnCodes.ServerNotConfiguredForProgram;
                }
			}
			catch(Exception e)
			{
                LogActivity.LogEvent(Authentication, this._ServerConfig, e);
			}
			return rc;
		}

		/// <summary>
		/// Reports TokenNotFound for tokens never registered or already cleared,
		/// SuccessResponseNotReady while the worker is still running, and SuccessResponseReady
		/// once. Reporting ready also removes the token, so a second poll after ready returns
		/// TokenNotFound.
		/// </summary>
		public CollectedDataProcessPollReadyReturnCodes CollectedDataProcessPollReady(DeviceAuthentication Authentication, CollectedDataProcessPollReadyRequest Request)
		{
			CollectedDataProcessPollReadyReturnCodes rc = CollectedDataProcessPollReadyReturnCodes.UnknownError;

			try 
			{
                LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CollectedDataProcessPollReadyRequestDetails, "Request Token: " + Request.RequestToken);

				if (GlobalResults.Instance.DoesTokenExist(Request.RequestToken))
				{
					if (GlobalResults.Instance.IsResultReady(Request.RequestToken))
					{
						GlobalResults.Instance.RemoveResult(Request.RequestToken);
						LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CollectedDataCompleteProcessingComplete, "Processing Complete");
						rc = CollectedDataProcessPollReadyReturnCodes.SuccessResponseReady;
					}
					else
					{
						LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CollectedDataCompleteProcessingNotComplete, "Processing Not Complete");
						rc = CollectedDataProcessPollReadyReturnCodes.SuccessResponseNotReady;
					}
				}
				else
				{
                    LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.InvalidRequestToken, "Invalid Token");
					rc = CollectedDataProcessPollReadyReturnCodes.TokenNotFound;
				}
			}
			catch(Exception e)
			{
                LogActivity.LogEvent(Authentication, this._ServerConfig, e);
			}
			return rc;
		}
		#endregion

		#region Worker
		/// <summary>
		/// Runs on a thread-pool thread. State that is not a ProcessThreadState is ignored, and
		/// then no event is set, so the waiting request simply times out.
		/// </summary>
		private void ProcessThreadProc(object stateInfo)
		{
			ProcessThreadState _PTS = stateInfo as ProcessThreadState;
			if (_PTS != null)
			{
				try
				{
                    ArchiveFiles.ArchiveTokenDirectory(_PTS.Authentication, this._ServerConfig, _PTS.strTokenFolder, _PTS.strRequestToken);
                    LogActivity.LogEvent(_PTS.Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CollectedDataThreadProcFilesArchived, "Files Archived");
					// Archiving comes first so the uploaded files are kept even if processing
					// below fails; an archiving exception skips processing entirely.
					this.ProcessCollectedData(_PTS);
				}
				catch(Exception e)
				{
                    LogActivity.LogEvent(_PTS.Authentication, this._ServerConfig, e);
				}
				// Reached whether or not processing threw, so a token is always marked done and
				// polling cannot wait forever. The result is added before Set so the waiting
				// request can remove it.
				GlobalResults.Instance.AddResult(_PTS.strRequestToken,"Done");
                LogActivity.LogEvent(_PTS.Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CollectedDataCompleteThreadFinished, "Processing Thread Finished");
				_PTS.GenerateThreadComplete.Set();
			}
		}

		/// <summary>
		/// Works only from the state it is given: the program, the token folder and the server
		/// program path. Failures in scripts or single records are logged and skipped rather than
		/// stopping the run, and the GPS step and folder deletion still happen after a processing
		/// failure.
		/// </summary>
		public void ProcessCollectedData(ProcessThreadState pts)
		{
			try
			{
                RemoteScriptHandler _RS = null;
				try 
				{
					if (!String.IsNullOrWhiteSpace(pts.Program.DataProcessingScript.PropertyScript))
					{
						// One script handler serves all three hooks (before, per record, after),
						// so state the script keeps between calls lives for the whole run. Without
						// a data processing script every record is saved unchanged.
						_RS = new RemoteScriptHandler(new ITRemoteScript(pts.Program.DataProcessingScript, ""));
					}
					if (_RS != null)
					{
						LogActivity.LogEvent(pts.Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CollectedDataThreadProcBeforeProcessingScript, "Before Processing Script");
						try
						{
							// The hooks all receive the token folder and the server program path
							// as arguments; a failing hook is logged as a warning and processing
							// goes on.
							_RS.ExecuteScript("BeforeProcessingScript", new string[] { pts.strTokenFolder, pts.strFullITBXPath });
						}
						catch(Exception e)
						{
							LogActivity.LogEvent(pts.Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.BeforeProcessingScriptError, "Before Processing Script Error: " + e.Message + (e.InnerException != null ? ";" + e.InnerException.Message : ""));
						}
					}
					string CollectedDataFileName = CollectedDataSQLite.GetCollectedDataFileName(pts.Program.sProgramFileName, pts.strTokenFolder);
                    LogActivity.LogEvent(pts.Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CollectedDataThreadProcCollectedDataFile, "Collected Data File: " + CollectedDataFileName);

					using (SLConnection slConn = new SLConnection("Data Source=" + CollectedDataFileName))
					{
						slConn.Open();
						// The table is named after the program file plus ".itc" inside brackets,
						// with "]" doubled so the name stays one identifier; for example "A]B"
						// gives [A]]B.itc]. A null file name gives [.itc].
						using (SLCommand slCmd = new SLCommand("SELECT * FROM [" + (pts.Program.sProgramFileName ?? "").Replace("]", "]]") + ".itc] ORDER BY UID", slConn))
						{
                            SLDataReader rs = slCmd.ExecuteReader();
							int _DownloadType = (Int32)pts.Program.DownloadType.DesignValue;
                            // The program's design DownloadType is the default, and the
                            // "DownloadMode" entry in the "Program" section of the override INI
                            // for the program's path replaces it when present.
                            _DownloadType = GlobalHelpers.SafeInt(OverrideINI.GetOverrideINIParameter("Program", "DownloadMode", _DownloadType.ToString(), pts.Program.sProgramFullPath));
                            // The factory picks the collector implementation from the download
                            // type; it is disposed when all rows have been read.
                            using (ProcessCollectBase _PCB = ProcessCollectBase.CreateProcessCollect((ITGlobalEnums.DownloadType)_DownloadType))
                            {
                                _PCB.InitializeCollect(pts.Authentication, this._ServerConfig, pts.Program);
                                while (rs.Read())
                                {
                                    try
                                    {
                                        bool bLoadRecord = true;
                                        // Keys are the column names in the order SQLite returns
                                        // them, and values are converted to strings, so the script
                                        // and collector see every column as text.
                                        ZOrderedDictionary zodRecord = new ZOrderedDictionary();
                                        for (int iLoop = 0; iLoop < rs.FieldCount; iLoop++)
                                        {
                                            zodRecord.Add(rs.GetName(iLoop), GlobalHelpers.SafeString(rs[iLoop]));
                                        }
                                        if (_RS != null)
                                        {
                                            // The record is handed to the script and read back
                                            // afterwards, so the script can change field values.
                                            // The boolean from GetResponseList decides whether the
                                            // record is saved at all.
                                            _RS.SetResponseList(zodRecord);
                                            try
                                            {
                                                _RS.ExecuteScript("OnEveryRecordScript", new string[] { pts.strTokenFolder, pts.strFullITBXPath });
                                            }
                                            catch (Exception e)
                                            {
                                                // A script error on one record is only a warning;
                                                // the record is still read back and may still be
                                                // saved.
                                                LogActivity.LogEvent(pts.Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.OnEveryRecordScriptError, "On Every Record Script Error: " + e.Message + (e.InnerException != null ? ";" + e.InnerException.Message : ""));
                                            }
                                            bLoadRecord = _RS.GetResponseList(zodRecord);
                                        }
                                        if (bLoadRecord)
                                        {
                                            _PCB.SaveCollectedRecord(pts.Authentication, this._ServerConfig, pts.strTokenFolder, pts.Program, zodRecord);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // An error on one record is logged and the loop moves on
                                        // to the next row.
                                        LogActivity.LogEvent(pts.Authentication, this._ServerConfig, e);
                                    }
                                }
                                rs.Close();
                            }
						}
						LogActivity.LogEvent(pts.Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CollectedDataThreadProcCollectedDataProcessed, "Collected Data Processed");
					}
					// The after hook runs only when the data file was read without an exception
					// escaping; otherwise control goes straight to the outer catch.
					if (_RS != null)
					{
                        LogActivity.LogEvent(pts.Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CollectedDataThreadProcAfterProcessingScript, "After Processing Script");
						try
						{
							_RS.ExecuteScript("AfterProcessingScript", new string[] { pts.strTokenFolder, pts.strFullITBXPath });
						}
						catch(Exception e)
						{
							LogActivity.LogEvent(pts.Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.AfterProcessingScriptError, "After Processing Script Error: " + e.Message + (e.InnerException != null ? ";" + e.InnerException.Message : ""));
						}
					}
				}
				catch(Exception e)
				{
                    LogActivity.LogEvent(pts.Authentication, this._ServerConfig, e);
				}
				finally
				{
					// Disposal is in finally so the script handler is released whether or not
					// processing threw.
					if (_RS != null)
					{
						_RS.Dispose();
					}
				}
                // The GPS file name comes from the client, so it is resolved against the token
                // folder and used only if it stays inside it; for example "..\other.gps" is
                // ignored.
                if (!String.IsNullOrWhiteSpace(pts.strGPSTrackingFile))
                {
                    string GPSFullFileName = Path.Combine(pts.strTokenFolder, pts.strGPSTrackingFile);
                    if (IsPathInsideFolder(pts.strTokenFolder, GPSFullFileName) && File.Exists(GPSFullFileName))
                    {
                        ITSNGPSTracking ctGPS = new ITSNGPSTracking(this._ServerConfig);
                        ctGPS.ProcessGPSTrackingData(pts.Authentication, pts.Program, GPSFullFileName);
                    }
                }
				//
				// Don't want to throw an exception here because
				// we already read all of the data from the device
				// so we don't want to lose everything because we
				// can't delete the temp folder so we ignore errors
				// when deleting the temp folder.
				//
				try
				{
                    this._ServerConfig.DeleteTokenFolder(pts.strTokenFolder);
				}
				catch
				{
				}
			}
            catch(Exception e)
			{
                LogActivity.LogEvent(pts.Authentication, this._ServerConfig, e);
			}
		}

		/// <summary>
		/// Rejects null or empty, "." and "..", and any character invalid in a file name, which
		/// includes a path separator, so Path.Combine with the root yields exactly one child
		/// folder.
		/// </summary>
		private static bool IsValidTokenName(string token)
		{
			return !String.IsNullOrEmpty(token) && token != "." && token != ".." && token.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
		}

		internal static bool IsPathInsideFolder(string folder, string path)
		{
			string fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string fullPath = Path.GetFullPath(path);
			return fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
		}
		#endregion

        #region CollectedDataStart Request, Response
        /// <summary>
        /// Client-supplied identity of the program on the device; version and save time are
        /// compared with the server program only to set ProgramDifferentVersion.
        /// </summary>
        public class CollectedDataStartRequest
        {
            public string ProgramName;
            public string ProgramVersion;
            public string ProgramSaveDT;
            public CollectedDataStartRequest() { }
        }

        public class CollectedDataStartResponse
        {
            /// <summary>
            /// The folder name and key used by the later complete and poll calls.
            /// </summary>
            public string RequestToken;
            public bool ProgramDifferentVersion;
            public CollectedDataStartResponse() { }
        }
        #endregion

        #region CollectedDataComplete Request, Response
		public class CollectedDataCompleteRequest
		{
            public string ProgramName;
			/// <summary>
			/// When true, the program file with the server program's file name is taken from the
			/// token folder instead of the server installation.
			/// </summary>
			public bool LocalITBX = false;
			public string RequestToken = "";
            /// <summary>
            /// Relative to the token folder; blank means no GPS processing.
            /// </summary>
            public string GPSTrackingFile = "";
			public CollectedDataCompleteRequest() { }
		}
		#endregion

		#region CollectedDataProcessPollReady Request. Response
		public class CollectedDataProcessPollReadyRequest
		{
			public string RequestToken = "";
			public CollectedDataProcessPollReadyRequest() { }
		}
		#endregion

		#region ProcessThreadState
		/// <summary>
		/// Shared between the request thread and the worker; the request thread fills it completely
		/// before queueing, and the worker only sets GenerateThreadComplete.
		/// </summary>
		public class ProcessThreadState
		{
			public ITProgramCore Program;
            public DeviceAuthentication Authentication;
			public string strRequestToken = "";
			public string strTokenFolder = "";
			public string strFullITBXPath = "";
            public string strGPSTrackingFile = "";
			public AutoResetEvent GenerateThreadComplete;
		}
		#endregion

		#region Return Codes
        /// <summary>
        /// 0 means an exception occurred, 1 success and 10 to 12 a failure in locating or loading
        /// the program.
        /// </summary>
        public enum CollectedDataStartReturnCodes
        {
            UnknownError = 0,
            Success = 1,
            ProgramNotFound = 10,
            ServerNotConfiguredForProgram = 11,
            UnableToLoadProgram = 12,
            DeviceNotAuthenticated = 20,
            DeviceNotLicensed = 21,
            DemoLimitReached = 22,
            CommunicationsVersion = 23
        }

        /// <summary>
        /// 1 and 2 are both successes: 2 means processing continues in the background and must be
        /// followed up with the poll call.
        /// </summary>
        public enum CollectedDataCompleteReturnCodes
        {
            UnknownError = 0,
            SuccessProcessingComplete = 1,
            SuccessProcessingNotComplete = 2,
            ProgramNotFound = 10,
            ServerNotConfiguredForProgram = 11,
            UnableToLoadProgram = 12,
            DeviceNotAuthenticated = 20,
            DeviceNotLicensed = 21,
            DemoLimitReached = 22
        }

        /// <summary>
        /// 2 means poll again later; 10 also covers a token already reported ready, since that
        /// report removes it.
        /// </summary>
        public enum CollectedDataProcessPollReadyReturnCodes
        {
            UnknownError = 0,
            SuccessResponseReady = 1,
            SuccessResponseNotReady = 2,
            TokenNotFound = 10,
            DeviceNotAuthenticated = 20,
            DeviceNotLicensed = 21,
            DemoLimitReached = 22
        }
		#endregion
	}
}
