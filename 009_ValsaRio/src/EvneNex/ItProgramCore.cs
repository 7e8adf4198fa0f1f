/*
 * Holds one data-collection program: its design-time settings, its prompts, support files, scripts
 * and reports, and the running state of that program on a client. Load and Save turn the whole
 * object into an archive and back, and both are driven by the listSaveLoadProperties registry that
 * the constructors fill. A client run follows a fixed order: ClientStartProgram, then
 * ClientAcceptPrompt, ClientGoToPrompt or ClientExitPrompt to move between prompts, and
 * ClientEndProgram to finish. Each of these methods reads or changes the shared
 * _ClientActivePrompt, _Container, GlobalVariables, ScriptLists and ScriptTables. Every property
 * script runs through ClientExecutePropertyScript, which sets up the optional debugger and the
 * breakpoints that BreakpointList keeps for it. The running state can be written to "<name>.save"
 * and "<name>.state" files and later restored from them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using NorsaTec;
using NorsaTec.ITHardwareBase;

using EvneNex.Archiver;
using EvneNex.CustomOutputOrder;
using EvneNex.Elements;
using EvneNex.GlobalScripts;
using EvneNex.HotKeyScripts;
using EvneNex.License;
using EvneNex.PrintFiles;
using EvneNex.Prompts;
using EvneNex.Reports;
using EvneNex.RemoteScripts;
using EvneNex.SupportFiles;
using EvneNex.StringTable;
using EvneNex.Styles;
using EvneNex.ValidationFiles;

using ValsaRio;

using TalnoVik;

namespace EvneNex
{
	/// <summary>
	/// Each saved setting is a public ITPropertyType field. Adding one means declaring it, copying
	/// it in the copy constructor, and registering it in AddPropertiesToSaveList, because Load,
	/// Save and SearchScriptsForText only see registered properties.
	/// </summary>
	public class ITProgramCore
	{
		/// <summary>
		/// One breakpoint: a script line inside a given property. Lookups match the property with
		/// Equals and the line with ==.
		/// </summary>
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

		/// <summary>
		/// Stores the breakpoints of all properties in one flat list. Every lookup scans the whole
		/// list in order.
		/// </summary>
		public class BreakpointList : List<Breakpoint>
		{
			/// <summary>
			/// Returns the first entry that matches both property and line, or null. When entries
			/// only come in through AddBreakpoint, there is at most one entry per pair.
			/// </summary>
			public Breakpoint FindBreakpoint(ITProperty Property, int LineNumber)
			{
				Breakpoint bpFound = null;
				foreach (Breakpoint bp in this)
				{
					if ((bp.Property.Equals(Property)) &&
						(LineNumber == bp.LineNumber))
					{
						bpFound = bp;
						break;
					}
				}
				return bpFound;
			}

			/// <summary>
			/// Returns true only when the pair was not already present. A second call for the same
			/// pair adds nothing and returns false.
			/// </summary>
			public bool AddBreakpoint(ITProperty Property, int LineNumber)
			{
				bool bAdded = false;
				Breakpoint bpFound = FindBreakpoint(Property, LineNumber);
				if (bpFound == null)
				{
					bpFound = new Breakpoint(Property, LineNumber);
					Add(bpFound);
					bAdded = true;
				}
				return bAdded;
			}

			public bool RemoveBreakpoint(ITProperty Property, int LineNumber)
			{
				bool bRemoved = false;
				Breakpoint bpFound = FindBreakpoint(Property, LineNumber);
				if (bpFound != null)
				{
					Remove(bpFound);
					bRemoved = true;
				}
				return bRemoved;
			}

			public bool ToggleBreakpoint(ITProperty Property, int LineNumber)
			{
				bool bAdded = false;
				if (AddBreakpoint(Property, LineNumber))
				{
					bAdded = true;
				}
				else
				{
					RemoveBreakpoint(Property, LineNumber);
				}
				return bAdded;
			}

			/// <summary>
			/// Returns the lines set for one property, in the order they were added.
			/// SetupScriptDebugger passes this list to the debugger before each script run.
			/// </summary>
			public List<int> GetBreakpointList(ITProperty Property)
			{
				List<int> listLines = new List<int>();
				foreach (Breakpoint bp in this)
				{
					if (bp.Property.Equals(Property))
					{
						listLines.Add(bp.LineNumber);
					}
				}
				return listLines;
			}

			/// <summary>
			/// Replaces every breakpoint of one property with the given lines. The lines are added
			/// directly without the duplicate check in AddBreakpoint, so a list such as {5, 5}
			/// gives two entries.
			/// </summary>
			public void SetBreakpointList(ITProperty Property, List<int> listLines)
			{
				ClearBreakpoints(Property);
				foreach (int line in listLines)
				{
					Breakpoint bpNew = new Breakpoint(Property, line);
					Add(bpNew);
				}
			}

			public void ClearBreakpoints(ITProperty Property)
			{
				// Walks backwards so that removing an entry does not shift the entries that are
				// still to be visited.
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

		/// <summary>
		/// One search hit from SearchScriptsForText. Within this class ParentName is set to
		/// "Program" or "Global Script"; the prompt and report searches fill in their own.
		/// </summary>
		public class FindProperty
		{
			public ITProperty Property;
			public int LineNumber;
			public string ParentName = "";

			public FindProperty(string strParentName, ITProperty prop, int iLine)
			{
				ParentName = strParentName;
				Property = prop;
				LineNumber = iLine;
			}
		}

		/// <summary>
		/// Load requires the archive's first element to have this name and the second to be
		/// ProgramNode. Save writes the same two names, so the two methods must stay in step.
		/// </summary>
		static private string ITBRootNode = "PriroVoITB";
		static private string ProgramNode = "Program";

		//When saving programs, this must correspond to a version defined in Archiver for saving things in a format which can only be read by 
		//this version or later.
		static private string _CurrentProgramVersion = "4A";

		/// <summary>
		/// Save overwrites DesignValue with _CurrentProgramVersion each time, so a loaded file's
		/// older value lasts only until the next save.
		/// </summary>
		public ITPropertyType<string> ProgramVersion = new ITPropertyType<string>("ProgramVersion", "", _CurrentProgramVersion);

		public ITPropertyType<string> ProgramName = new ITPropertyType<string>("ProgramName", "", null);
		public ITPropertyType<string> ProgDescription = new ITPropertyType<string>("ProgDescription", "", null);
		public ITPropertyType<string> ProgramImage = new ITPropertyType<string>("ProgramImage", "", null);
		/// <summary>
		/// -1 is the default until a device type is loaded or set.
		/// </summary>
		public ITPropertyType<int> DeviceType = new ITPropertyType<int>("DeviceType", -1, null);
		public ITPropertyType<string> LastSimulatorLayout = new ITPropertyType<string>("LastSimulatorLayout", "", null);
		/// <summary>
		/// DesignerVersion is not in listSaveLoadProperties. Save fills it from the executing
		/// assembly's version and writes it first, and Load skips it on purpose.
		/// </summary>
		public ITPropertyType<string> DesignerVersion = new ITPropertyType<string>("DesignerVersion", "", null);
		public ITPropertyType<bool> IsolateDBConnections = new ITPropertyType<bool>("IsolateDBConnections", false, null);
		public ITPropertyType<string> SolutionPackLicense = new ITPropertyType<string>("SolutionPackLicense", "", null);

		public ITPropertyType<ITGlobalEnums.FullScreenMode> FullScreenMode = new
			ITPropertyType<ITGlobalEnums.FullScreenMode>("FullScreenMode", ITGlobalEnums.FullScreenMode.Normal, null);
		public ITPropertyType<bool> MinimizeOnOK = new ITPropertyType<bool>("MinimizeOnOK", false, null);
		public ITPropertyType<bool> DoNotOverrideMfgScannerSettings = new
			ITPropertyType<bool>("DoNotOverrideMfgScannerSettings", false, null);
		/// <summary>
		/// Saved and loaded as its own "CustomOutputList" node, not through the property registry.
		/// </summary>
		public CustomOutputList CustomOutputOrder = new CustomOutputList();

		/// <summary>
		/// These settings describe the download target: a text file or a database table, with
		/// delimiter, qualifier and escape choices. Each is a registered property, so it is saved
		/// and loaded by name.
		/// </summary>
		public ITPropertyType<ITGlobalEnums.DownloadType> DownloadType = new
			ITPropertyType<ITGlobalEnums.DownloadType>("DownloadType", ITGlobalEnums.DownloadType.TextFile, null);
		public ITPropertyType<string> DatabaseName = new ITPropertyType<string>("DatabaseName", "", null);
		public ITPropertyType<string> TableName = new ITPropertyType<string>("TableName", "", null);
		public ITPropertyType<ITGlobalEnums.DatabaseFieldEscapes> SQLFieldEscapes = new ITPropertyType<ITGlobalEnums.DatabaseFieldEscapes>("SQLFieldEscapes", ITGlobalEnums.DatabaseFieldEscapes.SquareBracket, null);
		public ITPropertyType<bool> AppendToFile = new ITPropertyType<bool>("AppendToFile", false, null);
		public ITPropertyType<ITGlobalEnums.TextFileFormat> TextFileFormat = new
			ITPropertyType<ITGlobalEnums.TextFileFormat>("TextFileFormat", ITGlobalEnums.TextFileFormat.FixedWidthText, null);
		public ITPropertyType<ITGlobalEnums.FieldDelimiters> TextFileDelimiter = new
			ITPropertyType<ITGlobalEnums.FieldDelimiters>("TextFileDelimiter", ITGlobalEnums.FieldDelimiters.Comma, null);
		public ITPropertyType<string> TextFileDelimiterOther = new ITPropertyType<string>("TextFileDelimiterOther", "", null);
		public ITPropertyType<ITGlobalEnums.TextQualifiers> TextFileQualifier = new
			 ITPropertyType<ITGlobalEnums.TextQualifiers>("TextFileQualifier", ITGlobalEnums.TextQualifiers.DoubleQuote, null);
		public ITPropertyType<string> TextFileQualifierOther = new ITPropertyType<string>("TextFileQualifierOther", "", null);
		public ITPropertyType<bool> TextQualifierAlways = new ITPropertyType<bool>("TextQualifierAlways", false, null);

		public ITPropertyType<ITGlobalEnums.OmniDownloadMode> OmniOption = new
			ITPropertyType<ITGlobalEnums.OmniDownloadMode>("OmniOption", ITGlobalEnums.OmniDownloadMode.Manual, null);
		public ITPropertyType<ITGlobalEnums.OmniFunctionFailureMode> DefaultRemoteMode = new
			ITPropertyType<ITGlobalEnums.OmniFunctionFailureMode>("DefaultRemoteMode", ITGlobalEnums.OmniFunctionFailureMode.Notify, null);
		public ITPropertyType<bool> WaitForServer = new ITPropertyType<bool>("WaitForServer", false, null);

		/// <summary>
		/// Timestamp, Alias and ProgramVersionField hold the names of the database fields that the
		/// program-level values go into. GetCollectedDataDBFieldMapping adds a mapping row for each
		/// one only when its name is not empty.
		/// </summary>
		public ITPropertyType<string> Timestamp = new ITPropertyType<string>("Timestamp", "", null);
		/// <summary>
		/// TimestampMilliseconds adds "fff" to the 14-digit record timestamp format that
		/// ClientSaveCollectedDataRecord uses. Any other value keeps the 14-digit format.
		/// </summary>
		public ITPropertyType<ITGlobalEnums.TimestampFormats> TimestampFormat = new
			ITPropertyType<ITGlobalEnums.TimestampFormats>("TimestampFormat", ITGlobalEnums.TimestampFormats.YMDHMS, null);
		/// <summary>
		/// When true, record timestamps use DateTime.UtcNow instead of the local DateTime.Now.
		/// </summary>
		public ITPropertyType<bool> TimestampUTC = new ITPropertyType<bool>("TimestampUTC", false, null);
		public ITPropertyType<string> Alias = new ITPropertyType<string>("Alias", "", null);

		/// <summary>
		/// Database field name for the ITBVersion value that ClientSaveCollectedDataRecord writes
		/// into each record.
		/// </summary>
		public ITPropertyType<string> ProgramVersionField = new ITPropertyType<string>("ProgramVersionField", "", null);

		public ITPropertyType<string> PwdCollect = new ITPropertyType<string>("PwdCollect", "", null);
		public ITPropertyType<string> PwdProgram = new ITPropertyType<string>("PwdProgram", "", null);
		public ITPropertyType<string> PwdExit = new ITPropertyType<string>("PwdExit", "", null);

		public ITPropertyType<string> ProgAuthor = new ITPropertyType<string>("ProgAuthor", "", null);
		public ITPropertyType<string> ProgComment = new ITPropertyType<string>("ProgComment", "", null);
		public ITPropertyType<string> ITBVersion = new ITPropertyType<string>("ITBVersion", "", null);
		public ITPropertyType<string> ITBLastSaveDT = new ITPropertyType<string>("ITBLastSaveDT", "", null);
		public ITPropertyType<string> LastSavePath = new ITPropertyType<string>("LastSavePath", "", null);
		/// <summary>
		/// The language chosen for each named script. VBScript is the default until a loaded value
		/// replaces it.
		/// </summary>
		public ITPropertyType<ITGlobalEnums.ScriptLanguage> DataProcessingScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>("DataProcessingScript", ITGlobalEnums.ScriptLanguage.VBScript, null);
		public ITPropertyType<ITGlobalEnums.ScriptLanguage> PreUploadScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>("PreUploadScript", ITGlobalEnums.ScriptLanguage.VBScript, null);
		public ITPropertyType<ITGlobalEnums.ScriptLanguage> PostUploadScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>("PostUploadScript", ITGlobalEnums.ScriptLanguage.VBScript, null);
		public ITPropertyType<ITGlobalEnums.ScriptLanguage> PreDownloadScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>("PreDownloadScript", ITGlobalEnums.ScriptLanguage.VBScript, null);

		public ITPropertyType<string> ProtectPassword = new ITPropertyType<string>("ProtectPassword", "", null);
		public ITPropertyType<string> OverrideINIPassword = new ITPropertyType<string>("OverrideINIPassword", "", null);

		/// <summary>
		/// Default sizes are 320 high by 240 wide for both the screen and the client area.
		/// </summary>
		public ITPropertyType<int> ScreenHeight = new ITPropertyType<int>("ScreenHeight", 320, null);
		public ITPropertyType<int> ScreenWidth = new ITPropertyType<int>("ScreenWidth", 240, null);
		public ITPropertyType<int> ClientHeight = new ITPropertyType<int>("ClientHeight", 320, null);
		public ITPropertyType<int> ClientWidth = new ITPropertyType<int>("ClientWidth", 240, null);

		/// <summary>
		/// Event script properties. ClientStartProgram runs ProgramLoadEvent, and ClientExitPrompt
		/// evaluates ProgramExitEvent, where a result of 0 blocks the exit.
		/// </summary>
		public ITPropertyType<string> PowerOnEvent = new ITPropertyType<string>("PowerOnEvent", "", null);
		public ITPropertyType<int> ProgramTimerInterval = new ITPropertyType<int>("ProgramTimerInterval", 0, null);
		public ITPropertyType<string> CradledEvent = new ITPropertyType<string>("CradledEvent", "", null);
		public ITPropertyType<string> ProgramLoadEvent = new ITPropertyType<string>("ProgramLoadEvent", "", null);
		public ITPropertyType<string> ProgramExitEvent = new ITPropertyType<string>("ProgramExitEvent", "", null);

		/// <summary>
		/// Built in both constructors with a reference to this program. Load copies LicenseString
		/// into it from the OEM licence node, and when RegisteredProgram is false
		/// ClientSaveCollectedDataRecord stops storing at 10 records.
		/// </summary>
		public ITLicense License;
		/// <summary>
		/// The licence node as the designer writes it: the program licence string plus the OEM
		/// branding. License is filled from it on load.
		/// </summary>
		public EvneNex.OEMLicense.ITOEMLicense oemLicense;
		/// <summary>
		/// Saved and loaded as the "GPSTrackingCfg" node. The copy constructor shares this object
		/// instead of rebuilding it.
		/// </summary>
		public EvneNex.ITGPSTrackingCfg.ITGPSTrackingCfg gpsTrackingCfg = new EvneNex.ITGPSTrackingCfg.ITGPSTrackingCfg();
		/// <summary>
		/// The main prompt sequence. Index 0 is the start prompt and the fallback for any unknown
		/// prompt name, and accepting the last entry stores a collected-data record.
		/// </summary>
		public ITPromptList listPrompts = new ITPromptList();
		/// <summary>
		/// Prompts that are reached only as subprompts or dialogs. Name lookups in SetProperty,
		/// GetResponse and similar methods try listPrompts first and only then this list.
		/// </summary>
		public ITPromptList listSubPrompts = new ITPromptList();
		public ITValidationFileList listValFiles = new ITValidationFileList();
		public ITSupportFileList listSupportFiles = new ITSupportFileList();
		public ITPrintFileList listPrintFiles = new ITPrintFileList();
		public ITRemoteScriptList listRemoteScripts = new ITRemoteScriptList();
		public ITGlobalScriptList listGlobalScripts = new ITGlobalScriptList();
		public List<ITHotKeyScript> listHotKeyScripts = new List<ITHotKeyScript>();
		public List<ITStyle> listStyles = new List<ITStyle>();
		internal ITReportList listReports = new ITReportList();
		/// <summary>
		/// The prompt currently shown on the client. ClientActivatePrompt,
		/// ClientSetCurrentActivePrompt and state reload set it, and ClientEndProgram clears it to
		/// null.
		/// </summary>
		ITPrompt _ClientActivePrompt;
		/// <summary>
		/// Stays null when no debugger is attached, and every direct use here checks for null
		/// first. SetDebugger sets it and ClientEndProgram clears it.
		/// </summary>
		[ThreadStatic] TalnoVikDebug _Debugger;
		internal ITStringTable stringTable = new ITStringTable();
		/// <summary>
		/// The UI host passed to ClientStartProgram or ClientResumeProgram. It is handed, without
		/// being inspected, to prompt activation and to the hardware layer.
		/// </summary>
		object _Container;

		/// <summary>
		/// Script-global variables. Every script run through ClientExecutePropertyScript receives
		/// them, start and end clear them, and the state file stores them under "GlobalVariables"
		/// with the "@" prefix.
		/// </summary>
		VariableList GlobalVariables = new VariableList();
		public EvneNex.Lists.ScriptLists ScriptLists = new EvneNex.Lists.ScriptLists();
		public EvneNex.Tables.ScriptTables ScriptTables = new EvneNex.Tables.ScriptTables();
		public EvneNex.Files.FileList Files = new EvneNex.Files.FileList();
		/// <summary>
		/// Points at the engine of the script that is running now. ClientExecutePropertyScript
		/// swaps in its own engine and puts the previous one back afterwards, so a nested run
		/// leaves the outer engine in place.
		/// </summary>
		[ThreadStatic] public TalnoVik.TalnoVik BreakpointScriptEngine;
		/// <summary>
		/// ClientEndProgram releases every entry in this map.
		/// </summary>
		public EvneNex.DLLMap.DLLMap mapDLL = new EvneNex.DLLMap.DLLMap();
		public EvneNex.AssemblyMap.AssemblyMap mapAssembly = new EvneNex.AssemblyMap.AssemblyMap();
		/// <summary>
		/// Created on first use by ClientSaveCollectedDataRecord or ClientDeleteCollectedData, then
		/// kept for the rest of the object's life.
		/// </summary>
		private EvneNex.CollectedData.CollectedDataSQLite _CollectedData = null;

		public BreakpointList listBreakpoints = new BreakpointList();

		/// <summary>
		/// Copied from the archiver each time Load opens a file.
		/// </summary>
		public bool bLoadedFromCompressedProgram = false;

		#region Constructors
		/// <summary>
		/// Field initialisers have already created every property object, so registering them last
		/// puts the live instances into the save list.
		/// </summary>
		public ITProgramCore()
		{
			License = new ITLicense(this);
			oemLicense = new EvneNex.OEMLicense.ITOEMLicense(this);
			AddPropertiesToSaveList();
		}

		/// <summary>
		/// Builds a new property object from each of old's, and new lists from old's lists. The two
		/// List&lt;T&gt; copies hold the same hot-key script and style objects as old.
		/// sProgramFileName and sProgramFullPath are not copied and stay "". The save list is
		/// filled at the very end so that it holds the new property objects, not the ones the field
		/// initialisers created and these assignments replaced.
		/// </summary>
		public ITProgramCore(ITProgramCore old)
		{
			ProgramVersion = new ITPropertyType<string>(old.ProgramVersion, null);

			ProgramName = new ITPropertyType<string>(old.ProgramName, null);
			ProgDescription = new ITPropertyType<string>(old.ProgDescription, null);
			ProgramImage = new ITPropertyType<string>(old.ProgramImage, null);
			DeviceType = new ITPropertyType<int>(old.DeviceType, null);
			LastSimulatorLayout = new ITPropertyType<string>(old.LastSimulatorLayout, null);

			DesignerVersion = new ITPropertyType<string>(old.DesignerVersion, null);
			IsolateDBConnections = new ITPropertyType<bool>(old.IsolateDBConnections, null);
			SolutionPackLicense = new ITPropertyType<string>(old.SolutionPackLicense, null);
			FullScreenMode = new ITPropertyType<ITGlobalEnums.FullScreenMode>(old.FullScreenMode, null);
			MinimizeOnOK = new ITPropertyType<bool>(old.MinimizeOnOK, null);
			DoNotOverrideMfgScannerSettings = new ITPropertyType<bool>(old.DoNotOverrideMfgScannerSettings, null);

			DownloadType = new ITPropertyType<ITGlobalEnums.DownloadType>(old.DownloadType, null);
			DatabaseName = new ITPropertyType<string>(old.DatabaseName, null);
			SQLFieldEscapes = new ITPropertyType<ITGlobalEnums.DatabaseFieldEscapes>(old.SQLFieldEscapes, null);
			TableName = new ITPropertyType<string>(old.TableName, null);
			AppendToFile = new ITPropertyType<bool>(old.AppendToFile, null);
			TextFileFormat = new ITPropertyType<ITGlobalEnums.TextFileFormat>(old.TextFileFormat, null);
			TextFileDelimiter = new ITPropertyType<ITGlobalEnums.FieldDelimiters>(old.TextFileDelimiter, null);
			TextFileDelimiterOther = new ITPropertyType<string>(old.TextFileDelimiterOther, null);
			TextFileQualifier = new ITPropertyType<ITGlobalEnums.TextQualifiers>(old.TextFileQualifier, null);
			TextFileQualifierOther = new ITPropertyType<string>(old.TextFileQualifierOther, null);
			TextQualifierAlways = new ITPropertyType<bool>(old.TextQualifierAlways, null);

			OmniOption = new ITPropertyType<ITGlobalEnums.OmniDownloadMode>(old.OmniOption, null);
			DefaultRemoteMode = new ITPropertyType<ITGlobalEnums.OmniFunctionFailureMode>(old.DefaultRemoteMode, null);
			WaitForServer = new ITPropertyType<bool>(old.WaitForServer, null);

			Timestamp = new ITPropertyType<string>(old.Timestamp, null);
			TimestampFormat = new ITPropertyType<ITGlobalEnums.TimestampFormats>(old.TimestampFormat, null);
			TimestampUTC = new ITPropertyType<bool>(old.TimestampUTC, null);
			Alias = new ITPropertyType<string>(old.Alias, null);

			ProgramVersionField = new ITPropertyType<string>(old.ProgramVersionField, null);

			PwdCollect = new ITPropertyType<string>(old.PwdCollect, null);
			PwdProgram = new ITPropertyType<string>(old.PwdProgram, null);
			PwdExit = new ITPropertyType<string>(old.PwdExit, null);

			ProgAuthor = new ITPropertyType<string>(old.ProgAuthor, null);
			ProgComment = new ITPropertyType<string>(old.ProgComment, null);
			ITBVersion = new ITPropertyType<string>(old.ITBVersion, null);
			ITBLastSaveDT = new ITPropertyType<string>(old.ITBLastSaveDT, null);
			LastSavePath = new ITPropertyType<string>(old.LastSavePath, null);
			DataProcessingScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>(old.DataProcessingScript, null);
			PreUploadScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>(old.PreUploadScript, null);
			PostUploadScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>(old.PostUploadScript, null);
			PreDownloadScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>(old.PreDownloadScript, null);

			ProtectPassword = new ITPropertyType<string>(old.ProtectPassword, null);
			OverrideINIPassword = new ITPropertyType<string>(old.OverrideINIPassword, null);

			ScreenHeight = new ITPropertyType<int>(old.ScreenHeight, null);
			ScreenWidth = new ITPropertyType<int>(old.ScreenWidth, null);
			ClientHeight = new ITPropertyType<int>(old.ClientHeight, null);
			ClientWidth = new ITPropertyType<int>(old.ClientWidth, null);

			PowerOnEvent = new ITPropertyType<string>(old.PowerOnEvent, null);
			ProgramTimerInterval = new ITPropertyType<int>(old.ProgramTimerInterval, null);
			CradledEvent = new ITPropertyType<string>(old.CradledEvent, null);
			ProgramLoadEvent = new ITPropertyType<string>(old.ProgramLoadEvent, null);
			ProgramExitEvent = new ITPropertyType<string>(old.ProgramExitEvent, null);

			License = new ITLicense(this, old.License);
			oemLicense = new EvneNex.OEMLicense.ITOEMLicense(this, old.oemLicense);
			// gpsTrackingCfg is assigned by reference, not rebuilt as the other members are, so
			// both programs share the same object, as they share the string table. Breakpoints are
			// not copied and keep their field initialisers.
			gpsTrackingCfg = old.gpsTrackingCfg;
			listPrompts = new ITPromptList(old.listPrompts, this);
			listSubPrompts = new ITPromptList(old.listSubPrompts, this);
			listReports = new ITReportList(old.listReports);
			stringTable = old.stringTable;
			listValFiles = new ITValidationFileList(old.listValFiles);
			listSupportFiles = new ITSupportFileList(old.listSupportFiles);
			listPrintFiles = new ITPrintFileList(old.listPrintFiles);
			listRemoteScripts = new ITRemoteScriptList(old.listRemoteScripts);
			listGlobalScripts = new ITGlobalScriptList(old.listGlobalScripts);
			listHotKeyScripts = new List<ITHotKeyScript>(old.listHotKeyScripts);
			listStyles = new List<ITStyle>(old.listStyles);
			CustomOutputOrder = new CustomOutputList(old.CustomOutputOrder);

			AddPropertiesToSaveList();
		}

		/// <summary>
		/// The order here is the order in which Save writes the properties. Load looks each
		/// property up by element name, so the order does not affect loading.
		/// </summary>
		void AddPropertiesToSaveList()
		{
			listSaveLoadProperties.Add(ProgramVersion);
			listSaveLoadProperties.Add(ProgramName);
			listSaveLoadProperties.Add(ProgDescription);
			listSaveLoadProperties.Add(ProgramImage);
			listSaveLoadProperties.Add(DeviceType);
			listSaveLoadProperties.Add(LastSimulatorLayout);
			listSaveLoadProperties.Add(IsolateDBConnections);
			listSaveLoadProperties.Add(SolutionPackLicense);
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

			listSaveLoadProperties.Add(PwdCollect);
			listSaveLoadProperties.Add(PwdProgram);
			listSaveLoadProperties.Add(PwdExit);

			listSaveLoadProperties.Add(ProgAuthor);
			listSaveLoadProperties.Add(ProgComment);
			listSaveLoadProperties.Add(ITBVersion);
			listSaveLoadProperties.Add(ITBLastSaveDT);
			listSaveLoadProperties.Add(LastSavePath);
			listSaveLoadProperties.Add(DataProcessingScript);
			listSaveLoadProperties.Add(PreUploadScript);
			listSaveLoadProperties.Add(PostUploadScript);
			listSaveLoadProperties.Add(PreDownloadScript);

			listSaveLoadProperties.Add(ProtectPassword);
			listSaveLoadProperties.Add(OverrideINIPassword);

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

		/// <summary>
		/// Field initialisers run before any constructor body, wherever the field is declared, so
		/// this list already exists when AddPropertiesToSaveList runs.
		/// </summary>
		protected ITPropertySaveLoadList listSaveLoadProperties = new ITPropertySaveLoadList();

		/// <summary>
		/// sProgramFileName is the program's file name without extension, and sProgramFullPath is
		/// the full path of the file it was loaded from. Load and the state reload set both, and
		/// GetITBDirectory and the collected-data calls depend on them.
		/// </summary>
		public string sProgramFileName = "";
		public string sProgramFullPath = "";

		#region Searching
		/// <summary>
		/// Appends to listMatches without clearing it. The search text is upper-cased once and
		/// passed on to every search. Hits come in this order: program properties, prompts,
		/// subprompts, reports, then global scripts.
		/// </summary>
		public void SearchScriptsForText(List<FindProperty> listMatches, string strSearchText)
		{
			string strTextToFind = strSearchText.ToUpper();
			foreach (ITProperty prop in listSaveLoadProperties)
			{
				int[] rgiMatches = null;
				if (prop.DoesScriptContainText(strTextToFind, out rgiMatches))
				{
					foreach (int iline in rgiMatches)
					{
						listMatches.Add(new FindProperty("Program", prop, iline));
					}
				}
			}

			foreach (ITPrompt prompt in listPrompts)
			{
				prompt.SearchScriptsForText(listMatches, strTextToFind);
			}

			foreach (ITPrompt prompt in listSubPrompts)
			{
				prompt.SearchScriptsForText(listMatches, strTextToFind);
			}

			foreach (ITReport report in listReports)
			{
				report.SearchReportForText(listMatches, strTextToFind);
			}

			// Search Global Scripts
			foreach (ITGlobalScript gscript in listGlobalScripts)
			{
				int[] rgiMatches = null;
				if (gscript.Property.DoesScriptContainText(strTextToFind, out rgiMatches))
				{
					foreach (int iline in rgiMatches)
					{
						listMatches.Add(new FindProperty("Global Script", gscript.Property, iline));
					}
				}
			}
		}
		#endregion

		#region Find Database Fields
		/// <summary>
		/// Appends one row per stored field to dtData. Prompts marked DoNotStore are skipped, and
		/// the program-level fields come last with widths 20, 40 and 20. An exception is logged,
		/// and the rows added before it stay in the table.
		/// </summary>
		public void GetCollectedDataDBFieldMapping(DataTable dtData)
		{
			try
			{
				foreach (ITPrompt prompt in listPrompts)
				{
					if (prompt.DoNotStore.DesignValue == false)
					{
						prompt.GetCollectedDataDBFieldMapping(dtData);
					}
				}
				if (Timestamp.DesignValue.Length > 0)
				{
					AddCollectedDataDBFieldMapping(dtData, "Timestamp", "", Timestamp.DesignValue, 20);
				}
				if (Alias.DesignValue.Length > 0)
				{
					AddCollectedDataDBFieldMapping(dtData, "Alias", "", Alias.DesignValue, 40);
				}
				if (ProgramVersionField.DesignValue.Length > 0)
				{
					AddCollectedDataDBFieldMapping(dtData, "ProgramVersion", "", ProgramVersionField.DesignValue, 20);
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// dtData must already have columns named fldPrompt, fldElement, fldDBField and
		/// fldFieldSize, because the DataRow indexer throws for an unknown column name.
		/// Program-level fields pass "" as the element.
		/// </summary>
		static public void AddCollectedDataDBFieldMapping(DataTable dtData, string strPrompt, string strElement, string strDBField, int iFieldSize)
		{
			DataRow dr = dtData.NewRow();
			dr["fldPrompt"] = strPrompt;
			dr["fldElement"] = strElement;
			dr["fldDBField"] = strDBField;
			dr["fldFieldSize"] = iFieldSize;
			dtData.Rows.Add(dr);
		}
		#endregion

		#region String table
		/// <summary>
		/// Only prompts in listPrompts are visited, not subprompts. An exception ends the loop at
		/// the prompt that threw and is logged.
		/// </summary>
		public void PopulateStringTable()
		{
			try
			{
				foreach (ITPrompt prompt in listPrompts)
				{
					prompt.PopulateStringTable();
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Stops at the first prompt that reports it applied the value, so the remaining prompts
		/// are not visited.
		/// </summary>
		public void UpdateElementPropertyFromStringTable(string strPropertyName, string strValue)
		{
			try
			{
				foreach (ITPrompt prompt in listPrompts)
				{
					if (prompt.UpdateElementPropertyFromStringTable(strPropertyName, strValue))
					{
						break;
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Visits each main prompt with the chosen language. An exception is logged and the later
		/// prompts are skipped.
		/// </summary>
		public void LoadPropertiesFromStringTable(string strLanguage)
		{
			try
			{
				foreach (ITPrompt prompt in listPrompts)
				{
					prompt.LoadPropertiesFromStringTable(strLanguage);
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}
		#endregion

		#region Client Methods
		public ITPrompt ClientActivePrompt
		{
			get { return _ClientActivePrompt; }
		}

		public object Container
		{
			get { return _Container; }
		}

		/// <summary>
		/// Also points the debugger back at this program, so passing null throws a
		/// NullReferenceException.
		/// </summary>
		public void SetDebugger(TalnoVikDebug Debugger)
		{
			_Debugger = Debugger;
			_Debugger.Program = this;
		}

		/// <summary>
		/// Resets the runtime state left by any earlier run and starts data collection. It then
		/// runs ProgramLoadEvent before the first prompt is activated, so the load script can still
		/// change settings such as the server address before anything is shown. With no prompts,
		/// nothing is activated.
		/// </summary>
		public void ClientStartProgram(object Container)
		{
			_Container = Container;

			// These are cleared here and again in ClientEndProgram, so a restarted program begins
			// with no globals, lists, tables or open files.
			GlobalVariables.Clear();
			ScriptLists.Clear();
			ScriptTables.Clear();
			Files.CloseAllFiles();
			// The running value is copied from the design value so that changes made by scripts in
			// an earlier run do not carry over.
			DefaultRemoteMode.RunningValue = DefaultRemoteMode.DesignValue;
			ITHardwareBase.GlobalHardware.CurrentLanguage = "Default";		//Must be set to Default at program start
			ITHardwareBase.GlobalHardware.OMNIServerAddress = ITHardwareBase.GlobalHardware.OMNIServerAddress_Config;		//Set server address to the Config setting.  Only Program Load can change this.
			// The hardware layer gets this program before the prompts start, so it is already in
			// place when prompt start-up code runs.
			ITHardwareBase.GlobalHardware.StartDataCollection(this);
			foreach (ITPrompt prompt in listPrompts)
			{
				prompt.ClientStartProgram();
			}

			// Passes bInitializeOnly as true, and the result is ignored. The demo record limit is
			// still checked on this call.
			ClientSaveCollectedDataRecord(false, true);

			if (_Debugger != null)
			{
				_Debugger.AddOutputMessage("Starting Program");
			}

			ClientExecutePropertyScript(ProgramLoadEvent, null);

			// The first prompt in the main list is always where a run starts, and
			// ClientActivatePrompt may move past it if it is hidden.
			if (listPrompts.Count > 0)
			{
				ClientActivatePrompt(listPrompts[0]);
			}
		}

		public string ClientPersistProgramState()
		{
			// Puts the state file in the program's directory. For example, sProgramFullPath
			// "C:\Progs\Inv.itbx" with sProgramFileName "Inv" gives "C:\Progs\Inv.state".
			return ClientPersistProgramState(ConvertPathToITBPath(sProgramFileName,true) + ".state", true);
		}

		/// <summary>
		/// When bSave is true, first writes the whole program with its running state to
		/// "&lt;dir&gt;\&lt;name&gt;.save", then writes strSaveState. The result and error message
		/// of Save are not checked. It returns sProgramFileName, the name without extension,
		/// whether or not the write succeeded.
		/// </summary>
		public string ClientPersistProgramState(string strSaveState, bool bSave)
		{
			string strProgramFullPath = sProgramFileName;
			string saveStateFile = "";
			try
			{
				string saveFile = ConvertPathToITBPath(strProgramFullPath, true) + ".save";
				if (bSave == true)
				{
					Save(saveFile, true, true, out saveStateFile);
				}

				ArchiverSave archiver = new ArchiverSave();
				// Following the parameter order that Save uses, the two flags ask for running
				// state and compression.
				archiver.CreateArchive(strSaveState, "SavedState", true, true);

				// ClientReloadPersistedProgramState reads this value back only when it also
				// reloads the program.
				archiver.WriteValue("Program", sProgramFullPath);
				string strActivePromptName = "";
				// The active prompt's name is written before its current values. On reload,
				// "CurrentPrompt" makes the prompt active first, and the values are then restored
				// into _ClientActivePrompt.
				if (_ClientActivePrompt != null)
				{
					strActivePromptName = _ClientActivePrompt.PromptName.DesignValue;
					archiver.WriteValue("CurrentPrompt", strActivePromptName);
					_ClientActivePrompt.SaveCurrentValues(archiver);
				}

				// The foreach casts every entry, so each prompt in listPrompts must be an
				// ITMultiPrompt here. The active prompt is left out because its current values
				// were already written above.
				foreach (ITMultiPrompt prompt in listPrompts)
				{
					if (prompt.DoNotStore.DesignValue == false
						&& prompt.SubPrompt.DesignValue == false
						&& prompt.PromptName.DesignValue != strActivePromptName)
					{
						// The reload expects exactly this layout: a "Prompt" object with a
						// PromptName value first, followed by the prompt's values element.
						archiver.StartObject("Prompt");
						archiver.WriteValue("PromptName", prompt.PromptName.DesignValue);
						prompt.SaveValues(archiver);
						archiver.EndObject();
					}
				}

				// The name and prefix must match the LoadVariableList call in
				// ClientReloadPersistedProgramState.
				GlobalVariables.SaveVariableList(archiver, "GlobalVariables", "@");

				ScriptLists.SaveState(archiver);
				ScriptTables.SaveState(archiver);

				archiver.SaveArchive();
			}
			catch (Exception ex)
			{
				// Failures are only written to the log file, so a failed state save is not
				// reported to the caller.
				ErrorLogging.LogExceptionToFileOnly(ex);
			}
			return strProgramFullPath;
		}

		public bool ClientReloadPersistedProgramState(string strFileName)
		{
			// Defaults bLoad to true, so strFileName is a base path without extension and the
			// program is reloaded from "<base>.save".
			return ClientReloadPersistedProgramState(strFileName, true);
		}

		/// <summary>
		/// When bLoad is true, this reloads the program from "&lt;base&gt;.save" before it reads
		/// "&lt;base&gt;.state", and then deletes both files. When bLoad is false, strFileName is
		/// the state file itself and the loaded program is kept as it is. Returns false if the
		/// program cannot be loaded or an exception escapes.
		/// </summary>
		public bool ClientReloadPersistedProgramState(string strFileName, bool bLoad)
		{
			bool bLoaded = false;
			string strTempFile = "";
			try
			{
				if (bLoad == true)
				{
					string baseName = strFileName;
					// Prefers "<base>.itbx" and falls back to "<base>.itbz" without checking that
					// the fallback exists. If it is missing, Load fails and the method returns
					// false.
					string itbx = baseName + ".itbx";
					if (File.Exists(itbx) == false)
					{
						itbx = baseName + ".itbz";
					}

					string saveFile = baseName + ".save";

					strTempFile = baseName + ".state";
					// Reads the content from the .save file but records the .itbx or .itbz path as
					// the program's path. Load appends prompts to the existing lists and does not
					// clear them first.
					if (Load(itbx, saveFile, false) == false)
					{
						return bLoaded;
					}
					try
					{
						// The .save file is removed only after a successful load. Any error from
						// the delete is ignored.
						File.Delete(saveFile);
					}
					catch (Exception) { }
				}
				else
				{
					strTempFile = strFileName;
				}

				ArchiverLoad archiver = new ArchiverLoad();
				// A state file that cannot be opened is not treated as an error: the method still
				// deletes it when bLoad is true and returns true.
				if (archiver.OpenArchive(strTempFile) == true)
				{
					string strNextElementName = "";
					do
					{
						// Walks the elements in order, and an empty name marks the end of the
						// archive.
						strNextElementName = archiver.GetNextElement(true);
						if (strNextElementName.Length > 0)
						{
							string strValue = "";
							string strType = "";
							string strNoDesign = "";
							if (bLoad == true)
							{
								// Only a full reload takes the program path from the state file.
								// With bLoad false, the current paths are kept.
								if (strNextElementName == "Program")
								{
									archiver.GetAttributeValue(out strValue, out strType, out strNoDesign);
									sProgramFullPath = strValue;
									sProgramFileName = Path.GetFileNameWithoutExtension(sProgramFullPath);
								}
							}

							if (strNextElementName == "CurrentPrompt")
							{
								archiver.GetAttributeValue(out strValue, out strType, out strNoDesign);
								// If the saved prompt is already active, it is only looked up and
								// assigned, with no scripts run. Otherwise ClientGoToPrompt
								// switches to it without validating, which runs its activation
								// scripts. With no active prompt yet, ClientGoToPrompt is used as
								// well.
								if (_ClientActivePrompt != null && strValue == _ClientActivePrompt.PromptName.DesignValue)
								{
									ITPrompt prompt = listPrompts.FindPromptByName(strValue);
									if (prompt == null)
									{
										prompt = listSubPrompts.FindPromptByName(strValue);
									}

									if (prompt != null)
									{
										_ClientActivePrompt = prompt;
									}
								}
								else
								{
									ClientGoToPrompt(strValue, false);
								}
							}
							else if (strNextElementName == "CurrentValues")
							{
								// Uses _ClientActivePrompt directly, so a "CurrentValues" element
								// needs a preceding "CurrentPrompt" that made a prompt active.
								// Otherwise the resulting exception is caught and the method
								// returns false.
								ArchiverLoad arcCurrentValues = archiver.CreateFromElement();
								if (arcCurrentValues != null)
								{
									if (arcCurrentValues.IsEmptyElement() == false)
									{
										_ClientActivePrompt.RestoreCurrentValues(arcCurrentValues);
									}
									arcCurrentValues.CloseArchive();
								}
							}
							else if (strNextElementName == "Prompt")
							{
								// Reads the PromptName element and then the values element, in the
								// order ClientPersistProgramState wrote them. Only main prompts
								// are looked up, and for an unknown name the values are not read
								// here.
								archiver.GetNextElement(true);  //Get PromptName element
								archiver.GetAttributeValue(out strValue, out strType, out strNoDesign);
								ITPrompt prompt = listPrompts.FindPromptByName(strValue);
								if (prompt != null)
								{
									archiver.GetNextElement(true);  //Get values
									ArchiverLoad arcValues = archiver.CreateFromElement();
									if (arcValues != null)
									{
										if (arcValues.IsEmptyElement() == false)
										{
											prompt.RestoreValues(arcValues);
										}
										arcValues.CloseArchive();
									}
								}
							}
							else if (strNextElementName == "GlobalVariables")
							{
								// Uses the same element name and "@" prefix that
								// ClientPersistProgramState wrote.
								ArchiverLoad ArcGlobalVariables = archiver.CreateFromElement();
								if (ArcGlobalVariables != null)
								{
									if (ArcGlobalVariables.IsEmptyElement() == false)
									{
										GlobalVariables.LoadVariableList(ArcGlobalVariables, "GlobalVariables", "@");
									}
									ArcGlobalVariables.CloseArchive();
								}
							}
							else if (strNextElementName == "Lists")
							{
								ArchiverLoad archiverLists = archiver.CreateFromElement();
								if (archiverLists != null)
								{
									if (archiverLists.IsEmptyElement() == false)
									{
										ScriptLists.LoadState(archiverLists);
									}
									archiverLists.CloseArchive();
								}
							}
							else if (strNextElementName == "Tables")
							{
								ArchiverLoad archiverTables = archiver.CreateFromElement();
								if (archiverTables != null)
								{
									if (archiverTables.IsEmptyElement() == false)
									{
										ScriptTables.LoadState(archiverTables);
									}
									archiverTables.CloseArchive();
								}
							}
						}
					} while (strNextElementName != "");

					archiver.CloseArchive();
				}
				try
				{
					// The state file is deleted only on a full reload. With bLoad false, a
					// caller-named state file is left in place.
					if (bLoad == true)
					{
						File.Delete(strTempFile);
					}
				}
				catch (Exception) { }

				bLoaded = true;
			}
			catch (Exception ex)
			{
				ErrorLogging.LogExceptionToFileOnly(ex);
			}
			return bLoaded;
		}

		/// <summary>
		/// Attaches the program to a new container. An existing active prompt is rebuilt in that
		/// container without running its activation scripts; otherwise the first prompt is
		/// activated. The calls below use _ClientActivePrompt, so there must be an active prompt or
		/// at least one prompt.
		/// </summary>
		public void ClientResumeProgram(object Container)
		{
			_Container = Container;

			// Make sure prompts are "reactivated" so that any edit controls
			// sitting on top of regular controls are properly moved to the
			// front of the z-order.
			if (_ClientActivePrompt != null)
			{
				_ClientActivePrompt.RecreatePrompt(Container);
			}
			else if (listPrompts.Count > 0)
			{
				ClientActivatePrompt(listPrompts[0]);
			}
			// The hardware layer is told about the prompt before the layout pass and the redraw.
			ITHardwareBase.GlobalHardware.SetCurrentActivePrompt(_Container, _ClientActivePrompt);
			_ClientActivePrompt.LayoutChanged(_Container);
			ITHardwareBase.GlobalHardware.ForceRedraw(_Container);
		}

		/// <summary>
		/// Removes the active prompt's controls but keeps _ClientActivePrompt, so
		/// ClientResumeProgram can rebuild it later.
		/// </summary>
		public void ClientDestroyControls()
		{
			if (_ClientActivePrompt != null)
			{
				_ClientActivePrompt.DeactivatePrompt(_Container);
			}
		}

		/// <summary>
		/// Deletes the same "&lt;dir&gt;\&lt;name&gt;.save" and ".state" files that
		/// ClientPersistProgramState writes. File.Delete does not throw when a file is already
		/// gone.
		/// </summary>
		public void ClientDeletePersistedProgramState()
		{
			string baseName = ConvertPathToITBPath(sProgramFileName, true);
			File.Delete(baseName + ".save");
			File.Delete(baseName + ".state");
		}

		/// <summary>
		/// Releases runtime resources and stops GPS collection if a GPS device exists. The active
		/// prompt is deactivated before it is set to null, and every prompt is then told the
		/// program is exiting.
		/// </summary>
		public void ClientEndProgram()
		{
			GlobalVariables.Clear();
			ScriptLists.Clear();
			ScriptTables.Clear();
			Files.CloseAllFiles();
			mapDLL.ReleaseAll();
			if (ITHardwareBase.GlobalHardware.GPS != null)
			{
				ITHardwareBase.GlobalHardware.GPS.DataCollectionStop();
			}
			if (_ClientActivePrompt != null)
			{
				_ClientActivePrompt.DeactivatePrompt(_Container);
			}
			_ClientActivePrompt = null;
			ITHardwareBase.GlobalHardware.SetCurrentActivePrompt(_Container, null);
			foreach (ITPrompt prompt in listPrompts)
			{
				prompt.ExitingProgram();
			}
			_Debugger = null;
		}

		/// <summary>
		/// Moves past hidden prompts until it reaches a visible one, and only that prompt gets its
		/// activation scripts. The loop stops only when it meets a prompt that is not hidden.
		/// </summary>
		public void ClientActivatePrompt(ITPrompt prompt)
		{
			// make the connection between this prompt and its parent (if one exists) clear
			// when prompt is activated.
			prompt.ParentPromptIfSubprompt = null;
			// Only the prompt passed in has its parent link, dialog flag and running name reset.
			// Prompts reached by skipping are not reset here.
			prompt.InDialogBoxMode = false;

			prompt.PromptName.RunningValue = prompt.PromptName.DesignValue;

			// The scanner is turned off before any prompt is shown, and the prompt's own
			// activation can turn it back on.
			if (ITHardwareBase.GlobalHardware.HardwareScanner != null)
			{
				ITHardwareBase.GlobalHardware.HardwareScanner.EnableScanner(false);
			}

			bool bHidden;
			do
			{
				// Each hidden prompt briefly becomes the active prompt, so a NextPrompt script
				// evaluated for it sees it as current.
				_ClientActivePrompt = prompt;
				ITHardwareBase.GlobalHardware.SetCurrentActivePrompt(_Container, prompt);
				bHidden = prompt.IsPromptHidden();
				if (bHidden == true)
				{
					if (_Debugger != null)
					{
						_Debugger.AddOutputMessage("Prompt " + prompt.PromptName.DesignValue + " is Hidden");
					}
					// When the hidden prompt is the last one in the list, the end of the program
					// is reached without anything being shown, so the record is stored here.
					if (listPrompts.IndexOf(prompt) == (listPrompts.Count - 1))
					{
						// Log any saved data if we're at the end of program
						if (ClientSaveCollectedDataRecord(false, false) == false)
						{
							string strMessage = LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.UnableToSaveCollectedData, ITHardwareBase.GlobalHardware.ClientLanguage);
							string strOK = LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.OK, ITHardwareBase.GlobalHardware.ClientLanguage);
							ITHardwareBase.GlobalHardware.NotifyMessage(strMessage, "", strOK, "");
						}
					}
					// For example, with prompts A, B (hidden) and C, activating B evaluates
					// B.NextPrompt. If that gives "C", C is shown; an unknown name goes back to
					// listPrompts[0].
					prompt.NextPrompt.EvaluateProperty(this, prompt);
					ITPrompt promptNext = listPrompts.FindPromptByName(prompt.NextPrompt.RunningValue);
					if (promptNext != null)
					{
						prompt = promptNext;
					}
					else
					{
						prompt = listPrompts[0];
					}

				}
			} while (bHidden == true);

			// Activates the prompt as a top-level prompt: no subprompt parent, no parent element,
			// and not in dialog mode.
			ClientRunPromptActivationScripts(prompt, _Container, null, null, false);
		}

		/// <summary>
		/// Also used for subprompts, which pass their parent prompt and element. The order is
		/// fixed: parent links, BeforePromptingScript, ActivatePrompt, redraw, then
		/// AfterDisplayScript, so the first script runs before any controls exist.
		/// </summary>
		public void ClientRunPromptActivationScripts(ITPrompt prompt, object PromptContainer, ITPrompt SubPromptParent, object SubPromptElement, bool InDialogBoxMode)
		{
			if (_Debugger != null)
			{
				_Debugger.AddOutputMessage(prompt.PromptName.DesignValue + " Activating");
			}

			// Set SubPrompt Parent
			prompt.ParentPromptIfSubprompt = SubPromptParent;
			prompt.ParentSubPromptIfSubprompt = SubPromptElement;
			prompt.InDialogBoxMode = InDialogBoxMode;

			//Run BeforePrompting script
			ClientExecutePropertyScript(prompt.BeforePromptingScript, prompt);
			prompt.ActivatePrompt(PromptContainer);

			ITHardwareBase.GlobalHardware.ForceRedraw(PromptContainer);
			//Run AfterDisplay script
			ClientExecutePropertyScript(prompt.AfterDisplayScript, prompt);
		}

		/// <summary>
		/// Only changes the tracked prompt. Nothing is activated and no scripts run.
		/// </summary>
		public void ClientSetCurrentActivePrompt(ITPrompt prompt)
		{
			_ClientActivePrompt = prompt;
		}

		/// <summary>
		/// Follows one of three paths. A dialog subprompt calls delPromptAccepted after a
		/// successful ProcessResponse. An embedded subprompt accepts its parent in turn, all the
		/// way up. A main prompt advances to the next prompt. If ProcessResponse fails on any path,
		/// the prompt stays where it is.
		/// </summary>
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
								ClientAcceptPrompt(prompt.ParentPromptIfSubprompt);
							}
						}
					}
				}
				else
				{
					if (prompt.ProcessResponse() == true)
					{
						// Being last in listPrompts decides when the record is stored, whatever
						// NextPrompt points to.
						if (prompt.Equals(listPrompts[listPrompts.Count - 1]))
						{
							// Log any saved data if we're at the end of program
							if (ClientSaveCollectedDataRecord(false, false) == false)
							{
								string strMessage = LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.UnableToSaveCollectedData, ITHardwareBase.GlobalHardware.ClientLanguage);
								string strOK = LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.OK, ITHardwareBase.GlobalHardware.ClientLanguage);
								ITHardwareBase.GlobalHardware.NotifyMessage(strMessage, "", strOK, "");
								// If the record cannot be stored, the last prompt stays active so
								// the user can try again.
								return;
							}
						}
						if (_Debugger != null)
						{
							_Debugger.AddOutputMessage(prompt.PromptName.DesignValue + " Deactivating");
						}
						prompt.DeactivatePrompt(_Container);
						// Passes an empty target name, so the prompt's NextPrompt value decides
						// where to go.
						ITPrompt promptNext = DetermineNextPrompt(prompt, "");
						ClientActivatePrompt(promptNext);
					}
				}
			}
		}

		/// <summary>
		/// With bValidate true, the active prompt must exist and ProcessResponse must succeed. With
		/// bValidate false, the move always happens. Unlike ClientAcceptPrompt, this never stores a
		/// record, even when leaving the last prompt.
		/// </summary>
		public void ClientGoToPrompt(string strGoToPrompt, bool bValidate)
		{
			bool bValidated = false;
			if (bValidate == true)
			{
				if (_ClientActivePrompt.ProcessResponse() == true)
				{
					bValidated = true;
				}
			}
			else
			{
				bValidated = true;
			}
			if (bValidated == true)
			{
				if (_ClientActivePrompt != null)
				{
					if (_Debugger != null)
					{
						_Debugger.AddOutputMessage(_ClientActivePrompt.PromptName.DesignValue + " Deactivating");
					}
					_ClientActivePrompt.DeactivatePrompt(_Container);
				}
				// An empty strGoToPrompt makes DetermineNextPrompt fall back to the active
				// prompt's NextPrompt value.
				ITPrompt prompt = DetermineNextPrompt(_ClientActivePrompt, strGoToPrompt);
				ClientActivatePrompt(prompt);
			}
		}

		/// <summary>
		/// An explicit name wins; otherwise NextPrompt is evaluated. Only listPrompts is searched.
		/// An unknown name gives listPrompts[0] and a debugger warning, and an empty list gives
		/// null. For example, "Qty" with no such prompt returns the first prompt.
		/// </summary>
		private ITPrompt DetermineNextPrompt(ITPrompt promptPrev, string strGoToPrompt)
		{
			string strNextPromptName = "";
			if (strGoToPrompt.Length > 0)
			{
				strNextPromptName = strGoToPrompt;
			}
			else
			{
				promptPrev.NextPrompt.EvaluateProperty(promptPrev.Program, promptPrev);
				strNextPromptName = promptPrev.NextPrompt.RunningValue;
			}
			ITPrompt prompt = listPrompts.FindPromptByName(strNextPromptName);

			if ((prompt == null) && (listPrompts.Count > 0))
			{
				prompt = listPrompts[0];
				if (_Debugger != null)
				{
					_Debugger.AddOutputMessage("Unknown Prompt '" + strNextPromptName + "'", null, TalnoVikDebug.OutputLogLevel.Warning);
				}
			}

			return prompt;
		}

		/// <summary>
		/// Returns true only when the program shuts down data collection. A main prompt that is not
		/// in dialog mode must accept the escape first, or the method returns false and nothing
		/// changes. Subprompt paths pass the exit on to their dialog delegate or to their parent
		/// and always return false themselves.
		/// </summary>
		public bool ClientExitPrompt(ITPrompt prompt)
		{
			bool bOk = false;
			if (prompt != null && prompt.SubPrompt.DesignValue == false)
			{
				if ((prompt.InDialogBoxMode == false) &&
					(prompt.ProcessPromptEscape() == false))
				{
					return false;       //early EXIT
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
							ClientExitPrompt(prompt.ParentPromptIfSubprompt);
						}
					}
				}
				else
				{
					// ExitPrompt names the prompt that escape leads to. An unknown name, or
					// escaping from the first prompt, starts the program-exit path instead.
					prompt.ExitPrompt.EvaluateProperty(prompt.Program, prompt);
					string strNextPromptName = prompt.ExitPrompt.RunningValue;
					ITPrompt promptToGoTo = listPrompts.FindPromptByName(strNextPromptName);
					if (_Debugger != null)
					{
						_Debugger.AddOutputMessage(prompt.PromptName.DesignValue + " Deactivating");
					}
					if ((promptToGoTo == null) ||
						(listPrompts[0].Equals(prompt)))
					{
						bool exit = true;
						// Only when the exit property is evaluated as a script is its result
						// checked. For example, a result of "0" keeps the program running and
						// returns false, while "1" lets it shut down.
						if (ProgramExitEvent.EvaluatePropertyIfScriptOnly(this, null))
						{
							// User wants to block program exit
							if (GlobalHelpers.SafeInt(ProgramExitEvent.RunningValue) == 0)
							{
								exit = false;
							}
						}
						// When the exit is blocked, the prompt is not deactivated and stays on
						// screen.
						if (exit)
						{
							ITHardwareBase.GlobalHardware.ShutdownDataCollection(_Container, true, false);
							bOk = true;
						}
					}
					else
					{
						prompt.DeactivatePrompt(_Container);
						ClientActivatePrompt(promptToGoTo);
					}
				}
			}
			else
			{
				// A null prompt shuts down data collection straight away, with no escape check and
				// no exit script.
				ITHardwareBase.GlobalHardware.ShutdownDataCollection(_Container, true, false);
				bOk = true;
			}
			return bOk;
		}

		/// <summary>
		/// Does nothing when no prompt is active. Otherwise it runs the prompt's layout pass and
		/// then its after-layout step.
		/// </summary>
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

		/// <summary>
		/// Returns false when validation fails, when the record cannot be finished, or when an
		/// exception is logged. When the demo limit is hit it returns true even though nothing is
		/// stored, so callers go on as if the save had worked.
		/// </summary>
		public bool ClientSaveCollectedDataRecord(bool bValidateCurrentPrompt, bool bInitializeOnly)
		{
			bool bOk = false;
			try
			{
				// Validation runs only for a real save with an active prompt. Any ITInput returned
				// counts as a failed element and stops the save.
				if (bValidateCurrentPrompt == true &&
					bInitializeOnly == false &&
					_ClientActivePrompt != null)
				{
					if (_ClientActivePrompt.ValidateElementsOnPrompt() is ITInput)
					{
						return false;
					}
				}

				if (_CollectedData == null)
				{
					_CollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
				}

				// Counts the stored records with an empty match list. For example, an unregistered
				// program that already has 10 records shows the demo message on the 11th save and
				// stores nothing.
				if (License.RegisteredProgram == false &&
					_CollectedData.CountCollect(sProgramFileName, GetITBDirectory(), new ITValidationMatchList()) >= 10)
				{
					// Demo license reached storage limit
					String message = LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.TenRecordsSaved, ITHardwareBase.GlobalHardware.ClientLanguage);
					String title = LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.DemoLimitReached, ITHardwareBase.GlobalHardware.ClientLanguage);
					String ok = LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.OK, ITHardwareBase.GlobalHardware.ClientLanguage);
					ITHardwareBase.GlobalHardware.NotifyMessage(message, title, ok, "");
					return true;
				}

				// Records are kept per program name in the program's directory, the same pair that
				// ClientDeleteCollectedData uses.
				_CollectedData.StartCollectedDataRecord(sProgramFileName, GetITBDirectory());

				try
				{
					// An exception from a prompt is logged here and the record is still finished,
					// so a record can be stored with some prompts' fields missing.
					foreach (ITPrompt prompt in listPrompts)
					{
						if (prompt.DoNotStore.DesignValue == false)
						{
							prompt.SaveResponse(_CollectedData, bInitializeOnly);
						}
					}
				}
				catch (Exception ex)
				{
					ErrorLogging.LogException(ex);
				}

				// Gives 14 digits, which fits the width of 20 used in the field mappings. The
				// millisecond form gives 17.
				string format = "yyyyMMddHHmmss";
				if (TimestampFormat.DesignValue == ITGlobalEnums.TimestampFormats.TimestampMilliseconds)
				{
					format = "yyyyMMddHHmmssfff";
				}

				DateTime dtTimestamp = (TimestampUTC.DesignValue == true) ? DateTime.UtcNow : DateTime.Now;
				_CollectedData.AddFieldToCollectedDataRecord("Alias", ITHardwareBase.GlobalHardware.DeviceAlias);
				_CollectedData.AddFieldToCollectedDataRecord("Timestamp", dtTimestamp.ToString(format));
				_CollectedData.AddFieldToCollectedDataRecord("ProgramVersion", ITBVersion.DesignValue);

				// bInitializeOnly is passed through, and the collected-data layer decides what to
				// write on an initialisation-only call.
				bOk = _CollectedData.FinishCollectedDataRecord(bInitializeOnly);
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return bOk;
		}

		/// <summary>
		/// Deletes the collected-data file for this program name and directory, creating the store
		/// first if needed.
		/// </summary>
		public void ClientDeleteCollectedData()
		{
			if (_CollectedData == null)
			{
				_CollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
			}
			_CollectedData.DeleteCollectedFile(sProgramFileName, GetITBDirectory());
		}

		/// <summary>
		/// Lists each storable prompt's fields, then Timestamp, Alias and ProgramVersion in that
		/// order. After an exception, only the fields gathered before it are returned.
		/// </summary>
		public List<string> ClientGetSaveFieldList()
		{
			List<string> fieldList = new List<string>();

			try
			{
				foreach (ITPrompt prompt in listPrompts)
				{
					if (prompt.DoNotStore.DesignValue == false)
					{
						prompt.GetSaveFieldList(ref fieldList);
					}
				}
				fieldList.Add("Timestamp");
				fieldList.Add("Alias");
				fieldList.Add("ProgramVersion");
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return fieldList;
		}

		/// <summary>
		/// Returns a snapshot: later changes to the globals do not affect the dictionary. If a name
		/// appears twice, the last value wins.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, string> ClientGetGlobals()
		{
			Dictionary<string, string> globalsDict = new Dictionary<string, string>();
			string name = "";
			string value = "";
			object position = GlobalVariables.GetEnumerator();
			while (GlobalVariables.GetNextVariable(ref position, ref name, ref value))
			{
				globalsDict[name] = value;
			}
			return globalsDict;
		}

		public void ClientSetGlobal(string strVariableName, string strValue)
		{
			GlobalVariables.AssignVariable(strVariableName, strValue);
		}

		/// <summary>
		/// Keeps the shorter signature for compiled programs and always sends a notification.
		/// </summary>
		public void ClientSetList(string strListName, string strKey, string strValue)
		{
			// Wrapper function for compiled programs
			ClientSetList(strListName, strKey, strValue, true);
		}

		public void ClientSetList(string strListName, string strKey, string strValue, bool bNotify)
		{
			ScriptLists.ListAdd(strListName, strKey, strValue, bNotify);
		}

		/// <summary>
		/// Only prompts not marked DoNotStore contribute image fields. An exception is logged and
		/// the fields found so far are returned.
		/// </summary>
		public List<string> ClientGetImageFieldList()
		{
			List<string> imageFields = new List<string>();

			try
			{
				foreach (ITPrompt prompt in listPrompts)
				{
					if (prompt.DoNotStore.DesignValue == false)
					{
						prompt.GetImageFieldList(ref imageFields);
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return imageFields;
		}

		/// <summary>
		/// Points the debugger at a property, loads its breakpoints and, if asked, logs a label.
		/// For example, property "Validate" on element "Qty" in prompt "Main" gives "*Main : Qty :
		/// Validate". A prompt-level property gives "*Main : Validate", and a property with neither
		/// parent gives "*Validate".
		/// </summary>
		private void SetupScriptDebugger(ITProperty property, bool bLogScript, TalnoVikDebug newDebug)
		{
			if (newDebug != null)
			{
				if (property != null)
				{
					ITElement element = null;
					// A property belongs either to a prompt directly or to an element, and an
					// element leads on to its own prompt.
					ITPrompt prompt = property.Parent as ITPrompt;
					if (prompt == null)
					{
						element = property.Parent as ITElement;
						if (element != null)
						{
							prompt = element.Parent;
						}
					}
					string strName = "*";
					if (prompt != null)
					{
						strName = strName + prompt.PromptName.DesignValue + " : ";
					}
					if (element != null)
					{
						strName = strName + element.ElementName.DesignValue + " : ";
					}
					strName = strName + property.PropertyName;
					newDebug.SetProperty(property);
					newDebug.SetBreakpointList(listBreakpoints.GetBreakpointList(property));
					if (bLogScript)
					{
						newDebug.AddOutputMessage(strName, property);
					}
				}
				else  //Don't change the logged message
				{
					// A null property is the case where an outer run had no current property; the
					// debugger is reset without logging anything.
					newDebug.SetProperty(property);
				}
			}
		}

		/// <summary>
		/// Each shorter overload passes null for the options it lacks, and bNewDebug false, to the
		/// full version.
		/// </summary>
		public string ClientExecutePropertyScript(ITProperty property, ITPrompt Prompt)
		{
			return ClientExecutePropertyScript(property, Prompt, null, null, null);
		}

		public string ClientExecutePropertyScript(ITProperty property, ITPrompt Prompt, ITValidationFileReader ValFileRdr)
		{
			return ClientExecutePropertyScript(property, Prompt, ValFileRdr, null, null);
		}

		public string ClientExecutePropertyScript(ITProperty property, ITPrompt Prompt, ITValidationFileReader ValFileRdr, Dictionary<string, string> listVars, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delProgressDelegate)
		{
			return ClientExecutePropertyScript(property, Prompt, ValFileRdr, listVars, delProgressDelegate, false);
		}

		public string ClientExecutePropertyScript(ITProperty property, ITPrompt Prompt, ITValidationFileReader ValFileRdr, Dictionary<string, string> listVars, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delProgressDelegate, bool bNewDebug)
		{
			string returnValue = "";

			// d is either a temporary debugger opened by the main form or this program's own
			// debugger, which may be null.
			TalnoVikDebug d = null;
			// Only the designer has debugger windows to open; a client runs the script without one.
			if (bNewDebug && GlobalCore.MainForm != null)
			{
				d = GlobalCore.MainForm.NewDebugger();
			}
			else
			{
				d = _Debugger;
			}

			// A missing or empty script returns "" without touching the debugger or the script
			// engines.
			if ((property != null) && (property.PropertyScript != null) && (property.PropertyScript.Length > 0))
			{
				// The debugger's current property is saved so that it can be restored after this
				// run, keeping an outer script's debugging context intact.
				ITProperty CurrentProperty = null;
				if (d != null)
				{
					CurrentProperty = d.CurrentProperty;
				}
				SetupScriptDebugger(property, true, d);
				// Every run gets a new engine, so no engine state carries over from one script to
				// the next. Only GlobalVariables is shared between runs.
				TalnoVik.TalnoVik scriptEngineTemp = new TalnoVik.TalnoVik();
				TalnoVik.TalnoVik saveScriptEngine = BreakpointScriptEngine;
				BreakpointScriptEngine = scriptEngineTemp;
				// A script run without a prompt works against whatever prompt is active.
				if (Prompt == null)
				{
					Prompt = _ClientActivePrompt;
				}
				scriptEngineTemp.Reset(property.PropertyScript, GlobalVariables, this, Prompt, property, d);
				// The engine's own reader after Reset is put back once the run ends, so ValFileRdr
				// is only attached for this run.
				ITValidationFileReader validationFileReaderOld = scriptEngineTemp.ValFileReader;
				scriptEngineTemp.ValFileReader = ValFileRdr;
				if (delProgressDelegate != null)
				{
					scriptEngineTemp.delBackgroundProgress = delProgressDelegate;
				}
				if (listVars != null)
				{
					// Caller-supplied values become local variables of this run only, not globals.
					foreach (KeyValuePair<string, string> kvp in listVars)
					{
						scriptEngineTemp.LocalVariables.AssignVariable(kvp.Key, kvp.Value);
					}
				}
				scriptEngineTemp.ExecuteScript(ref returnValue);
				// A forced exit hands the engine and its reason to the hardware layer, which can
				// resume it later.
				if (scriptEngineTemp.ForceExit == true)
				{
					ITHardwareBase.GlobalHardware.SetResumeScriptEngine(scriptEngineTemp, scriptEngineTemp.ForceExitReason);
				}
				// Restores the outer property without logging, so the debugger output shows only
				// the script that actually started.
				SetupScriptDebugger(CurrentProperty, false, d);
				scriptEngineTemp.ValFileReader = validationFileReaderOld;
				BreakpointScriptEngine = saveScriptEngine;
				if (bNewDebug && GlobalCore.MainForm != null)
				{
					GlobalCore.MainForm.RemoveDebugger(d);
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Dotted names select the target. "Prompt.Prop" sets a prompt property,
		/// "Prompt.Element.Prop" an element property with no group, and "Prompt.Element.Group.Prop"
		/// a grouped one. Any parts after the fourth are ignored on that path. Prompt names are
		/// looked up in listPrompts, then in listSubPrompts.
		/// </summary>
		public virtual bool SetProperty(string strVariableName, string strValue)
		{
			bool result = false;
			string[] elements = strVariableName.Split(new char[] { '.' });
			if (elements.GetLength(0) == 2)
			{
				// Prompt Property
				ITPrompt promptFound = listPrompts.FindPromptByName(elements[0]);
				if (promptFound == null)
				{
					promptFound = listSubPrompts.FindPromptByName(elements[0]);
				}
				if (promptFound != null)
				{
					result = promptFound.SetPromptProperty(elements[1], strValue);
				}
			}
			else if (elements.GetLength(0) >= 3)
			{
				//MultiPrompt Response, Enabled
				ITMultiPrompt promptFound = listPrompts.FindPromptByName(elements[0]) as ITMultiPrompt;
				if (promptFound == null)
				{
					promptFound = listSubPrompts.FindPromptByName(elements[0]) as ITMultiPrompt;
				}
				if (promptFound != null)
				{
					string strSubElement = "";
					// With more than three parts and a subprompt element, the path is rebuilt on
					// the name returned in strSubElement and resolved again. For example,
					// "Main.Sub1.Qty.Value" with Sub1 naming "SubA" becomes "SubA.Qty.Value".
					if ((elements.GetLength(0) > 3) &&
						(promptFound.IsElementASubprompt(elements[1], ref strSubElement)))
					{
						string remainingElements = strSubElement;
						for (int i = 2; i < elements.GetLength(0); i++)
						{
							remainingElements = remainingElements + ".";
							remainingElements = remainingElements + elements[i];
						}
						result = SetProperty(remainingElements, strValue);
					}
					else
					{
						string strElementName = elements[1];
						string strGroupName = "";
						string strPropertyName = "";
						if (elements.Count() > 3)
						{
							strGroupName = elements[2];
							strPropertyName = elements[3];
						}
						else
						{
							strPropertyName = elements[2];
						}
						result = promptFound.SetElementProperty(strElementName, strGroupName, strPropertyName, strValue);
					}
				}
			}
			// Check for change to the property
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.ScriptCollectedUpdated(elements[0], elements[1], strValue);
			return result;
		}

		/// <summary>
		/// Resolves dotted names the same way as SetProperty, including the subprompt rewrite for
		/// more than three parts, and fills strValue only through the prompt call.
		/// </summary>
		public virtual bool GetProperty(string strVariableName, ref string strValue)
		{
			bool result = false;
			string[] elements = strVariableName.Split(new char[] { '.' });
			if (elements.GetLength(0) == 2)
			{
				// Prompt Property
				ITPrompt promptFound = listPrompts.FindPromptByName(elements[0]);
				if (promptFound == null)
				{
					promptFound = listSubPrompts.FindPromptByName(elements[0]);
				}
				if (promptFound != null)
				{
					result = promptFound.GetPromptProperty(elements[1], ref strValue);
				}
			}
			else if (elements.GetLength(0) >= 3)
			{
				//MultiPrompt Response, Enabled
				ITMultiPrompt promptFound = listPrompts.FindPromptByName(elements[0]) as ITMultiPrompt;
				if (promptFound == null)
				{
					promptFound = listSubPrompts.FindPromptByName(elements[0]) as ITMultiPrompt;
				}
				if (promptFound != null)
				{
					string strSubElement = "";
					if ((elements.GetLength(0) > 3) &&
						(promptFound.IsElementASubprompt(elements[1], ref strSubElement)))
					{
						string remainingElements = strSubElement;
						for (int i = 2; i < elements.GetLength(0); i++)
						{
							remainingElements = remainingElements + ".";
							remainingElements = remainingElements + elements[i];
						}
						result = GetProperty(remainingElements, ref strValue);
					}
					else
					{
						string strElementName = elements[1];
						string strGroupName = "";
						string strPropertyName = "";
						if (elements.Count() > 3)
						{
							strGroupName = elements[2];
							strPropertyName = elements[3];
						}
						else
						{
							strPropertyName = elements[2];
						}

						result = promptFound.GetElementProperty(strElementName, strGroupName, strPropertyName, ref strValue);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Passes the full split name to the prompt. Unlike SetProperty, the subprompt rewrite here
		/// applies from three parts up, so "Main.Sub1.Qty" becomes "SubA.Qty" when Sub1 names
		/// "SubA".
		/// </summary>
		public virtual bool SetResponse(string strVariableName, string strValue)
		{
			bool result = false;
			string[] elements = strVariableName.Split(new char[] { '.' });
			if (elements.GetLength(0) == 2)
			{
				ITPrompt promptFound = listPrompts.FindPromptByName(elements[0]);
				if (promptFound == null)
				{
					promptFound = listSubPrompts.FindPromptByName(elements[0]);
				}
				if (promptFound != null)
				{
					result = promptFound.SetResponse(elements, strValue);
				}
			}
			else if (elements.GetLength(0) >= 3)
			{
				//MultiPrompt Response, Enabled
				ITMultiPrompt promptFound = listPrompts.FindPromptByName(elements[0]) as ITMultiPrompt;
				if (promptFound == null)
				{
					promptFound = listSubPrompts.FindPromptByName(elements[0]) as ITMultiPrompt;
				}
				if (promptFound != null)
				{
					string strSubElement = "";
					if ((elements.GetLength(0) > 2) &&
						(promptFound.IsElementASubprompt(elements[1], ref strSubElement)))
					{
						string remainingElements = strSubElement;
						for (int i = 2; i < elements.GetLength(0); i++)
						{
							remainingElements = remainingElements + ".";
							remainingElements = remainingElements + elements[i];
						}
						result = SetResponse(remainingElements, strValue);
					}
					else
					{
						result = promptFound.SetResponse(elements, strValue);
					}
				}
			}
			// Check for change to the property
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.ScriptCollectedUpdated(elements[0], elements[1], strValue);
			return result;
		}

		/// <summary>
		/// Resolves like SetResponse. A one-part name is accepted only when it is "alias" in any
		/// letter case; any other one-part name returns false.
		/// </summary>
		public virtual bool GetResponse(string strVariableName, ref string strValue)
		{
			bool result = false;
			string[] elements = strVariableName.Split(new char[] { '.' });
			if (elements.GetLength(0) == 2)
			{
				ITPrompt promptFound = listPrompts.FindPromptByName(elements[0]);
				if (promptFound == null)
				{
					promptFound = listSubPrompts.FindPromptByName(elements[0]);
				}
				if (promptFound != null)
				{
					result = promptFound.GetResponse(elements, ref strValue);
				}
			}
			else if (elements.GetLength(0) >= 3)
			{
				//MultiPrompt Response, Enabled
				ITMultiPrompt promptFound = listPrompts.FindPromptByName(elements[0]) as ITMultiPrompt;
				if (promptFound == null)
				{
					promptFound = listSubPrompts.FindPromptByName(elements[0]) as ITMultiPrompt;
				}
				if (promptFound != null)
				{
					string strSubElement = "";
					if ((elements.GetLength(0) > 2) &&
						(promptFound.IsElementASubprompt(elements[1], ref strSubElement)))
					{
						string remainingElements = strSubElement;
						for (int i = 2; i < elements.GetLength(0); i++)
						{
							remainingElements = remainingElements + ".";
							remainingElements = remainingElements + elements[i];
						}
						result = GetResponse(remainingElements, ref strValue);
					}
					else
					{
						result = promptFound.GetResponse(elements, ref strValue);
					}
				}
			}
			else if (String.Compare(strVariableName, "alias", true) == 0)
			{
				// Returns true even when no hardware object exists, and strValue then keeps its
				// incoming value.
				if (ITHardwareBase.GlobalHardware != null)
				{
					strValue = ITHardwareBase.GlobalHardware.DeviceAlias;
				}
				result = true;
			}

			return result;
		}

		/// <summary>
		/// Needs at least two parts, does no subprompt rewriting, and passes every part to the
		/// prompt to interpret.
		/// </summary>
		public virtual bool SetLookup(string strVariableName, string strValue)
		{
			bool result = false;
			string[] elements = strVariableName.Split(new char[] { '.' });
			if (elements.GetLength(0) >= 2)
			{
				ITPrompt promptFound = listPrompts.FindPromptByName(elements[0]);
				if (promptFound == null)
				{
					promptFound = listSubPrompts.FindPromptByName(elements[0]);
				}
				if (promptFound != null)
				{
					result = promptFound.SetLookup(elements, strValue);
				}
			}
			return result;
		}

		public virtual bool GetLookup(string strVariableName, ref string strValue)
		{
			bool result = false;
			string[] elements = strVariableName.Split(new char[] { '.' });
			if (elements.GetLength(0) >= 2)
			{
				ITPrompt promptFound = listPrompts.FindPromptByName(elements[0]);
				if (promptFound == null)
				{
					promptFound = listSubPrompts.FindPromptByName(elements[0]);
				}
				if (promptFound != null)
				{
					result = promptFound.GetLookup(elements, ref strValue);
				}
			}
			return result;
		}

		/// <summary>
		/// The overloads default to Info level, no property and line -1, and all end up in the
		/// four-argument version.
		/// </summary>
		public void ClientDebuggerMessage(string strMessage)
		{
			ClientDebuggerMessage(strMessage, TalnoVikDebug.OutputLogLevel.Info);
		}

		public void ClientDebuggerMessage(string strMessage, TalnoVikDebug.OutputLogLevel level)
		{
			ClientDebuggerMessage(strMessage, null, level);
		}

		public void ClientDebuggerMessage(string strMessage, ITProperty prop, TalnoVikDebug.OutputLogLevel level)
		{
			ClientDebuggerMessage(strMessage, prop, -1, level);
		}

		/// <summary>
		/// For example, "a\r\nb" is logged as "a  b", with two spaces. Nothing is logged when no
		/// debugger is attached.
		/// </summary>
		public void ClientDebuggerMessage(string strMessage, ITProperty prop, int line, TalnoVikDebug.OutputLogLevel level)
		{
			if (_Debugger != null)
			{
				// Must remove returns and line breaks from the message
				_Debugger.AddOutputMessage(strMessage.Replace('\r', ' ').Replace('\n', ' '), prop, line, level);
			}
		}

		#region RemoteUpdate overrides
		/// <summary>
		/// Prompt fields come first and the program-level fields are added last under fixed keys.
		/// Their Name is the configured database field name, which may be "".
		/// </summary>
		internal ZOrderedDictionary ClientGetFieldMapping()
		{
			ZOrderedDictionary dictElements = new ZOrderedDictionary();

			try
			{
				// Get field names and widths from Prompts
				foreach (ITPrompt prompt in listPrompts)
				{
					if (prompt.DoNotStore.DesignValue == false)
					{
						prompt.GetFieldMapping(ref dictElements);
					}
				}

				// Add Program-level fields: Timestamp, Alias, ProgramVersion
				ITInput.ITInputNameSize Info;

				Info = new ITInput.ITInputNameSize();
				Info.Name = Timestamp.DesignValue;
				Info.Width = 20;             //Standard timestamp is 14 characters
				dictElements.Add("Timestamp", Info);

				Info = new ITInput.ITInputNameSize();
				Info.Name = Alias.DesignValue;
				Info.Width = 40;             //Standard alias width
				dictElements.Add("Alias", Info);

				Info = new ITInput.ITInputNameSize();
				Info.Name = ProgramVersionField.DesignValue;
				Info.Width = 20;             //Standard width
				dictElements.Add("ProgramVersion", Info);
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return dictElements;
		}

		/// <summary>
		/// Returns "" when no program path is known. For example, "C:\Progs\Inv.itbx" gives
		/// "C:\Progs". Errors are logged and also give "".
		/// </summary>
		public string GetITBDirectory()
		{
			string dir = "";
			try
			{
				if (sProgramFullPath.Trim().Length > 0)
				{
					dir = Path.GetDirectoryName(sProgramFullPath);
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			return dir;
		}

		/// <summary>
		/// A bare file name, or any path when bReplaceExistingPath is true, is moved into the
		/// program directory. For example, with "C:\Progs" as that directory, "data.txt" and, when
		/// replacing, "D:\x\data.txt" both become "C:\Progs\data.txt". With no program directory,
		/// Path.Combine returns the bare file name.
		/// </summary>
		public string ConvertPathToITBPath(string strSourcePath, bool bReplaceExistingPath)
		{
			string newPath = "";
			try
			{
				string proDir = GetITBDirectory();
				// Slash style follows the program directory: a directory containing '/' turns
				// every backslash in the source into '/'.
				if (proDir.IndexOf('/') >= 0)
				{
					//Path has a forward slash, so assume the user wants to 
					//use forward slashes (such as in the connection string
					//of a MySql driver, which uses forward slashes
					strSourcePath = strSourcePath.Replace('\\', '/');
				}
				string srcDir = "";
				if (strSourcePath.Trim().Length > 0)
				{
					srcDir = Path.GetDirectoryName(strSourcePath);
				}
				string filename = Path.GetFileName(strSourcePath);
				if ((bReplaceExistingPath == true) ||
					(srcDir.Length == 0))
				{
					newPath = Path.Combine(proDir, filename);
				}
				else
				{
					newPath = strSourcePath;
				}
			}
			catch (Exception ex)
			{
				ClientDebuggerMessage(ex.Message);
			}
			return newPath;
		}

		/// <summary>
		/// True only when the file sits directly in the program directory. The comparison ignores
		/// case and trailing backslashes, and a file in a subfolder gives false. With no program
		/// path, the result is false.
		/// </summary>
		public bool IsFileInITBPath(string strPath)
		{
			bool bIsInPath = false;
			try
			{
				string proDir = GetITBDirectory();
				if ((proDir.Trim().Length > 0) &&
					( String.Compare(Path.GetFullPath(Path.GetDirectoryName(strPath)).TrimEnd('\\'), 
													 Path.GetFullPath(proDir).TrimEnd('\\'), 
													 StringComparison.InvariantCultureIgnoreCase) == 0))
				{
					bIsInPath = true;
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			return bIsInPath;
		}
		#endregion RemoteUpdate overrides

		public bool Load(string strFileName, bool bProgramOnly)
		{
			return Load(strFileName, "", bProgramOnly);
		}

		/// <summary>
		/// Both paths are set from strFileName before the archive is opened, even if loading then
		/// fails. When a saved-state file is named, its content is read instead, but the program
		/// keeps the original paths. Prompts are appended and no list is cleared first. Any
		/// exception is swallowed and gives false.
		/// </summary>
		public bool Load(string strFileName, string strSavedStateFileName, bool bProgramOnly)
		{
			bool bOk = false;
			try
			{
				//Full path of file passed should be assigned before loading
				sProgramFileName = Path.GetFileNameWithoutExtension(strFileName);

				//Full path of file passed should be assigned before loading
				sProgramFullPath = strFileName;
				string strFileNameToLoad = strFileName;
				if (strSavedStateFileName.Length > 0)
				{
					strFileNameToLoad = strSavedStateFileName;
				}

				ArchiverLoad archiver = new ArchiverLoad();
				if (archiver.OpenArchive(strFileNameToLoad))
				{
					bLoadedFromCompressedProgram = archiver.bLoadedFromCompressedProgram;
					string elementName = archiver.GetNextElement();
					// Only a file whose root is ITBRootNode and whose next element is ProgramNode
					// counts as a program. Anything else returns false after the archive is
					// closed.
					if (elementName == ITBRootNode)
					{
						elementName = archiver.GetNextElement(true);
						if (elementName == ProgramNode)
						{
							elementName = "";
							do
							{
								elementName = archiver.GetNextElement(true);
								if (elementName.Length > 0)
								{
									// Registered properties are matched by their element name, so
									// unknown or renamed properties fall through to the node
									// handling below.
									ITProperty prop = listSaveLoadProperties.GetPropertyByName(elementName);
									if (prop != null)
									{
										prop.LoadProperty(archiver);
									}
									else if (elementName == DesignerVersion.PropertyName)
									{
										// Don't load designer version
									}
									else if (bProgramOnly == true)
									{
										// With bProgramOnly, loading stops at the first element
										// that is not a plain property, and the load still counts
										// as successful.
										break;		//Break out if we only want the program properties
									}
									else
									{
										ArchiverLoad arcNode = archiver.CreateFromElement();
										if (arcNode != null)
										{
											// The licence node is read into the OEM licence, and
											// its licence string is copied into License so that
											// RegisteredProgram reflects the file.
											if (elementName == "ProgramLicense")
											{
												oemLicense.Load(arcNode);
												License.LicenseString.DesignValue = oemLicense.LicenseString.DesignValue;
											}
											else if (elementName == "GPSTrackingCfg")
											{
												gpsTrackingCfg.Load(arcNode);
											}
											else if (elementName == "GlobalScripts")
											{
												listGlobalScripts.Load(arcNode);
											}
											else if (elementName == "ValidationFileList")
											{
												listValFiles.Load(arcNode);
											}
											else if (elementName == "SupportFileList")
											{
												listSupportFiles.Load(arcNode);
											}
											else if (elementName == "PrintFileList")
											{
												listPrintFiles.Load(arcNode);
											}
											else if (elementName == "RemoteScriptList")
											{
												listRemoteScripts.Load(arcNode);
											}
											else if (elementName == "StringTable")
											{
												stringTable.Load(arcNode);
											}
											else if (elementName == "CustomOutputList")
											{
												CustomOutputOrder.Load(arcNode);
											}
											else if (elementName == "ReportList")
											{
												listReports.Load(arcNode);
											}
											else if (elementName == "Prompt")
											{
												// A prompt the factory cannot build is skipped
												// without an error.
												ITPrompt prompt = ITPrompt.ClassFactory(this, arcNode);
												if (prompt != null)
												{
													listPrompts.AppendPrompt(prompt);
												}
											}
											else if (elementName == "SubPrompt")
											{
												ITPrompt prompt = ITPrompt.ClassFactory(this, arcNode);
												if (prompt != null)
												{
													listSubPrompts.AppendPrompt(prompt);
												}
											}
											else
											{
												// Use Skip to clear any lingering elements that don't get processed
												arcNode.Skip();
											}
											arcNode.CloseArchive();
										}
									}
								}
							} while (elementName != "");
							// Success means only that the root and Program nodes were found;
							// missing script files are reported below without changing the result.
							bOk = true;
						}
					}
					archiver.CloseArchive();
					// In project mode, missing scripts are reported with message boxes after the
					// archive is closed.
					if (archiver.ProjectMode == true)
					{
						if (archiver.ScriptsDirExists() == true)
						{
							if (archiver.FileMissing == true)
							{
								XtraMessageBox.Show("At least one script file was not found while loading this program.", "Error", MessageBoxButtons.OK);
							}
						}
						else
						{
							XtraMessageBox.Show("The scripts directory for this program was not found!", "Error", MessageBoxButtons.OK);
						}
					}
				}
			}
			catch (Exception)
			{
			}
			return bOk;
		}

		/// <summary>
		/// Saves without running state.
		/// </summary>
		public bool Save(string strFileName, bool bCompress, out string strErrorMessage)
		{
			return Save(strFileName, false, bCompress, out strErrorMessage);
		}

		/// <summary>
		/// Saves the program under strFileName and returns false with strErrorMessage set on
		/// failure. An unnamed program takes its name from the file, except for ".autosave" files.
		/// A ".itbp" project also writes a compressed ".itbz" copy through GlobalCore.Program and
		/// keeps scripts as separate files.
		/// </summary>
		public bool Save(string strFileName, bool bSaveRunningState, bool bCompress, out string strErrorMessage)
		{
			bool bOk = false;
			strErrorMessage = "";
			try
			{
				if ((ProgramName.DesignValue.Trim().Length == 0) &&
					(strFileName.EndsWith(".autosave", StringComparison.CurrentCultureIgnoreCase) == false))
				{
					ProgramName.DesignValue = Path.GetFileNameWithoutExtension(strFileName);
				}

				ArchiverSave archiver = new ArchiverSave();

				if (strFileName.EndsWith(".itbp"))
				{
					//Save the compressed program alongside the project
					ValsaRio.GlobalCore.Program.Save(Path.ChangeExtension(strFileName, "itbz"), true, out strErrorMessage);

					//Save the Project file
					archiver.CreateArchive(strFileName, ITBRootNode, bSaveRunningState, bCompress);
					// For example, "C:\P\Inv.itbp" keeps its scripts in "C:\P\Inv_Scripts". The
					// folder is emptied before each save, and failed deletes are ignored.
					string strProjectScriptDir = Path.Combine(Path.GetDirectoryName(strFileName), Path.GetFileNameWithoutExtension(strFileName) + "_Scripts");
					if (Directory.Exists(strProjectScriptDir) == true)
					{
						//Delete all existing files here, because we are going to save them all most likely.
						//If not we could just delete the ones that we don't save.
						string[] rgstrFiles = Directory.EnumerateFiles(strProjectScriptDir, "*").ToArray();
						foreach (string strFileToDelete in rgstrFiles)
						{
							try
							{
								File.Delete(strFileToDelete);
							}
							catch (Exception) { }
						}
					}
					else
					{
						Directory.CreateDirectory(strProjectScriptDir);
					}
					archiver.SetProjectMode(strProjectScriptDir);
				}
				else
				{
					archiver.CreateArchive(strFileName, ITBRootNode, bSaveRunningState, bCompress);
				}

				// The Program object holds DesignerVersion, every registered property and the
				// named sub-nodes. Prompts and subprompts follow it as separate objects, under the
				// same element names that Load checks.
				archiver.StartObject(ProgramNode);

				// Force program version
				ProgramVersion.DesignValue = _CurrentProgramVersion;

				// Set the last-saved date/time
				ITBLastSaveDT.DesignValue = DateTime.Now.ToString();

				// Records the version of the executing assembly. Load skips this element.
				DesignerVersion.DesignValue = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
				DesignerVersion.SaveProperty(archiver, DesignerVersion.PropertyName);

				// Writes the registered properties in the order AddPropertiesToSaveList added
				// them, each under its own property name.
				foreach (ITProperty prop in listSaveLoadProperties)
				{
					prop.SaveProperty(archiver, prop.PropertyName);
				}

				oemLicense.Save(archiver);
				gpsTrackingCfg.Save(archiver);
				listGlobalScripts.Save(archiver);
				listValFiles.Save(archiver);
				listSupportFiles.Save(archiver);
				listPrintFiles.Save(archiver);
				listRemoteScripts.Save(archiver);
				listReports.Save(archiver);
				stringTable.Save(archiver);
				CustomOutputOrder.Save(archiver);

				archiver.EndObject();

				// Main prompts are written before subprompts, and Load rebuilds each list in file
				// order.
				foreach (ITPrompt prompt in listPrompts)
				{
					archiver.StartObject("Prompt");
					prompt.Save(archiver);
					archiver.EndObject();
				}

				foreach (ITPrompt prompt in listSubPrompts)
				{
					archiver.StartObject("SubPrompt");
					prompt.Save(archiver);
					archiver.EndObject();
				}

				archiver.SaveArchive();

				// Save gives up its own share of ActiveCount. Whichever decrement reaches zero
				// sets ewhAllDone, so WaitOne returns only after every other holder of the count
				// has finished.
				if (Interlocked.Decrement(ref archiver.ActiveCount) == 0)
				{
					archiver.ewhAllDone.Set();
				}
				archiver.ewhAllDone.WaitOne();
				// A script-file error recorded during the save is rethrown here, so the catch
				// below turns it into the error message and a false result.
				if (archiver.ScriptFileError != null)
				{
					throw archiver.ScriptFileError;
				}
				bOk = true;
			}
			catch (Exception ex)
			{
				strErrorMessage = ex.Message;
			}
			return bOk;
		}
		#endregion Client Methods
	}
}
