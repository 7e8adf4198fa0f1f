/*
 * Platform-neutral hardware layer. One instance, published through GlobalHardware, carries device
 * and screen state, the port, socket, scanner and GPS objects, and virtual methods that platform
 * subclasses override. Most defaults do nothing or return failure, zero or empty values. The few
 * with behaviour forward to other objects: starting GPS collection, closing every open connection
 * on shutdown, handing a prompt jump to the program, and pinging through the socket client.
 */
using System;
using System.Collections.Generic;
using EvneNex;

namespace NorsaTec.ITHardwareBase
{
	public class ITHardwareBase
	{
        /// <summary>
        /// Values are implicit from 0: StandardClient 0, AlternateHttpClient 1, BatchProxyClient 2.
        /// </summary>
        public enum OmniClientEnum { StandardClient = 0, AlternateHttpClient, BatchProxyClient };

        /// <summary>
        /// Read through PowerModeOn below.
        /// </summary>
        protected enum PowerDownModes { Standard = 0, Unattended, AlwaysOn };

        // Hardware cross reference
        private static ITHardwareBase _instance = null;
        /// <summary>
        /// Plain static slot with no locking or lazy creation; it stays null until assigned, and
        /// the GPS threads, filter and Bluetooth list read it without checking for null.
        /// </summary>
        public static ITHardwareBase GlobalHardware { get { return _instance; } set { _instance = value; } }

        // Hardware properties
        public int ScreenWidth = 0;
        public int ScreenHeight = 0;
        public int ClientWidth = 0;
        public int ClientHeight = 0;
        public int TerminalID = 0;

        public bool ValidationFailed = false;
        public string ValidationFailedElement = "";
        public string ValidationFailedMessage = "";

        public char LastKeypress = ' ';
        public string LastSymbology = "";
        public string LastScan = "";
        public string LastSource = "";

        // Platform and Version
        public int Platform = 0;

        public string ITBDirectory = "";
        public string DeviceAlias_Config = "";
        /// <summary>
        /// Written into every GPS track line as the device column.
        /// </summary>
        public string DeviceAlias = "Alias";
        public string DeviceUniqueID = "1234567";
        public string CurrentLayoutDisplayName = "";
        public int CurrentScaleFactor = 1;
        /// <summary>
        /// Updated by SetFullscreenMode.
        /// </summary>
        public ITGlobalEnums.FullScreenMode CurrentScreenMode = ITGlobalEnums.FullScreenMode.Disabled;
        public string UtilitiesPassword = "";
        public LanguageFile.Language ClientLanguage = null;
        public string CurrentLanguage = "";
        public bool Fullscreen = false;
        public bool SingleAppMode = false;

        public string RASConnection = "";
        public string OMNIServerAddress_Config = "";
        public string OMNIServerAddress = "";
        public OmniClientEnum OmniClientType = OmniClientEnum.StandardClient;
        public int OmniClientConnectionCache = 5;
        /// <summary>
        /// The GPS send thread sends only when this is not null.
        /// </summary>
        public NorsaTec.ITSNOmniClient.ITSNOmniClient OmniClient = null;
        
        /// <summary>
        /// Created empty with the instance; nothing here fills it.
        /// </summary>
        public Dictionary<string, string> TTFFontDictionary = new Dictionary<string, string>();

        // Scanner objects 
        internal MfgBase.BarcodeScannerBase HardwareScanner = null;
        internal MfgBase.BarcodeScannerBase ZXingScanner = null;
        internal ImageCapture.ImageCaptureBase HardwareImageCapture = null;
        internal ImageCapture.ImageCaptureBase CameraImageCapture = null;

        // GPS Utility
        internal NorsaTec.GPS.ITGPSBase GPS = null;

        // hardware class streams for ports
        internal SocketClient.SocketClient HardwareSocket = new SocketClient.SocketClient();
        /// <summary>
        /// Created with the instance and closed by CloseAllConnections.
        /// </summary>
        internal SerialPort.SerialPortList SerialPorts = new SerialPort.SerialPortList();
        /// <summary>
        /// Its Open asks CreateBluetoothSPP for a port object, so with the default here every open
        /// fails.
        /// </summary>
        internal BluetoothSPP.BluetoothSPPList BluetoothSPPPorts = new BluetoothSPP.BluetoothSPPList();


