using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

using System.Diagnostics;
using NorsaTec;
using NorsaTec.ITHardwareBase;
using NorsaTec.ITDataCollection;
using NorsaTec.OutputOrder;

using EvneNex.Archiver;

using EvneNex.Elements;
using EvneNex.Prompts;
using EvneNex.CollectedData;
using EvneNex.ValidationFiles;
using EvneNex.DLLMap;
using EvneNex.AssemblyMap;
using EvneNex.ITGPSTrackingCfg;
using EvneNex.Compression;

using TalnoVik;
using EvneNex.PrintFiles;
using EvneNex.SupportFiles;
using EvneNex.GlobalScripts;
using EvneNex.Styles;
using EvneNex.Reports;
using EvneNex.RemoteScripts;
using EvneNex.License;
using EvneNex.StringTable;

using ITprogramCore_Globals;
using WCFServiceInterface;
using ITWCFServiceInterface;
using ITCommunicationLib;
using ITCommunicationLib.Message;
using ITCommunicationLib.Transport;

using EvneNex.Files;
using EvneNex.Lists;

using EvneNex.CustomOutputOrder;

using EvneNex.Employees;
using ItSnDbLookup;
using EvneNex.Controls;
using EvneNex.ITUserListRefresh;
using EvneNex.Tables;
using System.Linq;
using System.ComponentModel;
using System.IO;

using ITProgramDebugger;

#if CF_DESIGNER
using System.Design;
#endif

namespace EvneNex
{
	public class ITProgramCore
	{
    	public EvneNex.License.ITLicense License;
        public bool bLoadedFromCompressedProgram = false;

        public class Breakpoint
        {
            public ITProperty Property;
            public int LineNumber;

            public Breakpoint(ITProperty Prop, int Line)
            {
                Property = Prop;
                LineNumber = Line;
            }
        }

        public class BreakpointList:List<Breakpoint>
        {

            public Breakpoint FindBreakpoint(ITProperty Property, int LineNumber)
            {
                Breakpoint bp = null;

                foreach (Breakpoint breakpoint in this)
                {
                    if (breakpoint.Property.Equals(Property) && LineNumber == breakpoint.LineNumber)
                    {
                        bp = breakpoint;
                        break;
                    }
                }

                return bp;
            }

            public bool AddBreakpoint(ITProperty Property, int LineNumber)
            {
                bool bFound = false;
                Breakpoint bp = FindBreakpoint(Property, LineNumber);

                if (bp == null)
                {
                    bp = new Breakpoint(Property, LineNumber);
                    Add(bp);
                    bFound = true;
                }

                return bFound;
            }

            public bool RemoveBreakpoint(ITProperty Property, int LineNumber)
            {
                bool bFound = false;
                Breakpoint bp = FindBreakpoint(Property, LineNumber);

                if (bp != null)
                {
                    Remove(bp);
                    bFound = true;
                }

                return bFound;
            }

            public bool ToggleBreakpoint(ITProperty Property, int LineNumber)
            {
                bool bFound = false;

                if (AddBreakpoint(Property, LineNumber) == true)
                {
                    bFound = true;
                }
                else
                {
                    RemoveBreakpoint(Property, LineNumber);
                }

                return bFound;
            }

            public List<int> GetBreakpointList(ITProperty Property)
            {
                List<int> Lines = new List<int>();

                foreach (Breakpoint breakpoint in this)
                {
                    if (breakpoint.Property.Equals(Property))
                    {
                        Lines.Add(breakpoint.LineNumber);
                    }
                }

                return Lines;
            }

            public void SetBreakpointList(ITProperty Property, List<int> listLines)
            {
                ClearBreakpoints(Property);

                foreach(int line in listLines)
                {
                    Breakpoint bp = new Breakpoint(Property, line);
                    Add(bp);
                }
            }

            public void ClearBreakpoints(ITProperty Property)
            {
                for (int i = Count - 1; i >= 0; i--)
                {
                    Breakpoint bp = this[i];
                    if (bp.Property.Equals(Property))
                    {
                        Remove(bp);
                    }
                }
            }

            public void ClearAllBreakpoints()
            {
                Clear();
            }
        }
        #region Private Variables
        protected ITPropertySaveLoadList listSaveLoadProperties = new ITPropertySaveLoadList();
        private ITPrompt _ClientActivePrompt;

        private TalnoVikDebug _Debugger;
        public BreakpointList listBreakpoints = new BreakpointList();

        private object _Container;
        private CollectedDataSQLite _CollectedData;

        #endregion
        #region Public Variables
        public string sProgramFileName = "";
		public string sProgramFullPath = "";
        #region Program Elements

        public ITPropertyType<string> ProgramVersion = new ITPropertyType<string>("ProgramVersion", "", ITProgramCore._CurrentProgramVersion);
        #region Program Parameters
        public ITPropertyType<string> ProgramName = new ITPropertyType<string>("ProgramName", "", null);
		public ITPropertyType<string> ProgDescription = new ITPropertyType<string>("ProgDescription", "", null);
		public ITPropertyType<string> ProgramImage = new ITPropertyType<string>("ProgramImage","", null);
        public ITPropertyType<int> DeviceType = new ITPropertyType<int>("DeviceType", -1, null);
        public ITPropertyType<string> DesignerVersion = new ITPropertyType<string>("DesignerVersion", "", null);
        public ITPropertyType<bool> IsolateDBConnections = new ITPropertyType<bool>("IsolateDBConnections", false, null);
        public ITPropertyType<string> SolutionPackLicense = new ITPropertyType<string>("SolutionPackLicense", "", null);
        #endregion
        #region Download function parameters
        public ITPropertyType<ITGlobalEnums.FullScreenMode> FullScreenMode = new ITPropertyType<ITGlobalEnums.FullScreenMode>("FullScreenMode", ITGlobalEnums.FullScreenMode.Normal, null);
        public ITPropertyType<bool> MinimizeOnOK = new ITPropertyType<bool>("MinimizeOnOK", false, null);
        public ITPropertyType<bool> DoNotOverrideMfgScannerSettings = new ITPropertyType<bool>("DoNotOverrideMfgScannerSettings", false, null);
        #endregion
        #region Data File Type Settings
        public CustomOutputList CustomOutputOrder = new CustomOutputList();
        public ITPropertyType<ITGlobalEnums.DownloadType> DownloadType = new ITPropertyType<ITGlobalEnums.DownloadType>("DownloadType", ITGlobalEnums.DownloadType.TextFile, null);
        #region SQL
        public ITPropertyType<string> DatabaseName = new ITPropertyType<string>("DatabaseName", "", null);
        public ITPropertyType<string> TableName = new ITPropertyType<string>("TableName", "", null);
        public ITPropertyType<ITGlobalEnums.DatabaseFieldEscapes> SQLFieldEscapes = new ITPropertyType<ITGlobalEnums.DatabaseFieldEscapes>("SQLFieldEscapes", ITGlobalEnums.DatabaseFieldEscapes.SquareBracket, null);
        #endregion
        #region Text
        public ITPropertyType<bool> AppendToFile = new ITPropertyType<bool>("AppendToFile", false, null);
        public ITPropertyType<ITGlobalEnums.TextFileFormat> TextFileFormat = new ITPropertyType<ITGlobalEnums.TextFileFormat>("TextFileFormat", ITGlobalEnums.TextFileFormat.FixedWidthText, null);
        public ITPropertyType<ITGlobalEnums.FieldDelimiters> TextFileDelimiter = new ITPropertyType<ITGlobalEnums.FieldDelimiters>("TextFileDelimiter", ITGlobalEnums.FieldDelimiters.Comma, null);
        public ITPropertyType<string> TextFileDelimiterOther = new ITPropertyType<string>("TextFileDelimiterOther", "", null);
        public ITPropertyType<ITGlobalEnums.TextQualifiers> TextFileQualifier = new ITPropertyType<ITGlobalEnums.TextQualifiers>("TextFileQualifier", ITGlobalEnums.TextQualifiers.DoubleQuote, null);
        public ITPropertyType<string> TextFileQualifierOther = new ITPropertyType<string>("TextFileQualifierOther", "", null);
        public ITPropertyType<bool> TextQualifierAlways = new ITPropertyType<bool>("TextQualifierAlways", false, null);

