using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Threading;
using NorsaTec.ITHardwareBase;
using NorsaTec.DRAVEVEXOmniClient;
using NorsaTec.GPS;
using EvneNex;
using EvneNex.CollectedData;
using EvneNex.ValidationFiles;
using TalnoVik;
using JalvoVan;

namespace NorsaTec.DRAVEVEXOmniClient
{
    /// <summary>
    /// Keeps one cached service client and the outcome of the most recent operation, so one
    /// instance serves a sequence of calls. Each server operation reports its result both in its
    /// return value and in LastCommunicationSucceeded and LastCommunicationErrorCode. Callers and
    /// LastCommunicationErrorText read those fields after the operation returns.
    /// </summary>
    public class DRAVEVEXOmniClient
    {
        #region "Private Data"

        /// <summary>
        /// Holds the service channel, typed as the OmniServer contract. CreateConnection creates it
        /// and CloseConnection sets it back to null. The code casts it to OmniServerClient to read
        /// State and to call Abort or Close, and skips that handling when the cast gives null.
        /// Every operation calls a method on it right after CreateConnection, so a null here at
        /// that point throws, and the operation's catch records CouldNotConnect.
        /// </summary>
        private OmniServer _Client = null;
        /// <summary>
        /// Time of the last CreateConnection pass that finished without an exception; its age in
        /// seconds is compared with GlobalHardware.OmniClientConnectionCache. The starting value
        /// DateTime.MinValue makes the age enormous, so the first call always builds a new client.
        /// ResetConnectionCacheTime sets it back to MinValue to force the same.
        /// </summary>
        DateTime _dtLastConnectionDT = DateTime.MinValue;
        /// <summary>
        /// Every server operation holds this lock from before CreateConnection until after its
        /// error notification, including the two-second polling sleeps. Operations on one instance
        /// therefore never overlap on _Client, _delBackgroundProgress or the Last* fields, and a
        /// second caller waits for the whole first operation, polling included.
        /// </summary>
        private Object _CommLock = new Object();
        /// <summary>
        /// Copied into every DeviceAuthentication. When the server answers with its
        /// CommunicationsVersion return code, each operation maps that to
        /// CommunicationsErrorCodes.CommunicationsVersion.
        /// </summary>
        private const string _CommunicationsVersion = "B";

        /// <summary>
        /// Pending entries for CreateValidationRemoteBulk, one row per ValidationFile, MatchField
        /// and MatchValue triple. CreateValidationRemoteBulkAddEntry fills it and the two protected
        /// readers query it. CreateValidationRemoteBulk reads it without clearing it, so rows stay
        /// for later bulk calls until CreateValidationRemoteBulkInitialize replaces the table. It
        /// must be non-null before a bulk call; otherwise reading the file list throws and that
        /// call records CouldNotConnect.
        /// </summary>
        private DataTable _dtCVRB = null;

        #endregion

        #region "Protected Functions"

        /// <summary>
        /// Builds the identity block sent with every request from the current GlobalHardware alias,
        /// unique device ID and terminal ID, plus the client version and _CommunicationsVersion.
        /// Operations call it once, right after CreateConnection, and reuse the one result for
        /// their poll, transfer and complete calls. A hardware setting changed during an operation
        /// therefore takes effect at the next operation.
        /// </summary>
        protected static DeviceAuthentication BuildAuthentication()
        {
            //provide the server our information
            DeviceAuthentication deviceAuth = new DeviceAuthentication();
            deviceAuth.Alias = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.DeviceAlias;
            deviceAuth.ClientVersion = ConstantFunction.GetVersion(null);
            deviceAuth.DeviceID = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.DeviceUniqueID;
            deviceAuth.TerminalType = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.TerminalID;
            deviceAuth.CommunicationsVersion = _CommunicationsVersion;
            // The token input is Alias, a fixed literal, DeviceID, a second literal and
            // ClientVersion, joined with no other separators. Changing the order, either literal
            // or any of the three fields changes the token for the same device.
            string authString = deviceAuth.Alias + "DRAVEVEX" + deviceAuth.DeviceID + "Omni" + deviceAuth.ClientVersion;
            // Encoding.Unicode is UTF-16 little-endian, so each character becomes two bytes; a
            // 30-character authString is hashed as 60 bytes.
            byte[] asString = System.Text.Encoding.Unicode.GetBytes(authString);
            // MD5 always yields 16 bytes, so the Base64 text stored in Authentication is always 24
            // characters, ending in two padding characters.
            byte[] hashString = MD5.Create().ComputeHash(asString);


            deviceAuth.Authentication = Convert.ToBase64String(hashString);

            return deviceAuth;
        }

        /// <summary>
        /// Decides whether the cached client can be reused and otherwise builds a new one from
        /// GlobalHardware.OMNIServerAddress. It first resets LastCommunicationSucceeded to false
        /// and the error code to NoError, so every operation starts from a neutral outcome and only
        /// its own later steps record success. Every exception, for example from an address that
        /// Uri cannot parse, is swallowed. The client then stays as it was, possibly null, and the
        /// operation's first service call fails into the operation's own catch.
        /// </summary>
        protected void CreateConnection()
        {
            // Starts true, so a rebuild follows unless the one branch below clears it. That branch
            // needs an existing OmniServerClient that is still inside the cache window and Opened.
            bool bReconnect = true;

            LastCommunicationSucceeded = false;
            LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
            try
            {
                // With no cached client, the checks below are skipped and a new client is built.
                if (_Client != null)
                {//we have an existing connection, so see if we should reconnect
                    OmniServerClient client = (_Client as OmniServerClient);
                    if (client != null)
                    {
                        // Reuse needs both a young connection and an Opened channel. With a cache
                        // setting of 60, a client last used 45 seconds ago and still Opened is
                        // kept, while one last used 75 seconds ago is aborted, closed and
                        // replaced. A setting of zero or less never keeps a client, because the
                        // age is never negative.
                        if ((DateTime.Now - _dtLastConnectionDT).TotalSeconds < NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClientConnectionCache)
                        {//the connection is only cached so continue to use and do some checks before we use
                            // A channel in Created, Faulted or Closed state fails this test and is
                            // replaced by a new client below, even inside the cache window.
                            if (client.State == CommunicationState.Opened)
                            {//status is good to go so don't try to create another connection
                                bReconnect = false;
                            }
                        }
                        else
                        {//connection is cached too long, so go ahead and abort and close and reconnect
                            // Abort and Close are wrapped separately, so an exception from one
                            // neither skips the other nor stops the reconnect that follows.
                            try { client.Abort(); }
                            catch { }
                            try { client.Close(); }
                            catch { }
                        }
                    }
                }

                if (bReconnect)
                {
                    string strURL = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OMNIServerAddress.Trim();
                    if (strURL.Contains(":") == false)
                        strURL += ":41200";
                    if (strURL.Contains("://") == false)
                        strURL = "http://" + strURL;
                    // new Uri throws UriFormatException for text it cannot parse; the outer catch
                    // swallows it and leaves _Client unchanged.
                    System.ServiceModel.EndpointAddress addEndpoint = new System.ServiceModel.EndpointAddress(new Uri(strURL));

                    BasicHttpBinding bind = new BasicHttpBinding();
                    if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OMNIServerAddress.StartsWith("https://"))
                        bind.Security.Mode = BasicHttpSecurityMode.Transport;
                    // Raises the binding's size limits to 5,000,000 bytes for buffered messages,
                    // received messages, byte arrays and strings. GetFileBulk responses and inline
                    // FileBlock results must fit within these; HelperPutFilesBulk keeps its
                    // requests near 2,000,000 bytes of block data.
                    bind.MaxBufferSize = 5000000;//5 MB
                    bind.MaxReceivedMessageSize = 5000000;//5 MB
                    bind.ReaderQuotas.MaxArrayLength = 5000000;//5 MB
                    bind.ReaderQuotas.MaxBytesPerRead = 5000000;//5 MB
                    bind.ReaderQuotas.MaxStringContentLength = 5000000;//5 MB

                    var feature = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClientType;//dummy line to prevent warning
                    // The new client is not opened here; WCF opens it on its first service call.
                    // Only then does its State become Opened, which the reuse test above requires.
                    _Client = new OmniServerClient(bind, addEndpoint);
                }
                // Stamped on reuse as well as on rebuild, so the cache window counts from the last
                // operation, not from creation. With a 60-second setting, a client used every 30
                // seconds stays in use as long as it remains Opened.
                _dtLastConnectionDT = DateTime.Now;

            }
            catch { }
        }

        #endregion

        #region "Public Functions"

        /// <summary>
        /// Drops the cached client so the next CreateConnection finds _Client null and builds a
        /// fresh one. Abort and Close are wrapped separately with their exceptions ignored, and
        /// _Client is cleared even when the cast to OmniServerClient fails.
        /// </summary>
        public void CloseConnection()
        {
            if (_Client != null)
            {
                OmniServerClient client = (_Client as OmniServerClient);
                if (client != null)
                {
                    try { client.Abort(); }
                    catch { }
                    try { client.Close(); }
                    catch { }
                }
                _Client = null;
            }
        }

        /// <summary>
        /// Makes the next CreateConnection treat the cached client as expired, so it is aborted,
        /// closed and rebuilt even when its channel is still Opened. OMNIServerAddress is read only
        /// on a rebuild, so a changed address takes effect after expiry, after CloseConnection, or
        /// after this call.
        /// </summary>
        public void ResetConnectionCacheTime()
        {
            _dtLastConnectionDT = DateTime.MinValue;
        }


        /// <summary>
        /// Starts a new bulk batch by replacing _dtCVRB with an empty table of three string
        /// columns, discarding entries added earlier. The column names are the keys that
        /// CreateValidationRemoteBulkAddEntry writes and the readers query.
        /// </summary>
        public void CreateValidationRemoteBulkInitialize()
        {
            _dtCVRB = new DataTable();

            _dtCVRB.Columns.Add("ValidationFile", Type.GetType("System.String"));
            _dtCVRB.Columns.Add("MatchField", Type.GetType("System.String"));
            _dtCVRB.Columns.Add("MatchValue", Type.GetType("System.String"));
        }


        /// <summary>
        /// Appends one row to the pending bulk batch, creating the table on first use; duplicate
        /// rows are kept as they are. A row with an empty match field still puts its file in the
        /// batch but adds no field and value pair, so adding ("Parts.txt", "", "") asks for
        /// Parts.txt with empty field lists.
        /// </summary>
        public void CreateValidationRemoteBulkAddEntry(string strValidationFile, string strMatchField, string strMatchValue)
        {
            if (_dtCVRB == null)
                CreateValidationRemoteBulkInitialize();

            DataRow row = _dtCVRB.NewRow();

            row["ValidationFile"] = strValidationFile;
            row["MatchField"] = strMatchField;
            row["MatchValue"] = strMatchValue;
            _dtCVRB.Rows.Add(row);
        }


        /// <summary>
        /// Returns each distinct ValidationFile once, in order of first appearance, comparing
        /// ordinally without regard to case and keeping the first spelling. Rows for "Parts.txt",
        /// "parts.TXT" and "Bins.txt" give ["Parts.txt", "Bins.txt"]. CreateValidationRemoteBulk
        /// builds one request entry per returned name.
        /// </summary>
        protected string[] CreateValidationRemoteBulkGetFileList()
        {
            List<string> upperList = new List<string>();
            foreach (DataRow row in _dtCVRB.Rows)
            {
                string strFile = GlobalHelpers.SafeString(row["ValidationFile"]);
                if (!upperList.Contains(strFile, StringComparer.OrdinalIgnoreCase))
                    upperList.Add(strFile);
            }

            return upperList.ToArray();
        }


        /// <summary>
        /// Collects the match pairs of one validation file as two parallel arrays, in which
        /// saFields[i] belongs with saValues[i]. A file with no usable rows yields two empty
        /// arrays.
        /// </summary>
        protected void CreateValidationRemoteBulkGetMatchFieldLists(string strFileName, out string[] saFields, out string[] saValues)
        {
            List<string> lsF = new List<string>();
            List<string> lsV = new List<string>();

            // Builds a DataTable filter expression, doubling single quotes so that a name such as
            // O'Brien.txt becomes 'O''Brien.txt' inside the literal; a null name filters on ''.
            // DataTable comparisons ignore case unless CaseSensitive is set, matching the grouping
            // in CreateValidationRemoteBulkGetFileList, so rows spelled "parts.TXT" are found for
            // "Parts.txt".
            DataRow[] rows = _dtCVRB.Select("ValidationFile = '" + (strFileName ?? "").Replace("'", "''") + "'");
            foreach (DataRow row in rows)
            {
                // Rows with an empty MatchField are skipped for both arrays together, so the field
                // and value at each index still come from the same row.
                if (GlobalHelpers.SafeString(row["MatchField"]).Length > 0)
                {
                    lsF.Add(GlobalHelpers.SafeString(row["MatchField"]));
                    lsV.Add(GlobalHelpers.SafeString(row["MatchValue"]));
                }
            }

            saFields = lsF.ToArray();
            saValues = lsV.ToArray();
        }


        /// <summary>
        /// Progress callback for transfers. FileNumber is one-based within NumFiles, and
        /// CurrentPosition and FileSize are in bytes. The load and update operations also call it
        /// with every number 0 and a localized status text, such as Connecting, in FileName.
        /// </summary>
        public delegate void FilesProgressDelegate(string FileName, int FileNumber, int NumFiles, long CurrentPosition, long FileSize);