        #region Virtual functions

		internal virtual void LoadPrivateFonts() {}

        internal virtual void ReleasePrivateFonts() {}

		// kills hardware functions
		internal virtual void DeinitializeHardware() {}

		// forms handling
		internal virtual void StartDataCollection(ITProgramCore Program) {
            // Only the GPS is started here; with GPS unset, starting collection does nothing.
            if (GPS != null) { GPS.DataCollectionStart(Program); }
        }

        internal virtual void ShutdownDataCollection(object Container, bool bUsePassword, bool bRestart)
        {
            // The base ignores its arguments and only closes connections.
            CloseAllConnections();
        }

        /// <summary>
        /// Closes serial ports, Bluetooth ports and the socket, then stops GPS data collection;
        /// Bluetooth ports are closed and removed from their list.
        /// </summary>
        internal void CloseAllConnections()
        {
            //Close any open serial ports
            SerialPorts.ClosePorts();

            //Close any open bluetooth spp ports
            BluetoothSPPPorts.ClosePorts();

            // close any opened sockets
            HardwareSocket.CloseSocket();

            // GPS is optional, so it is checked before stopping collection.
            if (GPS != null)
            {
                GPS.DataCollectionStop();
            }
        }

        internal virtual void SetCurrentActivePrompt(object Container, EvneNex.Prompts.ITPrompt prompt) {}
		
		internal virtual void CreateControl(EvneNex.Elements.ITElement element, object Container) {}
		
		internal virtual void AfterControlsCreated(object Container) {}
		
		internal virtual void DestroyControl(object Control) {}
		
		internal virtual void AfterControlsDestroyed(object Container) {}
		
		internal virtual void ForceRedraw(object Container) {}

		internal virtual System.Drawing.Size GetContainerSize(object Container) { return new System.Drawing.Size(0, 0); }
		
		internal virtual void SetFullscreenMode(ITGlobalEnums.FullScreenMode Mode) {
            // The base only records the requested mode.
            CurrentScreenMode = Mode;
        }

        internal virtual bool ForceScreenOrientation(ITGlobalEnums.ForceScreenOrientations Orientation) { return false; }

        internal virtual void ForceScreenResize(object Container) {}

		// OS Functions
		public virtual int NotifyMessage(string strText, string strCaption, string strButton1, string strButton2) { return 1; }

        /// <summary>
        /// The default returns 1 without showing anything.
        /// </summary>
        public virtual int NotifyDialogBox(ITProgramCore Program, string strSubPromptName, string strCaption, string strLayout) { return 1; }

        public virtual void NotifyNotification(ITProgramCore Program, string strText) { }
		
		internal virtual int NotifyTrace(TalnoVik.TalnoVikDebug Debugger, string strText) { return 1; }

        internal virtual int NotifyTrace(TalnoVik.TalnoVikDebug Debugger, int iLine, string strText) { return 1; }
		
		internal virtual int NotifyBreak(TalnoVik.TalnoVikDebug Debugger) { return 1; }
		
		internal virtual void NotifyWaitCursor(bool bSet) {}
		
		internal virtual int NotifyGoToPrompt(ITProgramCore Program, string strPrompt, bool bValidate) {
            // The base performs the jump directly through the program and always reports 1.
            Program.ClientGoToPrompt(strPrompt, bValidate); 
            return 1;
        }

        internal virtual void NotifyTone(ITProgramCore Program, int FrequencyHz, int DurationMS, int VolumePercent, bool Async) { }

        internal virtual void NotifyPlaySound(ITProgramCore Program, string strWAVFile, bool Async) { }

        public virtual void VoiceSayString(string strStringToSpeak, bool bAsync) { }

        internal virtual void NotifyAllKeys(bool bSet) {}
		
		internal virtual void NotifyMinimizeProgram(ITProgramCore Program) {}
		
		internal virtual int NotifyGetKeyboardMode(ITProgramCore Program) { return 3; }
		
		internal virtual void NotifySetKeyboardMode(ITProgramCore Program, int iMode) {}
		
		internal virtual int NotifyGetActiveSyncStatus(ITProgramCore Program) { return 0; }
		