        #endregion
        #region OMNI
        public ITPropertyType<ITGlobalEnums.OmniDownloadMode> OmniOption = new ITPropertyType<ITGlobalEnums.OmniDownloadMode>("OmniOption", ITGlobalEnums.OmniDownloadMode.Manual, null);
        public ITPropertyType<ITGlobalEnums.OmniFunctionFailureMode> DefaultRemoteMode = new ITPropertyType<ITGlobalEnums.OmniFunctionFailureMode>("DefaultRemoteMode", ITGlobalEnums.OmniFunctionFailureMode.Notify, null);
        public ITPropertyType<bool> WaitForServer = new ITPropertyType<bool>("WaitForServer", false, null);
        #endregion
        #region Timestamp
        public ITPropertyType<string> Timestamp = new ITPropertyType<string>("Timestamp", "", null);
        public ITPropertyType<ITGlobalEnums.TimestampFormats> TimestampFormat = new ITPropertyType<ITGlobalEnums.TimestampFormats>("TimestampFormat", ITGlobalEnums.TimestampFormats.YMDHMS, null);
        public ITPropertyType<bool> TimestampUTC = new ITPropertyType<bool>("TimestampUTC", false, null);
        #endregion
        #region Destination Parameters
        public ITPropertyType<string> Alias = new ITPropertyType<string>("Alias", "", null);
        public ITPropertyType<string> ProgramVersionField = new ITPropertyType<string>("ProgramVersionField", "", null);
        #endregion
        #endregion
        #region Security
        public ITPropertyType<string> PwdCollect = new ITPropertyType<string>("PwdCollect", "", null);
		public ITPropertyType<string> PwdProgram = new ITPropertyType<string>("PwdProgram", "", null);
		public ITPropertyType<string> PwdExit = new ITPropertyType<string>("PwdExit", "", null);
        #endregion
        #region Information
        public ITPropertyType<string> ProgAuthor = new ITPropertyType<string>("ProgAuthor", "", null);
        public ITPropertyType<string> ProgComment = new ITPropertyType<string>("ProgComment", "", null);
        #region Not Used
        public ITPropertyType<string> ITBVersion = new ITPropertyType<string>("ITBVersion", "", null);
        public ITPropertyType<string> ITBLastSaveDT = new ITPropertyType<string>("ITBLastSaveDT", "", null);
        public ITPropertyType<string> LastSavePath = new ITPropertyType<string>("LastSavePath", "", null);
        #endregion
        #endregion
        #region Scripting Properties
        public ITPropertyType<ITGlobalEnums.ScriptLanguage> DataProcessingScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>("DataProcessingScript", ITGlobalEnums.ScriptLanguage.VBScript, null);
        public ITPropertyType<ITGlobalEnums.ScriptLanguage> PreUploadScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>("PreUploadScript", ITGlobalEnums.ScriptLanguage.VBScript, null);
        public ITPropertyType<ITGlobalEnums.ScriptLanguage> PostUploadScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>("PostUploadScript", ITGlobalEnums.ScriptLanguage.VBScript, null);
        public ITPropertyType<ITGlobalEnums.ScriptLanguage> PreDownloadScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>("PreDownloadScript", ITGlobalEnums.ScriptLanguage.VBScript, null);

        public ITPropertyType<string> ProtectPassword = new ITPropertyType<string>("ProtectPassword", "", null);
        public ITPropertyType<string> OverrideINIPassword = new ITPropertyType<string>("OverrideINIPassword", "", null);
        #endregion
        #region Program Events
        #region Screen Settings
        public ITPropertyType<int> ScreenHeight = new ITPropertyType<int>("ScreenHeight", 320, null);
        public ITPropertyType<int> ScreenWidth = new ITPropertyType<int>("ScreenWidth", 240, null);
        public ITPropertyType<int> ClientHeight = new ITPropertyType<int>("ClientHeight", 320, null);
        public ITPropertyType<int> ClientWidth = new ITPropertyType<int>("ClientWidth", 240, null);
        #endregion
        #region Power On/Off event
        public ITPropertyType<string> PowerOnEvent = new ITPropertyType<string>("PowerOnEvent", "", null);
        public ITPropertyType<int> ProgramTimerInterval = new ITPropertyType<int>("ProgramTimerInterval", 0, null);
        #endregion
        #region Carousel In/Out Event
        public ITPropertyType<string> CradledEvent = new ITPropertyType<string>("CradledEvent", "", null);
		#endregion
		#region Program Load Event
		public ITPropertyType<string> ProgramLoadEvent = new ITPropertyType<string>("ProgramLoadEvent", "", null);
		#endregion
		#region Program Exit Event
		public ITPropertyType<string> ProgramExitEvent = new ITPropertyType<string>("ProgramExitEvent", "", null);
        #endregion
        #endregion
        #region Prompts
        #region GPS Tracking Control
        public ITGPSTrackingCfg.ITGPSTrackingCfg gpsTrackingCfg = new ITGPSTrackingCfg.ITGPSTrackingCfg();
        #endregion
        #region Prompts
        public ITPromptList listPrompts = new ITPromptList();
		public ITPromptList listSubPrompts = new ITPromptList();
		#endregion
		#region Validation Files
		public ITValidationFileList listValFiles = new ITValidationFileList();
        #endregion
        #region Support Files
        public ITSupportFileList listSupportFiles = new ITSupportFileList();
        #endregion
        #region Print Files
        public ITPrintFileList listPrintFiles = new ITPrintFileList();
		#endregion
        #region RemoteScripts
        public ITRemoteScriptList listRemoteScripts = new ITRemoteScriptList();
        #endregion
        #region Global Scripts
        public ITGlobalScriptList listGlobalScripts = new ITGlobalScriptList();
        #endregion
        #region Hotkey Scripts
        public List<HotKeyScripts.ITHotKeyScript> listHotKeyScripts = new List<HotKeyScripts.ITHotKeyScript>();
        #endregion
        #region Styles
        public List<Styles.ITStyle> listStyles = new List<Styles.ITStyle>();
        #endregion
        #region Reports
        internal ITReportList listReports = new ITReportList();
        #endregion
        #region String Table
        internal ITStringTable stringTable = new ITStringTable();
        #endregion
        #endregion

        public Files.FileList Files = new Files.FileList();
		private VariableList GlobalVariables = new VariableList();

        public Lists.ScriptLists ScriptLists = new Lists.ScriptLists();
        public Tables.ScriptTables ScriptTables = new Tables.ScriptTables();

        public DLLMap.DLLMap mapDLL = new DLLMap.DLLMap();
        public AssemblyMap.AssemblyMap mapAssembly = new AssemblyMap.AssemblyMap();
        #endregion
        #endregion
        #region Private Constants
        private static String ITBRootNode = "PriroVoITB";
		private static String ProgramNode = "Program";
		private static String _CurrentProgramVersion = "4A";
		#endregion
		#region Constructors
		public ITProgramCore()
		{
			this.License = new EvneNex.License.ITLicense(this);

			AddPropertiesToSaveList();
		}

