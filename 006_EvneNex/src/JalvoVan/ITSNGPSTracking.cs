/*
 * Takes GPS tracking uploads in two steps and loads their lines into a database table.
 * GPSTrackingStart issues a GUID token and creates a folder for it under the temporary upload
 * path. GPSTrackingComplete then names a file in that folder; it checks the program, keeps the
 * token and file paths inside the upload root, registers the token with GlobalResults and queues
 * ProcessGPSTrackingThreadProc on the thread pool. The worker archives the token folder, inserts
 * one row per qualifying tab-separated line through ProcessGPSTrackingData, and deletes the
 * folder. Both request methods return a status code instead of throwing; the worker reports only
 * through the log.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;
using System.Data;
using System.Data.SQLite;
using ZalnoLor;
using ZalnoLor.DataCore;
using EvneNex;
using NorsaTec;

namespace JalvoVan
{
    public class ITSNGPSTracking
    {
        private ServerConfiguration _ServerConfig;
        /// <summary>
        /// The root for per-token folders, read once from the configuration when the object is
        /// built. Every token folder and tracking file path is combined under it.
        /// </summary>
        private string _TokenRootDirectory = "";

        public ITSNGPSTracking(ServerConfiguration ServerConfig)
        {
            _ServerConfig = ServerConfig;

            _TokenRootDirectory = _ServerConfig.GetTempUploadPath();
        }



        /// <summary>
        /// Callers receive these values. UnknownError (0) also stands for an exception caught
        /// inside GPSTrackingStart, which only otherwise sets Success, ProgramNotFound or
        /// ServerNotConfiguredForProgram.
        /// </summary>
        public enum GPSTrackingStartReturnCodes : int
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
        /// ProgramName is resolved through GetProgramPathFromName. At this step the code only
        /// checks that the file exists; it doesn't load the program.
        /// </summary>
        public class GPSTrackingStartRequest
        {
            public string ProgramName;
        }

        public class GPSTrackingStartResponse
        {
            public string RequestToken;
        }

        /// <summary>
        /// The token and its folder are created before the program is checked.
        /// Response.RequestToken and the folder therefore exist even when the result is
        /// ProgramNotFound or ServerNotConfiguredForProgram. If anything throws after the token is
        /// set, the token is still returned, with UnknownError.
        /// </summary>
        public GPSTrackingStartReturnCodes GPSTrackingStart(DeviceAuthentication Authentication, GPSTrackingStartRequest Request, out GPSTrackingStartResponse Response)
        {
            GPSTrackingStartReturnCodes ResultsCode = GPSTrackingStartReturnCodes.UnknownError;

            Response = new GPSTrackingStartResponse();

            try
            {
                //Create a unique token for this request
                Response.RequestToken = System.Guid.NewGuid().ToString();

                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.GPSTrackingStartRequestTokenCreated, "Request Token Created: " + Response.RequestToken);

                //Make a folder for the token
                string strTempUploadPath = Path.Combine(_TokenRootDirectory, Response.RequestToken);

                // CreateDirectory doesn't fail if the folder already exists, and a new GUID per
                // request keeps each token's folder separate.
                Directory.CreateDirectory(strTempUploadPath);

                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.GPSTrackingStartUploadFolderCreated, "Upload Folder Created: " + strTempUploadPath);

                //Check for the program
                string strFullITBXPath = _ServerConfig.GetProgramPathFromName(Request.ProgramName);
                // An empty path from the configuration means the program isn't configured. A
                // non-empty path whose file is missing means it is configured but absent.
                if (strFullITBXPath.Length > 0)
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.FullITBXPath, "Full ITBX Path: " + strFullITBXPath);
                    if (File.Exists(strFullITBXPath) == false)
                    {
                        LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ITBXDoesNotExist, "ITBX does not exist");
                        ResultsCode = GPSTrackingStartReturnCodes.ProgramNotFound;
                    }
                }
                else
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ServerNotConfiguredForProgram, "Server not configured for program");
                    ResultsCode = GPSTrackingStartReturnCodes.ServerNotConfiguredForProgram;
                }

                // Still being at UnknownError here means no check failed, which is how success is
                // detected. An exception skips this line and leaves UnknownError.
                if (ResultsCode == GPSTrackingStartReturnCodes.UnknownError)
                    ResultsCode = GPSTrackingStartReturnCodes.Success;
            }
            catch (Exception ex)
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, ex);
            }

            return ResultsCode;
        }


        /// <summary>
        /// GPSTrackingComplete sets only Success, ProgramNotFound, ServerNotConfiguredForProgram or
        /// UnableToLoadProgram, and otherwise leaves UnknownError.
        /// </summary>
        public enum GPSTrackingCompleteReturnCodes : int
      {
         UnknownError = 0,
         Success = 1,
         ProgramNotFound = 10,
         ServerNotConfiguredForProgram = 11,
         UnableToLoadProgram = 12,
         DeviceNotAuthenticated = 20,
         DeviceNotLicensed = 21,
         DemoLimitReached = 22
      }

        /// <summary>
        /// RequestToken should be a token issued by GPSTrackingStart, and GPSTrackingFile a file
        /// name relative to that token's folder. Both are combined under the upload root and
        /// refused if they resolve outside it.
        /// </summary>
        public class GPSTrackingCompleteRequest
        {
            public string ProgramName;
            public string RequestToken = "";
            public string GPSTrackingFile = "";
        }


        /// <summary>
        /// Holds everything the pool thread needs, because QueueUserWorkItem passes a single
        /// object. It is filled on the request thread and then read only by
        /// ProcessGPSTrackingThreadProc.
        /// </summary>
        private class ProcessGPSTrackingThreadState
        {
            public bool bCleanUpTokenFolder;
            public string strRequestToken = "";
            public string strTokenFolder = "";
            public string strFullITBXPath = "";
            public ITProgramCore Program;
            public string strGPSTrackingFile = "";
            public DeviceAuthentication Authentication;
        }



        /// <summary>
        /// The checks run synchronously and the database work runs in the background. Success
        /// therefore means the job was queued, not that any rows were stored, and failures after
        /// queueing show up only in the log.
        /// </summary>
        public GPSTrackingCompleteReturnCodes GPSTrackingComplete(DeviceAuthentication Authentication, GPSTrackingCompleteRequest Request)
        {
            GPSTrackingCompleteReturnCodes ResultsCode = GPSTrackingCompleteReturnCodes.UnknownError;

            try
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.GPSTrackingCompleteRequestDetails, "Program Name: " + Request.ProgramName + "; Request Token: " + Request.RequestToken);

                //Setting up the thread data
                ProcessGPSTrackingThreadState TSTask = new ProcessGPSTrackingThreadState();

                TSTask.Authentication = Authentication;

                //Check for the program
                TSTask.strFullITBXPath = _ServerConfig.GetProgramPathFromName(Request.ProgramName);
                // The same configured-versus-present split as in GPSTrackingStart. Here the
                // program is also loaded, because the worker needs its GPS tracking settings.
                if (TSTask.strFullITBXPath.Length > 0)
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.FullITBXPath, "Full ITBX Path: " + TSTask.strFullITBXPath);

                    if (File.Exists(TSTask.strFullITBXPath) == true)
                    {
                        // A null result from the cache becomes UnableToLoadProgram.
                        TSTask.Program = ServerProgramCache.Instance.LoadProgramFromCache(TSTask.strFullITBXPath);
                        if (TSTask.Program != null)
                        {
                            LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.ITBXLoaded, "ITBX Loaded");

                            TSTask.strRequestToken = Request.RequestToken;
                            TSTask.strTokenFolder = Path.Combine(_TokenRootDirectory, Request.RequestToken);

                            // Always true on this path, so the worker deletes the token folder
                            // once processing ends.
                            TSTask.bCleanUpTokenFolder = true;

                            // Path.Combine returns the second part unchanged when it is rooted, so
                            // an absolute GPSTrackingFile would point outside the token folder;
                            // the check below rejects that case.
                            TSTask.strGPSTrackingFile = Path.Combine(TSTask.strTokenFolder, Request.GPSTrackingFile);

                            if (IsPathInsideFolder(_TokenRootDirectory, TSTask.strTokenFolder) && IsPathInsideFolder(TSTask.strTokenFolder, TSTask.strGPSTrackingFile))
                            {
                                // Registered before the work item is queued, so the token is in
                                // place before the worker can start running.
                                GlobalResults.Instance.CreateToken(Request.RequestToken);

                                ThreadPool.QueueUserWorkItem(new WaitCallback(ProcessGPSTrackingThreadProc), TSTask);

                                ResultsCode = GPSTrackingCompleteReturnCodes.Success;
                            }
                        }
                        else
                        {
                            LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ITBXNotLoaded, "Unable to load the ITBX");
                            ResultsCode = GPSTrackingCompleteReturnCodes.UnableToLoadProgram;
                        }
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ITBXDoesNotExist, "ITBX does not exist");
                        ResultsCode = GPSTrackingCompleteReturnCodes.ProgramNotFound;
                    }
                }
                else
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ServerNotConfiguredForProgram, "Server not configured for program");
                    ResultsCode = GPSTrackingCompleteReturnCodes.ServerNotConfiguredForProgram;
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, Ex);
            }

            return ResultsCode;
        }


        /// <summary>
        /// Runs on a pool thread. The as-cast and null check drop state of any other type without
        /// logging it.
        /// </summary>
        private void ProcessGPSTrackingThreadProc(object stateInfo)
        {

            ProcessGPSTrackingThreadState TSInfo = stateInfo as ProcessGPSTrackingThreadState;
            if (TSInfo != null)
            {
                try
                {
                    // Archiving runs first, while the uploaded files are still in the folder. If
                    // it throws, the outer catch logs the error, and the folder is neither
                    // processed nor deleted.
                    ArchiveFiles.ArchiveTokenDirectory(TSInfo.Authentication, _ServerConfig, TSInfo.strTokenFolder, TSInfo.strRequestToken);


                    LogActivity.LogEvent(TSInfo.Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.GPSTrackingThreadProcFilesArchived, "Files Archived");

                    // ProcessGPSTrackingData catches and logs its own exceptions, so the deletion
                    // below still runs when the import fails.
                    ProcessGPSTrackingData(TSInfo.Authentication, TSInfo.Program, TSInfo.strGPSTrackingFile);

                    try
                    {
                        // Deletion errors are swallowed so they can't reach the outer catch. A
                        // failed delete leaves the folder in place without a log entry.
                        if (TSInfo.bCleanUpTokenFolder == true)
                            _ServerConfig.DeleteTokenFolder(TSInfo.strTokenFolder);
                    }
                    catch
                    {
                    }
                }
                catch (Exception Ex)
                {
                    LogActivity.LogEvent(TSInfo.Authentication, _ServerConfig, Ex);
                }
            }
        }

        /// <summary>
        /// Reads the program's GPS tracking settings and builds one parameterized INSERT whose
        /// column list holds only the mapped fields. It then runs that INSERT once per qualifying
        /// line of the file. Every mapped column is bound as a string except the timestamp, which
        /// becomes a DateTime when the schema shows a date column. The method is public and can be
        /// called directly with a program and a file path; every error is logged rather than
        /// thrown.
        /// </summary>
        public void ProcessGPSTrackingData(DeviceAuthentication Authentication, ITProgramCore Program, string strGPSTrackingFile)
        {
            try
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                    LogEntryID.LogEntryIDs.GPSTrackingProcessing, "Processing GPS Tracking Data");
                // A missing file is logged as information, and nothing is inserted.
                if (File.Exists(strGPSTrackingFile) == true)
                {
                    using (StreamReader sr = new StreamReader(strGPSTrackingFile))
                    {
                        // Each lookup is passed the previous result, so the
                        // GPSTracking/ConnectionString entry is layered over
                        // Program/MasterConnection, which is layered over the design value.
                        // Decryption and variable translation then run on whichever value is left.
                        string strConn = ZalnoLor.OverrideINI.GetOverrideINIParameter("Program", "MasterConnection", Program.gpsTrackingCfg.ConnectionString.DesignValue, Program.sProgramFullPath);
                        strConn = ZalnoLor.OverrideINI.GetOverrideINIParameter("GPSTracking", "ConnectionString", strConn,
                                                                                                                                                Program.sProgramFullPath);
                        strConn = ZalnoLor.ValidationFiles.DecryptDecodeConnectionString(Program, strConn);
                        strConn = ZalnoLor.OverrideINI.TranslateOverrideINIVariable(strConn);

                        // The table and column mappings come from the GPSTracking section, with
                        // the program's design values passed in. A mapping that ends up empty or
                        // whitespace leaves that column out of the INSERT entirely.
                        string strTable =   ZalnoLor.OverrideINI.GetOverrideINIParameter("GPSTracking", "DatabaseTable", Program.gpsTrackingCfg.DatabaseTable.DesignValue,
                                                                                                                                                Program.sProgramFullPath);

                        string strLatitude =   ZalnoLor.OverrideINI.GetOverrideINIParameter("GPSTracking", "MapLatitude", Program.gpsTrackingCfg.MapLatitude.DesignValue,
                                                                                                                                                Program.sProgramFullPath);

                        string strLongitude =   ZalnoLor.OverrideINI.GetOverrideINIParameter("GPSTracking", "MapLongitude", Program.gpsTrackingCfg.MapLongitude.DesignValue,
                                                                                                                                                Program.sProgramFullPath);

                        string strSpeed =   ZalnoLor.OverrideINI.GetOverrideINIParameter("GPSTracking", "MapSpeed", Program.gpsTrackingCfg.MapSpeed.DesignValue,
                                                                                                                                                Program.sProgramFullPath);

                        string strHeading =   ZalnoLor.OverrideINI.GetOverrideINIParameter("GPSTracking", "MapHeading", Program.gpsTrackingCfg.MapHeading.DesignValue,
                                                                                                                                                Program.sProgramFullPath);

                        string strAltitude =   ZalnoLor.OverrideINI.GetOverrideINIParameter("GPSTracking", "MapAltitude", Program.gpsTrackingCfg.MapAltitude.DesignValue,
                                                                                                                                                Program.sProgramFullPath);

                        string strNumSatellites =   ZalnoLor.OverrideINI.GetOverrideINIParameter("GPSTracking", "MapNumSatellites", Program.gpsTrackingCfg.MapNumSatellites.DesignValue,
                                                                                                                                                Program.sProgramFullPath);

                        string strAlias =   ZalnoLor.OverrideINI.GetOverrideINIParameter("GPSTracking", "MapAlias", Program.gpsTrackingCfg.MapAlias.DesignValue,
                                                                                                                                                Program.sProgramFullPath);

                        string strTimestamp =   ZalnoLor.OverrideINI.GetOverrideINIParameter("GPSTracking", "MapTimestamp", Program.gpsTrackingCfg.MapTimestamp.DesignValue,
                                                                                                                                                Program.sProgramFullPath);

                        string strUserField =   ZalnoLor.OverrideINI.GetOverrideINIParameter("GPSTracking", "MapUserField", Program.gpsTrackingCfg.MapUserField.DesignValue,
                                                                                                                                                Program.sProgramFullPath);

                         //set the default escapes
                        string strFieldEscape1 = "[";
                        string strFieldEscape2 = "]";
                        switch (Program.SQLFieldEscapes.DesignValue)
                        {
                            case ITGlobalEnums.DatabaseFieldEscapes.Nothing:
                                strFieldEscape1 = "";
                                strFieldEscape2 = "";
                                break;
                            case ITGlobalEnums.DatabaseFieldEscapes.BackTick:
                                strFieldEscape1 = "`";
                                strFieldEscape2 = "`";
                                break;
                            case ITGlobalEnums.DatabaseFieldEscapes.DoubleQuote:
                                strFieldEscape1 = "\"";
                                strFieldEscape2 = "\"";
                                break;
                        }

                        using (ITConnection IConn = new ITConnection(strConn))
                        {
                            StringBuilder sbCmd = new StringBuilder(128);
                            bool bFirst = true;
                            IConn.Open();

                            //Find the timestamp field type and convert it accordingly
                            String[] strRestrictions = new string[4] { null, null, strTable, null };
                            // The schema row for the timestamp column decides whether timestamps
                            // are bound as DateTime or as text.
                            DataTable dt = IConn.GetSchema("Columns", strRestrictions);

                            bool bIsTimestamp = false;

                            // If the timestamp column isn't found, or the database is SQLite,
                            // bIsTimestamp stays false and the raw text is stored. Only the first
                            // matching row is examined. MSSQL is judged by its type name, while
                            // ODBC and OLEDB are judged by numeric type codes.
                            DataRow[] Row = dt.Select("COLUMN_NAME = '" + strTimestamp + "'");
                            if (Row.Length > 0)
                            {
                                switch (IConn.DatabaseType)
                                {
                                    case ITConnection.DatabaseTypes.MSSQL:
                                        String strType = Row[0]["DATA_TYPE"].SafeString().ToLower();
                                        if (strType == "datetime") bIsTimestamp = true;
                                        break;

                                    case ITConnection.DatabaseTypes.ODBC:
                                        Int32 iType = Row[0]["DATA_TYPE"].SafeInt();
                                        if (iType == 5 || iType == 93) bIsTimestamp = true;
                                        break;

                                    case ITConnection.DatabaseTypes.OLEDB:
                                        if (Row[0]["DATA_TYPE"].SafeInt() == 135) bIsTimestamp = true;
                                        break;

                                    case ITConnection.DatabaseTypes.SQLite:
                                        break;
                                }
                            }
                            
                            // The column list and the VALUES list follow the same fixed order:
                            // latitude, longitude, speed, heading, altitude, satellites, alias,
                            // timestamp, user field. Each item is skipped when its mapping is
                            // blank, and bFirst puts commas only between the items that are kept.
                            // With only latitude (Lat) and timestamp (Time) mapped and the default
                            // escapes, the text becomes INSERT INTO [T] ([Lat], [Time]) followed
                            // by VALUES (@Latitude, @Timestamp).
                            sbCmd.Append("INSERT INTO ");
                            sbCmd.Append(strFieldEscape1);
                            sbCmd.Append(strTable);
                            sbCmd.Append(strFieldEscape2);
                            sbCmd.Append(" (");
                            if (!string.IsNullOrWhiteSpace(strLatitude))
                            {
                                if (!bFirst)
                                    sbCmd.Append(", ");
                                bFirst = false;

                                sbCmd.Append(strFieldEscape1);
                                sbCmd.Append(strLatitude);
                                sbCmd.Append(strFieldEscape2);
                            }
                            if (!string.IsNullOrWhiteSpace(strLongitude))
                            {
                                if (!bFirst)
                                    sbCmd.Append(", ");
                                bFirst = false;

                                sbCmd.Append(strFieldEscape1);
                                sbCmd.Append(strLongitude);
                                sbCmd.Append(strFieldEscape2);
                            }
                            if (!string.IsNullOrWhiteSpace(strSpeed))
                            {
                                if (!bFirst)
                                    sbCmd.Append(", ");
                                bFirst = false;

                                sbCmd.Append(strFieldEscape1);
                                sbCmd.Append(strSpeed);
                                sbCmd.Append(strFieldEscape2);
                            }
                            if (!string.IsNullOrWhiteSpace(strHeading))
                            {
                                if (!bFirst)
                                    sbCmd.Append(", ");
                                bFirst = false;

                                sbCmd.Append(strFieldEscape1);
                                sbCmd.Append(strHeading);
                                sbCmd.Append(strFieldEscape2);
                            }
                            if (!string.IsNullOrWhiteSpace(strAltitude))
                            {
                                if (!bFirst)
                                    sbCmd.Append(", ");
                                bFirst = false;

                                sbCmd.Append(strFieldEscape1);
                                sbCmd.Append(strAltitude);
                                sbCmd.Append(strFieldEscape2);
                            }
                            if (!string.IsNullOrWhiteSpace(strNumSatellites))
                            {
                                if (!bFirst)
                                    sbCmd.Append(", ");
                                bFirst = false;

                                sbCmd.Append(strFieldEscape1);
                                sbCmd.Append(strNumSatellites);
                                sbCmd.Append(strFieldEscape2);
                            }
                            if (!string.IsNullOrWhiteSpace(strAlias))
                            {
                                if (!bFirst)
                                    sbCmd.Append(", ");
                                bFirst = false;

                                sbCmd.Append(strFieldEscape1);
                                sbCmd.Append(strAlias);
                                sbCmd.Append(strFieldEscape2);
                            }
                            if (!string.IsNullOrWhiteSpace(strTimestamp))
                            {
                                if (!bFirst)
                                    sbCmd.Append(", ");
                                bFirst = false;

                                sbCmd.Append(strFieldEscape1);
                                sbCmd.Append(strTimestamp);
                                sbCmd.Append(strFieldEscape2);
                            }
                            if (!string.IsNullOrWhiteSpace(strUserField))
                            {
                                if (!bFirst)
                                    sbCmd.Append(", ");
                                bFirst = false;

                                sbCmd.Append(strFieldEscape1);
                                sbCmd.Append(strUserField);
                                sbCmd.Append(strFieldEscape2);
                            }
                            sbCmd.Append(") ");

                            // bFirst is reset so the VALUES list gets its own comma handling.
                            // MSSQL gets named placeholders, while other providers get ? markers
                            // that are matched by position, so the parameters below must be added
                            // in this same order.
                            sbCmd.Append(" VALUES (");
                            bFirst = true;
                            if (!string.IsNullOrWhiteSpace(strLatitude))
                            {
                                if (!bFirst)
                                    sbCmd.Append(", ");
                                bFirst = false;

                                if (IConn.DatabaseType == ITConnection.DatabaseTypes.MSSQL)
                                    sbCmd.Append("@Latitude");
                                else
                                    sbCmd.Append("?");
                            }
                            if (!string.IsNullOrWhiteSpace(strLongitude))
                            {
                                if (!bFirst)
                                    sbCmd.Append(", ");
                                bFirst = false;

                                if (IConn.DatabaseType == ITConnection.DatabaseTypes.MSSQL)
                                    sbCmd.Append("@Longitude");
                                else
                                    sbCmd.Append("?");
                            }
                            if (!string.IsNullOrWhiteSpace(strSpeed))
                            {
                                if (!bFirst)
                                    sbCmd.Append(", ");
                                bFirst = false;

                                if (IConn.DatabaseType == ITConnection.DatabaseTypes.MSSQL)
                                    sbCmd.Append("@Speed");
                                else
                                    sbCmd.Append("?");
                            }
                            if (!string.IsNullOrWhiteSpace(strHeading))
                            {
                                if (!bFirst)
                                    sbCmd.Append(", ");
                                bFirst = false;

                                if (IConn.DatabaseType == ITConnection.DatabaseTypes.MSSQL)
                                    sbCmd.Append("@Heading");
                                else
                                    sbCmd.Append("?");
                            }
                            if (!string.IsNullOrWhiteSpace(strAltitude))
                            {
                                if (!bFirst)
                                    sbCmd.Append(", ");
                                bFirst = false;

                                if (IConn.DatabaseType == ITConnection.DatabaseTypes.MSSQL)
                                    sbCmd.Append("@Altitude");
                                else
                                    sbCmd.Append("?");
                            }
                            if (!string.IsNullOrWhiteSpace(strNumSatellites))
                            {
                                if (!bFirst)
                                    sbCmd.Append(", ");
                                bFirst = false;

                                if (IConn.DatabaseType == ITConnection.DatabaseTypes.MSSQL)
                                    sbCmd.Append("@NumSatellites");
                                else
                                    sbCmd.Append("?");
                            }
                            if (!string.IsNullOrWhiteSpace(strAlias))
                            {
                                if (!bFirst)
                                    sbCmd.Append(", ");
                                bFirst = false;

                                if (IConn.DatabaseType == ITConnection.DatabaseTypes.MSSQL)
                                    sbCmd.Append("@Alias");
                                else
                                    sbCmd.Append("?");
                            }
                            if (!string.IsNullOrWhiteSpace(strTimestamp))
                            {
                                if (!bFirst)
                                    sbCmd.Append(", ");
                                bFirst = false;

                                if (IConn.DatabaseType == ITConnection.DatabaseTypes.MSSQL)
                                    sbCmd.Append("@Timestamp");
                                else
                                    sbCmd.Append("?");
                            }
                            if (!string.IsNullOrWhiteSpace(strUserField))
                            {
                                if (!bFirst)
                                    sbCmd.Append(", ");
                                bFirst = false;

                                if (IConn.DatabaseType == ITConnection.DatabaseTypes.MSSQL)
                                    sbCmd.Append("@UserField");
                                else
                                    sbCmd.Append("?");
                            }
                            sbCmd.Append(") ");

                            // The parameters are added in the column order used above, which keeps
                            // positional ? markers aligned with their columns. The command is
                            // built once, and only its values change for each line.
                            ITCommand IComm = new ITCommand(sbCmd.ToString(), IConn);
                            if (!string.IsNullOrWhiteSpace(strLatitude))
                                IComm.Parameters.Add("@Latitude", DbType.String);
                            if (!string.IsNullOrWhiteSpace(strLongitude))
                                IComm.Parameters.Add("@Longitude", DbType.String);
                            if (!string.IsNullOrWhiteSpace(strSpeed))
                                IComm.Parameters.Add("@Speed", DbType.String);
                            if (!string.IsNullOrWhiteSpace(strHeading))
                                IComm.Parameters.Add("@Heading", DbType.String);
                            if (!string.IsNullOrWhiteSpace(strAltitude))
                                IComm.Parameters.Add("@Altitude", DbType.String);
                            if (!string.IsNullOrWhiteSpace(strNumSatellites))
                                IComm.Parameters.Add("@NumSatellites", DbType.String);
                            if (!string.IsNullOrWhiteSpace(strAlias))
                                IComm.Parameters.Add("@Alias", DbType.String);
                            // The timestamp parameter's type follows the schema check: DateTime
                            // for a recognized date column, string otherwise.
                            if (!string.IsNullOrWhiteSpace(strTimestamp))
                                if (bIsTimestamp)
                                    IComm.Parameters.Add("@Timestamp", DbType.DateTime);
                                else
                                    IComm.Parameters.Add("@Timestamp", DbType.String);
                            if (!string.IsNullOrWhiteSpace(strUserField))
                                IComm.Parameters.Add("@UserField", DbType.String);
                            
                            string strInputLine = "";
                            do
                            {
                                strInputLine = sr.ReadLine();
                                if (strInputLine != null)
                                {
                                    // A line must split into exactly nine tab-separated fields;
                                    // other lines, blank ones included, are skipped without
                                    // logging. Field positions are fixed from index 0 (latitude)
                                    // to 8 (user field), whatever is mapped. If latitude is
                                    // unmapped, fields[0] is simply ignored and longitude still
                                    // comes from fields[1].
                                    string[] fields = strInputLine.Split('\t');
                                    if (fields.Length == 9)
                                    {
                                        if (!string.IsNullOrWhiteSpace(strLatitude))
                                            IComm.Parameters.SetValue("@Latitude", fields[0]);
                                        if (!string.IsNullOrWhiteSpace(strLongitude))
                                            IComm.Parameters.SetValue("@Longitude", fields[1]);
                                        if (!string.IsNullOrWhiteSpace(strSpeed))
                                            IComm.Parameters.SetValue("@Speed", fields[2]);
                                        if (!string.IsNullOrWhiteSpace(strHeading))
                                            IComm.Parameters.SetValue("@Heading", fields[3]);
                                        if (!string.IsNullOrWhiteSpace(strAltitude))
                                            IComm.Parameters.SetValue("@Altitude", fields[4]);
                                        if (!string.IsNullOrWhiteSpace(strNumSatellites))
                                            IComm.Parameters.SetValue("@NumSatellites", fields[5]);
                                        if (!string.IsNullOrWhiteSpace(strAlias))
                                            IComm.Parameters.SetValue("@Alias", fields[6]);
                                        if (!string.IsNullOrWhiteSpace(strTimestamp))
                                            if (bIsTimestamp)
                                            {
                                                // A timestamp that can't be parsed becomes the
                                                // current time instead of failing the row.
                                                DateTime dt2 = ConvertTimestamp(fields[7]);
                                                IComm.Parameters.SetValue("@Timestamp", dt2);
                                            }
                                            else
                                                IComm.Parameters.SetValue("@Timestamp", fields[7]);
                                        if (!string.IsNullOrWhiteSpace(strUserField))
                                            IComm.Parameters.SetValue("@UserField", fields[8]);

                                        // Each line is a separate insert. If one throws, the
                                        // remaining lines are not read and the outer catch logs
                                        // the error.
                                        IComm.ExecuteNonQuery();
                                    }
                                }
                            } while (strInputLine != null);
                        }
                    }

                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                        LogEntryID.LogEntryIDs.GPSTrackingProcessingComplete, "Processing GPS Tracking Data Complete");
                }
                else
                {
                    LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information,
                        LogEntryID.LogEntryIDs.GPSTrackingProcessingFileNotFound, "GPS Tracking Data File not found: " + strGPSTrackingFile);
                }
            }
            catch (Exception Ex)
            {
                LogActivity.LogEvent(Authentication, _ServerConfig, Ex);
            }
        }

        private static bool IsPathInsideFolder(string strFolder, string strPath)
        {
            string strFullFolder = Path.GetFullPath(string.IsNullOrEmpty(strFolder) ? "." : strFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string strFullPath = Path.GetFullPath(string.IsNullOrEmpty(strPath) ? "." : strPath);
            return strFullPath.Length > strFullFolder.Length && strFullPath.StartsWith(strFullFolder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Parses yyyyMMddHHmmss (14 characters), or the same followed by three millisecond digits
        /// (17 characters), into a DateTime of unspecified kind with no time zone conversion. The
        /// result starts at DateTime.Now and keeps that value for any other length, for a null
        /// input, or for parts that don't form a valid date such as month 13, because the exception
        /// thrown in those cases is swallowed.
        /// </summary>
        protected DateTime ConvertTimestamp(string strValue)
        {
            DateTime? Result = DateTime.Now;

            try
            {
                if (strValue.Length == 14 || strValue.Length == 17)
                {
                    int miliseconds = 0;
                    int year = strValue.Substring(0, 4).SafeInt();
                    int month = strValue.Substring(4, 2).SafeInt();
                    int day = strValue.Substring(6, 2).SafeInt();
                    int hour = strValue.Substring(8, 2).SafeInt();
                    int minute = strValue.Substring(10, 2).SafeInt();
                    int second = strValue.Substring(12, 2).SafeInt();
                    // Characters 14 to 16 hold milliseconds, so a 17-character value ending in 250
                    // gives 250 ms.
                    if (strValue.Length == 17)
                        miliseconds = strValue.Substring(14, 3).SafeInt();
                    Result = new DateTime(year, month, day, hour, minute, second, miliseconds);
                }
            }
            catch
            {
            }
            return (DateTime)Result;
        }


    }

}
