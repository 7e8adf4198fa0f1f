/*
 * Provides the base hardware layer, whose methods receive EvneNex program, prompt, element and
 * debugger objects, and exposes one shared instance through the static GlobalHardware property.
 * Almost every member is a virtual hook whose base body does nothing or returns a fixed default
 * such as 0, 1, false, an empty string, null or IntPtr.Zero, so real behavior comes from a derived
 * class that overrides it. The few members with logic tie the connection objects together:
 * StartDataCollection starts GPS, ShutdownDataCollection funnels into CloseAllConnections, and
 * Ping, PingLatency and NotifyGoToPrompt forward to the socket client or the program. Public
 * fields hold configuration and last-scan state that callers read and write directly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;

using MfgBase;
using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;
using TalnoVik;

using NorsaTec;
using NorsaTec.ImageCapture;
using NorsaTec.GPS;
using NorsaTec.DRAVEVEXOmniClient;
using NorsaTec.BluetoothSPP;
using NorsaTec.SocketClient;
using NorsaTec.SerialPort;

namespace NorsaTec.ITHardwareBase
{
    public class ITHardwareBase
    {
        //
        // class vars
        //

        private static ITHardwareBase _instance = null;

        /// <summary>
        /// Only Standard makes PowerModeOn false; Unattended and AlwaysOn both make it true.
        /// </summary>
        protected enum PowerDownModes
        {
            Standard,
            Unattended,
            AlwaysOn
        }

        /// <summary>
        /// The values are explicit, so an int can be cast to this enum; renumbering a member
        /// changes which client a given number selects.
        /// </summary>
        public enum OmniClientEnum
        {
            StandardClient = 0,
            AlternateHttpClient = 1,
            BatchProxyClient = 2,
        }

        //
        // Global configuration stuff
        //

        public char LastKeypress = ' ';

        public int ScreenWidth = 0;
        public int ScreenHeight = 0;
        public int ClientWidth = 0;
        public int ClientHeight = 0;

        public int TerminalID = 0;

        public bool ValidationFailed = false;
        public string ValidationFailedElement = "";
        public string ValidationFailedMessage = "";

        public string LastSymbology = "";
        public string LastScan = "";
        public string LastSource = "";
        public int Platform;

        public string ITBDirectory = "";
        public string DeviceAlias_Config = "";
        public string DeviceAlias = "Alias";
        public string DeviceUniqueID = "1234567";

        public EvneNex.ITGlobalEnums.FullScreenMode CurrentScreenMode;
        public string CurrentLayoutDisplayName = "";
        public int CurrentScaleFactor = 1;

        public string UtilitiesPassword = "";

        public string CurrentLanguage = "";
        public LanguageFile.Language ClientLanguage;

        public string RASConnection = "";

        public string OMNIServerAddress_Config = "";
        public string OMNIServerAddress = "";
        public bool Fullscreen;
        public bool SingleAppMode = false;
        public int OmniClientConnectionCache = 5;
        public OmniClientEnum OmniClientType = OmniClientEnum.StandardClient;
        public NorsaTec.DRAVEVEXOmniClient.DRAVEVEXOmniClient OmniClient = null;

        public Dictionary<string, string> TTFFontDictionary = new Dictionary<string, string>();

        /// <summary>
        /// These three connection objects are created with the instance and never set to null here,
        /// which is why CloseAllConnections calls them without null checks.
        /// </summary>
        internal NorsaTec.SocketClient.SocketClient HardwareSocket = new NorsaTec.SocketClient.SocketClient();
        internal NorsaTec.SerialPort.SerialPortList SerialPorts = new NorsaTec.SerialPort.SerialPortList();
        internal BluetoothSPPList BluetoothSPPPorts = new BluetoothSPPList();

        /// <summary>
        /// Scanner, image capture and GPS objects start null; only GPS is null-checked by the
        /// methods below, so code that uses the others must check first.
        /// </summary>
        internal BarcodeScannerBase HardwareScanner = null;
        internal BarcodeScannerBase ZXingScanner = null;
        internal ImageCaptureBase HardwareImageCapture = null;
        internal ImageCaptureBase CameraImageCapture = null;

        protected PowerDownModes _CurrentPowerdownMode = PowerDownModes.Standard;

        internal NorsaTec.GPS.ITGPSBase GPS = null;

        public static ITHardwareBase GlobalHardware
        {
            get { return _instance; }
            set { _instance = value; }
        }

        internal virtual void LoadPrivateFonts()
        {

        }

        internal virtual void ReleasePrivateFonts()
        {

        }

        internal virtual void DeinitializeHardware()
        {
        }

        /// <summary>
        /// The base starts only GPS collection and silently skips it when no GPS object has been
        /// assigned.
        /// </summary>
        internal virtual void StartDataCollection(EvneNex.ITProgramCore Program)
        {
            if (GPS != null)
                GPS.DataCollectionStart(Program);
        }

        /// <summary>
        /// The container, password and restart arguments are ignored here; an override that does
        /// not call this base method leaves serial, Bluetooth, socket and GPS connections open.
        /// </summary>
        internal virtual void ShutdownDataCollection(object Container, bool bUsePassword, bool bRestart)
        {
            CloseAllConnections();
        }

        /// <summary>
        /// Not virtual, so this closing order is always the same: serial ports, then Bluetooth
        /// ports, then the socket, then GPS. If one of these calls throws, the later ones do not
        /// run.
        /// </summary>
        internal void CloseAllConnections()
        {
            SerialPorts.ClosePorts();
            BluetoothSPPPorts.ClosePorts();
            HardwareSocket.CloseSocket();
            if (GPS != null)
                GPS.DataCollectionStop();
        }

        internal virtual void SetCurrentActivePrompt(object Container, ITPrompt prompt)
        {
        }

        internal virtual void CreateControl(ITElement element, object Container)
        {
        }

        internal virtual void AfterControlsCreated(object Container)
        {
        }

        internal virtual void DestroyControl(object Control)
        {
        }

        internal virtual void AfterControlsDestroyed(object Container)
        {
        }

        internal virtual void ForceRedraw(object Container)
        {
        }

        /// <summary>
        /// A zero size is returned, so layout code that divides by the container size must handle 0
        /// when no override exists.
        /// </summary>
        internal virtual System.Drawing.Size GetContainerSize(object Container)
        {
            return new Size(0, 0);
        }

        /// <summary>
        /// The base only records the mode in CurrentScreenMode; an override that does not call it
        /// leaves that field out of date.
        /// </summary>
        internal virtual void SetFullscreenMode(ITGlobalEnums.FullScreenMode Mode)
        {
            CurrentScreenMode = Mode;
        }

        internal virtual bool ForceScreenOrientation(ITGlobalEnums.ForceScreenOrientations Orientation)
        {
            return false;
        }

        internal virtual void ForceScreenResize(object Container)
        {
        }

        /// <summary>
        /// Returns 1 without showing anything, so callers receive the same answer whichever button
        /// text they pass.
        /// </summary>
        public virtual int NotifyMessage(string strText, string strCaption, string strButton1, string strButton2)
        {
            return 1;
        }

        public virtual int NotifyDialogBox(EvneNex.ITProgramCore Program, string strSubPromptName, string strCaption, string strLayout)
        {
            return 1;
        }

        public virtual void NotifyNotification(EvneNex.ITProgramCore Program, string strText)
        {
        }

        internal virtual int NotifyTrace(TalnoVikDebug Debugger, string strText)
        {
            return 1;
        }

        internal virtual int NotifyTrace(TalnoVikDebug Debugger, int iLine, string strText)
        {
            return 1;
        }

        internal virtual int NotifyBreak(TalnoVikDebug Debugger)
        {
            return 1;
        }

        internal virtual void NotifyWaitCursor(bool bSet)
        {
        }

        /// <summary>
        /// Forwards the prompt change to the program and always reports 1; a null Program raises a
        /// NullReferenceException here.
        /// </summary>
        internal virtual int NotifyGoToPrompt(EvneNex.ITProgramCore Program, string strPrompt, bool bValidate)
        {
            Program.ClientGoToPrompt(strPrompt, bValidate);
            return 1;
        }

        internal virtual void NotifyTone(EvneNex.ITProgramCore Program, int FrequencyHz, int DurationMS, int VolumePercent, bool Async)
        {
        }

        internal virtual void NotifyPlaySound(EvneNex.ITProgramCore Program, string strWAVFile, bool Async)
        {
        }

        internal virtual void NotifyAllKeys(bool bSet)
        {
        }

        internal virtual void NotifyMinimizeProgram(EvneNex.ITProgramCore Program)
        {
        }

        internal virtual int NotifyGetKeyboardMode(EvneNex.ITProgramCore Program)
        {
            return 3;
        }

        internal virtual void NotifySetKeyboardMode(EvneNex.ITProgramCore Program, int iMode)
        {
        }

        internal virtual int NotifyGetActiveSyncStatus(EvneNex.ITProgramCore Program)
        {
            return 0;
        }

        internal virtual void NotifySetPromptBackground(EvneNex.ITProgramCore Program, Color colorBackground)
        {
        }

        internal virtual void NotifyFlashPromptBackground(EvneNex.ITProgramCore Program, Color colorBackground, int iTimes, int iInterval)
        {
        }

        internal virtual void NotifySetStatusBarColor(EvneNex.ITProgramCore Program, Color colorStatus)
        {
        }

        internal virtual void NotifyFlashLEDs(EvneNex.ITProgramCore Program)
        {
        }

        internal virtual void NotifySetBacklightMode(EvneNex.ITProgramCore Program, int iMode)
        {
        }

        internal virtual int OtherCallITB(EvneNex.ITProgramCore Program, string strITB)
        {
            return 0;
        }

        internal virtual string OtherShell(EvneNex.ITProgramCore Program, string strCommandLine, bool bNoWait)
        {
            return "";
        }

        internal virtual IntPtr LoadDLL(string strDLL)
        {
            return IntPtr.Zero;
        }

        internal virtual void ReleaseDLL(IntPtr ptrDLL)
        {
        }

        /// <summary>
        /// Returns 0 and leaves strResult exactly as the caller passed it, since the ref parameter
        /// is never assigned.
        /// </summary>
        internal virtual int CallDLL(IntPtr ptrDLL, string strFunctionName, string strParameter, ref string strResult)
        {
            return 0;
        }

        internal virtual string CallIntentService(string strPackage, string strClass, string strData)
        {
            return "";
        }

        /// <summary>
        /// Derived from the protected mode field; because NotifySetPowerdownMode is empty in the
        /// base, this stays false unless a derived class changes _CurrentPowerdownMode.
        /// </summary>
        public bool PowerModeOn
        {
            get
            {
                return (_CurrentPowerdownMode != PowerDownModes.Standard);
            }
        }

        internal virtual void NotifySetPowerdownMode(EvneNex.ITProgramCore Program, int iMode)
        {
        }

        internal virtual void NotifyVibrate(EvneNex.ITProgramCore Program, int iDuration, int iRepeat)
        {
        }

        internal virtual void NotifyWarmBoot(EvneNex.ITProgramCore Program)
        {
        }

        internal virtual bool IsAssociated(EvneNex.ITProgramCore Program)
        {
            return false;
        }

        internal virtual int GetWiFiSignalStrength(EvneNex.ITProgramCore Program)
        {
            return 0;
        }

        internal virtual bool IsGSMRegistered(EvneNex.ITProgramCore Program)
        {
            return false;
        }

        internal virtual int GetGSMSignalStrength(EvneNex.ITProgramCore Program)
        {
            return 0;
        }

        internal virtual int RadioGetMode(EvneNex.ITProgramCore Program)
        {
            return 0;
        }

        internal virtual void RadioSetMode(EvneNex.ITProgramCore Program, int iMode)
        {
        }

        /// <summary>
        /// Both ping methods delegate to HardwareSocket, which fills strErrorMessage through the
        /// out parameter.
        /// </summary>
        internal virtual bool Ping(string strComputerName, out string strErrorMessage)
        {
            return HardwareSocket.Ping(strComputerName, out strErrorMessage);
        }

        internal virtual int PingLatency(string strComputerName, out string strErrorMessage)
        {
            return HardwareSocket.PingLatency(strComputerName, out strErrorMessage);
        }

        internal virtual string GetGatewayAddress(string strDestinationAddress)
        {
            return "";
        }

        internal virtual string GetDNSAddress(string strDestinationAddress)
        {
            return "";
        }

        internal virtual string GetConnectionType(string strDestinationAddress)
        {
            return "";
        }

        internal virtual string GetIPAddress(string strDestinationAddress)
        {
            return "";
        }

        internal virtual int ExitProgram(EvneNex.ITProgramCore Program, bool bRestartProgram)
        {
            return 1;
        }

        internal virtual bool SetClock(DateTime dtClock)
        {
            return false;
        }

        internal virtual void ShowSIP(bool bShow)
        {
        }

        /// <summary>
        /// The storage, RAM and battery queries all return 0 in the base, so a zero reading alone
        /// does not show whether an override supplied it.
        /// </summary>
        internal virtual long StorageFreeSpace()
        {
            return 0;
        }

        internal virtual long StorageTotalSize()
        {
            return 0;
        }

        internal virtual long RAMFreeSpace()
        {
            return 0;
        }

        internal virtual long RAMTotalSize()
        {
            return 0;
        }

        internal virtual int BatteryLevel()
        {
            return 0;
        }

        internal virtual bool Cradled()
        {
            return false;
        }

        /// <summary>
        /// Returns null rather than an object, so callers must check the result before using it.
        /// </summary>
        internal virtual BluetoothSPPBase CreateBluetoothSPP()
        {
            return null;
        }

        internal virtual bool SendToBluetoothSPP(string strPrinterName, byte[] baData)
        {
            return false;
        }

        /// <summary>
        /// Returns null, not an empty dictionary; enumerating the result without a null check
        /// throws.
        /// </summary>
        internal virtual Dictionary<string, string> GetBluetoothDeviceList(bool bRunDiscovery)
        {
            return null;
        }

        internal virtual bool AirPrintFile(EvneNex.ITProgramCore Program, string strFileName)
        {
            return false;
        }

        internal virtual void OpenURLInBrowser(string strURL, bool bSeparateProcess)
        {
        }

        internal virtual void OpenMapToAddress(string strAddress)
        {
        }

        internal virtual void VoiceCall(string strPhoneNumber)
        {
        }

        internal virtual bool SendEmailDefault(EvneNex.ITProgramCore Program, string strToAddress, string strCCAddress, string strSubject, string strBody, string strAttachment)
        {
            return false;
        }

        internal virtual bool SendEmailDirect(EvneNex.ITProgramCore Program, string strToAddress, string strCCAddress, string strFromAddress, string strServerAddress, int iServerPort, string strSubject, string strBody, bool bBodyIsFile, string strAttachment, string strUsername, string strPassword, string strDomain, bool bUseSSL)
        {
            return false;
        }

        internal virtual void SetGlobalTimerInterval(EvneNex.ITProgramCore Program, int iInterval)
        {
        }

        internal virtual void CollectedDataUpdated()
        {
        }

        internal virtual void ValidationFileUpdated(string strValFile)
        {
        }

        internal virtual void ScriptTableUpdated(string strTableName)
        {
        }

        internal virtual void ScriptListUpdated(string strListName)
        {
        }

        internal virtual string GetTZOffsetMinutes()
        {
            return "";
        }

        internal virtual string GetTZName()
        {
            return "";
        }

        internal virtual string GetTZAbbreviation()
        {
            return "";
        }

        /// <summary>
        /// The values jump from 1 to 9 for Error, so casts from int must use 9, not 2, to mean
        /// Error.
        /// </summary>
        internal enum OmniUpdateClientReturn
        {
            NoUpdateNeeded = 0,
            UpdateNeeded = 1,
            Error = 9,
        }

        /// <summary>
        /// With no override, every update attempt reports Error and never calls the progress
        /// delegates.
        /// </summary>
        internal virtual OmniUpdateClientReturn UpdateClient(
            EvneNex.ITProgramCore Program,
            NorsaTec.DRAVEVEXOmniClient.DRAVEVEXOmniClient.FilesProgressDelegate delProgress,
            TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
        {
            return OmniUpdateClientReturn.Error;
        }

        internal virtual string TestOmniServerConnection()
        {
            return "";
        }

        internal virtual bool RASConnect(string strConnectionName)
        {
            return false;
        }

        internal virtual bool RASStatus()
        {
            return false;
        }

        internal virtual void RASDisconnect()
        {
        }

        public virtual void SaveConfiguration()
        {
        }

        internal virtual string SHA2Hash(string strSource, int iDigest)
        {
            return "";
        }

        public virtual void VoiceSayString(string strStringToSpeak, bool bAsync)
        {
            return;
        }

        public enum ResumeScriptReasons
        {
            Message,
            DialogBox,
        }

        /// <summary>
        /// Each call builds a fresh engine, and SetResumeScriptEngine discards what it is given, so
        /// in the base no engine state survives between a set and a later get.
        /// </summary>
        public virtual TalnoVik.TalnoVik GetResumeScriptEngine(ResumeScriptReasons reasons)
        {
            return new TalnoVik.TalnoVik();
        }

        public virtual void SetResumeScriptEngine(TalnoVik.TalnoVik eng, ResumeScriptReasons reasons)
        {
        }
    }
}