		public ITProgramCore(ITProgramCore old)
		{
			#region Program Elements
			this.ProgramVersion = new ITPropertyType<string>(old.ProgramVersion, null);
			#region Program Parameters
			this.ProgramName = new ITPropertyType<string>(old.ProgramName, null);
			this.ProgDescription = new ITPropertyType<string>(old.ProgDescription, null);
			this.ProgramImage = new ITPropertyType<string>(old.ProgramImage, null);
			this.DeviceType = new ITPropertyType<int>(old.DeviceType, null);
            this.DesignerVersion = new ITPropertyType<string> (old.DesignerVersion, null);
            this.IsolateDBConnections = new ITPropertyType<bool>(old.IsolateDBConnections, null);
            this.SolutionPackLicense = new ITPropertyType<string>(old.SolutionPackLicense, null);
            #endregion
            #region Download function parameters
            this.FullScreenMode = new ITPropertyType<ITGlobalEnums.FullScreenMode>(old.FullScreenMode, null);
            this.MinimizeOnOK = new ITPropertyType<bool>(old.MinimizeOnOK, null);
            this.DoNotOverrideMfgScannerSettings = new ITPropertyType<bool>(old.DoNotOverrideMfgScannerSettings, null);
            #endregion
            #region Data File Type Settings
            this.DownloadType = new ITPropertyType<ITGlobalEnums.DownloadType>(old.DownloadType, null);
			#region SQL
			this.DatabaseName = new ITPropertyType<string>(old.DatabaseName, null);
			this.SQLFieldEscapes = new ITPropertyType<ITGlobalEnums.DatabaseFieldEscapes>(old.SQLFieldEscapes, null);
			this.TableName = new ITPropertyType<string>(old.TableName, null);
			#endregion
			#region Text
			this.AppendToFile = new ITPropertyType<bool>(old.AppendToFile, null);
			this.TextFileFormat = new ITPropertyType<ITGlobalEnums.TextFileFormat>(old.TextFileFormat, null);
			this.TextFileDelimiter = new ITPropertyType<ITGlobalEnums.FieldDelimiters>(old.TextFileDelimiter, null);
			this.TextFileDelimiterOther = new ITPropertyType<string>(old.TextFileDelimiterOther, null);
			this.TextFileQualifier = new ITPropertyType<ITGlobalEnums.TextQualifiers>(old.TextFileQualifier, null);
			this.TextFileQualifierOther = new ITPropertyType<string>(old.TextFileQualifierOther, null);
			this.TextQualifierAlways = new ITPropertyType<bool>(old.TextQualifierAlways, null);
			#endregion

			#region OMNI
			this.OmniOption = new ITPropertyType<ITGlobalEnums.OmniDownloadMode>(old.OmniOption, null);
            this.DefaultRemoteMode = new ITPropertyType<ITGlobalEnums.OmniFunctionFailureMode>(old.DefaultRemoteMode, null);
            this.WaitForServer = new ITPropertyType<bool>(old.WaitForServer, null);

            
            #endregion
            #region Timestamp
            this.Timestamp = new ITPropertyType<string>(old.Timestamp, null);
            this.TimestampFormat = new ITPropertyType<ITGlobalEnums.TimestampFormats>(old.TimestampFormat, null);
            this.TimestampUTC = new ITPropertyType<bool>(old.TimestampUTC, null);
            #endregion

            #region Destination Parameters
            this.Alias = new ITPropertyType<string>(old.Alias, null);
			this.ProgramVersionField = new ITPropertyType<string>(old.ProgramVersionField, null);
			#endregion
			#endregion
			#region Security
			this.PwdCollect = new ITPropertyType<string>(old.PwdCollect, null);
			this.PwdProgram = new ITPropertyType<string>(old.PwdProgram, null);
			this.PwdExit = new ITPropertyType<string>(old.PwdExit, null);
			#endregion
			#region Information
			this.ProgAuthor = new ITPropertyType<string>(old.ProgAuthor, null);
			this.ProgComment = new ITPropertyType<string>(old.ProgComment, null);
			#region Not Used
			this.ITBVersion = new ITPropertyType<string>(old.ITBVersion, null);
			this.ITBLastSaveDT = new ITPropertyType<string>(old.ITBLastSaveDT, null);
			this.LastSavePath = new ITPropertyType<string>(old.LastSavePath, null);
			#endregion
			#endregion
			#region Scripting Properties
			this.DataProcessingScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>(old.DataProcessingScript, null);
			this.PreUploadScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>(old.PreUploadScript, null);
			this.PostUploadScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>(old.PostUploadScript, null);
			this.PreDownloadScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>(old.PreDownloadScript, null);
			this.ProtectPassword = new ITPropertyType<string>(old.ProtectPassword, null);
            this.OverrideINIPassword = new ITPropertyType<string>(old.OverrideINIPassword, null);
			#endregion
			#region Program Events
			#region Screen Settings
			this.ScreenHeight = new ITPropertyType<int>(old.ScreenHeight, null);
			this.ScreenWidth = new ITPropertyType<int>(old.ScreenWidth, null);
            this.ClientHeight = new ITPropertyType<int>(old.ClientHeight, null);
            this.ClientWidth = new ITPropertyType<int>(old.ClientWidth, null);
            #endregion
            #region Power On/Off event
            this.PowerOnEvent = new ITPropertyType<string>(old.PowerOnEvent, null);
            this.ProgramTimerInterval = new ITPropertyType<int>(old.ProgramTimerInterval, null);
            #endregion
            #region Carousel In/Out Event
            this.CradledEvent = new ITPropertyType<string>(old.CradledEvent, null);
			#endregion
			#region Program Load Event
			this.ProgramLoadEvent = new ITPropertyType<string>(old.ProgramLoadEvent, null);
			#endregion
			#region Program Exit Event
			this.ProgramExitEvent = new ITPropertyType<string>(old.ProgramExitEvent, null);
			#endregion
			#endregion
			#region Prompts
			this.License = new EvneNex.License.ITLicense(this, old.License);
			#region GPS Tracking Control
			this.gpsTrackingCfg = old.gpsTrackingCfg;
			#endregion
			#region Prompts
			this.listPrompts = new ITPromptList(old.listPrompts, this);
			this.listSubPrompts = new ITPromptList(old.listSubPrompts, this);
			this.listReports = new ITReportList(old.listReports);
			this.stringTable = old.stringTable;
			#endregion
			#region Validation Files
			this.listValFiles = new ITValidationFileList(old.listValFiles);
			#endregion
            #region Support Files
            this.listSupportFiles = new ITSupportFileList(old.listSupportFiles);
            #endregion
            #region Print Files
            this.listPrintFiles = new ITPrintFileList(old.listPrintFiles);
			#endregion
            #region RemoteScripts
            this.listRemoteScripts = new ITRemoteScriptList(old.listRemoteScripts);
            #endregion
            #region Global Scripts
            this.listGlobalScripts = new ITGlobalScriptList(old.listGlobalScripts);
            #endregion
            #region Hotkey Scripts
            this.listHotKeyScripts = new List<HotKeyScripts.ITHotKeyScript>(old.listHotKeyScripts);
            #endregion
            #region Styles
            this.listStyles = new List<ITStyle>(old.listStyles);
            #endregion
            this.CustomOutputOrder = new CustomOutputList(old.CustomOutputOrder);

            #endregion
            #endregion
            AddPropertiesToSaveList();
		}
		#endregion
		#region Helpers

