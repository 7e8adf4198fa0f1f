using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using System.Windows.Forms;

using EvneNex.Prompts;
using EvneNex.PrintFiles;
using EvneNex.SupportFiles;
using EvneNex.RemoteScripts;
using EvneNex.ValidationFiles;
using EvneNex.Reports;

using LandaTro;

using NorsaTec;
using NorsaTec.ITHardwareBase;

using TalnoVik;

namespace EvneNex
{
    public class ITProgramCore
    {
        /// <summary>
        /// Load requires this as the first element of the archive, then ProgramNode as the next
        /// one; any other root makes Load return false.
        /// </summary>
        private static string ITBRootNode = "PriroVoITB";
        private static string ProgramNode = "Program";

		/// <summary>
		/// Passed as the third constructor argument of ProgramVersion, where every other property
		/// here passes null.
		/// </summary>
		private static string _CurrentProgramVersion = "4A";
		/// <summary>
		/// Load looks up each element name here to find the property to fill. Both constructors
		/// fill it through AddPropertiesToSaveList. DesignerVersion is never added, so Load needs
		/// its own branch to pass over that element.
		/// </summary>
		protected ITPropertySaveLoadList listSaveLoadProperties = new ITPropertySaveLoadList();

        /// <summary>
        /// Set by Load to the file name without extension. It is the key for the collected-data
        /// store and the base name of the .save and .state files.
        /// </summary>
        public string sProgramFileName = "";
        /// <summary>
        /// Set by Load to the path it was given. GetITBDirectory derives the program directory from
        /// it, so path helpers return empty or bare names until a program is loaded.
        /// </summary>
        public string sProgramFullPath = "";
        
        /// <summary>
        /// Created in each constructor with a reference back to this program; its RegisteredProgram
        /// flag gates the record limit in ClientSaveCollectedDataRecord.
        /// </summary>
        public License.ITLicense License;
        /// <summary>
        /// The copy constructor assigns this object rather than cloning it, so a copy and its
        /// source change the same configuration.
        /// </summary>
        public ITGPSTrackingCfg.ITGPSTrackingCfg gpsTrackingCfg = new ITGPSTrackingCfg.ITGPSTrackingCfg();
        /// <summary>
        /// Order matters: index 0 is the start prompt and the fallback for unknown names, and the
        /// last entry triggers saving of the collected-data record.
        /// </summary>
        public ITPromptList listPrompts = new ITPromptList();
        /// <summary>
        /// Name lookups search listPrompts first and fall back to this list, so a main prompt hides
        /// a subprompt with the same name.
        /// </summary>
        public ITPromptList listSubPrompts = new ITPromptList();
        public ITValidationFileList listValFiles = new ITValidationFileList();
        public ITSupportFileList listSupportFiles = new ITSupportFileList();
        public ITPrintFileList listPrintFiles = new ITPrintFileList();
        public ITRemoteScriptList listRemoteScripts = new ITRemoteScriptList();
        public GlobalScripts.ITGlobalScriptList listGlobalScripts = new GlobalScripts.ITGlobalScriptList();
        public List<HotKeyScripts.ITHotKeyScript> listHotKeyScripts = new List<HotKeyScripts.ITHotKeyScript>();
        public List<Styles.ITStyle> listStyles = new List<Styles.ITStyle>();
        internal ITReportList listReports = new ITReportList();
        internal StringTable.ITStringTable stringTable = new StringTable.ITStringTable();

        /// <summary>
        /// One variable set shared by every script engine created in ClientExecutePropertyScript.
        /// It is cleared at program start and end, so values persist across prompts within one run
        /// only.
        /// </summary>
        private VariableList GlobalVariables = new VariableList();
        public Lists.ScriptLists ScriptLists = new Lists.ScriptLists();
        public Tables.ScriptTables ScriptTables = new Tables.ScriptTables();
        public Files.FileList Files = new Files.FileList();
        public DLLMap.DLLMap mapDLL = new DLLMap.DLLMap();
        public AssemblyMap.AssemblyMap mapAssembly = new AssemblyMap.AssemblyMap();

        /// <summary>
        /// Copied from the archive in Load to record how the program file was read.
        /// </summary>
        public bool bLoadedFromCompressedProgram;
        
        /// <summary>
        /// Breakpoints keyed by property and line. AddBreakpoint refuses a duplicate pair, but
        /// SetBreakpointList adds its lines without that check.
        /// </summary>
        public class BreakpointList: List<Breakpoint>
        {
            /// <summary>
            /// Linear search that matches the property with Equals and the line exactly. It returns
            /// the first match, or null when there is none.
            /// </summary>
            public Breakpoint FindBreakpoint(ITProperty Property, int LineNumber)
            {
                Breakpoint breakpoint = null;
                foreach (Breakpoint b in this)
                {
                    if (b.Property.Equals(Property) && LineNumber == b.LineNumber)
                    {
                        breakpoint = b;
                        break;
                    }
                }
                return breakpoint;
            }
            /// <summary>
            /// Returns true only when a new breakpoint was added; an existing pair leaves the list
            /// unchanged and returns false.
            /// </summary>
            public bool AddBreakpoint(ITProperty Property, int LineNumber)
            {
                bool ret = false;
                Breakpoint b = this.FindBreakpoint(Property, LineNumber);
                if (b == null)
                {
                    b = new Breakpoint(Property, LineNumber);
                    this.Add(b);
                    ret = true;
                }
                return ret;
            }
            /// <summary>
            /// Removes the first matching breakpoint. It returns false when none exists.
            /// </summary>
            public bool RemoveBreakpoint(ITProperty Property, int LineNumber)
            {
                bool ret = false;
                Breakpoint b = this.FindBreakpoint(Property, LineNumber);
                if (b != null)
                {
                    this.Remove(b);
                    ret = true;
                }
                return ret;
            }
            /// <summary>
            /// Tries to add first and removes only when the add was refused. A line with no
            /// breakpoint gains one and returns true; a line that already has one loses it and
            /// returns false.
            /// </summary>
            public bool ToggleBreakpoint(ITProperty Property, int LineNumber)
            {
                bool ret = false;
                if (this.AddBreakpoint(Property, LineNumber))
                    ret = true;
                else
                    this.RemoveBreakpoint(Property, LineNumber);
                return ret;
            }
            /// <summary>
            /// Collects the line numbers set for one property, in list order. SetupScriptDebugger
            /// hands this list to the debugger before a script runs.
            /// </summary>
            public List<int> GetBreakpointList(ITProperty Property)
            {
                List<int> bl = new List<int>();
                foreach (Breakpoint b in this)
                {
                    if (b.Property.Equals(Property))
                        bl.Add(b.LineNumber);
                }
                return bl;
            }
            /// <summary>
            /// Replaces every breakpoint of the property with the given lines. Duplicate numbers in
            /// listLines become separate entries because no lookup is done.
            /// </summary>
            public void SetBreakpointList(ITProperty Property, List<int> listLines)
            {
                ClearBreakpoints(Property);
                foreach(int n in listLines)
                {
                    Breakpoint b = new Breakpoint(Property, n);
                    this.Add(b);
                }
            }
            public void ClearBreakpoints(ITProperty Property)
            {
                // Walks backward so that removing an entry does not shift the items not yet
                // visited. Remove(b) finds the same instance because Breakpoint has no equality
                // override here.
                for (int n = Count - 1; n >= 0; --n)
                {
                    Breakpoint b = this[n];
                    if (b.Property.Equals(Property))
                        this.Remove(b);
                }
            }
            public void ClearAllBreakpoints()
            {
                this.Clear();
            }
        }
        /// <summary>
        /// A plain pair of script property and line number; the list stores these objects and never
        /// copies them.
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
        /// Kept outside the debugger so that breakpoints survive between script runs and can be
        /// handed to each new run.
        /// </summary>
        public BreakpointList listBreakpoints = new BreakpointList();

        /// <summary>
        /// Field initializers have already created every property object when this body runs. That
        /// lets AddPropertiesToSaveList register them, and it lets the license keep a reference to
        /// this instance.
        /// </summary>
        public ITProgramCore()
		{
            License = new License.ITLicense(this);
            AddPropertiesToSaveList();
		}