		internal virtual void NotifySetPromptBackground(ITProgramCore Program, System.Drawing.Color colorBackground) {}
		
		internal virtual void NotifyFlashPromptBackground(ITProgramCore Program, System.Drawing.Color colorBackground, int iTimes, int iInterval) {}
		
		internal virtual void NotifySetStatusBarColor(ITProgramCore Program, System.Drawing.Color colorStatus) { }

        internal virtual void NotifyFlashLEDs(ITProgramCore Program) { }

        internal virtual void NotifySetBacklightMode(ITProgramCore Program, int iMode) { }

        internal virtual int OtherCallITB(ITProgramCore Program, string strITB) { return 0; }
		
		internal virtual string OtherShell(ITProgramCore Program, string strCommandLine, bool bNoWait) { return ""; }

		// DLL calls
		internal virtual IntPtr LoadDLL(string strDLL) { return IntPtr.Zero; }
		
		internal virtual void ReleaseDLL(IntPtr ptrDLL) {}
		
        /// <summary>
        /// The default returns 0 and leaves strResult unchanged.
        /// </summary>
        internal virtual int CallDLL(IntPtr ptrDLL, string strFunctionName, string strParameter, ref string strResult) { return 0; }

        internal virtual string CallIntentService(string strPackage, string strClass, string strData) { return ""; }

        // Power Related functions
        protected PowerDownModes _CurrentPowerdownMode = PowerDownModes.Standard;
        
        /// <summary>
        /// True whenever the power-down mode is anything other than Standard, that is Unattended or
        /// AlwaysOn.
        /// </summary>
        public bool PowerModeOn 
        {
            get
            {
                if (_CurrentPowerdownMode != PowerDownModes.Standard) { return true; }
                return false;
            }
        }
		
		/// <summary>
		/// The base ignores the requested mode, so _CurrentPowerdownMode stays Standard and
		/// PowerModeOn stays false unless a subclass changes it.
		/// </summary>
		internal virtual void NotifySetPowerdownMode(ITProgramCore Program, int iMode) { }

        internal virtual void NotifyVibrate(ITProgramCore Program, int iDuration, int iRepeat) {}
		
		internal virtual void NotifyWarmBoot(ITProgramCore Program) {}

        // Wireless/Radio related functions
        internal virtual bool IsAssociated(ITProgramCore Program) { return false; }
		
		/// <summary>
		/// Together with the neighbouring radio queries, the defaults report no association, no
		/// registration and zero signal.
		/// </summary>
		internal virtual int GetWiFiSignalStrength(ITProgramCore Program) { return 0; }

        internal virtual bool IsGSMRegistered(ITProgramCore Program) { return false; }
		
		internal virtual int GetGSMSignalStrength(ITProgramCore Program) { return 0; }

        internal virtual int RadioGetMode(ITProgramCore Program) { return 0; }
		
		internal virtual void RadioSetMode(ITProgramCore Program, int iMode) {}
		
        /// <summary>
        /// Ping and latency checks go to the shared socket client, so platforms get them without
        /// overriding.
        /// </summary>
        internal virtual bool Ping(string strComputerName, out string strErrorMessage) { return HardwareSocket.Ping(strComputerName, out strErrorMessage); }

        internal virtual int PingLatency(string strComputerName, out string strErrorMessage) { return HardwareSocket.PingLatency(strComputerName, out strErrorMessage); }

        /// <summary>
        /// Network address and connection-type lookups return empty strings by default.
        /// </summary>
        internal virtual string GetGatewayAddress(string strDestinationAddress) { return ""; }

        internal virtual string GetDNSAddress(string strDestinationAddress) { return ""; }

		/// <summary>
		/// The default returns 1 without exiting.
		/// </summary>
		internal virtual int ExitProgram(ITProgramCore Program, bool bRestartProgram) { return 1; }
		
		internal virtual bool SetClock(DateTime dtClock) { return false; }

        internal virtual string GetConnectionType(string strDestinationAddress) { return ""; }

        internal virtual string GetIPAddress(string strDestinationAddress) { return ""; }

        internal virtual void ShowSIP(bool bShow) {}
		
