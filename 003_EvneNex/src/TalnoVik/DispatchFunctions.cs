/*
 * Builds one shared table that maps script-facing function names to the C# methods that carry them
 * out. The static _instance field constructs the single object during type initialization. Its
 * private constructor fills _listFunctions with one FunctionBase per name, and each entry holds
 * the name string, a FunctionGroup tag and a FunctionDelegate over the matching method. Callers
 * reach the table through DispatchFunctions.Instance.Functions. Nothing here looks an entry up or
 * invokes it. The whole table is filled before _instance is assigned, because the constructor runs
 * to completion inside the static field initializer.
 */
using System;

namespace TalnoVik
{
    partial class DispatchFunctions
    {
        /// <summary>
        /// Holds every FunctionBase the constructor registers. As an instance field initializer it
        /// runs before the constructor body, so the first Add call already finds a created
        /// dictionary. If it were instead assigned inside the constructor, that assignment would
        /// have to come ahead of the first Add.
        /// </summary>
        FunctionDictionary _listFunctions = new FunctionDictionary();

        /// <summary>
        /// The one object that Instance hands out. The static field initializer runs the private
        /// constructor during type initialization, so the table is built eagerly and in full, no
        /// later than the first use of Instance. If any registration in the constructor throws,
        /// type initialization fails. Every later use of the type then raises
        /// TypeInitializationException instead of retrying the build.
        /// </summary>
        static DispatchFunctions _instance = new DispatchFunctions();

