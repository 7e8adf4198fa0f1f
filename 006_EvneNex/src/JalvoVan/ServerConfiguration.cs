using System.Web.Hosting;
using NorsaTec;
using ZalnoLor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace JalvoVan
{
    /// <summary>
    /// Public fields hold defaults, which stay in place whenever the file, a section or a single
    /// element is missing.
    /// </summary>
    public class ServerConfiguration
    {
        // define constants
        private static string _ConfigFile = "ITSNOmniServerConfiguration.xml";
        /// <summary>
        /// These element names are the on-disk layout. Loading and saving both use them, so
        /// renaming one leaves existing files' values unread.
        /// </summary>
        private static string _RootNode = "Settings";
        private static string _ProgramListNode = "ProgramList";
        private static string _GeneralSettingsNode = "General";
        private static string _ArchiveLoggingSettingsNode = "ArchiveLogging";
        private static string _AdvancedSettingsNode = "AdvancedSettings";
        private static string _WebsiteSettingsNode = "WebsiteSettings";

        // define variables
        private static string _GenerateThreadWaitTimeNode = "GenerateThreadWaitTime";     
        private static string _ArchiveDownloadedDataNode = "ArchiveDownloadedData";
        private static string _ArchivePathNode = "ArchivePath";
        private static string _KeepArchiveDataForNode = "KeepArchiveDataFor";
        private static string _LogLevelNode = "LogLevel";
        private static string _CleanUpLogFilesNode = "CleanUpLogFiles";
        private static string _LogFilePathNode = "LogFilePath";
        private static string _EndpointAddressNode = "EndpointAddress";
        private static string _ClientDownloadAddressNode = "ClientDownloadAddress";
        private static string _TempUploadPathNode = "TempUploadPath";
        private static string _EnableRemoteManagement = "EnableRemoteManagement";
        private static string _RemoteManagementPassword = "RemoteManagementPassword";
        private static string _CompressFilesForSend = "CompressFilesForSend";
        private static string _DecompressFilesOnReceive = "DecompressFilesOnReceive";
        private static string _ForceClientUpdate = "ForceClientUpdate";
        private static string _CVRBParallelTasks = "CVRBParallelTasks";
        private static string _CVRBParallelTasksMax = "CVRBParallelTasksMax";
        private static string _SendBlockSize = "SendBlockSize";
        private static string _WebsiteTheme = "WebsiteTheme";
        private static string _WebsiteEndpoint = "WebsiteEndpoint";
        private static string _WebsiteClientEndpoint = "WebsiteClientEndpoint";
        /// <summary>
        /// Defaults, applied before any load.
        /// </summary>
        public int GenerateThreadWaitTime = 5000;       
        public bool ArchiveDownloadedData = true;
        public string ArchivePath = "";
        public int KeepArchiveDataFor = 7;
        /// <summary>
        /// Entries whose LogEntryType is below this value are skipped: 2 logs only errors, and 0
        /// logs everything.
        /// </summary>
        public int LogLevel = 2;
        public bool CleanUpLogFiles = true;
        public string LogFilePath = "";
        public string EndpointAddress = "http://localhost:41200/";
        public string ClientDownloadAddress = "http://localhost:41201/";
        public string TempUploadPath = "";
        public bool EnableRemoteManagement = false;
        public string RemoteManagementPassword = "";
        public bool CompressFilesForSend = true;
        public bool DecompressFilesOnReceive = true;
        public bool ForceClientUpdate = false;
        public bool CVRBParallelTasks = true;
        public int CVRBParallelTasksMax = 0;
        public int SendBlockSize = 500000;
        public string WebsiteTheme = "MetropolisBlue";
        public string WebsiteEndpoint = "";
        public string WebsiteClientEndpoint = "";
        // Set by the designer's simulator: LogActivity then also shows script errors in that program's debugger.
        public EvneNex.ITProgramCore Program = null;
        /// <summary>
        /// Set once in the constructor; load and save both combine it with _ConfigFile.
        /// </summary>
        private string _ConfigFileDirectory = "";
        /// <summary>
        /// Every lookup upper-cases the name first. Keys loaded from the file are the decoded
        /// element names as written, so a lower-case name there is never matched. The sorted order
        /// also fixes the order in which SaveConfiguration writes entries.
        /// </summary>
        private SortedDictionary<string, string> _ProgramDictionary = new SortedDictionary<string, string>();

        //---------------------------------------------------------------------------
        ///<summary>
        ///   Constructs ServerConfiguration object
        ///</summary>
        public ServerConfiguration()
        {
            // Any failure leaves the defaults in place; the constructor never throws.
            try
            {
                // The web.config or app.config value wins. Otherwise the exe configuration of the
                // calling assembly is read, which depends on who constructs this object.
                object oConfigPath = System.Configuration.ConfigurationManager.AppSettings["ConfigPath"];

                // Check if the key exists in the HTTP web.config
                if (oConfigPath == null)
                {
                    // Open Exe configuration for HTTP Handler settings
                    System.Configuration.Configuration oExeConfiguration = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Reflection.Assembly.GetCallingAssembly().Location);

                    // Get HTTP Handler settings
                    System.Configuration.KeyValueConfigurationElement oConfigPathElement = oExeConfiguration.AppSettings.Settings["ConfigPath"];
                    if (oConfigPathElement != null)
                    {
                        oConfigPath = oConfigPathElement.Value;
                    }
                }

                // Confirm we have configuration file
                if (oConfigPath != null)
                {
                    _ConfigFileDirectory = GlobalHelpers.SafeString(oConfigPath);
                }
                else
                {
                    // Set default configuration file directory
                    _ConfigFileDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                }

                // This must come before LoadConfiguration, which combines the directory with the
                // file name; an unmapped "~/" value is no file path.
                _ConfigFileDirectory = ConvertURLPathToPhysicalPath(_ConfigFileDirectory);

                // Load server configuration
                LoadConfiguration();
            }
            catch
            {
                // Configuration loading error, revert to default configuration
            }
        }

        public string GetConfigPath()
        {
            return _ConfigFileDirectory;
        }

//---------------------------------------------------------------------------
        ///<summary>
        ///   Loads server configuration settings
        ///</summary>
        public bool LoadConfiguration()
        {
            // Return values
            // false - error occurred or no configuration file found, default configuration used
            // true - we loaded configuration since it exists, default configuration not used

            bool bUsedDefault = false;

            try
            {
                // The file is read again on every call. A missing file throws into the catch and
                // leaves the current values.
                using (StreamReader loadReader = new StreamReader(Path.Combine(_ConfigFileDirectory, _ConfigFile)))
                {
                    // Create XML file reader to read from text configuration file
                    XmlDocument loadDoc = new XmlDocument();
                    // A null resolver stops the document from fetching external DTDs or entities.
                    loadDoc.XmlResolver = null;

                    // Load XML document object for xml parsing & get settings root
                    loadDoc.Load(loadReader);
                    // A missing root element gives null; the next line then throws, and no setting
                    // is read.
                    XmlElement loadSettingsRoot = loadDoc[_RootNode];
            
                    // Read general settings nodes
                    XmlNodeList loadGeneralNodeList = loadSettingsRoot.SelectNodes(_GeneralSettingsNode);
                    // Only the first matching section is used; any duplicates are ignored.
                    if(loadGeneralNodeList.Count > 0)
                    {
                        GetIntSetting(loadGeneralNodeList[0], _GenerateThreadWaitTimeNode, ref GenerateThreadWaitTime);
                    }
            
                    // Read archive nodes
                    XmlNodeList loadArchiveNodeList = loadSettingsRoot.SelectNodes(_ArchiveLoggingSettingsNode);
                    if (loadArchiveNodeList.Count > 0)
                    {
                        GetBoolSetting(loadArchiveNodeList[0], _ArchiveDownloadedDataNode, ref ArchiveDownloadedData);
                        GetStringSetting(loadArchiveNodeList[0], _ArchivePathNode, ref ArchivePath);
                        GetIntSetting(loadArchiveNodeList[0], _KeepArchiveDataForNode, ref KeepArchiveDataFor);
                        // Log settings are read from the ArchiveLogging section, not from General.
                        GetIntSetting(loadArchiveNodeList[0], _LogLevelNode, ref LogLevel);
                        GetBoolSetting(loadArchiveNodeList[0], _CleanUpLogFilesNode, ref CleanUpLogFiles);
                        GetStringSetting(loadArchiveNodeList[0], _LogFilePathNode, ref LogFilePath);
                    }
            
                    // Read advanced nodes
                    XmlNodeList loadAdvancedNodeList = loadSettingsRoot.SelectNodes(_AdvancedSettingsNode);
                    if (loadAdvancedNodeList.Count > 0)
                    {
                        GetStringSetting(loadAdvancedNodeList[0], _EndpointAddressNode, ref EndpointAddress);
                        GetStringSetting(loadAdvancedNodeList[0], _ClientDownloadAddressNode, ref ClientDownloadAddress);
                        GetStringSetting(loadAdvancedNodeList[0], _TempUploadPathNode, ref TempUploadPath);
                        GetBoolSetting(loadAdvancedNodeList[0], _EnableRemoteManagement, ref EnableRemoteManagement);
                        GetStringSetting(loadAdvancedNodeList[0], _RemoteManagementPassword, ref RemoteManagementPassword);
                        GetBoolSetting(loadAdvancedNodeList[0], _CompressFilesForSend, ref CompressFilesForSend);
                        GetBoolSetting(loadAdvancedNodeList[0], _DecompressFilesOnReceive, ref DecompressFilesOnReceive);
                        GetIntSetting(loadAdvancedNodeList[0], _SendBlockSize, ref SendBlockSize);
                        GetBoolSetting(loadAdvancedNodeList[0], _CVRBParallelTasks, ref CVRBParallelTasks);
                        GetIntSetting(loadAdvancedNodeList[0],_CVRBParallelTasksMax,ref CVRBParallelTasksMax);
                        GetBoolSetting(loadAdvancedNodeList[0], _ForceClientUpdate, ref ForceClientUpdate);
                    }
            
                    // Read website nodes
                    XmlNodeList loadWebsiteNodeList = loadSettingsRoot.SelectNodes(_WebsiteSettingsNode);
                    if (loadWebsiteNodeList.Count > 0)
                    {
                        GetStringSetting(loadWebsiteNodeList[0], _WebsiteTheme, ref WebsiteTheme);
                        GetStringSetting(loadWebsiteNodeList[0], _WebsiteEndpoint, ref WebsiteEndpoint);
                        GetStringSetting(loadWebsiteNodeList[0], _WebsiteClientEndpoint, ref WebsiteClientEndpoint);
                    }
            
                    // Read Program Files from the configuration file
                    XmlNodeList loadProgramListNode = loadSettingsRoot.SelectNodes(_ProgramListNode);
                    // The list is cleared only after the settings above were read. A failure
                    // before this point keeps the old list, and one after it leaves the list
                    // partly filled.
                    _ProgramDictionary.Clear();
                    if (loadProgramListNode.Count > 0)
                    {
                        // Load program names and paths into program Dictionary
                        foreach (XmlNode programFile in loadProgramListNode[0].ChildNodes)
                        {
                            // Confirm the program file path exists
                            if (programFile.ChildNodes.Count > 0)
                            {
                                // The first child holds the path text; elements with no children
                                // are skipped.
                                string strProgramPath = programFile.ChildNodes[0].Value;
                                // This reverses the EncodeName in SaveConfiguration, for example
                                // "_x0031_PROG.XML" back to "1PROG.XML".
                                string strProgramName = XmlConvert.DecodeName(programFile.Name);
                                // Add throws on a duplicate name. The catch then skips the
                                // remaining programs and the hosting defaults below.
                                _ProgramDictionary.Add(strProgramName, strProgramPath);
                            }
                        }
                    }
                }

                // Confirm we are running in IIS and empty paths should use IIS defaults
                if (HostingEnvironment.IsHosted == true)
                {
                    // Set log paths to IIS defaults if empty
                    if(LogFilePath == "")
                    {
                        // Only empty paths under IIS get App_Data defaults. Outside IIS they stay
                        // empty, and the Get...Path methods fall back to their own folders.
                        LogFilePath = "~/App_Data/Logs";
                    }

                    // Set archive path to IIS defaults if empty
                    if (ArchivePath == "")
                    {
                        ArchivePath = "~/App_Data/Archive";
                    }
                }
            }

            // Catches any configuration loading errors
            catch
            {
                // Force default configuration
                bUsedDefault = false;
            }

            return bUsedDefault;
        }

        //---------------------------------------------------------------------------
        ///<summary>
        ///   Reads an integer value from an XML configuration node
        ///</summary>
        private void GetIntSetting(XmlNode xnNode, string strSettingName, ref int iResult)
        {
            // A missing or empty element leaves the ref value unchanged, so the current value is
            // kept.
            XmlNodeList oNodeList = xnNode.SelectNodes(strSettingName);
            if (oNodeList.Count > 0 && oNodeList[0].ChildNodes.Count > 0)
            {
                // Only the first text child is parsed.
                iResult = GlobalHelpers.SafeInt(oNodeList[0].ChildNodes[0].Value);
            }
        }

        //---------------------------------------------------------------------------
        ///<summary>
        ///   Reads an boolean value from an XML configuration node
        ///</summary>
        private void GetBoolSetting(XmlNode xnNode, string strSettingName, ref bool bResult)
        {
            // Same rule as GetIntSetting: an absent or empty element leaves the value as it is.
            XmlNodeList oNodeList = xnNode.SelectNodes(strSettingName);
            if (oNodeList.Count > 0 && oNodeList[0].ChildNodes.Count > 0)
            {
                bResult = GlobalHelpers.SafeBool(oNodeList[0].ChildNodes[0].Value);
            }
        }

        //---------------------------------------------------------------------------
        ///<summary>
        ///   Reads an string value from an XML configuration node
        ///</summary>
        private void GetStringSetting(XmlNode xnNode, string strSettingName, ref string strResult)
        {
            // Same rule as GetIntSetting: an absent or empty element leaves the value as it is.
            XmlNodeList oNodeList = xnNode.SelectNodes(strSettingName);
            if (oNodeList.Count > 0 && oNodeList[0].ChildNodes.Count > 0)
            {
                strResult = GlobalHelpers.SafeString(oNodeList[0].ChildNodes[0].Value);
            }
        }


//---------------------------------------------------------------------------
        ///<summary>
        ///   Saves current server configuration settings
        ///</summary>
        public bool SaveConfiguration()
        {
            // Return value
            bool bResult = false;

            // StreamWriter replaces the file's contents. A failure after opening leaves it partly
            // written and returns false.
            try
            {
                // Create stream writer
                using (StreamWriter saveWriter = new StreamWriter(System.IO.Path.Combine(_ConfigFileDirectory, _ConfigFile)))
                {
                    // Create xml writer settings, set settings for formatted xml output
                    XmlWriterSettings saveSettings = new XmlWriterSettings();
                    saveSettings.Indent = true;

                    // Create xml writer with settings
                    XmlWriter saveXmlWriter = XmlWriter.Create(saveWriter, saveSettings);

                    // Write out root settings element
                    saveXmlWriter.WriteStartDocument();
                    // The nesting mirrors what LoadConfiguration selects: the root, then one
                    // element per section, then one per setting.
                    saveXmlWriter.WriteStartElement(_RootNode);     

                    // write generalization settings portion
                    saveXmlWriter.WriteStartElement(_GeneralSettingsNode);
                    saveXmlWriter.WriteStartElement(_GenerateThreadWaitTimeNode);
                    saveXmlWriter.WriteValue(GenerateThreadWaitTime.ToString());
                    saveXmlWriter.WriteEndElement();
                    saveXmlWriter.WriteEndElement();

                    // write Archive settings
                    saveXmlWriter.WriteStartElement(_ArchiveLoggingSettingsNode);
                    saveXmlWriter.WriteStartElement(_ArchiveDownloadedDataNode);
                    saveXmlWriter.WriteValue(ArchiveDownloadedData.ToString());
                    saveXmlWriter.WriteEndElement();
                    saveXmlWriter.WriteStartElement(_ArchivePathNode);
                    saveXmlWriter.WriteValue(ArchivePath.ToString());
                    saveXmlWriter.WriteEndElement();
                    saveXmlWriter.WriteStartElement(_KeepArchiveDataForNode);
                    saveXmlWriter.WriteValue(KeepArchiveDataFor.ToString());
                    saveXmlWriter.WriteEndElement();
                    saveXmlWriter.WriteStartElement(_LogLevelNode);
                    saveXmlWriter.WriteValue(LogLevel.ToString());
                    saveXmlWriter.WriteEndElement();
                    saveXmlWriter.WriteStartElement(_CleanUpLogFilesNode);
                    saveXmlWriter.WriteValue(CleanUpLogFiles.ToString());
                    saveXmlWriter.WriteEndElement();
                    saveXmlWriter.WriteStartElement(_LogFilePathNode);
                    saveXmlWriter.WriteValue(LogFilePath.ToString());
                    saveXmlWriter.WriteEndElement();
                    saveXmlWriter.WriteEndElement();

                    // write advanced settings
                    saveXmlWriter.WriteStartElement(_AdvancedSettingsNode);
                    saveXmlWriter.WriteStartElement(_EndpointAddressNode);
                    saveXmlWriter.WriteValue(EndpointAddress);
                    saveXmlWriter.WriteEndElement();
                    saveXmlWriter.WriteStartElement(_ClientDownloadAddressNode);
                    saveXmlWriter.WriteValue(ClientDownloadAddress);
                    saveXmlWriter.WriteEndElement();
                    saveXmlWriter.WriteStartElement(_TempUploadPathNode);
                    saveXmlWriter.WriteValue(TempUploadPath);
                    saveXmlWriter.WriteEndElement();
                    saveXmlWriter.WriteStartElement(_EnableRemoteManagement);
                    saveXmlWriter.WriteValue(EnableRemoteManagement);
                    saveXmlWriter.WriteEndElement();
                    saveXmlWriter.WriteStartElement(_RemoteManagementPassword);
                    saveXmlWriter.WriteValue(RemoteManagementPassword);
                    saveXmlWriter.WriteEndElement();
                    saveXmlWriter.WriteStartElement(_CompressFilesForSend);
                    saveXmlWriter.WriteValue(CompressFilesForSend);
                    saveXmlWriter.WriteEndElement();
                    // Element order within a section doesn't matter, since load selects each
                    // element by name.
                    saveXmlWriter.WriteStartElement(_SendBlockSize);
                    saveXmlWriter.WriteValue(SendBlockSize);
                    saveXmlWriter.WriteEndElement();
                    saveXmlWriter.WriteStartElement(_DecompressFilesOnReceive);
                    saveXmlWriter.WriteValue(DecompressFilesOnReceive);
                    saveXmlWriter.WriteEndElement();
                    saveXmlWriter.WriteStartElement(_CVRBParallelTasks);
                    saveXmlWriter.WriteValue(CVRBParallelTasks);
                    saveXmlWriter.WriteEndElement();
                    saveXmlWriter.WriteStartElement(_CVRBParallelTasksMax);
                    saveXmlWriter.WriteValue(CVRBParallelTasksMax);
                    saveXmlWriter.WriteEndElement();
                    saveXmlWriter.WriteStartElement(_ForceClientUpdate);
                    saveXmlWriter.WriteValue(ForceClientUpdate);
                    saveXmlWriter.WriteEndElement();
                    saveXmlWriter.WriteEndElement();

                    // write website settings
                    saveXmlWriter.WriteStartElement(_WebsiteSettingsNode);
                    saveXmlWriter.WriteStartElement(_WebsiteTheme);
                    saveXmlWriter.WriteValue(WebsiteTheme);
                    saveXmlWriter.WriteEndElement();
                    saveXmlWriter.WriteStartElement(_WebsiteEndpoint);
                    saveXmlWriter.WriteValue(WebsiteEndpoint);
                    saveXmlWriter.WriteEndElement();
                    saveXmlWriter.WriteStartElement(_WebsiteClientEndpoint);
                    saveXmlWriter.WriteValue(WebsiteClientEndpoint);
                    saveXmlWriter.WriteEndElement();
                    saveXmlWriter.WriteEndElement();

                    // write program list
                    saveXmlWriter.WriteStartElement(_ProgramListNode);
                    // Entries come out in sorted key order.
                    foreach (KeyValuePair<string, string> kvp in _ProgramDictionary)
                    {
                        // Program names may contain characters that are invalid in XML names, so
                        // EncodeName escapes them; for example, "1PROG.XML" becomes
                        // "_x0031_PROG.XML".
                        saveXmlWriter.WriteStartElement(XmlConvert.EncodeName(kvp.Key));
                        saveXmlWriter.WriteValue(kvp.Value);
                        saveXmlWriter.WriteEndElement();
                    }

                    // End program list
                    saveXmlWriter.WriteEndElement();

                    // End root settings element and document
                    saveXmlWriter.WriteEndElement();
                    // The Flush that follows must run before the using block disposes saveWriter;
                    // otherwise XML still buffered in the XmlWriter is lost.
                    saveXmlWriter.WriteEndDocument();

                    // Flush xml writer
                    saveXmlWriter.Flush();
                }

                // Configuration written successfully
                bResult = true;
            }

            // catch all errors
            catch
            {
                // error occurred during write
            }
            return bResult;
        }

        //---------------------------------------------------------------------------------------
        /// <summary>
        ///   Adds a file to the program list
        /// </summary>
        public bool AddProgramToList(string strFileName)
        {
            // The key is the upper-cased file name only and the value is the full path. Two paths
            // with the same file name collide, and the second is refused.
            bool bResult = false;

            // Add file to program list
            try
            {
                // Get file name
                string strProgramName = System.IO.Path.GetFileName(strFileName);

                // Convert to all uppercase
                strProgramName = strProgramName.ToUpper();

                // Don't duplicate existing program
                if (!_ProgramDictionary.ContainsKey(strProgramName))
                {
                    _ProgramDictionary.Add(strProgramName, strFileName);

                    // Return true if the file as added to the list
                    bResult = true;
                }
            }

            // Catch all exceptions
            catch
            {
            }

            return bResult;
          }

          //---------------------------------------------------------------------------------------
          /// <summary>
          ///   Removes a file from the program list
          /// </summary>
          public bool RemoveProgramFromList(string strFileName)
          {
                // Matching is by file name only, so any path ending in that name removes the
                // entry.
                bool bResult = false;
            // Remove file from program list
            try
            {
                // Get file name
                string strProgramName = System.IO.Path.GetFileName(strFileName);

                // Convert to all uppercase
                strProgramName = strProgramName.ToUpper();

                // Remove file if it exists
                if (_ProgramDictionary.ContainsKey(strProgramName))
                {
                    _ProgramDictionary.Remove(strProgramName);

                    // Return true if the file as deleted from the list
                    bResult = true;
                }
            }

            // Catch all exceptions
            catch
            {
            }

            return bResult;
          }

          //---------------------------------------------------------------------------------------
          /// <summary>
          ///   Checks if a file is in the program list
          ///   Function returns true if the file is in the list, and false if not
          /// </summary>
          public bool IsProgramInList(string strFileName)
          {
              // Matching uses the same name-only, upper-case key as AddProgramToList.
              bool result = false;

              // Check if file is in the program list
              try
              {
                  // Get file name
                  string strProgramName = System.IO.Path.GetFileName(strFileName);

                  // Convert to all uppercase
                  strProgramName = strProgramName.ToUpper();

                  // Check if the file exists
                  if (_ProgramDictionary.ContainsKey(strProgramName))
                  {
                     result = true;
                  }
              }
              // Catch all exceptions
              catch
              {
              }

              return result;
          }


          //---------------------------------------------------------------------------------------
          /// <summary>
          ///   Returns the full local path for a program file given only its name
          ///   Function returns the path or an empty string if the file is not in the list
          /// </summary>
          public string GetProgramPathFromName(string strProgramName)
          {
              // Expects a bare name, not a path. A null name throws and gives "".
              string strResult = "";
              try
              {
                  // Convert program name to upper case
                  string ProgramName = strProgramName.ToUpper();
                  string strProgramPath;

                  // Look up program path in program list
                  _ProgramDictionary.TryGetValue(ProgramName, out strProgramPath);

                  // Check to make sure we got a valid path
                  if (string.IsNullOrWhiteSpace(strProgramPath) == false)
                  {
                      // We got a valid file path, return it
                      strResult = strProgramPath;
                  }
              }
              // Catch all exceptions
              catch
              {
              }

              // An empty string means the name isn't listed or is listed with a blank path.
              return strResult;
          }

          //---------------------------------------------------------------------------------------
          /// <summary>
          ///   Gets the list of all program files
          ///   Function returns a List of all program files
          /// </summary>
          public List<string> GetProgramFileList()
          {
              // Create and initialize our list of programs
              List<string> strResult = new List<string>();

              // Build list of program files
              try
              {
                  // Loop through the program list
                  foreach (KeyValuePair<string, string> kvp in _ProgramDictionary)
                  {
                      // Add the program to our list
                      strResult.Add(kvp.Value);
                  }
              }
              // Catch all exceptions
              catch
              {
              }

              // Full paths in key order, not in insertion order.
              return strResult;
          }

        //---------------------------------------------------------------------------
        ///<summary>
        ///   Logs server configuration to server log
        ///</summary>
        public void LogConfiguration()
        {
            // Log server configuration using sever log class
            DeviceAuthentication Authentication = new DeviceAuthentication();
            // Each setting becomes its own Information entry, so with the default LogLevel of 2
            // none of them is written. Device fields carry whatever a new DeviceAuthentication
            // holds.
            LogActivity.LogEvent(Authentication, this, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.ServerConfigurationParameter, "Archive Downloaded Data: " + ArchiveDownloadedData.ToString());
            LogActivity.LogEvent(Authentication, this, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.ServerConfigurationParameter, "Archive Path: " + ArchivePath);
            LogActivity.LogEvent(Authentication, this, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.ServerConfigurationParameter, "Keep Archive Data For (days): " + KeepArchiveDataFor.ToString());
            LogActivity.LogEvent(Authentication, this, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.ServerConfigurationParameter, "Log Level: " + LogLevel.ToString());
            LogActivity.LogEvent(Authentication, this, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.ServerConfigurationParameter, "Clean Up Log Files: " + CleanUpLogFiles.ToString());
            LogActivity.LogEvent(Authentication, this, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.ServerConfigurationParameter, "Log File Path: " + LogFilePath);

            // Confirm we are not running within a web request
            if (System.Web.HttpContext.Current == null)
            {
                // Log advanced settings
                LogActivity.LogEvent(Authentication, this, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.ServerConfigurationParameter, "Endpoint Address: " + this.EndpointAddress);
                LogActivity.LogEvent(Authentication, this, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.ServerConfigurationParameter, "Client Download Address: " + this.ClientDownloadAddress);
                LogActivity.LogEvent(Authentication, this, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.ServerConfigurationParameter, "Temp Upload Path: " + this.TempUploadPath);
            }

            // We must be running under IIS, log IIS application configuration
            else
            {
                // Log website configuration parameters
                LogActivity.LogEvent(Authentication, this, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.ServerConfigurationParameter, "Server URL: " + this.WebsiteEndpoint);
                // The website endpoints are logged only when this is called inside a web request;
                // outside one, the service endpoints are logged instead.
                LogActivity.LogEvent(Authentication, this, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.ServerConfigurationParameter, "Client Download URL: " + this.WebsiteClientEndpoint);
                LogActivity.LogEvent(Authentication, this, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.ServerConfigurationParameter, "Temp Upload Path: " + this.TempUploadPath);
            }
        }

        //------------------------------------------------------------------------------
        /// <summary>
        ///   Returns the local path for temp upload; will create the directory if 
        ///   temp upload path is empty
        /// </summary>
        public string GetTempUploadPath()
        {
            // Constant path name for temp file storage
            string strSubFolderName = "ITSNTempUpload";

            // Local variables
            string strResult;


            // Server running as Windows Service, use Program Data diretory
            strResult = ConvertURLPathToPhysicalPath(this.TempUploadPath);

            // Confirm temp path not empty
            if (!string.IsNullOrWhiteSpace(strResult))
            {
                // A configured path gets the subfolder appended, so the cleanup in
                // InitializeTempUploadPath touches only that subfolder.
                strResult = Path.Combine(strResult, strSubFolderName);
            }
            else
            {
                // An empty or whitespace setting falls back to a subfolder from
                // CommonApplicationData.
                CommonApplicationData appData = new CommonApplicationData(strSubFolderName, true);
                strResult = appData.SubFolderPath;
            }

            return strResult;
        }

        //------------------------------------------------------------------------------
        /// <summary>
        ///   Initialize the upload buffer on server startup; clears out all folders 
        ///   left by possible activity during previous session
        /// </summary>
        public bool InitializeTempUploadPath()
        {
            // Return value
            bool bResult = false;

            // Try to initialize server upload path
            try
            {
                // Get path to upload temp folder
                string strTempPath = GetTempUploadPath();

                // Confirm temp path exists
                if (Directory.Exists(strTempPath))
                {
                    // Get list of all temp directories
                    // loop for each directory
                    foreach (string strFolderPath in Directory.GetDirectories(strTempPath))
                    {
                        // Confirm this is an internal ITSN folder
                        if (IsStringGuid(Path.GetFileName(strFolderPath)))
                        {
                            // Delete folders for tokens not in use
                            try
                            {
                                // Delete folder containing temporary upload/download files
                                DeleteTokenFolder(strFolderPath);
                            }

                            // Catch any IO errors during File system cleanup
                            catch
                            {
                                // Do nothing, just continue with the next token
                            }
                        }
                    }
                }

                // Make sure the directory exists
                Directory.CreateDirectory(strTempPath);

                // Success
                bResult = true;
            }
            catch (Exception ex)
            {
                // Log error
                LogActivity.LogEvent(new DeviceAuthentication(), this, ex);
            }


            // Return operation status
            return bResult;
        }


        //------------------------------------------------------------------------------
        /// <summary>
        ///   Returns the local path for log archive; will create the directory if 
        ///   log file path is empty
        /// </summary>
        public string GetTempLogPath()
        {
            // Constant path name for temp file storage
            string strSubFolderName = "ITSNLogArchive";

            // Local variables
            string strResult;

            // Server running as Windows Service, use Program Data diretory
            strResult = ConvertURLPathToPhysicalPath(this.LogFilePath);

            // Confirm temp path not empty
            if (!string.IsNullOrWhiteSpace(strResult))
            {
                // LogActivity calls this only when LogFilePath is empty, so from there the
                // fallback below is always taken.
                strResult = Path.Combine(strResult, strSubFolderName);
            }
            else
            {
                CommonApplicationData appData = new CommonApplicationData(strSubFolderName, true);
                strResult = appData.SubFolderPath;
            }

            return strResult;
        }

        //------------------------------------------------------------------------------
        /// <summary>
        ///   Returns the local path for temp archive data; will create the directory if 
        ///   archive path is empty
        /// </summary>
        public string GetTempArchivePath()
        {
            // Constant path name for temp file storage
            string strSubFolderName = "ITSNLogArchive";

            // Local variables
            string strResult;

            // Server running as Windows Service, use Program Data diretory
            strResult = ConvertURLPathToPhysicalPath(this.ArchivePath);

            // Confirm temp path not empty
            if (!string.IsNullOrWhiteSpace(strResult))
            {
                // Same pattern as GetTempLogPath, based on ArchivePath.
                strResult = Path.Combine(strResult, strSubFolderName);
            }
            else
            {
                CommonApplicationData appData = new CommonApplicationData(strSubFolderName, true);
                strResult = appData.SubFolderPath;
            }

            return strResult;
        }

        //------------------------------------------------------------------------------
        /// <summary>
        ///   Checks if a string is a properly formatted .NET Guid object
        /// </summary>
        private bool IsStringGuid(string strString)
        {
            // Local variables
            bool bResult = false;

            // Check string to see if its a Guid
            try
            {
                // The constructor accepts several layouts (32 digits, hyphenated, braced,
                // parenthesized), so a folder named in any of them counts as a token folder.
                new Guid(strString);
                bResult = true;
            }

            // Catch any format exceptions, string is not a Guid
            catch
            {
                // Any parse failure, including a null string, means the string isn't a Guid.
                bResult = false;
            }
            return bResult;
        }

        //------------------------------------------------------------------------------
        /// <summary>
        ///   Removes a token folder as well as all token data
        /// </summary>
        internal void DeleteTokenFolder(string strTokenFolder)
        {
            // Delete all the files in the temp path
            DirectoryInfo Folder = new DirectoryInfo(strTokenFolder);
            // A read-only attribute on the folder or on anything beneath it would make the
            // recursive delete fail, so everything is reset to Normal first.
            Folder.Attributes = System.IO.FileAttributes.Normal;
            foreach (FileSystemInfo fileSystemInfo in Folder.GetFileSystemInfos("*", SearchOption.AllDirectories))
            {
                fileSystemInfo.Attributes = System.IO.FileAttributes.Normal;
            }
            // The delete is recursive; a file held open elsewhere still throws to the caller.
            Directory.Delete(strTokenFolder, true);
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        ///   Converts a URL style path into a physical path
        /// </summary>
        public string ConvertURLPathToPhysicalPath(string strPath)
        {
            // Only a "~/" prefix is mapped. Other paths, including "~" alone, are returned
            // unchanged, and a null path throws.
            string strResult = strPath;

            // Check if this is a leading '~' URL path
            if (strPath.StartsWith("~/"))
            {
                // Convert IIS URL format to Physical Path
                strResult = HostingEnvironment.MapPath(strPath);
            }

            return strResult;
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        ///   Creates a hash of the remote management password
        /// </summary>
        public string CreateRemoteManagementPasswordHash(string strPassword)
        {
            // Prepend and append the generic salt to the password
            string strPasswordSalted = "ITSN" + strPassword + "Omni";

            // Convert the salted password string to a byte array
            byte[] bytePasswordSalted = System.Text.Encoding.Unicode.GetBytes(strPasswordSalted);

            // Get the hash value of the salted password
            byte[] byteHash = System.Security.Cryptography.MD5.Create().ComputeHash(bytePasswordSalted);

            // Return the hash value as a string
            return System.Convert.ToBase64String(byteHash);
        }
    }
}
