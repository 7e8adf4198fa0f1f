/*
 * Carries out a script engine's requests against a program and its files. Most public methods take
 * the engine's program, do the work through helper classes, file copies or a database reader,
 * raise LastCommunicationSucceeded on success, and log any exception to a file instead of
 * throwing. Bulk validation takes two steps: callers queue rows with
 * CreateValidationRemoteBulkAddEntry, which creates the table on first use, and
 * CreateValidationRemoteBulk then groups the rows by file and builds each one. CreateConnection
 * builds a WCF proxy from the global hardware settings and resets both status fields, which
 * LastCommunicationErrorText turns into a language string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Security.Cryptography;
using System.IO;
using System.ServiceModel;
using TalnoVik;
using JalvoVan;
using ZalnoLor;
using EvneNex;
using NorsaTec.ITHardwareBase;
using EvneNex.ValidationFiles;
using EvneNex.Runtime;

namespace NorsaTec.DRAVEVEXOmniClient
{
    public class DRAVEVEXOmniClient
    {
        /// <summary>
        /// WCF proxy assigned by CreateConnection; CloseConnection sets it back to null so the next
        /// CreateConnection builds a new one.
        /// </summary>
        private OmniServerClient _Client = null;

        /// <summary>
        /// Only set to true by the methods below and only reset to false by CreateConnection, so a
        /// failed call leaves whatever value an earlier call left.
        /// </summary>
        public bool LastCommunicationSucceeded = false;
        /// <summary>
        /// Reset to NoError by CreateConnection; read through LastCommunicationErrorText.
        /// </summary>
        public CommunicationsErrorCodes LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;

        /// <summary>
        /// Time of the last completed CreateConnection; ResetConnectionCacheTime puts it back to
        /// DateTime.MinValue, which makes the elapsed seconds since it very large.
        /// </summary>
        private DateTime _dtLastConnectionDT = DateTime.MinValue;
        /// <summary>
        /// Queue of bulk validation requests, one row per (file, match field, match value); stays
        /// null until the first initialize or add.
        /// </summary>
        private DataTable _dtCVRB = null;
        private object _CommLock = new object();

        /// <summary>
        /// The numeric values are explicit, so a stored or transmitted code keeps its meaning if
        /// members are reordered.
        /// </summary>
        public enum CommunicationsErrorCodes { NoError = 0, CouldNotConnect = 1, DemoLimitReached = 2, DeviceNotLicensed = 3, ServerNotConfiguredForProgram = 4, FileError = 5, CommunicationsVersion = 6, OtherError = 9 };
        /// <summary>
        /// Sent as CommunicationsVersion in the authentication block and included in nothing else.
        /// </summary>
        const string _CommunicationsVersion = "B";

        /// <summary>
        /// Maps LastCommunicationErrorCode to a localized message; NoError, and any value outside
        /// the enum, gives an empty string.
        /// </summary>
        public string LastCommunicationErrorText
        {
            get
            {
                string s = "";

                switch (LastCommunicationErrorCode)
                {
                    case CommunicationsErrorCodes.NoError:
                        s = "";
                        break;

                    case CommunicationsErrorCodes.CouldNotConnect:
                        s = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.UnableToConnect);
                        break;

                    case CommunicationsErrorCodes.DemoLimitReached:
                        s = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.DemoLimitReached);
                        break;

                    case CommunicationsErrorCodes.DeviceNotLicensed:
                        s = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.DeviceNotLicensed);
                        break;

                    case CommunicationsErrorCodes.ServerNotConfiguredForProgram:
                        s = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.ServerNotConfiguredForProgram);
                        break;

                    case CommunicationsErrorCodes.FileError:
                        s = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.FileError);
                        break;

                    case CommunicationsErrorCodes.CommunicationsVersion:
                        s = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.CommVersionError);
                        break;

                    case CommunicationsErrorCodes.OtherError:
                        s = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.OtherError);
                        break;
                }

                return s;
            }
        }


        /// <summary>
        /// Builds the identity block from the global hardware settings and signs it. The alias, a
        /// fixed word, the device ID, a second fixed word and the client version are joined into
        /// one string, encoded as UTF-16, hashed with MD5 and base64-encoded; the 16-byte hash
        /// always gives a 24-character string ending in "==". Any change to a field or to the join
        /// order changes the hash the receiver must recompute.
        /// </summary>
        protected static DeviceAuthentication BuildAuthentication()
        {
            DeviceAuthentication auth = new DeviceAuthentication();

            auth.Alias = ITHardwareBase.ITHardwareBase.GlobalHardware.DeviceAlias;
            auth.ClientVersion = TalnoVik.ConstantFunction.GetVersion(null);
            auth.DeviceID = ITHardwareBase.ITHardwareBase.GlobalHardware.DeviceUniqueID;
            auth.TerminalType = ITHardwareBase.ITHardwareBase.GlobalHardware.TerminalID;
            auth.CommunicationsVersion = _CommunicationsVersion;

            string strStringToHash = auth.Alias + "DRAVEVEX" + auth.DeviceID + "Omni" + auth.ClientVersion;
            byte[] bStringToHash = System.Text.Encoding.Unicode.GetBytes(strStringToHash);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] bHash = md5.ComputeHash(bStringToHash);
            auth.Authentication = Convert.ToBase64String(bHash);

            return auth;
        }


        /// <summary>
        /// Resets both status fields, then normalizes the configured server address, builds a basic
        /// HTTP binding and creates the proxy. Any exception is swallowed, so a malformed address
        /// leaves _Client and _dtLastConnectionDT as they were.
        /// </summary>
        protected void CreateConnection()
        {
            bool bConnect = true;
            LastCommunicationSucceeded = false;
            LastCommunicationErrorCode = CommunicationsErrorCodes.NoError;

            try
            {
                if (_Client != null && _Client != null)
                {
                    double dSeconds = (DateTime.Now - _dtLastConnectionDT).TotalSeconds;
                    double dConnectionCache = ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClientConnectionCache;
                }

                if (bConnect)
                {
                    string strOMNIServerAddress = ITHardwareBase.ITHardwareBase.GlobalHardware.OMNIServerAddress.Trim();

                    if (!strOMNIServerAddress.Contains(":"))
                    {
                        strOMNIServerAddress += ":41200";
                    }

                    if (!strOMNIServerAddress.Contains("://"))
                    {
                        strOMNIServerAddress = "http://" + strOMNIServerAddress;
                    }

                    var endpoint = new EndpointAddress(new Uri(strOMNIServerAddress));

                    var binding = new System.ServiceModel.BasicHttpBinding();

                    if (ITHardwareBase.ITHardwareBase.GlobalHardware.OMNIServerAddress.StartsWith("https://"))
                    {
                        binding.Security.Mode = BasicHttpSecurityMode.Transport;
                    }

                    // Raises the message, buffer and reader quotas to 5,000,000 bytes, about 4.77
                    // MiB, so large replies are not rejected under the binding's smaller defaults.
                    binding.MaxBufferSize = 5000000;
                    binding.MaxReceivedMessageSize = 5000000;
                    binding.ReaderQuotas.MaxArrayLength = 5000000;
                    binding.ReaderQuotas.MaxBytesPerRead = 5000000;
                    binding.ReaderQuotas.MaxStringContentLength = 5000000;

                    CommunicationModelCoreEnum eType = ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClientType;

                    _Client = new OmniServerClient(binding, endpoint);
                }

                // Only reached when nothing above threw, so the timestamp marks the last completed
                // attempt.
                _dtLastConnectionDT = DateTime.Now;
            }
            catch
            {
            }
        }


        /// <summary>
        /// Only drops the reference held in _Client.
        /// </summary>
        public void CloseConnection()
        {
            if (_Client != null)
            {
                OmniServerClient Client = _Client;

                _Client = null;
            }
        }


        /// <summary>
        /// Makes the stored connection time read as the oldest possible value.
        /// </summary>
        public void ResetConnectionCacheTime()
        {
            _dtLastConnectionDT = DateTime.MinValue;
        }


        /// <summary>
        /// Creates a new empty table and discards any rows queued before.
        /// </summary>
        public void CreateValidationRemoteBulkInitialize()
        {
            _dtCVRB = new DataTable();
            _dtCVRB.Columns.Add("ValidationFile", typeof(string));
            _dtCVRB.Columns.Add("MatchField", typeof(string));
            _dtCVRB.Columns.Add("MatchValue", typeof(string));
        }


        /// <summary>
        /// Creates the table on first use, so callers may add entries without initializing first.
        /// Duplicate rows are kept as they are.
        /// </summary>
        public void CreateValidationRemoteBulkAddEntry(string strValidationFile, string strMatchField, string strMatchValue)
        {
            if (_dtCVRB == null)
            {
                CreateValidationRemoteBulkInitialize();
            }

            DataRow dr = _dtCVRB.NewRow();
            dr["ValidationFile"] = strValidationFile;
            dr["MatchField"] = strMatchField;
            dr["MatchValue"] = strMatchValue;
            _dtCVRB.Rows.Add(dr);
        }


        /// <summary>
        /// Returns the distinct file names in the order first seen, compared without regard to
        /// case, keeping the first spelling: "A.dat", "a.DAT", "B.dat" give ["A.dat", "B.dat"]. If
        /// nothing was ever queued, _dtCVRB is null and the exception is caught by
        /// CreateValidationRemoteBulk, which then returns 0.
        /// </summary>
        protected string[] CreateValidationRemoteBulkGetFileList()
        {
            List<string> ListUniq = new List<string>();

            foreach (DataRow dr in _dtCVRB.Rows)
            {
                string strFileName = GlobalHelpers.SafeString(dr["ValidationFile"]);

                if (!ListUniq.Contains(strFileName, StringComparer.OrdinalIgnoreCase))
                {
                    ListUniq.Add(strFileName);
                }
            }

            return ListUniq.ToArray();
        }

        /// <summary>
        /// Collects the queued match fields and values for one file as two index-aligned arrays.
        /// Rows with an empty match field are skipped, so a file queued only with a name yields two
        /// empty arrays.
        /// </summary>
        protected void CreateValidationRemoteBulkGetMatchFieldLists(string strFileName, out string[] saFields, out string[] saValues)
        {
            List<string> ListFields = new List<string>();
            List<string> ListValues = new List<string>();

            // Single quotes are doubled for the filter syntax: "O'Neil.dat" becomes 'O''Neil.dat'.
            // A null name becomes an empty string. DataTable comparisons ignore case by default,
            // so this lookup matches the case-insensitive grouping of the file list.
            foreach (DataRow dr in _dtCVRB.Select("ValidationFile = '" + (strFileName ?? "").Replace("'", "''") + "'"))
            {
                if (GlobalHelpers.SafeString(dr["MatchField"]).Length > 0)
                {
                    ListFields.Add(GlobalHelpers.SafeString(dr["MatchField"]));
                    ListValues.Add(GlobalHelpers.SafeString(dr["MatchValue"]));
                }
            }

            saFields = ListFields.ToArray();
            saValues = ListValues.ToArray();
        }


        /// <summary>
        /// Per-file progress callback: the file's name, its 1-based number, the file count, and the
        /// bytes done out of the file's size.
        /// </summary>
        public delegate void FilesProgressDelegate(string FileName, int FileNumber, int NumFiles, long CurrentPosition, long FileSize);


        public bool OmniLoadProgram(ITProgramCore Program, string strProgramName
                                    , bool bAllFiles
                                    , FilesProgressDelegate ProgressDelegate
                                    , TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
        {
            return false;
        }


        /// <summary>
        /// One entry of a program listing: the program's file, name, description and icon bytes.
        /// </summary>
        public class GetProgramEntry
        {
            public string strProgramFile = null;
            public string strProgramName = null;
            public string strProgramDescr = null;
            public byte[] baProgramIcon = null;

            public GetProgramEntry() { }

            public GetProgramEntry(string ProgramFile, string ProgramName, string ProgramDescr, byte[] ProgramIcon)
            {
                strProgramFile = ProgramFile;
                strProgramName = ProgramName;
                strProgramDescr = ProgramDescr;
                baProgramIcon = ProgramIcon;
            }
        }


        public bool GetProgramList(ITProgramCore Program
                                        , ref List<GetProgramEntry> ProgramList)
        {
            return false;
        }


        public bool SendGPSTrackingData(ITProgramCore Program, string strITBXFullPath)
        {
            bool bReturn = false;

            return bReturn;
        }


        /// <summary>
        /// Passes the function name, parameters and the program's full path to RemoteScriptHandler
        /// and returns its text. On an exception the result stays "" and the error is logged.
        /// </summary>
        public string RemoteScript(TalnoVik.TalnoVik eng, string strFunctionName, string[] saParams)
        {
            string strReturn = "";
            ITProgramCore Program = eng.Program;

            try
            {
                strReturn = RemoteScriptHandler.RemoteScript(Program, strFunctionName, Program.sProgramFullPath, saParams);
                LastCommunicationSucceeded = true;
            }
            catch (Exception e)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly("", e, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(e);
                }
            }

            return strReturn;
        }


        /// <summary>
        /// Runs a function from the named script file, passing the program's full path and the
        /// parameters, and returns the handler's text; "" on failure.
        /// </summary>
        public string RemoteScriptFile(TalnoVik.TalnoVik eng, string strProgramName, string strFileName, string strFunctionName, string[] saParams)
        {
            string strReturn = "";
            ITProgramCore Program = eng.Program;

            try
            {
                strReturn = RemoteScriptHandler.RemoteScriptFile(strFileName, strFunctionName, Program.sProgramFullPath, saParams);
                LastCommunicationSucceeded = true;
            }
            catch (Exception e)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly("", e, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(e);
                }
            }

            return strReturn;
        }


        /// <summary>
        /// Runs the script function and takes its return value as the path of a produced file,
        /// which is copied to strFileName after path conversion. The result is "1" on success and
        /// "0" otherwise. File.Copy is called without overwrite, so an existing target file gives
        /// "0".
        /// </summary>
        public string RemoteScriptReturnFile(TalnoVik.TalnoVik eng, string strFileName, string strFunctionName, string[] saParams)
        {
            string strReturn = "0";
            ITProgramCore Program = eng.Program;

            try
            {
                string strTempDir = RemoteScriptHandler.RemoteScript(Program, strFunctionName, Program.sProgramFullPath, saParams);
                string strPath = Program.ConvertPathToITBPath(strFileName, true);

                File.Copy(strTempDir, strPath);

                LastCommunicationSucceeded = true;
                strReturn = "1";
            }
            catch (Exception e)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly("", e, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(e);
                }
            }

            return strReturn;
        }


        public string RemoteAssemblyCall(TalnoVik.TalnoVik eng, string strAssemblyName, string strMethodName, string[] saParams)
        {
            string strReturn = "";
            ITProgramCore Program = eng.Program;

            try
            {
                strReturn = RemoteScriptHandler.RemoteAssemblyCall(Program, strAssemblyName, strMethodName, saParams);
                LastCommunicationSucceeded = true;
            }
            catch (Exception e)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly("", e, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(e);
                }
            }

            return strReturn;
        }


        /// <summary>
        /// Loads the given program file, after path conversion, into a separate ITProgramCore so
        /// the calling program's state is untouched, and returns its design-time version value; ""
        /// on failure.
        /// </summary>
        public string RemoteGetITBVersion(TalnoVik.TalnoVik eng, string strITB)
        {
            string strReturn = "";
            ITProgramCore Program = eng.Program;

            try
            {
                ITProgramCore ServerProgram = new ITProgramCore();
                ServerProgram.Load(Program.ConvertPathToITBPath(strITB, true), true);
                strReturn = ServerProgram.ITBVersion.DesignValue;

                LastCommunicationSucceeded = true;
            }
            catch (Exception e)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly("", e, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(e);
                }
            }

            return strReturn;
        }


        public string RemoteGetOmniServerVersion(TalnoVik.TalnoVik eng)
        {
            string strReturn = "";
            ITProgramCore Program = eng.Program;

            try
            {
                strReturn = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

                LastCommunicationSucceeded = true;
            }
            catch (Exception e)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly("", e, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(e);
                }
            }

            return strReturn;
        }


        /// <summary>
        /// Reports success with "1".
        /// </summary>
        public string RemoteSetClock(TalnoVik.TalnoVik eng)
        {
            string strReturn = "";
            ITProgramCore Program = eng.Program;

            try
            {
                strReturn = "1";

                LastCommunicationSucceeded = true;
            }
            catch (Exception e)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly("", e, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(e);
                }
            }

            return strReturn;
        }


        /// <summary>
        /// Opens the given connection, runs the query and returns only the first row, with its
        /// columns joined by tabs. A row of (5, "abc") gives "5\tabc". A query with no rows returns
        /// "" and still counts as success. The using blocks dispose the reader, command and
        /// connection in reverse order, even when an exception is thrown.
        /// </summary>
        public string RemoteSQL(TalnoVik.TalnoVik eng, string strConnectionString, string strSQL)
        {
            string strReturn = "";
            ITProgramCore Program = eng.Program;

            try
            {
                using (ZalnoLor.DataCore.ITConnection conn = new ZalnoLor.DataCore.ITConnection(strConnectionString))
                {
                    conn.Open();

                    // select the records using the select command
                    using (ZalnoLor.DataCore.ITCommand cmd = new ZalnoLor.DataCore.ITCommand(strSQL, conn))
                    {
                        using (ZalnoLor.DataCore.ITDataReader dr = cmd.ExecuteReader())
                        {
                            if (dr.Read())
                            {
                                StringBuilder sb = new StringBuilder(128);

                                for (int iCol = 0; iCol < dr.FieldCount; iCol++)
                                {
                                    if (iCol > 0)
                                    {
                                        sb.Append("\t");
                                    }

                                    sb.Append(GlobalHelpers.SafeString(dr[iCol]));
                                }

                                strReturn = sb.ToString();
                            }
                        }
                    }
                }

                LastCommunicationSucceeded = true;
            }
            catch (Exception e)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly("", e, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(e);
                }
            }

            return strReturn;
        }


        /// <summary>
        /// Copies the match list into parallel key and value arrays and sends one progress report
        /// as file 1 of 1 with zero progress and size. It then builds the validation file and
        /// returns the count that call reports through its out parameter; 0 if it throws.
        /// </summary>
        public int CreateValidationRemote(TalnoVik.TalnoVik eng, string strFileName, ITValidationMatchList MatchList, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
        {
            int iReturn = 0;

            ITProgramCore Program = eng.Program;

            try
            {
                // The arrays are sized from MatchList.Count, so an empty list sends two empty
                // arrays and a null list throws into the catch.
                string[] saMatchKeys = new string[MatchList.Count];
                string[] saMatchValues = new string[MatchList.Count];

                for (int i = 0; i < MatchList.Count; i++)
                {
                    ITValidationMatchParam vlp = MatchList[i];
                    saMatchKeys[i] = vlp.Key;
                    saMatchValues[i] = vlp.Value;
                }

                if (delBackgroundProgress != null)
                {
                    Dictionary<string, string> dict = new Dictionary<string, string>();
                    dict["FileOperation"] = "CreateValidationRemote";
                    dict["FileName"] = Path.GetFileName(strFileName);
                    dict["FileNumber"] = "1";
                    dict["FileCount"] = "1";
                    dict["FileProgress"] = "0";
                    dict["FileSize"] = "0";
                    delBackgroundProgress.Invoke(dict);
                }

                ZalnoLor.ValidationFiles.CreateValidationRemote(Program, strFileName, saMatchKeys, saMatchValues, "", false, out iReturn);

                LastCommunicationSucceeded = true;
            }
            catch (Exception e)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly("", e, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(e);
                }
            }

            return iReturn;
        }


        /// <summary>
        /// Builds one validation file for each distinct queued file name, in queue order, with a
        /// progress report per file numbered i + 1 of the file count. An exception stops the loop,
        /// and the count of files built so far is returned: if the third of five throws, the result
        /// is 2. The queue is not cleared, so a second call rebuilds the same files unless
        /// CreateValidationRemoteBulkInitialize is called first.
        /// </summary>
        public int CreateValidationRemoteBulk(TalnoVik.TalnoVik eng, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
        {
            int iReturn = 0;

            ITProgramCore Program = eng.Program;

            try
            {
                string[] saFiles = CreateValidationRemoteBulkGetFileList();

                for (int i = 0; i < saFiles.Length; i++)
                {
                    string strFileName = saFiles[i];

                    string[] saMatchKeys;
                    string[] saMatchValues;
                    CreateValidationRemoteBulkGetMatchFieldLists(strFileName, out saMatchKeys, out saMatchValues);

                    if (delBackgroundProgress != null)
                    {
                        Dictionary<string, string> dict = new Dictionary<string, string>();
                        dict["FileOperation"] = "CreateValidationRemote";
                        dict["FileName"] = Path.GetFileName(strFileName);
                        dict["FileNumber"] = (i + 1).ToString();
                        dict["FileCount"] = saFiles.Length.ToString();
                        dict["FileProgress"] = "0";
                        dict["FileSize"] = "0";
                        delBackgroundProgress.Invoke(dict);
                    }

                    int iFileReturn;
                    ZalnoLor.ValidationFiles.CreateValidationRemote(Program, strFileName, saMatchKeys, saMatchValues, "", false, out iFileReturn);
                    // Each file's own out value is kept apart, and the result counts the files
                    // built. With 3 files it returns 3.
                    iReturn++;
                }

                LastCommunicationSucceeded = true;
            }
            catch (Exception e)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly("", e, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(e);
                }
            }

            return iReturn;
        }


        /// <summary>
        /// Sends the collected data file through SendCollectedData.SimulatorSendCollectedData with
        /// the quiet, match-list and delete-after-send options, and returns its result; false if it
        /// throws.
        /// </summary>
        public bool SendCollectedData(TalnoVik.TalnoVik eng, string strITBXFullPath, bool bQuiet, ITValidationMatchList MatchList, bool bDeleteAfterSend, DRAVEVEXOmniClient.FilesProgressDelegate delProgress, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
        {
            bool bReturn = false;
            ITProgramCore Program = eng.Program;

            try
            {
                bReturn = NorsaTec.DRAVEVEXOmniClient.SendCollectedData.SimulatorSendCollectedData(Program, strITBXFullPath, bQuiet, MatchList, bDeleteAfterSend);
                LastCommunicationSucceeded = true;
            }
            catch (Exception e)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly("", e, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(e);
                }
            }

            return bReturn;
        }


        /// <summary>
        /// Copies the PC-side file onto the device-side path. The variable names cross over:
        /// strPCPath holds the converted device file, converted with true, and strITBPath holds the
        /// converted PC file, converted with false. The copy runs from the PC file into the device
        /// file. A target that already exists makes File.Copy throw, so the result is false.
        /// </summary>
        public bool RemoteGetFile(TalnoVik.TalnoVik eng, string strDeviceFile, string strPCFile, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
        {
            bool bReturn = false;
            ITProgramCore Program = eng.Program;

            try
            {
                string strPCPath = Program.ConvertPathToITBPath(strDeviceFile, true);
                string strITBPath = Program.ConvertPathToITBPath(strPCFile, false);

                if (delBackgroundProgress != null)
                {
                    Dictionary<string, string> dict = new Dictionary<string, string>();
                    dict["FileOperation"] = "RemoteGetFile";
                    dict["FileName"] = Path.GetFileName(strDeviceFile);
                    dict["FileNumber"] = "1";
                    dict["FileCount"] = "1";
                    dict["FileProgress"] = "0";
                    dict["FileSize"] = "0";
                    delBackgroundProgress.Invoke(dict);
                }

                File.Copy(strITBPath, strPCPath);

                LastCommunicationSucceeded = true;
                bReturn = true;
            }
            catch (Exception e)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly("", e, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(e);
                }
            }

            return bReturn;
        }


        /// <summary>
        /// Each pair's Key is the device-side target and its Value the PC-side source, both
        /// converted as in RemoteGetFile. One progress report is sent per pair, numbered i + 1 of
        /// the list count.
        /// </summary>
        internal bool RemoteGetFileBulk(TalnoVik.TalnoVik eng, List<KeyValuePair<string, string>> listFiles, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
        {
            bool bReturn = false;
            ITProgramCore Program = eng.Program;

            try
            {
                for (int i = 0; i < listFiles.Count; i++)
                {
                    string strPCIn = GlobalHelpers.SafeString(listFiles[i].Value);
                    string strDeviceOut = GlobalHelpers.SafeString(listFiles[i].Key);

                    string strPCPath = Program.ConvertPathToITBPath(strDeviceOut, true);
                    string strITBPath = Program.ConvertPathToITBPath(strPCIn, false);

                    if (delBackgroundProgress != null)
                    {
                        Dictionary<string, string> dict = new Dictionary<string, string>();
                        dict["FileOperation"] = "RemoteGetFileBulk";
                        dict["FileName"] = Path.GetFileName(strPCIn);
                        dict["FileNumber"] = (i + 1).ToString();
                        dict["FileCount"] = listFiles.Count.ToString();
                        dict["FileProgress"] = "0";
                        dict["FileSize"] = "0";
                        delBackgroundProgress.Invoke(dict);
                    }

                    // Each copy has its own catch, so one failed file is logged and the loop moves
                    // on. The method still returns true when some or all copies fail. Only an
                    // error outside the copy, such as a path conversion or a null list, makes it
                    // return false, and that also skips the remaining pairs.
                    try
                    {
                        File.Copy(strITBPath, strPCPath);
                    }
                    catch (Exception ex)
                    {
                        if (eng != null)
                        {
                            ErrorLogging.LogExceptionToFileOnly("", ex, eng.Property, eng.GetCurrentLine());
                        }
                        else
                        {
                            ErrorLogging.LogExceptionToFileOnly(ex);
                        }
                    }
                }

                LastCommunicationSucceeded = true;
                bReturn = true;
            }
            catch (Exception e)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly("", e, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(e);
                }
            }

            return bReturn;
        }


        /// <summary>
        /// The reverse of RemoteGetFile: the device-side file, converted with true, is copied onto
        /// the PC-side path, converted with false. Without overwrite, an existing target makes the
        /// call return false.
        /// </summary>
        public bool RemotePutFile(TalnoVik.TalnoVik eng, string strDeviceFile, string strPCFile, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
        {
            bool bReturn = false;
            ITProgramCore Program = eng.Program;

            try
            {
                string strPCPath = Program.ConvertPathToITBPath(strDeviceFile, true);
                string strITBPath = Program.ConvertPathToITBPath(strPCFile, false);

                if (delBackgroundProgress != null)
                {
                    Dictionary<string, string> dict = new Dictionary<string, string>();
                    dict["FileOperation"] = "RemotePutFile";
                    dict["FileName"] = Path.GetFileName(strDeviceFile);
                    dict["FileNumber"] = "1";
                    dict["FileCount"] = "1";
                    dict["FileProgress"] = "0";
                    dict["FileSize"] = "0";
                    delBackgroundProgress.Invoke(dict);
                }

                File.Copy(strPCPath, strITBPath);

                LastCommunicationSucceeded = true;
                bReturn = true;
            }
            catch (Exception e)
            {
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly("", e, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(e);
                }
            }

            return bReturn;
        }
    }
}