        /// <summary>
        /// Gives callers the table built by the constructor. It returns _listFunctions as it
        /// stands, with no per-call rebuilding and no filtering by FunctionGroup.
        /// </summary>
        public FunctionDictionary Functions
        {
            get
            {
                return _listFunctions;
            }
        }
        /// <summary>
        /// The way into the table, used as DispatchFunctions.Instance.Functions. It returns
        /// whatever _instance holds, and the shown code sets that once, in its static initializer.
        /// The getter itself creates nothing and takes no lock.
        /// </summary>
        public static DispatchFunctions Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Private, so code outside the class cannot build a second table; the shown code calls it
        /// only from the _instance initializer. Each statement creates a FunctionBase from the name
        /// a script uses, a FunctionGroup value and a FunctionDelegate over the named method. The
        /// compiler checks each delegate construction, so a new entry needs a method whose
        /// signature matches FunctionDelegate. Only the FunctionGroup argument sets an entry's
        /// group: the heading comments and the position of a line within a block change nothing.
        /// </summary>
        private DispatchFunctions()
        {
            // String Functions
            _listFunctions.Add(new FunctionBase("EndsWith", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionEndsWith)));
            // The String block holds 28 entries, from EndsWith down to UCase, each tagged
            // FunctionGroup.String and listed alphabetically. The Add order carries no meaning the
            // shown code relies on, but the order makes a forgotten or doubled name easy to spot
            // when editing.
            _listFunctions.Add(new FunctionBase("Exact", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionExact)));
            // Each name and its handler follow one pattern: the method for script name X is
            // FunctionX, as with InStr and FunctionInStr. Keeping to that pattern lets a
            // maintainer go from the name a script uses straight to its handler.
            _listFunctions.Add(new FunctionBase("InStr", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionInStr)));
            // InStrRev is its own entry with its own handler. A name that extends another name, as
            // InStrRev extends InStr, does not share or select the shorter one's registration.
            _listFunctions.Add(new FunctionBase("InStrRev", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionInStrRev)));
            _listFunctions.Add(new FunctionBase("IsNumeric", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionIsNumeric)));
            _listFunctions.Add(new FunctionBase("LCase", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionLCase)));
            _listFunctions.Add(new FunctionBase("Left", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionLeft)));
            _listFunctions.Add(new FunctionBase("Len", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionLen)));
            _listFunctions.Add(new FunctionBase("LTrim", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionLTrim)));
            _listFunctions.Add(new FunctionBase("Mid", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionMid)));
            // Pad, PadLeft and PadRight are three independent registrations, each bound to a
            // different method, though they sit next to each other and share a prefix.
            _listFunctions.Add(new FunctionBase("Pad", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionPad)));
            _listFunctions.Add(new FunctionBase("PadLeft", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionPadLeft)));
            _listFunctions.Add(new FunctionBase("PadRight", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionPadRight)));
            _listFunctions.Add(new FunctionBase("Replace", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionReplace)));
            _listFunctions.Add(new FunctionBase("Rept", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionRept)));
            _listFunctions.Add(new FunctionBase("Right", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionRight)));
            _listFunctions.Add(new FunctionBase("RTrim", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionRTrim)));
            _listFunctions.Add(new FunctionBase("Search", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionSearch)));
            _listFunctions.Add(new FunctionBase("Space", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionSpace)));
            _listFunctions.Add(new FunctionBase("Split", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionSplit)));
            // SplitN, like InStrRev, is a separate entry from Split even though its name begins
            // with Split.
            _listFunctions.Add(new FunctionBase("SplitN", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionSplitN)));
            _listFunctions.Add(new FunctionBase("StartsWith", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionStartsWith)));
            _listFunctions.Add(new FunctionBase("StrComp", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionStrComp)));
            _listFunctions.Add(new FunctionBase("StrDup", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionStrDup)));
            _listFunctions.Add(new FunctionBase("Subst", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionSubst)));
            _listFunctions.Add(new FunctionBase("Text", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionText)));
            _listFunctions.Add(new FunctionBase("Trim", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionTrim)));
            _listFunctions.Add(new FunctionBase("UCase", FunctionBase.FunctionGroup.String, new FunctionBase.FunctionDelegate(FunctionUCase)));

            // Math Functions
            _listFunctions.Add(new FunctionBase("Abs", FunctionBase.FunctionGroup.Math, new FunctionBase.FunctionDelegate(FunctionAbs)));
            // The Math block holds 9 entries, from Abs to Sqr, all tagged FunctionGroup.Math and
            // listed alphabetically like the String entries above.
            _listFunctions.Add(new FunctionBase("Fix", FunctionBase.FunctionGroup.Math, new FunctionBase.FunctionDelegate(FunctionFix)));
            _listFunctions.Add(new FunctionBase("Int", FunctionBase.FunctionGroup.Math, new FunctionBase.FunctionDelegate(FunctionInt)));
            _listFunctions.Add(new FunctionBase("Mod", FunctionBase.FunctionGroup.Math, new FunctionBase.FunctionDelegate(FunctionMod)));
            _listFunctions.Add(new FunctionBase("Quotient", FunctionBase.FunctionGroup.Math, new FunctionBase.FunctionDelegate(FunctionQuotient)));
            _listFunctions.Add(new FunctionBase("Rand", FunctionBase.FunctionGroup.Math, new FunctionBase.FunctionDelegate(FunctionRand)));
            _listFunctions.Add(new FunctionBase("Round", FunctionBase.FunctionGroup.Math, new FunctionBase.FunctionDelegate(FunctionRound)));
            _listFunctions.Add(new FunctionBase("Sgn", FunctionBase.FunctionGroup.Math, new FunctionBase.FunctionDelegate(FunctionSgn)));
            _listFunctions.Add(new FunctionBase("Sqr", FunctionBase.FunctionGroup.Math, new FunctionBase.FunctionDelegate(FunctionSqr)));

            // DateTime functions
            _listFunctions.Add(new FunctionBase("BuildDate", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionBuildDate)));
            // The DateTime block holds 21 entries tagged FunctionGroup.DateTime. BuildDate through
            // Year run alphabetically, and then SetClock and UTCNow follow Year. So alphabetical
            // order is a habit of most blocks rather than something the table keeps.
            _listFunctions.Add(new FunctionBase("Date", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionDate)));
            _listFunctions.Add(new FunctionBase("DateAdd", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionDateAdd)));
            _listFunctions.Add(new FunctionBase("DateCompare", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionDateCompare)));
            _listFunctions.Add(new FunctionBase("DateDiff", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionDateDiff)));
            _listFunctions.Add(new FunctionBase("DateFormat", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionDateFormat)));
            _listFunctions.Add(new FunctionBase("Day", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionDay)));
            _listFunctions.Add(new FunctionBase("DayOfWeek", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionDayOfWeek)));
            _listFunctions.Add(new FunctionBase("DayOfWeekName", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionDayOfWeekName)));
            _listFunctions.Add(new FunctionBase("DayOfYear", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionDayOfYear)));
            // GetTickCount carries FunctionGroup.DateTime even though its name mentions neither
            // date nor time; the second argument alone decides that.
            _listFunctions.Add(new FunctionBase("GetTickCount", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionGetTickCount)));
            _listFunctions.Add(new FunctionBase("Hour", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionHour)));
            _listFunctions.Add(new FunctionBase("Minute", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionMinute)));
            _listFunctions.Add(new FunctionBase("Month", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionMonth)));
            _listFunctions.Add(new FunctionBase("MonthName", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionMonthName)));
            _listFunctions.Add(new FunctionBase("Now", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionNow)));
            _listFunctions.Add(new FunctionBase("Second", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionSecond)));
            _listFunctions.Add(new FunctionBase("Time", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionTime)));
            _listFunctions.Add(new FunctionBase("Year", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionYear)));
            // SetClock sits in this block with FunctionGroup.DateTime. The similarly named
            // RemoteSetClock further down is a separate entry tagged FunctionGroup.Omni.
            _listFunctions.Add(new FunctionBase("SetClock", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionSetClock)));
            _listFunctions.Add(new FunctionBase("UTCNow", FunctionBase.FunctionGroup.DateTime, new FunctionBase.FunctionDelegate(FunctionUTCNow)));

            // Conversion Functions
            _listFunctions.Add(new FunctionBase("Asc", FunctionBase.FunctionGroup.Conversion, new FunctionBase.FunctionDelegate(FunctionAsc)));
            // The Conversion block holds 8 entries, from Asc to SHA2, all tagged
            // FunctionGroup.Conversion. HexEncode and HexDecode are two separate names with two
            // separate handlers.
            _listFunctions.Add(new FunctionBase("Chr", FunctionBase.FunctionGroup.Conversion, new FunctionBase.FunctionDelegate(FunctionChr)));
            _listFunctions.Add(new FunctionBase("Format", FunctionBase.FunctionGroup.Conversion, new FunctionBase.FunctionDelegate(FunctionFormat)));
            _listFunctions.Add(new FunctionBase("FormatNumberCustom", FunctionBase.FunctionGroup.Conversion, new FunctionBase.FunctionDelegate(FunctionFormatNumberCustom)));
            _listFunctions.Add(new FunctionBase("Val", FunctionBase.FunctionGroup.Conversion, new FunctionBase.FunctionDelegate(FunctionVal)));
            _listFunctions.Add(new FunctionBase("HexEncode", FunctionBase.FunctionGroup.Conversion, new FunctionBase.FunctionDelegate(FunctionHexEncode)));
            _listFunctions.Add(new FunctionBase("HexDecode", FunctionBase.FunctionGroup.Conversion, new FunctionBase.FunctionDelegate(FunctionHexDecode)));
            _listFunctions.Add(new FunctionBase("SHA2", FunctionBase.FunctionGroup.Conversion, new FunctionBase.FunctionDelegate(FunctionSHA2)));

            // Boolean Functions
            _listFunctions.Add(new FunctionBase("And", FunctionBase.FunctionGroup.Logical, new FunctionBase.FunctionDelegate(FunctionAnd)));
            // The heading above calls these Boolean functions, but the 4 entries carry
            // FunctionGroup.Logical. Anything that selects entries by group finds And, IIF, Not
            // and Or under Logical.
            _listFunctions.Add(new FunctionBase("IIF", FunctionBase.FunctionGroup.Logical, new FunctionBase.FunctionDelegate(FunctionIIF)));
            _listFunctions.Add(new FunctionBase("Not", FunctionBase.FunctionGroup.Logical, new FunctionBase.FunctionDelegate(FunctionNot)));
            _listFunctions.Add(new FunctionBase("Or", FunctionBase.FunctionGroup.Logical, new FunctionBase.FunctionDelegate(FunctionOr)));

            // Response Functions
            _listFunctions.Add(new FunctionBase("ValidationFail", FunctionBase.FunctionGroup.Response, new FunctionBase.FunctionDelegate(FunctionValidationFail)));
            // The Response block holds 6 entries, from ValidationFail to ResponseSymbology, all
            // tagged FunctionGroup.Response.
            _listFunctions.Add(new FunctionBase("AcceptPrompt", FunctionBase.FunctionGroup.Response, new FunctionBase.FunctionDelegate(FunctionAcceptPrompt)));
            _listFunctions.Add(new FunctionBase("CancelPrompt", FunctionBase.FunctionGroup.Response, new FunctionBase.FunctionDelegate(FunctionCancelPrompt)));
            _listFunctions.Add(new FunctionBase("ResponseScan", FunctionBase.FunctionGroup.Response, new FunctionBase.FunctionDelegate(FunctionResponseScan)));
            _listFunctions.Add(new FunctionBase("ResponseSource", FunctionBase.FunctionGroup.Response, new FunctionBase.FunctionDelegate(FunctionResponseSource)));
            _listFunctions.Add(new FunctionBase("ResponseSymbology", FunctionBase.FunctionGroup.Response, new FunctionBase.FunctionDelegate(FunctionResponseSymbology)));

            // Notification Functions
            _listFunctions.Add(new FunctionBase("ExitProgram", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionExitProgram)));
            // The Notification block holds 28 entries tagged FunctionGroup.Notification. Beyond
            // messages and sounds, the tag also covers names about power, keyboard mode, backlight
            // and rebooting, such as GetBatteryLife, SetKeyboardMode and WarmBoot, because the
            // group follows the second argument rather than the kind of work a name suggests.
            _listFunctions.Add(new FunctionBase("Message", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionMessage)));
            _listFunctions.Add(new FunctionBase("Trace", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionTrace)));
            _listFunctions.Add(new FunctionBase("Break", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionBreak)));
            _listFunctions.Add(new FunctionBase("GetBatteryLife", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionGetBatteryLife)));
            _listFunctions.Add(new FunctionBase("GetPowerStatus", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionGetPowerStatus)));
            _listFunctions.Add(new FunctionBase("GoToPrompt", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionGoToPrompt)));
            _listFunctions.Add(new FunctionBase("DialogBox", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionDialogBox)));
            // The script name Notification and the group FunctionGroup.Notification share a
            // spelling but are different values: one is a string key for scripts, the other an
            // enum member. Renaming either one leaves the other unchanged.
            _listFunctions.Add(new FunctionBase("Notification", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionNotification)));
            _listFunctions.Add(new FunctionBase("BackgroundProgress", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionBackgroundProgress)));
            _listFunctions.Add(new FunctionBase("WaitCursor", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionWaitCursor)));
            _listFunctions.Add(new FunctionBase("Beep", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionBeep)));
            _listFunctions.Add(new FunctionBase("Buzz", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionBuzz)));
            _listFunctions.Add(new FunctionBase("Tone", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionTone)));
            _listFunctions.Add(new FunctionBase("PlaySound", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionPlaySound)));
            _listFunctions.Add(new FunctionBase("AllKeys", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionAllKeys)));
            _listFunctions.Add(new FunctionBase("MinimizeProgram", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionMinimizeProgram)));
            _listFunctions.Add(new FunctionBase("GetKeyboardMode", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionGetKeyboardMode)));
            _listFunctions.Add(new FunctionBase("SetKeyboardMode", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionSetKeyboardMode)));
            _listFunctions.Add(new FunctionBase("GetActiveSyncStatus", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionGetActiveSyncStatus)));
            _listFunctions.Add(new FunctionBase("SetPromptBackground", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionSetPromptBackground)));
            _listFunctions.Add(new FunctionBase("FlashPromptBackground", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionFlashPromptBackground)));
            _listFunctions.Add(new FunctionBase("FlashLEDs", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionFlashLEDs)));
            _listFunctions.Add(new FunctionBase("SetStatusBarColor", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionSetStatusBarColor)));
            _listFunctions.Add(new FunctionBase("SetBacklightMode", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionSetBacklightMode)));
            _listFunctions.Add(new FunctionBase("SetPowerdownMode", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionSetPowerdownMode)));
            _listFunctions.Add(new FunctionBase("Vibrate", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionVibrate)));
            _listFunctions.Add(new FunctionBase("WarmBoot", FunctionBase.FunctionGroup.Notification, new FunctionBase.FunctionDelegate(FunctionWarmBoot)));

            // Other Functions
            _listFunctions.Add(new FunctionBase("GlobalScript", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionGlobalScript)));
            // The Other block is the largest, with 61 entries tagged FunctionGroup.Other. It mixes
            // global script and timer names, List* and Table* names, storage and RAM queries,
            // browser, map, voice and email names, DLL, assembly and socket names, language names
            // and network queries. Related names are registered one by one, and the shown code
            // sets no link or order between them.
            _listFunctions.Add(new FunctionBase("GlobalScriptFile", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionGlobalScriptFile)));
            _listFunctions.Add(new FunctionBase("GlobalTimerInterval", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionGlobalTimerInterval)));
            _listFunctions.Add(new FunctionBase("ShowSIP", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionShowSIP)));
            _listFunctions.Add(new FunctionBase("ListAdd", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionListAdd)));
            _listFunctions.Add(new FunctionBase("ListClear", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionListClear)));
            _listFunctions.Add(new FunctionBase("ListCount", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionListCount)));
            _listFunctions.Add(new FunctionBase("ListLookup", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionListLookup)));
            _listFunctions.Add(new FunctionBase("ListGetKeyAt", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionListGetKeyAt)));
            // The Table* names, from TableClone through TableRowCount, are 14 separate entries.
            // Each is tagged Other like the List* names just above.
            _listFunctions.Add(new FunctionBase("TableClone", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionTableClone)));
            _listFunctions.Add(new FunctionBase("TableCopyRow", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionTableCopyRow)));
            _listFunctions.Add(new FunctionBase("TableCreate", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionTableCreate)));
            _listFunctions.Add(new FunctionBase("TableAddField", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionTableAddField)));
            _listFunctions.Add(new FunctionBase("TableAddRow", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionTableAddRow)));
            _listFunctions.Add(new FunctionBase("TableFindRow", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionTableFindRow)));
            _listFunctions.Add(new FunctionBase("TableSetField", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionTableSetField)));
            _listFunctions.Add(new FunctionBase("TableGetField", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionTableGetField)));
            _listFunctions.Add(new FunctionBase("TableRowToList", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionTableRowToList)));
            _listFunctions.Add(new FunctionBase("TableDelete", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionTableDelete)));
            _listFunctions.Add(new FunctionBase("TableRemoveField", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionTableRemoveField)));
            _listFunctions.Add(new FunctionBase("TableRemoveRow", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionTableRemoveRow)));
            _listFunctions.Add(new FunctionBase("TableRemoveAllRows", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionTableRemoveAllRows)));
            _listFunctions.Add(new FunctionBase("TableRowCount", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionTableRowCount)));
            // StorageFreeSpace, StorageTotalSize, RAMFreeSpace and RAMTotalSize are four
            // independent entries in the Other group, not in a group of their own.
            _listFunctions.Add(new FunctionBase("StorageFreeSpace", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionStorageFreeSpace)));
            _listFunctions.Add(new FunctionBase("StorageTotalSize", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionStorageTotalSize)));
            _listFunctions.Add(new FunctionBase("RAMFreeSpace", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionRAMFreeSpace)));
            _listFunctions.Add(new FunctionBase("RAMTotalSize", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionRAMTotalSize)));
            _listFunctions.Add(new FunctionBase("OpenURLInBrowser", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionOpenURLInBrowser)));
            _listFunctions.Add(new FunctionBase("OpenMapToAddress", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionOpenMapToAddress)));
            _listFunctions.Add(new FunctionBase("VoiceCall", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionVoiceCall)));
            _listFunctions.Add(new FunctionBase("VoiceSayString", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionVoiceSayString)));
            _listFunctions.Add(new FunctionBase("SendEmailDefault", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionSendEmailDefault)));
            _listFunctions.Add(new FunctionBase("SendEmailDirect", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionSendEmailDirect)));
            _listFunctions.Add(new FunctionBase("GetExternalITBVersion", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionGetExternalITBVersion)));
            _listFunctions.Add(new FunctionBase("Exec", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionExec)));
            _listFunctions.Add(new FunctionBase("CallITB", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionCallITB)));
            _listFunctions.Add(new FunctionBase("Guid", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionGuid)));
            _listFunctions.Add(new FunctionBase("Shell", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionShell)));
            // DLLLoad, DLLCall and DLLRelease are three separate registrations, and so are
            // AssemblyLoad and AssemblyCall below them. The registration itself enforces no order
            // of calls among them.
            _listFunctions.Add(new FunctionBase("DLLLoad", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionDLLLoad)));
            _listFunctions.Add(new FunctionBase("DLLCall", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionDLLCall)));
            _listFunctions.Add(new FunctionBase("DLLRelease", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionDLLRelease)));
            _listFunctions.Add(new FunctionBase("AssemblyLoad", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionAssemblyLoad)));
            _listFunctions.Add(new FunctionBase("AssemblyCall", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionAssemblyCall)));
            _listFunctions.Add(new FunctionBase("Sleep", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionSleep)));
            // SocketOpen, SocketClose, SocketWrite and SocketRead are registered one by one. The
            // table ties them together only by their shared Other tag.
            _listFunctions.Add(new FunctionBase("SocketOpen", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionSocketOpen)));
            _listFunctions.Add(new FunctionBase("SocketClose", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionSocketClose)));
            _listFunctions.Add(new FunctionBase("SocketWrite", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionSocketWrite)));
            _listFunctions.Add(new FunctionBase("SocketRead", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionSocketRead)));
            _listFunctions.Add(new FunctionBase("SetLanguage", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionSetLanguage)));
            _listFunctions.Add(new FunctionBase("GetLanguage", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionGetLanguage)));
            _listFunctions.Add(new FunctionBase("GetStringTableEntry", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionGetStringTableEntry)));
            _listFunctions.Add(new FunctionBase("SetAlias", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionSetAlias)));
            _listFunctions.Add(new FunctionBase("PromptScript", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionPromptScript)));
            // Ping and PingLatency, and the GetGatewayAddress, GetDNSAddress, GetConnectionType
            // and GetIPAddress queries after them, all carry FunctionGroup.Other. This is unlike
            // the WiFi and GSM signal names, which are tagged Omni further down.
            _listFunctions.Add(new FunctionBase("Ping", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionPing)));
            _listFunctions.Add(new FunctionBase("PingLatency", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionPingLatency)));
            _listFunctions.Add(new FunctionBase("GetGatewayAddress", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionGetGatewayAddress)));
            _listFunctions.Add(new FunctionBase("GetDNSAddress", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionGetDNSAddress)));
            _listFunctions.Add(new FunctionBase("GetConnectionType", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionGetConnectionType)));
            _listFunctions.Add(new FunctionBase("GetIPAddress", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionGetIPAddress)));
            _listFunctions.Add(new FunctionBase("CompareVersions", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionCompareVersions)));
            _listFunctions.Add(new FunctionBase("CallIntentService", FunctionBase.FunctionGroup.Other, new FunctionBase.FunctionDelegate(FunctionCallIntentService)));

            // GUI Element Functions
            _listFunctions.Add(new FunctionBase("Enable", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionEnable)));
            // The Element block, headed GUI Element, holds 31 entries, from Enable to
            // ScrollToIndex, all tagged FunctionGroup.Element. RGB and BarcodeScanCamera sit in
            // this group even though their names mention no element.
            _listFunctions.Add(new FunctionBase("Disable", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionDisable)));
            _listFunctions.Add(new FunctionBase("IsEnabled", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionIsEnabled)));
            _listFunctions.Add(new FunctionBase("IsVisible", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionIsVisible)));
            _listFunctions.Add(new FunctionBase("Show", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionShow)));
            _listFunctions.Add(new FunctionBase("Hide", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionHide)));
            _listFunctions.Add(new FunctionBase("Keypress", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionKeypress)));
            _listFunctions.Add(new FunctionBase("Refresh", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionRefresh)));
            _listFunctions.Add(new FunctionBase("RGB", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionRGB)));
            _listFunctions.Add(new FunctionBase("Clear", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionClear)));
            _listFunctions.Add(new FunctionBase("GetCount", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionGetCount)));
            _listFunctions.Add(new FunctionBase("GetIndex", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionGetIndex)));
            _listFunctions.Add(new FunctionBase("SetIndex", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionSetIndex)));
            _listFunctions.Add(new FunctionBase("FindIndexByData", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionFindIndexByData)));
            _listFunctions.Add(new FunctionBase("FindIndexByText", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionFindIndexByText)));
            // GetElementProperty and SetElementProperty, like the Get and Set pairs for item data
            // and item text, are each two separate entries bound to two separate methods.
            _listFunctions.Add(new FunctionBase("GetElementProperty", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionGetElementProperty)));
            _listFunctions.Add(new FunctionBase("GetItemData", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionGetItemData)));
            _listFunctions.Add(new FunctionBase("GetItemText", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionGetItemText)));
            _listFunctions.Add(new FunctionBase("SetElementProperty", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionSetElementProperty)));
            _listFunctions.Add(new FunctionBase("SetItemData", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionSetItemData)));
            _listFunctions.Add(new FunctionBase("SetItemText", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionSetItemText)));
            _listFunctions.Add(new FunctionBase("Select", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionSelect)));
            _listFunctions.Add(new FunctionBase("SetFocus", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionSetFocus)));
            _listFunctions.Add(new FunctionBase("AddItem", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionAddItem)));
            _listFunctions.Add(new FunctionBase("DeleteItem", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionDeleteItem)));
            _listFunctions.Add(new FunctionBase("InsertItem", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionInsertItem)));
            _listFunctions.Add(new FunctionBase("SetGridCellColor", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionSetGridCellColor)));
            _listFunctions.Add(new FunctionBase("SetGridRowBackgroundColor", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionSetGridRowBackgroundColor)));
            _listFunctions.Add(new FunctionBase("BarcodeScanCamera", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionBarcodeScanCamera)));
            _listFunctions.Add(new FunctionBase("ScrollToItemData", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionScrollToItemData)));
            _listFunctions.Add(new FunctionBase("ScrollToIndex", FunctionBase.FunctionGroup.Element, new FunctionBase.FunctionDelegate(FunctionScrollToIndex)));

            // Database Lookup Functions
            _listFunctions.Add(new FunctionBase("LookupValidation", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionLookupValidation)));
            // The Lookup block, headed Database Lookup, holds 39 entries tagged
            // FunctionGroup.Lookup. The names fall into a Validation family and a Collect family,
            // plus PickListField, ExecuteSQLite and ExecuteSQLiteTable. Update, add, delete and
            // initialize names share the Lookup tag with the plain lookups.
            _listFunctions.Add(new FunctionBase("LookupValidationRecord", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionLookupValidationRecord)));
            _listFunctions.Add(new FunctionBase("LookupParseValidationField", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionLookupParseValidationField)));
            _listFunctions.Add(new FunctionBase("LookupValidationList", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionLookupValidationList)));
            _listFunctions.Add(new FunctionBase("LookupValidationTable", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionLookupValidationTable)));
            _listFunctions.Add(new FunctionBase("SaveValidationBinaryFieldToFile", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionSaveValidationBinaryFieldToFile)));
            _listFunctions.Add(new FunctionBase("InsertFileToValidationBinaryField", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionInsertFileToValidationBinaryField)));
            _listFunctions.Add(new FunctionBase("PickListField", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionPickListField)));
            _listFunctions.Add(new FunctionBase("SaveCollectedData", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionSaveCollectedData)));
            _listFunctions.Add(new FunctionBase("CountCollect", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionCountCollect)));
            _listFunctions.Add(new FunctionBase("SumCollect", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionSumCollect)));
            _listFunctions.Add(new FunctionBase("DeleteCollect", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionDeleteCollect)));
            _listFunctions.Add(new FunctionBase("LookupCollect", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionLookupCollect)));
            // Each Collect lookup comes in several forms that are separate entries: LookupCollect,
            // LookupCollectReverse, and the List, Table and Record variants, some registered
            // further down. A variant name never selects the base name's handler.
            _listFunctions.Add(new FunctionBase("LookupCollectReverse", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionLookupCollectReverse)));
            _listFunctions.Add(new FunctionBase("LookupCollectList", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionLookupCollectList)));
            _listFunctions.Add(new FunctionBase("LookupCollectReverseList", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionLookupCollectReverseList)));
            _listFunctions.Add(new FunctionBase("LookupCollectTable", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionLookupCollectTable)));
            _listFunctions.Add(new FunctionBase("LastCollect", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionLastCollect)));
            _listFunctions.Add(new FunctionBase("LastCollectRecord", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionLastCollectRecord)));
            _listFunctions.Add(new FunctionBase("LastCollectList", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionLastCollectList)));
            _listFunctions.Add(new FunctionBase("UpdateCollect", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionUpdateCollect)));
            _listFunctions.Add(new FunctionBase("LookupCollectRecord", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionLookupCollectRecord)));
            _listFunctions.Add(new FunctionBase("LookupCollectReverseRecord", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionLookupCollectReverseRecord)));
            _listFunctions.Add(new FunctionBase("LookupParseCollectField", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionLookupParseCollectField)));
            _listFunctions.Add(new FunctionBase("UpdateCollectField", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionUpdateCollectField)));
            _listFunctions.Add(new FunctionBase("UpdateCollectRecord", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionUpdateCollectRecord)));
            _listFunctions.Add(new FunctionBase("UpdateCollectList", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionUpdateCollectList)));
            _listFunctions.Add(new FunctionBase("UpdateValidation", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionUpdateValidation)));
            _listFunctions.Add(new FunctionBase("UpdateValidationRecord", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionUpdateValidationRecord)));
            _listFunctions.Add(new FunctionBase("UpdateValidationList", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionUpdateValidationList)));
            _listFunctions.Add(new FunctionBase("UpdateValidationField", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionUpdateValidationField)));
            _listFunctions.Add(new FunctionBase("AddValidation", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionAddValidation)));
            _listFunctions.Add(new FunctionBase("AddValidationList", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionAddValidationList)));
            // ExecuteSQLite and ExecuteSQLiteTable are two entries with separate handlers, grouped
            // under Lookup with the validation and collect names.
            _listFunctions.Add(new FunctionBase("ExecuteSQLite", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionExecuteSQLite)));
            _listFunctions.Add(new FunctionBase("ExecuteSQLiteTable", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionExecuteSQLiteTable)));
            _listFunctions.Add(new FunctionBase("CountValidation", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionCountValidation)));
            _listFunctions.Add(new FunctionBase("SumValidation", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionSumValidation)));
            _listFunctions.Add(new FunctionBase("DeleteValidation", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionDeleteValidation)));
            _listFunctions.Add(new FunctionBase("InitializeValidation", FunctionBase.FunctionGroup.Lookup, new FunctionBase.FunctionDelegate(FunctionInitializeValidation)));

            // Omni/Remote Functions
            _listFunctions.Add(new FunctionBase("GetRemoteFailCode", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionGetRemoteFailCode)));
            // The Omni block holds 36 entries tagged FunctionGroup.Omni, covering what the
            // Omni/Remote heading names. It includes remote fail code and text queries, the
            // Remote* file, script, version, clock and SQL names, the CreateValidationRemote
            // names, the send-collected-data pair, radio and signal queries, server and fail-mode
            // setters, OmniUpdateClient and the RAS* names.
            _listFunctions.Add(new FunctionBase("GetRemoteFailCodeEx", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionGetRemoteFailCodeEx)));
            _listFunctions.Add(new FunctionBase("GetRemoteFailText", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionGetRemoteFailText)));
            _listFunctions.Add(new FunctionBase("OmniLoadProgram", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionOmniLoadProgram)));
            _listFunctions.Add(new FunctionBase("RemoteGetFile", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionRemoteGetFile)));
            _listFunctions.Add(new FunctionBase("RemoteGetFileBulk", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionRemoteGetFileBulk)));
            _listFunctions.Add(new FunctionBase("RemoteGetProgramList", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionRemoteGetProgramList)));
            _listFunctions.Add(new FunctionBase("RemotePutFile", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionRemotePutFile)));
            _listFunctions.Add(new FunctionBase("RemoteScript", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionRemoteScript)));
            _listFunctions.Add(new FunctionBase("RemoteScriptFile", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionRemoteScriptFile)));
            _listFunctions.Add(new FunctionBase("RemoteScriptReturnFile", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionRemoteScriptReturnFile)));
            _listFunctions.Add(new FunctionBase("RemoteAssemblyCall", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionRemoteAssemblyCall)));
            _listFunctions.Add(new FunctionBase("RemoteGetITBVersion", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionRemoteGetITBVersion)));
            _listFunctions.Add(new FunctionBase("RemoteGetOmniServerVersion", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionRemoteGetOmniServerVersion)));
            _listFunctions.Add(new FunctionBase("RemoteSetClock", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionRemoteSetClock)));
            _listFunctions.Add(new FunctionBase("RemoteSQL", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionRemoteSQL)));
            _listFunctions.Add(new FunctionBase("CreateValidationRemote", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionCreateValidationRemote)));
            _listFunctions.Add(new FunctionBase("CreateValidationRemoteList", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionCreateValidationRemoteList)));
            // The four bulk names, from CreateValidationRemoteBulkInitialize to
            // CreateValidationRemoteBulk, are independent entries. Any order in which scripts must
            // call them is not set by this registration.
            _listFunctions.Add(new FunctionBase("CreateValidationRemoteBulkInitialize", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionCreateValidationRemoteBulkInitialize)));
            _listFunctions.Add(new FunctionBase("CreateValidationRemoteBulkAddFile", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionCreateValidationRemoteBulkAddFile)));
            _listFunctions.Add(new FunctionBase("CreateValidationRemoteListBulkAddFile", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionCreateValidationRemoteListBulkAddFile)));
            _listFunctions.Add(new FunctionBase("CreateValidationRemoteBulk", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionCreateValidationRemoteBulk)));
            // OmniSendCollectedData and OmniSendCollectedDataNoDelete are separate names bound to
            // separate methods.
            _listFunctions.Add(new FunctionBase("OmniSendCollectedData", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionOmniSendCollectedData)));
            _listFunctions.Add(new FunctionBase("OmniSendCollectedDataNoDelete", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionOmniSendCollectedDataNoDelete)));
            _listFunctions.Add(new FunctionBase("IsAssociated", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionIsAssociated)));
            _listFunctions.Add(new FunctionBase("WiFiSignalStrength", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionWiFiSignalStrength)));
            _listFunctions.Add(new FunctionBase("IsGSMRegistered", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionIsGSMRegistered)));
            _listFunctions.Add(new FunctionBase("GSMSignalStrength", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionGSMSignalStrength)));
            _listFunctions.Add(new FunctionBase("RadioGetMode", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionRadioGetMode)));
            _listFunctions.Add(new FunctionBase("RadioSetMode", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionRadioSetMode)));
            _listFunctions.Add(new FunctionBase("SetServerAddress", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionSetServerAddress)));
            _listFunctions.Add(new FunctionBase("SetRemoteFailMode", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionSetRemoteFailMode)));
            _listFunctions.Add(new FunctionBase("OmniUpdateClient", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionOmniUpdateClient)));
            // RASConnect, RASDisconnect and RASStatus close the Omni block as three separate
            // entries.
            _listFunctions.Add(new FunctionBase("RASConnect", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionRASConnect)));
            _listFunctions.Add(new FunctionBase("RASDisconnect", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionRASDisconnect)));
            _listFunctions.Add(new FunctionBase("RASStatus", FunctionBase.FunctionGroup.Omni, new FunctionBase.FunctionDelegate(FunctionRASStatus)));

            // File Manipulation Functions
            _listFunctions.Add(new FunctionBase("FileAppend", FunctionBase.FunctionGroup.File, new FunctionBase.FunctionDelegate(FunctionFileAppend)));
            // The File block holds 19 entries, from FileAppend to ZipFile, all tagged
            // FunctionGroup.File. The names that act on an open file are registered independently
            // like the rest: FileOpen, FileReadLine, FileRead, FileEOF, FileClose, FileSeek and
            // FilePosition.
            _listFunctions.Add(new FunctionBase("FileCopy", FunctionBase.FunctionGroup.File, new FunctionBase.FunctionDelegate(FunctionFileCopy)));
            _listFunctions.Add(new FunctionBase("FileCreate", FunctionBase.FunctionGroup.File, new FunctionBase.FunctionDelegate(FunctionFileCreate)));
            _listFunctions.Add(new FunctionBase("FileDate", FunctionBase.FunctionGroup.File, new FunctionBase.FunctionDelegate(FunctionFileDate)));
            _listFunctions.Add(new FunctionBase("FileDelete", FunctionBase.FunctionGroup.File, new FunctionBase.FunctionDelegate(FunctionFileDelete)));
            _listFunctions.Add(new FunctionBase("FileExists", FunctionBase.FunctionGroup.File, new FunctionBase.FunctionDelegate(FunctionFileExists)));
            _listFunctions.Add(new FunctionBase("FileList", FunctionBase.FunctionGroup.File, new FunctionBase.FunctionDelegate(FunctionFileList)));
            _listFunctions.Add(new FunctionBase("FileRename", FunctionBase.FunctionGroup.File, new FunctionBase.FunctionDelegate(FunctionFileRename)));
            _listFunctions.Add(new FunctionBase("FileOpen", FunctionBase.FunctionGroup.File, new FunctionBase.FunctionDelegate(FunctionFileOpen)));
            _listFunctions.Add(new FunctionBase("FileReadLine", FunctionBase.FunctionGroup.File, new FunctionBase.FunctionDelegate(FunctionFileReadLine)));
            _listFunctions.Add(new FunctionBase("FileRead", FunctionBase.FunctionGroup.File, new FunctionBase.FunctionDelegate(FunctionFileRead)));
            _listFunctions.Add(new FunctionBase("FileEOF", FunctionBase.FunctionGroup.File, new FunctionBase.FunctionDelegate(FunctionFileEOF)));
            _listFunctions.Add(new FunctionBase("FileClose", FunctionBase.FunctionGroup.File, new FunctionBase.FunctionDelegate(FunctionFileClose)));
            _listFunctions.Add(new FunctionBase("FileSeek", FunctionBase.FunctionGroup.File, new FunctionBase.FunctionDelegate(FunctionFileSeek)));
            _listFunctions.Add(new FunctionBase("FilePosition", FunctionBase.FunctionGroup.File, new FunctionBase.FunctionDelegate(FunctionFilePosition)));
            _listFunctions.Add(new FunctionBase("FileSize", FunctionBase.FunctionGroup.File, new FunctionBase.FunctionDelegate(FunctionFileSize)));
            // UnzipArchive, UnzipFile and ZipFile belong to FunctionGroup.File, not to a group of
            // their own.
            _listFunctions.Add(new FunctionBase("UnzipArchive", FunctionBase.FunctionGroup.File, new FunctionBase.FunctionDelegate(FunctionUnzipArchive)));
            _listFunctions.Add(new FunctionBase("UnzipFile", FunctionBase.FunctionGroup.File, new FunctionBase.FunctionDelegate(FunctionUnzipFile)));
            _listFunctions.Add(new FunctionBase("ZipFile", FunctionBase.FunctionGroup.File, new FunctionBase.FunctionDelegate(FunctionZipFile)));

            // Printer Functions
            _listFunctions.Add(new FunctionBase("BTPrtFile", FunctionBase.FunctionGroup.Print, new FunctionBase.FunctionDelegate(FunctionBTPrtFile)));
            // The Print block, headed Printer Functions, holds 11 entries tagged
            // FunctionGroup.Print. They form BT, RF and Serial families, each with a File, Print
            // and String name, plus BTGetDeviceList and AirPrintFile.
            _listFunctions.Add(new FunctionBase("BTPrtPrint", FunctionBase.FunctionGroup.Print, new FunctionBase.FunctionDelegate(FunctionBTPrtPrint)));
            _listFunctions.Add(new FunctionBase("BTPrtString", FunctionBase.FunctionGroup.Print, new FunctionBase.FunctionDelegate(FunctionBTPrtString)));
            _listFunctions.Add(new FunctionBase("BTGetDeviceList", FunctionBase.FunctionGroup.Print, new FunctionBase.FunctionDelegate(FunctionBTGetDeviceList)));
            _listFunctions.Add(new FunctionBase("RFPrtFile", FunctionBase.FunctionGroup.Print, new FunctionBase.FunctionDelegate(FunctionRFPrtFile)));
            _listFunctions.Add(new FunctionBase("RFPrtPrint", FunctionBase.FunctionGroup.Print, new FunctionBase.FunctionDelegate(FunctionRFPrtPrint)));
            _listFunctions.Add(new FunctionBase("RFPrtString", FunctionBase.FunctionGroup.Print, new FunctionBase.FunctionDelegate(FunctionRFPrtString)));
            _listFunctions.Add(new FunctionBase("SerialPrtFile", FunctionBase.FunctionGroup.Print, new FunctionBase.FunctionDelegate(FunctionSerialPrtFile)));
            _listFunctions.Add(new FunctionBase("SerialPrtPrint", FunctionBase.FunctionGroup.Print, new FunctionBase.FunctionDelegate(FunctionSerialPrtPrint)));
            _listFunctions.Add(new FunctionBase("SerialPrtString", FunctionBase.FunctionGroup.Print, new FunctionBase.FunctionDelegate(FunctionSerialPrtString)));
            _listFunctions.Add(new FunctionBase("AirPrintFile", FunctionBase.FunctionGroup.Print, new FunctionBase.FunctionDelegate(FunctionAirPrintFile)));

            // Serial Functions
            _listFunctions.Add(new FunctionBase("SerialClose", FunctionBase.FunctionGroup.Serial, new FunctionBase.FunctionDelegate(FunctionSerialClose)));
            // The Serial block holds 12 entries tagged FunctionGroup.Serial: six Serial* names and
            // six BT* names. Bluetooth names are therefore split by their tag between this group
            // and Print, where the BTPrt* names and BTGetDeviceList sit.
            _listFunctions.Add(new FunctionBase("SerialFlush", FunctionBase.FunctionGroup.Serial, new FunctionBase.FunctionDelegate(FunctionSerialFlush)));
            _listFunctions.Add(new FunctionBase("SerialOpen", FunctionBase.FunctionGroup.Serial, new FunctionBase.FunctionDelegate(FunctionSerialOpen)));
            _listFunctions.Add(new FunctionBase("SerialRead", FunctionBase.FunctionGroup.Serial, new FunctionBase.FunctionDelegate(FunctionSerialRead)));
            _listFunctions.Add(new FunctionBase("SerialWrite", FunctionBase.FunctionGroup.Serial, new FunctionBase.FunctionDelegate(FunctionSerialWrite)));
            _listFunctions.Add(new FunctionBase("SerialWriteRead", FunctionBase.FunctionGroup.Serial, new FunctionBase.FunctionDelegate(FunctionSerialWriteRead)));
            _listFunctions.Add(new FunctionBase("BTClose", FunctionBase.FunctionGroup.Serial, new FunctionBase.FunctionDelegate(FunctionBTClose)));
            _listFunctions.Add(new FunctionBase("BTOpen", FunctionBase.FunctionGroup.Serial, new FunctionBase.FunctionDelegate(FunctionBTOpen)));
            _listFunctions.Add(new FunctionBase("BTRead", FunctionBase.FunctionGroup.Serial, new FunctionBase.FunctionDelegate(FunctionBTRead)));
            _listFunctions.Add(new FunctionBase("BTWrite", FunctionBase.FunctionGroup.Serial, new FunctionBase.FunctionDelegate(FunctionBTWrite)));
            _listFunctions.Add(new FunctionBase("BTWriteRead", FunctionBase.FunctionGroup.Serial, new FunctionBase.FunctionDelegate(FunctionBTWriteRead)));
            // BTIsConnected is the only BT* name in this block without a Serial* counterpart.
            _listFunctions.Add(new FunctionBase("BTIsConnected", FunctionBase.FunctionGroup.Serial, new FunctionBase.FunctionDelegate(FunctionBTIsConnected)));

            // Report Conversion Functions
            _listFunctions.Add(new FunctionBase("ReportConvertToHTML", FunctionBase.FunctionGroup.Report, new FunctionBase.FunctionDelegate(FunctionReportConvertToHTML)));
            // The Report block holds 10 entries tagged FunctionGroup.Report, in pairs for HTML,
            // PCL, ZPL, PNG and PDF. In each pair, the ReportConvertTo name and the
            // ReportConvertFileTo name are separate entries with separate handlers.
            _listFunctions.Add(new FunctionBase("ReportConvertFileToHTML", FunctionBase.FunctionGroup.Report, new FunctionBase.FunctionDelegate(FunctionReportConvertFileToHTML)));
            _listFunctions.Add(new FunctionBase("ReportConvertToPCL", FunctionBase.FunctionGroup.Report, new FunctionBase.FunctionDelegate(FunctionReportConvertToPCL)));
            _listFunctions.Add(new FunctionBase("ReportConvertFileToPCL", FunctionBase.FunctionGroup.Report, new FunctionBase.FunctionDelegate(FunctionReportConvertFileToPCL)));
            _listFunctions.Add(new FunctionBase("ReportConvertToZPL", FunctionBase.FunctionGroup.Report, new FunctionBase.FunctionDelegate(FunctionReportConvertToZPL)));
            _listFunctions.Add(new FunctionBase("ReportConvertFileToZPL", FunctionBase.FunctionGroup.Report, new FunctionBase.FunctionDelegate(FunctionReportConvertFileToZPL)));
            _listFunctions.Add(new FunctionBase("ReportConvertToPNG", FunctionBase.FunctionGroup.Report, new FunctionBase.FunctionDelegate(FunctionReportConvertToPNG)));
            _listFunctions.Add(new FunctionBase("ReportConvertFileToPNG", FunctionBase.FunctionGroup.Report, new FunctionBase.FunctionDelegate(FunctionReportConvertFileToPNG)));
            _listFunctions.Add(new FunctionBase("ReportConvertToPDF", FunctionBase.FunctionGroup.Report, new FunctionBase.FunctionDelegate(FunctionReportConvertToPDF)));
            _listFunctions.Add(new FunctionBase("ReportConvertFileToPDF", FunctionBase.FunctionGroup.Report, new FunctionBase.FunctionDelegate(FunctionReportConvertFileToPDF)));

            // GPS Functions
            _listFunctions.Add(new FunctionBase("GPSClose", FunctionBase.FunctionGroup.GPS, new FunctionBase.FunctionDelegate(FunctionGPSClose)));
            // The GPS block holds 7 entries tagged FunctionGroup.GPS, from GPSClose to
            // GPSTrackingParameters. Apart from GPSDistance, GPSGetPosition and GPSSetUserField,
            // which sit between them, the Open, IsOpen and Close names are registered as three
            // unrelated entries.
            _listFunctions.Add(new FunctionBase("GPSDistance", FunctionBase.FunctionGroup.GPS, new FunctionBase.FunctionDelegate(FunctionGPSDistance)));
            _listFunctions.Add(new FunctionBase("GPSGetPosition", FunctionBase.FunctionGroup.GPS, new FunctionBase.FunctionDelegate(FunctionGPSGetPosition)));
            _listFunctions.Add(new FunctionBase("GPSIsOpen", FunctionBase.FunctionGroup.GPS, new FunctionBase.FunctionDelegate(FunctionGPSIsOpen)));
            _listFunctions.Add(new FunctionBase("GPSOpen", FunctionBase.FunctionGroup.GPS, new FunctionBase.FunctionDelegate(FunctionGPSOpen)));
            _listFunctions.Add(new FunctionBase("GPSSetUserField", FunctionBase.FunctionGroup.GPS, new FunctionBase.FunctionDelegate(FunctionGPSSetUserField)));
            // This is the last registration. When it completes, the constructor returns and the
            // initializer assigns _instance, so Instance hands out the object only after every Add
            // above has run.
            _listFunctions.Add(new FunctionBase("GPSTrackingParameters", FunctionBase.FunctionGroup.GPS, new FunctionBase.FunctionDelegate(FunctionGPSTrackingParameters)));            
        }
    }
}