		private void AddPropertiesToSaveList()
		{
			// Program
			listSaveLoadProperties.Add(ProgramVersion);

			listSaveLoadProperties.Add(ProgramName);
			listSaveLoadProperties.Add(ProgDescription);
			listSaveLoadProperties.Add(ProgramImage);
			listSaveLoadProperties.Add(DeviceType);
            listSaveLoadProperties.Add(IsolateDBConnections);
            listSaveLoadProperties.Add(SolutionPackLicense);

			// Download
            listSaveLoadProperties.Add(FullScreenMode);
            listSaveLoadProperties.Add(MinimizeOnOK);
            listSaveLoadProperties.Add(DoNotOverrideMfgScannerSettings);
            listSaveLoadProperties.Add(DownloadType);
			listSaveLoadProperties.Add(DatabaseName);
			listSaveLoadProperties.Add(TableName);
			listSaveLoadProperties.Add(SQLFieldEscapes);
			listSaveLoadProperties.Add(AppendToFile);
			listSaveLoadProperties.Add(TextFileFormat);
			listSaveLoadProperties.Add(TextFileDelimiter);
			listSaveLoadProperties.Add(TextFileDelimiterOther);
			listSaveLoadProperties.Add(TextFileQualifier);
			listSaveLoadProperties.Add(TextFileQualifierOther);
			listSaveLoadProperties.Add(TextQualifierAlways);

			listSaveLoadProperties.Add(OmniOption);
            listSaveLoadProperties.Add(DefaultRemoteMode);
			listSaveLoadProperties.Add(WaitForServer);

            listSaveLoadProperties.Add(Timestamp);
            listSaveLoadProperties.Add(TimestampFormat);
            listSaveLoadProperties.Add(TimestampUTC);

            listSaveLoadProperties.Add(Alias);
			listSaveLoadProperties.Add(ProgramVersionField);

			// Security
			listSaveLoadProperties.Add(PwdCollect);
			listSaveLoadProperties.Add(PwdProgram);
			listSaveLoadProperties.Add(PwdExit);
			// Information
			listSaveLoadProperties.Add(ProgAuthor);
			listSaveLoadProperties.Add(ProgComment);
			listSaveLoadProperties.Add(ITBVersion);
			listSaveLoadProperties.Add(ITBLastSaveDT);
			listSaveLoadProperties.Add(LastSavePath);
			// Scripts
			listSaveLoadProperties.Add(DataProcessingScript);
			listSaveLoadProperties.Add(PreUploadScript);
			listSaveLoadProperties.Add(PostUploadScript);
			listSaveLoadProperties.Add(PreDownloadScript);
			listSaveLoadProperties.Add(ProtectPassword);
            listSaveLoadProperties.Add(OverrideINIPassword);

			// Events
            listSaveLoadProperties.Add(ScreenHeight);
            listSaveLoadProperties.Add(ScreenWidth);
            listSaveLoadProperties.Add(ClientHeight);
            listSaveLoadProperties.Add(ClientWidth);

            listSaveLoadProperties.Add(PowerOnEvent);
            listSaveLoadProperties.Add(ProgramTimerInterval);

			listSaveLoadProperties.Add(CradledEvent);

			listSaveLoadProperties.Add(ProgramLoadEvent);

			listSaveLoadProperties.Add(ProgramExitEvent);
		}
		#endregion



        public EvneNex.Prompts.ITPrompt ClientActivePrompt
        {
            get
            {
                return _ClientActivePrompt;
            }
        }

        public object Container
        {
            get
            {
                return _Container;
            }
        }

        public void SetDebugger(TalnoVikDebug Debugger)
        {
            _Debugger = Debugger;
            _Debugger.Program = this;
        }
        #region Client Functions
        #region State Resume
        public void ClientStartProgram(object Container)
        {
            this._Container = Container;

            #region Initialize control variables
            this.GlobalVariables.Clear();
            this.ScriptLists.Clear();
            this.ScriptTables.Clear();

            this.Files.CloseAllFiles();
            this.DefaultRemoteMode.RunningValue = this.DefaultRemoteMode.DesignValue;

            // set default language
            ITHardwareBase.GlobalHardware.CurrentLanguage = "Default";

            // Restore Server Address
            ITHardwareBase.GlobalHardware.OMNIServerAddress = ITHardwareBase.GlobalHardware.OMNIServerAddress_Config;
            #endregion

            #region Manage Data Collection Status
            ITHardwareBase.GlobalHardware.StartDataCollection(this);
            #endregion

            // Move Prompts
            foreach (ITPrompt prompt in this.listPrompts)
			{
				prompt.ClientStartProgram();
			}
			this.ClientSaveCollectedDataRecord(false, true);

            if (this._Debugger != null)
            {
                this._Debugger.AddOutputMessage("Starting Program");
            }

            #region Run Program Load Event
            this.ClientExecutePropertyScript(this.ProgramLoadEvent, null);
            #endregion

            if (this.listPrompts.Count > 0)
            {
                this.ClientActivatePrompt(this.listPrompts[0]);
            }
        }

        public string ClientPersistProgramState()
        {
            return ClientPersistProgramState(ConvertPathToITBPath(sProgramFileName, true) + ".state", true);
        }

        public string ClientPersistProgramState(string strSaveState, bool bSave)
		{
			return sProgramFileName;
		}

		public bool ClientReloadPersistedProgramState(string strFileName)
		{
			return ClientReloadPersistedProgramState(strFileName, true);
		}

		public bool ClientReloadPersistedProgramState(string strFileName, bool bLoad)
		{
			return false;
        }

        public void ClientResumeProgram(object Container)
        {
            this._Container = Container;
            if (_ClientActivePrompt != null)
            {
                _ClientActivePrompt.RecreatePrompt(Container);
            }
            else
            {
                // Move Prompts
                if (this.listPrompts.Count > 0)
                {
                    this.ClientActivatePrompt(this.listPrompts[0]);
                }
            }
            ITHardwareBase.GlobalHardware.SetCurrentActivePrompt(Container, _ClientActivePrompt);

            // Do appearance control
            _ClientActivePrompt.LayoutChanged(Container);

            ITHardwareBase.GlobalHardware.ForceRedraw(_Container);
        }

        public void ClientDestroyControls()
        {
            if (_ClientActivePrompt != null)
            {
                _ClientActivePrompt.DeactivatePrompt(_Container);
            }
        }

		public void ClientDeletePersistedProgramState()
		{
			string sFileName = this.ConvertPathToITBPath(this.sProgramFileName, true);

			File.Delete(sFileName + ".save");
			File.Delete(sFileName + ".state");
		}
		#endregion

		public void ClientEndProgram()
		{
            // reset control variables
            this.GlobalVariables.Clear();
            this.ScriptLists.Clear();
            this.ScriptTables.Clear();
            this.Files.CloseAllFiles();

            // Release all DLLs and other libraries
            mapDLL.ReleaseAll();

            // Release GPS
            if (ITHardwareBase.GlobalHardware.GPS != null)
            {
                ITHardwareBase.GlobalHardware.GPS.DataCollectionStop();
            }

            if (this._ClientActivePrompt != null)
            {
                this._ClientActivePrompt.DeactivatePrompt(this._Container);
            }

            _ClientActivePrompt = null;
            ITHardwareBase.GlobalHardware.SetCurrentActivePrompt(_Container, null);

            foreach (EvneNex.Prompts.ITPrompt prompt in this.listPrompts)
            {
                prompt.ExitingProgram();
            }
            this._Debugger = null;
        }

		public void ClientActivatePrompt(ITPrompt prompt)
		{
			prompt.ParentPromptIfSubprompt = null;
			prompt.InDialogBoxMode = false;
			prompt.PromptName.RunningValue = prompt.PromptName.DesignValue;

            if (ITHardwareBase.GlobalHardware.HardwareScanner != null)
            {
                ITHardwareBase.GlobalHardware.HardwareScanner.EnableScanner(false);
            }

            bool bHiddenPrompt = false;
			do
			{
				this._ClientActivePrompt = prompt;

                ITHardwareBase.GlobalHardware.SetCurrentActivePrompt(_Container, prompt);

				bHiddenPrompt = prompt.IsPromptHidden();
				if (bHiddenPrompt)
				{
                    if (this._Debugger != null)
                    {
                        this._Debugger.AddOutputMessage("Prompt " + prompt.PromptName.DesignValue + " is Hidden");
                    }

                    if ((this.listPrompts.IndexOf(prompt) == (this.listPrompts.Count - 1)))
					{
						if (this.ClientSaveCollectedDataRecord(false, false) == false)
						{
                            string strUnableToSaveCollectedData = LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.UnableToSaveCollectedData, ITHardwareBase.GlobalHardware.ClientLanguage);
                            string strOK = LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.OK, ITHardwareBase.GlobalHardware.ClientLanguage);
                            ITHardwareBase.GlobalHardware.NotifyMessage(strUnableToSaveCollectedData, "", strOK, "");
                        }
					}
					
					prompt.NextPrompt.EvaluateProperty(this, prompt);
					ITPrompt psNext = this.listPrompts.FindPromptByName(prompt.NextPrompt.RunningValue);
					if (psNext != null)
					{
						prompt = psNext;
					}
					else
					{
						prompt = this.listPrompts[0];
					}
				}
			} while (bHiddenPrompt);