		/// <summary>
		/// Storage, RAM and battery queries return 0 by default, which callers cannot tell apart
		/// from a real zero reading.
		/// </summary>
		internal virtual long StorageFreeSpace() { return 0; }
		
		internal virtual long StorageTotalSize() { return 0; }

        internal virtual long RAMFreeSpace() { return 0; }

        internal virtual long RAMTotalSize() { return 0; }

		internal virtual int BatteryLevel() { return 0; }

		internal virtual bool Cradled() { return false; }

        /// <summary>
        /// The default returns null, which BluetoothSPPList.Open treats as a failure to open.
        /// </summary>
        internal virtual NorsaTec.BluetoothSPP.BluetoothSPPBase CreateBluetoothSPP() { return null; }

        internal virtual bool SendToBluetoothSPP(string strPrinterName, byte[] baData) { return false; }

        /// <summary>
        /// The default is null rather than an empty dictionary, so callers have to check for null.
        /// </summary>
        internal virtual Dictionary<string, string> GetBluetoothDeviceList(bool bRunDiscovery) { return null; }

        internal virtual bool AirPrintFile(ITProgramCore Program, string strFileName) { return false; }

        /// <summary>
        /// Browser, map and call requests are ignored by default.
        /// </summary>
        internal virtual void OpenURLInBrowser(string strURL, bool bSeparateProcess) {}

        internal virtual void OpenMapToAddress(string strAddress) {}

        internal virtual void VoiceCall(string strPhoneNumber) {}

        /// <summary>
        /// Both e-mail methods report failure by default without sending.
        /// </summary>
        internal virtual bool SendEmailDefault(ITProgramCore Program, string strToAddress, string strCCAddress, string strSubject, string strBody, string strAttachment) { return false; }

        internal virtual bool SendEmailDirect(ITProgramCore Program, string strToAddress, string strCCAddress, string strFromAddress, string strServerAddress, int iServerPort, string strSubject, string strBody, bool bBodyIsFile, string strAttachment, string strUsername, string strPassword, string strDomain, bool bUseSSL) { return false; }

		internal virtual void SetGlobalTimerInterval(ITProgramCore Program, int iInterval) { }
		
		internal virtual void CollectedDataUpdated() {}
		
        internal virtual void ValidationFileUpdated(string strValFile) { }

        internal virtual void ScriptTableUpdated(string strTableName) { }

        internal virtual void ScriptListUpdated(string strListName) { }

        // Globalization
        internal virtual string GetTZOffsetMinutes() { return ""; }

        /// <summary>
        /// Time-zone queries return empty strings by default.
        /// </summary>
        internal virtual string GetTZName() { return ""; }

        internal virtual string GetTZAbbreviation() { return ""; }

        // Omni Updating
        internal enum OmniUpdateClientReturn { NoUpdateNeeded, UpdateNeeded, Error = 9 };

        /// <summary>
        /// The default reports Error, not NoUpdateNeeded.
        /// </summary>
        internal virtual OmniUpdateClientReturn UpdateClient(ITProgramCore Program, NorsaTec.ITSNOmniClient.ITSNOmniClient.FilesProgressDelegate delProgress, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress) { return OmniUpdateClientReturn.Error; }

        internal virtual string TestOmniServerConnection() { return ""; }

        // Remote Access Service(RAS)
        internal virtual bool RASConnect(string strConnectionName) { return false; }

        /// <summary>
        /// The RAS defaults report no connection.
        /// </summary>
        internal virtual bool RASStatus() { return false; }

        internal virtual void RASDisconnect() { }
        
        // Configuration
        public virtual void SaveConfiguration() { }

        // Security
        internal virtual string SHA2Hash(string strSource, int iDigest) { return ""; }

        // Script Resuming
        public enum ResumeScriptReasons { Message, DialogBox };
        /// <summary>
        /// Returns a new engine on every call; the base keeps nothing, and SetResumeScriptEngine
        /// discards what it is given.
        /// </summary>
        public virtual TalnoVik.TalnoVik GetResumeScriptEngine(ResumeScriptReasons reasons) { return new TalnoVik.TalnoVik(); }

        public virtual void SetResumeScriptEngine(TalnoVik.TalnoVik eng, ResumeScriptReasons reasons) { }
        #endregion
    }
}
