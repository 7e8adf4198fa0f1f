using ZalnoLor;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace JalvoVan
{
    public class DRAVEVEXGetFileBulk
    {
        #region Variables & Constructors
        private ServerConfiguration _ServerConfig;
        private int _DataInResponse;
        private string _TokenRootDirectory = "";

        public DRAVEVEXGetFileBulk(ServerConfiguration ServerConfig)
        {
            _ServerConfig = ServerConfig;

            //Token related temporary files are placed in the temp upload path
            _TokenRootDirectory = _ServerConfig.GetTempUploadPath();
        }
        #endregion Variables & Constructors

        #region GetFileBulk
        /******************************************************************************
       *
       *	GetFileBulk - Retrieve a data file from device or server
      *
      *******************************************************************************/
        public enum GetFileBulkReturnCodes
        {
            UnknownError = 0,
            SuccessMoreData = 1,
            SuccessBatchComplete = 2,
            DeviceNotAuthenticated = 20,
            DeviceNotLicensed = 21,
            DemoLimitReached = 22,
            CommunicationsVersion = 23
        }

        public class GetFileBulkRequest
        {
            public string ProgramName;
            public string UploadToken;
            public string[] FileNames;
            public Int64[] StartPositions;
        }

        public class GetFileBulkResponseEntry
        {
            public string FileName;             // Without path
            public byte[] FileBlock;            // Actual file bytes (not base64 encoded)
            public bool FileComplete = false;   // Have we completed this file?  If so, get the next
            public bool FileCompressed = false; // GZipped
            public Int64 FileSize = 0;          // Full file size.  With StartPosition this can determine if a file should be resent
        }

        public class GetFileBulkResponse
        {
            public GetFileBulkResponseEntry[] Files;
        }

        public GetFileBulkReturnCodes GetFileBulk(DeviceAuthentication Authentication, GetFileBulkRequest Request, out GetFileBulkResponse Response)
        {
            GetFileBulkReturnCodes retVal = GetFileBulkReturnCodes.UnknownError;

            //Initialize response
            Response = new GetFileBulkResponse();

            //Execute the function
            try
            {
                bool WholeBatchDoneThisPass = false;

                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.GetFileBulkRequestDetails, "Request Token: " + Request.UploadToken + "; File Count: " + Request.FileNames.Length.ToString());

                var listFiles = new List<GetFileBulkResponseEntry>();

                // Go through each file until we have a pickup
                // We have logic to return the Batch as soon as
                // files become too large to keep in memory
                // Batch comes back at end after configured batch size exceeded (if file is under it still returned)
                for (int i = 0; i < Request.FileNames.Length; i++)
                {
                    WholeBatchDoneThisPass = false;

                    var ErsFile = new GetFileBulkResponseEntry();
                    listFiles.Add(ErsFile);

                    //Prepend the program folder
                    string FileName = "";

                    if (string.IsNullOrWhiteSpace(Request.UploadToken))
                    {
                        //See if the FileName is a full path
                        if (Request.FileNames[i].Contains(Path.DirectorySeparatorChar))
                        {
                            FileName = Request.FileNames[i];
                        }
                        else
                        {
                            var ProgramPath = Path.GetDirectoryName(_ServerConfig.GetProgramPathFromName(Request.ProgramName));
                            FileName = Path.Combine(ProgramPath, Request.FileNames[i]);
                        }
                    }
                    else
                    {
                        FileName = Path.Combine(Path.Combine(_TokenRootDirectory, Request.UploadToken), Request.FileNames[i]);
                    }

                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.GetFileBulkFileName, "Full File Name: " + FileName + ", StartPosition: " + Request.StartPositions[i].ToString());

                    ErsFile.FileName = Path.GetFileName(FileName);

                    //A file outside the program folder, or outside its token's folder in the temp upload path, is not sent
                    string TokenFolder = Path.Combine(_TokenRootDirectory, Request.UploadToken ?? "");
                    bool InFolder = string.IsNullOrWhiteSpace(Request.UploadToken) ? DRAVEVEXCollectedData.IsPathInsideFolder(Path.GetDirectoryName(_ServerConfig.GetProgramPathFromName(Request.ProgramName)), FileName)
                        : DRAVEVEXCollectedData.IsPathInsideFolder(_TokenRootDirectory, TokenFolder) && DRAVEVEXCollectedData.IsPathInsideFolder(TokenFolder, FileName);

                    //*** If there is a StartPosition then do not open the file if it is 0 length.  SimpleReader presents any 0 length file in the tree view ***
                    // If we are asking for just the last part of the file, we know the file has to be longer than
                    // the batch size, and we don't want to reload the whole file again, so we keep the structure as is, but check to see if the file
                    // has already been loaded fully and then we don't try to reload it.
                    if (InFolder && File.Exists(FileName))
                    {
                        using (var fs = File.OpenRead(FileName))
                        {
                            var FileLen = fs.Length;

                            ErsFile.FileSize = FileLen;

                            if (FileLen > Request.StartPositions[i])
                            {
                                //Seek to the start position (needed for StructureData)
                                if (Request.StartPositions[i] > 0)
                                    fs.Seek(Request.StartPositions[i], System.IO.SeekOrigin.Begin);

                                Int64 DataLeftInFile = FileLen - Request.StartPositions[i];
                                int SizeLeftPerBatchResponse = _ServerConfig.SendBlockSize - _DataInResponse;

                                if (SizeLeftPerBatchResponse > DataLeftInFile)
                                    SizeLeftPerBatchResponse = (int)DataLeftInFile;

                                ErsFile.FileBlock = new byte[SizeLeftPerBatchResponse];
                                int NumBytesRead = fs.Read(ErsFile.FileBlock, 0, SizeLeftPerBatchResponse);

                                //Compress the file if necessary
                                if (_ServerConfig.CompressFilesForSend)
                                {
                                    ErsFile.FileCompressed = true;
                                    using (MemoryStream m_in = new MemoryStream(ErsFile.FileBlock))
                                    {
                                        using (MemoryStream m_out = new MemoryStream())
                                        {
                                            using (GZipStream gs = new GZipStream(m_out, CompressionMode.Compress))
                                            {
                                                m_in.CopyTo(gs);
                                            }
                                            ErsFile.FileBlock = m_out.ToArray();
                                        }
                                    }
                                }

                                _DataInResponse += ErsFile.FileBlock.Length;

                                //*** See if this file should remain in the batch else start a new batch ***
                                if (_ServerConfig.CompressFilesForSend && SizeLeftPerBatchResponse < DataLeftInFile && _ServerConfig.SendBlockSize - _DataInResponse > _ServerConfig.SendBlockSize / 10)
                                {
                                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.GetFileBulkFileComplete, "Read " + NumBytesRead.ToString() + " bytes (" + ErsFile.FileBlock.Length.ToString() + ") - More Data");

                                    // *** File only partially included in this batch. Move the start position to the next needed byte ***
                                    Request.StartPositions[i] += SizeLeftPerBatchResponse;
                                    i--;
                                }
                                else
                                    if (SizeLeftPerBatchResponse < DataLeftInFile)
                                    {
                                        LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.GetFileBulkFileComplete, "Read " + NumBytesRead.ToString() + " bytes (" + ErsFile.FileBlock.Length.ToString() + ") - More Data");
                                        retVal = GetFileBulkReturnCodes.SuccessMoreData;
                                        break;
                                    }
                                    else
                                    {
                                        LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.GetFileBulkFileComplete, "Read " + NumBytesRead.ToString() + " bytes (" + ErsFile.FileBlock.Length.ToString() + ") - File Complete");
                                        WholeBatchDoneThisPass = true;
                                        ErsFile.FileComplete = true;
                                    }
                            }
                            else
                            {
                                //Client and server out of sync
                                WholeBatchDoneThisPass = true;
                                ErsFile.FileComplete = true;
                                ErsFile.FileBlock = null;

                                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.GetFileBulkInvalidStartPosition, "Invalid Start Position");
                            }
                        }
                    }
                    else
                    {
                        //File doesn't exist (or is outside its folder), this is okay though we will return no fileblock
                        WholeBatchDoneThisPass = true;
                        ErsFile.FileComplete = true;
                        ErsFile.FileBlock = null;
                        LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.GetFileBulkFileNotFound, "File not found: " + FileName);
                    }
                }

                Response.Files = listFiles.ToArray();

                if (WholeBatchDoneThisPass)
                    retVal = GetFileBulkReturnCodes.SuccessBatchComplete;
            }
            catch (Exception exception)
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, exception);
            }

            return retVal;
        }
    #endregion GetFileBulk
}
}