        /// <summary>
        /// Target of PrivateLoadProgramProgressDelegate. An operation that receives a background
        /// delegate sets it while holding _CommLock and sets it back to null before leaving the
        /// lock, so it only ever refers to the delegate of the running operation.
        /// </summary>
        private TalnoVik.TalnoVik.BackgroundProgressEventDelegate _delBackgroundProgress = null;
        /// <summary>
        /// Adapts the positional progress callback to the background delegate's string dictionary,
        /// formatting every number with ToString. FileOperation is always "RemoteGetFileBulk", also
        /// when the progress comes from an upload in SendCollectedData or RemotePutFile. Nothing
        /// happens while _delBackgroundProgress is null.
        /// </summary>
        private void PrivateLoadProgramProgressDelegate(string FileName, int FileNumber, int NumFiles, long CurrentPosition, long FileSize)
        {
            if (_delBackgroundProgress != null)
            {
                Dictionary<string, string> dict = new Dictionary<string, string>();
                dict.Add("FileOperation", "RemoteGetFileBulk");
                dict.Add("FileName", FileName);
                dict.Add("FileNumber", FileNumber.ToString());
                dict.Add("FileCount", NumFiles.ToString());
                dict.Add("FileProgress", CurrentPosition.ToString());
                dict.Add("FileSize", FileSize.ToString());
                _delBackgroundProgress(dict);
            }
        }