		/// <summary>
		/// Copy constructor. Each property gets its own copy, while gpsTrackingCfg is assigned from
		/// the old object rather than copied. Prompts are rebuilt with this object as their
		/// program, as are subprompts; reports are copied and the string table is shared. The
		/// script state is not carried over. The save list is rebuilt from the new property
		/// objects, so it must come after them.
		/// </summary>
		public ITProgramCore(ITProgramCore old)
		{
            // Each property is built from its counterpart in old with a null second argument, so
            // the two programs do not share property objects.
            ProgramVersion = new ITPropertyType<string>(old.ProgramVersion, null);
            ProgramName = new ITPropertyType<string>(old.ProgramName, null);
            ProgDescription = new ITPropertyType<string>(old.ProgDescription, null);
            ProgramImage = new ITPropertyType<string>(old.ProgramImage, null);
            DeviceType = new ITPropertyType<Int32>(old.DeviceType, null);
            // Copied with the rest, but it is not in the save list, so Load never fills it.
            DesignerVersion = new ITPropertyType<string>(old.DesignerVersion, null);

            IsolateDBConnections = new ITPropertyType<bool>(old.IsolateDBConnections, null);
            SolutionPackLicense = new ITPropertyType<string>(old.SolutionPackLicense, null);
            FullScreenMode = new ITPropertyType<ITGlobalEnums.FullScreenMode>(old.FullScreenMode, null);
            MinimizeOnOK = new ITPropertyType<Boolean>(old.MinimizeOnOK, null);
            DoNotOverrideMfgScannerSettings = new ITPropertyType<Boolean>(old.DoNotOverrideMfgScannerSettings, null);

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
            TimestampUTC = new ITPropertyType<Boolean>(old.TimestampUTC, null);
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
            ScreenHeight = new ITPropertyType<Int32>(old.ScreenHeight, null);
            ScreenWidth = new ITPropertyType<Int32>(old.ScreenWidth, null);
            ClientHeight = new ITPropertyType<Int32>(old.ClientHeight, null);
            ClientWidth = new ITPropertyType<Int32>(old.ClientWidth, null);
            PowerOnEvent = new ITPropertyType<string>(old.PowerOnEvent, null);
            ProgramTimerInterval = new ITPropertyType<Int32>(old.ProgramTimerInterval, null);
            CradledEvent = new ITPropertyType<string>(old.CradledEvent, null);
            ProgramLoadEvent = new ITPropertyType<string>(old.ProgramLoadEvent, null);
            ProgramExitEvent = new ITPropertyType<string>(old.ProgramExitEvent, null);

			// The license is rebuilt from the old one, but with this new program as its owner.
			License = new License.ITLicense(this,old.License);
            gpsTrackingCfg = old.gpsTrackingCfg;
            // Prompts and subprompts are rebuilt with this object as their program, so their
            // scripts resolve names against the copy rather than old.
            listPrompts = new ITPromptList(old.listPrompts, this);
            listSubPrompts = new ITPromptList(old.listSubPrompts, this);
            listReports = new ITReportList(old.listReports);
            stringTable = old.stringTable;
            listValFiles = new ITValidationFileList(old.listValFiles);
            listSupportFiles = new ITSupportFileList(old.listSupportFiles);
            listPrintFiles = new ITPrintFileList(old.listPrintFiles);
            listRemoteScripts = new ITRemoteScriptList(old.listRemoteScripts);
            listGlobalScripts = new GlobalScripts.ITGlobalScriptList(old.listGlobalScripts);
            // The List copy constructor makes a new list but holds the same hot-key script and
            // style objects as old.
            listHotKeyScripts = new List<HotKeyScripts.ITHotKeyScript>(old.listHotKeyScripts);
            listStyles = new List<Styles.ITStyle>(old.listStyles);

			// Custom output order is rebuilt through its own copy constructor; it is not a
			// save-list property.
			this.CustomOutputOrder = new CustomOutputOrder.CustomOutputList(old.CustomOutputOrder);

            // Must come after the property assignments above, because the save list holds the
            // property objects that exist at the time of the call.
            AddPropertiesToSaveList();
		}

