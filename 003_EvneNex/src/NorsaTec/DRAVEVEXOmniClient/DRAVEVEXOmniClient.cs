/*
 * Wraps the generated Omni service client so a device can do several jobs with the server:
 * download program files, fetch validation files, upload collected data and GPS track files, run
 * server scripts, assemblies and SQL, and read the server's version and clock. Each server
 * operation takes _CommLock, rebuilds the client in CreateConnection and builds a fresh
 * DeviceAuthentication. It then makes its service calls and maps the reply codes onto
 * LastCommunicationSucceeded and LastCommunicationErrorCode, and any exception is reported as
 * CouldNotConnect. Jobs the server cannot answer at once are polled every two seconds with a token
 * and, once files have moved, closed with a Complete call. Files travel through HelperGetFileBulk
 * and HelperPutFilesBulk in blocks, gzipped when flagged, and progress can be routed to a
 * background event through PrivateLoadProgramProgressDelegate. Except for SendGPSTrackingData,
 * each operation ends by letting DisplayErrorNotificationIfRequired show a failure.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Data;
using System.Security.Cryptography;
using Microsoft.WindowsCE.Forms;
using System.IO;
using System.IO.Compression;
using EvneNex.ValidationFiles;
using EvneNex.CollectedData;
using EvneNex;
using NorsaTec.ITHardwareBase;

namespace NorsaTec.DRAVEVEXOmniClient
{
	using OmniSvr;
	using Service_References;

	/// <summary>
	/// An instance owns one service client and one set of status fields. The status fields and the
	/// background delegate are shared by all of its operations, so _CommLock lets only one
	/// operation run at a time, and a caller should read the status right after the call it made.
	/// </summary>
	public class DRAVEVEXOmniClient
	{
		/// <summary>
		/// Sent as CommunicationsVersion in every DeviceAuthentication. The CommunicationsVersion
		/// reply codes handled throughout this class map to
		/// CommunicationsErrorCodes.CommunicationsVersion.
		/// </summary>
		private const string _CommunicationsVersion = "B";
		/// <summary>
		/// Ceiling, in bytes, for the block data gathered into one PutFileBulk request.
		/// HelperPutFilesBulk sizes each read against the room left below it and sends the request
		/// once less than 50,000 bytes of room remain.
		/// </summary>
		private const int MAX_SEND_FILE_BYTES = 500000;
		/// <summary>
		/// Rebuilt by CreateConnection at the start of each server operation. It is declared as the
		/// OmniServer interface and built as an OmniServerClient.
		/// </summary>
		private OmniServer _Client;
		/// <summary>
		/// Queue for CreateValidationRemoteBulk, with one row per validation file and match pair in
		/// the columns ValidationFile, MatchField and MatchValue. It stays null until the first
		/// initialise or add.
		/// </summary>
		private System.Data.DataTable _dtCVRB;
		/// <summary>
		/// Time the most recent client was built. It is written at the end of CreateConnection and
		/// put back to MinValue by ResetConnectionCacheTime.
		/// </summary>
		private DateTime _dtLastConnectionDT = DateTime.MinValue;
		/// <summary>
		/// Taken by every server operation for its whole run, two-second poll sleeps included, so
		/// calls made on one instance from several threads run one after another.
		/// </summary>
		private object _CommLock = new object();
				
		/// <summary>
		/// Outcome of the latest operation. CreateConnection sets it false at the start, and the
		/// operation sets it true only on the reply codes it treats as success.
		/// </summary>
		public bool LastCommunicationSucceeded;
		/// <summary>
		/// Localised message for LastCommunicationErrorCode, looked up through LanguageFile on each
		/// read. NoError gives an empty string, and so would a value cast outside the listed
		/// members.
		/// </summary>
		public string LastCommunicationErrorText
		{
			get
			{
				string strMessage = "";
				
				switch (LastCommunicationErrorCode)
				{
					case CommunicationsErrorCodes.NoError:
						strMessage = "";			//No previous error
						break;
					case CommunicationsErrorCodes.CouldNotConnect:
						strMessage = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.UnableToConnect);
						break;
					case CommunicationsErrorCodes.DemoLimitReached:
						strMessage = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.DemoLimitReached);
						break;
					case CommunicationsErrorCodes.DeviceNotLicensed:
						strMessage = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.DeviceNotLicensed);
						break;
					case CommunicationsErrorCodes.ServerNotConfiguredForProgram:
						strMessage = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.ServerNotConfiguredForProgram);
						break;
					case CommunicationsErrorCodes.FileError:
						strMessage = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.FileError);
						break;
					case CommunicationsErrorCodes.CommunicationsVersion:
                        strMessage = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.CommVersionError);
						break;
					case CommunicationsErrorCodes.OtherError:
						strMessage = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.OtherError);
						break;
				}
				
				return strMessage;
			}
		}
		/// <summary>
		/// Starts each operation as NoError, set by CreateConnection. It then holds the code mapped
		/// from the server's reply, or CouldNotConnect after an exception.
		/// DisplayErrorNotificationIfRequired treats anything but NoError as a failure.
		/// </summary>
		public CommunicationsErrorCodes LastCommunicationErrorCode;
		/// <summary>
		/// Background progress sink for the current operation. It is set when a caller passes one
		/// without a direct FilesProgressDelegate and is read by
		/// PrivateLoadProgramProgressDelegate. The operations that use it set it back to null
		/// before they release the lock.
		/// </summary>
		private TalnoVik.TalnoVik.BackgroundProgressEventDelegate _delBackgroundProgress = null;
		/// <summary>
		/// Progress callback used by both file helpers, carrying the name, the 1-based file number,
		/// the file count, the bytes done and the file size. Status messages such as Connecting
		/// reuse it, with the text in the name slot and zeros in the number slots.
		/// </summary>
		public delegate void FilesProgressDelegate(string FileName, int FileNumber, int NumFiles, long CurrentPosition, long FileSize);

		/// <summary>
		/// Device-side copy of one program listed by the server, filled field by field in
		/// GetProgramList.
		/// </summary>
		public class GetProgramEntry
		{
			public string strProgramFile;
			public string strProgramName;
			public string strProgramDescr;
			public byte[] baProgramIcon;

			public GetProgramEntry() { }
			public GetProgramEntry(string ProgramFile, string ProgramName, string ProgramDescr, byte[] ProgramIcon)
			{
				strProgramFile = ProgramFile;
				strProgramName = ProgramName;
				strProgramDescr = ProgramDescr;
				baProgramIcon = ProgramIcon;
			}
		}

		/// <summary>
		/// One item to upload. It holds the local path read by HelperPutFilesBulk, the bare name
		/// the server stores it under, and whether SendCollectedData deletes the local copy after a
		/// processed send.
		/// </summary>
		private class PutFileEntry
		{
			public string strFileNameFullPath = "";
			public string strRemoteFileName = "";
			/// <summary>
			/// True unless the three-argument constructor sets it otherwise. SendCollectedData
			/// passes false for the program file, so cleanup leaves that file in place.
			/// </summary>
			public bool bDeleteAfterSend = true;

			public PutFileEntry() { }
			public PutFileEntry(string FileNameFullPath, string RemoteFileNoPath)
			{
				strFileNameFullPath = FileNameFullPath;
				strRemoteFileName = RemoteFileNoPath;
			}
			public PutFileEntry(string FileNameFullPath, string RemoteFileNoPath, bool DeleteAfterSend)
				: this(FileNameFullPath, RemoteFileNoPath)
			{
				bDeleteAfterSend = DeleteAfterSend;
			}
		}
		/// <summary>
		/// Client-side failure categories onto which the service reply codes and exceptions are
		/// translated.
		/// </summary>
		public enum CommunicationsErrorCodes
		{
			NoError,
			CouldNotConnect,
			DemoLimitReached,
			DeviceNotLicensed,
			ServerNotConfiguredForProgram,
			FileError,
			CommunicationsVersion,
			/// <summary>
			/// Given the value 9 explicitly, so the members are numbered 0 to 6 and then 9, with no
			/// member for 7 or 8.
			/// </summary>
			OtherError = 9,
		}

		/// <summary>
		/// Builds the credentials sent with every service call from GlobalHardware: alias, unique
		/// device ID, terminal type, client version and communications version. Authentication is
		/// the Base64 text of an MD5 digest over a string that joins those values with two fixed
		/// words, so changing any of them, or the text encoding, changes what the server receives.
		/// It is called once per operation and reused for all of that operation's requests, poll
		/// rounds included.
		/// </summary>
		protected static DeviceAuthentication BuildAuthentication()
		{
			NorsaTec.ITHardwareBase.ITHardwareBase Hardware = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware;
			DeviceAuthentication Result = new DeviceAuthentication();

			Result.Alias = Hardware.DeviceAlias;
			Result.ClientVersion = TalnoVik.ConstantFunction.GetVersion(null);
			Result.DeviceID = Hardware.DeviceUniqueID;
			Result.TerminalType = Hardware.TerminalID;
			// The generated proxy follows the XmlSerializer pattern in which a value-type field is
			// written only when its Specified flag is true.
			Result.TerminalTypeSpecified = true;
			Result.CommunicationsVersion = _CommunicationsVersion;

			// Example: alias A1, device ID 123 and version 2.0 give "A1DRAVEVEX123Omni2.0", which
			// is 20 characters. Encoding.Unicode makes that 40 bytes, MD5 turns them into 16
			// bytes, and Base64 writes those as 24 characters.
			string strTempString = Result.Alias + "DRAVEVEX" + Result.DeviceID + "Omni" + Result.ClientVersion;
			byte[] baByteArray = System.Text.Encoding.Unicode.GetBytes(strTempString);
			MD5 md5 = MD5.Create();
			byte[] baHash = md5.ComputeHash(baByteArray);
			Result.Authentication = Convert.ToBase64String(baHash);

			return Result;
		}

		/// <summary>
		/// Builds a new service client from the configured server address, resetting both status
		/// fields first. A bare host gets port 41200 and the http scheme, and a configured https
		/// address gets transport security. Any exception is swallowed and leaves _Client as it
		/// was, either null or the client from an earlier call, so the operation's first service
		/// call then runs on whatever _Client holds.
		/// </summary>
		protected void CreateConnection()
		{
			// Cleared before anything can throw, so a success from the previous operation cannot
			// carry over into this one.
			LastCommunicationSucceeded = false;
			LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
			try
			{
				NorsaTec.ITHardwareBase.ITHardwareBase Hardware = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware;

				string strURL = Hardware.OMNIServerAddress.Trim();

                {
                    if (strURL.Contains(':') == false)
                    {
                        strURL += ":41200";
                    }
                    if (strURL.Contains(@"://") == false)
                    {
                        strURL = @"http://" + strURL;
                    }
                }
                // A malformed address makes this throw UriFormatException, which the outer catch
                // swallows.
                System.Uri u = new System.Uri(strURL);
				
				EndpointAddress ServerAddress = new EndpointAddress(u);
				BasicHttpBinding binding;

				if (Hardware.OMNIServerAddress.StartsWith("https://"))
				{
					binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);			//OMNI Client SSL
				}
				else
				{
					binding = new BasicHttpBinding();			//OMNI Client
				}

				// Both limits are raised to 5,000,000 bytes so that large file blocks and lists
				// fit in one reply. In the default buffered transfer mode, WCF requires the two
				// values to be equal.
				binding.MaxBufferSize = 5000000;
				binding.MaxReceivedMessageSize = 5000000;
				
				//Resolve the peer address when connected through a device cradle
				try
				{
					// The host test ignores case. When the host is wm_peer, the name ppp_peer is
					// resolved, and its first address replaces the host while the scheme, any
					// explicit port and the path are kept. A lookup failure is ignored and the
					// original address stands.
					if (string.Compare(ServerAddress.Uri.Host, "wm_peer", true) == 0)
					{
						System.Net.IPHostEntry i = System.Net.Dns.GetHostEntry("ppp_peer");
						if (i != null)
						{
							//ok reconstruct it
							string strPeerAddress = u.Scheme + @"://" + i.AddressList[0].ToString();
							if (u.Authority.Contains(':'))
							{
								strPeerAddress += @":" + u.Port.ToString();
							}
							strPeerAddress += u.LocalPath;
							ServerAddress = new EndpointAddress(strPeerAddress);
						}
					}
				}
				catch
				{
				}

				// Assigned only after the address and binding are complete, so a failure above
				// leaves the previous value in place.
				this._Client = new OmniServerClient(binding, ServerAddress);

				_dtLastConnectionDT = DateTime.Now;
			}
			catch
			{
			}
		}
		/// <summary>
		/// Drops the reference only. The next server operation builds a new client in
		/// CreateConnection regardless.
		/// </summary>
		public void CloseConnection()
		{
			if (this._Client != null)
			{
				this._Client = null;
			}
		}
		/// <summary>
		/// Puts the last-connection time back to its initial value, DateTime.MinValue.
		/// </summary>
		public void ResetConnectionCacheTime()
		{
			this._dtLastConnectionDT = DateTime.MinValue;
		}
		#region CreateValidationRemote
		/// <summary>
		/// Starts a new, empty queue with three string columns and discards any rows queued before.
		/// CreateValidationRemoteBulk does not empty the queue, so calling this is how a caller
		/// starts a new batch.
		/// </summary>
		public void CreateValidationRemoteBulkInitialize()
		{
			_dtCVRB = new DataTable();
			_dtCVRB.Columns.Add("ValidationFile", typeof(System.String));
			_dtCVRB.Columns.Add("MatchField", typeof(System.String));
			_dtCVRB.Columns.Add("MatchValue", typeof(System.String));
		}
		/// <summary>
		/// Queues one match pair for a validation file, creating the queue on first use. A row
		/// whose match field is empty still makes the file part of the batch but adds no pair to
		/// it.
		/// </summary>
		public void CreateValidationRemoteBulkAddEntry(string strValidationFile, string strMatchField, string strMatchValue)
		{
			if (_dtCVRB == null)
			{
				CreateValidationRemoteBulkInitialize();
			}

			DataRow drow = _dtCVRB.NewRow();
			drow["ValidationFile"] = strValidationFile;
			drow["MatchField"] = strMatchField;
			drow["MatchValue"] = strMatchValue;
			_dtCVRB.Rows.Add(drow);
		}
		/// <summary>
		/// Returns each queued file name once, in first-seen order, compared without regard to
		/// case; for example, rows for "A", "b", "a" give {"A", "b"}. The queue must exist: with
		/// _dtCVRB null the loop throws, and CreateValidationRemoteBulk reports that as
		/// CouldNotConnect.
		/// </summary>
		protected string[] CreateValidationRemoteBulkGetFileList()
		{
			List<string> lsFiles = new List<string>();
			string strValidationFile;

			foreach (DataRow drow in _dtCVRB.Rows)
			{
				strValidationFile = GlobalHelpers.SafeString(drow["ValidationFile"]);

				//add the file if not already in the list
				if (lsFiles.Contains(strValidationFile, StringComparer.OrdinalIgnoreCase) == false)
				{
					lsFiles.Add(strValidationFile);
				}
			}

			return lsFiles.ToArray();
		}
		/// <summary>
		/// Gathers the field/value pairs queued for one file in row order, leaving out rows with an
		/// empty match field. Single quotes are doubled, which is the DataTable filter escape, so a
		/// name such as a'b.csv selects its rows instead of breaking the expression, and a null
		/// name becomes empty. The comparison follows the table's CaseSensitive setting, false by
		/// default, which matches the case-insensitive grouping in
		/// CreateValidationRemoteBulkGetFileList.
		/// </summary>
		protected void CreateValidationRemoteBulkGetMatchFieldLists(string strFileName, out string[] saFields, out string[] saValues)
		{
			List<string> lsFields = new List<string>();
			List<string> lsValues = new List<string>();

			DataRow[] adr = _dtCVRB.Select("ValidationFile = '" + (strFileName ?? "").Replace("'", "''") + "'");

			foreach (DataRow drow in adr)
			{
				if (GlobalHelpers.SafeString(drow["MatchField"]).Length > 0)
				{
					lsFields.Add(GlobalHelpers.SafeString(drow["MatchField"]));
					lsValues.Add(GlobalHelpers.SafeString(drow["MatchValue"]));
				}
			}

			saFields = lsFields.ToArray();
			saValues = lsValues.ToArray();
		}
		#endregion
		/// <summary>
		/// Adapts FilesProgressDelegate calls to the background event. The five values become
		/// strings in a dictionary tagged RemoteGetFileBulk and are handed to
		/// _delBackgroundProgress. Uploads and status messages carry the same tag because every
		/// operation that wires the background event goes through this adapter. Nothing happens
		/// when no background delegate is set.
		/// </summary>
		private void PrivateLoadProgramProgressDelegate(String FileName, Int32 FileNumber, Int32 NumFiles, Int64 CurrentPosition, Int64 FileSize)
		{
			if (_delBackgroundProgress != null)
			{
				Dictionary<string, string> di = new Dictionary<string, string>();
				di["FileOperation"] = @"RemoteGetFileBulk";
				di["FileName"] = FileName;
				di["FileNumber"] = FileNumber.ToString();
				di["FileCount"] = NumFiles.ToString();
				di["FileProgress"] = CurrentPosition.ToString();
				di["FileSize"] = FileSize.ToString();

				_delBackgroundProgress.Invoke(di);
			}
		}

		/// <summary>
		/// Shows LastCommunicationErrorText through the hardware notifier when the last operation
		/// failed and the program's remote failure mode is Notify. A null program or null hardware
		/// skips the notice. Exceptions are dropped, so an error in the notifier cannot escape from
		/// an operation that has already finished.
		/// </summary>
		private void DisplayErrorNotificationIfRequired(EvneNex.ITProgramCore Program)
		{
			//-display with message notification window
			try
			{
				if (LastCommunicationErrorCode != CommunicationsErrorCodes.NoError)
				{
					if ((Program != null) && (Program.DefaultRemoteMode.RunningValue == EvneNex.ITGlobalEnums.OmniFunctionFailureMode.Notify))
					{
						if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware != null)
						{
							NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyNotification(Program, LastCommunicationErrorText);
						}
					}
				}
			}
			catch
			{
			}
		}

		//Load Program -This loads down the files of the Program DLL.      
		public bool OmniLoadProgram(EvneNex.ITProgramCore Program, string strProgramName, bool bAllFiles, FilesProgressDelegate delProgress, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
		{
			// Flow: report Connecting, ask the server to prepare the program's files, and poll
			// every two seconds while they are not ready. Then download them into the ITB
			// directory with HelperGetFileBulk, create any zero-length files, and call
			// OmniLoadProgramComplete with the upload token. Returns true only when both the
			// download and the complete call succeed; on failure the reason is left in
			// LastCommunicationErrorCode.
			bool bResult = false;

			lock (_CommLock)
			{
				try
				{
					// A direct progress delegate takes priority. The background event is wired
					// only when no direct delegate is given, so progress goes to one of them at
					// most.
					if (delProgress == null)
					{
						if (delBackgroundProgress != null)
						{
							delProgress = new FilesProgressDelegate(PrivateLoadProgramProgressDelegate);
							_delBackgroundProgress = delBackgroundProgress;
						}
					}

					if (delProgress != null)
					{
						// Status text travels in the file-name slot, with all the counts set to
						// zero.
						delProgress.Invoke(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.Connecting), 0, 0, 0,0);
					}

					CreateConnection();

					// Built once and reused for the first request, every poll, the block downloads
					// and the complete call.
					DeviceAuthentication Authentication = BuildAuthentication();

					DRAVEVEXOmniLoadProgramOmniLoadProgramRequest TheRequest = new DRAVEVEXOmniLoadProgramOmniLoadProgramRequest();
					DRAVEVEXOmniLoadProgramOmniLoadProgramResponse TheResponse;

					TheRequest.AllFiles = bAllFiles;
					TheRequest.ProgramName = strProgramName;

					bool bFilesFound = false;
					string[] astrFilenames = null;
					long[] alngFilesize = null;

					// If CreateConnection failed and left _Client null, this call throws and the
					// catch reports CouldNotConnect.
					DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes Result = this._Client.OmniLoadProgram(Authentication, TheRequest, out TheResponse);

					switch (Result)
					{
						// File names and sizes are read as parallel arrays. The sizes are used
						// below to find the empty files.
						case DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes.SuccessFilesReady:
							astrFilenames = TheResponse.FileList;
							alngFilesize = TheResponse.FileSize;
							bFilesFound = true;
							break;

						// The server is still preparing the files, so they are asked for again
						// using the upload token from this first reply.
						case DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes.SuccessFileNotReady:
							DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyRequest TheRequest2;
							DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyResponse TheResponse2;
							DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyReturnCodes Result2;

							if (delProgress != null)
							{
								delProgress.Invoke(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.Communicating), 0, 0, 0, 0);
							}

							//Poll
							do
							{
								// The interval is a fixed two seconds with no limit on attempts.
								// The loop lasts as long as the server answers
								// SuccessFileNotReady, and _CommLock is held the whole time.
								System.Threading.Thread.Sleep(2000);

								TheRequest2 = new DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyRequest();
								TheResponse2 = new DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyResponse();

								TheRequest2.UploadToken = TheResponse.UploadToken;
								Result2 = this._Client.OmniLoadProgramPollReady(Authentication, TheRequest2, out TheResponse2);
								// Only SuccessFilesReady sets bFilesFound. Any code other than
								// that or SuccessFileNotReady ends the loop without touching the
								// status fields, which stay false and NoError from
								// CreateConnection.
								if (Result2 == DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyReturnCodes.SuccessFilesReady)
								{
									astrFilenames = TheResponse2.FileList;
									alngFilesize = TheResponse2.FileSize;
									bFilesFound = true;
								}
							}
                            while (Result2 == DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyReturnCodes.SuccessFileNotReady);
								break;
						case DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes.DemoLimitReached:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
							break;
						case DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes.DeviceNotLicensed:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
							break;
						case DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes.ServerNotConfiguredForProgram:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.ServerNotConfiguredForProgram;
							break;
						case DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes.CommunicationsVersion:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
							break;
						default:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
							break;
					}

					//Actually Download the files
					if (bFilesFound)
					{
						// The server's names also serve as the device names, so each file lands in
						// the ITB directory under the name the server gave. The token from the
						// first reply is reused in every block request.
						bool b = HelperGetFileBulk(Authentication, strProgramName, astrFilenames, astrFilenames, alngFilesize, TheResponse.UploadToken, delProgress);
						//An empty file comes back with no block, so nothing was written for it: create it
						for (int i = 0; b && i < astrFilenames.Length && i < alngFilesize.Length; i++)
							if (alngFilesize[i] == 0 && !File.Exists(Path.Combine(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ITBDirectory, astrFilenames[i])))
								File.Create(Path.Combine(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ITBDirectory, astrFilenames[i])).Close();
						// Complete is sent only after a full download. When the download failed,
						// the caller sees the error that HelperGetFileBulk recorded.
						if (b)
						{
							// Call Upload Complete
							DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteRequest TheRequest3 = new DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteRequest();
							TheRequest3.ProgramName = strProgramName;
							TheRequest3.UploadToken = TheResponse.UploadToken;

							DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteReturnCodes Result3 = this._Client.OmniLoadProgramComplete(Authentication, TheRequest3);
							// The complete call's reply codes are mapped here, overriding the
							// success that HelperGetFileBulk recorded.
							switch (Result3)
							{
								case DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteReturnCodes.Success:
									LastCommunicationSucceeded = true;
									LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
									break;
								case DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteReturnCodes.UnableToDeleteFolder:
									//Not fatal, ignore
									LastCommunicationSucceeded = true;
									LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
									break;
								case DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteReturnCodes.DemoLimitReached:
									LastCommunicationSucceeded = false;
                                    LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
									break;
								case DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteReturnCodes.DeviceNotLicensed:
									LastCommunicationSucceeded = false;
									LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
									break;
								case DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteReturnCodes.ServerNotConfiguredForProgram:
									LastCommunicationSucceeded = false;
                                    LastCommunicationErrorCode = CommunicationsErrorCodes.ServerNotConfiguredForProgram;
									break;
								default:
									LastCommunicationSucceeded = false;
									LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
									break;
							}
						}
						// b covers the download and LastCommunicationSucceeded covers the complete
						// call, so both must hold.
						bResult = b && LastCommunicationSucceeded;
					}
				}
				catch (Exception e)
				{
					// Anything that escapes, including an error while creating an empty file, is
					// logged under OmniLoadProgram and reported as CouldNotConnect.
					LastCommunicationSucceeded = false;
					LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
					ErrorLogging.LogException("OmniLoadProgram", e);
				}

				// Cleared however the try ended, so the adapter cannot forward progress to this
				// caller's delegate during a later operation.
				_delBackgroundProgress = null;
				DisplayErrorNotificationIfRequired(Program);

			}

			return bResult;
		}

		/// <summary>
		/// Downloads files in rounds. Each round asks GetFileBulk for every file not yet complete,
		/// along with the byte offset already received. Each returned block is appended to
		/// ~Upload.tmp in the ITB directory, gunzipped first when flagged, and a block marked
		/// complete causes the temp file to be moved onto the device name. Rounds repeat until
		/// SuccessBatchComplete; any code other than that or SuccessMoreData stops the loop and is
		/// mapped to an error. One temp file serves all files, so each file's blocks must arrive in
		/// order and the file must finish before another file's blocks come. This method sets both
		/// status fields itself.
		/// </summary>
		private bool HelperGetFileBulk(DeviceAuthentication Authentication, string strProgramName, string[] saServerFileNames, string[] saDeviceFileNames, Int64[] laFileSizes, string strToken, FilesProgressDelegate delProgress)
		{
			bool bResult = false;

			//Actually Download the files
			if(saDeviceFileNames.Length >= 0)
			{
				// Announces the first device name as file 1 of n before any request. Because this
				// indexes element 0, the name arrays must not be empty.
				if(delProgress != null)
				{
					delProgress(saDeviceFileNames[0], 1, saDeviceFileNames.Length, 0, 0);
				}

				try
				{
					//Set Up Tracking Array for how many bytes collected for each file
					long[] alngBytesAlreadyReceived = new long[saDeviceFileNames.Length];
					// Both tracking arrays run parallel to the name arrays. One holds the bytes
					// received so far for each file, which are sent back as its next start
					// position; the other records whether the server has finished that file.
					bool[] abFilesComplete = new bool[saDeviceFileNames.Length];
					Array.Clear(alngBytesAlreadyReceived, 0, alngBytesAlreadyReceived.Length);
					Array.Clear(abFilesComplete, 0, abFilesComplete.Length);

					//Generate Server Side File Names (Strip directories)
					char[] cTrimChars = { '\\', '/' };
					// Reply entries name files without directories, so each requested name is cut
					// after its last slash or backslash for matching. For example, views\main.xml
					// and views/main.xml both become main.xml.
					string[] saServerSideFilenames = new string[saServerFileNames.Length];
					int iParamNumber, iPos;
					for (iParamNumber = 0; iParamNumber < saServerFileNames.Length; iParamNumber++)
					{
						iPos = saServerFileNames[iParamNumber].LastIndexOfAny(cTrimChars);
						if (iPos >= 0)
						{
							saServerSideFilenames[iParamNumber] = saServerFileNames[iParamNumber].Substring(iPos + 1);
						}
						else
						{
							saServerSideFilenames[iParamNumber] = saServerFileNames[iParamNumber];
						}
					}

					//Clear out upload temp file if it exists
					string strTempDownloadFileLocation = System.IO.Path.Combine(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ITBDirectory, "~Upload.tmp");

					// A temp file left over from an interrupted download would otherwise get the
					// new blocks appended after its old bytes. A failure to delete it is only
					// logged.
					try
					{
						if (File.Exists(strTempDownloadFileLocation))
						{
							File.Delete(strTempDownloadFileLocation);
						}
					}
					catch (Exception e)
					{
						//Assume this is not fatal
						ErrorLogging.LogException("HelperGetFileBulk - DeleteFile - " + strTempDownloadFileLocation, e);
					}

					//read in a loop until all is read in. LOOP UNTIL ERROR or BATCH COMPLETE
					DRAVEVEXGetFileBulkGetFileBulkReturnCodes Result;
					// Set when a round returns anything other than SuccessMoreData or
					// SuccessBatchComplete. Result then still holds that code for the mapping
					// below.
					bool bOmniError = false;
					do
					{
						//Build list of filenames to be read (skip files on this list that are complete).  List is in order!
						List<string> lsFiles = new List<string>();
						List<long> lsStartPositions = new List<long>();
						// Example: with two files, where the first has 1,000 bytes received and
						// the second is complete, the request carries FileNames {first} and
						// StartPositions {1000}.
						for (iParamNumber = 0; iParamNumber < saServerFileNames.Length; iParamNumber++)
						{
							if (abFilesComplete[iParamNumber] == false)
							{
								lsFiles.Add(saServerFileNames[iParamNumber]);
								lsStartPositions.Add(alngBytesAlreadyReceived[iParamNumber]);
							}
						}

						//Call Web method
						DRAVEVEXGetFileBulkGetFileBulkRequest TheRequest = new DRAVEVEXGetFileBulkGetFileBulkRequest();
						TheRequest.ProgramName = strProgramName;
						TheRequest.UploadToken = strToken;
						TheRequest.FileNames = lsFiles.ToArray();
						TheRequest.StartPositions = lsStartPositions.ToArray();

						DRAVEVEXGetFileBulkGetFileBulkResponse TheResponse = new DRAVEVEXGetFileBulkGetFileBulkResponse();
						// The token and program name are the same in every round.
						Result = _Client.GetFileBulk(Authentication, TheRequest, out TheResponse);

						if ((Result == DRAVEVEXGetFileBulkGetFileBulkReturnCodes.SuccessMoreData) || (Result == DRAVEVEXGetFileBulkGetFileBulkReturnCodes.SuccessBatchComplete))
						{
							// Each reply entry is compared case-insensitively, by bare name, with
							// the files still incomplete, in the order they were requested.
							foreach (DRAVEVEXGetFileBulkGetFileBulkResponseEntry ResponseEntry in TheResponse.Files)
							{
								for (iParamNumber = 0; iParamNumber < saServerFileNames.Length; iParamNumber++)
								{
									if (abFilesComplete[iParamNumber] == false)
									{
										if (string.Compare(saServerSideFilenames[iParamNumber], ResponseEntry.FileName, true) == 0)
										{
											//Save Bytes at end of the file
											if (ResponseEntry.FileBlock != null)
											{
												byte[] baWriteData;
												// The stream is opened in Append mode and closed
												// again for each block, so the bytes are on disk
												// before any later move.
												using (FileStream fs = new FileStream(strTempDownloadFileLocation, FileMode.Append, FileAccess.Write))
												{
													if (ResponseEntry.FileCompressed == true)
													{
														baWriteData = DecompressBlock(ResponseEntry.FileBlock);
													}
													else
													{
														baWriteData = ResponseEntry.FileBlock;
													}
													fs.Write(baWriteData, 0, baWriteData.Length);
												}
												// Counts the decompressed bytes actually written, so
												// the next start position is an offset into the
												// original file. For example, a 300-byte gzip block
												// that expands to 4,096 bytes moves the offset from
												// 0 to 4096.
												alngBytesAlreadyReceived[iParamNumber] += baWriteData.Length;
											}

											//Notify progress function
											if (delProgress != null)
											{
												// The file number is the 1-based index in the full
												// request arrays, not in this round's shorter list.
												// The size is the one the server reports for the
												// file.
												delProgress(ResponseEntry.FileName, iParamNumber + 1, saDeviceFileNames.Length, alngBytesAlreadyReceived[iParamNumber], ResponseEntry.FileSize);
											}

											//Flag this file as complete if it is marked as complete
											if (ResponseEntry.FileComplete == true)
											{
												// From here on, this file is left out of later
												// rounds.
												abFilesComplete[iParamNumber] = true;

												// Path.Combine returns the second part unchanged
												// when it is rooted, so a device name that is
												// already a full path is kept as it is.
												string strFilenameFullPath = System.IO.Path.Combine(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ITBDirectory, saDeviceFileNames[iParamNumber]);

												//Delete destination download file so we can rename into that file position

												try
												{
													if (File.Exists(strFilenameFullPath))
													{
														File.Delete(strFilenameFullPath);
													}
												}
												catch (Exception e)
												{
													//Assume this is not fatal
													ErrorLogging.LogException("HelperGetFileBulk - DeleteFile - " + strFilenameFullPath, e);
												}


												//Rename upload file to actual name

												try
												{
													// File.Move fails when the target exists, which is
													// why the target is deleted above. A zero-length
													// file receives no block, so there is no temp file
													// and nothing is moved.
													if (File.Exists(strTempDownloadFileLocation))
													{
														File.Move(strTempDownloadFileLocation, strFilenameFullPath);
													}
												}
												catch (Exception e)
												{
													ErrorLogging.LogException("HelperGetFileBulk - MoveFile - " + strTempDownloadFileLocation, e);
													// Rethrown so the outer catch ends the whole
													// download as CouldNotConnect. Unlike the deletes
													// around it, a failed move is fatal.
													throw;
												}

												//After Rename Delete temporary file
												try
												{
													if (File.Exists(strTempDownloadFileLocation))
													{
														File.Delete(strTempDownloadFileLocation);
													}
												}
												catch (Exception e)
												{
													//Assume this is not fatal
													ErrorLogging.LogException("HelperGetFileBulk - DeleteTempFile - " + strTempDownloadFileLocation, e);
												}
												// Stops scanning the requested files for this reply
												// entry once its file has been finished.
												break;
											}
										}
									}
								}
							}
							// Set by each successful round. An error in a later round sets it back
							// to false below.
							bResult = true;
						}
						else
						{
							// Ends the loop at once. Otherwise the do-while condition would keep
							// it going, since only SuccessBatchComplete stops it.
							bOmniError = true;
							break;
						}
					}
					while (Result != DRAVEVEXGetFileBulkGetFileBulkReturnCodes.SuccessBatchComplete);

					// The status fields describe the whole batch and replace whatever the caller
					// had set.
					if (bOmniError == false)
					{
						LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
						LastCommunicationSucceeded = true;
					}
					else
					{
						switch (Result)
						{
							case DRAVEVEXGetFileBulkGetFileBulkReturnCodes.DemoLimitReached:
								LastCommunicationSucceeded = false;
								LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
								break;
							case DRAVEVEXGetFileBulkGetFileBulkReturnCodes.DeviceNotLicensed:
								LastCommunicationSucceeded = false;
								LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
								break;
							case DRAVEVEXGetFileBulkGetFileBulkReturnCodes.CommunicationsVersion:
								LastCommunicationSucceeded = false;
								LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
								break;
							default:
								LastCommunicationSucceeded = false;
								LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
								break;
						}
						bResult = false;
					}
				}
				catch (Exception e)
				{
					// Exceptions from the service, file I/O or decompression all end the batch
					// here as CouldNotConnect and are logged under HelperGetFileBulk.
					LastCommunicationSucceeded = false;
					LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
					ErrorLogging.LogException("HelperGetFileBulk", e);
					bResult = false;
				}
			}
			return bResult;
		}

		//Decompression
		private byte[] DecompressBlock(byte[] baInput)
		{
			// Inflates one gzip block into a new array, reading 4,096 bytes at a time until Read
			// returns 0. Data that is not gzip makes GZipStream throw, and the calling operation's
			// catch reports it.
			byte[] baOutput = null;

			using (MemoryStream msInput = new MemoryStream(baInput))
			{
				using (GZipStream zip = new GZipStream(msInput, CompressionMode.Decompress))
				{
					using (MemoryStream msOutput = new MemoryStream())
					{
						byte[] baRead = new byte[4096];
						int iRead;
						do
						{
							iRead = zip.Read(baRead, 0, baRead.Length);
							if (iRead > 0)
							{
								msOutput.Write(baRead, 0, iRead);
							}
						}
						while (iRead > 0);
						// ToArray copies only the bytes written, not the stream's spare capacity.
						baOutput = msOutput.ToArray();
					}
				}
			}
			return baOutput;
		}


		/// <summary>
		/// Uploads files through shared requests. Each file is read in pieces sized to the room
		/// left under MAX_SEND_FILE_BYTES, and each piece is gzipped and added as an entry. Once
		/// less than 50,000 bytes of room remain, the gathered entries go out in one PutFileBulk
		/// call, and whatever is left at the end is sent last. Missing files are skipped but still
		/// counted for progress. A failure code from a send during the loop halts the remaining
		/// pieces and files. Every entry carries the same token and program name.
		/// </summary>
		private bool HelperPutFilesBulk(DeviceAuthentication Authentication, string strProgramName, List<PutFileEntry> listFiles, string strToken, FilesProgressDelegate delProgress)
		{
			bool bResult = false;
			// Compressed bytes already gathered in the pending request. Reset to 0 after each
			// successful send.
			Int64 lngBytesInBlock = 0;
			// Left true in this method, so every entry is gzipped and marked FileCompressed "Y".
			bool bFlagForCompression = true;
			bool bHalt = false;
			// 1-based position in listFiles used for progress. It advances for every list entry,
			// whether or not the entry's file exists.
			int iFileNumber = 1;

			//Handle files.
			try
			{
				//-Data to send. This will be added to up until a certain limit, then it will be sent.
				DRAVEVEXPutFileBulkPutFileBulkRequest TheRequest = new DRAVEVEXPutFileBulkPutFileBulkRequest();
				List<DRAVEVEXPutFileBulkPutFileBulkRequestEntry> listTheFiles = new List<DRAVEVEXPutFileBulkPutFileBulkRequestEntry>();

				//--Loop here for files list
				foreach (PutFileEntry pf in listFiles)
				{
					if (bHalt)
					{
						break;
					}
					// A missing file is skipped without an error, so it is neither sent nor
					// reported.
					if (File.Exists(pf.strFileNameFullPath))
					{
						//Open the file
						using (FileStream fsFileDataToSend = new FileStream(pf.strFileNameFullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
						{
							// FileShare.ReadWrite lets the upload open a file that another handle
							// still holds open for writing.
							Int64 TotalBytes = fsFileDataToSend.Length;
							Int64 iBytesRemaining = TotalBytes;

							// Only a file's first entry carries FileBegin "Y"; later entries
							// continue that file.
							Boolean bPutFileBegin = true;

							if (delProgress != null)
							{
								delProgress(Path.GetFileName(pf.strFileNameFullPath), iFileNumber, listFiles.Count, 0, TotalBytes);
							}

							//-Loop here while blocks remain
							do
							{
								DRAVEVEXPutFileBulkPutFileBulkRequestEntry fileEntry = new DRAVEVEXPutFileBulkPutFileBulkRequestEntry();
								// The entry is added to the pending list before it is filled. It
								// therefore goes out with the next send, even when that send
								// happens while a later file is being read.
								listTheFiles.Add(fileEntry);
								fileEntry.DownloadToken = strToken;
								fileEntry.FileBegin = bPutFileBegin ? "Y" : "N";
								fileEntry.FileCompressed = bFlagForCompression ? "Y" : "N";
								fileEntry.FileName = pf.strRemoteFileName;
								fileEntry.ProgramName = strProgramName;

								bPutFileBegin = false;
								// Worked example: with nothing pending, the first piece is 500,000
								// bytes. If it compresses to 120,000 bytes, 380,000 bytes of room
								// remain, so the next piece is 380,000 bytes. After a send, the
								// room is back to 500,000. A 0-byte file still yields one entry
								// with an empty piece.
								int iBlockSize = MAX_SEND_FILE_BYTES - (int)lngBytesInBlock;
								if (iBlockSize > iBytesRemaining) iBlockSize = (int)iBytesRemaining;
								fileEntry.FileBlock = new byte[iBlockSize];
								fsFileDataToSend.Read(fileEntry.FileBlock, 0, iBlockSize);
								iBytesRemaining -= iBlockSize;

								//--Notify Progress
								if (delProgress != null)
								{
									// Progress counts the bytes read from the file, before
									// compression.
									delProgress(Path.GetFileName(pf.strFileNameFullPath), iFileNumber, listFiles.Count, TotalBytes - iBytesRemaining, TotalBytes);
								}

								if (bFlagForCompression)
								{
									using (MemoryStream msInput = new MemoryStream(fileEntry.FileBlock))
									{
										using (MemoryStream msOutput = new MemoryStream())
										{
											// The GZipStream is disposed before msOutput is read,
											// because disposing it writes the final compressed
											// bytes. MemoryStream.ToArray still works on the
											// stream that the disposal closed.
											using (GZipStream zip = new GZipStream(msOutput, CompressionMode.Compress))
											{
												// Copying stops after the first read shorter than
												// 4,096 bytes. A MemoryStream over an array fills
												// the buffer completely until it reaches its end, so
												// the whole piece is copied.
												byte[] baRead = new byte[4096];
												int iRead;
												do
												{
													iRead = msInput.Read(baRead, 0, baRead.Length);
													if (iRead > 0)
													{
														zip.Write(baRead, 0, iRead);
													}
												}
												while (iRead >= baRead.Length);
											}

											//Provide Total Compressed Result
											fileEntry.FileBlock = msOutput.ToArray();
										}
									}
								}
								// The compressed size is what counts against the room, so data
								// that compresses well packs several pieces into one request.
								lngBytesInBlock += fileEntry.FileBlock.Length;

								//-Send the block once less than 50,000 bytes of room remain
								if ((MAX_SEND_FILE_BYTES - lngBytesInBlock) < 50000)
								{
									// ToArray copies the list, so clearing the list after a
									// successful send leaves the array that was sent untouched.
									TheRequest.Files = listTheFiles.ToArray();

									//Communicate
									DRAVEVEXPutFileBulkPutFileBulkReturnCodes Result = _Client.PutFileBulk(Authentication, TheRequest);
									switch (Result)
									{
										// Only success starts a new request. On a failure code the
										// pending entries stay, bHalt ends both loops, and the
										// final send is skipped.
										case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.Success:
											//Clear the list of files so we can reset and continue writing
											TheRequest = new DRAVEVEXPutFileBulkPutFileBulkRequest();
											listTheFiles.Clear();
											lngBytesInBlock = 0;
											bResult = true;
											LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
											LastCommunicationSucceeded = true;
											break;
										case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.DemoLimitReached:
											LastCommunicationSucceeded = false;
											LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
											bResult = false;
											bHalt = true;
											break;
										// DeviceNotAuthenticated has no client code of its own and
										// is reported as OtherError.
										case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.DeviceNotAuthenticated:
											LastCommunicationSucceeded = false;
											LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
											bResult = false;
											bHalt = true;
											break;
										case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.DeviceNotLicensed:
											LastCommunicationSucceeded = false;
											LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
											bResult = false;
											bHalt = true;
											break;
										case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.CommunicationsVersion:
											LastCommunicationSucceeded = false;
											LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
											bResult = false;
											bHalt = true;
											break;
										// A write failure on the server side becomes FileError.
										case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.ErrorWritingFiles:
											LastCommunicationSucceeded = false;
											LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
											bResult = false;
											bHalt = true;
											break;
										case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.UnknownError:
											LastCommunicationSucceeded = false;
											LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
											bResult = false;
											bHalt = true;
											break;
									}
								}
							}
							while (iBytesRemaining > 0 && !bHalt);
						}
					}
					// Counted for every list entry, so the progress numbers match positions in
					// listFiles.
					iFileNumber++;
				}
				// Sends whatever is left after the last send in the loop. If every file was
				// missing, nothing was gathered, so no call is made and false is returned with the
				// status fields untouched.
				if (listTheFiles.Count > 0 && !bHalt)
				{
					TheRequest.Files = listTheFiles.ToArray();
					DRAVEVEXPutFileBulkPutFileBulkReturnCodes Result2 = this._Client.PutFileBulk(Authentication, TheRequest);
					switch (Result2)
					{
						case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.Success:
							bResult = true;
							LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
							LastCommunicationSucceeded = true;
							break;
						case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.DemoLimitReached:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
							bResult = false;
							break;
						case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.DeviceNotAuthenticated:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
							bResult = false;
							break;
						case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.DeviceNotLicensed:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
							bResult = false;
							break;
						case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.CommunicationsVersion:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
							bResult = false;
							break;
						case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.ErrorWritingFiles:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
							bResult = false;
							break;
						case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.UnknownError:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
							bResult = false;
							break;
					}
				}
			}
			catch (Exception e)
			{
				// Read errors, compression errors and service exceptions all end here as
				// CouldNotConnect and are logged under HelperPutFiles.
				LastCommunicationSucceeded = false;
				LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
				ErrorLogging.LogException("HelperPutFiles", e);
				bResult = false;
			}

			return bResult;
		}

		//========      Modules      =========
		/// <summary>
		/// Module to list the programs on the server
		/// </summary> 
		public bool GetProgramList(EvneNex.ITProgramCore Program, ref List<GetProgramEntry> ProgramList)
		{
			// ProgramList is cleared and refilled only on Success, so after a failure the caller's
			// list keeps its earlier contents.
			bool bResult = false;

			lock (_CommLock)
			{
				try
				{
					CreateConnection();

					DeviceAuthentication Authentication = BuildAuthentication();

					DRAVEVEXGetProgramListGetProgramListResponse TheResponse;

					// A single call with no polling; the reply carries the whole list.
					DRAVEVEXGetProgramListGetProgramListReturnCodes Result = this._Client.GetProgramList(Authentication, out TheResponse);
					switch (Result)
					{
						case DRAVEVEXGetProgramListGetProgramListReturnCodes.Success:
							ProgramList.Clear();
							foreach (DRAVEVEXGetProgramListGetProgramEntry Entry in TheResponse.ProgramList)
							{
								GetProgramEntry e = new GetProgramEntry(Entry.strProgramFile, Entry.strProgramName, Entry.strProgramDescr, Entry.baProgramIcon);
								ProgramList.Add(e);
							}
							LastCommunicationSucceeded = true;
							LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
							bResult = true;
							break;
						case DRAVEVEXGetProgramListGetProgramListReturnCodes.DemoLimitReached:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
							break;
						case DRAVEVEXGetProgramListGetProgramListReturnCodes.DeviceNotLicensed:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
							break;
						case DRAVEVEXGetProgramListGetProgramListReturnCodes.CommunicationsVersion:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
							break;
						default:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
							break;
					}
				}
				catch (Exception e)
				{
					LastCommunicationSucceeded = false;
					LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
					ErrorLogging.LogException("GetProgramList", e);
				}

				DisplayErrorNotificationIfRequired(Program);
			}

			return bResult;
		}

		//========      Modules      =========
		/// <summary>
		/// Retrieves a validation file from the server for the given match fields and returns the number of records.
		/// </summary> 
		public int CreateValidationRemote(TalnoVik.TalnoVik eng, string strValidationFileName, ITValidationMatchList MatchList, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
		{
			// Returns the record count the server reports, or 0 when none arrives.
			// SuccessFileReturned carries the gzipped file inline, and it is written straight to
			// its ITB path. SuccessResponseReady names a file to fetch with HelperGetFileBulk, and
			// SuccessResponseNotReady first polls every two seconds. The fetch path ends with
			// CreateValidationRemoteComplete. The count is kept even if the later download or
			// complete call fails, so LastCommunicationSucceeded is the only sign of such a
			// failure.
			int iResult = 0;
			string strFileGetItemName = "";
			bool bFileGetResult = false;
			// Read outside the try, so a null engine throws to the caller before the lock is
			// taken.
			EvneNex.ITProgramCore Program = eng.Program;

			lock (_CommLock)
			{
				try
				{
					// Progress is reported only when a background delegate is given, because this
					// method takes no direct FilesProgressDelegate.
					FilesProgressDelegate delProgress = null;
					if (delBackgroundProgress != null)
					{
						delProgress = new FilesProgressDelegate(PrivateLoadProgramProgressDelegate);
						_delBackgroundProgress = delBackgroundProgress;
					}

					CreateConnection();

					DeviceAuthentication Authentication = BuildAuthentication();

					DRAVEVEXCreateValidationRemoteCreateValidationRemoteRequest TheRequest = new DRAVEVEXCreateValidationRemoteCreateValidationRemoteRequest();
					DRAVEVEXCreateValidationRemoteCreateValidationRemoteResponse TheResponse;

					// The server knows the program by its file name alone, without the device
					// directory.
					TheRequest.ProgramName = Path.GetFileName(Program.sProgramFullPath);
					TheRequest.FileName = strValidationFileName;
					// Match pairs are sent as two parallel arrays, with a field name and its value
					// at the same index.
					TheRequest.saFields = new string[MatchList.Count];
					TheRequest.saValues = new string[MatchList.Count];
					for (int iRow = 0; iRow < MatchList.Count; iRow++)
					{
						EvneNex.ValidationFiles.ITValidationMatchParam p = MatchList[iRow];
						TheRequest.saFields[iRow] = p.Key;
						TheRequest.saValues[iRow] = p.Value;
					}

					DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes Result = this._Client.CreateValidationRemote(Authentication, TheRequest, out TheResponse);
					switch (Result)
					{
						case DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes.SuccessResponseReady:
							strFileGetItemName = TheResponse.ResponseFileName;
							iResult = TheResponse.NumRecords;
							bFileGetResult = true;
							LastCommunicationSucceeded = true;
							LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
							break;
						case DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes.SuccessFileReturned:
							// Inline path: the block is gunzipped in memory and written with
							// FileMode.Create, which replaces any existing file. bFileGetResult
							// stays false, so no bulk download or complete call follows.
							byte[] baResultBytes = DecompressBlock(TheResponse.FileBlock);
							strFileGetItemName = Program.ConvertPathToITBPath(TheResponse.ResponseFileName, true);
							iResult = TheResponse.NumRecords;
							using (FileStream fs = new FileStream(strFileGetItemName, FileMode.Create, FileAccess.Write))
							{
								fs.Write(baResultBytes, 0, baResultBytes.Length);
							}
							LastCommunicationSucceeded = true;
							LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
							break;
						case DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes.SuccessResponseNotReady:
							bool bNotReady = true;
							DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyRequest TheRequest2;
							DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyResponse TheResponse2;
							// Each poll sends the ResponseToken from the first reply.
							// SuccessResponseNotReady repeats the poll, and any other code ends
							// the loop.
							while (bNotReady)
							{
								System.Threading.Thread.Sleep(2000);

								TheRequest2 = new DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyRequest();
								TheResponse2 = new DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyResponse();
								TheRequest2.RequestToken = TheResponse.ResponseToken;
								DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyReturnCodes Result2 = this._Client.CreateValidationRemotePollReady(Authentication, TheRequest2, out TheResponse2);
								switch (Result2)
								{
									case DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyReturnCodes.SuccessResponseReady:
										strFileGetItemName = TheResponse2.ResponseFileName;
										iResult = TheResponse2.NumRecords;
										bFileGetResult = true;
										LastCommunicationSucceeded = true;
										LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
										bNotReady = false;
										break;
									case DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyReturnCodes.SuccessResponseNotReady:
										//keep polling
										break;
									case DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyReturnCodes.DemoLimitReached:
										LastCommunicationSucceeded = false;
										LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
										bNotReady = false;
										break;
									case DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyReturnCodes.DeviceNotLicensed:
										LastCommunicationSucceeded = false;
										LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
										bNotReady = false;
										break;
									default:
										LastCommunicationSucceeded = false;
										LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
										bNotReady = false;
										break;
								}
							} 
							break;
						case DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes.DemoLimitReached:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
							break;
						case DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes.DeviceNotLicensed:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
							break;
						case DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes.ServerNotConfiguredForProgram:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.ServerNotConfiguredForProgram;
							break;
						// A validation file the server cannot find is reported as FileError.
						case DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes.ValidationFileNotFound:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
							break;
						case DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes.CommunicationsVersion:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
							break;
						default:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
							break;
					}

					// The server name is requested as given and stored at its ITB path. The token
					// from the first reply identifies the job in both the block requests and the
					// complete call.
					if (bFileGetResult)
					{
						//Get and Cleanup Files
						bFileGetResult = HelperGetFileBulk(Authentication, Path.GetFileName(Program.sProgramFullPath), new string[] { strFileGetItemName },
							new string[] { Program.ConvertPathToITBPath(strFileGetItemName, true) }, new Int64[] { 0 }, TheResponse.ResponseToken, delProgress);
						if (bFileGetResult)
						{
							DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteRequest TheRequest5 = new DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteRequest();
							TheRequest5.ResponseToken = TheResponse.ResponseToken;
							// Mapped after the download has set its own status, so a failed
							// complete call turns an otherwise good fetch into a failure.
							DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes Result5 = this._Client.CreateValidationRemoteComplete(Authentication, TheRequest5);
							switch (Result5)
							{
								case DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes.Success:
								case DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes.UnableToDeleteFolder:
									//Not fatal, ignore
									LastCommunicationSucceeded = true;
									LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
									break;
								case DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes.DemoLimitReached:
									LastCommunicationSucceeded = false;
									LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
									break;
								case DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes.DeviceNotLicensed:
									LastCommunicationSucceeded = false;
									LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
									break;
								default:
									LastCommunicationSucceeded = false;
									LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
									break;
							}
						}
					}
				}
				catch (Exception e)
				{
					LastCommunicationSucceeded = false;
					LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
					ErrorLogging.LogException("CreateValidationRemote", e);
				}
				// Cleared whether or not the try succeeded, before the notification runs.
				_delBackgroundProgress = null;
				DisplayErrorNotificationIfRequired(Program);
			}

			return iResult;
		}

		/// <summary>
		/// Retrieves the set of validation files queued with CreateValidationRemoteBulkAddEntry.
		/// </summary> 
		public int CreateValidationRemoteBulk(TalnoVik.TalnoVik eng, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
		{
			// Sends every queued validation file in one request, with one entry per distinct name
			// and its match pairs, and waits for the server to prepare them. It then downloads all
			// the returned files in one HelperGetFileBulk batch and completes the token. The
			// return value is 0 on every path, so callers must read the outcome from
			// LastCommunicationSucceeded. The queue is not emptied afterwards.
			int iResult = 0;
			bool bFilesToGetResult = false;
			EvneNex.ITProgramCore Program = eng.Program;

			lock (_CommLock)
			{
				List<DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequestEntry> ls = new List<DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequestEntry>();
				try
				{
					FilesProgressDelegate delProgress = null;
					if (delBackgroundProgress != null)
					{
						delProgress = new FilesProgressDelegate(PrivateLoadProgramProgressDelegate);
						_delBackgroundProgress = delBackgroundProgress;
					}

					CreateConnection();

					DeviceAuthentication Authentication = BuildAuthentication();

					DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequest TheRequest = new DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequest();
					DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkResponse TheResponse;

					// An initialised but empty queue gives an empty array here, and the else
					// branch below then reports success without any service call.
					string[] sa = CreateValidationRemoteBulkGetFileList();
					if (sa.Length > 0)
					{
						for (int iFile = 0; iFile < sa.Length; iFile++)
						{
							DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequestEntry e = new DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequestEntry();
							ls.Add(e);

							string strValidationFileName = sa[iFile];
							e.FileName = strValidationFileName;
							e.ProgramName = Path.GetFileName(Program.sProgramFullPath);

							string[] saFields;
							string[] saValues;
							// Each entry carries only the pairs queued under its own file name.
							CreateValidationRemoteBulkGetMatchFieldLists(strValidationFileName, out saFields, out saValues);
							e.saFields = saFields;
							e.saValues = saValues;
						}
						TheRequest.Files = ls.ToArray();

						string[] saResult = null;
						DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes Result = this._Client.CreateValidationRemoteBulk(Authentication, TheRequest, out TheResponse);
						switch (Result)
						{
							case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes.SuccessResponseReady:
								saResult = TheResponse.FileNames;
								bFilesToGetResult = true;
								LastCommunicationSucceeded = true;
								LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
								break;
							case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes.SuccessResponseNotReady:
								bool bNotReady = true;
								DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyRequest TheRequest2;
								DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyResponse TheResponse2;
								DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyReturnCodes Result2;
								while (bNotReady)
								{
									System.Threading.Thread.Sleep(2000);
									TheRequest2 = new DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyRequest();
									TheResponse2 = new DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyResponse();
									TheRequest2.RequestToken = TheResponse.ResponseToken;
									Result2 = this._Client.CreateValidationRemoteBulkPollReady(Authentication, TheRequest2, out TheResponse2);
									switch (Result2)
									{
										case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyReturnCodes.SuccessResponseReady:
											saResult = TheResponse2.FileNames;
											bFilesToGetResult = true;
											LastCommunicationSucceeded = true;
											LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
											bNotReady = false;
											break;
										case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyReturnCodes.SuccessResponseNotReady:
											//keep polling
											break;
										case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyReturnCodes.DemoLimitReached:
											LastCommunicationSucceeded = false;
											LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
											bNotReady = false;
											break;
										case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyReturnCodes.DeviceNotLicensed:
											LastCommunicationSucceeded = false;
											LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
											bNotReady = false;
											break;
										default:
											LastCommunicationSucceeded = false;
											LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
											bNotReady = false;
											break;
									}
								}
								break;
							case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes.DemoLimitReached:
								LastCommunicationSucceeded = false;
								LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
								break;
							case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes.DeviceNotLicensed:
								LastCommunicationSucceeded = false;
								LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
								break;
							case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes.ServerNotConfiguredForProgram:
								LastCommunicationSucceeded = false;
								LastCommunicationErrorCode = CommunicationsErrorCodes.ServerNotConfiguredForProgram;
								break;
							// Both of the server's program failures are reported as FileError.
							case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes.ProgramNotFound:
							case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes.UnableToLoadProgram:
								LastCommunicationSucceeded = false;
								LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
								break;
							case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes.CommunicationsVersion:
								LastCommunicationSucceeded = false;
								LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
								break;
							default:
								LastCommunicationSucceeded = false;
								LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
								break;
						}
						if (bFilesToGetResult)
						{
							// The returned server names are mapped to device paths with
							// ConvertPathToITBPath. Both arrays keep the same order, which
							// HelperGetFileBulk relies on because it pairs them by index.
							string[] saDeviceFilenames = new string[saResult.Length];
							for (int i = 0; i < saResult.Length; i++)
							{
								saDeviceFilenames[i] = Program.ConvertPathToITBPath(saResult[i], true);
							}

							// All the files go in one batch, using the response token from the
							// first reply; the size array is zero-filled.
							bool bResult = HelperGetFileBulk(Authentication, Path.GetFileName(Program.sProgramFullPath), saResult, saDeviceFilenames, new Int64[saResult.Length], TheResponse.ResponseToken, delProgress);
							if (bResult)
							{
								DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteRequest TheRequest5 = new DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteRequest();
								TheRequest5.ResponseToken = TheResponse.ResponseToken;
								DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteReturnCodes Result5 =
									this._Client.CreateValidationRemoteBulkComplete(Authentication, TheRequest5);
								switch (Result5)
								{
									case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteReturnCodes.Success:
									case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteReturnCodes.UnableToDeleteFolder:
										//Not fatal, ignore
										LastCommunicationSucceeded = true;
										LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
										break;
									case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteReturnCodes.DemoLimitReached:
										LastCommunicationSucceeded = false;
										LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
										break;
									case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteReturnCodes.DeviceNotLicensed:
										LastCommunicationSucceeded = false;
										LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
										break;
									default:
										LastCommunicationSucceeded = false;
										LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
										break;
								}
							}
						}
					}
					else
					{
						// Nothing queued counts as success, and no service call was made.
						LastCommunicationSucceeded = true;
						LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
					}
				}
				catch (Exception e)
				{
					LastCommunicationSucceeded = false;
					LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
					ErrorLogging.LogException("CreateValidationRemoteBulk", e);
				}
				_delBackgroundProgress = null;
				DisplayErrorNotificationIfRequired(Program);
			}

			return iResult;
		}
		/// <summary>
		/// Sends the collected data to the server.
		/// </summary> 
		public bool SendCollectedData(TalnoVik.TalnoVik eng, string strITBXFullPath, bool bQuiet, ITValidationMatchList MatchList, bool bDeleteAfterSend, FilesProgressDelegate delProgress, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
		{
			// Takes the program from the engine and forwards every other argument unchanged.
			return SendCollectedData(eng.Program, strITBXFullPath, bQuiet, MatchList, bDeleteAfterSend, delProgress, delBackgroundProgress);
		}


		/// <summary>
		/// This sends up any pending collected data to the server. The Main Parameter is the name of the database (ITBX) file.
		/// </summary> 
		public bool SendCollectedData(EvneNex.ITProgramCore Program, string strITBXFullPath, bool bQuiet, ITValidationMatchList MatchList, bool bDeleteAfterSend, FilesProgressDelegate delProgress, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
		{
			// Sequence: clone the records to send into a separate file and open a
			// CollectedDataStart session. Then upload the clone under the data file's name,
			// together with the image attachments, the track file when tracks wait for the close,
			// and the program file when the server holds a different version. After that, delete
			// the clone, call CollectedDataComplete and poll until the server reports that
			// processing is done. Local data is removed, or only marked sent when bDeleteAfterSend
			// is false, only after that point.
			bool bResult = false;

			lock (_CommLock)
			{
				try
				{
					if (delProgress == null)
					{
						if (delBackgroundProgress != null)
						{
							delProgress = new FilesProgressDelegate(PrivateLoadProgramProgressDelegate);
							_delBackgroundProgress = delBackgroundProgress;
						}
					}

					CreateConnection();

					DeviceAuthentication Authentication = BuildAuthentication();

					//Start Process (clone records)
					string strLocalDBFilename = System.IO.Path.GetFileNameWithoutExtension(strITBXFullPath);
					string strLocalDBPath = System.IO.Path.GetDirectoryName(strITBXFullPath);

					CollectedDataSQLite cdl = new CollectedDataSQLite();
					// The clone call's result gates everything: true goes on to the session, and
					// false ends the call as FileError with nothing sent.
					bool bSkipProcess = cdl.CloneCollectedDataForSend(strLocalDBFilename, strLocalDBPath, MatchList);
					if (bSkipProcess)
					{
						// The reply gives the request token used by every later step, and the
						// ProgramDifferentVersion flag that decides whether the program file is
						// sent too.
						DRAVEVEXCollectedDataCollectedDataStartRequest TheRequest = new DRAVEVEXCollectedDataCollectedDataStartRequest();
						// The program name here is the ITBX file name with its extension. The
						// version and save time are the program's design values.
						TheRequest.ProgramName = Path.GetFileName(strITBXFullPath);
						TheRequest.ProgramVersion = Program.ITBVersion.DesignValue;
						TheRequest.ProgramSaveDT = Program.ITBLastSaveDT.DesignValue;

						DRAVEVEXCollectedDataCollectedDataStartResponse TheResponse;
						DRAVEVEXCollectedDataCollectedDataStartReturnCodes Result = this._Client.CollectedDataStart(Authentication, TheRequest, out TheResponse);
						switch (Result)
						{
							case DRAVEVEXCollectedDataCollectedDataStartReturnCodes.Success:
								bool bFlagComplete = false;
								//Send the Database
								List<PutFileEntry> flDataFilesToSend = new List<PutFileEntry>();

								//Send the Data File
								string strLocalFile = CollectedDataSQLite.GetCollectedDataFileName(strLocalDBFilename, strLocalDBPath);
								// Despite its name, strServerFile is the local clone path. It is
								// removed once the upload returns, whatever the upload's result.
								string strServerFile = CollectedDataSQLite.GetCloneDataFileName(strLocalDBPath);
								flDataFilesToSend.Add(new PutFileEntry(strServerFile, Path.GetFileName(strLocalFile)));					//-clone is sent under the data file name
								
								//Send the image files
								List<string> lsFieldList = Program.ClientGetImageFieldList();
								foreach (string strImageField in lsFieldList)
								{
									List<string> lsSendGzipAttachments = cdl.LookupImageFilesFromClone(strLocalDBFilename, strServerFile, strImageField);
									foreach (string strLocalZipFileName in lsSendGzipAttachments)
									{
										flDataFilesToSend.Add(new PutFileEntry(Program.ConvertPathToITBPath(strLocalZipFileName, true), Path.GetFileName(strLocalZipFileName)));
									}
								}

								//Send any records for the GPS Tracking
								string strGPSTrackingFile = "";
								// With a send interval of 0, the track file is sent with the
								// collected data; otherwise it is not added here. Its name is
								// either the program's own .trk file or the shared GPS file name;
								// for example, Route.itb gives Route.trk.
								if (Program.gpsTrackingCfg.SendInterval.RunningValue == 0)		//don't send them until we close the file
								{
									if (Program.gpsTrackingCfg.ProgramSpecificDataFile.RunningValue)
									{
										strGPSTrackingFile = Path.ChangeExtension(Program.sProgramFileName, "trk");
									}
									else
									{
										strGPSTrackingFile = NorsaTec.GPS.ITGPSFilter.GPSFileName;
									}
									string strGPSTrackingFullPath = Program.ConvertPathToITBPath(strGPSTrackingFile, true);
									if (File.Exists(strGPSTrackingFullPath))
									{
										flDataFilesToSend.Add(new PutFileEntry(strGPSTrackingFullPath, strGPSTrackingFile));
									}
								}
								
								//send up the ITB file if different version is on the server than is running
								if (TheResponse.ProgramDifferentVersion)
								{
									// Sent with DeleteAfterSend false, so cleanup keeps the
									// running program file.
									flDataFilesToSend.Add(new PutFileEntry(Program.sProgramFullPath, Path.GetFileName(Program.sProgramFullPath), false));
								}

								// Every block carries the token from CollectedDataStart and uses
								// the ITBX file name as its program name.
								bool HelperResult = HelperPutFilesBulk(Authentication, Path.GetFileName(strITBXFullPath), flDataFilesToSend, TheResponse.RequestToken, delProgress);
								if (HelperResult)
								{
									bFlagComplete = true;
								}

								// Delete Clone Data file
								try
								{
									if (File.Exists(strServerFile))
									{
										File.Delete(strServerFile);
									}
								}
								catch (Exception e)
								{
									//Assume this is not fatal
									ErrorLogging.LogException("SendCollectedData - DeleteFile - " + strServerFile, e);
								}

								// Complete follows only a fully successful upload. Otherwise the
								// upload's error stands and no local data is removed.
								if (bFlagComplete)
								{
									//Call Upload Complete
									DRAVEVEXCollectedDataCollectedDataCompleteRequest TheRequest3 = new DRAVEVEXCollectedDataCollectedDataCompleteRequest();
									TheRequest3.ProgramName = Path.GetFileName(strITBXFullPath);
									TheRequest3.RequestToken = TheResponse.RequestToken;
									// LocalITBX reports whether the program file was included, and
									// it needs its Specified flag set to be serialised.
									// GPSTrackingFile holds the track file name whenever the send
									// interval is 0, even if there was no such file to upload.
									TheRequest3.LocalITBX = TheResponse.ProgramDifferentVersion;
									TheRequest3.GPSTrackingFile = strGPSTrackingFile;
									TheRequest3.LocalITBXSpecified = true;

									DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes Result3 = this._Client.CollectedDataComplete(Authentication, TheRequest3);
									switch (Result3)
									{
										case DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes.SuccessProcessingComplete:
											bResult = true;
											LastCommunicationSucceeded = true;
											LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
											break;
										case DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes.SuccessProcessingNotComplete:
											bool bNotReady = true;
											// Processing polls send only the token and get no
											// response body. SuccessResponseReady is the one code
											// that sets bResult.
											while (bNotReady)
											{
												System.Threading.Thread.Sleep(2000);
												DRAVEVEXCollectedDataCollectedDataProcessPollReadyRequest TheRequest5 = new DRAVEVEXCollectedDataCollectedDataProcessPollReadyRequest();
												TheRequest5.RequestToken = TheResponse.RequestToken;

												DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes Result5 = this._Client.CollectedDataProcessPollReady(Authentication, TheRequest5);
												switch (Result5)
												{
													case DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes.SuccessResponseReady:
														bResult = true;
														LastCommunicationSucceeded = true;
														LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
														bNotReady = false;
														break;
													case DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes.SuccessResponseNotReady:
														//keep polling
														break;
													case DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes.DemoLimitReached:
														LastCommunicationSucceeded = false;
														LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
														bNotReady = false;
														break;
													case DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes.DeviceNotLicensed:
														LastCommunicationSucceeded = false;
														LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
														bNotReady = false;
														break;
													default:
														LastCommunicationSucceeded = false;
														LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
														bNotReady = false;
														break;
												}
											}
											break;
										case DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes.DemoLimitReached:
											LastCommunicationSucceeded = false;
											LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
											break;
										case DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes.DeviceNotLicensed:
											LastCommunicationSucceeded = false;
											LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
											break;
										case DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes.ServerNotConfiguredForProgram:
											LastCommunicationSucceeded = false;
											LastCommunicationErrorCode = CommunicationsErrorCodes.ServerNotConfiguredForProgram;
											break;
										default:
											LastCommunicationSucceeded = false;
											LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
											break;
									}
									// Cleanup runs only after the server reports that processing
									// has finished. With bDeleteAfterSend false, the records are
									// only marked sent through UpdateSentCollect and every file
									// stays.
									if (bResult)
									{
										//Clean up collected Data if required
										if (bDeleteAfterSend)
										{
											//Remove records from file that was sent
											if (MatchList.Count > 0)
											{
												// The match list picks the delete call: a filtered
												// send uses DeleteToBeSentCollect, and an unfiltered
												// one uses DeleteCollect with an empty match list.
												cdl.DeleteToBeSentCollect(strLocalDBFilename, strLocalDBPath);
											}
											else
											{
												cdl.DeleteCollect(null, strLocalDBFilename, strLocalDBPath, true, new ITValidationMatchList());
											}

											//Delete file and clear if all records are sent
											int iNumLeft = cdl.CountCollect(strLocalDBFilename, strLocalDBPath, new ITValidationMatchList());
											// The data file is removed only when CountCollect
											// reports no records left. Program can be null, in
											// which case the record save below is skipped.
											if (iNumLeft == 0)
											{
												cdl.DeleteCollectedFile(strLocalDBFilename, strLocalDBPath);
												if (Program != null)
												{
													//Allow server to add new record for the same program id
													Program.ClientSaveCollectedDataRecord(false, true);
												}
											}

											//Remove image files requested
											foreach (PutFileEntry pf in flDataFilesToSend)
											{
												// Only entries with DeleteAfterSend true are
												// removed, which leaves the program file alone. The
												// clone is already gone, so its exists check fails
												// and it is passed over. Image files and the track
												// file are deleted here, and a failure to delete is
												// only logged.
												if (pf.bDeleteAfterSend)
												{
													try
													{
														if (File.Exists(pf.strFileNameFullPath))
														{
															File.Delete(pf.strFileNameFullPath);
														}
													}
													catch (Exception e)
													{
														ErrorLogging.LogException("SendCollectedData - DeleteImage - " + pf.strFileNameFullPath, e);
													}
												}
											}
										}
										else
										{
											//Update all the fields 'SENT', but set not deleted yet
											cdl.UpdateSentCollect(strLocalDBFilename, strLocalDBPath);
										}
									}
								}
								break;
							case DRAVEVEXCollectedDataCollectedDataStartReturnCodes.DemoLimitReached:
								LastCommunicationSucceeded = false;
								LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
								break;
							case DRAVEVEXCollectedDataCollectedDataStartReturnCodes.DeviceNotLicensed:
								LastCommunicationSucceeded = false;
								LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
								break;
							case DRAVEVEXCollectedDataCollectedDataStartReturnCodes.ServerNotConfiguredForProgram:
								LastCommunicationSucceeded = false;
								LastCommunicationErrorCode = CommunicationsErrorCodes.ServerNotConfiguredForProgram;
								break;
							case DRAVEVEXCollectedDataCollectedDataStartReturnCodes.CommunicationsVersion:
								LastCommunicationSucceeded = false;
								LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
								break;
							default:
								LastCommunicationSucceeded = false;
								LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
								break;
						}
					}
					else
					{
						// The clone call returned false, so no session is opened and the call ends
						// as FileError.
						LastCommunicationSucceeded = false;
						LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
					}
				}
				catch (Exception e)
				{
					LastCommunicationSucceeded = false;
					LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
					ErrorLogging.LogException("SendCollectedData", e);
				}

				_delBackgroundProgress = null;
				DisplayErrorNotificationIfRequired(Program);
			}

			return bResult;
		}

		/// <summary>
		/// Get a file that is part of the ITB.  Omit the Path Character on server and on device the
		/// ITB path gets automatically included.
		/// 
		/// This is primarily used for views and overridden views.
		/// </summary> 
		public bool RemoteGetFile(TalnoVik.TalnoVik eng, string strTerminalFile, string strPCFile,  TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
		{
			// Fetches one file without a session token. Note that the argument order flips, since
			// HelperGetFileBulk takes the server name before the device name. The status fields
			// are set by HelperGetFileBulk.
			bool bResult = false;
			EvneNex.ITProgramCore Program = eng.Program;
			lock (_CommLock)
			{
				try
				{
					FilesProgressDelegate delProgress = null;
					if (delBackgroundProgress != null)
					{
						delProgress = new FilesProgressDelegate(PrivateLoadProgramProgressDelegate);
						_delBackgroundProgress = delBackgroundProgress;
					}


					CreateConnection();

					DeviceAuthentication Authentication = BuildAuthentication();

					// Example: strPCFile views\main.xml is requested as given and matched as
					// main.xml, while strTerminalFile main.xml is written to main.xml in the ITB
					// directory.
					bResult = HelperGetFileBulk(Authentication, Path.GetFileName(Program.sProgramFullPath), new string[] { strPCFile }, new string[] { strTerminalFile }, new Int64[] { 0 }, "", delProgress);
				}
				catch (Exception e)
				{
					LastCommunicationSucceeded = false;
					LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
					ErrorLogging.LogException("RemoteGetFile", e);
				}

				_delBackgroundProgress = null;
				DisplayErrorNotificationIfRequired(Program);

			}
			return bResult;
		}

		/// <summary>
		/// Get a list of files from the PC and store them in the correct location.
		/// </summary> 
		public bool RemoteGetFileBulk(TalnoVik.TalnoVik eng, List<KeyValuePair<string, string>> listFiles, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
		{
			// Each pair maps a server name (Key) to a device name (Value). All the files are
			// fetched in one batch with an empty token.
			bool bResult = false;
			EvneNex.ITProgramCore Program = eng.Program;
			lock (_CommLock)
			{
				try
				{
					FilesProgressDelegate delProgress = null;
					if (delBackgroundProgress != null)
					{
						delProgress = new FilesProgressDelegate(PrivateLoadProgramProgressDelegate);
						_delBackgroundProgress = delBackgroundProgress;
					}

					CreateConnection();

					DeviceAuthentication Authentication = BuildAuthentication();

					string[] saServerFileNames = new string[listFiles.Count];
					string[] saDeviceFileNames = new string[listFiles.Count];

					Int64[] alngFilesizes = new Int64[listFiles.Count];

					for (int i = 0; i < listFiles.Count; i++)
					{
						saServerFileNames[i] = listFiles[i].Key;
						saDeviceFileNames[i] = listFiles[i].Value;
					}

					Array.Clear(alngFilesizes, 0, alngFilesizes.Length);
					
					bResult = HelperGetFileBulk(Authentication, Path.GetFileName(Program.sProgramFullPath), saServerFileNames, saDeviceFileNames, alngFilesizes, "", delProgress);

				}
				catch (Exception e)
				{
					LastCommunicationSucceeded = false;
					LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
					ErrorLogging.LogException("RemoteGetFileBulk", e);
				}

				_delBackgroundProgress = null;
				DisplayErrorNotificationIfRequired(Program);
			}
			return bResult;
		}

		///<summary>
		///Send a file from the terminal to a file on the PC.
		/// </summary> 
		public bool RemotePutFile(TalnoVik.TalnoVik eng, string strTerminalFile, string strPCFile, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
		{
			// Sends one device file, resolved with ConvertPathToITBPath, to the server under
			// strPCFile without a session token. A missing device file sends nothing and returns
			// false with the status still NoError, so no notification is shown. The device file is
			// left in place.
			bool bResult = false;
			EvneNex.ITProgramCore Program = eng.Program;
			lock (_CommLock)
			{
				try
				{
					FilesProgressDelegate delProgress = null;
					if (delBackgroundProgress != null)
					{
						delProgress = new FilesProgressDelegate(PrivateLoadProgramProgressDelegate);
						_delBackgroundProgress = delBackgroundProgress;
					}

					CreateConnection();

					DeviceAuthentication Authentication = BuildAuthentication();

					//Add to List.
					List<PutFileEntry> FileList = new List<PutFileEntry>();
					PutFileEntry pfe = new PutFileEntry(Program.ConvertPathToITBPath(strTerminalFile, true), strPCFile);
					FileList.Add(pfe);

					bResult = HelperPutFilesBulk(Authentication, Path.GetFileName(Program.sProgramFullPath), FileList, "", delProgress);
				}
				catch (Exception e)
				{
					LastCommunicationSucceeded = false;
					LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
					ErrorLogging.LogException("RemotePutFile", e);
					bResult = false;
				}

				_delBackgroundProgress = null;
				DisplayErrorNotificationIfRequired(Program);
			}
			return bResult;
		}

		//========      Modules      =========
		/// <summary>
		/// Tell the **server** to invoke a remote procedure **call**
		/// </summary> 
		public string RemoteScript(TalnoVik.TalnoVik eng, string strFunctionName, string[] saParams)
		{
			// Runs a named server script for the current program and returns its response text,
			// polling every two seconds while the server reports not ready. A failure returns an
			// empty string, and only LastCommunicationSucceeded tells that apart from an empty
			// response.
			string strResult = "";
			EvneNex.ITProgramCore Program = eng.Program;
			lock (_CommLock)
			{
				try
				{
					CreateConnection();

					DeviceAuthentication Authentication = BuildAuthentication();


					DRAVEVEXRemoteScriptRemoteScriptRequest TheRequest = new DRAVEVEXRemoteScriptRemoteScriptRequest();
					TheRequest.ProgramName = Path.GetFileName(Program.sProgramFullPath);
					TheRequest.RemoteScriptName = strFunctionName;
					TheRequest.saParameters = saParams;

					DRAVEVEXRemoteScriptRemoteScriptResponse TheResponse;

					DRAVEVEXRemoteScriptRemoteScriptReturnCodes Result = this._Client.RemoteScript(Authentication, TheRequest, out TheResponse);
					switch (Result)
					{
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.SuccessResponseReady:
							strResult = TheResponse.Response;
							LastCommunicationSucceeded = true;
							LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.SuccessResponseNotReady:
							bool bNotReady = true;
							// Each poll sends the ResponseToken from the first reply.
							// SuccessResponseNotReady repeats the poll, and any other code ends
							// the loop.
							while (bNotReady)
							{
								System.Threading.Thread.Sleep(2000);

								DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest TheRequest2 = new DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest();
								DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse TheResponse2 = new DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse();

								TheRequest2.RequestToken = TheResponse.ResponseToken;
								DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes Result2 = this._Client.RemoteScriptPollReady(Authentication, TheRequest2, out TheResponse2);
								switch (Result2)
								{
									case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.SuccessResponseReady:
										strResult = TheResponse2.Response;
										LastCommunicationSucceeded = true;
										LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
										bNotReady = false;
										break;
									case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.SuccessResponseNotReady:
										//keep polling
										break;
									case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.DemoLimitReached:
										LastCommunicationSucceeded = false;
										LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
										bNotReady = false;
										break;
									case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.DeviceNotLicensed:
										LastCommunicationSucceeded = false;
										LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
										bNotReady = false;
										break;
									default:
										LastCommunicationSucceeded = false;
										LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
										bNotReady = false;
										break;
								}
							}
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.DemoLimitReached:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.DeviceNotLicensed:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
							break;
						// A script the server cannot find maps to FileError.
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.ScriptNotFound:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.ServerNotConfiguredForProgram:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.ServerNotConfiguredForProgram;
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.CommunicationsVersion:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
							break;
						default:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
							break;
					}
				}
				catch (Exception e)
				{
					LastCommunicationSucceeded = false;
					LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
					ErrorLogging.LogException("RemoteScript", e);
				}
				DisplayErrorNotificationIfRequired(Program);
			}
			return strResult;
		}

		public string RemoteScriptFile(TalnoVik.TalnoVik eng, string strProgramName, string strFileName, string strFunctionName, string[] saParams)
		{
			// Same flow as RemoteScript, but it names a script file and a function inside it, and
			// takes the program name from the caller rather than from the running program. The
			// reply and poll use the same types as RemoteScript.
			string strResult = "";
			EvneNex.ITProgramCore Program = eng.Program;
			lock (_CommLock)
			{
				try
				{
					CreateConnection();

					DeviceAuthentication Authentication = BuildAuthentication();

					DRAVEVEXRemoteScriptRemoteScriptFileRequest TheRequest = new DRAVEVEXRemoteScriptRemoteScriptFileRequest();

					TheRequest.ProgramName = strProgramName;
					TheRequest.RemoteScriptFile = strFileName;
					TheRequest.FunctionName = strFunctionName;
					TheRequest.saParameters = saParams;

					DRAVEVEXRemoteScriptRemoteScriptResponse TheResponse;

					DRAVEVEXRemoteScriptRemoteScriptReturnCodes Result = this._Client.RemoteScriptFile(Authentication, TheRequest, out TheResponse);
					switch (Result)
					{
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.SuccessResponseReady:
							strResult = TheResponse.Response;
							LastCommunicationSucceeded = true;
							LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.SuccessResponseNotReady:
							bool bNotReady = true;
							while (bNotReady)
							{
								System.Threading.Thread.Sleep(2000);

								DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest TheRequest2 = new DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest();
								DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse TheResponse2 = new DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse();

								TheRequest2.RequestToken = TheResponse.ResponseToken;
								DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes Result2 = this._Client.RemoteScriptPollReady(Authentication, TheRequest2, out TheResponse2);
								switch (Result2)
								{
									case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.SuccessResponseReady:
										strResult = TheResponse2.Response;
										LastCommunicationSucceeded = true;
										LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
										bNotReady = false;
										break;
									case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.SuccessResponseNotReady:
										//keep polling
										break;
									case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.DemoLimitReached:
										LastCommunicationSucceeded = false;
										LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
										bNotReady = false;
										break;
									case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.DeviceNotLicensed:
										LastCommunicationSucceeded = false;
										LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
										bNotReady = false;
										break;
									default:
										LastCommunicationSucceeded = false;
										LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
										bNotReady = false;
										break;
								}
							}
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.DemoLimitReached:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.DeviceNotLicensed:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.ScriptNotFound:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.ServerNotConfiguredForProgram:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.ServerNotConfiguredForProgram;
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.CommunicationsVersion:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
							break;
						default:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
							break;
					}
				}
				catch (Exception e)
				{
					LastCommunicationSucceeded = false;
					LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
					ErrorLogging.LogException("RemoteScriptFile", e);
				}
				DisplayErrorNotificationIfRequired(Program);
			}
			return strResult;
		}

		/// <summary>
		/// Tell the **server** to invoke a remote procedure **call** that returns a file (and not an integer/string)
		/// </summary> 
		public string RemoteScriptReturnFile(TalnoVik.TalnoVik eng, string strDeviceFile, string strFunctionName, string[] saParams)
		{
			// Runs a server function that produces a file, downloads that file to strDeviceFile
			// and completes the token. Returns "1" once the download succeeds and "0" otherwise. A
			// complete call that fails afterwards changes only the status fields.
			string strResult = "0";
			string strReturnFile = "";
			bool bFileReturned = false;
			EvneNex.ITProgramCore Program = eng.Program;

			lock (_CommLock)
			{
				try
				{
					CreateConnection();

					DeviceAuthentication Authentication = BuildAuthentication();

					DRAVEVEXRemoteScriptRemoteScriptReturnFileRequest TheRequest = new DRAVEVEXRemoteScriptRemoteScriptReturnFileRequest();

					TheRequest.ProgramName = Path.GetFileName(Program.sProgramFullPath);
					TheRequest.FunctionName = strFunctionName;
					TheRequest.saParameters = saParams;

					DRAVEVEXRemoteScriptRemoteScriptResponse TheResponse;

					DRAVEVEXRemoteScriptRemoteScriptReturnCodes Result = this._Client.RemoteScriptReturnFile(Authentication, TheRequest, out TheResponse);
					switch (Result)
					{
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.SuccessResponseReady:
							bFileReturned = true;
							// For this call, the Response text is the server-side name of the
							// produced file.
							strReturnFile = TheResponse.Response;
							LastCommunicationSucceeded = true;
							LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.SuccessResponseNotReady:
							bool bNotReady = true;
							while (bNotReady)
							{
								System.Threading.Thread.Sleep(2000);
								DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest TheRequest2 = new DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest();
								DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse TheResponse2 = new DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse();

								TheRequest2.RequestToken = TheResponse.ResponseToken;
								DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes Result2 = this._Client.RemoteScriptPollReady(Authentication, TheRequest2, out TheResponse2);
								switch (Result2)
								{
									case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.SuccessResponseReady:
										strReturnFile = TheResponse2.Response;
										bFileReturned = true;
										LastCommunicationSucceeded = true;
										LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
										bNotReady = false;
										break;
									case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.SuccessResponseNotReady:
										//keep polling
										break;
									case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.DemoLimitReached:
										LastCommunicationSucceeded = false;
										LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
										bNotReady = false;
										break;
									case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.DeviceNotLicensed:
										LastCommunicationSucceeded = false;
										LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
										bNotReady = false;
										break;
									default:
										LastCommunicationSucceeded = false;
										LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
										bNotReady = false;
										break;
								}
							}
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.DemoLimitReached:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.DeviceNotLicensed:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.ScriptNotFound:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.ServerNotConfiguredForProgram:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.ServerNotConfiguredForProgram;
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.CommunicationsVersion:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
							break;
						default:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
							break;
					}

					if (bFileReturned)
					{
						// No progress delegate and no token are passed to this download.
						bool bResult = HelperGetFileBulk(Authentication, Path.GetFileName(Program.sProgramFullPath), new string[] { strReturnFile },
							new string[] { strDeviceFile }, new Int64[] { 0 }, "", null);
						if (bResult)
						{
							// Call Upload Complete
							DRAVEVEXRemoteScriptRemoteScriptCompleteRequest TheRequest5 = new DRAVEVEXRemoteScriptRemoteScriptCompleteRequest();
							TheRequest5.ResponseToken = TheResponse.ResponseToken;
							DRAVEVEXRemoteScriptRemoteScriptCompleteReturnCodes Result5 = this._Client.RemoteScriptComplete(Authentication, TheRequest5);
							switch (Result5)
							{
								case DRAVEVEXRemoteScriptRemoteScriptCompleteReturnCodes.Success:
								case DRAVEVEXRemoteScriptRemoteScriptCompleteReturnCodes.UnableToDeleteFolder:
									//Not fatal, ignore
									LastCommunicationSucceeded = true;
									LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
									break;
								case DRAVEVEXRemoteScriptRemoteScriptCompleteReturnCodes.DemoLimitReached:
									LastCommunicationSucceeded = false;
									LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
									break;
								case DRAVEVEXRemoteScriptRemoteScriptCompleteReturnCodes.DeviceNotLicensed:
									LastCommunicationSucceeded = false;
									LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
									break;
								default:
									LastCommunicationSucceeded = false;
									LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
									break;
							}
							strResult = "1";
						}
					}
				}
				catch (Exception e)
				{
					LastCommunicationSucceeded = false;
					LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
					ErrorLogging.LogException("RemoteScriptReturnFile", e);
				}

				DisplayErrorNotificationIfRequired(Program);
			}

			return strResult;
		}

		/// <summary>
		/// Tell the **server** to invoke a remote procedure **call** that calls a .NET Assembly.
		/// </summary> 
		public string RemoteAssemblyCall(TalnoVik.TalnoVik eng, string strAssemblyName, string strMethodName, string[] saParams)
		{
			// Same request and poll pattern as RemoteScript, but naming an assembly and a method
			// for the server to call. Returns the response text, or an empty string on failure.
			string strResult = "";
			EvneNex.ITProgramCore Program = eng.Program;

			lock (_CommLock)
			{
				try
				{
					CreateConnection();

					DeviceAuthentication Authentication = BuildAuthentication();


					DRAVEVEXRemoteScriptRemoteAssemblyCallRequest TheRequest = new DRAVEVEXRemoteScriptRemoteAssemblyCallRequest();
					TheRequest.ProgramName = Path.GetFileName(Program.sProgramFullPath);

					TheRequest.AssemblyName = strAssemblyName;
					TheRequest.MethodName = strMethodName;
					TheRequest.saParameters = saParams;

					DRAVEVEXRemoteScriptRemoteScriptResponse TheResponse;

					DRAVEVEXRemoteScriptRemoteScriptReturnCodes Result = this._Client.RemoteAssemblyCall(Authentication, TheRequest, out TheResponse);
					switch (Result)
					{
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.SuccessResponseReady:
							strResult = TheResponse.Response;
							LastCommunicationSucceeded = true;
							LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.SuccessResponseNotReady:
							bool bNotReady = true;
							while (bNotReady)
							{
								System.Threading.Thread.Sleep(2000);
								DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest TheRequest2 = new DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest();
								DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse TheResponse2 = new DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse();

								TheRequest2.RequestToken = TheResponse.ResponseToken;
								DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes Result2 = this._Client.RemoteScriptPollReady(Authentication, TheRequest2, out TheResponse2);
								switch (Result2)
								{
									case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.SuccessResponseReady:
										strResult = TheResponse2.Response;
										LastCommunicationSucceeded = true;
										LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
										bNotReady = false;
										break;
									case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.SuccessResponseNotReady:
										//keep polling
										break;
									case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.DemoLimitReached:
										LastCommunicationSucceeded = false;
										LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
										bNotReady = false;
										break;
									case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.DeviceNotLicensed:
										LastCommunicationSucceeded = false;
										LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
										bNotReady = false;
										break;
									default:
										LastCommunicationSucceeded = false;
										LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
										bNotReady = false;
										break;
								}
							}
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.DemoLimitReached:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.DeviceNotLicensed:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.ScriptNotFound:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.ServerNotConfiguredForProgram:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.ServerNotConfiguredForProgram;
							break;
						case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.CommunicationsVersion:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
							break;
						default:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
							break;
					}
				}
				catch (Exception e)
				{
					LastCommunicationSucceeded = false;
					LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
					ErrorLogging.LogException("RemoteAssemblyCall", e);
				}
				DisplayErrorNotificationIfRequired(Program);
			}
			return strResult;
		}

		/// <summary>
		/// Tell the **server** to return the version of the itb.
		/// </summary> 
		public string RemoteGetITBVersion(TalnoVik.TalnoVik eng, string strITB)
		{
			// Asks for the version of a named ITB on the server in one call with no polling.
			// Returns the response text, or an empty string on failure.
			string strResult = "";
			EvneNex.ITProgramCore Program = eng.Program;

			lock (_CommLock)
			{
				try
				{
					CreateConnection();

					DeviceAuthentication Authentication = BuildAuthentication();

					DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionRequest TheRequest = new DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionRequest();
					TheRequest.ProgramName = Path.GetFileName(Program.sProgramFullPath);
					TheRequest.ITBFileName = strITB;

					DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionResponse TheResponse;

					DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionReturnCodes Result = this._Client.RemoteGetITBVersion(Authentication, TheRequest, out TheResponse);
					switch (Result)
					{
						case DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionReturnCodes.Success:
							strResult = TheResponse.Response;
							LastCommunicationSucceeded = true;
							LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
							break;
						case DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionReturnCodes.DemoLimitReached:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
							break;
						case DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionReturnCodes.DeviceNotLicensed:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
							break;
						case DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionReturnCodes.ServerNotConfiguredForProgram:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.ServerNotConfiguredForProgram;
							break;
						case DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionReturnCodes.CommunicationsVersion:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
							break;
						default:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
							break;
					}
				}
				catch (Exception e)
				{
					LastCommunicationSucceeded = false;
					LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
					ErrorLogging.LogException("RemoteGetITBVersion", e);
				}
				DisplayErrorNotificationIfRequired(Program);
			}
			return strResult;
		}

		/// <summary>
		/// Tell the **server** to return its version.
		/// </summary> 
		public string RemoteGetOmniServerVersion(TalnoVik.TalnoVik eng)
		{
			string strResult = "";
			EvneNex.ITProgramCore Program = eng.Program;

			lock (_CommLock)
			{
				try
				{
					CreateConnection();

					DeviceAuthentication Authentication = BuildAuthentication();

					DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionRequest TheRequest = new DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionRequest();
					// Unlike the other calls, a null program is accepted here and sends an empty
					// program name.
					TheRequest.ProgramName = (Program == null ? "" : Path.GetFileName(Program.sProgramFullPath));

					DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionResponse TheResponse;

					DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionReturnCodes Result = this._Client.RemoteGetOmniServerVersion(Authentication, TheRequest, out TheResponse);
					switch (Result)
					{
						case DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionReturnCodes.Success:
							strResult = TheResponse.Response;
							LastCommunicationSucceeded = true;
							LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
							break;
						case DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionReturnCodes.DemoLimitReached:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
							break;
						case DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionReturnCodes.DeviceNotLicensed:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
							break;
						case DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionReturnCodes.ServerNotConfiguredForProgram:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.ServerNotConfiguredForProgram;
							break;
						case DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionReturnCodes.CommunicationsVersion:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
							break;
						default:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
							break;
					}
				}
				catch (Exception e)
				{
					LastCommunicationSucceeded = false;
					LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
					ErrorLogging.LogException("RemoteGetOmniServerVersion", e);
				}
				DisplayErrorNotificationIfRequired(Program);
			}
			return strResult;
		}

		/// <summary>
		/// Get the **server** time and set the device clock to it.
		/// </summary> 
		public string RemoteSetClock(TalnoVik.TalnoVik eng)
		{
			//Set return to 0 incase of failure
			string strResult = "0";

			//Get local connection parameter
			EvneNex.ITProgramCore Program = eng.Program;

			lock (_CommLock)
			{
				try
				{
					CreateConnection();

					//Get Device Authentication
					DeviceAuthentication Authentication = BuildAuthentication();

					//Web Request
					DRAVEVEXRemoteSetClockRemoteSetClockRequest TheRequest = new DRAVEVEXRemoteSetClockRemoteSetClockRequest();
					TheRequest.ProgramName = Path.GetFileName(Program.sProgramFullPath);

					//Web Response
					DRAVEVEXRemoteSetClockRemoteSetClockResponse TheResponse;

					// Returns "1" only when the reply holds at least 14 characters and the
					// hardware accepts the time. A shorter Success reply still counts as a
					// successful communication but leaves the result at "0".
					DRAVEVEXRemoteSetClockRemoteSetClockReturnCodes Result = this._Client.RemoteSetClock(Authentication, TheRequest, out TheResponse);
					switch (Result)
					{
						case DRAVEVEXRemoteSetClockRemoteSetClockReturnCodes.Success:
							//Update clock (response is yyyyMMddHHmmss)
							if (TheResponse.Response.Length >= 14)
							{
								// The fields are cut at offsets 0, 4, 6, 8, 10 and 12, with widths
								// 4, 2, 2, 2, 2 and 2. Characters after the fourteenth are
								// ignored.
								int iYear = GlobalHelpers.SafeInt(TheResponse.Response.Substring(0, 4));
								int iMonth = GlobalHelpers.SafeInt(TheResponse.Response.Substring(4, 2));
								int iDay = GlobalHelpers.SafeInt(TheResponse.Response.Substring(6, 2));
								int iHour = GlobalHelpers.SafeInt(TheResponse.Response.Substring(8, 2));
								int iMinute = GlobalHelpers.SafeInt(TheResponse.Response.Substring(10, 2));
								int iSecond = GlobalHelpers.SafeInt(TheResponse.Response.Substring(12, 2));
								// An out-of-range component makes the DateTime constructor throw
								// ArgumentOutOfRangeException, which the catch reports as
								// CouldNotConnect.
								DateTime dtTime = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond);
								bool bResult = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.SetClock(dtTime);
								if (bResult)
                                {
									strResult = "1";		// SUCCESS
								}
							}

							LastCommunicationSucceeded = true;
							LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
							break;
						//Handle failures
						case DRAVEVEXRemoteSetClockRemoteSetClockReturnCodes.DemoLimitReached:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
							break;
						case DRAVEVEXRemoteSetClockRemoteSetClockReturnCodes.DeviceNotLicensed:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
							break;
						case DRAVEVEXRemoteSetClockRemoteSetClockReturnCodes.ServerNotConfiguredForProgram:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.ServerNotConfiguredForProgram;
							break;
						case DRAVEVEXRemoteSetClockRemoteSetClockReturnCodes.CommunicationsVersion:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
							break;
						default:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
							break;
					}
				}
				//Handle exceptions
				catch (System.Exception e)
				{
					LastCommunicationSucceeded = false;
					LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
					ErrorLogging.LogException("RemoteSetClock", e);
				}
				//Final error display
				DisplayErrorNotificationIfRequired(Program);
			}

			return strResult;
		}

		/// <summary>
		/// Passes a connection string and an SQL statement to the server for the current program
		/// and returns the response text, or an empty string on failure. This call has no polling.
		/// </summary>
		public string RemoteSQL(TalnoVik.TalnoVik eng, string strConnectionString, string strSQL)
		{
			string strResult = "";

			//Get local connection parameter
			EvneNex.ITProgramCore Program = eng.Program;

			lock (_CommLock)
			{
				try
				{
					CreateConnection();

					//Get Device Authentication
					DeviceAuthentication Authentication = BuildAuthentication();

					//Web Request
					DRAVEVEXRemoteSQLRemoteSQLRequest TheRequest = new DRAVEVEXRemoteSQLRemoteSQLRequest();
					TheRequest.ProgramName = Path.GetFileName(Program.sProgramFullPath);

					TheRequest.ConnectionString = strConnectionString;
					TheRequest.SQLStatement = strSQL;

					//Web Response
					DRAVEVEXRemoteSQLRemoteSQLResponse TheResponse;

					DRAVEVEXRemoteSQLRemoteSQLReturnCodes Result = this._Client.RemoteSQL(Authentication, TheRequest, out TheResponse);
					switch (Result)
					{
						case DRAVEVEXRemoteSQLRemoteSQLReturnCodes.Success:
							strResult = TheResponse.Response;

							LastCommunicationSucceeded = true;
							LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
							break;
						//Handle failures
						case DRAVEVEXRemoteSQLRemoteSQLReturnCodes.DemoLimitReached:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
							break;
						case DRAVEVEXRemoteSQLRemoteSQLReturnCodes.DeviceNotLicensed:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
							break;
						case DRAVEVEXRemoteSQLRemoteSQLReturnCodes.ServerNotConfiguredForProgram:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.ServerNotConfiguredForProgram;
							break;
						case DRAVEVEXRemoteSQLRemoteSQLReturnCodes.CommunicationsVersion:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
							break;
						default:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
							break;
					}
				}
				//Handle exceptions
				catch (System.Exception e)
				{
					LastCommunicationSucceeded = false;
					LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
					ErrorLogging.LogException("RemoteSQL", e);
				}
				//Final error display
				DisplayErrorNotificationIfRequired(Program);
			}

			return strResult;
		}

		internal NorsaTec.ITHardwareBase.ITHardwareBase.OmniUpdateClientReturn OmniUpdateClient(EvneNex.ITProgramCore Program, int iTerminalType, out string strUpdateFile, FilesProgressDelegate delProgress, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
		{
			// Asks whether the server has a client update for the given terminal type.
			// UpdateNeeded is returned as soon as the server reports an update, even if the
			// download then fails. strUpdateFile is set only after the download and the complete
			// call, so a non-empty name means the file is in the ITB directory under the server's
			// name.
			NorsaTec.ITHardwareBase.ITHardwareBase.OmniUpdateClientReturn Result = NorsaTec.ITHardwareBase.ITHardwareBase.OmniUpdateClientReturn.Error;
			strUpdateFile = "";

			lock (_CommLock)
			{
				try
				{
					if (delProgress == null)
					{
						if (delBackgroundProgress != null)
						{
							delProgress = new FilesProgressDelegate(PrivateLoadProgramProgressDelegate);
							_delBackgroundProgress = delBackgroundProgress;
						}
					}

					if (delProgress != null)
					{
						delProgress.Invoke(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.Connecting), 0, 0, 0, 0);
					}

					CreateConnection();
					DeviceAuthentication Authentication = BuildAuthentication();

					DRAVEVEXUpdateClientUpdateClientRequest TheRequest = new DRAVEVEXUpdateClientUpdateClientRequest();
					// The Specified flag is set so that the serializer includes the terminal type.
					TheRequest.TerminalType = iTerminalType;
					TheRequest.TerminalTypeSpecified = true;

					DRAVEVEXUpdateClientUpdateClientResponse TheResponse;
					// Reply codes other than UpdateReady and NoUpdateNeeded leave Result as Error.
					DRAVEVEXUpdateClientUpdateClientReturnCodes r = this._Client.UpdateClient(Authentication, TheRequest, out TheResponse);
					switch (r)
					{
						case DRAVEVEXUpdateClientUpdateClientReturnCodes.UpdateReady:
							Result = NorsaTec.ITHardwareBase.ITHardwareBase.OmniUpdateClientReturn.UpdateNeeded;

							// An empty program name is sent with the file requests.
							if (HelperGetFileBulk(Authentication, "", new string[] { TheResponse.ResponseFileName },
								new string[] { TheResponse.ResponseFileName }, new Int64[] { 0 }, TheResponse.ResponseToken, delProgress))
							{
								DRAVEVEXUpdateClientUpdateClientCompleteRequest TheRequest5 = new DRAVEVEXUpdateClientUpdateClientCompleteRequest();
								TheRequest5.RequestToken = TheResponse.ResponseToken;
								DRAVEVEXUpdateClientUpdateClientCompleteResponse TheResponse5;
								this._Client.UpdateClientComplete(Authentication, TheRequest5, out TheResponse5);
								strUpdateFile = TheResponse.ResponseFileName;
								LastCommunicationSucceeded = true;
								LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
							}
							break;
						case DRAVEVEXUpdateClientUpdateClientReturnCodes.NoUpdateNeeded:
							Result = NorsaTec.ITHardwareBase.ITHardwareBase.OmniUpdateClientReturn.NoUpdateNeeded;
							LastCommunicationSucceeded = true;
							LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
							break;
						case DRAVEVEXUpdateClientUpdateClientReturnCodes.DemoLimitReached:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
							break;
						case DRAVEVEXUpdateClientUpdateClientReturnCodes.DeviceNotLicensed:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
							break;
						case DRAVEVEXUpdateClientUpdateClientReturnCodes.CommunicationsVersion:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
							break;
						default:
							LastCommunicationSucceeded = false;
							LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
							break;
					}
				}
				catch (Exception e)
				{
					LastCommunicationSucceeded = false;
					LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
					ErrorLogging.LogException("OmniUpdateClient", e);
				}

				_delBackgroundProgress = null;
				DisplayErrorNotificationIfRequired(Program);

			}
			return Result;
		}

		//do GPS Tracking
		public bool SendGPSTrackingData(EvneNex.ITProgramCore Program, string strITBXFullPath)
		{
			// Uploads the GPS track file in its own session: start, upload with
			// HelperPutFilesBulk, GPSTrackingComplete, then delete the local file. Without a track
			// file no service call is made, and false is returned with the status left as
			// CreateConnection set it. Unlike the other operations, this one shows no error
			// notification.
			bool bResult = false;

			lock (_CommLock)
			{
				try
				{
					CreateConnection();

					DeviceAuthentication Authentication = BuildAuthentication();

					string strLocalDBFilename = System.IO.Path.GetFileNameWithoutExtension(strITBXFullPath);
					string strLocalDBPath = System.IO.Path.GetDirectoryName(strITBXFullPath);

					string strLocalFile = "";
					// Same track-file naming as in SendCollectedData: either the program's own
					// .trk file or the shared GPS file name.
					if (Program.gpsTrackingCfg.ProgramSpecificDataFile.RunningValue)
					{
						strLocalFile = Path.ChangeExtension(Program.sProgramFileName, "trk");
					}
					else
					{
						strLocalFile = NorsaTec.GPS.ITGPSFilter.GPSFileName;
					}
					string strLocalFileFullPath = Program.ConvertPathToITBPath(strLocalFile, true);
					if (File.Exists(strLocalFileFullPath))
					{
						// The session is opened under the ITBX file name.
						ITSNGPSTrackingGPSTrackingStartRequest TheRequest = new ITSNGPSTrackingGPSTrackingStartRequest();
						TheRequest.ProgramName = Path.GetFileName(strITBXFullPath);
						ITSNGPSTrackingGPSTrackingStartResponse TheResponse;

						ITSNGPSTrackingGPSTrackingStartReturnCodes Result = this._Client.GPSTrackingStart(Authentication, TheRequest, out TheResponse);
						switch (Result)
						{
							case ITSNGPSTrackingGPSTrackingStartReturnCodes.Success:
								List<PutFileEntry> FileList = new List<PutFileEntry>();
								FileList.Add(new PutFileEntry(strLocalFileFullPath, strLocalFile));

								// No progress callback is passed, so the upload reports no
								// progress.
								bool HelperResult = HelperPutFilesBulk(Authentication, Path.GetFileName(strITBXFullPath), FileList, TheResponse.RequestToken, null);
								if (HelperResult)
								{
									//Call Upload Complete
									ITSNGPSTrackingGPSTrackingCompleteRequest TheRequest3 = new ITSNGPSTrackingGPSTrackingCompleteRequest();
									TheRequest3.ProgramName = Path.GetFileName(strITBXFullPath);
									TheRequest3.RequestToken = TheResponse.RequestToken;
									TheRequest3.GPSTrackingFile = strLocalFile;
									ITSNGPSTrackingGPSTrackingCompleteReturnCodes Result3 = this._Client.GPSTrackingComplete(Authentication, TheRequest3);
									switch (Result3)
									{
										case ITSNGPSTrackingGPSTrackingCompleteReturnCodes.Success:
											// The local track file is deleted only after the
											// server confirms completion. A failure to delete is
											// logged, and the send still counts as done.
											bResult = true;
											try
											{
												if (File.Exists(strLocalFileFullPath))
												{
													File.Delete(strLocalFileFullPath);
												}
											}
											catch (Exception e)
											{
												//Just log this since not fatal
												ErrorLogging.LogException("SendGPSTracking - DeleteFile - " + strLocalFileFullPath, e);
											}
											LastCommunicationSucceeded = true;
											LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
											break;
										case ITSNGPSTrackingGPSTrackingCompleteReturnCodes.DemoLimitReached:
											LastCommunicationSucceeded = false;
											LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
											break;
										case ITSNGPSTrackingGPSTrackingCompleteReturnCodes.DeviceNotLicensed:
											LastCommunicationSucceeded = false;
											LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
											break;
										case ITSNGPSTrackingGPSTrackingCompleteReturnCodes.ServerNotConfiguredForProgram:
											LastCommunicationSucceeded = false;
											LastCommunicationErrorCode = CommunicationsErrorCodes.ServerNotConfiguredForProgram;
											break;
										default:
											LastCommunicationSucceeded = false;
											LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
											break;
									}
									if (bResult)
									{
										try
										{
											if (File.Exists(strLocalFileFullPath))
											{
												File.Delete(strLocalFileFullPath);
											}
										}
										catch (Exception e)
										{
											//Just log since not fatal
											ErrorLogging.LogException("SendGPSTracking - DeleteFile - " + strLocalFileFullPath, e);
										}
									}
								}
								break;
							case ITSNGPSTrackingGPSTrackingStartReturnCodes.DemoLimitReached:
								LastCommunicationSucceeded = false;
								LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
								break;
							case ITSNGPSTrackingGPSTrackingStartReturnCodes.DeviceNotLicensed:
								LastCommunicationSucceeded = false;
								LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
								break;
							case ITSNGPSTrackingGPSTrackingStartReturnCodes.ServerNotConfiguredForProgram:
								LastCommunicationSucceeded = false;
								LastCommunicationErrorCode = CommunicationsErrorCodes.ServerNotConfiguredForProgram;
								break;
							case ITSNGPSTrackingGPSTrackingStartReturnCodes.CommunicationsVersion:
								LastCommunicationSucceeded = false;
								LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
								break;
							default:
								LastCommunicationSucceeded = false;
								LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
								break;
						}
					}
				}
				catch (Exception e)
				{
					// Exceptions are logged under SendGPSTracking and reported as CouldNotConnect.
					LastCommunicationSucceeded = false;
					LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
					ErrorLogging.LogException("SendGPSTracking", e);
				}
			}

			return bResult;
		}
	}
}