        /// <summary>
        /// Shows LastCommunicationErrorText through GlobalHardware only when the last operation
        /// left an error code, Program is not null and the program's running DefaultRemoteMode is
        /// Notify. Operations call it last inside their lock, when the Last* fields hold their
        /// final values. Any exception here is swallowed, so a failing notification never changes
        /// an operation's result.
        /// </summary>
        private void DisplayErrorNotificationIfRequired(ITProgramCore Program)
        {
            try
            {
                // The null test on Program comes before DefaultRemoteMode is read; &&
                // short-circuits, so a null Program is never dereferenced here.
                if (LastCommunicationErrorCode != CommunicationsErrorCodes.NoError && Program != null && Program.DefaultRemoteMode.RunningValue == ITGlobalEnums.OmniFunctionFailureMode.Notify)
                {
                    if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware != null)
                        NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyNotification(Program, LastCommunicationErrorText);
                }
            }
            catch { }
        }

        /// <summary>
        /// Device-side outcome codes shared by every operation, onto which each service call's own
        /// return codes are mapped. Codes without a dedicated mapping become OtherError. Every
        /// exception caught in an operation becomes CouldNotConnect, including local file errors.
        /// </summary>
        public enum CommunicationsErrorCodes
        {
            NoError = 0,
            CouldNotConnect = 1,
            DemoLimitReached = 2,
            DeviceNotLicensed = 3,
            ServerNotConfiguredForProgram = 4,
            FileError = 5,
            CommunicationsVersion = 6,
            OtherError = 9
        }

        /// <summary>
        /// Public outcome of the most recent operation. CreateConnection sets false and NoError at
        /// the start of each operation and later steps overwrite them. Afterwards they describe the
        /// last step that wrote them, for example the final Complete call rather than the file
        /// transfer before it.
        /// </summary>
        public bool LastCommunicationSucceeded = false;
        public CommunicationsErrorCodes LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
        /// <summary>
        /// Turns LastCommunicationErrorCode into a localized message through LanguageFile. NoError,
        /// and any value outside the listed cases, gives an empty string.
        /// </summary>
        public string LastCommunicationErrorText
        {
            get
            {
                string strRet = "";
                switch(LastCommunicationErrorCode)
                {
                    case CommunicationsErrorCodes.NoError:
                        strRet = "";
                        break;
                    case CommunicationsErrorCodes.CouldNotConnect:
                        strRet = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.UnableToConnect);
                        break;
                    case CommunicationsErrorCodes.DemoLimitReached:
                        strRet = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.DemoLimitReached);
                        break;
                    case CommunicationsErrorCodes.DeviceNotLicensed:
                        strRet = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.DeviceNotLicensed);
                        break;
                    case CommunicationsErrorCodes.ServerNotConfiguredForProgram:
                        strRet = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.ServerNotConfiguredForProgram);
                        break;
                    case CommunicationsErrorCodes.FileError:
                        strRet = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.FileError);
                        break;
                    case CommunicationsErrorCodes.CommunicationsVersion:
                        strRet = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.CommVersionError);
                        break;
                    case CommunicationsErrorCodes.OtherError:
                        strRet = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.OtherError);
                        break;
                }

                return strRet;
            }
        }

        /// <summary>
        /// Public copy of one entry of the server's program list; GetProgramList fills it from the
        /// service's own entry type. The icon array is the one received, not a copy.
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
        /// One file queued for upload: the local path that HelperPutFilesBulk reads, the name sent
        /// as FileName, and whether SendCollectedData deletes the local file after a successful
        /// send. bDeleteAfterSend defaults to true, and HelperPutFilesBulk itself never reads it.
        /// </summary>
        private class PutFileEntry
        {
            public string strFileNameFullPath = "";
            public string strRemoteFileName = "";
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
        /// Downloads a program and its files from the server into GlobalHardware.ITBDirectory. The
        /// steps are OmniLoadProgram, polling with its UploadToken while the files are not ready, a
        /// check that every listed path stays inside ITBDirectory, HelperGetFileBulk, creation of
        /// zero-size files, and OmniLoadProgramComplete. Returns true only when that final Complete
        /// call succeeds; bAllFiles goes to the server unchanged.
        /// </summary>
        public bool OmniLoadProgram(ITProgramCore Program, string strProgramName, bool bAllFiles, FilesProgressDelegate delProgress, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
        {
            bool bRet = false;

            lock (_CommLock)
            {
                try
                {
                    // A progress delegate passed in directly takes precedence; the background
                    // delegate is wired up only when no direct delegate was given. With both null,
                    // no progress is reported.
                    if (delProgress == null && delBackgroundProgress != null)
                    {
                        delProgress = new FilesProgressDelegate(PrivateLoadProgramProgressDelegate);
                        _delBackgroundProgress = delBackgroundProgress;
                    }

                    // The status text travels in the FileName argument with all counts zero, and
                    // it is sent before connecting, so it is already shown while the connection is
                    // set up.
                    if (delProgress != null)
                        delProgress(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.Connecting), 0, 0, 0, 0);

                    CreateConnection();

                    // Built once and reused for the load, every poll, the bulk download and the
                    // Complete call of this run.
                    DeviceAuthentication deviceAuth = BuildAuthentication();

                    //build request
                    DRAVEVEXOmniLoadProgramOmniLoadProgramRequest req = new DRAVEVEXOmniLoadProgramOmniLoadProgramRequest();
                    req.AllFiles = bAllFiles;
                    req.ProgramName = strProgramName;

                    DRAVEVEXOmniLoadProgramOmniLoadProgramResponse resp;
                    bool bReady = false;
                    string[] saFiles = null;
                    long[] laSizes = null;

                    //make omni load program call
                    DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes iRetOLP = _Client.OmniLoadProgram(out resp, deviceAuth, req);

                    // Case order has no effect in a C# switch. Labels placed after default, such
                    // as DemoLimitReached, still catch their own values, and only codes with no
                    // label reach default.
                    switch (iRetOLP)
                    {
                        case DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes.SuccessFilesReady:
                            // FileList and FileSize are parallel: FileSize[i] is the size of
                            // FileList[i], which the zero-size step after the download relies on.
                            saFiles = resp.FileList;
                            laSizes = resp.FileSize;
                            bReady = true;
                            break;
                        case DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes.SuccessFileNotReady:
                            //this is ok, we've been asked to check back periodically
                            if (delProgress != null)
                                delProgress(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.Communicating), 0, 0, 0, 0);

                            //wait for the response
                            bool bLoop = true;
                            // Polls two seconds apart, with no attempt limit and while still
                            // holding _CommLock, for as long as the server answers
                            // SuccessFileNotReady. SuccessFilesReady ends the loop with the file
                            // list and sizes from the poll response; any other code ends the loop
                            // with bReady still false.
                            while (bLoop)
                            {
                                //wait for 2 seconds
                                Thread.Sleep(2000);
                                DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyRequest pollReq = new DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyRequest();
                                DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyResponse pollResp = new DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyResponse();
                                // Each poll carries the UploadToken from the first response, not a
                                // token from an earlier poll.
                                pollReq.UploadToken = resp.UploadToken;
                                //make omni load program poll ready call
                                DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyReturnCodes iRetOLPPR = _Client.OmniLoadProgramPollReady(out pollResp, deviceAuth, pollReq);
                                switch (iRetOLPPR)
                                {
                                    case DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyReturnCodes.SuccessFilesReady:
                                        saFiles = pollResp.FileList;
                                        laSizes = pollResp.FileSize;
                                        bReady = true;
                                        bLoop = false;
                                        break;
                                    case DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyReturnCodes.SuccessFileNotReady:
                                        break;
                                    default:
                                        //some type of error in the request
                                        bLoop = false;
                                        break;
                                }
                            } //while loop to continue polling the server to load the program while not ready
                            break;
                        // These three codes and any unlisted code share the OtherError mapping
                        // with default. bReady stays false, so nothing is downloaded.
                        case DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes.ProgramNotFound:
                        case DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes.UnableToLoadProgram:
                        case DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes.DeviceNotAuthenticated:
                        default:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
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
                    } //switch (iRetOLP)

                    // Runs before anything is written. A single listed path that resolves outside
                    // ITBDirectory, such as "..\\other\\x.dll", rejects the whole load with
                    // FileError. The same array then serves as both server names and device names,
                    // so each file lands at ITBDirectory combined with the name the server listed.
                    // After a successful download, each listed file of size 0 that does not yet
                    // exist is created empty, because HelperGetFileBulk writes nothing for a file
                    // that arrives without a block.
                    if (bReady && !IsInsideITBDirectory(saFiles))
                    {
                        LastCommunicationSucceeded = false;
                        LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
                        // With bReady cleared the download and Complete steps are skipped, so the
                        // method returns false with the FileError set here.
                        bReady = false;
                    }

                    //get files from program name
                    if (bReady)
                    {
                        //get files from server that are "ready"
                        if (HelperGetFileBulk(deviceAuth, strProgramName, saFiles, saFiles, laSizes, resp.UploadToken, delProgress))
                        {
                            //an empty file comes back with no block, so nothing was written for it: create it
                            for (int i = 0; i < saFiles.Length && i < laSizes.Length; i++)
                                if (laSizes[i] == 0 && !File.Exists(Path.Combine(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ITBDirectory, saFiles[i])))
                                    File.Create(Path.Combine(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ITBDirectory, saFiles[i])).Close();
                            //call complete with selected error code
                            DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteRequest complete = new DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteRequest();
                            // Reached only when HelperGetFileBulk returned true. The Complete
                            // result decides the outcome: SuccessFilesComplete and SuccessNoFiles
                            // count as success, every other code sets an error, and files already
                            // written are kept either way.
                            complete.ProgramName = strProgramName;
                            complete.UploadToken = resp.UploadToken;
                            var iRetOLPC = _Client.OmniLoadProgramComplete(deviceAuth, complete);
                            switch (iRetOLPC)
                            {
                                case DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteReturnCodes.SuccessFilesComplete:
                                case DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteReturnCodes.SuccessNoFiles:
                                    //success
                                    LastCommunicationSucceeded = true;
                                    LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                                    break;
                                // ProgramNotFound, UnableToLoadProgram and DeviceNotAuthenticated
                                // share OtherError with default. DemoLimitReached and the labels
                                // after it keep their own mappings even though they follow
                                // default.
                                case DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteReturnCodes.ProgramNotFound:
                                case DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteReturnCodes.UnableToLoadProgram:
                                case DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteReturnCodes.DeviceNotAuthenticated:
                                default:
                                    LastCommunicationSucceeded = false;
                                    LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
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
                            }
                        }

                        // Taken from LastCommunicationSucceeded, which only the successful
                        // Complete branch sets to true. When HelperGetFileBulk failed, its error
                        // code stays and this is false.
                        bRet = LastCommunicationSucceeded;
                    } //if (bReady)

                }
                catch (Exception ex)
                {
                    LastCommunicationSucceeded = false;
                    LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
                    ErrorLogging.LogException("OmniLoadProgram", ex);
                }
                // Cleared on every path, including after an exception, and before the notification
                // runs.
                _delBackgroundProgress = null;
                DisplayErrorNotificationIfRequired(Program);
            }
            return bRet;
        }


        /// <summary>
        /// Downloads a set of files in repeated GetFileBulk rounds. saServerFileNames[i] is
        /// requested from the server and saDeviceFileNames[i] names its target under ITBDirectory,
        /// so the arrays must have the same length. Each round asks for every file not yet
        /// complete, starting at the byte position already received. Response blocks are appended
        /// to one temp file, which is moved into place once the server marks its file complete, and
        /// rounds continue while the server answers SuccessMoreData. It takes no lock of its own
        /// and relies on its callers holding _CommLock.
        /// </summary>
        private bool HelperGetFileBulk(DeviceAuthentication Authentication, string strProgramName, string[] saServerFileNames, string[] saDeviceFileNames, long [] laFileSizes, string strToken, FilesProgressDelegate delProgress)
        {
            bool bRet = false;

            if (saDeviceFileNames.Length >= 0)
            {
                // Reports the first device name at position 0 before any request is made.
                if (delProgress != null && saDeviceFileNames.Length > 0)
                    delProgress(saDeviceFileNames[0], 1, saDeviceFileNames.Length, 0, 0);

                try
                {
                    // Per-file byte counts received so far and completion flags, indexed like the
                    // name arrays. The counts go to the server as StartPositions: a file that
                    // received 65,536 bytes in one round is requested again from offset 65,536 in
                    // the next.
                    long[] laReqFilePositions = new long[saDeviceFileNames.Length];
                    bool[] baReqFileComplete = new bool[saDeviceFileNames.Length];
                    Array.Clear(laReqFilePositions, 0, laReqFilePositions.Length);
                    Array.Clear(baReqFileComplete, 0, baReqFileComplete.Length);
                    // Response entries name files without folders, so each requested name is cut
                    // to the part after its last backslash or slash: "Data\\Parts.txt" and
                    // "Data/Parts.txt" both become "Parts.txt". When two incomplete requests share
                    // a bare name, a block is credited to the first of them.
                    char[] dirSep = new char[2] {'\\' , '/'};
                    string[] saReqFileOnly = new string[saServerFileNames.Length];
                    for (int i = 0; i < saServerFileNames.Length; i++)
                    {
                        int iLast = saServerFileNames[i].LastIndexOfAny(dirSep);
                        if (iLast >= 0)
                            saReqFileOnly[i] = saServerFileNames[i].Substring(iLast + 1);
                        else
                            saReqFileOnly[i] = saServerFileNames[i];
                    }

                    // Every block of every file passes through this one temp file. The blocks of
                    // one file must therefore all arrive, up to its FileComplete flag, before the
                    // blocks of the next file begin. A leftover temp file is deleted first so that
                    // it is not prepended to the first file; a failed delete is only logged.
                    string strUploadTempFile = Path.Combine(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ITBDirectory, "~Upload.tmp");
                    try { if (File.Exists(strUploadTempFile)) File.Delete(strUploadTempFile); }
                    catch (Exception ex) { ErrorLogging.LogException("HelperGetFileBulk - DeleteFile - " + strUploadTempFile, ex); }

                    //make omni get file complete
                    bool bIncomplete;
                    do
                    {
                        // Rebuilt each round from the incomplete files only, so a file drops out
                        // of later requests once its FileComplete flag has been seen.
                        List<string> lsfReq = new List<string>();
                        List<long> llpReq = new List<long>();

                        DRAVEVEXGetFileBulkGetFileBulkRequest req = new DRAVEVEXGetFileBulkGetFileBulkRequest();
                        req.ProgramName = strProgramName;
                        req.UploadToken = strToken;

                        for (int i = 0; i < saServerFileNames.Length; i++)
                        {
                            if (!baReqFileComplete[i])
                            {
                                lsfReq.Add(saServerFileNames[i]);
                                llpReq.Add(laReqFilePositions[i]);
                            }
                        }

                        // FileNames and StartPositions are parallel, both taken in the same index
                        // order from the incomplete files.
                        req.FileNames = lsfReq.ToArray();
                        req.StartPositions = llpReq.ToArray();

                        DRAVEVEXGetFileBulkGetFileBulkResponse resp = new DRAVEVEXGetFileBulkGetFileBulkResponse();

                        // SuccessMoreData and SuccessBatchComplete both deliver blocks: the first
                        // asks for another round, the second ends the loop. Every other code ends
                        // the loop with an error code and false.
                        DRAVEVEXGetFileBulkGetFileBulkReturnCodes iRet = _Client.GetFileBulk(out resp, Authentication, req);

                        switch (iRet)
                        {
                            case DRAVEVEXGetFileBulkGetFileBulkReturnCodes.SuccessMoreData:
                            case DRAVEVEXGetFileBulkGetFileBulkReturnCodes.SuccessBatchComplete:
                                foreach (DRAVEVEXGetFileBulkGetFileBulkResponseEntry entry in resp.Files)
                                {
                                    int iReqFile;
                                    // Finds the first incomplete request whose bare name equals
                                    // the entry's name, ignoring case. When none matches, iReqFile
                                    // ends equal to the array length and the entry is ignored
                                    // without writing or reporting anything.
                                    for (iReqFile = 0; iReqFile < saServerFileNames.Length; iReqFile++)
                                    {
                                        if (!baReqFileComplete[iReqFile])
                                        {
                                            if (string.Compare(saReqFileOnly[iReqFile], entry.FileName, true) == 0)
                                            {//found the upload file in the request
                                                break;
                                            }
                                        }
                                    }

                                    if (iReqFile != saServerFileNames.Length)
                                    {
                                        // An entry with a null FileBlock writes nothing. If a file
                                        // completes without any block, no temp file exists, so the
                                        // move below is skipped after the old target has been
                                        // deleted. OmniLoadProgram creates such zero-size files
                                        // itself afterwards.
                                        if(entry.FileBlock != null)
                                        {
                                            byte[] ba;
                                            // FileMode.Append creates the temp file when it is
                                            // missing and adds to its end otherwise. The stream is
                                            // opened and disposed for each block, so every byte is
                                            // flushed before a later File.Move.
                                            using(FileStream fs = new FileStream(strUploadTempFile, FileMode.Append, FileAccess.Write))
                                            {
                                                // Compressed blocks are gzip data inflated by
                                                // DecompressBlock; its exceptions on invalid data
                                                // reach the outer catch.
                                                if (entry.FileCompressed)
                                                    ba = DecompressBlock(entry.FileBlock);
                                                else
                                                    ba = entry.FileBlock;

                                                fs.Write(ba, 0, ba.Length);
                                            }
                                            // Advances by the number of bytes appended, which is
                                            // the uncompressed length: a 10,000-byte compressed
                                            // block that inflates to 40,000 bytes moves the
                                            // position by 40,000.
                                            laReqFilePositions[iReqFile] += ba.Length;
                                        }
                                        // FileNumber is the file's one-based index in the full
                                        // request list, not the order in which files arrive.
                                        // entry.FileSize, as sent by the server, is reported as
                                        // the total.
                                        if (delProgress != null)
                                            delProgress(entry.FileName, iReqFile + 1, saDeviceFileNames.Length, laReqFilePositions[iReqFile], entry.FileSize);

                                        // On completion the existing target is deleted, the temp
                                        // file is moved onto it, and any remaining temp file is
                                        // deleted. File.Move neither creates folders nor
                                        // overwrites, so a missing target folder, or a target
                                        // whose delete failed, makes the move throw. That
                                        // exception is logged and rethrown, ending the whole
                                        // download as CouldNotConnect.
                                        if(entry.FileComplete)
                                        {
                                            baReqFileComplete[iReqFile] = true;
                                            string strMove = Path.Combine(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ITBDirectory, saDeviceFileNames[iReqFile]);
                                            try { if (File.Exists(strMove)) File.Delete(strMove); }
                                            catch (Exception ex) { ErrorLogging.LogException("HelperGetFileBulk - DeleteFile - " + strMove, ex); }
                                            try { if (File.Exists(strUploadTempFile)) File.Move(strUploadTempFile, strMove); }
                                            catch (Exception ex) { ErrorLogging.LogException("HelperGetFileBulk - MoveFile - " + strUploadTempFile, ex); throw; }
                                            try { if (File.Exists(strUploadTempFile)) File.Delete(strUploadTempFile); }
                                            catch (Exception ex) { ErrorLogging.LogException("HelperGetFileBulk - DeleteTempFile - " + strUploadTempFile, ex); }
                                        }
                                    }
                                }

                                // Set after every successful round; a later failing round clears
                                // it again, so only a run that ends in SuccessBatchComplete
                                // returns true.
                                bRet = true;

                                //keep loopin' if we have more data
                                bIncomplete = (iRet == DRAVEVEXGetFileBulkGetFileBulkReturnCodes.SuccessMoreData);
                                break;
                            case DRAVEVEXGetFileBulkGetFileBulkReturnCodes.DemoLimitReached:
                                LastCommunicationSucceeded = false;
                                LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
                                bIncomplete = false;
                                bRet = false;
                                break;
                            case DRAVEVEXGetFileBulkGetFileBulkReturnCodes.DeviceNotLicensed:
                                LastCommunicationSucceeded = false;
                                LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
                                bIncomplete = false;
                                bRet = false;
                                break;
                            case DRAVEVEXGetFileBulkGetFileBulkReturnCodes.CommunicationsVersion:
                                LastCommunicationSucceeded = false;
                                LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
                                bIncomplete = false;
                                bRet = false;
                                break;
                            case DRAVEVEXGetFileBulkGetFileBulkReturnCodes.ProgramNotFound:
                            case DRAVEVEXGetFileBulkGetFileBulkReturnCodes.UnableToLoadProgram:
                            case DRAVEVEXGetFileBulkGetFileBulkReturnCodes.UnknownError:
                            case DRAVEVEXGetFileBulkGetFileBulkReturnCodes.DeviceNotAuthenticated:
                            case DRAVEVEXGetFileBulkGetFileBulkReturnCodes.ServerNotConfiguredForProgram:
                            default:
                                LastCommunicationSucceeded = false;
                                LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                                bIncomplete = false;
                                bRet = false;
                                break;

                        }
                    } while (bIncomplete); //loop ends when server complete

                    // On overall success the Last* fields are set to success here. Callers that go
                    // on to a Complete call overwrite them with that call's outcome.
                    if (bRet)
                    {
                        LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                        LastCommunicationSucceeded = true;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception lands here as CouldNotConnect, including a local delete, move
                    // or write failure and a null name array.
                    LastCommunicationSucceeded = false;
                    LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
                    ErrorLogging.LogException("HelperGetFileBulk", ex);
                    bRet = false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// Returns true only when every path, taken relative to ITBDirectory, resolves to a
        /// location strictly below it; a null array counts as inside. Callers run it before writing
        /// server-named files. Any exception from path handling, such as invalid characters,
        /// returns false.
        /// </summary>
        private static bool IsInsideITBDirectory(string[] saPaths)
        {
            if (saPaths == null)
                return true;

            try
            {
                // A null ITBDirectory is treated as empty, and an empty base resolves against the
                // process's current directory.
                string strBase = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ITBDirectory ?? "";
                // The base is normalized to exactly one trailing separator, so the prefix test
                // cannot match a sibling folder. With base "C:\\ITB", "C:\\ITBX\\a.txt" fails
                // because it does not start with "C:\\ITB\\".
                string strBaseFull = Path.GetFullPath(strBase.Length == 0 ? "." : strBase).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
                foreach (string strPath in saPaths)
                {
                    // Path.Combine returns the second argument when it is rooted, so absolute
                    // paths are checked as given. With base "C:\\ITB", "Parts.txt" gives
                    // "C:\\ITB\\Parts.txt" and passes, while "..\\Windows\\x.dll" resolves to
                    // "C:\\Windows\\x.dll" and fails. A null or empty entry resolves to "C:\\ITB"
                    // itself, which lacks the trailing separator, and fails.
                    string strFull = Path.GetFullPath(Path.Combine(strBase, strPath ?? ""));
                    if (!strFull.StartsWith(strBaseFull, StringComparison.OrdinalIgnoreCase))
                        return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Inflates a whole gzip block into a new array, reading 4,096 bytes at a time until the
        /// stream returns 0. Invalid gzip data throws from GZipStream and a null input throws from
        /// the MemoryStream constructor; callers let both reach their own catch blocks.
        /// </summary>
        private byte[] DecompressBlock(byte[] baInput)
        {
            byte[] strOut = null;
            using (MemoryStream memoryContentStream = new MemoryStream(baInput))
            {
                using (GZipStream decompressionStream = new GZipStream(memoryContentStream, CompressionMode.Decompress))
                {
                    using (MemoryStream decompressedContentStream = new MemoryStream())
                    {
                        int readSize;
                        byte[] buffer = new byte[1024 * 4];
                        do
                        {
                            readSize = decompressionStream.Read(buffer, 0, buffer.Length);
                            if (readSize > 0)
                                decompressedContentStream.Write(buffer, 0, readSize);
                        } while (readSize > 0);
                        strOut = decompressedContentStream.ToArray();
                    }
                }
            }

            return strOut;
        }

        /// <summary>
        /// Uploads files as gzip-compressed pieces packed into PutFileBulk requests. Each existing
        /// local file is read in pieces sized to the room left in the current request, and each
        /// piece is compressed and added as one entry. Once the queued compressed bytes leave less
        /// than 200,000 bytes of the 2,000,000 budget, the request is sent and a new one is
        /// started. A failing send stops all remaining files, and the return value is the outcome
        /// of the last send, or false when nothing was sent.
        /// </summary>
        private bool HelperPutFilesBulk(DeviceAuthentication Authentication, string strProgramName, List<PutFileEntry> listFiles, string strToken, FilesProgressDelegate delProgress)
        {
            bool bRet = false;

	        // Compressed bytes already queued in the pending request; it sizes the next read and
	        // decides when to send.
	        long lCumulativeSize = 0;
	        // Always true here, so every entry goes out as gzip with FileCompressed "Y".
	        bool bCompressed = true;
            bool bStopIt = false;

            int iFileCounter = 1;

            try
            {
		        DRAVEVEXPutFileBulkPutFileBulkRequest req = new DRAVEVEXPutFileBulkPutFileBulkRequest();
                List<DRAVEVEXPutFileBulkPutFileBulkRequestEntry> listReqFiles = new List<DRAVEVEXPutFileBulkPutFileBulkRequestEntry>();

                // After a failed send, the loop ends before the next file is opened.
                foreach(PutFileEntry entry in listFiles)
                {
                    if (bStopIt)
                        break;

                    //retrieve file from entry
                    {
                        // A file missing locally is skipped without an error code, but the counter
                        // below still advances.
                        if (File.Exists(entry.strFileNameFullPath))
                        {
                            // FileShare.ReadWrite lets the file be read while another handle has
                            // it open for writing.
                            using (FileStream fs = new FileStream(entry.strFileNameFullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            {
                                long lSize = fs.Length;
                                long lBytesRemaining = lSize;
                                bool bFileBegin = true;

                                if (delProgress != null)
                                {
                                    // Reports the file at position 0 with its full size before its
                                    // first piece is read.
                                    delProgress(Path.GetFileName(entry.strFileNameFullPath), iFileCounter, listFiles.Count, 0, lSize);
                                }

                                // Runs at least once, so a zero-length file still sends one entry
                                // with FileBegin "Y" and an empty block, which compresses to a
                                // small gzip header.
                                do
                                {
                                    DRAVEVEXPutFileBulkPutFileBulkRequestEntry reqFile = new DRAVEVEXPutFileBulkPutFileBulkRequestEntry();
                                    reqFile.DownloadToken = strToken;
                                    // Only the first piece of each file carries FileBegin "Y";
                                    // later pieces carry "N", whether they fall in the same
                                    // request or a later one.
                                    reqFile.FileBegin = bFileBegin ? "Y" : "N";
                                    reqFile.FileCompressed = bCompressed ? "Y" : "N";
                                    // FileName is the remote name from the entry, not the local
                                    // path.
                                    reqFile.FileName = entry.strRemoteFileName;
                                    reqFile.ProgramName = strProgramName;
                                    listReqFiles.Add(reqFile);

                                    bFileBegin = false;

                                    //fill this block with the rest of the file or up to 2,000,000 bytes less what the request already holds
                                    {
                                        // The read size is the remaining budget, counted in
                                        // uncompressed bytes and capped by what is left of the
                                        // file. Starting from an empty request, a 5,000,000-byte
                                        // file is first read as 2,000,000 bytes; if that
                                        // compresses to 600,000, 1,400,000 of budget remains and
                                        // the next read takes 1,400,000 bytes. A 1,000-byte file
                                        // is read whole.
                                        int iToBeRead = (int)(2000000 - lCumulativeSize);
                                        if (iToBeRead > lBytesRemaining)
                                            iToBeRead = (int)lBytesRemaining;

                                        reqFile.FileBlock = new byte[iToBeRead];
                                        fs.Read(reqFile.FileBlock, 0, iToBeRead);
                                        lBytesRemaining -= iToBeRead;

                                        // CurrentPosition here is the byte count read so far,
                                        // lSize minus what remains, before compression.
                                        if (delProgress != null)
                                            delProgress(Path.GetFileName(entry.strFileNameFullPath), iFileCounter, listFiles.Count, lSize - lBytesRemaining, lSize);
                                    }

                                    //check compression but also compress after determining size for cumulative
                                    if (bCompressed)
                                    {
                                        // Compresses the piece through a GZipStream. The
                                        // compressed bytes are taken only after the GZipStream is
                                        // disposed, because disposing writes the final deflate
                                        // block and the gzip trailer.
                                        using (MemoryStream memoryContentStream = new MemoryStream(reqFile.FileBlock))
                                        {
                                            using (MemoryStream compressedContentStream = new MemoryStream())
                                            {
                                                using (GZipStream compressionStream = new GZipStream(compressedContentStream, CompressionMode.Compress))
                                                {
                                                    int readSize;
                                                    byte[] buffer = new byte[1024 * 4];
                                                    do
                                                    {
                                                        // MemoryStream fills each read until its end, so a
                                                        // read shorter than 4,096 bytes is the last one.
                                                        // When the length is an exact multiple of 4,096, one
                                                        // more read returns 0 and ends the loop.
                                                        readSize = memoryContentStream.Read(buffer, 0, buffer.Length);
                                                        if (readSize > 0)
                                                            compressionStream.Write(buffer, 0, readSize);
                                                    } while (readSize >= buffer.Length);
                                                }
                                                reqFile.FileBlock = compressedContentStream.ToArray();
                                            }
                                        }
                                    }
                                    // Counts the compressed size. Incompressible data grows
                                    // slightly when compressed, so a full 2,000,000-byte piece of
                                    // such data exceeds the budget on its own and is sent at once.
                                    lCumulativeSize += reqFile.FileBlock.Length;
                                    // With 1,850,000 compressed bytes queued the room is 150,000,
                                    // below 200,000, so the request goes out now. With 1,700,000
                                    // queued the room is 300,000, so the next piece of up to
                                    // 300,000 bytes is read first. Because of this rule, a read
                                    // never starts with less than 200,000 bytes of budget.
                                    if (2000000 - lCumulativeSize < 200000)
                                    {//200K limit, but we have to be under 2 MB once the request is serialized
                                        req.Files = listReqFiles.ToArray();

                                        // Each entry's DownloadToken carries the token the caller
                                        // received from its start call, or the empty string when
                                        // called from RemotePutFile.
                                        DRAVEVEXPutFileBulkPutFileBulkReturnCodes iRet = _Client.PutFileBulk(Authentication, req);

                                        switch (iRet)
                                        {
                                            // Success starts a fresh request and budget and
                                            // records success. The next piece of the current file
                                            // continues with FileBegin "N".
                                            case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.Success:
                                                req = new DRAVEVEXPutFileBulkPutFileBulkRequest();
                                                listReqFiles.Clear();
                                                lCumulativeSize = 0;
                                                bRet = true;
                                                LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                                                LastCommunicationSucceeded = true;
                                                break;
                                            // Each failure sets bStopIt, which ends the piece loop
                                            // and the file loop, so later files are not sent and
                                            // the final send below is skipped.
                                            case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.DemoLimitReached:
                                                LastCommunicationSucceeded = false;
                                                LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
                                                bRet = false;
                                                bStopIt = true;
                                                break;
                                            // A DeviceNotAuthenticated answer is reported as
                                            // OtherError.
                                            case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.DeviceNotAuthenticated:
                                                LastCommunicationSucceeded = false;
                                                LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                                                bRet = false;
                                                bStopIt = true;
                                                break;
                                            case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.DeviceNotLicensed:
                                                LastCommunicationSucceeded = false;
                                                LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
                                                bRet = false;
                                                bStopIt = true;
                                                break;
                                            case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.CommunicationsVersion:
                                                LastCommunicationSucceeded = false;
                                                LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
                                                bRet = false;
                                                bStopIt = true;
                                                break;
                                            // ErrorWritingFiles is the one upload code mapped to
                                            // FileError.
                                            case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.ErrorWritingFiles:
                                                LastCommunicationSucceeded = false;
                                                LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
                                                bRet = false;
                                                bStopIt = true;
                                                break;
                                            case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.UnknownError:
                                                LastCommunicationSucceeded = false;
                                                LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                                                bRet = false;
                                                bStopIt = true;
                                                break;
                                        }
                                    }

                                } while (lBytesRemaining > 0 && !bStopIt);
                            } //using (FileStream fs ...)
                        } //if (File.Exists(entry.strFileNameFullPath))
                    }
                    // Incremented for missing files too, so progress numbers follow positions in
                    // listFiles.
                    iFileCounter++;
                } //foreach(entry in listFiles)

                // Sends whatever is still queued. When every file was missing, nothing was queued
                // or sent, so the method returns false and the Last* fields keep the values
                // CreateConnection set.
                if (listReqFiles.Count > 0 && !bStopIt)
                {
                    req.Files = listReqFiles.ToArray();

                    DRAVEVEXPutFileBulkPutFileBulkReturnCodes iRet = _Client.PutFileBulk(Authentication, req);
                    switch (iRet)
                    {
                        case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.Success:
                            bRet = true;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                            LastCommunicationSucceeded = true;
                            break;
                        case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.DemoLimitReached:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
                            bRet = false;
                            break;
                        case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.DeviceNotAuthenticated:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                            bRet = false;
                            break;
                        case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.DeviceNotLicensed:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
                            bRet = false;
                            break;
                        case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.CommunicationsVersion:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
                            bRet = false;
                            break;
                        case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.ErrorWritingFiles:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
                            bRet = false;
                            break;
                        case DRAVEVEXPutFileBulkPutFileBulkReturnCodes.UnknownError:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                            bRet = false;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a local read error or a service fault, is recorded as
                // CouldNotConnect and makes the result false.
                LastCommunicationSucceeded = false;
                LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
                ErrorLogging.LogException("HelperPutFiles", ex);
                bRet = false;
            }
            return bRet;
        }

        #region "Script Program Functions"

        /// <summary>
        /// Replaces the contents of ProgramList with the server's list, only in the Success case,
        /// and returns true only then. On any other code the caller's list is left as it was.
        /// </summary>
        public bool GetProgramList(ITProgramCore Program, ref List<GetProgramEntry> ProgramList)
        {
            bool bRet = false;

            lock (_CommLock)
            {
                try
                {
                    CreateConnection();

                    DeviceAuthentication deviceAuth = BuildAuthentication();

                    DRAVEVEXGetProgramListGetProgramListResponse resp;

                    //make get program list call
                    DRAVEVEXGetProgramListGetProgramListReturnCodes iRet = _Client.GetProgramList(out resp, deviceAuth);
                    switch (iRet)
                    {
                        case DRAVEVEXGetProgramListGetProgramListReturnCodes.Success:
                            // Cleared only once the call has reported Success. If resp.ProgramList
                            // is null, the loop below throws and the catch records
                            // CouldNotConnect.
                            ProgramList.Clear();

                            foreach(DRAVEVEXGetProgramListGetProgramEntry e in resp.ProgramList)
                            {
                                GetProgramEntry le = new GetProgramEntry(e.strProgramFile, e.strProgramName, e.strProgramDescr, e.baProgramIcon);
                                ProgramList.Add(le);
                            }

                            LastCommunicationSucceeded = true;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;

                            bRet = true;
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

                        // UnknownError, DeviceNotAuthenticated and any other code become
                        // OtherError.
                        case DRAVEVEXGetProgramListGetProgramListReturnCodes.UnknownError:
                        case DRAVEVEXGetProgramListGetProgramListReturnCodes.DeviceNotAuthenticated:
                        default:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                            break;
                    }

                }
                catch (Exception ex)
                {
                    LastCommunicationSucceeded = false;
                    LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
                    ErrorLogging.LogException("GetProgramList", ex);
                }

                DisplayErrorNotificationIfRequired(Program);
            }

            return bRet;

        }
        #endregion

        #endregion

        /// <summary>
        /// Runs a named remote script for the current program and returns its response text. The
        /// program is identified by the file name of Program.sProgramFullPath. Every failure
        /// returns the empty string, so an empty response and a failure can only be told apart
        /// through LastCommunicationSucceeded.
        /// </summary>
        public string RemoteScript(TalnoVik.TalnoVik eng, string strFunctionName, string[] saParams)
        {
            string strRet = "";
            ITProgramCore Program = eng.Program;

            lock (_CommLock)
            {
                try
                {
                    CreateConnection();

                    DeviceAuthentication deviceAuth = BuildAuthentication();

                    DRAVEVEXRemoteScriptRemoteScriptRequest req = new DRAVEVEXRemoteScriptRemoteScriptRequest();
                    // Sends only the file name, without its folder, of the running program.
                    req.ProgramName = Path.GetFileName(Program.sProgramFullPath);
                    req.RemoteScriptName = strFunctionName;
                    req.saParameters = saParams;

                    DRAVEVEXRemoteScriptRemoteScriptResponse resp;

                    //make remote script call
                    DRAVEVEXRemoteScriptRemoteScriptReturnCodes iRet = _Client.RemoteScript(out resp, deviceAuth, req);

                    switch (iRet)
                    {
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.SuccessResponseReady:
                            strRet = resp.Response;
                            LastCommunicationSucceeded = true;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                            break;
                        // When the server defers the answer, the method polls
                        // RemoteScriptPollReady every two seconds with the first response's
                        // ResponseToken. It keeps holding _CommLock until a code other than
                        // SuccessResponseNotReady arrives.
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.SuccessResponseNotReady:
                            //this is ok, we've been asked to check back periodically
                            //wait for the response
                            bool bLoop = true;
                            while (bLoop)
                            {
                                //wait for 2 seconds
                                Thread.Sleep(2000);
                                DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest pollReq = new DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest();
                                DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse pollResp = new DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse();
                                pollReq.RequestToken = resp.ResponseToken;

                                //make remote script poll ready call
                                DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes iRetRSPR = _Client.RemoteScriptPollReady(out pollResp, deviceAuth, pollReq);
                                switch (iRetRSPR)
                                {
                                    case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.SuccessResponseReady:
                                        strRet = pollResp.Response;
                                        LastCommunicationSucceeded = true;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                                        bLoop = false;
                                        break;
                                    case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.SuccessResponseNotReady:
                                        break;
                                    case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.DemoLimitReached:
                                        LastCommunicationSucceeded = false;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
                                        bLoop = false;
                                        break;
                                    case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.DeviceNotLicensed:
                                        LastCommunicationSucceeded = false;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
                                        bLoop = false;
                                        break;
                                    default:
                                        //some type of error in the request
                                        LastCommunicationSucceeded = false;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                                        bLoop = false;
                                        break;
                                }
                            } //while loop to continue polling the server while the response is not ready
                            break;
                        // A missing script is reported as FileError rather than OtherError.
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.ScriptNotFound:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
                            break;
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.DemoLimitReached:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
                            break;
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.DeviceNotLicensed:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
                            break;
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.ServerNotConfiguredForProgram:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.ServerNotConfiguredForProgram;
                            break;
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.CommunicationsVersion:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
                            break;
                        // ProgramNotFound and UnknownError fall in with default as OtherError.
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.ProgramNotFound:
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.UnknownError:
                        default:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    LastCommunicationSucceeded = false;
                    LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
                    ErrorLogging.LogException("RemoteScript", ex);
                }
                DisplayErrorNotificationIfRequired(Program);
            }

            return strRet;
        }


        /// <summary>
        /// Same request, polling and code mapping as RemoteScript, except that the caller names the
        /// program and the script file explicitly and the server is asked to call FunctionName in
        /// that file. Returns the response text, or the empty string on failure.
        /// </summary>
        public string RemoteScriptFile(TalnoVik.TalnoVik eng, string strProgramName, string strFileName, string strFunctionName, string[] saParams)
        {
            string strRet = "";
            ITProgramCore Program = eng.Program;

            lock (_CommLock)
            {
                try
                {
                    CreateConnection();

                    DeviceAuthentication deviceAuth = BuildAuthentication();

                    DRAVEVEXRemoteScriptRemoteScriptFileRequest req = new DRAVEVEXRemoteScriptRemoteScriptFileRequest();
                    req.ProgramName = strProgramName;
                    req.RemoteScriptFile = strFileName;
                    req.FunctionName = strFunctionName;
                    req.saParameters = saParams;

                    DRAVEVEXRemoteScriptRemoteScriptResponse resp;

                    //make remote script call
                    DRAVEVEXRemoteScriptRemoteScriptReturnCodes iRet = _Client.RemoteScriptFile(out resp, deviceAuth, req);

                    switch (iRet)
                    {
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.SuccessResponseReady:
                            strRet = resp.Response;
                            LastCommunicationSucceeded = true;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                            break;
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.SuccessResponseNotReady:
                            //this is ok, we've been asked to check back periodically
                            //wait for the response
                            bool bLoop = true;
                            while (bLoop)
                            {
                                //wait for 2 seconds
                                Thread.Sleep(2000);
                                DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest pollReq = new DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest();
                                DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse pollResp = new DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse();
                                pollReq.RequestToken = resp.ResponseToken;

                                //make remote script poll ready call
                                DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes iRetRSPR = _Client.RemoteScriptPollReady(out pollResp, deviceAuth, pollReq);
                                switch (iRetRSPR)
                                {
                                    case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.SuccessResponseReady:
                                        strRet = pollResp.Response;
                                        LastCommunicationSucceeded = true;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                                        bLoop = false;
                                        break;
                                    case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.SuccessResponseNotReady:
                                        break;
                                    case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.DemoLimitReached:
                                        LastCommunicationSucceeded = false;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
                                        bLoop = false;
                                        break;
                                    case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.DeviceNotLicensed:
                                        LastCommunicationSucceeded = false;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
                                        bLoop = false;
                                        break;
                                    default:
                                        //some type of error in the request
                                        LastCommunicationSucceeded = false;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                                        bLoop = false;
                                        break;
                                }
                            } //while loop to continue polling the server while the response is not ready
                            break;
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.ScriptNotFound:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
                            break;
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.DemoLimitReached:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
                            break;
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.DeviceNotLicensed:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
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
                catch (Exception ex)
                {
                    LastCommunicationSucceeded = false;
                    LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
                    ErrorLogging.LogException("RemoteScriptFile", ex);
                }
                DisplayErrorNotificationIfRequired(Program);
            }

            return strRet;
        }

        /// <summary>
        /// Runs a remote function whose response is the name of a file on the server, then
        /// downloads that file to strDeviceFile under ITBDirectory through HelperGetFileBulk with
        /// an empty token. Returns "1" when the download succeeded and "0" otherwise.
        /// </summary>
        public string RemoteScriptReturnFile(TalnoVik.TalnoVik eng, string strDeviceFile, string strFunctionName, string[] saParams)
        {
            // Stays "0" unless the download below succeeds.
            string strRet = "0";
            string strResponse = "";
            bool bResponse = false;
            ITProgramCore Program = eng.Program;

            lock (_CommLock)
            {
                try
                {
                    CreateConnection();

                    DeviceAuthentication deviceAuth = BuildAuthentication();

                    DRAVEVEXRemoteScriptRemoteScriptReturnFileRequest req = new DRAVEVEXRemoteScriptRemoteScriptReturnFileRequest();
                    req.ProgramName = Path.GetFileName(Program.sProgramFullPath);
                    req.FunctionName = strFunctionName;
                    req.saParameters = saParams;

                    DRAVEVEXRemoteScriptRemoteScriptResponse resp;

                    //make remote script call
                    DRAVEVEXRemoteScriptRemoteScriptReturnCodes iRet = _Client.RemoteScriptReturnFile(out resp, deviceAuth, req);

                    switch (iRet)
                    {
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.SuccessResponseReady:
                            strResponse = resp.Response;
                            bResponse = true;
                            LastCommunicationSucceeded = true;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                            break;
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.SuccessResponseNotReady:
                            //this is ok, we've been asked to check back periodically
                            //wait for the response
                            bool bLoop = true;
                            while (bLoop)
                            {
                                //wait for 2 seconds
                                Thread.Sleep(2000);
                                DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest pollReq = new DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest();
                                DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse pollResp = new DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse();
                                pollReq.RequestToken = resp.ResponseToken;

                                //make remote script poll ready call
                                DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes iRetRSPR = _Client.RemoteScriptPollReady(out pollResp, deviceAuth, pollReq);
                                switch (iRetRSPR)
                                {
                                    case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.SuccessResponseReady:
                                        strResponse = pollResp.Response;
                                        bResponse = true;
                                        LastCommunicationSucceeded = true;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                                        bLoop = false;
                                        break;
                                    case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.SuccessResponseNotReady:
                                        break;
                                    case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.DemoLimitReached:
                                        LastCommunicationSucceeded = false;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
                                        bLoop = false;
                                        break;
                                    case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.DeviceNotLicensed:
                                        LastCommunicationSucceeded = false;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
                                        bLoop = false;
                                        break;
                                    default:
                                        //some type of error in the request
                                        LastCommunicationSucceeded = false;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                                        bLoop = false;
                                        break;
                                }
                            } //while loop to continue polling the server while the response is not ready
                            break;
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.ScriptNotFound:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
                            break;
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.DemoLimitReached:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
                            break;
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.DeviceNotLicensed:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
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

                    // bResponse is true only after a ready answer, immediate or polled. The
                    // response string is passed as the server-side file name and strDeviceFile as
                    // the local target.
                    if (bResponse)
                    {
                        //get file
                        if (HelperGetFileBulk(deviceAuth, Path.GetFileName(Program.sProgramFullPath), new string[] { strResponse }, new string[] { strDeviceFile }, new long[1], "", null))
                        {
                            //tell the server the transfer is complete
                            DRAVEVEXRemoteScriptRemoteScriptCompleteRequest complete = new DRAVEVEXRemoteScriptRemoteScriptCompleteRequest();
                            // Uses the token from the first response, also when the ready answer
                            // came from a poll.
                            complete.ResponseToken = resp.ResponseToken;
                            var iRetRSC = _Client.RemoteScriptComplete(deviceAuth, complete);
                            switch (iRetRSC)
                            {
                                case DRAVEVEXRemoteScriptRemoteScriptCompleteReturnCodes.Success:
                                // TokenNotFound from the Complete call is treated as success too.
                                case DRAVEVEXRemoteScriptRemoteScriptCompleteReturnCodes.TokenNotFound:
                                    //success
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
                                case DRAVEVEXRemoteScriptRemoteScriptCompleteReturnCodes.DeviceNotAuthenticated:
                                default:
                                    LastCommunicationSucceeded = false;
                                    LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                                    break;
                            }

                            // Set once the download succeeded, whatever the Complete call
                            // returned; the Complete outcome shows only in the Last* fields.
                            strRet = "1";
                        } //if bRet from get file
                    } //if bResponse from remote call

                }
                catch (Exception ex)
                {
                    LastCommunicationSucceeded = false;
                    LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
                    ErrorLogging.LogException("RemoteScriptReturnFile", ex);
                }
                DisplayErrorNotificationIfRequired(Program);
            }

            return strRet;
        }
		
        /// <summary>
        /// Asks the server to call MethodName in AssemblyName for the current program, with the
        /// same deferred-answer polling and code mapping as RemoteScript. Returns the response
        /// text, or the empty string on failure.
        /// </summary>
        public string RemoteAssemblyCall(TalnoVik.TalnoVik eng, string strAssemblyName, string strMethodName, string[] saParams)
        {
            string strRet = "";
            ITProgramCore Program = eng.Program;

            lock (_CommLock)
            {
                try
                {
                    CreateConnection();

                    DeviceAuthentication deviceAuth = BuildAuthentication();

                    DRAVEVEXRemoteScriptRemoteAssemblyCallRequest req = new DRAVEVEXRemoteScriptRemoteAssemblyCallRequest();
                    req.ProgramName = Path.GetFileName(Program.sProgramFullPath);
                    req.AssemblyName = strAssemblyName;
					req.MethodName = strMethodName;
                    req.saParameters = saParams;

                    DRAVEVEXRemoteScriptRemoteScriptResponse resp;

                    //make remote assembly call
                    DRAVEVEXRemoteScriptRemoteScriptReturnCodes iRet = _Client.RemoteAssemblyCall(out resp, deviceAuth, req);

                    switch (iRet)
                    {
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.SuccessResponseReady:
                            strRet = resp.Response;
                            LastCommunicationSucceeded = true;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                            break;
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.SuccessResponseNotReady:
                            //this is ok, we've been asked to check back periodically
                            //wait for the response
                            bool bLoop = true;
                            while (bLoop)
                            {
                                //wait for 2 seconds
                                Thread.Sleep(2000);
                                DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest pollReq = new DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest();
                                DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse pollResp = new DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse();
                                pollReq.RequestToken = resp.ResponseToken;

                                //make remote script poll ready call
                                DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes iRetRSPR = _Client.RemoteScriptPollReady(out pollResp, deviceAuth, pollReq);
                                switch (iRetRSPR)
                                {
                                    case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.SuccessResponseReady:
                                        strRet = pollResp.Response;
                                        LastCommunicationSucceeded = true;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                                        bLoop = false;
                                        break;
                                    case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.SuccessResponseNotReady:
                                        break;
                                    case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.DemoLimitReached:
                                        LastCommunicationSucceeded = false;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
                                        bLoop = false;
                                        break;
                                    case DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes.DeviceNotLicensed:
                                        LastCommunicationSucceeded = false;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
                                        bLoop = false;
                                        break;
                                    default:
                                        //some type of error in the request
                                        LastCommunicationSucceeded = false;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                                        bLoop = false;
                                        break;
                                }
                            } //while loop to continue polling the server while the response is not ready
                            break;
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.ScriptNotFound:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
                            break;
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.DemoLimitReached:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
                            break;
                        case DRAVEVEXRemoteScriptRemoteScriptReturnCodes.DeviceNotLicensed:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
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
                catch (Exception ex)
                {
                    LastCommunicationSucceeded = false;
                    LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
                    ErrorLogging.LogException("RemoteAssemblyCall", ex);
                }
                DisplayErrorNotificationIfRequired(Program);
            }

            return strRet;
        }


        /// <summary>
        /// Asks the server for the version string of the named file for the current program, in one
        /// call without polling. Returns the empty string on any failure.
        /// </summary>
        public string RemoteGetITBVersion(TalnoVik.TalnoVik eng, string strITB)
        {
            string strRet = "";
            ITProgramCore Program = eng.Program;

            lock (_CommLock)
            {
                try
                {
                    CreateConnection();

                    DeviceAuthentication deviceAuth = BuildAuthentication();

                    DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionRequest req = new DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionRequest();
                    req.ProgramName = Path.GetFileName(Program.sProgramFullPath);
                    req.ITBFileName = strITB;

                    DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionResponse resp;

                    //make remote get version call
                    DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionReturnCodes iRet = _Client.RemoteGetITBVersion(out resp, deviceAuth, req);

                    switch (iRet)
                    {
                        case DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionReturnCodes.Success:
                            strRet = resp.Response;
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
                catch (Exception ex)
                {
                    LastCommunicationSucceeded = false;
                    LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
                    ErrorLogging.LogException("RemoteGetITBVersion", ex);
                }
                DisplayErrorNotificationIfRequired(Program);
            }

            return strRet;
        }

        /// <summary>
        /// One call for the server's version string, without polling. Unlike the other remote calls
        /// it accepts a null Program and then sends an empty program name.
        /// </summary>
        public string RemoteGetOmniServerVersion(TalnoVik.TalnoVik eng)
        {
            string strRet = "";
            ITProgramCore Program = eng.Program;

            lock (_CommLock)
            {
                try
                {
                    CreateConnection();

                    DeviceAuthentication deviceAuth = BuildAuthentication();

                    DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionRequest req = new DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionRequest();
                    req.ProgramName = Program != null ? Path.GetFileName(Program.sProgramFullPath) : "";

                    DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionResponse resp;

                    //make remote get server version call
                    DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionReturnCodes iRet = _Client.RemoteGetOmniServerVersion(out resp, deviceAuth, req);

                    switch (iRet)
                    {
                        case DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionReturnCodes.Success:
                            strRet = resp.Response;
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
                catch (Exception ex)
                {
                    LastCommunicationSucceeded = false;
                    LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
                    ErrorLogging.LogException("RemoteGetOmniServerVersion", ex);
                }
                DisplayErrorNotificationIfRequired(Program);
            }

            return strRet;
        }

		
        /// <summary>
        /// Asks the server for the time and sets the device clock from it. Returns "1" only when
        /// GlobalHardware.SetClock reports success, and "0" otherwise.
        /// </summary>
        public string RemoteSetClock(TalnoVik.TalnoVik eng)
        {
            string strRet = "0";
            ITProgramCore Program = eng.Program;

            lock (_CommLock)
            {
                try
                {
                    CreateConnection();

                    DeviceAuthentication deviceAuth = BuildAuthentication();

                    DRAVEVEXRemoteSetClockRemoteSetClockRequest req = new DRAVEVEXRemoteSetClockRemoteSetClockRequest();
                    req.ProgramName = Path.GetFileName(Program.sProgramFullPath);

                    DRAVEVEXRemoteSetClockRemoteSetClockResponse resp;

                    //make remote set clock call
                    DRAVEVEXRemoteSetClockRemoteSetClockReturnCodes iRet = _Client.RemoteSetClock(out resp, deviceAuth, req);

                    switch (iRet)
                    {
                        case DRAVEVEXRemoteSetClockRemoteSetClockReturnCodes.Success:
                            {//resp.Response is yyyymmddhhnnss format
                                // Characters 0-3 are read as the year, 4-5 month, 6-7 day, 8-9
                                // hour, 10-11 minute and 12-13 second, and any characters after
                                // those are ignored. A shorter response still counts as a
                                // successful call but leaves the result "0". A field out of range,
                                // such as month 13, makes the DateTime constructor throw, which
                                // the catch records as CouldNotConnect.
                                if(resp.Response.Length >= 14)
                                {
                                    int iYear = GlobalHelpers.SafeInt(resp.Response.Substring(0, 4));
                                    int iMonth = GlobalHelpers.SafeInt(resp.Response.Substring(4, 2));
                                    int iDay = GlobalHelpers.SafeInt(resp.Response.Substring(6, 2));
                                    int iHour = GlobalHelpers.SafeInt(resp.Response.Substring(8, 2));
                                    int iMinute = GlobalHelpers.SafeInt(resp.Response.Substring(10, 2));
                                    int iSecond = GlobalHelpers.SafeInt(resp.Response.Substring(12, 2));
                                    DateTime dtNow = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond);

                                    // The return value depends only on SetClock; the communication
                                    // itself is recorded as successful either way.
                                    if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.SetClock(dtNow))
                                        strRet = "1";
                                }

                                LastCommunicationSucceeded = true;
                                LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                                break;
                            }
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
                catch (Exception ex)
                {
                    LastCommunicationSucceeded = false;
                    LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
                    ErrorLogging.LogException("RemoteSetClock", ex);
                }
                DisplayErrorNotificationIfRequired(Program);
            }

            return strRet;
        }
		
        /// <summary>
        /// Sends the connection string and statement text unchanged to the server, for the current
        /// program, in one call without polling. Returns the server's response string, or the empty
        /// string on failure.
        /// </summary>
        public string RemoteSQL(TalnoVik.TalnoVik eng, string strConnectionString, string strSQL)
        {
            string strRet = "";
            ITProgramCore Program = eng.Program;

            lock (_CommLock)
            {
                try
                {
                    CreateConnection();

                    DeviceAuthentication deviceAuth = BuildAuthentication();

                    DRAVEVEXRemoteSQLRemoteSQLRequest req = new DRAVEVEXRemoteSQLRemoteSQLRequest();
                    req.ProgramName = Path.GetFileName(Program.sProgramFullPath);
					req.ConnectionString = strConnectionString;
					req.SQLStatement = strSQL;

                    DRAVEVEXRemoteSQLRemoteSQLResponse resp;

                    //make remote SQL call
                    DRAVEVEXRemoteSQLRemoteSQLReturnCodes iRet = _Client.RemoteSQL(out resp, deviceAuth, req);

                    switch (iRet)
                    {
                        case DRAVEVEXRemoteSQLRemoteSQLReturnCodes.Success:
                            strRet = resp.Response;
                            LastCommunicationSucceeded = true;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                            break;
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
                catch (Exception ex)
                {
                    LastCommunicationSucceeded = false;
                    LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
                    ErrorLogging.LogException("RemoteSQL", ex);
                }
                DisplayErrorNotificationIfRequired(Program);
            }

            return strRet;
        }
		
        /// <summary>
        /// Asks the server to build a validation result for one file and match list, and returns
        /// the record count the server reports, or 0 on failure. The result can come back in three
        /// ways: as a file name to download, inline as a gzip block written straight to disk, or
        /// after polling, which then also downloads.
        /// </summary>
        public int CreateValidationRemote(TalnoVik.TalnoVik eng, string strValidationFileName, EvneNex.ValidationFiles.ITValidationMatchList MatchList, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
        {
            int iRet = 0;
            string strRetFileName = "";
            bool bRetFile = false;
            ITProgramCore Program = eng.Program;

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

                    DeviceAuthentication deviceAuth = BuildAuthentication();

                    DRAVEVEXCreateValidationRemoteCreateValidationRemoteRequest req = new DRAVEVEXCreateValidationRemoteCreateValidationRemoteRequest();
                    req.ProgramName = Path.GetFileName(Program.sProgramFullPath);
                    req.FileName = strValidationFileName;
                    // The arrays are parallel: saFields[i] holds MatchList[i].Key and saValues[i]
                    // holds its Value.
                    req.saFields = new string[MatchList.Count];
                    req.saValues = new string[MatchList.Count];


                    DRAVEVEXCreateValidationRemoteCreateValidationRemoteResponse resp;

                    //make create validation remote call
                    DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes iRetLookup;

                    //build the match search parameters
                    for (int i = 0; i < MatchList.Count; i++)
                    {
                        EvneNex.ValidationFiles.ITValidationMatchParam param = MatchList[i];
                        req.saFields[i] = param.Key;
                        req.saValues[i] = param.Value;
                    }

                    iRetLookup = _Client.CreateValidationRemote(out resp, deviceAuth, req);

                    switch (iRetLookup)
                    {
                        case DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes.SuccessResponseReady:
                            strRetFileName = resp.ResponseFileName;
                            iRet = resp.NumRecords;
                            bRetFile = true;
                            LastCommunicationSucceeded = true;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                            break;
                        // The inline case writes the file itself and leaves bRetFile false, so no
                        // bulk download or Complete call follows.
                        case DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes.SuccessFileReturned:
                            {
                                // The block is inflated before the name check. When the converted
                                // path lies outside ITBDirectory, the break leaves the switch
                                // before the file is written or the record count is taken.
                                // FileMode.Create below replaces any existing file of that name.
                                byte[] ba = DecompressBlock(resp.FileBlock);
                                strRetFileName = Program.ConvertPathToITBPath(resp.ResponseFileName, true);
                                if (!IsInsideITBDirectory(new string[] { strRetFileName }))
                                {
                                    LastCommunicationSucceeded = false;
                                    LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
                                    break;
                                }
                                iRet = resp.NumRecords;
                                using (FileStream fs = new FileStream(strRetFileName, FileMode.Create, FileAccess.Write))
                                {
                                    fs.Write(ba, 0, ba.Length);
                                }
                                LastCommunicationSucceeded = true;
                                LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                                break;
                            }
                        // Polling uses the first response's ResponseToken; a ready poll supplies
                        // the file name and the record count.
                        case DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes.SuccessResponseNotReady:
                            //this is ok, we've been asked to check back periodically
                            //wait for the response
                            bool bLoop = true;
                            while (bLoop)
                            {
                                //wait for 2 seconds
                                Thread.Sleep(2000);
                                DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyRequest pollReq = new DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyRequest();
                                DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyResponse pollResp = new DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyResponse();
                                pollReq.RequestToken = resp.ResponseToken;

                                //make create validation remote poll ready call
                                DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyReturnCodes iRetRSPR = _Client.CreateValidationRemotePollReady(out pollResp, deviceAuth, pollReq);
                                switch (iRetRSPR)
                                {
                                    case DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyReturnCodes.SuccessResponseReady:
                                        strRetFileName = pollResp.ResponseFileName;
                                        iRet = pollResp.NumRecords;
                                        bRetFile = true;
                                        LastCommunicationSucceeded = true;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                                        bLoop = false;
                                        break;
                                    case DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyReturnCodes.SuccessResponseNotReady:
                                        break;
                                    case DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyReturnCodes.DemoLimitReached:
                                        LastCommunicationSucceeded = false;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
                                        bLoop = false;
                                        break;
                                    case DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyReturnCodes.DeviceNotLicensed:
                                        LastCommunicationSucceeded = false;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
                                        bLoop = false;
                                        break;
                                    default:
                                        //some type of error in the request
                                        LastCommunicationSucceeded = false;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                                        bLoop = false;
                                        break;
                                }
                            } //while loop to continue polling the server while the response is not ready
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
                        // A missing validation file maps to FileError.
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

                    //if the response is ready, get the file from the server
                    if (bRetFile && !IsInsideITBDirectory(new string[] { Program.ConvertPathToITBPath(strRetFileName, true) }))
                    {
                        LastCommunicationSucceeded = false;
                        LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
                        bRetFile = false;
                    }
                    // Downloads using the server's name as the request name and the converted
                    // local path as the target, then sends Complete with the first response's
                    // token; TokenNotFound from Complete also counts as success. The record count
                    // was already set before this step and does not depend on it.
                    if (bRetFile)
                    {
                        //get file
                        if (HelperGetFileBulk(deviceAuth, Path.GetFileName(Program.sProgramFullPath), new string[] { strRetFileName }, new string[] { Program.ConvertPathToITBPath(strRetFileName, true) }, new long[1], resp.ResponseToken, delProgress))
                        {
                            //tell the server the transfer is complete
                            DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteRequest complete = new DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteRequest();
                            complete.ResponseToken = resp.ResponseToken;
                            var iRetRSC = _Client.CreateValidationRemoteComplete(deviceAuth, complete);
                            switch (iRetRSC)
                            {
                                case DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes.SuccessProcessingComplete:
                                case DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes.TokenNotFound:
                                    //success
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
                                case DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes.DeviceNotAuthenticated:
                                default:
                                    LastCommunicationSucceeded = false;
                                    LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                                    break;
                            }
                        } //if bRet from get file
                    }
                }
                catch (Exception ex)
                {
                    LastCommunicationSucceeded = false;
                    LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
                    ErrorLogging.LogException("CreateValidationRemote", ex);
                }
                _delBackgroundProgress = null;
                DisplayErrorNotificationIfRequired(Program);
            }

            return iRet;
        }
		
        /// <summary>
        /// Sends every pending _dtCVRB entry in one request, as one entry per distinct file with
        /// its match pairs, then downloads all result files in one HelperGetFileBulk run and sends
        /// Complete. Callers fill the batch first with CreateValidationRemoteBulkInitialize and
        /// CreateValidationRemoteBulkAddEntry. The outcome is reported through the Last* fields.
        /// </summary>
        public int CreateValidationRemoteBulk(TalnoVik.TalnoVik eng, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
        {
            int iRet = 0;
            bool bRetFile = false;
            List<DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequestEntry> listRequests = new List<DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequestEntry>();
            ITProgramCore Program = eng.Program;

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

                    DeviceAuthentication deviceAuth = BuildAuthentication();

                    DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequest req = new DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequest();

                    string[] saFileList = CreateValidationRemoteBulkGetFileList();
                    // An empty batch succeeds without a service call, although the connection has
                    // already been set up.
                    if (saFileList.Length > 0)
                    {
                        DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkResponse resp;

                        //make create validation remote bulk call
                        DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes iRetLookup;

                        //build the match search parameters

                        for (int i = 0; i < saFileList.Length; i++)
                        {
                            DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequestEntry file = new DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequestEntry();
                            listRequests.Add(file);

                            string strFile = saFileList[i];
                            file.FileName = strFile;
                            file.ProgramName = Path.GetFileName(Program.sProgramFullPath);

                            string[] saField;
                            string[] saValue;
                            // Rows of a file whose match field is empty add no pairs, so such a
                            // file is requested with empty arrays.
                            CreateValidationRemoteBulkGetMatchFieldLists(strFile, out saField, out saValue);
                            file.saFields = saField;
                            file.saValues = saValue;
                        }

                        req.Files = listRequests.ToArray();

                        string[] saRetFileNames = null;

                        // The ResponseToken from this call is the one used for polling,
                        // downloading and completing.
                        iRetLookup = _Client.CreateValidationRemoteBulk(out resp, deviceAuth, req);

                        switch (iRetLookup)
                        {
                            case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes.SuccessResponseReady:
                                saRetFileNames = resp.FileNames;
                                bRetFile = true;
                                LastCommunicationSucceeded = true;
                                LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                                break;
                            case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes.SuccessResponseNotReady:
                                //this is ok, we've been asked to check back periodically
                                //wait for the response
                                bool bLoop = true;
                                while (bLoop)
                                {
                                    //wait for 2 seconds
                                    Thread.Sleep(2000);
                                    DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyRequest pollReq = new DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyRequest();
                                    DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyResponse pollResp = new DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyResponse();
                                    pollReq.RequestToken = resp.ResponseToken;

                                    //make create validation remote bulk poll ready call
                                    DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyReturnCodes iRetRSPR = _Client.CreateValidationRemoteBulkPollReady(out pollResp, deviceAuth, pollReq);
                                    switch (iRetRSPR)
                                    {
                                        case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyReturnCodes.SuccessResponseReady:
                                            saRetFileNames = pollResp.FileNames;
                                            bRetFile = true;
                                            LastCommunicationSucceeded = true;
                                            LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                                            bLoop = false;
                                            break;
                                        case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyReturnCodes.SuccessResponseNotReady:
                                            break;
                                        case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyReturnCodes.DemoLimitReached:
                                            LastCommunicationSucceeded = false;
                                            LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
                                            bLoop = false;
                                            break;
                                        case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyReturnCodes.DeviceNotLicensed:
                                            LastCommunicationSucceeded = false;
                                            LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
                                            bLoop = false;
                                            break;
                                        default:
                                            //some type of error in the request
                                            LastCommunicationSucceeded = false;
                                            LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                                            bLoop = false;
                                            break;
                                    }
                                } //while loop to continue polling the server while the response is not ready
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
                            case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes.CommunicationsVersion:
                                LastCommunicationSucceeded = false;
                                LastCommunicationErrorCode = CommunicationsErrorCodes.CommunicationsVersion;
                                break;
                            // Here ProgramNotFound and UnableToLoadProgram map to FileError, while
                            // most other operations map them to OtherError.
                            case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes.ProgramNotFound:
                            case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes.UnableToLoadProgram:
                                LastCommunicationSucceeded = false;
                                LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
                                break;
                            case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes.UnknownError:
                            case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes.DeviceNotAuthenticated:
                            default:
                                LastCommunicationSucceeded = false;
                                LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                                break;
                        }

                        //if the response is ready, get the files from the server
                        if (bRetFile)
                        {
                            //prepend the iTHardwareBase directory to each of the file names returned for local directory
                            string[] saLocalFileNames = new string[saRetFileNames.Length];
                            // Each server name is converted to its local ITB path. The local names
                            // are checked together, and one outside ITBDirectory cancels the whole
                            // download with FileError.
                            for (int i = 0; i < saRetFileNames.Length; i++)
                                saLocalFileNames[i] = Program.ConvertPathToITBPath(saRetFileNames[i], true);

                            if (!IsInsideITBDirectory(saLocalFileNames))
                            {
                                LastCommunicationSucceeded = false;
                                LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
                            }
                            //get file
                            else if (HelperGetFileBulk(deviceAuth, Path.GetFileName(Program.sProgramFullPath), saRetFileNames, saLocalFileNames, new long[saRetFileNames.Length], resp.ResponseToken, delProgress))
                            {
                                //tell the server the transfer is complete
                                DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteRequest complete = new DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteRequest();
                                complete.ResponseToken = resp.ResponseToken;
                                var iRetRSC = _Client.CreateValidationRemoteBulkComplete(deviceAuth, complete);
                                switch (iRetRSC)
                                {
                                    case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteReturnCodes.SuccessProcessingComplete:
                                    case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteReturnCodes.TokenNotFound:
                                        //success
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
                                    case DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteReturnCodes.DeviceNotAuthenticated:
                                    default:
                                        LastCommunicationSucceeded = false;
                                        LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                                        break;
                                }
                            } //if bRet from get file

                        }
                    }
                    else
                    {//0 files, no match fields
                        LastCommunicationSucceeded = true;
                        LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                    }
                }
                catch (Exception ex)
                {
                    LastCommunicationSucceeded = false;
                    LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
                    ErrorLogging.LogException("CreateValidationRemoteBulk", ex);
                }
                _delBackgroundProgress = null;
                DisplayErrorNotificationIfRequired(Program);
            }

            return iRet;
        }



        /// <summary>
        /// Forwards to the ITProgramCore overload with eng.Program.
        /// </summary>
        public bool SendCollectedData(TalnoVik.TalnoVik eng,
            string strITBXFullPath, bool bQuiet, EvneNex.ValidationFiles.ITValidationMatchList MatchList, bool bDeleteAfterSend, FilesProgressDelegate delProgress, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
        {
            return SendCollectedData(eng.Program, strITBXFullPath, bQuiet, MatchList, bDeleteAfterSend, delProgress, delBackgroundProgress);
        }

        /// <summary>
        /// Uploads collected data for a program and then has the server process it. The order is:
        /// clone the records selected by MatchList, CollectedDataStart, upload the clone with image
        /// files, the GPS track and possibly the program file, delete the clone,
        /// CollectedDataComplete with polling, and finally delete or mark the sent data. Returns
        /// true once the server reports that processing has finished.
        /// </summary>
        public bool SendCollectedData(ITProgramCore Program,
            string strITBXFullPath, bool bQuiet, EvneNex.ValidationFiles.ITValidationMatchList MatchList, bool bDeleteAfterSend, FilesProgressDelegate delProgress, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
        {
            bool bRet = false;

            lock (_CommLock)
            {
                try
                {
                    // A progress delegate passed in directly takes precedence over the background
                    // delegate, as in OmniLoadProgram.
                    if (delProgress == null && delBackgroundProgress != null)
                    {
                        delProgress = new FilesProgressDelegate(PrivateLoadProgramProgressDelegate);
                        _delBackgroundProgress = delBackgroundProgress;
                    }

                    CreateConnection();

                    DeviceAuthentication deviceAuth = BuildAuthentication();

                    //requires a clone
                    string strBaseFileName = Path.GetFileNameWithoutExtension(strITBXFullPath);
                    string strBaseDirectory = Path.GetDirectoryName(strITBXFullPath);
                    CollectedDataSQLite collected = new CollectedDataSQLite();
                    // A failed clone ends the operation with FileError before any start call.
                    if (collected.CloneCollectedDataForSend(strBaseFileName, strBaseDirectory, MatchList))
                    {
                        DRAVEVEXCollectedDataCollectedDataStartRequest req = new DRAVEVEXCollectedDataCollectedDataStartRequest();
                        req.ProgramName = Path.GetFileName(strITBXFullPath);
                        // Version and save time are the design values of the program, not its
                        // running values.
                        req.ProgramVersion = Program.ITBVersion.DesignValue;
                        req.ProgramSaveDT = Program.ITBLastSaveDT.DesignValue;

                        DRAVEVEXCollectedDataCollectedDataStartResponse resp;

                        //make collected data start call
                        DRAVEVEXCollectedDataCollectedDataStartReturnCodes iRet = _Client.CollectedDataStart(out resp, deviceAuth, req);

                        switch (iRet)
                        {
                            case DRAVEVEXCollectedDataCollectedDataStartReturnCodes.Success:

                                bool bStartSuccess = false;

                                List<PutFileEntry> files = new List<PutFileEntry>();
                                //add clone file first
                                string strCollectedFile = (CollectedDataSQLite.GetCollectedDataFileName(strBaseFileName, strBaseDirectory));
                                // The clone path depends only on the directory, and the clone is
                                // uploaded under the name of the collected-data file it was copied
                                // from.
                                string strCloneFile = CollectedDataSQLite.GetCloneDataFileName(strBaseDirectory);
                                files.Add(new PutFileEntry(strCloneFile, Path.GetFileName(strCollectedFile)));

                                //get image files from clone that need to be sent
                                foreach (string strStdField in Program.ClientGetImageFieldList())
                                {
                                    // For each image field, the image files referenced by the
                                    // cloned records are queued with their full local path and
                                    // their bare file name.
                                    List<string> listIF = collected.LookupImageFilesFromClone(strBaseFileName, strCloneFile, strStdField);
                                    foreach (string strIF in listIF)
                                    {//translate to full paths
                                        files.Add(new PutFileEntry(Program.ConvertPathToITBPath(strIF, true), Path.GetFileName(strIF)));
                                    }
                                }

                                string strGPSFile = "";
                                // The GPS track is included only when SendInterval is 0. Its name
                                // is the program file name with extension "trk" when the program
                                // keeps its own track file, otherwise the shared
                                // ITGPSFilter.GPSFileName. The name goes into the Complete request
                                // even when the file does not exist and was not uploaded.
                                if (Program.gpsTrackingCfg.SendInterval.RunningValue == 0)
                                {//if the GPS tracking information is sent with every collection, then we send this local GPS file
                                    if (Program.gpsTrackingCfg.ProgramSpecificDataFile.RunningValue)
                                        strGPSFile = Path.ChangeExtension(Program.sProgramFileName, "trk");
                                    else
                                        strGPSFile = ITGPSFilter.GPSFileName;

                                    //add gps points file second
                                    string strGPSFullPath = Program.ConvertPathToITBPath(strGPSFile, true);
                                    if (File.Exists(strGPSFullPath))
                                        files.Add(new PutFileEntry(strGPSFullPath, strGPSFile));
                                }

                                // Queued with bDeleteAfterSend false, so the cleanup loop below
                                // never deletes the program file.
                                if (resp.ProgramDifferentVersion)
                                {//send the program too, but don't delete it afterwards
                                    files.Add(new PutFileEntry(Program.sProgramFullPath, Path.GetFileName(Program.sProgramFullPath), false));
                                }

                                //send the files from the device
                                if (HelperPutFilesBulk(deviceAuth, Path.GetFileName(strITBXFullPath), files, resp.RequestToken, delProgress))
                                    bStartSuccess = true;


                                // The clone is deleted after the upload attempt, whether or not
                                // the upload succeeded; a failed delete is only logged.
                                try
                                {
                                    if (File.Exists(strCloneFile))
                                        File.Delete(strCloneFile);
                                }
                                catch (Exception ex) { ErrorLogging.LogException("SendCollectedData - DeleteFile - " + strCloneFile, ex); }

                                //all of the files are sent, so call "complete"
                                if (bStartSuccess)
                                {
                                    DRAVEVEXCollectedDataCollectedDataCompleteRequest complete = new DRAVEVEXCollectedDataCollectedDataCompleteRequest();
                                    complete.ProgramName = Path.GetFileName(strITBXFullPath);
                                    complete.RequestToken = resp.RequestToken;

                                    // LocalITBX is true exactly when the program file was part of
                                    // the upload.
                                    complete.LocalITBX = resp.ProgramDifferentVersion;
                                    complete.GPSTrackingFile = strGPSFile;
                                    DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes iRetColC = _Client.CollectedDataComplete(deviceAuth, complete);
                                    switch (iRetColC)
                                    {
                                        case DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes.SuccessProcessingComplete:
                                            bRet = true;
                                            LastCommunicationSucceeded = true;
                                            LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                                            break;
                                        // Processing is polled every two seconds with the start
                                        // token until a code other than SuccessResponseNotReady
                                        // arrives; only SuccessResponseReady sets bRet.
                                        case DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes.SuccessProcessingNotComplete:
                                            //this is ok, we've been asked to check back periodically
                                            //wait for the response
                                            bool bLoop = true;
                                            while (bLoop)
                                            {
                                                //wait for 2 seconds
                                                Thread.Sleep(2000);
                                                DRAVEVEXCollectedDataCollectedDataProcessPollReadyRequest pollReq = new DRAVEVEXCollectedDataCollectedDataProcessPollReadyRequest();
                                                pollReq.RequestToken = resp.RequestToken;

                                                //make collected data process poll ready call
                                                DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes iRetRSPR = _Client.CollectedDataProcessPollReady(deviceAuth, pollReq);
                                                switch (iRetRSPR)
                                                {
                                                    case DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes.SuccessResponseReady:
                                                        bRet = true;
                                                        LastCommunicationSucceeded = true;
                                                        LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                                                        bLoop = false;
                                                        break;
                                                    case DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes.SuccessResponseNotReady:
                                                        break;
                                                    case DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes.DemoLimitReached:
                                                        LastCommunicationSucceeded = false;
                                                        LastCommunicationErrorCode = CommunicationsErrorCodes.DemoLimitReached;
                                                        bLoop = false;
                                                        break;
                                                    case DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes.DeviceNotLicensed:
                                                        LastCommunicationSucceeded = false;
                                                        LastCommunicationErrorCode = CommunicationsErrorCodes.DeviceNotLicensed;
                                                        bLoop = false;
                                                        break;
                                                    default:
                                                        //some type of error in the request
                                                        LastCommunicationSucceeded = false;
                                                        LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                                                        bLoop = false;
                                                        break;
                                                }
                                            } //while loop to continue polling the server while processing is not complete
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
                                        case DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes.UnknownError:
                                        case DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes.ProgramNotFound:
                                        case DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes.UnableToLoadProgram:
                                        case DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes.DeviceNotAuthenticated:
                                        default:
                                            LastCommunicationSucceeded = false;
                                            LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                                            break;
                                    }


                                    //for delete or not purposes, bRet indicates SOME sort of success, but not full success
                                    if (bRet)
                                    {
                                        // Local cleanup runs only after the server reported that
                                        // processing finished. With bDeleteAfterSend, the
                                        // collected data is deleted; when no records remain, the
                                        // collected file is deleted and
                                        // ClientSaveCollectedDataRecord(false, true) runs; then
                                        // every queued file flagged for deletion is removed, each
                                        // failure only logged. Without it, UpdateSentCollect is
                                        // called for the same file instead.
                                        if (bDeleteAfterSend)
                                        {
                                            {//delete collected data
                                                // A non-empty MatchList goes through
                                                // DeleteToBeSentCollect, an empty one through
                                                // DeleteCollect with a new empty match list.
                                                if (MatchList.Count > 0)
                                                    collected.DeleteToBeSentCollect(strBaseFileName, strBaseDirectory);
                                                else
                                                {
                                                    //DeleteCollect will also be calling DeleteToBeSentCollect when match list is included
                                                    collected.DeleteCollect(null, strBaseFileName, strBaseDirectory, true, new EvneNex.ValidationFiles.ITValidationMatchList());
                                                }

                                                //if we've cleared all records...
                                                if (collected.CountCollect(strBaseFileName, strBaseDirectory, new EvneNex.ValidationFiles.ITValidationMatchList()) == 0)
                                                {
                                                    //...delete the file
                                                    collected.DeleteCollectedFile(strBaseFileName, strBaseDirectory);

                                                    //..and RESET_NUMBER_COLLECTED_RECORDS
                                                    if (Program != null)
                                                    {
                                                        Program.ClientSaveCollectedDataRecord(false, true);
                                                    }
                                                }

                                                //delete images too
                                                foreach (PutFileEntry entry in files)
                                                {
                                                    // The clone entry is flagged too, but its file was
                                                    // already deleted above, so File.Exists skips it.
                                                    if (entry.bDeleteAfterSend)
                                                    {
                                                        try
                                                        {
                                                            if (File.Exists(entry.strFileNameFullPath))
                                                                File.Delete(entry.strFileNameFullPath);
                                                        }
                                                        catch (Exception ex) { ErrorLogging.LogException("SendCollectedData - DeleteImage - " + entry.strFileNameFullPath, ex); }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            collected.UpdateSentCollect(strBaseFileName, strBaseDirectory);
                                        }
                                    }
                                }


                                break;
                            // A failed start uploads nothing, and the clone stays on disk because
                            // the delete step belongs to the Success case.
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
                            case DRAVEVEXCollectedDataCollectedDataStartReturnCodes.ProgramNotFound:
                            case DRAVEVEXCollectedDataCollectedDataStartReturnCodes.UnableToLoadProgram:
                            case DRAVEVEXCollectedDataCollectedDataStartReturnCodes.DeviceNotAuthenticated:
                            default:
                                LastCommunicationSucceeded = false;
                                LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                                break;
                        }
                    }
                    else
                    {
                        LastCommunicationSucceeded = false;
                        LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
                    }
                }
                catch (Exception ex)
                {
                    LastCommunicationSucceeded = false;
                    LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
                    ErrorLogging.LogException("SendCollectedData", ex);
                }
                _delBackgroundProgress = null;
                DisplayErrorNotificationIfRequired(Program);
            }

            return bRet;
        }



        /// <summary>
        /// Downloads one server file, strPCFile, to strTerminalFile under ITBDirectory through
        /// HelperGetFileBulk with an empty token; no Complete call follows. Returns
        /// HelperGetFileBulk's result.
        /// </summary>
        public bool RemoteGetFile(TalnoVik.TalnoVik eng, string strTerminalFile, string strPCFile, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
        {
            bool bRet = false;

            ITProgramCore Program = eng.Program;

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

                    DeviceAuthentication deviceAuth = BuildAuthentication();

                    bRet = HelperGetFileBulk(deviceAuth, Path.GetFileName(Program.sProgramFullPath), new string[] { strPCFile }, new string[] { strTerminalFile }, new long[1], "", delProgress);
                }
                catch (Exception ex)
                {
                    LastCommunicationSucceeded = false;
                    LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
                    ErrorLogging.LogException("RemoteGetFile", ex);
                }
                _delBackgroundProgress = null;
                DisplayErrorNotificationIfRequired(Program);
            }
            return bRet;
        }

        /// <summary>
        /// Downloads several files in one HelperGetFileBulk run. Each pair's Key is the server-side
        /// name and its Value is the device name under ITBDirectory, kept at the same index in both
        /// arrays.
        /// </summary>
        public bool RemoteGetFileBulk(TalnoVik.TalnoVik eng, List<KeyValuePair<string, string>> listFiles, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
        {
            bool bRet = false;

            ITProgramCore Program = eng.Program;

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

                    DeviceAuthentication deviceAuth = BuildAuthentication();

                    //build up the arrays
                    string[] saTerminalFile = new string[listFiles.Count];
                    string[] saPCFile = new string[listFiles.Count];
                    long[] laSizes = new long[listFiles.Count];
                    for (int i = 0; i < listFiles.Count; i++)
                    {
                        saPCFile[i] = listFiles[i].Key;
                        saTerminalFile[i] = listFiles[i].Value;
                    }
                    Array.Clear(laSizes, 0, laSizes.Length);

                    bRet = HelperGetFileBulk(deviceAuth, Path.GetFileName(Program.sProgramFullPath), saPCFile, saTerminalFile, laSizes, "", delProgress);
                }
                catch (Exception ex)
                {
                    LastCommunicationSucceeded = false;
                    LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
                    ErrorLogging.LogException("RemoteGetFileBulk", ex);
                }
                _delBackgroundProgress = null;
                DisplayErrorNotificationIfRequired(Program);
            }
            return bRet;
        }

        /// <summary>
        /// Uploads one local file, strTerminalFile converted to its ITB path, to the server under
        /// the name strPCFile with an empty token. A missing local file sends nothing and returns
        /// false.
        /// </summary>
        public bool RemotePutFile(TalnoVik.TalnoVik eng, string strTerminalFile, string strPCFile, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
        {
            bool bRet = false;
            ITProgramCore Program = eng.Program;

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

                    DeviceAuthentication deviceAuth = BuildAuthentication();

                    List<PutFileEntry> files = new List<PutFileEntry>();
                        PutFileEntry pfe = new PutFileEntry(Program.ConvertPathToITBPath(strTerminalFile, true), strPCFile);
                        files.Add(pfe);

                    bRet = HelperPutFilesBulk(deviceAuth, Path.GetFileName(Program.sProgramFullPath), files, "", delProgress);
                }
                catch (Exception ex)
                {
                    LastCommunicationSucceeded = false;
                    LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
                    ErrorLogging.LogException("RemotePutFile", ex);
                }
                _delBackgroundProgress = null;
                DisplayErrorNotificationIfRequired(Program);
            }
            return bRet;
        }

        /// <summary>
        /// Asks whether a client update exists for iTerminalType and, if so, downloads it into
        /// ITBDirectory under the name the server gives. Returns UpdateNeeded as soon as the server
        /// offers an update, NoUpdateNeeded when none is needed, and Error otherwise. strUpdateFile
        /// is filled only after the download succeeded, so a caller must check it as well as the
        /// return value.
        /// </summary>
        internal NorsaTec.ITHardwareBase.ITHardwareBase.OmniUpdateClientReturn OmniUpdateClient(ITProgramCore Program, int iTerminalType, out string strUpdateFile, FilesProgressDelegate delProgress, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
        {
            NorsaTec.ITHardwareBase.ITHardwareBase.OmniUpdateClientReturn iRet = NorsaTec.ITHardwareBase.ITHardwareBase.OmniUpdateClientReturn.Error;
            strUpdateFile = "";

            lock (_CommLock)
            {
                try
                {
                    if (delProgress == null && delBackgroundProgress != null)
                    {
                        delProgress = new FilesProgressDelegate(PrivateLoadProgramProgressDelegate);
                        _delBackgroundProgress = delBackgroundProgress;
                    }

                    if (delProgress != null)
                        delProgress(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.Connecting), 0, 0, 0, 0);

                    CreateConnection();

                    DeviceAuthentication deviceAuth = BuildAuthentication();

                    DRAVEVEXUpdateClientUpdateClientRequest req = new DRAVEVEXUpdateClientUpdateClientRequest();
                    // Only the terminal type goes into the request; the device's identity travels
                    // in deviceAuth.
                    req.TerminalType = iTerminalType;

                    DRAVEVEXUpdateClientUpdateClientResponse resp;

                    //make omni update client call
                    DRAVEVEXUpdateClientUpdateClientReturnCodes iRetUC = _Client.UpdateClient(out resp, deviceAuth, req);

                    switch (iRetUC)
                    {
                        case DRAVEVEXUpdateClientUpdateClientReturnCodes.UpdateReady:
                            iRet = NorsaTec.ITHardwareBase.ITHardwareBase.OmniUpdateClientReturn.UpdateNeeded;


                            // The offered name serves as both request name and local target, so it
                            // must resolve inside ITBDirectory; otherwise the result is Error with
                            // FileError. The download that follows passes an empty program name.
                            if (!IsInsideITBDirectory(new string[] { resp.ResponseFileName }))
                            {
                                iRet = NorsaTec.ITHardwareBase.ITHardwareBase.OmniUpdateClientReturn.Error;
                                LastCommunicationSucceeded = false;
                                LastCommunicationErrorCode = CommunicationsErrorCodes.FileError;
                            }
                            //get the update file from the server
                            else if (HelperGetFileBulk(deviceAuth, "", new string[] { resp.ResponseFileName }, new string[] { resp.ResponseFileName }, new long[1], resp.ResponseToken, delProgress))
                            {
                                //tell the server the transfer is complete
                                DRAVEVEXUpdateClientUpdateClientCompleteRequest complete = new DRAVEVEXUpdateClientUpdateClientCompleteRequest();
                                complete.RequestToken = resp.ResponseToken;

                                DRAVEVEXUpdateClientUpdateClientCompleteResponse completeResp;

                                // The Complete call's code is not inspected; success is recorded
                                // because the download succeeded.
                                var iRetUCC = _Client.UpdateClientComplete(out completeResp, deviceAuth, complete);
                                strUpdateFile = resp.ResponseFileName;

                                LastCommunicationSucceeded = true;
                                LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;
                            } //if bRet from get file
                            break;
                        case DRAVEVEXUpdateClientUpdateClientReturnCodes.NoUpdateNeeded:
                            // NoUpdateNeeded counts as a successful communication and leaves
                            // strUpdateFile empty.
                            iRet = NorsaTec.ITHardwareBase.ITHardwareBase.OmniUpdateClientReturn.NoUpdateNeeded;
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
                        case DRAVEVEXUpdateClientUpdateClientReturnCodes.UnknownError:
                        case DRAVEVEXUpdateClientUpdateClientReturnCodes.DeviceNotAuthenticated:
                        default:
                            LastCommunicationSucceeded = false;
                            LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                            break;
                    }

                }
                catch (Exception ex)
                {
                    LastCommunicationSucceeded = false;
                    LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
                    ErrorLogging.LogException("OmniUpdateClient", ex);
                }
                _delBackgroundProgress = null;
                DisplayErrorNotificationIfRequired(Program);

            }
            return iRet;
        }

        /// <summary>
        /// Uploads the device's GPS track file for a program and deletes it after the server
        /// confirms. Without a track file it returns false with no service call, and the Last*
        /// fields keep the values CreateConnection set. It takes no progress delegate and shows no
        /// error notification.
        /// </summary>
        public bool SendGPSTrackingData(ITProgramCore Program,
            string strITBXFullPath)
        {
            bool bRet = false;

            lock (_CommLock)
            {
                try
                {
                    CreateConnection();

                    DeviceAuthentication deviceAuth = BuildAuthentication();

                    string strBaseFileName = Path.GetFileNameWithoutExtension(strITBXFullPath);
                    string strBaseDirectory = Path.GetDirectoryName(strITBXFullPath);

                        //...determine the name of the GPS file
                        string strGPSFile = "";
                        // Same naming rule as in SendCollectedData: the program-specific file with
                        // extension "trk", or the shared GPSFileName.
                        if (Program.gpsTrackingCfg.ProgramSpecificDataFile.RunningValue)
                            strGPSFile = Path.ChangeExtension(Program.sProgramFileName, "trk");
                        else
                            strGPSFile = ITGPSFilter.GPSFileName;
                        string strGPSFullPath = Program.ConvertPathToITBPath(strGPSFile, true);

                        if (File.Exists(strGPSFullPath))
                        {
                            ITSNGPSTrackingGPSTrackingStartRequest req = new ITSNGPSTrackingGPSTrackingStartRequest();
                            req.ProgramName = Path.GetFileName(strITBXFullPath);

                            ITSNGPSTrackingGPSTrackingStartResponse resp;

                            //make GPS Tracking call
                            ITSNGPSTrackingGPSTrackingStartReturnCodes iRetStart = _Client.GPSTrackingStart(out resp, deviceAuth, req);

                            switch (iRetStart)
                            {
                                case ITSNGPSTrackingGPSTrackingStartReturnCodes.Success:

                                    List<PutFileEntry> files = new List<PutFileEntry>();
                                    files.Add(new PutFileEntry(strGPSFullPath, strGPSFile));

                                    // Sent with no progress delegate, under the start response's
                                    // RequestToken.
                                    if (HelperPutFilesBulk(deviceAuth, Path.GetFileName(strITBXFullPath), files, resp.RequestToken, null))
                                    {

                                        ITSNGPSTrackingGPSTrackingCompleteRequest complete = new ITSNGPSTrackingGPSTrackingCompleteRequest();
                                        complete.ProgramName = Path.GetFileName(strITBXFullPath);
                                        complete.RequestToken = resp.RequestToken;
                                        complete.GPSTrackingFile = strGPSFile;
                                        ITSNGPSTrackingGPSTrackingCompleteReturnCodes iRetColC = _Client.GPSTrackingComplete(deviceAuth, complete);
                                        switch (iRetColC)
                                        {
                                            // Only Success deletes the local track; on any other
                                            // Complete code the file stays for a later send.
                                            case ITSNGPSTrackingGPSTrackingCompleteReturnCodes.Success:
                                                bRet = true;
                                                //delete file
                                                try
                                                {
                                                    if (File.Exists(strGPSFullPath))
                                                        File.Delete(strGPSFullPath);
                                                }
                                                catch (Exception ex) { ErrorLogging.LogException("SendGPSTracking - DeleteFile - " + strGPSFullPath, ex); }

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
                                            case ITSNGPSTrackingGPSTrackingCompleteReturnCodes.UnknownError:
                                            case ITSNGPSTrackingGPSTrackingCompleteReturnCodes.ProgramNotFound:
                                            case ITSNGPSTrackingGPSTrackingCompleteReturnCodes.UnableToLoadProgram:
                                            case ITSNGPSTrackingGPSTrackingCompleteReturnCodes.DeviceNotAuthenticated:
                                            default:
                                                LastCommunicationSucceeded = false;
                                                LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                                                break;
                                        }
                                        if (bRet)
                                        {
                                            //delete file
                                            try
                                            {
                                                if (File.Exists(strGPSFullPath))
                                                    File.Delete(strGPSFullPath);
                                            }
                                            catch (Exception ex) { ErrorLogging.LogException("SendGPSTracking - DeleteFile - " + strGPSFullPath, ex); }
                                        }
                                    }

                                    break;
                                // A failed start uploads nothing and leaves the track file in
                                // place.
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
                                case ITSNGPSTrackingGPSTrackingStartReturnCodes.ProgramNotFound:
                                case ITSNGPSTrackingGPSTrackingStartReturnCodes.UnableToLoadProgram:
                                case ITSNGPSTrackingGPSTrackingStartReturnCodes.DeviceNotAuthenticated:
                                default:
                                    LastCommunicationSucceeded = false;
                                    LastCommunicationErrorCode = CommunicationsErrorCodes.OtherError;
                                    break;
                            }
                        } //if File.Exists((strGPSFullPath))
                }
                catch (Exception ex)
                {
                    LastCommunicationSucceeded = false;
                    LastCommunicationErrorCode = CommunicationsErrorCodes.CouldNotConnect;
                    ErrorLogging.LogException("SendGPSTracking", ex);
                }
            }

            return bRet;
        }
    }
}