		/// <summary>
		/// Registers each property that Load may fill by element name. A property left out here is
		/// skipped by Load unless it has its own case in the sub-archive switch.
		/// </summary>
		private void AddPropertiesToSaveList()
		{
			listSaveLoadProperties.Add(ProgramVersion);
			listSaveLoadProperties.Add(ProgramName);
			listSaveLoadProperties.Add(ProgDescription);
			listSaveLoadProperties.Add(ProgramImage);
			listSaveLoadProperties.Add(DeviceType);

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

        /// <summary>
        /// This is the only property that passes a third argument other than null.
        /// </summary>
        public ITPropertyType<string> ProgramVersion = new ITPropertyType<string>("ProgramVersion", "", _CurrentProgramVersion);
        public ITPropertyType<string> ProgramName = new ITPropertyType<string>("ProgramName", "", null);
        public ITPropertyType<string> ProgDescription = new ITPropertyType<string>("ProgDescription", "", null);
        public ITPropertyType<string> ProgramImage = new ITPropertyType<string>("ProgramImage", "", null);
        /// <summary>
        /// The default -1 is kept until a loaded program sets a device type.
        /// </summary>
        public ITPropertyType<Int32> DeviceType = new ITPropertyType<Int32>("DeviceType", -1, null);
        public ITPropertyType<string> DesignerVersion = new ITPropertyType<string>("DesignerVersion", "", null);
        public ITPropertyType<bool> IsolateDBConnections = new ITPropertyType<bool>("IsolateDBConnections", false, null);
        public ITPropertyType<string> SolutionPackLicense = new ITPropertyType<string>("SolutionPackLicense", "", null);
        public ITPropertyType<ITGlobalEnums.FullScreenMode> FullScreenMode = new ITPropertyType<ITGlobalEnums.FullScreenMode>("FullScreenMode", ITGlobalEnums.FullScreenMode.Normal, null);
        public ITPropertyType<Boolean> MinimizeOnOK = new ITPropertyType<bool>("MinimizeOnOK", false, null);
        public ITPropertyType<Boolean> DoNotOverrideMfgScannerSettings = new ITPropertyType<bool>("DoNotOverrideMfgScannerSettings", false, null);

        /// <summary>
        /// Not an ITPropertyType. Load fills it from the "CustomOutputList" sub-archive, and the
        /// copy constructor rebuilds it separately.
        /// </summary>
        public CustomOutputOrder.CustomOutputList CustomOutputOrder = new CustomOutputOrder.CustomOutputList();

        public ITPropertyType<ITGlobalEnums.DownloadType> DownloadType = new ITPropertyType<ITGlobalEnums.DownloadType>("DownloadType", ITGlobalEnums.DownloadType.TextFile, null);
        public ITPropertyType<string> DatabaseName = new ITPropertyType<string>("DatabaseName", "", null);
        public ITPropertyType<string> TableName = new ITPropertyType<string>("TableName", "", null);
        public ITPropertyType<ITGlobalEnums.DatabaseFieldEscapes> SQLFieldEscapes = new ITPropertyType<ITGlobalEnums.DatabaseFieldEscapes>("SQLFieldEscapes", ITGlobalEnums.DatabaseFieldEscapes.SquareBracket, null);
        public ITPropertyType<bool> AppendToFile = new ITPropertyType<bool>("AppendToFile", false, null);
        public ITPropertyType<ITGlobalEnums.TextFileFormat> TextFileFormat = new ITPropertyType<ITGlobalEnums.TextFileFormat>("TextFileFormat", ITGlobalEnums.TextFileFormat.FixedWidthText, null);
        public ITPropertyType<ITGlobalEnums.FieldDelimiters> TextFileDelimiter = new ITPropertyType<ITGlobalEnums.FieldDelimiters>("TextFileDelimiter", ITGlobalEnums.FieldDelimiters.Comma, null);
        public ITPropertyType<string> TextFileDelimiterOther = new ITPropertyType<string>("TextFileDelimiterOther", "", null);
        public ITPropertyType<ITGlobalEnums.TextQualifiers> TextFileQualifier = new ITPropertyType<ITGlobalEnums.TextQualifiers>("TextFileQualifier", ITGlobalEnums.TextQualifiers.DoubleQuote, null);
        public ITPropertyType<string> TextFileQualifierOther = new ITPropertyType<string>("TextFileQualifierOther", "", null);
        public ITPropertyType<Boolean> TextQualifierAlways = new ITPropertyType<bool>("TextQualifierAlways", false, null);
        public ITPropertyType<ITGlobalEnums.OmniDownloadMode> OmniOption = new ITPropertyType<ITGlobalEnums.OmniDownloadMode>("OmniOption", ITGlobalEnums.OmniDownloadMode.Manual, null);
        public ITPropertyType<ITGlobalEnums.OmniFunctionFailureMode> DefaultRemoteMode = new ITPropertyType<ITGlobalEnums.OmniFunctionFailureMode>("DefaultRemoteMode", ITGlobalEnums.OmniFunctionFailureMode.Notify, null);
        public ITPropertyType<Boolean> WaitForServer = new ITPropertyType<bool>("WaitForServer", false, null);
        public ITPropertyType<string> Timestamp = new ITPropertyType<string>("Timestamp", "", null);
        public ITPropertyType<ITGlobalEnums.TimestampFormats> TimestampFormat = new ITPropertyType<ITGlobalEnums.TimestampFormats>("TimestampFormat", ITGlobalEnums.TimestampFormats.YMDHMS, null);
        public ITPropertyType<Boolean> TimestampUTC = new ITPropertyType<bool>("TimestampUTC", false, null);
        public ITPropertyType<string> Alias = new ITPropertyType<string>("Alias", "", null);
        public ITPropertyType<string> ProgramVersionField = new ITPropertyType<string>("ProgramVersionField", "", null);

        public ITPropertyType<string> PwdCollect = new ITPropertyType<string>("PwdCollect", "", null);
        public ITPropertyType<string> PwdProgram = new ITPropertyType<string>("PwdProgram", "", null);
        public ITPropertyType<string> PwdExit = new ITPropertyType<string>("PwdExit", "", null);
        public ITPropertyType<string> ProgAuthor = new ITPropertyType<string>("ProgAuthor", "", null);
        public ITPropertyType<string> ProgComment = new ITPropertyType<string>("ProgComment", "", null);

        public ITPropertyType<string> ITBVersion = new ITPropertyType<string>("ITBVersion", "", null);
        public ITPropertyType<string> ITBLastSaveDT = new ITPropertyType<string>("ITBLastSaveDT", "", null);
        public ITPropertyType<string> LastSavePath = new ITPropertyType<string>("LastSavePath", "", null);

        public ITPropertyType<ITGlobalEnums.ScriptLanguage> DataProcessingScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>("DataProcessingScript", ITGlobalEnums.ScriptLanguage.VBScript, null);
        public ITPropertyType<ITGlobalEnums.ScriptLanguage> PreUploadScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>("PreUploadScript", ITGlobalEnums.ScriptLanguage.VBScript, null);
        public ITPropertyType<ITGlobalEnums.ScriptLanguage> PostUploadScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>("PostUploadScript", ITGlobalEnums.ScriptLanguage.VBScript, null);
        public ITPropertyType<ITGlobalEnums.ScriptLanguage> PreDownloadScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>("PreDownloadScript", ITGlobalEnums.ScriptLanguage.VBScript, null);

        public ITPropertyType<string> ProtectPassword = new ITPropertyType<string>("ProtectPassword", "", null);
        public ITPropertyType<string> OverrideINIPassword = new ITPropertyType<string>("OverrideINIPassword", "", null);
        /// <summary>
        /// The screen and client size defaults are height 320 and width 240, used until a loaded
        /// program replaces them.
        /// </summary>
        public ITPropertyType<Int32> ScreenHeight = new ITPropertyType<Int32>("ScreenHeight", 320, null);
        public ITPropertyType<Int32> ScreenWidth = new ITPropertyType<Int32>("ScreenWidth", 240, null);
        public ITPropertyType<Int32> ClientHeight = new ITPropertyType<Int32>("ClientHeight", 320, null);
        public ITPropertyType<Int32> ClientWidth = new ITPropertyType<Int32>("ClientWidth", 240, null);
        public ITPropertyType<string> PowerOnEvent = new ITPropertyType<string>("PowerOnEvent", "", null);
        /// <summary>
        /// A default of 0 is kept until a loaded program sets another interval.
        /// </summary>
        public ITPropertyType<Int32> ProgramTimerInterval = new ITPropertyType<Int32>("ProgramTimerInterval", 0, null);
        public ITPropertyType<string> CradledEvent = new ITPropertyType<string>("CradledEvent", "", null);
        public ITPropertyType<string> ProgramLoadEvent = new ITPropertyType<string>("ProgramLoadEvent", "", null);
        public ITPropertyType<string> ProgramExitEvent = new ITPropertyType<string>("ProgramExitEvent", "", null);

        /// <summary>
        /// Set by ClientActivatePrompt and ClientSetCurrentActivePrompt, and cleared by
        /// ClientEndProgram. Scripts run with no prompt of their own fall back to this prompt.
        /// </summary>
        private ITPrompt _ClientActivePrompt;

        private TalnoVikDebug _Debugger;
		/// <summary>
		/// The UI container given at start or resume. Each prompt activation, deactivation and
		/// hardware redraw uses it.
		/// </summary>
		private object _Container;
		/// <summary>
		/// Created on first use by ClientSaveCollectedDataRecord or ClientDeleteCollectedData.
		/// </summary>
		private EvneNex.CollectedData.CollectedDataSQLite _CollectedData;

        public ITPrompt ClientActivePrompt
        {
            get { return _ClientActivePrompt; }
        }

		public object Container
		{
			get { return _Container;}
		}

        /// <summary>
        /// Links the debugger back to this program. Debugger must not be null, because its Program
        /// field is set right away.
        /// </summary>
        public void SetDebugger(TalnoVikDebug Debugger)
        {
            _Debugger = Debugger;
            _Debugger.Program = this;
        }

        /// <summary>
        /// Starts a run. Script state and open files are reset first, so nothing from an earlier
        /// run leaks into the load script. Then the hardware is told to start collecting, each
        /// prompt prepares itself, an empty record is initialized, and finally the load event runs
        /// before the first prompt is shown.
        /// </summary>
        public void ClientStartProgram(object Container)
        {
            _Container = Container;

            GlobalVariables.Clear();
            ScriptLists.Clear();
            ScriptTables.Clear();
			Files.CloseAllFiles();
            // The remote failure mode can change while the program runs, so each start puts its
            // running value back to the design value.
            DefaultRemoteMode.RunningValue = DefaultRemoteMode.DesignValue;

            // Reset any hardware temporary properties
            (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware as ITHardwareBase).CurrentLanguage = "Default";
            (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware as ITHardwareBase).OMNIServerAddress = (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware as ITHardwareBase).OMNIServerAddress_Config;

            // Post start status for hardware
            (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware as ITHardwareBase).StartDataCollection(this);

            // Every prompt is prepared before the first one is shown, so later prompts are ready
            // when a script reads them.
            foreach (ITPrompt prompt in listPrompts)
			{
				prompt.ClientStartProgram();
            }

			// Only initializes the record; nothing is collected yet, and the demo-limit check
			// still applies.
			ClientSaveCollectedDataRecord(false, true);

            if (_Debugger != null)
                _Debugger.AddOutputMessage("Starting Program");
            
            // No prompt is passed, so the engine gets _ClientActivePrompt as it stands before any
            // prompt of this run is activated.
            ClientExecutePropertyScript(ProgramLoadEvent, null);

            // A program with no prompts starts without showing anything.
            if (listPrompts.Count > 0)
            {
                ClientActivatePrompt(listPrompts[0]);
            }
        }

        public string ClientPersistProgramState()
        {
            // Builds the state path from the program name placed in the program directory; for a
            // program "Inv" in "C:\Progs" this gives "C:\Progs\Inv.state".
            return ClientPersistProgramState(ConvertPathToITBPath(sProgramFileName, true) + ".state", true);
        }
        public string ClientPersistProgramState(string strSaveState, bool bSave)
        {
            string ret = sProgramFileName;
            return ret;
        }

        public bool ClientReloadPersistedProgramState(string strFileName)
        {
            return ClientReloadPersistedProgramState(strFileName, true);
        }
        public bool ClientReloadPersistedProgramState(string strFileName, bool bLoad)
        {
            bool ret = false;
            return ret;
        }

		/// <summary>
		/// Resume in a new container: an active prompt rebuilds its controls there, and without one
		/// the first prompt is activated as at a start.
		/// </summary>
		public void ClientResumeProgram(object Container)
		{
			_Container = Container;

            if (_ClientActivePrompt != null)
            {
                _ClientActivePrompt.RecreatePrompt(Container);
            }
            else if (listPrompts.Count > 0)
            {
                ClientActivatePrompt(listPrompts[0]);
            }

			(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware as ITHardwareBase).SetCurrentActivePrompt(Container, _ClientActivePrompt);

            _ClientActivePrompt.LayoutChanged(Container);
            (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware as ITHardwareBase).ForceRedraw(_Container);
		}

        /// <summary>
        /// Removes the active prompt's controls from the container but leaves _ClientActivePrompt
        /// set, so ClientResumeProgram can rebuild it.
        /// </summary>
        public void ClientDestroyControls()
        {
            if (_ClientActivePrompt != null)
                _ClientActivePrompt.DeactivatePrompt(_Container);
        }

        /// <summary>
        /// Deletes the .save and .state files named after the program in its directory. File.Delete
        /// raises no error when the file itself is absent.
        /// </summary>
        public void ClientDeletePersistedProgramState()
        {
            string strBaseName = ConvertPathToITBPath(sProgramFileName, true);
            string strSave = strBaseName + ".save";
            System.IO.File.Delete(strSave);
            string strState = strBaseName + ".state";
            System.IO.File.Delete(strState);
        }

        /// <summary>
        /// Ends a run. Script state is cleared, the DLL map is released and GPS collection stops,
        /// then the active prompt is removed. Each prompt is then told that the program is exiting,
        /// and last the debugger link is dropped, so later debugger messages are ignored.
        /// </summary>
        public void ClientEndProgram()
        {
            GlobalVariables.Clear();
            ScriptLists.Clear();
            ScriptTables.Clear();
			Files.CloseAllFiles();

			mapDLL.ReleaseAll();

			if ((NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware as ITHardwareBase).GPS != null)
				(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware as ITHardwareBase).GPS.DataCollectionStop();

            if (_ClientActivePrompt != null)
                _ClientActivePrompt.DeactivatePrompt(_Container);
            // Cleared here and also in the hardware's current prompt, so neither side keeps a
            // reference to a prompt that has been deactivated.
            _ClientActivePrompt = null;
            (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware as ITHardwareBase).SetCurrentActivePrompt(_Container, null);

            foreach (ITPrompt prompt in listPrompts)
            {
                prompt.ExitingProgram();
            }

            _Debugger = null;
        }

        /// <summary>
        /// Activates a main prompt. The prompt is reset to non-subprompt, non-dialog mode, and its
        /// name is restored to the design value. The loop then passes over hidden prompts until it
        /// reaches one that is not hidden, and only that prompt gets its activation scripts.
        /// </summary>
        public void ClientActivatePrompt(ITPrompt prompt)
        {
            prompt.ParentPromptIfSubprompt = null;
            prompt.InDialogBoxMode = false;
            prompt.PromptName.RunningValue = prompt.PromptName.DesignValue;

            // The scanner is disabled before any prompt is shown; the steps that follow run with
            // it off.
            if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.HardwareScanner != null)
                NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.HardwareScanner.EnableScanner(false);

            bool bRerun = false;
            do
            {
                // Each candidate, hidden or not, becomes the active prompt in turn, so its
                // NextPrompt script runs with that prompt as context.
                _ClientActivePrompt = prompt;
                (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware as ITHardwareBase).SetCurrentActivePrompt(_Container, prompt);

                if (prompt.IsPromptHidden())
                {
                    if (_Debugger != null)
                        _Debugger.AddOutputMessage("Prompt " + prompt.PromptName.DesignValue + " is Hidden");
                    // A hidden prompt at the last index still saves the record. With five prompts
                    // where index 4 is hidden, reaching it writes the record and then moves on as
                    // the NextPrompt value says.
                    int iCurrentPromptNum = listPrompts.IndexOf(prompt);
                    string strWinText;
                    string strOKText;
                    if (iCurrentPromptNum == listPrompts.Count - 1)
                    {
                        // Failure only shows a message; unlike ClientAcceptPrompt, the loop goes
                        // on to the next prompt anyway.
                        if (!ClientSaveCollectedDataRecord(false,false))
                        {
                            strWinText = LandaTro.LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.UnableToSaveCollectedData, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientLanguage);
                            strOKText = LandaTro.LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.OK, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientLanguage);
                            (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware as ITHardwareBase).NotifyMessage(strWinText, "", strOKText, "");
                        }
                    }

                    // The hidden prompt's NextPrompt is evaluated, and its running value is looked
                    // up among the main prompts. A name that is not found restarts at prompt 0.
                    prompt.NextPrompt.EvaluateProperty(this, prompt);
                    ITPrompt nextPrompt = listPrompts.FindPromptByName(prompt.NextPrompt.RunningValue);
                    if (nextPrompt != null)
                        prompt = nextPrompt;
                    else
                        prompt = listPrompts[0];
                    bRerun = true;
                }
                else
                {
                    bRerun = false;
                }
            } while (bRerun);