            this.ClientRunPromptActivationScripts(prompt, this._Container, null, null, false);
		}

		
		public void ClientRunPromptActivationScripts(ITPrompt prompt, object PromptContainer, ITPrompt SubPromptParent, System.Object SubPromptElement, bool InDialogBoxMode)
		{
            if (_Debugger != null)
            {
                this._Debugger.AddOutputMessage(prompt.PromptName.DesignValue + " Activating");
            }

            prompt.ParentPromptIfSubprompt = SubPromptParent;
			prompt.ParentSubPromptIfSubprompt = SubPromptElement;
			prompt.InDialogBoxMode = InDialogBoxMode;

            #region Run Prompt Entry Script
            this.ClientExecutePropertyScript(prompt.BeforePromptingScript, prompt);
            #endregion

            prompt.ActivatePrompt(PromptContainer);
            ITHardwareBase.GlobalHardware.ForceRedraw(PromptContainer);

            #region Run Prompt Exit Script
            this.ClientExecutePropertyScript(prompt.AfterDisplayScript, prompt);
            #endregion
        }

		public void ClientSetCurrentActivePrompt(ITPrompt prompt)
		{
			this._ClientActivePrompt = prompt;
		}

		public void ClientAcceptPrompt(ITPrompt prompt)
		{
			if (prompt != null)
			{
				if (prompt.SubPrompt.DesignValue == true)
				{
					if (prompt.InDialogBoxMode == true)
					{
						if (prompt.ProcessResponse() == true)
						{
							if (prompt.delPromptAccepted != null)
							{
								prompt.delPromptAccepted();
                            }
                        }
					}
					else
					{
						if (prompt.ProcessResponse() == true)
						{
							if (prompt.ParentPromptIfSubprompt != null)
							{
								this.ClientAcceptPrompt(prompt.ParentPromptIfSubprompt);
							}
						}
					}
				}
				else
				{
					if ( prompt.ProcessResponse() == true )
					{

						if (prompt.Equals(this.listPrompts[this.listPrompts.Count - 1]) == true)
						{
							// this was the last prompt, so save the results before continuing

                            if (this.ClientSaveCollectedDataRecord(false, false) == false)
                            {
                                string strUnableToSaveCollectedData = LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.UnableToSaveCollectedData, ITHardwareBase.GlobalHardware.ClientLanguage);
                                string strOK = LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.OK, ITHardwareBase.GlobalHardware.ClientLanguage);
                                ITHardwareBase.GlobalHardware.NotifyMessage(strUnableToSaveCollectedData, "", strOK, "");
                                return;
							}
                        }
						
                        if (_Debugger != null)   //If active in design mode
                        {
                            _Debugger.AddOutputMessage(prompt.PromptName.DesignValue + " Deactivating");
                        }

                        prompt.DeactivatePrompt(_Container);
						ITPrompt pNextPrompt = this.DetermineNextPrompt(prompt, "");
						this.ClientActivatePrompt(pNextPrompt);
					}
				}
			}
		}

		public void ClientGoToPrompt(string strGoToPrompt, bool bValidate)
		{
			bool bProcessed = false;
			if (bValidate == true)
			{
				// If the current prompt needs to be validated...
				if (this._ClientActivePrompt.ProcessResponse() == true)
				{
					bProcessed = true;
				}
			}
			else
			{
				// no validation needs to be done...
				bProcessed = true;
			}

			if ( bProcessed == true )
			{
				// Deactivate the current prompt
				if ( this._ClientActivePrompt != null )
				{
                    if (this._Debugger != null)
                    {
                        this._Debugger.AddOutputMessage(_ClientActivePrompt.PromptName.DesignValue + " Deactivating");
                    }

                    this._ClientActivePrompt.DeactivatePrompt(this._Container);
				}

				//Actuall Go To the new prompt
				ITPrompt pNextPrompt = this.DetermineNextPrompt(_ClientActivePrompt, strGoToPrompt);
				// activate the new prompt
				this.ClientActivatePrompt(pNextPrompt);
			}
		}

		private ITPrompt DetermineNextPrompt(ITPrompt promptPrev, string strGoToPrompt)
		{
			string strPrompt = "";
			if ( strGoToPrompt.Length > 0 )
			{
				strPrompt = strGoToPrompt;
			}
			else
			{
				// Go To the Next Prompt
				promptPrev.NextPrompt.EvaluateProperty(promptPrev.Program, promptPrev);
				strPrompt = promptPrev.NextPrompt.RunningValue;
			}

			ITPrompt pNextPrompt = this.listPrompts.FindPromptByName(strPrompt);
			if ( pNextPrompt == null && this.listPrompts.Count > 0 )
			{
				pNextPrompt = this.listPrompts[0];
				if (this._Debugger != null)
				{
					this._Debugger.AddOutputMessage("Unknown Prompt '" + strPrompt + "'", null, TalnoVikDebug.OutputLogLevel.Warning);
				}
			}

			return pNextPrompt;
		}

		public bool ClientExitPrompt(ITPrompt prompt)
		{
			bool bProgramDone = false;

			if (prompt != null && prompt.SubPrompt.DesignValue == false)
			{
				if (prompt.InDialogBoxMode == false)
				{
					if (prompt.ProcessPromptEscape() == false)
					{
						return false;
					}	// Else, the prompt escape is allowed
				}
			}

			if (prompt != null)
			{
				if (prompt.SubPrompt.DesignValue == true)
				{
					if (prompt.InDialogBoxMode == true)
					{
						if (prompt.delPromptExited != null)
						{
							prompt.delPromptExited();
						}
					}
					else
					{
						if (prompt.ParentPromptIfSubprompt != null)
						{
							this.ClientExitPrompt(prompt.ParentPromptIfSubprompt);
						}
					}
				}
				else
				{
					// Go To the Next Prompt
					prompt.ExitPrompt.EvaluateProperty(prompt.Program, prompt);
					string strPrompt = prompt.ExitPrompt.RunningValue;
					ITPrompt pNextPrompt = this.listPrompts.FindPromptByName(strPrompt);

					if (this._Debugger != null)
					{
						this._Debugger.AddOutputMessage(prompt.PromptName.DesignValue + " Deactivating");
					}

					{
						if (pNextPrompt == null || listPrompts[0].Equals(prompt) == true)
						{
							bool bExitOk = true;
							if (this.ProgramExitEvent.EvaluatePropertyIfScriptOnly(this, null) == true)
							{
								if (NorsaTec.GlobalHelpers.SafeInt(this.ProgramExitEvent.RunningValue) == 0)
								{   // Script event ran, this is the value of "Don't Exit"
									bExitOk = false;
								}
							}

							if (bExitOk == true)
							{
								ITHardwareBase.GlobalHardware.ShutdownDataCollection(_Container, true, false);

								// Program done because this was the first prompt exited
								bProgramDone = true;
							}
						}
						else
						{
                            prompt.DeactivatePrompt(_Container);
                            ClientActivatePrompt(pNextPrompt);
						}
					}
				}
			}
			else
			{
                ITHardwareBase.GlobalHardware.ShutdownDataCollection(_Container, true, false);

				bProgramDone = true;
			}

			return bProgramDone;
		}


        public void LayoutChanged()
        {
            if (_ClientActivePrompt != null)
            {
                _ClientActivePrompt.LayoutChanged(_Container);
                _ClientActivePrompt.AfterLayoutChanged(_Container);

                if (_Debugger != null)
                {
                    _Debugger.AddOutputMessage("Layout Changed");
                }
            }
        }

        public bool ClientSaveCollectedDataRecord(bool bValidateCurrentPrompt, bool bInitializeOnly)
        {
            bool bResult = false;
            try
            {
            	if ( bValidateCurrentPrompt == true && !bInitializeOnly && _ClientActivePrompt != null)
            	{
            		ITElement IdleElement = _ClientActivePrompt.ValidateElementsOnPrompt();

            		if (IdleElement is ITInput)
            		{
            			return false;
            		}
            	}

                if (this._CollectedData == null)
                {
                    this._CollectedData = new CollectedDataSQLite();
                }

                if (this.License.RegisteredProgram == false && _CollectedData.CountCollect(this.sProgramFileName, GetITBDirectory(), new ValidationFiles.ITValidationMatchList()) >= 10)
                {
                    string strTenRecordsSaved = LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.TenRecordsSaved, ITHardwareBase.GlobalHardware.ClientLanguage);
                    string strDemoLimitReached = LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.DemoLimitReached, ITHardwareBase.GlobalHardware.ClientLanguage);
                    string strOK = LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.OK, ITHardwareBase.GlobalHardware.ClientLanguage);
                    ITHardwareBase.GlobalHardware.NotifyMessage(strTenRecordsSaved, strDemoLimitReached, strOK, "");
                    return true;
                }

                this._CollectedData.StartCollectedDataRecord(this.sProgramFileName, GetITBDirectory());
                try
                {
                    foreach (ITPrompt prompt in this.listPrompts)
                    {
                        if (!prompt.DoNotStore.DesignValue)
                        {
                            prompt.SaveResponse(_CollectedData, bInitializeOnly);
                        }
                    }
                }
                catch (Exception ex1)
                {
                    ErrorLogging.LogException(ex1);
                }
                // save our internal fields as well
                string strFmt = "yyyyMMddHHmmss";
                if (TimestampFormat.DesignValue == ITGlobalEnums.TimestampFormats.TimestampMilliseconds)
                {
                    strFmt = "yyyyMMddHHmmssfff";
                }

                DateTime dtTimestamp = TimestampUTC.DesignValue ? DateTime.UtcNow : DateTime.Now;

                this._CollectedData.AddFieldToCollectedDataRecord("Alias", ITHardwareBase.GlobalHardware.DeviceAlias);
                this._CollectedData.AddFieldToCollectedDataRecord("Timestamp", dtTimestamp.ToString(strFmt));
                this._CollectedData.AddFieldToCollectedDataRecord("ProgramVersion", this.ITBVersion.DesignValue);

                bResult = _CollectedData.FinishCollectedDataRecord(bInitializeOnly);
            }
            catch (Exception ex3)
            {
                ErrorLogging.LogException(ex3);
            }

            return bResult;
        }

        public void ClientDeleteCollectedData()
        {
            if (this._CollectedData == null)
            {
                this._CollectedData = new CollectedDataSQLite();
            }

            this._CollectedData.DeleteCollectedFile(this.sProgramFileName, GetITBDirectory());
        }

        public List<string> ClientGetSaveFieldList()
        {
            List<string> list = new List<string>();

            try
            {
                foreach (ITPrompt prompt in this.listPrompts)
                {
                    if (!prompt.DoNotStore.DesignValue)
                    {
                        prompt.GetSaveFieldList(ref list);
                    }
                }
                // save our internal fields as well
                list.Add("Timestamp");
                list.Add("Alias");
                list.Add("ProgramVersion");
            }
            catch (Exception ex4)
            {
                ErrorLogging.LogException(ex4);
            }

            return list;
        }

        public List<string> ClientGetImageFieldList()
        {
            List<string> list = new List<string>();

            try
            {
                foreach (ITPrompt prompt in this.listPrompts)
                {
                    if (!prompt.DoNotStore.DesignValue)
                    {
                        prompt.GetImageFieldList(ref list);
                    }
                }
            }
            catch (Exception ex5)
            {
                ErrorLogging.LogException(ex5);
            }

            return list;
        }

        #region Scripting
        private void SetupScriptDebugger(ITProperty property, bool bLogScript, TalnoVikDebug newDebug)
        {
            if (newDebug != null)
            {
                if (property != null)
                {
                    ITElement element = null;
                    ITPrompt prompt = property.Parent as ITPrompt;
                    if (prompt == null)
                    {
                        element = property.Parent as ITElement;
                        if (element != null)
                        {
                            prompt = element.Parent;
                        }
                    }

                    string strScriptName = "*";
                    if (prompt != null)
                    {
                        strScriptName = strScriptName + prompt.PromptName.DesignValue + " : ";
                    }
                    if (element != null)
                    {
                        strScriptName = strScriptName + element.ElementName.DesignValue + " : ";
                    }
                    strScriptName += property.PropertyName;

                    newDebug.SetProperty(property);
                    newDebug.SetBreakpointList(listBreakpoints.GetBreakpointList(property));
                    if (bLogScript)
                    {
                        newDebug.AddOutputMessage(strScriptName, property);
                    }
                }
                else
                {
                    newDebug.SetProperty(property);
                }
            }
        }

        // Called from Engine
        public string ClientExecutePropertyScript(ITProperty property, ITPrompt Prompt)
        {
            return ClientExecutePropertyScript(property, Prompt, null, null, null);
        }
        // From ITValidateFile
        public string ClientExecutePropertyScript(ITProperty property, ITPrompt Prompt, ITValidationFileReader ValFileRdr)
        {
            return ClientExecutePropertyScript(property, Prompt, ValFileRdr, null, null);
        }

        // From Program Promise Event
        public string ClientExecutePropertyScript(ITProperty property, ITPrompt Prompt, ITValidationFileReader ValFileRdr, Dictionary<string, string> listVars, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delProgressDelegate)
        {
            return ClientExecutePropertyScript(property, Prompt, ValFileRdr, listVars, delProgressDelegate, false);
        }
        // From Program Promise Event
        public string ClientExecutePropertyScript(ITProperty property, ITPrompt Prompt, ITValidationFileReader ValFileRdr, Dictionary<string, string> listVars, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delProgressDelegate, bool bNewDebug)
        {
            string strResult = "";
            TalnoVikDebug debug = _Debugger;
            #region Called from Program Promise Event or from Debugger Dialog
            if (property != null && property.PropertyScript != null && property.PropertyScript.Length > 0)
            {
                ITProperty PrevProp = null;
                if (debug != null)
                {
                    PrevProp = debug.CurrentProperty;
                }

                SetupScriptDebugger(property, true, debug);

                TalnoVik.TalnoVik engine = new TalnoVik.TalnoVik();
                if (Prompt == null)
                {
                    Prompt = _ClientActivePrompt;
                }
                engine.Reset(property.PropertyScript, this.GlobalVariables, this, Prompt, property, debug);
                EvneNex.ValidationFiles.ITValidationFileReader PrevRdr = engine.ValFileReader;
                engine.ValFileReader = ValFileRdr;
                if (delProgressDelegate != null)
                {
                    engine.delBackgroundProgress = delProgressDelegate;
                }
                if (listVars != null)
                {
                    foreach (KeyValuePair<string, string> kv in listVars)
                    {
                        engine.LocalVariables.AssignVariable(kv.Key, kv.Value);
                    }
                }

                engine.ExecuteScript(ref strResult);
                if (engine.ForceExit == true)
                {
                    ITHardwareBase.GlobalHardware.SetResumeScriptEngine(engine, engine.ForceExitReason);
                }
                SetupScriptDebugger(PrevProp, false, debug);

                engine.ValFileReader = PrevRdr;
            }
            #endregion

            return strResult;
        }
        #endregion

        // This is called via the ITVariableEngine object
        public virtual bool SetProperty(string strVariableName, string strValue)
		{
			bool bSetOk = false;

			string[] astrTokens = strVariableName.Split('.');

			#region 2 Item Variables
			if ( astrTokens.GetLength(0) == 2 )
			{
				// 2 token variables are prompt properties
				ITPrompt prompt = this.listPrompts.FindPromptByName(astrTokens[0]);
				if ( prompt == null )
				{
					prompt = this.listSubPrompts.FindPromptByName(astrTokens[0]);
				}

				if ( prompt != null )
				{
					bSetOk = prompt.SetPromptProperty(astrTokens[1], strValue);
				}
            }
            #endregion
            #region 3 Item Variables
            // First variable always the prompt
            else if ( astrTokens.GetLength(0) >= 3 )
			{
				EvneNex.Prompts.ITMultiPrompt prompt = this.listPrompts.FindPromptByName(astrTokens[0]) as EvneNex.Prompts.ITMultiPrompt;

				if ( prompt == null )
				{
					prompt = this.listSubPrompts.FindPromptByName(astrTokens[0]) as EvneNex.Prompts.ITMultiPrompt;
				}

				if ( prompt != null )
				{
					string strSubMultiPrompt = "";
					if ( astrTokens.GetLength(0) > 3 && prompt.IsElementASubprompt(astrTokens[1], ref strSubMultiPrompt) == true )
					{
						// This is an element in a sub prompt, so re-call this function...
						string strSubVar = strSubMultiPrompt;
						for ( int i = 2; i < astrTokens.GetLength(0); i += 1 )
						{
							strSubVar += ".";
							strSubVar += astrTokens[i];
						}
						bSetOk = this.SetProperty(strSubVar, strValue);
					}
					else
					{
						string strElementName = astrTokens[1];
						string strColName = "";
						string strPropName = "";
						if ( astrTokens.Count() > 3 )
						{
							strColName = astrTokens[2];		// could be 3 per above 'if' statement
							strPropName = astrTokens[3];	// but normally should be 4
						}
						else
						{
							strPropName = astrTokens[2];	// array entry or single element, no column
						}
						bSetOk = prompt.SetElementProperty(strElementName, strColName, strPropName, strValue);
					}
				}
            }
            #endregion

            return bSetOk;
		}

		// This is called via the ITVariableEngine object
		public virtual bool GetProperty(string strVariableName, ref string strValue)
		{
			bool bGetOk = false;

			string[] astrTokens = strVariableName.Split('.');

			#region 2 Item Variables
			if ( astrTokens.GetLength(0) == 2 )
			{
				// 2 token variables are prompt properties
				ITPrompt prompt = this.listPrompts.FindPromptByName(astrTokens[0]);
				if ( prompt == null )
				{
					prompt = this.listSubPrompts.FindPromptByName(astrTokens[0]);
				}

				if ( prompt != null )
				{
					bGetOk = prompt.GetPromptProperty(astrTokens[1], ref strValue);
				}
			}
			#endregion
			#region 3 Item Variables
			// First variable always the prompt
			else if ( astrTokens.GetLength(0) >= 3 )
			{
				EvneNex.Prompts.ITMultiPrompt prompt = this.listPrompts.FindPromptByName(astrTokens[0]) as EvneNex.Prompts.ITMultiPrompt;

				if ( prompt == null )
				{
					prompt = this.listSubPrompts.FindPromptByName(astrTokens[0]) as EvneNex.Prompts.ITMultiPrompt;
				}

				if ( prompt != null )
				{
					string strSubMultiPrompt = "";
					if ( astrTokens.GetLength(0) > 3 && prompt.IsElementASubprompt(astrTokens[1], ref strSubMultiPrompt) == true )
					{
						// This is an element in a sub prompt, so re-call this function...
						string strSubVar = strSubMultiPrompt;
						for ( int i = 2; i < astrTokens.GetLength(0); i += 1 )
						{
							strSubVar += ".";
							strSubVar += astrTokens[i];
						}
						bGetOk = this.GetProperty(strSubVar, ref strValue);
					}
					else
					{
						string strElementName = astrTokens[1];
						string strColName = "";
						string strPropName = "";
						if ( astrTokens.Count() > 3 )
						{
							strColName = astrTokens[2];		// could be 3 per above 'if' statement
							strPropName = astrTokens[3];	// but normally should be 4
						}
						else
						{
							strPropName = astrTokens[2];	// array entry or single element, no column
						}
						bGetOk = prompt.GetElementProperty(strElementName, strColName, strPropName, ref strValue);
					}
				}
			}
            #endregion

            return bGetOk;
		}

		// For Output Style Editor to SQL Statement
		public virtual bool SetResponse(string strVariableName, string strValue)
		{
			bool bSetOk = false;

			string[] astrTokens = strVariableName.Split('.');

			#region 2 Item Variables
			// First variable always the prompt
			if ( astrTokens.GetLength(0) == 2 )
			{
				// 2 token variables are sql elements/columns
				ITPrompt prompt = this.listPrompts.FindPromptByName(astrTokens[0]);
				if ( prompt == null )
				{
					prompt = this.listSubPrompts.FindPromptByName(astrTokens[0]);
				}

				if ( prompt != null )
				{
					bSetOk = prompt.SetResponse(astrTokens, strValue);
				}
			}
			#endregion
			#region 3 Item Variables
			else if ( astrTokens.GetLength(0) >= 3 )
			{
				EvneNex.Prompts.ITMultiPrompt prompt = this.listPrompts.FindPromptByName(astrTokens[0]) as EvneNex.Prompts.ITMultiPrompt;

				if ( prompt == null )
				{
					prompt = this.listSubPrompts.FindPromptByName(astrTokens[0]) as EvneNex.Prompts.ITMultiPrompt;
				}

				if ( prompt != null )
				{
					string strSubMultiPrompt = "";
					if ( astrTokens.GetLength(0) > 2 && prompt.IsElementASubprompt(astrTokens[1], ref strSubMultiPrompt) == true )
					{
						// This is an element in a sub prompt, so re-call this function...
						string strSubVar = strSubMultiPrompt;
						for ( int i = 2; i < astrTokens.GetLength(0); i += 1 )
						{
							strSubVar += ".";
							strSubVar += astrTokens[i];
						}
						bSetOk = this.SetResponse(strSubVar, strValue);
					}
					else
					{
						bSetOk = prompt.SetResponse(astrTokens, strValue);
					}
				}
			}
            #endregion

            return bSetOk;
		}

		public virtual bool GetResponse(string strVariableName, ref string strValue)
		{
			bool bGetOk = false;

			string[] astrTokens = strVariableName.Split('.');

			#region 2 Item Variables
			if ( astrTokens.GetLength(0) == 2 )
			{
				// 2 token variables are prompt properties
				ITPrompt prompt = this.listPrompts.FindPromptByName(astrTokens[0]);
				if ( prompt == null )
				{
					prompt = this.listSubPrompts.FindPromptByName(astrTokens[0]);
				}

				if ( prompt != null )
				{
					bGetOk = prompt.GetResponse(astrTokens, ref strValue);
				}
			}
			#endregion
			#region 3 Item Variables
			// First variable always the prompt
			else if ( astrTokens.GetLength(0) >= 3 )
			{
				EvneNex.Prompts.ITMultiPrompt prompt = this.listPrompts.FindPromptByName(astrTokens[0]) as EvneNex.Prompts.ITMultiPrompt;

				if ( prompt == null )
				{
					prompt = this.listSubPrompts.FindPromptByName(astrTokens[0]) as EvneNex.Prompts.ITMultiPrompt;
				}

				if ( prompt != null )
				{
					string strSubMultiPrompt = "";
					if ( astrTokens.GetLength(0) > 2 && prompt.IsElementASubprompt(astrTokens[1], ref strSubMultiPrompt) == true )
					{
						// This is an element in a sub prompt, so re-call this function...
						string strSubVar = strSubMultiPrompt;
						for ( int i = 2; i < astrTokens.GetLength(0); i += 1 )
						{
							strSubVar += ".";
							strSubVar += astrTokens[i];
						}
						bGetOk = this.GetResponse(strSubVar, ref strValue);
					}
					else
					{
						bGetOk = prompt.GetResponse(astrTokens, ref strValue);
					}
				}
			}	
			#endregion
			#region No Matches
			// Nothing matches, so try to reference it as a variable
			else if (string.Compare(strVariableName, "alias", true) == 0)
            {
                // handle this specifically since it is not a log output, but is used in Letter Layout scripts
                if (ITHardwareBase.GlobalHardware != null)
                {
                    strValue = ITHardwareBase.GlobalHardware.DeviceAlias;
                }
                bGetOk = true;
            }
            #endregion

            return bGetOk;
		}
		#endregion	

        public virtual bool SetLookup(string strVariableName, string strValue)
		{
			bool bSetOk = false;

			string[] astrTokens = strVariableName.Split('.');
			if ( astrTokens.GetLength(0) >= 2 )
			{
				// 2 token variables are prompt properties
				ITPrompt prompt = this.listPrompts.FindPromptByName(astrTokens[0]);
				if ( prompt == null )
				{
					prompt = this.listSubPrompts.FindPromptByName(astrTokens[0]);
				}

				if ( prompt != null )
				{
					bSetOk = prompt.SetLookup(astrTokens, strValue);
				}
			}

			return bSetOk;
		}

		public virtual bool GetLookup(string strVariableName, ref string strValue)
		{
			bool bGetOk = false;

			string[] astrTokens = strVariableName.Split('.');
			if ( astrTokens.GetLength(0) >= 2 )
			{
				// 2 token variables are prompt properties
				ITPrompt prompt = this.listPrompts.FindPromptByName(astrTokens[0]);
				if ( prompt == null )
				{
					prompt = this.listSubPrompts.FindPromptByName(astrTokens[0]);
				}

				if ( prompt != null )
				{
					bGetOk = prompt.GetLookup(astrTokens, ref strValue);
				}
			}

			return bGetOk;
		}

		public void ClientDebuggerMessage(string strMessage)
		{
			this.ClientDebuggerMessage(strMessage, TalnoVikDebug.OutputLogLevel.Info);
		}

		public void ClientDebuggerMessage(string strMessage, TalnoVikDebug.OutputLogLevel level)
		{
			this.ClientDebuggerMessage(strMessage, null, level);
		}

		public void ClientDebuggerMessage(string strMessage, ITProperty prop, TalnoVikDebug.OutputLogLevel level)
		{
			this.ClientDebuggerMessage(strMessage, prop, -1, level);
		}

		public void ClientDebuggerMessage(string strMessage, ITProperty prop, int line, TalnoVikDebug.OutputLogLevel level)
		{
			if ( this._Debugger != null )
			{
				this._Debugger.AddOutputMessage(strMessage.Replace('\r', ' ').Replace('\n', ' '), prop, line, level);
			}
		}

        internal ZOrderedDictionary ClientGetFieldMapping()
        {
            ZOrderedDictionary mapping = new ZOrderedDictionary();

            try
            {
                foreach (ITPrompt prompt in this.listPrompts)
                {
                    if (!prompt.DoNotStore.DesignValue)
                    {
                        prompt.GetFieldMapping(ref mapping);
                    }
                }
                // map our internal fields as well
                ITInput.ITInputNameSize nameSize = new ITInput.ITInputNameSize();
                nameSize.Name = Timestamp.DesignValue;
                nameSize.Width = 20;
                mapping.Add("Timestamp", nameSize);

                nameSize = new ITInput.ITInputNameSize();
                nameSize.Name = Alias.DesignValue;
                nameSize.Width = 40;
                mapping.Add("Alias", nameSize);

                nameSize = new ITInput.ITInputNameSize();
                nameSize.Name = ProgramVersionField.DesignValue;
                nameSize.Width = 20;
                mapping.Add("ProgramVersion", nameSize);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return mapping;
        }

		#region Computer Functions
		public string GetITBDirectory()
		{
			string strITBPath = "";

			try
			{
				if ( sProgramFullPath.Trim().Length > 0 )
				{
					strITBPath = System.IO.Path.GetDirectoryName(this.sProgramFullPath);
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return strITBPath;
		}

		public string ConvertPathToITBPath(string strSourcePath, bool bReplaceExistingPath)
		{
			string strResult = "";

			try
			{
				string strITBPath = GetITBDirectory();

				if ( strITBPath.IndexOf('/') >= 0 )
				{
                    // if our program directory contains a forward slash, then convert our source path over, due to mixed slashes
					strSourcePath = strSourcePath.Replace("\\", "/");
				}

				string strPathFromSource = "";
				if ( strSourcePath.Trim().Length > 0 )
				{
					strPathFromSource = System.IO.Path.GetDirectoryName(strSourcePath);
				}
				string strFileName = Path.GetFileName(strSourcePath);

                if(bReplaceExistingPath || (strPathFromSource.Length == 0))
                {
					strResult = Path.Combine(strITBPath, strFileName);
				}
				else
				{
					strResult = strSourcePath;
				}
			}
			catch (Exception ex)
			{
				ClientDebuggerMessage(ex.Message);
			}

			return strResult;
		}

		public bool IsFileInITBPath(string strPath)
		{
			bool bResult = false;

			try
			{
				string strITBPath = GetITBDirectory();

				if ( strITBPath.Trim().Length > 0
					 &&
					 String.Compare(System.IO.Path.GetFullPath(System.IO.Path.GetDirectoryName(strPath)).TrimEnd('\\'), System.IO.Path.GetFullPath(strITBPath).TrimEnd('\\'), StringComparison.InvariantCultureIgnoreCase) == 0 )
				{
					bResult = true;
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return bResult;
		}
		#endregion
		#region Loading/Saving

		public bool Load(string strFileName, bool bProgramOnly)
		{
			return this.Load(strFileName, "", bProgramOnly);
		}

		public bool Load(string strFileName, string strSavedStateFileName, bool bProgramOnly)
		{
			bool bResult = false;

			try
			{
				this.sProgramFileName = System.IO.Path.GetFileNameWithoutExtension(strFileName);
				this.sProgramFullPath = strFileName;

				string strLocation = strFileName;
				if ( strSavedStateFileName.Length > 0 )
					strLocation = strSavedStateFileName;

                ArchiverLoad or1 = new ArchiverLoad();
                if (or1.OpenArchive(strLocation) == true)
				{
                    bLoadedFromCompressedProgram = or1.bLoadedFromCompressedProgram;
                    string strElemName = or1.GetNextElement();
					if ( strElemName == ITBRootNode )
					{
                        strElemName = or1.GetNextElement(true);
						if ( strElemName == ProgramNode )
						{
							do
							{
								strElemName = or1.GetNextElement(true);
								if ( strElemName.Length > 0 )
								{
									ITProperty prop = this.listSaveLoadProperties.GetPropertyByName(strElemName);
									if ( prop != null )
									{
										// Handle Properties
										prop.LoadProperty(or1);
									}
                                    else if (strElemName == DesignerVersion.PropertyName)
                                    {
                                        // do nothing, this is not used except to make a note of what the designer version
                                        // was when the program was saved
                                    }
									else
									{
										// Property was not found, so manage the exceptions
										// Handle Other Children
										if ( bProgramOnly == true )
										{
											break;
										}

                                        ArchiverLoad child = or1.CreateFromElement();

										if ( child != null )
										{
											switch ( strElemName )
											{
												case "ProgramLicense":
													this.License.Load(child); break;
											    case "GPSTrackingCfg":
													this.gpsTrackingCfg.Load(child); break;
                                                case "GlobalScripts":
                                                    this.listGlobalScripts.Load(child); break;
                                                case "ValidationFileList":
													this.listValFiles.Load(child); break;
                                                case "SupportFileList":
													this.listSupportFiles.Load(child); break;
												case "PrintFileList":
													this.listPrintFiles.Load(child); break;
                                                case "RemoteScriptList":
													this.listRemoteScripts.Load(child); break;
												case "StringTable":
													this.stringTable.Load(child); break;
												case "CustomOutputList":
													this.CustomOutputOrder.Load(child); break;
												case "ReportList":
													this.listReports.Load(child); break;

												case "Prompt":
													{
														ITPrompt promptChild = ITPrompt.ClassFactory(this, child);
														if ( promptChild != null )
														{
															this.listPrompts.AppendPrompt(promptChild);
														}
													}
													break;
												case "SubPrompt":
													{
														ITPrompt subPromptChild = ITPrompt.ClassFactory(this, child);
														if ( subPromptChild != null )
														{
															this.listSubPrompts.AppendPrompt(subPromptChild);
														}
													}
													break;
												default:
													// Skip it
													child.Skip(); break;
											}
											child.CloseArchive();
										}
									}
								}

							} while ( strElemName != "" );

							bResult = true;
						}
					}
					// If the file did not open or was empty, it will drop out.  The caller
					// should either check the return value or load the file before calling this function

					or1.CloseArchive();
                }
            }
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return bResult;
		}
        #endregion
    }
}
