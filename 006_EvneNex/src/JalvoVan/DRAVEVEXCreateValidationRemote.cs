/*
 * Builds a validation file for a loaded program on a worker thread and hands the result back
 * either inline or through a token. CreateValidationRemote resolves and loads the program,
 * registers a GUID token in GlobalResults, creates a folder for it under the temp upload path,
 * queues CreateValidationRemoteThreadProc and waits a configured time for it. If the worker
 * finishes in time and its file is under 500000 bytes, the file is returned gzip-compressed and
 * the token is cleared at once. Otherwise the token stays, CreateValidationRemotePollReady returns
 * the file name once the worker has posted its result, and CreateValidationRemoteComplete deletes
 * the folder. The worker posts its outcome to GlobalResults under the token whether or not
 * generation succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO;
using System.IO.Compression;
using ZalnoLor;

namespace JalvoVan
{
	public class DRAVEVEXCreateValidationRemote
	{
		/// <summary>
		/// Values are grouped: 1 to 3 report success, the 10s report a program or file lookup
		/// failure, and the 20s report device-level conditions. UnknownError (0) is also what any
		/// caught exception leaves behind.
		/// </summary>
		public enum CreateValidationRemoteReturnCodes
		{
			UnknownError = 0,
			SuccessResponseReady = 1,
			SuccessResponseNotReady = 2,
			SuccessFileReturned = 3,
			ProgramNotFound = 10,
			ServerNotConfiguredForProgram = 11,
			UnableToLoadProgram = 12,
			ValidationFileNotFound = 13,
			DeviceNotAuthenticated = 20,
			DeviceNotLicensed = 21,
			DemoLimitReached = 22,
			CommunicationsVersion = 23
		}

		public enum CreateValidationRemotePollReadyReturnCodes
		{
			UnknownError = 0,
			SuccessResponseReady = 1,
			SuccessResponseNotReady = 2,
			TokenNotFound = 10,
			DeviceNotAuthenticated = 20,
			DeviceNotLicensed = 21,
			DemoLimitReached = 22
		}

		public enum CreateValidationRemoteCompleteReturnCodes
		{
			UnknownError = 0,
			Success = 1,
			UnableToDeleteFolder = 2,
			DeviceNotAuthenticated = 20,
			DeviceNotLicensed = 21,
			DemoLimitReached = 22
		}

		/// <summary>
		/// saFields and saValues are read as parallel arrays, so entry i of one pairs with entry i
		/// of the other.
		/// </summary>
		public class CreateValidationRemoteRequest
		{
			public string ProgramName;
			public string FileName;
			public string[] saFields;
			public string[] saValues;
		}

		/// <summary>
		/// FileBlock stays null unless the result file was small enough to be sent inline. In that
		/// case ResponseToken is still set but has already been cleared on the server.
		/// </summary>
		public class CreateValidationRemoteResponse
		{
			public string ResponseToken;
			public string ResponseFileName;
			public int NumRecords;
			public byte[] FileBlock;
		}

		public class CreateValidationRemotePollReadyRequest
		{
			public string RequestToken = "";
		}

		public class CreateValidationRemotePollReadyResponse
		{
			public string ResponseFileName;
			public int NumRecords;
		}

		public class CreateValidationRemoteCompleteRequest
		{
			public string ResponseToken;
		}

		/// <summary>
		/// Shared between the request thread and the worker. The worker fills ResponseFileName and
		/// NumRecords and then signals CreateValidationRemoteThreadComplete, so the request thread
		/// reads those fields only after WaitOne returns true.
		/// </summary>
		private class CreateValidationRemoteThreadState
		{
			public string ValidationFileName;
			public string[] saFields;
			public string[] saValues;
			public string ResponseToken = "";
			public string TokenFolder = "";
			public string ResponseFileName = "";
			public int NumRecords;
			public EvneNex.ITProgramCore Program;
			public DeviceAuthentication Authentication;
			public AutoResetEvent CreateValidationRemoteThreadComplete;
		}

		/// <summary>
		/// Stored as an untyped object in GlobalResults and cast back in
		/// CreateValidationRemotePollReady. A missing or differently typed entry yields an empty
		/// file name there.
		/// </summary>
		private class CreateValidationRemoteResult
		{
			public string strResultFileName;
			public int iNumRecords;

			public CreateValidationRemoteResult() { }

			public CreateValidationRemoteResult(string ResultFileName, int NumRecords)
			{
				strResultFileName = ResultFileName;
				iNumRecords = NumRecords;
			}
		}

		private ServerConfiguration _ServerConfig;

		private string _TokenRootDirectory = "";

		public DRAVEVEXCreateValidationRemote(ServerConfiguration ServerConfig)
		{
			_ServerConfig = ServerConfig;
			// Each request's working folder is a subfolder of this root, named by its GUID token.
			_TokenRootDirectory = _ServerConfig.GetTempUploadPath();
		}

		public CreateValidationRemoteReturnCodes CreateValidationRemote(DeviceAuthentication Authentication, CreateValidationRemoteRequest Request, out CreateValidationRemoteResponse Response)
		{
			CreateValidationRemoteReturnCodes ReturnCode = CreateValidationRemoteReturnCodes.UnknownError;
			Response = new CreateValidationRemoteResponse();

			try
			{
				LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteRequestDetails, "CreateValidationRemote Program: " + Request.ProgramName);
				LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteRequestDetails, "CreateValidationRemote Validation File: " + Request.FileName);


				// Only paired entries are logged, e.g. 3 fields and 2 values give 2 log lines. A
				// null array throws here, and the outer catch returns UnknownError.
				int iMatchFieldCount = Math.Min(Request.saFields.GetLength(0), Request.saValues.GetLength(0));
				for (int iMatchEntry = 0; iMatchEntry < iMatchFieldCount; iMatchEntry++)
				{
					LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteRequestDetails, "CreateValidationRemote Match Field: " + Request.saFields[iMatchEntry] + " : " + Request.saValues[iMatchEntry]);
				}


				CreateValidationRemoteThreadState TSData = new CreateValidationRemoteThreadState();
				TSData.Authentication = Authentication;

				TSData.saFields = Request.saFields;
				TSData.saValues = Request.saValues;

				string strProgramPath = _ServerConfig.GetProgramPathFromName(Request.ProgramName);

				// An empty path means no program is configured under this name.
				if (strProgramPath.Length > 0)
				{
					LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.FullITBXPath, "Full ITBX Path: " + strProgramPath);

					if (System.IO.File.Exists(strProgramPath))
					{
						TSData.ValidationFileName = Request.FileName;
						TSData.Program = ServerProgramCache.Instance.LoadProgramFromCache(strProgramPath);
						if (TSData.Program != null)
						{
							LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.ITBXLoaded, "ITBX Loaded");
							string strValFileName = "";

							// The lookup uses only the part after the last '/', e.g.
							// "lists/items.csv" becomes "items.csv". The worker still gets the
							// full requested name.
							int iSlashPos = Request.FileName.LastIndexOf('/');
							if (iSlashPos >= 0)
								strValFileName = Request.FileName.Substring(iSlashPos + 1);
							else
								strValFileName = Request.FileName;

							if (TSData.Program.listValFiles.GetValidationFileByName(strValFileName) != null)
							{
								Response.ResponseToken = System.Guid.NewGuid().ToString();
								LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.RequestTokenCreated, "Request Token Created: " + Response.ResponseToken);

								TSData.ResponseToken = Response.ResponseToken;
								TSData.TokenFolder = System.IO.Path.Combine(_TokenRootDirectory, Response.ResponseToken);
								// The token is registered before the worker is queued so that the
								// worker's AddResult finds an entry to fill, since AddResult
								// ignores unknown tokens.
								GlobalResults.Instance.CreateToken(Response.ResponseToken);

								System.IO.Directory.CreateDirectory(TSData.TokenFolder);
								LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteUploadFolderCreated, "Upload Folder Created: " + TSData.TokenFolder);

								TSData.CreateValidationRemoteThreadComplete = new AutoResetEvent(false);
								ThreadPool.QueueUserWorkItem(new WaitCallback(CreateValidationRemoteThreadProc), TSData);

								// Blocks for up to the configured wait time. On timeout the worker
								// keeps running and later posts its result under the token for
								// polling.
								if (TSData.CreateValidationRemoteThreadComplete.WaitOne(_ServerConfig.GenerateThreadWaitTime))
								{
									Response.ResponseFileName = TSData.ResponseFileName;
									Response.NumRecords = TSData.NumRecords;
									LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteResponseReady, "File is ready");
									// An empty file name means the worker caught an exception.
									// This code stands unless the file block below is built.
									ReturnCode = string.IsNullOrEmpty(TSData.ResponseFileName) ? CreateValidationRemoteReturnCodes.UnknownError : CreateValidationRemoteReturnCodes.SuccessResponseReady;

									try
									{
										// Any failure while reading or compressing is swallowed,
										// leaving the return code set above.
										string strFilePath = System.IO.Path.Combine(TSData.TokenFolder, TSData.ResponseFileName);
										if (System.IO.File.Exists(strFilePath))
										{
											long iFileLen = 0;
											using (FileStream fsRecover = System.IO.File.OpenRead(strFilePath))
											{
												iFileLen = fsRecover.Length;
												// Files of 500000 bytes or more are not sent inline:
												// FileBlock stays null and the token entry and
												// folder are kept. For example, a 120000-byte file
												// is inlined but a 600000-byte one is not.
												if (iFileLen < 500000)
												{
													byte[] baFile = new byte[iFileLen];
													fsRecover.Read(baFile, 0, (int)iFileLen);

													using (MemoryStream ISRdr = new MemoryStream(baFile))
													{
														using (MemoryStream OSRdr = new MemoryStream())
														{
															// The stream gzip-compresses the file bytes into
															// OSRdr. It is disposed before ToArray so that the
															// final compressed block and gzip footer are written
															// out.
															using (GZipStream decompressionStream = new GZipStream(OSRdr, CompressionMode.Compress))
															{
																ISRdr.CopyTo(decompressionStream);
															}
															Response.FileBlock = OSRdr.ToArray();
														}
													}
												}
											}

											// Once the file travels in the response, the
											// server-side token and folder are cleared now rather
											// than left for CreateValidationRemoteComplete. A
											// failed delete is only logged, and the call still
											// returns SuccessFileReturned.
											if (Response.FileBlock != null)
											{
												try
												{
													GlobalResults.Instance.RemoveResult(Response.ResponseToken);
													_ServerConfig.DeleteTokenFolder(TSData.TokenFolder);
													LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteCompleteFolderRemoved, "Folder removed");
												}
												catch (Exception exfnf)
												{
													LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.CreateValidationRemoteCompleteUnableToRemoveFolder, "Unable to remove folder: " + exfnf.Message);
												}
												LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteReturningFile, "Returning File, Size: " + iFileLen.ToString() + " (" + Response.FileBlock.Length.ToString() + ")");
												ReturnCode = CreateValidationRemoteReturnCodes.SuccessFileReturned;
											}
										}
									}
									catch
									{ }
								}
								else
								{
									LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteResponseNotReady, "File is not ready");
									// The token in the response is the handle for
									// CreateValidationRemotePollReady.
									ReturnCode = CreateValidationRemoteReturnCodes.SuccessResponseNotReady;
								}
							}
							else
							{
								LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.CreateValidationRemoteValidationFileDoesNotExist, "Unknown validation file");
								ReturnCode = CreateValidationRemoteReturnCodes.ValidationFileNotFound;
							}
						}
						else
						{
							LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ITBXNotLoaded, "Unable to load the ITBX");
							ReturnCode = CreateValidationRemoteReturnCodes.UnableToLoadProgram;
						}
					}
					else
					{
						LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ITBXDoesNotExist, "ITBX does not exist");
						ReturnCode = CreateValidationRemoteReturnCodes.ProgramNotFound;
					}
				}
				else
				{
					LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ServerNotConfiguredForProgram, "Server not configured for program");
					ReturnCode = CreateValidationRemoteReturnCodes.ServerNotConfiguredForProgram;
				}
			}
			catch (Exception ex)
			{
				LogActivity.LogEvent(Authentication, _ServerConfig, ex);
			}

			return ReturnCode;
		}

		/// <summary>
		/// Reports whether the worker has finished. A ready result is handed out and its entry
		/// removed, so a later poll with the same token returns TokenNotFound, while the token
		/// folder is left for CreateValidationRemoteComplete.
		/// </summary>
		public CreateValidationRemotePollReadyReturnCodes CreateValidationRemotePollReady(DeviceAuthentication Authentication, CreateValidationRemotePollReadyRequest Request, out CreateValidationRemotePollReadyResponse Response)
		{
			CreateValidationRemotePollReadyReturnCodes ReturnCode = CreateValidationRemotePollReadyReturnCodes.UnknownError;
			Response = new CreateValidationRemotePollReadyResponse();

			try
			{
				LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemotePollReadyRequestDetails, "Request Token: " + Request.RequestToken);

				// A token also disappears after an inline file return or GlobalResults' timed
				// clean-up, both of which lead to TokenNotFound.
				if (GlobalResults.Instance.DoesTokenExist(Request.RequestToken))
				{
					if (GlobalResults.Instance.IsResultReady(Request.RequestToken))
					{
						CreateValidationRemoteResult FRR = GlobalResults.Instance.GetResult(Request.RequestToken) as CreateValidationRemoteResult;

						if (FRR != null)
						{
							Response.ResponseFileName = FRR.strResultFileName;
							Response.NumRecords = FRR.iNumRecords;
						}

						GlobalResults.Instance.RemoveResult(Request.RequestToken);

						LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemotePollResponseReady, "Result: " + Response.ResponseFileName);
						// An empty name comes from a failed generation, which the worker still
						// posts as ready.
						ReturnCode = string.IsNullOrEmpty(Response.ResponseFileName) ? CreateValidationRemotePollReadyReturnCodes.UnknownError : CreateValidationRemotePollReadyReturnCodes.SuccessResponseReady;
					}
					else
					{
						LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemotePollReadyResponseNotReady, "Response is not ready");
						ReturnCode = CreateValidationRemotePollReadyReturnCodes.SuccessResponseNotReady;
					}
				}
				else
				{
					LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.InvalidRequestToken, "Invalid Token");
					ReturnCode = CreateValidationRemotePollReadyReturnCodes.TokenNotFound;
				}
			}
			catch (Exception ex)
			{
				LogActivity.LogEvent(Authentication, _ServerConfig, ex);
			}

			return ReturnCode;
		}

		/// <summary>
		/// Deletes the token folder and any remaining result entry. Unlike the other two calls, it
		/// authenticates the device first.
		/// </summary>
		public CreateValidationRemoteCompleteReturnCodes CreateValidationRemoteComplete(DeviceAuthentication Authentication, CreateValidationRemoteCompleteRequest Request)
		{
			CreateValidationRemoteCompleteReturnCodes ReturnCode = CreateValidationRemoteCompleteReturnCodes.UnknownError;

			try
			{
				if (Authentication.AuthenticateDevice(_ServerConfig))
				{
					LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteCompleteRequestDetails, "Upload Token: " + Request.ResponseToken);

					Guid gToken;
					// Only a value that parses as a GUID is combined into the folder path, so the
					// path is always the token root plus one GUID-named folder.
					if (!Guid.TryParse(Request.ResponseToken, out gToken))
						return CreateValidationRemoteCompleteReturnCodes.UnknownError;

					string strUploadFolder = System.IO.Path.Combine(_TokenRootDirectory, Request.ResponseToken);
					LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteCompleteUploadFolder, "Upload folder: " + strUploadFolder);
					try
					{
						// Removing the entry first means a late AddResult from a still-running
						// worker is ignored.
						GlobalResults.Instance.RemoveResult(Request.ResponseToken);
						_ServerConfig.DeleteTokenFolder(strUploadFolder);
						LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteCompleteFolderRemoved, "Folder removed");
						ReturnCode = CreateValidationRemoteCompleteReturnCodes.Success;
					}
					catch (Exception ex)
					{
						LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.CreateValidationRemoteCompleteUnableToRemoveFolder, "Unable to remove folder: " + ex.Message);
						ReturnCode = CreateValidationRemoteCompleteReturnCodes.UnableToDeleteFolder;
					}
				}
				else
					ReturnCode = CreateValidationRemoteCompleteReturnCodes.DeviceNotAuthenticated;

			}
			catch (Exception ex)
			{
				LogActivity.LogEvent(Authentication, _ServerConfig, ex);
			}

			return ReturnCode;
		}

		/// <summary>
		/// Runs on a thread-pool thread. It posts a result and signals the event even when
		/// generation throws, so a waiting caller is released and pollers see the token as ready.
		/// </summary>
		private void CreateValidationRemoteThreadProc(Object stateInfo)
		{
			CreateValidationRemoteThreadState TSData = stateInfo as CreateValidationRemoteThreadState;

			if (TSData != null)
			{
				int iNumRecords = 0;

				LogActivity.LogEvent(TSData.Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteThreadProcStarted, "CreateValidationRemote File Generation Started");

				try
				{
					// Only the file name of the returned path is kept, because the request thread
					// re-combines it with TokenFolder.
					string strResultPath = ZalnoLor.ValidationFiles.CreateValidationRemote(TSData.Program, TSData.ValidationFileName, TSData.saFields, TSData.saValues, TSData.TokenFolder, true, out iNumRecords);
					TSData.ResponseFileName = System.IO.Path.GetFileName(strResultPath);

					TSData.NumRecords = iNumRecords;
				}
				catch (Exception ex)
				{
					LogActivity.LogEvent(TSData.Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.CreateValidationRemoteThreadProcScriptError, ex.Message);
				}

				// On failure this posts an empty name and 0 records, which both callers turn into
				// UnknownError.
				CreateValidationRemoteResult Result = new CreateValidationRemoteResult(TSData.ResponseFileName, iNumRecords);
				GlobalResults.Instance.AddResult(TSData.ResponseToken, Result);

				LogActivity.LogEvent(TSData.Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.CreateValidationRemoteThreadProcCompleted, "CreateValidationRemote File Generation Complete");

				// Setting the event after AddResult means a request thread that wakes can already
				// see the entry in GlobalResults.
				TSData.CreateValidationRemoteThreadComplete.Set();
			}
		}
	}
}