            // The prompt found above is activated in the program container as a main prompt, with
            // no subprompt parent and no dialog mode.
            ClientRunPromptActivationScripts(prompt, _Container, null, null, false);
        }

        /// <summary>
        /// Shared activation steps for main prompts, subprompts and dialogs. The subprompt links
        /// and dialog flag are set first so the scripts can see them. Then the before-prompting
        /// script runs, the prompt is shown and redrawn, and the after-display script runs.
        /// </summary>
        public void ClientRunPromptActivationScripts(ITPrompt prompt, object PromptContainer,
            ITPrompt SubPromptParent, object SubPromptElement, bool InDialogBoxMode)
        {
            if (_Debugger != null)
                _Debugger.AddOutputMessage(prompt.PromptName.DesignValue + " Activating");

            prompt.ParentPromptIfSubprompt = SubPromptParent;
            prompt.ParentSubPromptIfSubprompt = SubPromptElement;
            prompt.InDialogBoxMode = InDialogBoxMode;

            ClientExecutePropertyScript(prompt.BeforePromptingScript, prompt);
            prompt.ActivatePrompt(PromptContainer);
            (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware as ITHardwareBase).ForceRedraw(PromptContainer);
            ClientExecutePropertyScript(prompt.AfterDisplayScript, prompt);
        }

        /// <summary>
        /// Changes only the tracked prompt; unlike ClientActivatePrompt it runs no scripts and does
        /// not tell the hardware.
        /// </summary>
        public void ClientSetCurrentActivePrompt(ITPrompt prompt)
        {
            _ClientActivePrompt = prompt;
        }

        /// <summary>
        /// Handles acceptance of a prompt. A subprompt in a dialog reports through its accepted
        /// callback. An embedded subprompt accepts its parent in turn, which makes the parent check
        /// its own response. A main prompt that is the last one must save the record before it can
        /// move on; the move goes to the prompt chosen by its NextPrompt. A null prompt does
        /// nothing.
        /// </summary>
        public void ClientAcceptPrompt(ITPrompt prompt)
        {
            if (prompt != null)
            {
                if (prompt.SubPrompt.DesignValue == true)
                {
                    // This is a subprompt
                    if (prompt.InDialogBoxMode == true)
                    {
                        // ProcessResponse must succeed before anything moves on; a failed response
                        // leaves the prompt in place.
                        if (prompt.ProcessResponse())
                        {
                            if (prompt.delPromptAccepted != null)
                                prompt.delPromptAccepted();
                        }
                    }
                    else
                    {
                        if (prompt.ProcessResponse())
                        {
                            if (prompt.ParentPromptIfSubprompt != null)
                                ClientAcceptPrompt(prompt.ParentPromptIfSubprompt);
                        }
                    }
                }
                else if (prompt.ProcessResponse())
                {
                    // Acceptance of the last main prompt ends a record. A failed save shows a
                    // message and returns, so the prompt stays active with its data.
                    if (prompt.Equals(listPrompts[listPrompts.Count - 1]) == true)
					{
						if (!ClientSaveCollectedDataRecord(false, false))
						{
							string strWinText = LandaTro.LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.UnableToSaveCollectedData, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientLanguage);
							string strOKText = LandaTro.LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.OK, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientLanguage);
							(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware as ITHardwareBase).NotifyMessage(strWinText, "", strOKText, "");
							return;
						}
					}

                    if (_Debugger != null)
                        _Debugger.AddOutputMessage(prompt.PromptName.DesignValue + " Deactivating");

                    prompt.DeactivatePrompt(_Container);
                    // An empty name makes DetermineNextPrompt use this prompt's NextPrompt.
                    ITPrompt newPrompt = DetermineNextPrompt(prompt,"");

                    ClientActivatePrompt(newPrompt);
                }
            }
        }
        /// <summary>
        /// Jumps to a named prompt. With bValidate, the active prompt's response must pass
        /// processing first, or nothing happens. An empty name follows the active prompt's
        /// NextPrompt instead, and the jump does not save a record.
        /// </summary>
        public void ClientGoToPrompt(string strGoToPrompt, bool bValidate)
        {
            bool bGo = false;
            if (bValidate)
            {
                if (_ClientActivePrompt.ProcessResponse())
                    bGo = true;
            }
            else
            {
                bGo = true;
            }
            if (bGo)
            {
                if (_ClientActivePrompt != null)
                {
                    if (_Debugger != null)
                        _Debugger.AddOutputMessage(_ClientActivePrompt.PromptName.DesignValue + " Deactivating");

                    _ClientActivePrompt.DeactivatePrompt(_Container);
                }

                ITPrompt newPrompt = DetermineNextPrompt(_ClientActivePrompt,strGoToPrompt);
                ClientActivatePrompt(newPrompt);
            }
        }

        /// <summary>
        /// Picks the target prompt. A given name wins over the previous prompt's NextPrompt. A name
        /// not found, such as "Qtty", falls back to prompt 0 and logs a warning. Null is returned
        /// only when there are no prompts.
        /// </summary>
        private ITPrompt DetermineNextPrompt(ITPrompt promptPrev, string strGoToPrompt)
        {
            string strNewPromptName = "";
            if (strGoToPrompt.Length > 0)
                strNewPromptName = strGoToPrompt;
            else {
                // NextPrompt may hold a script, so it is evaluated before its running value is
                // read.
                promptPrev.NextPrompt.EvaluateProperty(promptPrev.Program, promptPrev);
                strNewPromptName = promptPrev.NextPrompt.RunningValue;
            }

            ITPrompt newPrompt = (ITPrompt)listPrompts.FindPromptByName(strNewPromptName);
            if (newPrompt == null && listPrompts.Count > 0)
            {
                newPrompt = listPrompts[0];
                if (_Debugger != null)
                    _Debugger.AddOutputMessage("Unknown Prompt '" + strNewPromptName + "'", null, TalnoVikDebug.OutputLogLevel.Warning);
            }
            return newPrompt;
        }

        /// <summary>
        /// Handles escape from a prompt. Main prompts outside dialog mode first run their escape
        /// processing, and a false result cancels the exit. Returns true only when the program is
        /// shutting down.
        /// </summary>
        public bool ClientExitPrompt(ITPrompt prompt)
        {
            bool bExit = false;
            if ((prompt != null) && (prompt.SubPrompt.DesignValue == false) && (prompt.InDialogBoxMode == false))
            {
                if (prompt.ProcessPromptEscape() == false)
                {
                    return false;
                }
            }

            if (prompt != null)
            {
                // A subprompt does not leave on its own: in a dialog it reports through its exited
                // callback, and embedded it exits its parent in turn. Either way false is
                // returned.
                if (prompt.SubPrompt.DesignValue == true)
                {
                    // This is a subprompt
                    if (prompt.InDialogBoxMode == true)
                    {
                        if (prompt.delPromptExited != null)
                            prompt.delPromptExited();
                    }
                    else
                    {
                        if (prompt.ParentPromptIfSubprompt != null)
                            ClientExitPrompt(prompt.ParentPromptIfSubprompt);
                    }
                }
                else
                {
                    // The ExitPrompt value decides where escape leads; it is evaluated because it
                    // may be a script.
                    prompt.ExitPrompt.EvaluateProperty(prompt.Program, prompt);
                    string strGoToPrompt = prompt.ExitPrompt.RunningValue;
                    ITPrompt newPrompt = listPrompts.FindPromptByName(strGoToPrompt);

                    if (_Debugger != null)
                        _Debugger.AddOutputMessage(prompt.PromptName.DesignValue + " Deactivating");

                    // Escape from the first prompt, or toward a name that is not found, is treated
                    // as leaving the program. For example, escape on prompt 0 whose ExitPrompt
                    // names prompt 3 still exits.
                    if ((newPrompt == null) || listPrompts[0].Equals(prompt))
					{
						bool bEvalScript = true;
						// When the exit event is evaluated as a script and its running value
						// converts to 0, shutdown is skipped and false is returned, so the program
						// keeps running on the current prompt.
						if (ProgramExitEvent.EvaluatePropertyIfScriptOnly(this, null) == true)
							if (NorsaTec.GlobalHelpers.SafeInt(ProgramExitEvent.RunningValue) == 0)
								bEvalScript = false;
						if (bEvalScript)
						{
							(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware as ITHardwareBase).ShutdownDataCollection(_Container, true, false);
							bExit = true;
						}
					}
					else
                    {
                        // Any other valid target is shown through ClientActivatePrompt, with its
                        // hidden-prompt skipping and activation scripts.
                        prompt.DeactivatePrompt(_Container);
                        ClientActivatePrompt(newPrompt);
                    }
                }
            }
            else
            {
                (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware as ITHardwareBase).ShutdownDataCollection(_Container, true, false);
                bExit = true;
            }

            return bExit;
        }

        /// <summary>
        /// Passes a layout change to the active prompt, first LayoutChanged and then
        /// AfterLayoutChanged, both in the stored container. It does nothing when no prompt is
        /// active.
        /// </summary>
        public void LayoutChanged()
        {
            if (_ClientActivePrompt != null)
            {
                _ClientActivePrompt.LayoutChanged(_Container);
                _ClientActivePrompt.AfterLayoutChanged(_Container);
                if (_Debugger != null)
                    _Debugger.AddOutputMessage("Layout Changed");
            }
        }
		/// <summary>
		/// Points the debugger at the property whose script is about to run and loads that
		/// property's breakpoints. The log label is built from the owning prompt and element:
		/// property "OnEnter" of element "Qty" on prompt "Main" gives "*Main : Qty : OnEnter". A
		/// null property is passed through unchanged, and no debugger means no work.
		/// </summary>
		private void SetupScriptDebugger(ITProperty property, bool bLogScript, TalnoVikDebug newDebug)
		{
			if (newDebug != null)
			{
				if (property != null)
				{
					EvneNex.Elements.ITElement element = null;
					// A property belongs to a prompt directly or to an element; for an element,
					// its parent prompt supplies the prompt part of the label.
					ITPrompt prompt = property.Parent as ITPrompt;
					if (prompt == null)
					{
						element = property.Parent as EvneNex.Elements.ITElement;
						if (element != null)
							prompt = element.Parent;
					}

					string strParent = "*";
					if (prompt != null)
						strParent += prompt.PromptName.DesignValue + " : ";
					if (element != null)
						strParent += element.ElementName.DesignValue + " : ";
					strParent += property.PropertyName;

					newDebug.SetProperty(property);
					newDebug.SetBreakpointList(listBreakpoints.GetBreakpointList(property));

					if (bLogScript)
						newDebug.AddOutputMessage(strParent, property);
				}
				else
					newDebug.SetProperty(property);
			}
		}
		/// <summary>
		/// This overload and the two after it fill the missing arguments with null or false and
		/// return the script's result string.
		/// </summary>
		public string ClientExecutePropertyScript(ITProperty property, ITPrompt Prompt)
		{
			string result = this.ClientExecutePropertyScript(property, Prompt, null, null, null);
			return result;
		}
		public string ClientExecutePropertyScript(ITProperty property, ITPrompt Prompt, ITValidationFileReader ValFileRdr)
		{
			string result = this.ClientExecutePropertyScript(property, Prompt, ValFileRdr, null, null);
			return result;
		}
		public string ClientExecutePropertyScript(ITProperty property, ITPrompt Prompt, ITValidationFileReader ValFileRdr, Dictionary<string, string> listVars, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delProgressDelegate)
		{
			string result = ClientExecutePropertyScript(property, Prompt, ValFileRdr, listVars, delProgressDelegate, false);
			return result;
		}
		/// <summary>
		/// Runs a property's script on a new engine and returns its result string. A null property
		/// or an empty script returns "" without touching the debugger. The debugger's current
		/// property is saved and restored, so a script run from inside another script returns the
		/// debugger to the caller's property.
		/// </summary>
		public string ClientExecutePropertyScript(ITProperty property, ITPrompt Prompt, ITValidationFileReader ValFileRdr, Dictionary<string, string> listVars, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delProgressDelegate, bool bNewDebug)
		{
			string sResult = "";

			TalnoVikDebug newDebug = _Debugger;
			if (property != null)
				if (property.PropertyScript != null)
					if (property.PropertyScript.Length > 0)
					{
						ITProperty lastProperty = null;
						if (newDebug != null)
							lastProperty = newDebug.CurrentProperty;
						SetupScriptDebugger(property, true, newDebug);

						// A fresh engine per call; only GlobalVariables and the program objects
						// carry state between scripts.
						TalnoVik.TalnoVik engine = new TalnoVik.TalnoVik();

						// Only pass the prompt along if passed; otherwise use stored prompt
						if (Prompt == null)
							Prompt = _ClientActivePrompt;

						// Reset binds the script to the shared globals, this program, the chosen
						// prompt, the owning property and the debugger.
						engine.Reset(property.PropertyScript, GlobalVariables, this, Prompt, property, newDebug);
						// The engine's own validation-file reader is kept aside while the caller's
						// reader, which may be null, is used. It is put back after the run.
						ITValidationFileReader ourValRdr = engine.ValFileReader;
						engine.ValFileReader = ValFileRdr;

						if(delProgressDelegate != null)
							engine.delBackgroundProgress = delProgressDelegate;

						// set any 'local' prog script vars prior to executing other scripts, if any are passed in
						if (listVars != null)
							foreach (System.Collections.Generic.KeyValuePair<string, string> local_var in listVars)
								engine.LocalVariables.AssignVariable(local_var.Key, local_var.Value);

						engine.ExecuteScript(ref sResult);

						// A script that forces an exit hands its engine and reason to the
						// hardware, which the hardware keeps through SetResumeScriptEngine.
						if (engine.ForceExit)
							(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware as ITHardwareBase).SetResumeScriptEngine(engine, engine.ForceExitReason);

						// Passing false restores the previous property without writing another
						// label to the log.
						SetupScriptDebugger(lastProperty, false, newDebug);
						engine.ValFileReader = ourValRdr;
					}

			return sResult;
		}

        /// <summary>
        /// Sets a design-time property through a dotted name. "Prompt.Property" goes to the prompt
        /// found in the main list, then the subprompt list. Three or more parts need a
        /// multi-prompt. Its second part is either an element that stands for a subprompt, in which
        /// case the name is rewritten and resolved again, or an element whose property is set. A
        /// single part returns false.
        /// </summary>
        public virtual bool SetProperty(string strVariableName, string strValue)
        {
            bool bRetVal = false;

            string[] strLevel = strVariableName.Split(new char[] { ('.') });
            if (strLevel.GetLength(0) == 2)
            {
                ITPrompt tempPrompt = (ITPrompt)listPrompts.FindPromptByName(strLevel[0]);
                if (tempPrompt == null)
                    tempPrompt = (ITPrompt)listSubPrompts.FindPromptByName(strLevel[0]);

                if (tempPrompt != null)
                {
                    bRetVal = tempPrompt.SetPromptProperty(strLevel[1], strValue);
                }
            }
            else if (strLevel.GetLength(0) >= 3)
            {
                ITMultiPrompt multiPrompt = listPrompts.FindPromptByName(strLevel[0]) as ITMultiPrompt;
                if (multiPrompt == null)
                    multiPrompt = listSubPrompts.FindPromptByName(strLevel[0]) as ITMultiPrompt;

                if (multiPrompt != null)
                {
                    string strSubpromptName = "";
                    if (strLevel.GetLength(0) > 3)
                    {
                        // With four or more parts, an element that maps to a subprompt redirects
                        // the call. Suppose element "Box" maps to subprompt "SP": then
                        // "Main.Box.Name.Text" becomes "SP.Name.Text" and is resolved again.
                        if (multiPrompt.IsElementASubprompt(strLevel[1], ref strSubpromptName))
                        {
                            string strNewVariableName = strSubpromptName;
                            for (int i = 2; i < strLevel.GetLength(0); i++)
                            {
                                strNewVariableName += ".";
                                strNewVariableName += strLevel[i];
                            }
                            bRetVal = SetProperty(strNewVariableName, strValue);
                        }
                        else
                        {
                            // Four or more parts give the element, a middle part and the property
                            // name; any part after the fourth is not passed on.
                            string strLevel1 = strLevel[1];
                            string strLevel2 = "";
                            string strLevel3 = "";
                            if (strLevel.Count() > 3)
                            {
                                strLevel2 = strLevel[2];
                                strLevel3 = strLevel[3];
                            }
                            else
                            {
                                strLevel3 = strLevel[2];
                            }
                            bRetVal = multiPrompt.SetElementProperty(strLevel1, strLevel2, strLevel3, strValue);
                        }
                    }
                    else
                    {
                        // Exactly three parts, such as "Main.Qty.Width", give element "Qty", an
                        // empty middle part and property "Width".
                        string strLevel1 = strLevel[1];
                        string strLevel2 = "";
                        string strLevel3 = "";
                        if (strLevel.Count() > 3)
                        {
                            strLevel2 = strLevel[2];
                            strLevel3 = strLevel[3];
                        }
                        else
                        {
                            strLevel3 = strLevel[2];
                        }
                        bRetVal = multiPrompt.SetElementProperty(strLevel1, strLevel2, strLevel3, strValue);
                    }
                }
            }
            return bRetVal;
        }
        /// <summary>
        /// Reads a property through the same dotted-name routing as SetProperty. The value comes
        /// back in strValue, and the result is false when no prompt or element takes the name.
        /// </summary>
        public virtual bool GetProperty(string strVariableName, ref string strValue)
        {
            bool bRetVal = false;

            string[] strLevel = strVariableName.Split(new char[] { ('.') });
            if (strLevel.GetLength(0) == 2)
            {
                ITPrompt tempPrompt = (ITPrompt)listPrompts.FindPromptByName(strLevel[0]);
                if (tempPrompt == null)
                    tempPrompt = (ITPrompt)listSubPrompts.FindPromptByName(strLevel[0]);

                if (tempPrompt != null)
                {
                    bRetVal = tempPrompt.GetPromptProperty(strLevel[1], ref strValue);
                }
            }
            else if (strLevel.GetLength(0) >= 3)
            {
                ITMultiPrompt multiPrompt = listPrompts.FindPromptByName(strLevel[0]) as ITMultiPrompt;
                if (multiPrompt == null)
                    multiPrompt = listSubPrompts.FindPromptByName(strLevel[0]) as ITMultiPrompt;

                if (multiPrompt != null)
                {
                    string strSubpromptName = "";
                    if (strLevel.GetLength(0) > 3)
                    {
                        // The subprompt redirect only happens with four or more parts, as in
                        // SetProperty.
                        if (multiPrompt.IsElementASubprompt(strLevel[1], ref strSubpromptName))
                        {
                            string strNewVariableName = strSubpromptName;
                            for (int i = 2; i < strLevel.GetLength(0); i++)
                            {
                                strNewVariableName += ".";
                                strNewVariableName += strLevel[i];
                            }
                            bRetVal = GetProperty(strNewVariableName, ref strValue);
                        }
                        else
                        {
                            string strLevel1 = strLevel[1];
                            string strLevel2 = "";
                            string strLevel3 = "";
                            if (strLevel.Count() > 3)
                            {
                                strLevel2 = strLevel[2];
                                strLevel3 = strLevel[3];
                            }
                            else
                            {
                                strLevel3 = strLevel[2];
                            }
                            bRetVal = multiPrompt.GetElementProperty(strLevel1, strLevel2, strLevel3, ref strValue);
                        }
                    }
                    else
                    {
                        string strLevel1 = strLevel[1];
                        string strLevel2 = "";
                        string strLevel3 = "";
                        if (strLevel.Count() > 3)
                        {
                            strLevel2 = strLevel[2];
                            strLevel3 = strLevel[3];
                        }
                        else
                        {
                            strLevel3 = strLevel[2];
                        }
                        bRetVal = multiPrompt.GetElementProperty(strLevel1, strLevel2, strLevel3, ref strValue);
                    }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Sets a response by dotted name. Unlike the property setters, the whole split array is
        /// passed to the prompt. The subprompt redirect is tried as soon as there are three parts,
        /// so "Main.Box.Qty" with "Box" mapped to "SP" becomes "SP.Qty", which the two-part branch
        /// then handles.
        /// </summary>
        public virtual bool SetResponse(string strVariableName, string strValue)
        {
            bool bRetVal = false;

            string[] strLevel = strVariableName.Split(new char[] { ('.') });
            if (strLevel.GetLength(0) == 2)
            {
                ITPrompt tempPrompt = (ITPrompt)listPrompts.FindPromptByName(strLevel[0]);
                if (tempPrompt == null)
                    tempPrompt = (ITPrompt)listSubPrompts.FindPromptByName(strLevel[0]);

                if (tempPrompt != null)
                    bRetVal = tempPrompt.SetResponse(strLevel, strValue);
            }
            else if (strLevel.GetLength(0) >= 3)
            {
                ITMultiPrompt multiPrompt = listPrompts.FindPromptByName(strLevel[0]) as ITMultiPrompt;
                if (multiPrompt == null)
                    multiPrompt = listSubPrompts.FindPromptByName(strLevel[0]) as ITMultiPrompt;
                if (multiPrompt != null)
                {
                    string strSubpromptName = "";
                    if (strLevel.GetLength(0) > 2)
                    {
                        if (multiPrompt.IsElementASubprompt(strLevel[1], ref strSubpromptName))
                        {
                            string strNewVariableName = strSubpromptName;
                            for (int i = 2; i < strLevel.GetLength(0); i++)
                            {
                                strNewVariableName += ".";
                                strNewVariableName += strLevel[i];
                            }
                            bRetVal = SetResponse(strNewVariableName, strValue);
                        }
                        else
                        {
                            bRetVal = multiPrompt.SetResponse(strLevel, strValue);
                        }
                    }
                    else
                    {
                        bRetVal = multiPrompt.SetResponse(strLevel, strValue);
                    }
                }
            }
            return bRetVal;
        }
        /// <summary>
        /// Reads a response through the same routing as SetResponse. A name without a dot is
        /// checked, ignoring case, against "alias" and answered with the device alias; any other
        /// single-part name returns false.
        /// </summary>
        public virtual bool GetResponse(string strVariableName, ref string strValue)
        {
            bool bRetVal = false;

            string[] strLevel = strVariableName.Split(new char[] { ('.') });
            if (strLevel.GetLength(0) == 2)
            {
                ITPrompt tempPrompt = (ITPrompt)listPrompts.FindPromptByName(strLevel[0]);
                if (tempPrompt == null)
                    tempPrompt = (ITPrompt)listSubPrompts.FindPromptByName(strLevel[0]);

                if (tempPrompt != null)
                    bRetVal = tempPrompt.GetResponse(strLevel, ref strValue);
            }
            else if (strLevel.GetLength(0) >= 3)
            {
                ITMultiPrompt multiPrompt = listPrompts.FindPromptByName(strLevel[0]) as ITMultiPrompt;
                if (multiPrompt == null)
                    multiPrompt = listSubPrompts.FindPromptByName(strLevel[0]) as ITMultiPrompt;
                if (multiPrompt != null)
                {
                    string strSubpromptName = "";
                    if (strLevel.GetLength(0) > 2)
                    {
                        if (multiPrompt.IsElementASubprompt(strLevel[1], ref strSubpromptName))
                        {
                            string strNewVariableName = strSubpromptName;
                            for (int i = 2; i < strLevel.GetLength(0); i++)
                            {
                                strNewVariableName += ".";
                                strNewVariableName += strLevel[i];
                            }
                            bRetVal = GetResponse(strNewVariableName, ref strValue);
                        }
                        else
                        {
                            bRetVal = multiPrompt.GetResponse(strLevel, ref strValue);
                        }
                    }
                    else
                    {
                        bRetVal = multiPrompt.GetResponse(strLevel, ref strValue);
                    }
                }
            }
            else
            {
                ITHardwareBase myHardware = (ITHardwareBase)NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware;
                // Returns true even when no hardware object exists; in that case strValue keeps
                // whatever the caller passed in.
                if (strVariableName.ToLower() == "alias")
                {
                    if (myHardware != null)
                        strValue = myHardware.DeviceAlias;
                    bRetVal = true;
                }
            }
            return bRetVal;
        }
        /// <summary>
        /// Sets a lookup on the prompt named by the first part, searching main prompts then
        /// subprompts. The whole split array goes to the prompt, with no multi-prompt or subprompt
        /// routing.
        /// </summary>
        public virtual bool SetLookup(string strVariableName, string strValue)
        {
            bool bRetVal = false;

            string[] strLevel = strVariableName.Split(new char[] { ('.') });
            if (strLevel.GetLength(0) >= 2)
            {
                ITPrompt tempPrompt = (ITPrompt)listPrompts.FindPromptByName(strLevel[0]);
                if (tempPrompt == null)
                    tempPrompt = (ITPrompt)listSubPrompts.FindPromptByName(strLevel[0]);

                if (tempPrompt != null)
                    bRetVal = tempPrompt.SetLookup(strLevel, strValue);
            }
            return bRetVal;
        }
        /// <summary>
        /// Reads a lookup through the same routing as SetLookup, returning the value in strValue.
        /// </summary>
        public virtual bool GetLookup(string strVariableName, ref string strValue)
        {
            bool bRetVal = false;

            string[] strLevel = strVariableName.Split(new char[] { ('.') });
            if (strLevel.GetLength(0) >= 2)
            {
                ITPrompt tempPrompt = (ITPrompt)listPrompts.FindPromptByName(strLevel[0]);
                if (tempPrompt == null)
                    tempPrompt = (ITPrompt)listSubPrompts.FindPromptByName(strLevel[0]);

                if (tempPrompt != null)
                    bRetVal = tempPrompt.GetLookup(strLevel, ref strValue);
            }
            return bRetVal;
        }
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
            ClientDebuggerMessage(strMessage, null, -1, level);
        }
        /// <summary>
        /// Carriage returns and line feeds each become a space, so "a\r\nb" is logged as "a  b" on
        /// one line. Nothing is written when no debugger is attached.
        /// </summary>
        public void ClientDebuggerMessage(string strMessage, ITProperty prop, int line, TalnoVikDebug.OutputLogLevel level)
        {
            if (_Debugger != null)
                _Debugger.AddOutputMessage(strMessage.Replace('\r', ' ').Replace('\n', ' '), prop, line, level);
        }

        /// <summary>
        /// Builds the output field map. Each prompt not marked DoNotStore adds its fields first,
        /// then three fixed fields are appended under the keys Timestamp, Alias and ProgramVersion,
        /// using the configured names and widths 20, 40 and 20. An exception is logged and the map
        /// built so far is returned.
        /// </summary>
        internal Elements.ZOrderedDictionary ClientGetFieldMapping()
        {
            Elements.ZOrderedDictionary fields = new Elements.ZOrderedDictionary();
            try
            {
                foreach (ITPrompt prompt in listPrompts)
                {
                    if (!prompt.DoNotStore.DesignValue)
                        prompt.GetFieldMapping(ref fields);
                }
                // Add device dependent items

                Elements.ITInput.ITInputNameSize item = new Elements.ITInput.ITInputNameSize();
                item.Name = Timestamp.DesignValue;
                item.Width = 20;
                fields.Add("Timestamp", item);

                item = new Elements.ITInput.ITInputNameSize();
                item.Name = Alias.DesignValue;
                item.Width = 40;
                fields.Add("Alias", item);

                item = new Elements.ITInput.ITInputNameSize();
                item.Name = ProgramVersionField.DesignValue;
                item.Width = 20;
                fields.Add("ProgramVersion", item);
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            return fields;
        }

        // ITB Path Helpers
        public string GetITBDirectory()
        {
            // Returns "" when no program path is set or the path cannot be parsed; callers then
            // combine paths against an empty directory.
            string strPath = "";
            try
            {
                if (sProgramFullPath.Trim().Length > 0)
                    strPath = Path.GetDirectoryName(sProgramFullPath);
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            return strPath;
        }
        /// <summary>
        /// Places a file name in the program directory. With the ITB at "C:\Progs\Inv.itb", source
        /// "D:\data\list.csv" gives "C:\Progs\list.csv" when bReplaceExistingPath is true and stays
        /// unchanged when it is false. A bare "list.csv" is always moved into "C:\Progs". Any
        /// exception returns "" and sends its message to the debugger.
        /// </summary>
        public string ConvertPathToITBPath(string strSourcePath, bool bReplaceExistingPath)
        {
            string strNewPath = "";
            try
            {
                string strDirectory = GetITBDirectory();
                // When the program directory uses forward slashes, the source is converted to
                // match before it is split.
                if (strDirectory.IndexOf('/') >= 0)
                    strSourcePath = strSourcePath.Replace('\\', '/');
                string strSourceDirectory = "";
                if (strSourcePath.Trim().Length > 0)
                    strSourceDirectory = Path.GetDirectoryName(strSourcePath);
                string strSourceFileName = Path.GetFileName(strSourcePath);
                if (bReplaceExistingPath || (strSourceDirectory.Length == 0))
                {
                    strNewPath = Path.Combine(strDirectory, strSourceFileName);
                }
                else
                {
                    strNewPath = strSourcePath;
                }
            }
            catch (Exception ex)
            {
                ClientDebuggerMessage(ex.Message);
            }
            return strNewPath;
        }
        /// <summary>
        /// True only when the file's own directory equals the program directory, compared as full
        /// paths without case and with trailing backslashes trimmed. A file in a subdirectory, such
        /// as "C:\Progs\data\x.csv" for "C:\Progs", gives false, as does an unset program path.
        /// </summary>
        public bool IsFileInITBPath(string strPath)
        {
            bool bRetVal = false;
            try
            {
                string strDirectory = GetITBDirectory();
                if (strDirectory.Trim().Length > 0)
                {
                    string strPath1 = Path.GetFullPath(Path.GetDirectoryName(strPath)).TrimEnd('\\');
                    string strPath2 = Path.GetFullPath(strDirectory).TrimEnd('\\');
                    if (string.Compare(strPath1, strPath2, StringComparison.OrdinalIgnoreCase) == 0)
                        bRetVal = true;
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            return bRetVal;
        }

        // Load / Save Methods
        public bool Load(string strFileName, bool bProgramOnly)
        {
            // Loads the program file itself; passing "" means no saved-state file is used.
            return Load(strFileName, "", bProgramOnly);
        }
        /// <summary>
        /// Loads an ITB archive. The root must be PriroVoITB followed by Program. Named
        /// properties load in place and the saved DesignerVersion is ignored. Other child elements
        /// are loaded as sub-archives by name, and unknown ones are skipped. With bProgramOnly,
        /// reading stops at the first non-property element, so properties stored after it are not
        /// loaded. A saved-state file, when given, is read instead of the program file, while the
        /// program paths still point to the program. Returns false on a bad root or any exception.
        /// </summary>
        public bool Load(string strFileName, string strSavedStateFileName, bool bProgramOnly)
        {
            bool bRetVal = false;
            try
            {
                // The program name and path are set before the archive is opened, so they change
                // even when the load fails.
                sProgramFileName = Path.GetFileNameWithoutExtension(strFileName);
                sProgramFullPath = strFileName;

                string strArchiveName = strFileName;
                if (strSavedStateFileName.Length > 0)
                    strArchiveName = strSavedStateFileName;

                Archiver.ArchiverLoad archive = new Archiver.ArchiverLoad();
                if (archive.OpenArchive(strArchiveName))
                {
                    // Only the read flag is taken from the archive, before any element is read.
                    bLoadedFromCompressedProgram = archive.bLoadedFromCompressedProgram;
                    string strElement = archive.GetNextElement();
                    if (strElement == ITBRootNode)
                    {
                        strElement = archive.GetNextElement(true);
                        if (strElement == ProgramNode)
                        {
                            do
                            {
                                strElement = archive.GetNextElement(true);
                                // An empty element name ends the do loop, so the archive is read
                                // to its end unless bProgramOnly breaks out earlier.
                                if (strElement.Length > 0)
                                {
                                    ITProperty property = listSaveLoadProperties.GetPropertyByName(strElement);
                                    if (property != null)
                                    {
                                        property.LoadProperty(archive);
                                    }
                                    else if (strElement == DesignerVersion.PropertyName)
                                        ;
                                    else
                                    {
                                        // Any non-property element stops the loop here, so
                                        // collections are left unloaded in this mode, yet Load
                                        // still returns true.
                                        if (bProgramOnly)
                                            break;
                                        // Each collection is read from its own sub-archive, which
                                        // is closed after its case, so one element's reading does
                                        // not move into the next.
                                        Archiver.ArchiverLoad sub_archive = archive.CreateFromElement();
                                        if (sub_archive != null)
                                        {
                                            switch (strElement)
                                            {
                                                case "ProgramLicense":
                                                    License.Load(sub_archive);
                                                    break;
                                                case "GPSTrackingCfg":
                                                    gpsTrackingCfg.Load(sub_archive);
                                                    break;
                                                case "GlobalScripts":
                                                    listGlobalScripts.Load(sub_archive);
                                                    break;
                                                case "ValidationFileList":
                                                    listValFiles.Load(sub_archive);
                                                    break;
                                                case "SupportFileList":
                                                    listSupportFiles.Load(sub_archive);
                                                    break;
                                                case "PrintFileList":
                                                    listPrintFiles.Load(sub_archive);
                                                    break;
                                                case "RemoteScriptList":
                                                    listRemoteScripts.Load(sub_archive);
                                                    break;
                                                case "StringTable":
                                                    stringTable.Load(sub_archive);
                                                    break;
												case "CustomOutputList":
													this.CustomOutputOrder.Load(sub_archive);
													break;
                                                case "ReportList":
                                                    listReports.Load(sub_archive);
                                                    break;
                                                // Prompts are appended in archive order, so the
                                                // first saved prompt becomes prompt 0, the start
                                                // prompt. Loading into an object that already holds
                                                // prompts adds to them.
                                                case "Prompt":
													ITPrompt prompt = ITPrompt.ClassFactory(this, sub_archive);
                                                    PruneLayouts.PruneLayoutsFromPrompt(prompt);
                                                    if (prompt != null)
                                                        listPrompts.AppendPrompt(prompt);
                                                    break;
                                                case "SubPrompt":
													ITPrompt subprompt = ITPrompt.ClassFactory(this, sub_archive);
                                                    PruneLayouts.PruneLayoutsFromPrompt(subprompt);
                                                    if (subprompt != null)
                                                        listSubPrompts.AppendPrompt(subprompt);
                                                    break;
                                                default:
                                                    // An unrecognized element is skipped as a whole, so
                                                    // unknown data does not stop the load.
                                                    sub_archive.Skip();
                                                    break;
                                            }

                                            sub_archive.CloseArchive();
                                        }
                                    }
                                }
                            } while (strElement != "");
                            bRetVal = true;
                        }
                    }
                    // Closed only when OpenArchive succeeded; a failed open leaves bRetVal false.
                    archive.CloseArchive();
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            return bRetVal;
        }

        /// <summary>
        /// Writes one collected-data record. The optional validation applies only when not
        /// initializing and a prompt is active; an invalid element returns false. Each stored
        /// prompt writes its response, then Alias, Timestamp and ProgramVersion are added and the
        /// record is finished. Exceptions are logged and return false.
        /// </summary>
        public bool ClientSaveCollectedDataRecord(bool bValidateCurrentPrompt, bool bInitializeOnly)
        {
            bool bRetVal = false;
            try
            {
                if (bValidateCurrentPrompt && !bInitializeOnly && _ClientActivePrompt != null)
                {
                    EvneNex.Elements.ITInput invalidElement = _ClientActivePrompt.ValidateElementsOnPrompt() as EvneNex.Elements.ITInput;
                    if (invalidElement != null)
                        return false;
                }

				// The store is created on first use and then kept for the rest of this object's
				// life.
				if (_CollectedData == null)
				{
					_CollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
				}

                // An unregistered program may hold at most ten records for this name and
                // directory. At ten or more a demo-limit message is shown and true is returned
                // without writing, so callers treat it as saved.
                if (!this.License.RegisteredProgram)
                {
                    int numSaveRecs = _CollectedData.CountCollect(sProgramFileName, GetITBDirectory(), new ITValidationMatchList());
                    if (numSaveRecs >= 10)
                    {
                        string strWinText = LandaTro.LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.TenRecordsSaved, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientLanguage);
                        string strWinTitle = LandaTro.LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.DemoLimitReached, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientLanguage);
                        string strOKText = LandaTro.LanguageFile.GetLanguageString(this, LanguageFile.LanguageStrings.OK, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientLanguage);
                        (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware as ITHardwareBase).NotifyMessage(strWinText, strWinTitle, strOKText, "");
                        return true;
                    }
                }

                // Each record is started under the program name and directory, the same key that
                // CountCollect and DeleteCollectedFile use.
                _CollectedData.StartCollectedDataRecord(sProgramFileName, GetITBDirectory());


                // A failing prompt is logged, and the record is still finished with the fields
                // gathered so far plus the three fixed fields.
                try
                {
                    foreach (ITPrompt prompt in listPrompts)
                    {
                        if (!prompt.DoNotStore.DesignValue)
                            prompt.SaveResponse(_CollectedData, bInitializeOnly);
                    }
                }
                catch (Exception ex)
                {
                    NorsaTec.ErrorLogging.LogException(ex);
                }

                {
                    // The default format yields 14 digits, such as "yyyyMMddHHmmss"; the
                    // milliseconds format appends "fff" for 17 digits.
                    string format = "yyyyMMddHHmmss";
                    if (TimestampFormat.DesignValue == ITGlobalEnums.TimestampFormats.TimestampMilliseconds)
                        format = "yyyyMMddHHmmssfff";

                    DateTime dateTime = DateTime.Now;
                    // The timestamp uses UTC only when TimestampUTC is set, and local time
                    // otherwise.
                    if (TimestampUTC.DesignValue)
                        dateTime = DateTime.UtcNow;

                    _CollectedData.AddFieldToCollectedDataRecord("Alias", NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.DeviceAlias);
                    _CollectedData.AddFieldToCollectedDataRecord("Timestamp", dateTime.ToString(format));
                    // The ProgramVersion field is filled from the ITBVersion design value, not
                    // from the ProgramVersion property.
                    _CollectedData.AddFieldToCollectedDataRecord("ProgramVersion", ITBVersion.DesignValue);

                    // bInitializeOnly is passed through, so the store decides whether this call
                    // prepares a record or completes one.
                    bRetVal = _CollectedData.FinishCollectedDataRecord(bInitializeOnly);
                }

            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            return bRetVal;
        }
        /// <summary>
        /// Deletes the collected data for this program name and directory, creating the store first
        /// if no record has been saved yet.
        /// </summary>
        public void ClientDeleteCollectedData()
        {
			if (_CollectedData == null)
				_CollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
            _CollectedData.DeleteCollectedFile(sProgramFileName, GetITBDirectory());
        }

		/// <summary>
		/// Lists the saved field names: those of each prompt not marked DoNotStore, in prompt
		/// order, followed by Timestamp, Alias and ProgramVersion. An exception is logged and the
		/// list built so far is returned.
		/// </summary>
		public List<String> ClientGetSaveFieldList()
		{
			List<String> list = new List<String>();
			try
			{
				foreach (ITPrompt prompt in listPrompts)
				{
					if (!prompt.DoNotStore.DesignValue)
						prompt.GetSaveFieldList(ref list);
				}
				list.Add("Timestamp");
				list.Add("Alias");
				list.Add("ProgramVersion");
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}
			return list;
		}
		/// <summary>
		/// Lists the image fields of stored prompts only; unlike the save list, no fixed fields are
		/// appended.
		/// </summary>
		public List<String> ClientGetImageFieldList()
		{
			List<String> list = new List<String>();
			try
			{
				foreach (ITPrompt prompt in listPrompts)
				{
					if (!prompt.DoNotStore.DesignValue)
						prompt.GetImageFieldList(ref list);
				}
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}
			return list;
		}
    }
}
